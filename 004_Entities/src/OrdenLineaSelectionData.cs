/*
 * Holds one order line as a company SKU ID, a quantity as a double and nested SKU data.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class OrdenLineaSelectionData : EntitySelectionData<OrdenSKU>
    {
        public long IDSKUEmpresa { get; set; }
        public double Cantidad { get; set; }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
    }
}
