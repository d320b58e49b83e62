// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Turns EF4 command trees (queries, inserts, updates, deletes, function calls) into PostgreSQL SQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace EFPostgreSQL
{
    /// <summary>
    /// Genera el SQL de PostgreSQL para un arbol de comandos de EF4. Sigue la forma del generador de SQL Server de EF:
    /// cada nodo relacional llena una SqlSelectStatement mientras puede, y abre una nueva (subconsulta) cuando no;
    /// los simbolos de extensiones y columnas reciben su nombre definitivo al escribirse.
    /// </summary>
    internal sealed partial class GeneradorSql : DbExpressionVisitor<ISqlFragment>
    {
        private readonly Stack<SqlSelectStatement> selectStatementStack = new Stack<SqlSelectStatement>();
        private readonly Stack<bool> isParentAJoinStack = new Stack<bool>();
        private readonly SymbolTable symbolTable = new SymbolTable();
        private readonly Dictionary<string, int> allExtentNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> allColumnNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private bool isVarRefSingle;

        // Modo DML: las columnas se nombran sin alias y las constantes pasan como parametros.
        private bool modoDml;
        private readonly List<NpgsqlParameter> parametros = new List<NpgsqlParameter>();

        internal Dictionary<string, int> AllExtentNames { get { return allExtentNames; } }
        internal Dictionary<string, int> AllColumnNames { get { return allColumnNames; } }

        private SqlSelectStatement CurrentSelectStatement { get { return selectStatementStack.Count == 0 ? null : selectStatementStack.Peek(); } }
        private bool IsParentAJoin { get { return isParentAJoinStack.Count != 0 && isParentAJoinStack.Peek(); } }

        internal static string GenerarSql(DbCommandTree arbol, out List<NpgsqlParameter> parametros, out Type[] tiposEsperados)
        {
            var g = new GeneradorSql();
            string sql;
            tiposEsperados = null;
            if (arbol is DbQueryCommandTree)
            {
                var consulta = (DbQueryCommandTree)arbol;
                sql = g.GenerarConsulta(consulta);
                tiposEsperados = TiposDeResultado(consulta.Query.ResultType);
            }
            else if (arbol is DbInsertCommandTree) sql = g.GenerarInsert((DbInsertCommandTree)arbol);
            else if (arbol is DbUpdateCommandTree) sql = g.GenerarUpdate((DbUpdateCommandTree)arbol);
            else if (arbol is DbDeleteCommandTree) sql = g.GenerarDelete((DbDeleteCommandTree)arbol);
            else if (arbol is DbFunctionCommandTree)
            {
                var funcion = (DbFunctionCommandTree)arbol;
                sql = g.GenerarFuncion(funcion);
                // Solo para resultados de un valor por fila: las filas de entidades se leen por nombre de columna.
                if (funcion.ResultType != null && EsPrimitivo(TipoElemento(funcion.ResultType)))
                    tiposEsperados = new[] { ClrDe(TipoElemento(funcion.ResultType)) };
            }
            else throw new NotSupportedException("Arbol de comandos no soportado: " + arbol.GetType().Name);
            parametros = g.parametros;
            return sql;
        }

        private static Type[] TiposDeResultado(TypeUsage tipo)
        {
            TypeUsage elemento = tipo;
            var coleccion = tipo.EdmType as CollectionType;
            if (coleccion != null) elemento = coleccion.TypeUsage;
            var fila = elemento.EdmType as RowType;
            if (fila != null)
                return fila.Properties.Select(p => ClrDe(p.TypeUsage)).ToArray();
            return new[] { ClrDe(elemento) };
        }

        private static Type ClrDe(TypeUsage tipo)
        {
            var primitivo = tipo.EdmType as PrimitiveType;
            return primitivo == null ? null : primitivo.ClrEquivalentType;
        }

        private string Escribir(ISqlFragment fragmento)
        {
            var writer = new SqlWriter();
            fragmento.WriteSql(writer, this);
            return writer.ToString();
        }

        #region Consultas

        private string GenerarConsulta(DbQueryCommandTree arbol)
        {
            ISqlFragment resultado;
            if (arbol.Query.ResultType.EdmType is CollectionType)
            {
                SqlSelectStatement sentencia = VisitExpressionEnsureSqlStatement(arbol.Query);
                sentencia.IsTopMost = true;
                resultado = sentencia;
            }
            else
            {
                var b = new SqlBuilder();
                b.Append("SELECT ");
                b.Append(arbol.Query.Accept(this));
                resultado = b;
            }
            return Escribir(resultado);
        }

        #endregion

        #region DML

        private static string NombreTabla(DbExpressionBinding destino)
        {
            var scan = destino.Expression as DbScanExpression;
            if (scan == null) throw new NotSupportedException("El destino de la modificacion no es una tabla.");
            return NombreTabla(scan.Target);
        }

        private string GenerarInsert(DbInsertCommandTree arbol)
        {
            modoDml = true;
            var sb = new StringBuilder();
            sb.Append("INSERT INTO ").Append(NombreTabla(arbol.Target));
            if (arbol.SetClauses.Count == 0)
            {
                sb.Append(" DEFAULT VALUES");
            }
            else
            {
                var columnas = new List<string>();
                var valores = new List<string>();
                foreach (DbSetClause clausula in arbol.SetClauses.Cast<DbSetClause>())
                {
                    columnas.Add(Escribir(clausula.Property.Accept(this)));
                    valores.Add(ValorDml(clausula));
                }
                sb.Append(" (").Append(string.Join(", ", columnas)).Append(")\nVALUES (").Append(string.Join(", ", valores)).Append(")");
            }
            AgregarReturning(sb, arbol.Returning);
            return sb.ToString();
        }

        private string GenerarUpdate(DbUpdateCommandTree arbol)
        {
            modoDml = true;
            var sb = new StringBuilder();
            sb.Append("UPDATE ").Append(NombreTabla(arbol.Target)).Append("\nSET ");
            if (arbol.SetClauses.Count == 0)
            {
                // Sin columnas que cambiar (solo se relee lo que genera la base): se asigna una clave a si misma.
                var tipo = (EntityTypeBase)((CollectionType)arbol.Target.Expression.ResultType.EdmType).TypeUsage.EdmType;
                string columna = QuoteIdentifier((tipo.KeyMembers.Count > 0 ? tipo.KeyMembers[0] : tipo.Members[0]).Name);
                sb.Append(columna).Append(" = ").Append(columna);
            }
            else
            {
                bool primero = true;
                foreach (DbSetClause clausula in arbol.SetClauses.Cast<DbSetClause>())
                {
                    if (!primero) sb.Append(", ");
                    primero = false;
                    sb.Append(Escribir(clausula.Property.Accept(this))).Append(" = ").Append(ValorDml(clausula));
                }
            }
            if (arbol.Predicate != null) sb.Append("\nWHERE ").Append(Escribir(arbol.Predicate.Accept(this)));
            AgregarReturning(sb, arbol.Returning);
            return sb.ToString();
        }

        private string GenerarDelete(DbDeleteCommandTree arbol)
        {
            modoDml = true;
            var sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(NombreTabla(arbol.Target));
            if (arbol.Predicate != null) sb.Append("\nWHERE ").Append(Escribir(arbol.Predicate.Accept(this)));
            return sb.ToString();
        }

        private string ValorDml(DbSetClause clausula)
        {
            var constante = clausula.Value as DbConstantExpression;
            if (constante != null) return Escribir(ParametroDe(constante.Value, clausula.Property.ResultType));
            return Escribir(clausula.Value.Accept(this));
        }

        private void AgregarReturning(StringBuilder sb, DbExpression returning)
        {
            if (returning == null) return;
            var nueva = returning as DbNewInstanceExpression;
            if (nueva == null) throw new NotSupportedException("RETURNING sin proyeccion de columnas.");
            var fila = (RowType)nueva.ResultType.EdmType;
            sb.Append("\nRETURNING ");
            for (int i = 0; i < nueva.Arguments.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(Escribir(nueva.Arguments[i].Accept(this))).Append(" AS ").Append(QuoteIdentifier(fila.Properties[i].Name));
            }
        }

        private ISqlFragment ParametroDe(object valor, TypeUsage tipo)
        {
            string nombre = "p" + parametros.Count.ToString(CultureInfo.InvariantCulture);
            parametros.Add(ServiciosProveedorPostgreSQL.CrearParametro(nombre, tipo, ParameterDirection.Input, valor));
            var b = new SqlBuilder();
            b.Append("@" + nombre);
            return b;
        }

        #endregion

        #region Funciones (procedimientos del modelo)

        private string GenerarFuncion(DbFunctionCommandTree arbol)
        {
            EdmFunction funcion = arbol.EdmFunction;
            string texto = Propiedad(funcion, "CommandTextAttribute");
            if (!string.IsNullOrEmpty(texto)) return texto;
            var argumentos = funcion.Parameters
                .Where(p => p.Mode == ParameterMode.In || p.Mode == ParameterMode.InOut)
                .Select(p => "@" + p.Name);
            string llamada = NombreFuncion(funcion) + "(" + string.Join(", ", argumentos) + ")";
            if (arbol.ResultType != null) return "SELECT * FROM " + llamada;
            return "SELECT " + llamada;
        }

        private static string Propiedad(MetadataItem item, string nombre)
        {
            MetadataProperty propiedad;
            if (item.MetadataProperties.TryGetValue(nombre, false, out propiedad) && propiedad.Value != null)
                return propiedad.Value as string ?? Convert.ToString(propiedad.Value, CultureInfo.InvariantCulture);
            return null;
        }

        private static bool PropiedadBool(MetadataItem item, string nombre)
        {
            MetadataProperty propiedad;
            if (item.MetadataProperties.TryGetValue(nombre, false, out propiedad) && propiedad.Value is bool)
                return (bool)propiedad.Value;
            return false;
        }

        private static string NombreFuncion(EdmFunction funcion)
        {
            string nombre = Propiedad(funcion, "StoreFunctionNameAttribute");
            if (string.IsNullOrEmpty(nombre)) nombre = funcion.Name;
            string esquema = Propiedad(funcion, "Schema");
            if (PropiedadBool(funcion, "BuiltInAttribute")) return nombre;
            if (string.IsNullOrEmpty(esquema)) esquema = "dbo";
            return QuoteIdentifier(esquema) + "." + QuoteIdentifier(nombre);
        }

        #endregion

        #region Nombres

        internal static string QuoteIdentifier(string nombre)
        {
            return "\"" + nombre.Replace("\"", "\"\"") + "\"";
        }

        private static string NombreTabla(EntitySetBase conjunto)
        {
            string consultaDefinida = Propiedad(conjunto, "DefiningQuery");
            if (!string.IsNullOrEmpty(consultaDefinida)) return "(" + consultaDefinida + ")";
            string esquema = Propiedad(conjunto, "Schema");
            if (string.IsNullOrEmpty(esquema)) esquema = conjunto.EntityContainer.Name;
            string tabla = Propiedad(conjunto, "Table");
            if (string.IsNullOrEmpty(tabla)) tabla = conjunto.Name;
            return QuoteIdentifier(esquema) + "." + QuoteIdentifier(tabla);
        }

        #endregion

        #region Tipos

        private static PrimitiveTypeKind Clase(TypeUsage tipo)
        {
            var primitivo = tipo.EdmType as PrimitiveType;
            if (primitivo == null) throw new NotSupportedException("Se esperaba un tipo primitivo: " + tipo.EdmType.FullName);
            return primitivo.PrimitiveTypeKind;
        }

        private static bool Faceta(TypeUsage tipo, string nombre, out int valor)
        {
            valor = 0;
            Facet f;
            if (tipo.Facets.TryGetValue(nombre, false, out f) && f.Value != null && !f.IsUnbounded)
            {
                valor = Convert.ToInt32(f.Value, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }

        /// <summary>Nombre de PostgreSQL para un tipo (de almacen o EDM), con sus facetas, para CAST.</summary>
        internal static string TipoSql(TypeUsage tipo)
        {
            var primitivo = (PrimitiveType)tipo.EdmType;
            int largo, precision, escala;
            string nombre;
            if (primitivo.NamespaceName != "Edm") nombre = primitivo.Name;
            else
            {
                switch (primitivo.PrimitiveTypeKind)
                {
                    case PrimitiveTypeKind.Boolean: nombre = "bool"; break;
                    case PrimitiveTypeKind.Byte:
                    case PrimitiveTypeKind.SByte:
                    case PrimitiveTypeKind.Int16: nombre = "int2"; break;
                    case PrimitiveTypeKind.Int32: nombre = "int4"; break;
                    case PrimitiveTypeKind.Int64: nombre = "int8"; break;
                    case PrimitiveTypeKind.Decimal: nombre = "numeric"; break;
                    case PrimitiveTypeKind.Single: nombre = "float4"; break;
                    case PrimitiveTypeKind.Double: nombre = "float8"; break;
                    case PrimitiveTypeKind.String: nombre = Faceta(tipo, "MaxLength", out largo) ? "varchar" : "text"; break;
                    case PrimitiveTypeKind.DateTime: nombre = "timestamp"; break;
                    case PrimitiveTypeKind.DateTimeOffset: nombre = "timestamptz"; break;
                    case PrimitiveTypeKind.Time: nombre = "interval"; break;
                    case PrimitiveTypeKind.Binary: nombre = "bytea"; break;
                    case PrimitiveTypeKind.Guid: nombre = "uuid"; break;
                    default: throw new NotSupportedException("Tipo sin equivalente en PostgreSQL: " + primitivo.PrimitiveTypeKind);
                }
            }
            switch (nombre)
            {
                case "varchar":
                case "bpchar":
                    if (Faceta(tipo, "MaxLength", out largo)) return nombre + "(" + largo.ToString(CultureInfo.InvariantCulture) + ")";
                    return nombre;
                case "numeric":
                    if (Faceta(tipo, "Precision", out precision) && Faceta(tipo, "Scale", out escala))
                        return "numeric(" + precision.ToString(CultureInfo.InvariantCulture) + "," + escala.ToString(CultureInfo.InvariantCulture) + ")";
                    return nombre;
                default:
                    return nombre;
            }
        }

        private static bool EsEntero(PrimitiveTypeKind k)
        {
            return k == PrimitiveTypeKind.Byte || k == PrimitiveTypeKind.SByte || k == PrimitiveTypeKind.Int16
                || k == PrimitiveTypeKind.Int32 || k == PrimitiveTypeKind.Int64;
        }

        private static bool EsPrimitivo(TypeUsage tipo)
        {
            return tipo != null && tipo.EdmType.BuiltInTypeKind == BuiltInTypeKind.PrimitiveType;
        }

        private static TypeUsage TipoElemento(TypeUsage tipo)
        {
            var coleccion = tipo.EdmType as CollectionType;
            return coleccion != null ? coleccion.TypeUsage : tipo;
        }

        private static IList<EdmProperty> Propiedades(TypeUsage tipo)
        {
            var fila = tipo.EdmType as RowType;
            if (fila != null) return fila.Properties;
            var entidad = tipo.EdmType as EntityType;
            if (entidad != null) return entidad.Properties;
            var complejo = tipo.EdmType as ComplexType;
            if (complejo != null) return complejo.Properties;
            return new EdmProperty[0];
        }

        #endregion
    }
}
