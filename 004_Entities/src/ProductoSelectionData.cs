/*
 * Extends the selection data for Producto with a CodigoInterno string.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class ProductoSelectionData : EntitySelectionData<Producto>
    {
        public string CodigoInterno { get; set; }
    }
}
