/*
 * Carries one price row for a list and an SKU, with the current and original price and percentage
 * side by side, plus the SKU's selection data.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class PrecioSKUSelectionData : EntitySelectionData<PrecioSKU>
    {
        public long IDListaPrecio { get; set; }
        public long IDSKUEmpresa { get; set; }
        public decimal Precio { get; set; }
        public decimal OriginalPrecio { get; set; }
        public double Porcentaje { get; set; }
        public double OriginalPorcentaje { get; set; }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
    }
}
