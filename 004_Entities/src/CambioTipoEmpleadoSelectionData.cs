/*
 * Holds plain settable values for a CambioTipoEmpleado on top of EntitySelectionData, with the day
 * count, optional sucursal id and display names, and contains no logic.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class CambioTipoEmpleadoSelectionData : EntitySelectionData<CambioTipoEmpleado>
    {
        public int DiasCambio { get; set; }

        public long? IdSucursal { get; set; }

        public string NombreTipoEmpleadoDesde { get; set; }

        public string NombreTipoEmpleadoHasta { get; set; }

        public bool TodasLasSucursales { get; set; }

        public string NombreSucursal { get; set; }
    }
}
