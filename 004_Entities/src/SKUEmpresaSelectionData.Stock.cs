using System;

namespace MileLio.Entities
{
    public partial class SKUEmpresaSelectionData
    {
        /// <summary>
        /// Precio del SKU en la lista de precios consultada (Item1) y su porcentaje de margen en esa lista (Item2)
        /// </summary>
        public Tuple<decimal?, double?> PrecioMargen { get; set; }
    }
}
