/*
 * Extends EntitySelectionData<VariableNegocio> with a long IDEmpresa, two strings and UltimoValor
 * properties typed decimal?, string and DateTime?; the other partial declaration adds ActualValue.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public partial class VariableNegocioSelectionData : EntitySelectionData<VariableNegocio>
    {
        public long IDEmpresa { get; set; }
        public string Empresa { get; set; }
        public string Nombre { get; set; }
        public decimal? UltimoValorNum { get; set; }
        public string UltimoValorStr { get; set; }
        public DateTime? UltimoValorFecha { get; set; }
    }
}
