/*
 * Selection data for a customer loyalty entity, adding no members to its base.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class FidelizacionClienteSelectionData : EntitySelectionData<FidelizacionCliente>
    {
    }
}
