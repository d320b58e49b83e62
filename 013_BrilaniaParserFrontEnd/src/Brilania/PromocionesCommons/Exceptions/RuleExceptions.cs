using System;
using Brilania.PromocionesCommons.Interfaces;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Los valores de una relación u operación no son de tipos compatibles.
    /// </summary>
    public class TypesErrorException : RulesParserMainException
    {
        public TypesErrorException(object valorIzquierdo, object valorDerecho)
            : base("Error de tipos entre " + Describir(valorIzquierdo) + " y " + Describir(valorDerecho)) { }

        public TypesErrorException(object valorIzquierdo, object valorDerecho, string operacion)
            : base("Error de tipos en " + operacion + " entre " + Describir(valorIzquierdo) + " y " + Describir(valorDerecho)) { }

        /// <summary>
        /// Accepts null and returns "null". Otherwise it gives the value's text in brackets
        /// followed by its runtime type name; for example, 5 gives "[5] (Int32)".
        /// </summary>
        internal static string Describir(object valor)
        {
            return valor == null ? "null" : "[" + valor + "] (" + valor.GetType().Name + ")";
        }
    }

    /// <summary>
    /// Un nodo no dio un valor del tipo esperado.
    /// </summary>
    public class NodeTypeNotExpectedException : RulesParserMainException
    {
        /// <summary>
        /// Reuses Describir so that type errors share one message format.
        /// </summary>
        public NodeTypeNotExpectedException(object valor, string tipoEsperado)
            : base("Se esperaba un valor " + tipoEsperado + " y se obtuvo " + TypesErrorException.Describir(valor)) { }
    }

    /// <summary>
    /// Un objeto nombrado en la regla no está en el contenedor de objetos.
    /// </summary>
    public class ObjectNotFoundException : RulesParserMainException
    {
        public ObjectNotFoundException(string nombre, string contenedor)
            : base("No se encontró el objeto " + nombre + " en " + contenedor) { }
    }

    /// <summary>
    /// Una propiedad nombrada en la regla no existe en el objeto.
    /// </summary>
    public class MethodNotFoundException : RulesParserMainException
    {
        /// <summary>
        /// objeto must not be null, because its type name is read while the message is built.
        /// </summary>
        public MethodNotFoundException(string nombre, object objeto)
            : base("No se encontró la propiedad " + nombre + " en " + objeto.GetType().Name) { }
    }

    /// <summary>
    /// Falló la ejecución de una regla de comisión sobre una factura.
    /// </summary>
    public class RuleExcecutionException : RulesParserMainException
    {
        /// <summary>
        /// None of the three arguments may be null. The message embeds the rule text, the invoice's
        /// ToString and the inner message.
        /// </summary>
        public RuleExcecutionException(IComsRule regla, IInvoice factura, Exception innerException)
            : base("Error al ejecutar la regla [" + regla.TextoRegla + "] sobre la factura " + factura + ": " + innerException.Message, innerException) { }
    }
}
