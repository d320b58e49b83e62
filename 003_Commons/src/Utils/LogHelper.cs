/*
 * Writes one trace line per event through Trace.WriteLine, with the local timestamp before the
 * message and a fixed category per method, such as INFO, LOGIN, BUSINESS or ERROR.
 * LogUnhandledException also returns the logged text and a support title, and ExceptionHandler
 * puts that text in its critical error box.
 */
using System;
using System.Diagnostics;
using MileLio.Commons.Exceptions;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Registro de mensajes y errores de la aplicación (por Trace).
    /// </summary>
    public static class LogHelper
    {
        public static void LogMessage(string message)
        {
            Write("INFO", message);
        }

        public static void LogFacturacionMessage(string message)
        {
            Write("FACTURACION", message);
        }

        public static void LogTestMessage(string message)
        {
            Write("TEST", message);
        }

        public static void LogLogin(long idUsuario, string nombreUsuario)
        {
            Write("LOGIN", "Usuario {0} ({1}) ingresó a {2}".FormatString(nombreUsuario, idUsuario, Environment.MachineName));
        }

        public static void LogBusinesException(BusinessException ex, string additionalInfo)
        {
            if (ex == null) return;
            // The extra info is appended after " - " only when it has non-blank text.
            Write("BUSINESS", "[{0}] {1}{2}".FormatString(ex.ExceptionType, ex.Message, additionalInfo.IsNullOrWhiteSpace() ? "" : " - " + additionalInfo));
        }

        /// <summary>
        /// Registra un error no manejado. Devuelve el texto del error y un título para enviarlo a soporte.
        /// </summary>
        public static Tuple<string, string> LogUnhandledException(Exception ex, string additionalInfo = null)
        {
            string titulo = "Error en {0}: {1}".FormatString(Environment.MachineName, ex.Message);
            // Item1 is this text: the extra info on its own line, then ex.ToString(), which
            // includes the exception type, message and stack trace. Item2 is the title with the
            // machine name.
            string texto = (additionalInfo.IsNullOrWhiteSpace() ? "" : additionalInfo + Environment.NewLine) + ex;
            Write("ERROR", texto);
            return Tuple.Create(texto, titulo);
        }

        private static void Write(string category, string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message, category);
        }
    }
}
