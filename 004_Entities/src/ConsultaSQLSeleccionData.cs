/*
 * Holds settable selection values for ConsultaSQL on top of EntitySelectionData<ConsultaSQL>: four
 * text values, three flags, a sequence of role ids and a sequence of nested
 * ConsultaSQLViewSelectionData. No logic here fills or checks them.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ConsultaSQLSeleccionData : EntitySelectionData<ConsultaSQL>
    {
        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public string Grupo { get; set; }

        public string SubGrupo { get; set; }

        public bool EsPrincipal { get; set; }

        public bool EsReadonly { get; set; }

        public bool HabilitadaSales { get; set; }

        public IEnumerable<long> RolesAutorizados { get; set; }

        public IEnumerable<ConsultaSQLViewSelectionData> Views { get; set; }
    }
}
