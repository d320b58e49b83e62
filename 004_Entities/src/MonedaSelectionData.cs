/*
 * Extends EntitySelectionData for Moneda with three strings: Codigo, Nombre and Simbolo.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class MonedaSelectionData : EntitySelectionData<Moneda>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Simbolo { get; set; }
    }
}
