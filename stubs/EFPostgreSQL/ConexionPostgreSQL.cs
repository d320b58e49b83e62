// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Connection and transaction that read SQL Server's connection-string keywords and hand the work to Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace EFPostgreSQL
{
    /// <summary>
    /// Conexion que acepta la cadena de conexion de SQL Server (Data Source, Initial Catalog, User ID, Password, ...)
    /// y la traduce para Npgsql. Su fabrica es FabricaPostgreSQL, por donde EF4 encuentra los servicios del proveedor.
    /// </summary>
    public sealed class ConexionPostgreSQL : DbConnection, ICloneable
    {
        private readonly NpgsqlConnection interna;
        private string cadenaOriginal = "";
        internal LectorPostgreSQL LectorAbierto;

        public ConexionPostgreSQL()
        {
            interna = new NpgsqlConnection();
            interna.StateChange += (s, e) => OnStateChange(e);
        }

        public ConexionPostgreSQL(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        public NpgsqlConnection Interna { get { return interna; } }

        public override string ConnectionString
        {
            get { return cadenaOriginal; }
            set
            {
                cadenaOriginal = value ?? "";
                interna.ConnectionString = TraducirCadena(cadenaOriginal);
            }
        }

        /// <summary>Traduce las claves de SQL Server de una cadena de conexion a las de Npgsql.</summary>
        public static string TraducirCadena(string cadena)
        {
            if (string.IsNullOrWhiteSpace(cadena)) return "";
            var origen = new DbConnectionStringBuilder();
            origen.ConnectionString = cadena;
            var destino = new NpgsqlConnectionStringBuilder();
            bool integrada = false;
            bool conUsuario = false;
            foreach (string claveOriginal in origen.Keys)
            {
                string valor = Convert.ToString(origen[claveOriginal], CultureInfo.InvariantCulture);
                string clave = claveOriginal.Trim().ToLowerInvariant();
                switch (clave)
                {
                    case "data source":
                    case "server":
                    case "address":
                    case "addr":
                    case "network address":
                    case "host":
                        PonerServidor(destino, valor);
                        break;
                    case "port":
                        destino.Port = int.Parse(valor, CultureInfo.InvariantCulture);
                        break;
                    case "initial catalog":
                    case "database":
                        destino.Database = valor;
                        break;
                    case "user id":
                    case "uid":
                    case "user":
                    case "username":
                    case "user name":
                        destino.Username = valor;
                        conUsuario = true;
                        break;
                    case "password":
                    case "pwd":
                        destino.Password = valor;
                        break;
                    case "integrated security":
                    case "trusted_connection":
                        integrada = EsVerdadero(valor);
                        break;
                    case "connect timeout":
                    case "connection timeout":
                    case "timeout":
                        destino.Timeout = Math.Min(1024, Math.Max(0, int.Parse(valor, CultureInfo.InvariantCulture)));
                        break;
                    case "command timeout":
                        destino.CommandTimeout = int.Parse(valor, CultureInfo.InvariantCulture);
                        break;
                    case "pooling":
                        destino.Pooling = EsVerdadero(valor);
                        break;
                    case "min pool size":
                    case "minpoolsize":
                        destino.MinPoolSize = int.Parse(valor, CultureInfo.InvariantCulture);
                        break;
                    case "max pool size":
                    case "maxpoolsize":
                        destino.MaxPoolSize = int.Parse(valor, CultureInfo.InvariantCulture);
                        break;
                    case "application name":
                    case "app":
                        destino.ApplicationName = valor;
                        break;
                    case "enlist":
                        destino.Enlist = EsVerdadero(valor);
                        break;
                    // Any key not matched above is dropped without error, including a misspelled
                    // one, unlike SqlConnection, which throws ArgumentException for a keyword it
                    // does not support.
                    default:
                        // Claves propias de SQL Server sin equivalente (MultipleActiveResultSets, Persist Security Info,
                        // Workstation ID, Encrypt, Packet Size, ...): PostgreSQL no las necesita.
                        break;
                }
            }
            // With integrated security and no user given, SqlConnection would log in with the
            // Windows account; here the user and password come only from the PGUSER and PGPASSWORD
            // environment variables, and if those are unset, Npgsql gets no credentials from this
            // string.
            if (integrada && !conUsuario)
            {
                string usuario = Environment.GetEnvironmentVariable("PGUSER");
                if (!string.IsNullOrEmpty(usuario)) destino.Username = usuario;
                string clave = Environment.GetEnvironmentVariable("PGPASSWORD");
                if (!string.IsNullOrEmpty(clave)) destino.Password = clave;
            }
            return destino.ConnectionString;
        }

        private static void PonerServidor(NpgsqlConnectionStringBuilder destino, string valor)
        {
            string servidor = (valor ?? "").Trim();
            if (servidor.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) servidor = servidor.Substring(4);
            int coma = servidor.IndexOf(',');
            if (coma >= 0)
            {
                int puerto;
                if (int.TryParse(servidor.Substring(coma + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out puerto))
                    destino.Port = puerto;
                servidor = servidor.Substring(0, coma).Trim();
            }
            int barra = servidor.IndexOf('\\');
            if (barra >= 0) servidor = servidor.Substring(0, barra);
            // The instance name after a backslash was already cut, so "(localdb)\MSSQLLocalDB"
            // becomes "localhost" and reaches a PostgreSQL server on this machine, where SqlClient
            // would start a LocalDB instance.
            if (servidor == "." || servidor == "" || servidor.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || servidor.Equals("(localdb)", StringComparison.OrdinalIgnoreCase))
                servidor = "localhost";
            destino.Host = servidor;
        }

        private static bool EsVerdadero(string valor)
        {
            valor = (valor ?? "").Trim().ToLowerInvariant();
            return valor == "true" || valor == "yes" || valor == "sspi" || valor == "1";
        }

        public override string Database { get { return interna.Database; } }
        public override string DataSource { get { return interna.DataSource; } }
        public override string ServerVersion { get { return interna.ServerVersion; } }
        public override ConnectionState State { get { return interna.State; } }
        public override int ConnectionTimeout { get { return interna.ConnectionTimeout; } }

        public override void ChangeDatabase(string databaseName) { interna.ChangeDatabase(databaseName); }

        public override void Open() { interna.Open(); }

        public override void Close()
        {
            if (LectorAbierto != null) { LectorAbierto.LiberarConexion(); LectorAbierto = null; }
            interna.Close();
        }

        protected override DbProviderFactory DbProviderFactory { get { return FabricaPostgreSQL.Instance; } }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            LiberarLector();
            NpgsqlTransaction transaccion = isolationLevel == IsolationLevel.Unspecified
                ? interna.BeginTransaction()
                : interna.BeginTransaction(isolationLevel);
            return new TransaccionPostgreSQL(this, transaccion);
        }

        protected override DbCommand CreateDbCommand()
        {
            var comando = new ComandoPostgreSQL();
            comando.Connection = this;
            return comando;
        }

        public override void EnlistTransaction(System.Transactions.Transaction transaction) { interna.EnlistTransaction(transaction); }

        public override DataTable GetSchema() { return interna.GetSchema(); }
        public override DataTable GetSchema(string collectionName) { return interna.GetSchema(collectionName); }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { return interna.GetSchema(collectionName, restrictionValues); }

        /// <summary>
        /// PostgreSQL no admite varios lectores abiertos en una conexion (MultipleActiveResultSets de SQL Server):
        /// antes de ejecutar otro comando se lee a memoria lo que queda del lector abierto.
        /// </summary>
        internal void LiberarLector()
        {
            if (LectorAbierto != null)
            {
                LectorAbierto.Bufferizar();
                LectorAbierto = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (LectorAbierto != null) { LectorAbierto.LiberarConexion(); LectorAbierto = null; }
                interna.Dispose();
            }
            base.Dispose(disposing);
        }

        public object Clone()
        {
            return new ConexionPostgreSQL(cadenaOriginal);
        }
    }

    /// <summary>Transaccion de Npgsql vista como transaccion de ConexionPostgreSQL.</summary>
    public sealed class TransaccionPostgreSQL : DbTransaction
    {
        private readonly ConexionPostgreSQL conexion;
        private readonly NpgsqlTransaction interna;

        internal TransaccionPostgreSQL(ConexionPostgreSQL conexion, NpgsqlTransaction interna)
        {
            this.conexion = conexion;
            this.interna = interna;
        }

        public NpgsqlTransaction Interna { get { return interna; } }
        public override IsolationLevel IsolationLevel { get { return interna.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return interna.IsCompleted ? null : conexion; } }

        public override void Commit()
        {
            conexion.LiberarLector();
            interna.Commit();
        }

        public override void Rollback()
        {
            conexion.LiberarLector();
            interna.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) interna.Dispose();
            base.Dispose(disposing);
        }
    }
}
