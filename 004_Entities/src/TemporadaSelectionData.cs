/*
 * Extends the Temporada selection data with Codigo and Nombre strings. Both are null until set.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class TemporadaSelectionData : EntitySelectionData<Temporada>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}
