/*
 * Selection-list entry for Area that adds a code and a name to the base selection data.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class AreaSelectionData : EntitySelectionData<Area>
    {
        public string Codigo { get; set; }

        public string Nombre { get; set; }
    }
}
