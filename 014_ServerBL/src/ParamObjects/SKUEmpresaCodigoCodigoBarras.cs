/*
 * One SKU barcode, marked as internal or not, with a change flag that the SKU code object sets and
 * aggregates.
 */
using System;

namespace MileLio.Server.BL.ParamObjects
{
    public class SKUEmpresaCodigoCodigoBarras
    {
        public Int64 IDCodigoBarras { get; set; }
        public string CodigoBarras { get; set; }
        public bool EsInterno { get; set; }
        public bool IsModified { get; set; }
    }
}
