/*
 * Extends the selection data for RecalculoComision with FechaCreacion, the FechaDesde–FechaHasta
 * range, and the processing user's ID and name. It also carries CantFacturasAfectadas and the text
 * fields NombreSucursal, NombreVendedor and Puesto.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class RecalculoComisionSelectionData : EntitySelectionData<RecalculoComision>
    {
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public long IDUsuarioProceso { get; set; }
        public string NombreUsuarioProceso { get; set; }
        public int CantFacturasAfectadas { get; set; }
        public string NombreSucursal { get; set; }
        public string NombreVendedor { get; set; }
        public string Puesto { get; set; }
    }
}
