/*
 * Reads and writes named settings in the application's .NET configuration files and resolves
 * connection and login values, preferring a plain-text override file at a fixed path when it
 * exists. Values are stored under a composed key, key_Scope or key_Scope_id, where Scope is a
 * member name of the private Scope enum. StaticApplication values are read-only and come from the
 * first applicationSettings section of the exe's own config; every other scope uses the
 * userSettings/MileLio_Settings section of the per-user config. The public wrappers fix the scope
 * and funnel into GetProperty or SaveProperty, which locate the section through GetSettings. The
 * three file readers fall back to the matching Application property on any error or when the file
 * disables itself.
 */
using MileLio.Commons.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace MileLio.Commons.Utils
{
    public static class PropertiesManager
    {
        /// <summary>
        /// This header is stripped from values before saving, since a value is stored as the inner
        /// XML of a value element and an XML declaration cannot appear there.
        /// </summary>
        public const string XML_HEADER = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        public const string CONNECTION_STRING = "ConnectionString";
        public const string CONTAINS_QUERY_MAX = "ContainsQueryMax";
        public const string USER_BARMANAGER_LAYOUT = "UserBarManagerLayout";
        public const string IMAGEN_FONDO = "ImagenFondo";
        public const string IMAGEN_FONDO_OPTION = "ImagenFondoOption";
        public const string LOGING_EMPRESA = "EmpresaID";
        public const string LOGING_SUCURSAL = "SucursalID";
        public const string LOGING_POS = "PosID";
        public const string POS_ADMITE_FACT_EMPLEADO = "POSAdmiteFactEmpleado";
        /// <summary>
        /// This is a prefix, not a full key: ClearUserGridsLayout removes every user setting whose
        /// name contains it.
        /// </summary>
        public const string GRID_CONTROL_LAYOUT = "GridcontrolLayout_";
        public const string LOG_ERROR_ID = "LogErrorID";
        public const string ARQUEO_CAJA_VALORES = "ArqueoCajaValores";
        public const string ROTACION_STOCK_MOVIMIENTOS = "RotacionStockMovimientos";

        /// <summary>
        /// A property exists whenever GetProperty returns non-null, so a property saved as an empty
        /// string still exists.
        /// </summary>
        private static bool ExistsProperty(string key, long? id, Scope scope)
        {
            string value = GetProperty(key, id, scope);
            return value != null;
        }

        public static bool ExistsStaticApplicationProperty(string key)
        {
            return ExistsProperty(key, null, Scope.StaticApplication);
        }

        public static bool ExistsApplicationProperty(string key)
        {
            return ExistsProperty(key, null, Scope.Application);
        }

        public static bool ExistsSucursalProperty(string key, long id)
        {
            return ExistsProperty(key, id, Scope.Sucursal);
        }

        public static bool ExistsUserProperty(string key, long id)
        {
            return ExistsProperty(key, id, Scope.User);
        }

        private static string GetProperty(string key, long? id, Scope scope)
        {
            // Sucursal, Pos and User need an id because it is part of the stored key, and an id of
            // 0 is rejected in every scope.
            if ((scope != Scope.StaticApplication && scope != Scope.Application) && !id.HasValue)
                throw new ErrorDeProgramacionException("Se debe pasar un ID al GetProperty cuando el scope no es Application");

            if (id.HasValue && id.Value == 0)
                throw new ErrorDeProgramacionException("No se puede pasar un ID = 0 al GetProperty()");


            System.Configuration.Configuration config = null;
            // Only StaticApplication reads the exe config at ConfigurationUserLevel.None; every
            // other scope opens the per-user roaming-and-local configuration, the same level
            // SaveProperty writes to.
            if (scope == Scope.StaticApplication)
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            else
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);

            System.Configuration.SettingElementCollection settings = GetSettings((scope != Scope.StaticApplication), config);

            // For example, ImagenFondo read for Sucursal 5 looks up ImagenFondo_Sucursal_5, and
            // for Application it looks up ImagenFondo_Application; StaticApplication uses the key
            // unchanged.
            string _key = (scope == Scope.StaticApplication) ? key : key + "_" + scope + (id.HasValue ? "_" + id.Value : "");
            System.Configuration.SettingElement prop = settings.Get(_key);

            if (prop == null)
                return null;

            // The value returned is the trimmed inner XML of the stored element, so markup saved
            // by SaveProperty comes back as its XML text.
            string result = prop.Value.ValueXml.InnerXml;
            if (result == null)
                return null;
            return result.Trim();
        }

        public static string GetStaticApplicationProperty(string key)
        {
            return GetProperty(key, null, Scope.StaticApplication);
        }

        public static string GetApplicationProperty(string key)
        {
            return GetProperty(key, null, Scope.Application);
        }

        public static string GetSucursalProperty(string key, long id)
        {
            return GetProperty(key, id, Scope.Sucursal);
        }

        public static string GetUserProperty(string key, long id)
        {
            return GetProperty(key, id, Scope.User);
        }

        private static void SaveProperty(string key, string value, long? id, Scope scope)
        {
            // StaticApplication values live in the exe config and are never written from here.
            if (scope == Scope.StaticApplication)
                throw new ErrorDeProgramacionException("No se puede guardar una propiedad de scope StaticApplication");

            // With a null id (Application scope) the test id == 0 is false, so only an explicit 0
            // is rejected. value must not be null because Replace is called on it.
            if (scope != Scope.Application && id == 0)
                throw new ErrorDeProgramacionException("No se puede pasar un ID = 0 al SaveProperty()");

            value = value.Replace(XML_HEADER, "");//Sacamos el XML_HEADER del valor ya que se agrega al DataSet antes de leerlo

            System.Configuration.Configuration config = null;            
            config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
            

            System.Configuration.SettingElementCollection settings = GetSettings(true, config);

            // The key is built exactly as in GetProperty so the matching Get method finds the
            // saved value again.
            string _key = key + "_" + scope + (id.HasValue ? "_" + id.Value : "");
            System.Configuration.SettingElement prop = new System.Configuration.SettingElement(_key, System.Configuration.SettingsSerializeAs.String);
            prop.Value.ValueXml = new XmlDocument().CreateElement("value");
            // Assigning InnerXml parses value as XML content, so text that is not well-formed XML
            // throws here instead of being saved.
            prop.Value.ValueXml.InnerXml = value;

            settings.Add(prop);

            // Only the per-user configuration is saved; the exe config is left untouched.
            config.Save();
        }

        public static void SaveApplicationProperty(string key, string value)
        {
            SaveProperty(key, value, null, Scope.Application);
        }

        public static void SaveSucursalProperty(string key, string value, long id)
        {
            SaveProperty(key, value, id, Scope.Sucursal);
        }

        public static void SaveUserProperty(string key, string value, long id)
        {
            SaveProperty(key, value, id, Scope.User);
        }

        public static void ClearUserBarManagerLayout(long userID)
        {
            // Clearing stores an empty string rather than removing the key, so ExistsUserProperty
            // still returns true and GetUserProperty returns "".
            SaveUserProperty(USER_BARMANAGER_LAYOUT, "", userID);
        }

        public static void ClearUserGridsLayout(long userID)
        {
            System.Configuration.Configuration config = null;
            config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);

            System.Configuration.SettingElementCollection settings = GetSettings(true, config);
            var list = settings.GetEnumerator();

            List<System.Configuration.SettingElement> removeList = new List<System.Configuration.SettingElement>();

            while (list.MoveNext())
            {
                string name = (list.Current as System.Configuration.SettingElement).Name;
                // The name must contain the grid layout prefix and end in "User_" plus the id; for
                // user 7, GridcontrolLayout_Main_User_7 matches.
                if (name.Contains(GRID_CONTROL_LAYOUT) && name.EndsWith(Scope.User + "_" + userID))
                    removeList.Add(list.Current as System.Configuration.SettingElement);
            }

            // Elements are removed only after enumeration finishes, so the collection is not
            // changed while the enumerator walks it.
            removeList.ForEach(x => settings.Remove(x));

            config.Save();
        }

        /// <summary>
        /// With isUserSettings the MileLio_Settings section of userSettings is used; otherwise the
        /// first applicationSettings section is used, whatever its name. A missing section raises
        /// ErrorDeProgramacionException at the first property access.
        /// </summary>
        private static System.Configuration.SettingElementCollection GetSettings(bool isUserSettings, System.Configuration.Configuration config)
        {
            if (isUserSettings)
            {
                if (config.SectionGroups["userSettings"] == null)
                    throw new ErrorDeProgramacionException("userSettings no definido en AppConfig");

                if (config.SectionGroups["userSettings"].Sections["MileLio_Settings"] == null)
                    throw new ErrorDeProgramacionException("MileLio_Settings no definido en userSettings");

                return (config.SectionGroups["userSettings"].Sections["MileLio_Settings"] as System.Configuration.ClientSettingsSection).Settings;
            }
            else
            {
                if (config.SectionGroups["applicationSettings"].Sections[0] == null)
                    throw new ErrorDeProgramacionException("applicationSettings.Sections[0] no definido");

                return (config.SectionGroups["applicationSettings"].Sections[0] as System.Configuration.ClientSettingsSection).Settings;
            }
        }

        /// <summary>
        /// Returns SALES_LOG_SUCURSAL_ID from the override file when it is present and non-blank,
        /// otherwise the Application property SucursalID.
        /// </summary>
        public static string GetLogingSucursal()
        {
            if (!System.IO.File.Exists(@"C:\MileLio_Connection_Config.txt"))
            {
                return GetApplicationProperty(PropertiesManager.LOGING_SUCURSAL);
            }
            else
            {
                System.IO.StreamReader sr = null;
                string line = null;
                try
                {
                    sr = System.IO.File.OpenText(@"C:\MileLio_Connection_Config.txt");
                    line = null;
                    string logingSucursal = "";

                    while ((line = sr.ReadLine()) != null)
                    {
                        // Lines starting with "#" and blank lines are skipped. Other lines are
                        // split at the first "=", so values may contain "=". Keys are compared
                        // untrimmed, so "SERVER =" matches nothing.
                        if (!line.StartsWith("#") && !StringUtils.IsNullOrWhiteSpace(line))
                        {
                            // On a line without "=", IndexOf returns -1 and Substring throws,
                            // which the catch turns into the app-config fallback.
                            string key = line.Substring(0, line.IndexOf("="));
                            string value = line.Substring(line.IndexOf("=") + 1);
                            switch (key)
                            {
                                case "USE_CONNECTION_FILE":
                                    // USE_CONNECTION_FILE=false abandons the file wherever it
                                    // appears, discarding values already collected. bool.Parse
                                    // throws on text other than true or false, which also falls
                                    // back.
                                    if (bool.Parse(value) == false)
                                    {
                                        return GetApplicationProperty(PropertiesManager.LOGING_SUCURSAL);
                                    }
                                    break;
                                case "SALES_LOG_SUCURSAL_ID":
                                    logingSucursal = value.Trim();
                                    break;
                            }

                        }
                    }

                    if (!StringUtils.IsNullOrWhiteSpace(logingSucursal))
                        return logingSucursal;
                    return GetApplicationProperty(PropertiesManager.LOGING_SUCURSAL);


                }
                catch
                {
                    return GetApplicationProperty(PropertiesManager.LOGING_SUCURSAL);
                }
                finally
                {
                    try
                    {
                        // Close errors are swallowed so they cannot replace the value being
                        // returned.
                        if (sr != null) sr.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Uses the same file handling as GetLogingSucursal, reading SALES_LOG_POS_ID and falling
        /// back to the Application property PosID.
        /// </summary>
        public static string GetLogingPOS()
        {
            if (!System.IO.File.Exists(@"C:\MileLio_Connection_Config.txt"))
            {
                return GetApplicationProperty(PropertiesManager.LOGING_POS);
            }
            else
            {
                System.IO.StreamReader sr = null;
                string line = null;
                try
                {
                    sr = System.IO.File.OpenText(@"C:\MileLio_Connection_Config.txt");
                    line = null;
                    string logingPOSID = "";

                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!line.StartsWith("#") && !StringUtils.IsNullOrWhiteSpace(line))
                        {
                            string key = line.Substring(0, line.IndexOf("="));
                            string value = line.Substring(line.IndexOf("=") + 1);
                            switch (key)
                            {
                                case "USE_CONNECTION_FILE":
                                    if (bool.Parse(value) == false)
                                    {
                                        return GetApplicationProperty(PropertiesManager.LOGING_POS);
                                    }
                                    break;
                                case "SALES_LOG_POS_ID":
                                    logingPOSID = value.Trim();
                                    break;
                            }

                        }
                    }

                    if (!StringUtils.IsNullOrWhiteSpace(logingPOSID))
                        return logingPOSID;
                    return GetApplicationProperty(PropertiesManager.LOGING_POS);

                }
                catch
                {
                    return GetApplicationProperty(PropertiesManager.LOGING_POS);
                }
                finally
                {
                    try
                    {
                        if (sr != null) sr.Close();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Builds an Entity Framework connection string for the EFModel metadata and the SqlClient
        /// provider from the override file. It returns the Application property ConnectionString
        /// instead when the file is absent or disabled.
        /// </summary>
        public static string GetConnectionString()
        {
            if (!System.IO.File.Exists(@"C:\MileLio_Connection_Config.txt"))
            {
                return GetApplicationProperty(PropertiesManager.CONNECTION_STRING);
            }
            else
            {
                System.IO.StreamReader sr = null;
                string line = null;
                try
                {
                    sr = System.IO.File.OpenText(@"C:\MileLio_Connection_Config.txt");
                    line = null;
                    string server = "";
                    string database = "";
                    bool integratedSecurity = false;
                    string username = "";
                    string pass = "";

                    // Keys may come in any order, and a repeated key keeps its last value. Keys
                    // missing from the file leave empty strings, and INTEGRATED_SECURITY defaults
                    // to false.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!line.StartsWith("#") && !StringUtils.IsNullOrWhiteSpace(line))
                        {
                            string key = line.Substring(0, line.IndexOf("="));
                            string value = line.Substring(line.IndexOf("=") + 1);
                            switch (key)
                            {
                                case "USE_CONNECTION_FILE":
                                    if (bool.Parse(value) == false)
                                    {
                                        return GetApplicationProperty(PropertiesManager.CONNECTION_STRING);
                                    }
                                    break;
                                case "SERVER":
                                    server = value.Trim();
                                    break;
                                case "DATABASE":
                                    database = value.Trim();
                                    break;
                                case "INTEGRATED_SECURITY":
                                    integratedSecurity = bool.Parse(value.Trim());
                                    break;
                                case "USERNAME":
                                    username = value.Trim();
                                    break;
                                case "PASSWORD":
                                    pass = value.Trim();
                                    break;
                            }

                        }
                    }

                    // User id and Password are inserted even when Integrated Security is true.
                    return "metadata=res://*/EFModel.csdl|res://*/EFModel.ssdl|res://*/EFModel.msl;provider=System.Data.SqlClient;provider connection string=\"Data Source={0};Initial Catalog={1};Integrated Security={2};User id={3};Password={4};Connection Timeout=15;MultipleActiveResultSets=True\"".FormatString(server, database, integratedSecurity, username, pass);


                }
                catch (Exception ex)
                {
                    // Unlike the login readers, a failure here is shown in a WPF MessageBox before
                    // falling back. The box names the line being read, which is null if the loop
                    // had already finished.
                    System.Windows.MessageBox.Show("Error al Leer el archivo de Conexión. Linea: {0}. Error: {1}. Se utilizará el app.config".FormatString(line, ex.Message));
                    return GetApplicationProperty(PropertiesManager.CONNECTION_STRING);
                }
                finally
                {
                    try
                    {
                        if (sr != null) sr.Close();
                    }
                    catch { }
                }

            }
        }

        /// <summary>
        /// Member names are written into stored keys, so renaming a member leaves values saved
        /// under the old name unreachable.
        /// </summary>
        private enum Scope
        {
            StaticApplication,
            Application,
            Sucursal,
            Pos,
            User
        }
    }
}
