/*
 * Extends the selection data for ProductoEmpresa with two flags, EsSaldo and ALiquidar.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class ProductoEmpresaSelectionData : EntitySelectionData<ProductoEmpresa>
    {
        public bool EsSaldo { get; set; }
        public bool ALiquidar { get; set; }
    }
}
