// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Provider services and provider manifest (store types of PostgreSQL).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;
using NpgsqlTypes;

namespace EFPostgreSQL
{
    /// <summary>Servicios del proveedor que EF4 pide a la fabrica: manifiesto y comandos a partir de los arboles de comandos.</summary>
    public sealed class ServiciosProveedorPostgreSQL : DbProviderServices
    {
        public static readonly ServiciosProveedorPostgreSQL Instance = new ServiciosProveedorPostgreSQL();

        public const string TokenManifiesto = "PostgreSQL";

        private ServiciosProveedorPostgreSQL() { }

        /// <summary>
        /// The connection argument is ignored and the same fixed token is returned every time, so
        /// no server version is read; the EF4 base class passes the connection so that a provider
        /// can choose its manifest from the server it reaches.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return TokenManifiesto;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return ManifiestoPostgreSQL.Instance;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand prototipo = CrearComando(commandTree);
            return CreateCommandDefinition(prototipo);
        }

        internal static DbCommand CrearComando(DbCommandTree arbol)
        {
            if (arbol == null) throw new ArgumentNullException("commandTree");
            var comando = new ComandoPostgreSQL();
            List<NpgsqlParameter> parametros;
            Type[] tiposEsperados;
            comando.CommandText = GeneradorSql.GenerarSql(arbol, out parametros, out tiposEsperados);
            comando.CommandType = CommandType.Text;
            comando.TiposEsperados = tiposEsperados;

            var funcion = arbol as DbFunctionCommandTree;
            var nombresGenerados = new HashSet<string>(parametros.Select(p => p.ParameterName));
            foreach (NpgsqlParameter p in parametros) comando.Parameters.Add(p);

            // Parametros del arbol (consultas con parametros de LINQ/Entity SQL, funciones)
            foreach (KeyValuePair<string, TypeUsage> par in arbol.Parameters)
            {
                if (nombresGenerados.Contains(par.Key)) continue;
                NpgsqlParameter p = CrearParametro(par.Key, par.Value, ParameterDirection.Input, DBNull.Value);
                if (funcion != null)
                {
                    FunctionParameter fp;
                    if (funcion.EdmFunction.Parameters.TryGetValue(par.Key, false, out fp))
                        p.Direction = fp.Mode == ParameterMode.Out ? ParameterDirection.Output
                            : fp.Mode == ParameterMode.InOut ? ParameterDirection.InputOutput
                            : fp.Mode == ParameterMode.ReturnValue ? ParameterDirection.ReturnValue : ParameterDirection.Input;
                }
                comando.Parameters.Add(p);
            }
            return comando;
        }

        internal static NpgsqlParameter CrearParametro(string nombre, TypeUsage tipo, ParameterDirection direccion, object valor)
        {
            var p = new NpgsqlParameter();
            p.ParameterName = nombre;
            p.Direction = direccion;
            p.IsNullable = true;
            NpgsqlDbType tipoNpgsql;
            if (TipoNpgsql(tipo, out tipoNpgsql)) p.NpgsqlDbType = tipoNpgsql;
            p.Value = valor ?? DBNull.Value;
            return p;
        }

        internal static bool TipoNpgsql(TypeUsage tipo, out NpgsqlDbType resultado)
        {
            resultado = NpgsqlDbType.Unknown;
            var primitivo = tipo == null ? null : tipo.EdmType as PrimitiveType;
            if (primitivo == null) return false;
            string nombre = primitivo.NamespaceName == "Edm" ? null : primitivo.Name;
            switch (primitivo.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: resultado = NpgsqlDbType.Boolean; return true;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: resultado = NpgsqlDbType.Smallint; return true;
                case PrimitiveTypeKind.Int32: resultado = NpgsqlDbType.Integer; return true;
                case PrimitiveTypeKind.Int64: resultado = NpgsqlDbType.Bigint; return true;
                case PrimitiveTypeKind.Decimal: resultado = NpgsqlDbType.Numeric; return true;
                case PrimitiveTypeKind.Single: resultado = NpgsqlDbType.Real; return true;
                case PrimitiveTypeKind.Double: resultado = NpgsqlDbType.Double; return true;
                case PrimitiveTypeKind.String: resultado = nombre == "bpchar" ? NpgsqlDbType.Char : nombre == "varchar" ? NpgsqlDbType.Varchar : NpgsqlDbType.Text; return true;
                case PrimitiveTypeKind.DateTime: resultado = nombre == "date" ? NpgsqlDbType.Date : NpgsqlDbType.Timestamp; return true;
                case PrimitiveTypeKind.DateTimeOffset: resultado = NpgsqlDbType.TimestampTz; return true;
                case PrimitiveTypeKind.Time: resultado = nombre == "time" ? NpgsqlDbType.Time : NpgsqlDbType.Interval; return true;
                case PrimitiveTypeKind.Binary: resultado = NpgsqlDbType.Bytea; return true;
                case PrimitiveTypeKind.Guid: resultado = NpgsqlDbType.Uuid; return true;
            }
            return false;
        }
    }

    /// <summary>Manifiesto del proveedor: tipos de PostgreSQL (ProviderManifest.xml) y su correspondencia con los tipos EDM.</summary>
    public sealed class ManifiestoPostgreSQL : DbXmlEnabledProviderManifest
    {
        public static readonly ManifiestoPostgreSQL Instance = new ManifiestoPostgreSQL();

        private ManifiestoPostgreSQL() : base(LeerManifiesto()) { }

        private static XmlReader LeerManifiesto()
        {
            FabricaPostgreSQL.RegistrarRecursosEsquemas();
            Stream flujo = typeof(ManifiestoPostgreSQL).Assembly.GetManifestResourceStream("EFPostgreSQL.ProviderManifest.xml");
            return XmlReader.Create(flujo);
        }

        /// <summary>
        /// Every information type throws here, including the StoreSchemaDefinition and
        /// StoreSchemaMapping readers that EF4 schema tools ask a provider manifest for, so those
        /// tools cannot read a database's schema through this stub.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("El proveedor de PostgreSQL no da la informacion " + informationType);
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        private PrimitiveType Almacen(string nombre)
        {
            return StoreTypeNameToStorePrimitiveType[nombre];
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType == null) throw new ArgumentNullException("storeType");
            string nombre = storeType.EdmType.Name.ToLowerInvariant();
            var almacen = storeType.EdmType as PrimitiveType;
            if (almacen == null) throw new ArgumentException("Tipo de almacen desconocido: " + nombre);
            PrimitiveType edm = PrimitiveType.GetEdmPrimitiveType(almacen.PrimitiveTypeKind);
            Facet faceta;
            switch (almacen.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (nombre == "text") return TypeUsage.CreateStringTypeUsage(edm, true, false);
                    bool fijo = nombre == "bpchar";
                    if (storeType.Facets.TryGetValue("MaxLength", false, out faceta) && faceta.Value != null && !faceta.IsUnbounded)
                        return TypeUsage.CreateStringTypeUsage(edm, true, fijo, (int)faceta.Value);
                    return TypeUsage.CreateStringTypeUsage(edm, true, fijo);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.Decimal:
                    {
                        Facet precision, escala;
                        if (storeType.Facets.TryGetValue("Precision", false, out precision) && precision.Value != null && !precision.IsUnbounded
                            && storeType.Facets.TryGetValue("Scale", false, out escala) && escala.Value != null && !escala.IsUnbounded)
                            return TypeUsage.CreateDecimalTypeUsage(edm, (byte)precision.Value, (byte)escala.Value);
                        return TypeUsage.CreateDecimalTypeUsage(edm);
                    }
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edm, null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            if (edmType == null) throw new ArgumentNullException("edmType");
            var primitivo = edmType.EdmType as PrimitiveType;
            if (primitivo == null) throw new ArgumentException("Tipo EDM no primitivo: " + edmType.EdmType.Name);
            Facet faceta;
            switch (primitivo.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(Almacen("bool"));
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(Almacen("int2"));
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(Almacen("int4"));
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(Almacen("int8"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Almacen("float4"));
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Almacen("float8"));
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(Almacen("uuid"));
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(Almacen("bytea"), false);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(Almacen("timestamp"), null);
                case PrimitiveTypeKind.DateTimeOffset: return TypeUsage.CreateDateTimeOffsetTypeUsage(Almacen("timestamptz"), null);
                case PrimitiveTypeKind.Time: return TypeUsage.CreateTimeTypeUsage(Almacen("interval"), null);
                case PrimitiveTypeKind.Decimal:
                    {
                        Facet precision, escala;
                        if (edmType.Facets.TryGetValue("Precision", false, out precision) && precision.Value != null && !precision.IsUnbounded
                            && edmType.Facets.TryGetValue("Scale", false, out escala) && escala.Value != null && !escala.IsUnbounded)
                            return TypeUsage.CreateDecimalTypeUsage(Almacen("numeric"), (byte)precision.Value, (byte)escala.Value);
                        return TypeUsage.CreateDecimalTypeUsage(Almacen("numeric"));
                    }
                case PrimitiveTypeKind.String:
                    {
                        bool fijo = edmType.Facets.TryGetValue("FixedLength", false, out faceta) && faceta.Value != null && (bool)faceta.Value;
                        if (edmType.Facets.TryGetValue("MaxLength", false, out faceta) && faceta.Value != null && !faceta.IsUnbounded)
                            return TypeUsage.CreateStringTypeUsage(Almacen(fijo ? "bpchar" : "varchar"), true, fijo, (int)faceta.Value);
                        return TypeUsage.CreateStringTypeUsage(Almacen("text"), true, false);
                    }
            }
            throw new NotSupportedException("PostgreSQL no tiene tipo para " + primitivo.PrimitiveTypeKind);
        }
    }
}
