/*
 * Static helpers for the running application. They read the application identity and development
 * flags from appSettings, create local folders on demand, and keep keyed settings and audit
 * entries in database tables. Every database helper goes through Execute, which unwraps an
 * EntityConnection, binds name/value pairs and closes only what it opened. Branch and POS
 * properties use KeyFilter so that null ids match NULL columns.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.IO;
using System.Reflection;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Datos de la aplicación en ejecución y valores de configuración guardados en la base
    /// (tabla Config_DB: Clave, Valor; tabla Propiedades_Sucursal: ID_SUCURSAL, ID_POS, Clave, Valor;
    /// tabla Audit_Log: Tipo, ID_EMPRESA, ID_SUCURSAL, ID_POS, Observaciones, Fecha).
    /// </summary>
    public static class ApplicationHelper
    {
        public static ApplicationID GetCurrentApplication()
        {
            ApplicationID id;
            string setting = ConfigurationManager.AppSettings["ApplicationID"];
            // Parsing ignores case. A missing or unmatched setting gives Unknown, but a numeric
            // string parses even if no member has that value.
            return setting != null && Enum.TryParse(setting, true, out id) ? id : ApplicationID.Unknown;
        }

        public static bool EsPCDesarrollo()
        {
            return IsSettingTrue("EsPCDesarrollo");
        }

        public static bool EsPCDesarrolloOTesting()
        {
            return EsPCDesarrollo() || IsSettingTrue("EsTesting");
        }

        public static string GetApplicationClickOnceVersion()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry == null ? null : entry.GetName().Version.ToString();
        }

        public static string GetMailsToSendFolder()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailsToSend");
            // CreateDirectory does nothing if the folder already exists, so the returned folder
            // always exists.
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string GetLogsFolder()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string GetConfigDB(string key, DbConnection connection)
        {
            object value = Execute(connection, true, "SELECT Valor FROM Config_DB WHERE Clave = @Clave", "@Clave", key);
            // Returns null both when no row has the key and when its Valor is NULL; if several
            // rows share a key, ExecuteScalar takes the first row returned.
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        public static void SetConfigDB(string key, string value, DbConnection connection)
        {
            // Delete then insert leaves the key with exactly one row; a null value is stored as
            // NULL.
            Execute(connection, false, "DELETE FROM Config_DB WHERE Clave = @Clave", "@Clave", key);
            Execute(connection, false, "INSERT INTO Config_DB (Clave, Valor) VALUES (@Clave, @Valor)", "@Clave", key, "@Valor", value);
        }

        /// <summary>
        /// Valor de la propiedad para el POS de la sucursal; si es recursivo y no está definida,
        /// la de la sucursal y luego la general.
        /// </summary>
        public static string GetPropiedadSucursal(string key, long? idSucursal, long? idPos, bool recursivo, DbConnection connection)
        {
            string value = GetPropiedad(key, idSucursal, idPos, connection);
            // With recursivo set: branch 5 and POS 2 tries (5, 2), then (5, NULL), then (NULL,
            // NULL). Branch 5 with no POS skips the middle step. POS 2 with no branch tries (NULL,
            // 2), then (NULL, NULL).
            if (value == null && recursivo && idPos.HasValue)
                value = GetPropiedad(key, idSucursal, null, connection);
            if (value == null && recursivo && idSucursal.HasValue)
                value = GetPropiedad(key, null, null, connection);
            return value;
        }

        public static void SavePropiedadSucursal(string key, string value, long? idSucursal, long? idPos, DbConnection connection)
        {
            // Uses the same KeyFilter as the lookup, so a null branch or POS deletes only the rows
            // whose column is NULL.
            Execute(connection, false, "DELETE FROM Propiedades_Sucursal WHERE Clave = @Clave AND " + KeyFilter(idSucursal, idPos),
                "@Clave", key, "@IDSucursal", idSucursal, "@IDPos", idPos);
            Execute(connection, false, "INSERT INTO Propiedades_Sucursal (ID_SUCURSAL, ID_POS, Clave, Valor) VALUES (@IDSucursal, @IDPos, @Clave, @Valor)",
                "@IDSucursal", idSucursal, "@IDPos", idPos, "@Clave", key, "@Valor", value);
        }

        public static void AuditLog(string tipo, long? idEmpresa, long? idSucursal, long? idPos, string observaciones, DbConnection connection)
        {
            Execute(connection, false,
                "INSERT INTO Audit_Log (Tipo, ID_EMPRESA, ID_SUCURSAL, ID_POS, Observaciones, Fecha) VALUES (@Tipo, @IDEmpresa, @IDSucursal, @IDPos, @Observaciones, @Fecha)",
                "@Tipo", tipo, "@IDEmpresa", idEmpresa, "@IDSucursal", idSucursal, "@IDPos", idPos, "@Observaciones", observaciones, "@Fecha", DateTime.Now);
        }

        private static string GetPropiedad(string key, long? idSucursal, long? idPos, DbConnection connection)
        {
            object value = Execute(connection, true, "SELECT Valor FROM Propiedades_Sucursal WHERE Clave = @Clave AND " + KeyFilter(idSucursal, idPos),
                "@Clave", key, "@IDSucursal", idSucursal, "@IDPos", idPos);
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        private static string KeyFilter(long? idSucursal, long? idPos)
        {
            // SQL = NULL never matches, hence IS NULL for a missing id; for example, branch 5 with
            // no POS gives ID_SUCURSAL = @IDSucursal AND ID_POS IS NULL.
            return (idSucursal.HasValue ? "ID_SUCURSAL = @IDSucursal" : "ID_SUCURSAL IS NULL")
                   + " AND " + (idPos.HasValue ? "ID_POS = @IDPos" : "ID_POS IS NULL");
        }

        private static bool IsSettingTrue(string name)
        {
            bool value;
            // A missing key makes TryParse fail and gives false; the parse itself ignores case.
            return bool.TryParse(ConfigurationManager.AppSettings[name], out value) && value;
        }

        /// <summary>
        /// parameters is a flat list of name, value pairs, so its length must be even; an odd
        /// length makes parameters[i + 1] throw.
        /// </summary>
        private static object Execute(DbConnection connection, bool scalar, string sql, params object[] parameters)
        {
            EntityConnection entityConnection = connection as EntityConnection;
            // Plain SQL has to run on the provider connection, because an EntityConnection's
            // commands take Entity SQL.
            DbConnection store = entityConnection != null ? entityConnection.StoreConnection : connection;
            bool close = store.State != ConnectionState.Open;
            if (close) store.Open();
            try
            {
                using (DbCommand command = store.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < parameters.Length; i += 2)
                    {
                        // Skips pairs whose name does not appear in the SQL, for example @IDPos
                        // when KeyFilter wrote ID_POS IS NULL.
                        if (sql.IndexOf((string)parameters[i], StringComparison.Ordinal) < 0) continue;
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = (string)parameters[i];
                        // A null value becomes DBNull.Value, since ADO.NET treats a null Value as
                        // not set rather than as SQL NULL.
                        parameter.Value = parameters[i + 1] ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    // ExecuteScalar returns the first column of the first row, or null when no row
                    // comes back; ExecuteNonQuery returns the affected row count, boxed.
                    return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (close) store.Close();
            }
        }
    }
}
