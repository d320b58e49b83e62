// Stand-in: EF4 provider services for PostgreSQL through Npgsql. The provider factory, registered in the settings under the invariant name the code names (System.Data.SqlClient).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Npgsql;

namespace EFPostgreSQL
{
    /// <summary>
    /// Fabrica de conexiones que EF4 y el codigo obtienen por el nombre invariante registrado en la configuracion
    /// (&lt;system.data&gt;&lt;DbProviderFactories&gt;). Entrega conexiones que leen las claves de SQL Server y hablan con PostgreSQL.
    /// </summary>
    public sealed class FabricaPostgreSQL : DbProviderFactory, IServiceProvider
    {
        public static readonly FabricaPostgreSQL Instance = new FabricaPostgreSQL();

        static FabricaPostgreSQL()
        {
            RegistrarRecursosEsquemas();
        }

        private FabricaPostgreSQL() { }

        private static bool recursosRegistrados;
        private static bool registrada;

        public const string NombreInvariante = "System.Data.SqlClient";

        /// <summary>
        /// Deja este proveedor en lugar de SQL Server: registra los esquemas de EF (ver RegistrarRecursosEsquemas) y hace que
        /// DbProviderFactories entregue esta fabrica por el nombre invariante System.Data.SqlClient. Debe llamarse antes de
        /// abrir el primer contexto (EF4 lee el modelo antes de pedir la fabrica, y System.Data no deja que la configuracion
        /// cambie la fabrica de System.Data.SqlClient).
        /// </summary>
        public static void Registrar()
        {
            RegistrarRecursosEsquemas();
            lock (bloqueo)
            {
                if (registrada) return;
                registrada = true;
                RegistrarFabrica();
            }
        }

        private static readonly object bloqueo = new object();

        private static void RegistrarFabrica()
        {
            DataTable clases = DbProviderFactories.GetFactoryClasses();
            FieldInfo campo = typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.NonPublic | BindingFlags.Static);
            var tabla = campo == null ? null : campo.GetValue(null) as DataTable;
            if (tabla == null) return;
            string tipo = typeof(FabricaPostgreSQL).AssemblyQualifiedName;
            DataRow fila = null;
            foreach (DataRow r in tabla.Rows)
                if (string.Equals(r["InvariantName"] as string, NombreInvariante, StringComparison.OrdinalIgnoreCase)) fila = r;
            if (fila == null)
            {
                fila = tabla.NewRow();
                fila["Name"] = "PostgreSQL";
                fila["Description"] = "EF4 provider services for PostgreSQL through Npgsql";
                fila["InvariantName"] = NombreInvariante;
                fila["AssemblyQualifiedName"] = tipo;
                tabla.Rows.Add(fila);
            }
            else
            {
                foreach (DataColumn c in tabla.Columns) c.ReadOnly = false;
                fila["AssemblyQualifiedName"] = tipo;
            }
            tabla.AcceptChanges();
        }

        /// <summary>
        /// El System.Data.Entity de Mono no lleva sus recursos incrustados (los .xsd de CSDL, SSDL, MSL y del manifiesto).
        /// EntityFramework.dll (6.4.4) lleva los mismos nombres System.Data.Resources.*: se entrega ese ensamblado cuando se piden.
        /// </summary>
        public static void RegistrarRecursosEsquemas()
        {
            lock (typeof(FabricaPostgreSQL))
            {
                if (recursosRegistrados) return;
                recursosRegistrados = true;
                AppDomain.CurrentDomain.ResourceResolve += ResolverRecurso;
            }
        }

        private static Assembly ensambladoRecursos;

        private static Assembly ResolverRecurso(object sender, ResolveEventArgs args)
        {
            if (args.Name == null || !args.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal)) return null;
            if (ensambladoRecursos == null)
            {
                try
                {
                    ensambladoRecursos = Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
                }
                catch (Exception)
                {
                    string ruta = Path.Combine(Path.GetDirectoryName(typeof(FabricaPostgreSQL).Assembly.Location) ?? ".", "EntityFramework.dll");
                    if (!File.Exists(ruta)) return null;
                    ensambladoRecursos = Assembly.LoadFrom(ruta);
                }
            }
            return ensambladoRecursos.GetManifestResourceInfo(args.Name) != null ? ensambladoRecursos : null;
        }

        public override DbConnection CreateConnection() { return new ConexionPostgreSQL(); }
        public override DbCommand CreateCommand() { return new ComandoPostgreSQL(); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new NpgsqlCommandBuilder(); }
        public override DbDataAdapter CreateDataAdapter() { return new AdaptadorPostgreSQL(); }
        public override bool CanCreateDataSourceEnumerator { get { return false; } }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(DbProviderServices)) return ServiciosProveedorPostgreSQL.Instance;
            return null;
        }
    }

    /// <summary>Adaptador de datos sobre los comandos de este proveedor (los comandos se pasan a Npgsql al llenar).</summary>
    public sealed class AdaptadorPostgreSQL : DbDataAdapter
    {
        public AdaptadorPostgreSQL() { }
        public AdaptadorPostgreSQL(DbCommand selectCommand) { SelectCommand = selectCommand; }
    }
}
