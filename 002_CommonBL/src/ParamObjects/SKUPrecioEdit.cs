using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Precio de un SKU en una lista de precios, para su edición (propio o heredado de la lista base).
    /// </summary>
    public class SKUPrecioEdit
    {
        public long IDPrecioSKU { get; set; }
        public long IDListaPrecio { get; set; }
        public long IDSKUEmpresa { get; set; }
        public decimal Precio { get; set; }
        /// <summary>
        /// True when the price is taken from the base list rather than stored for this list.
        /// </summary>
        public bool EsHeredado { get; set; }
        public TipoListaPrecios TipoListaPrecio { get; set; }
        public string SimboloMoneda { get; set; }
        public string ListaPrecio { get; set; }
        public SKUEmpresaSelectionData SKU { get; set; }
    }
}
