using System;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Error al compilar o ejecutar una regla; su mensaje se muestra al usuario.
    /// </summary>
    public class RulesParserMainException : Exception
    {
        public RulesParserMainException(string message) : base(message) { }

        /// <summary>
        /// Keeps the cause as InnerException while the message stays readable for the user.
        /// </summary>
        public RulesParserMainException(string message, Exception innerException) : base(message, innerException) { }
    }
}
