/*
 * Carries a goods defect's text and its type as plain strings for selection lists.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class FallaMercaderiaSelectionData : EntitySelectionData<FallaMercaderia>
    {
        public string Falla { get; set; }

        public string Tipo { get; set; }
    }
}
