/*
 * Selection data for ConsultaSQLView that adds a single settable Nombre to
 * EntitySelectionData<ConsultaSQLView>.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ConsultaSQLViewSelectionData : EntitySelectionData<ConsultaSQLView>
    {
        public string Nombre { get; set; }
    }
}
