using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// No se encontró precio para el SKU en las listas de precios que corresponden al cliente.
    /// </summary>
    [Serializable]
    public class PrecioNotFoundException : BusinessException
    {
        public string DescripcionSKU { get; private set; }
        public string CodigoBarra { get; private set; }
        public string NombreCliente { get; private set; }

        /// <summary>
        /// The three values are stored apart from the message so callers can show or log them.
        /// string.Format renders a null value as empty text.
        /// </summary>
        public PrecioNotFoundException(string descripcionSKU, string codigoBarra, string nombreCliente)
            : base(string.Format("No se encontró precio para el artículo {0} (código {1}) para el cliente {2}.", descripcionSKU, codigoBarra, nombreCliente), ExceptionType.TypeWarning)
        {
            DescripcionSKU = descripcionSKU;
            CodigoBarra = codigoBarra;
            NombreCliente = nombreCliente;
        }
    }
}
