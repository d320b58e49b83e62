/*
 * Extends the selection data for Proveedor with Codigo, Nombre and an optional NumRegImp.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class ProveedorSelectionData : EntitySelectionData<Proveedor>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public long? NumRegImp { get; set; }
    }
}
