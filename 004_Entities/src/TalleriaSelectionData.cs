/*
 * Extends the TalleriaProducto selection data with a Nombre and a Talles sequence. Both start as
 * null.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class TalleriaSelectionData : EntitySelectionData<TalleriaProducto>
    {
        public string Nombre { get; set; }
        public IEnumerable<Talle> Talles { get; set; }
    }
}
