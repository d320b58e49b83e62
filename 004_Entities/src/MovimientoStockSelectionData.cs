/*
 * Carries a stock movement's company SKU ID, its internal SKU code and the SKU's nested selection
 * data.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class MovimientoStockSelectionData : EntitySelectionData<MovimientoStock>
    {
        public long IDSKUEmpresa { get; set; }
        public string CodigoInternoSKU { get; set; }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
    }
}
