/*
 * Holds the flat values of an Inventario for selection lists: start date, a nullable FechaFin,
 * names, and theoretical versus counted quantities.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class InventarioSelectionData : EntitySelectionData<Inventario>
    {
        public DateTime FechaInicio { get; set; }

        public DateTime? FechaFin { get; set; }

        public string NombreDeposito { get; set; }

        public string NombreUsuario { get; set; }

        public string Sucursal { get; set; }

        public double CantidadTeorica { get; set; }

        public double CantidadContada { get; set; }
    }
}
