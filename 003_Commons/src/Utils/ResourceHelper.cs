/*
 * Looks up texts in two resource sets of this assembly, ExceptionsMsgs and EntitiesFields, under
 * the MileLio.Commons.Properties base name. Exception messages are fetched by key and can be
 * formatted. Entity and property display names are built from prefixed keys, and each part of a
 * property path falls back through three keys before the miss is logged and sent to support. The
 * FormatMessage overloads put an entity's display name ahead of the caller's arguments as
 * placeholder zero. Each lookup builds a new ResourceManager, and nothing is kept between calls.
 */
#region

using System;
using System.Resources;
using System.Reflection;
using System.Text;
using MileLio.Common.Utils;
using System.Diagnostics;

#endregion

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Take the strings of the language from the resourceFile.
    /// Retorna el nombre de entidad desde los recursos para
    /// mostrar en la entidad desde facade por ejemplo cuando se intenta eliminar uno.
    /// 
    /// Primer intento por internacionalizar los mensajes de eliminacion.
    /// </summary>
    public class ResourceHelper
    {
        /// <summary>
        /// Key prefixes: a property key is Property_ plus the property name, and an entity key is
        /// Entity_ plus the type name.
        /// </summary>
        private const String PROPERTY_KEY = "Property_";
        private const String ENTYTY_KEY = "Entity_";

        public static String GetExceptionMsg( String key )
        {
            String resourceVal = String.Empty;

            try
            {
                String resource = "ExceptionsMsgs";
                ResourceManager sp = new ResourceManager( "MileLio.Commons.Properties." + resource, typeof( ResourceHelper ).Assembly );
                // For a key absent from a resource set that was found, GetString returns null. A
                // missing key therefore reaches the caller as null, not as an exception.
                resourceVal = sp.GetString( key );
            }
            catch ( Exception )
            {
                // Any failure, such as the resource set not being found or a null key, is replaced
                // by a plain Exception that names the key. The original exception is dropped.
                throw new Exception( "NO SE ENCONTRÓ EL RECURSO. (key=" + key + " en ExceptionsMsgs.resx)" );
            }
            return resourceVal;
        }

        public static String GetExceptionMsg( String key, params object[] parameters )
        {
            // The looked-up text is the format string, so {0}, {1} take the parameters in order. A
            // missing key yields null, and String.Format then throws ArgumentNullException.
            return String.Format( GetExceptionMsg( key ), parameters );
        }

        /// <summary>
        /// Gets the the language string.
        /// </summary>
        /// <param name="key">Key with language.</param>
        /// <returns>String in the specified language.</returns>
        private static String GetEntityFieldString( String key )
        {
            String resourceVal = String.Empty;

            try
            {
                // Same lookup as GetExceptionMsg, but against EntitiesFields, with the same null
                // on a missing key and the same rethrow on failure.
                String resource = "EntitiesFields";
                ResourceManager sp = new ResourceManager( "MileLio.Commons.Properties." + resource, typeof( ResourceHelper ).Assembly );
                resourceVal = sp.GetString( key );
            }
            catch ( Exception )
            {
                throw new Exception( "NO SE ENCONTRÓ EL RECURSO. (key=" + key + " en EntitiesFields.resx)" );
            }
            return resourceVal;
        }

        public static String GetEntytyDisplayName ( object entity )
        {
            // GetType().Name is the runtime short name without a namespace, so a Cliente instance
            // looks up Entity_Cliente. A null entity throws NullReferenceException.
            String key = ENTYTY_KEY + entity.GetType().Name;
            String val = GetEntityFieldString( key );
            // A missing key is only logged, and null goes back to the caller.
            if ( val == null )
            {
                LogHelper.LogMessage ( "***** NO SE ENCONTRO: " + key + " en EntityFields" );
            }
            return val;
        }

        public static String GetEntytyDisplayName(string entityName)
        {
            String key = ENTYTY_KEY + entityName;
            String val = GetEntityFieldString(key);
            if (val == null)
            {
                LogHelper.LogMessage("***** NO SE ENCONTRO: " + key + " en EntityFields");
            }
            return val;
        }

        public static String GetPropertyDisplayName(String entityName, String property)
        {
            // A null property returns an empty string without any lookup.
            if (property == null)
                return "";

            property = property.Trim();
            // Each dotted segment is resolved with the same entityName. For Factura and
            // Cliente.Nombre, the first segment tries Factura_Cliente, the second tries
            // Factura_Nombre, and the two texts are joined with a colon.
            String[] properties = property.Split('.');

            StringBuilder propCompleteDisplayName = new StringBuilder();
            for (int i = 0; i < properties.Length; i++)
            {
                if (i != 0)
                {
                    propCompleteDisplayName.Append(":");
                }

                String prop = properties[i];
                string propertyDisplayName = GetEntityFieldString(entityName + "_" + prop);
                if ( propertyDisplayName == null )
                {                   
                    // Fallback order for each segment is entityName_prop, then Property_prop, then
                    // Entity_prop through GetEntytyDisplayName, which logs its own miss. The first
                    // non-null value wins, so an empty string also ends the chain.
                    propertyDisplayName = GetEntityFieldString(PROPERTY_KEY + prop);
                    if (propertyDisplayName == null)
                    {
                        propertyDisplayName = GetEntytyDisplayName(prop);
                    }
                    if (propertyDisplayName == null)
                    {
                        string msg = "***** NO SE ENCONTRO: " + PROPERTY_KEY + prop +
                                     " ni " +
                                     entityName + "_" + prop + " en EntityFields";
                        // When all three keys miss, an attached debugger breaks here, before the
                        // message is logged and passed to MailUtils.SendMailToSupport.
                        if (Debugger.IsAttached) Debugger.Break();
                        LogHelper.LogMessage ( msg );

                        // avisamos con mail tambien en caso de ser un error
                        MailUtils.SendMailToSupport(msg, "Resource not Found", true);
                    }
                    
                }
                // Appending null adds nothing, so a missing segment still leaves its colon; a
                // two-segment path whose second segment is missing ends in a colon.
                propCompleteDisplayName.Append(propertyDisplayName);
            }

            return propCompleteDisplayName.ToString();
        }

        public static String GetPropertiesDisplayName(String entityName, params String[] properties)
        {
            StringBuilder propCompleteDisplayName = new StringBuilder();

            for (int i = 0; i < properties.Length; i++)
            {
                if (i != 0)
                {
                    // A null entry is skipped but its comma is still written, so (A, null, B)
                    // gives the two display names with an empty slot: [x,,y].
                    propCompleteDisplayName.Append(",");
                }
                if ( properties[i] != null )
                propCompleteDisplayName.Append(GetPropertyDisplayName(entityName, properties[i]));
            }

            // si viene 1 prop ni se pone el corchete
            if (properties.Length == 1)
            {
                // A single property returns its bare name. Zero or several are wrapped in
                // brackets, so an empty call returns [].
                return propCompleteDisplayName.ToString();
            }
            else
            {
                return "[" + propCompleteDisplayName.ToString() + "]";
            }
        }

        public static String FormatMessage(String message, Type EntityType, params Object[] parameters)
        {
            // The display name becomes argument 0 and the caller's parameters move up by one. With
            // message "{0} {1}" and parameter 7, the result is the display name, a space and 7.
            Object[] tmpParameters = new Object[parameters.Length + 1];
            // A missing display name is null, which String.Format renders as empty text.
            tmpParameters[0] = GetEntytyDisplayName(EntityType.Name);

            for (int i = 1; i < tmpParameters.Length; i++)
            {
                tmpParameters[i] = parameters[i - 1];
            }

            return String.Format(message, tmpParameters);
        }

        /// <summary>
        /// A string argument binds to the String overload, because string is a closer match than
        /// Object. Other objects look up their runtime type name here.
        /// </summary>
        public static String FormatMessage(String message, Object entity, params Object[] parameters)
        {
            Object[] tmpParameters = new Object[parameters.Length + 1];
            tmpParameters[0] = GetEntytyDisplayName(entity.GetType().Name);

            for (int i = 1; i < tmpParameters.Length; i++)
            {
                tmpParameters[i] = parameters[i - 1];
            }

            return String.Format(message, tmpParameters);
        }

        public static String FormatMessage(String message, String typeName, params Object[] parameters)
        {
            Object[] tmpParameters = new Object[parameters.Length + 1];
            tmpParameters[0] = GetEntytyDisplayName(typeName);

            for (int i = 1; i < tmpParameters.Length; i++)
            {
                tmpParameters[i] = parameters[i - 1];
            }

            return String.Format(message, tmpParameters);
        }
    }
}
