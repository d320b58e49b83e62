/*
 * Signals internal coding errors, prefixing each message with a fixed marker.
 */
using System.Diagnostics;

namespace MileLio.Commons.Exceptions
{
    public class ErrorDeProgramacionException : System.Exception
    {
        public ErrorDeProgramacionException(string error) : base("ERROR DE PROGRAMACIÓN: " + error)
        {
            // Pauses an attached debugger when the exception is constructed, before it is thrown;
            // otherwise does nothing.
            if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
        }
    }
}
