/*
 * Declares one part of the partial EmpleadoSelectionData. It holds flat auto-properties describing
 * an Empleado on top of EntitySelectionData<Empleado>, mixing display strings and IDs with whole
 * Usuario and VendedorMayorista objects.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class EmpleadoSelectionData : EntitySelectionData<Empleado>
    {
        public string NombreApellido { get; set; }

        public long NumeroEmpleado { get; set; }

        public string DocumentoIdentidad { get; set; }

        public long IDTipoDocumentoIdentidad { get; set; }

        public Usuario User { get; set; }

        public string TipoEmpleado { get; set; }

        public string ClasificacionClienteRetail { get; set; }

        public VendedorMayorista Vendedor { get; set; }

        public string NombreZona { get; set; }

        public string Email { get; set; }

        public bool Borrado { get; set; }

        public bool EmpleadoHabilitado { get; set; }

        /// <summary>
        /// Nullable, so null means no photo ID is held, while the non-nullable long IDs above
        /// default to 0.
        /// </summary>
        public long? IDFoto { get; set; }

        public DateTime FechaCreacion { get; set; }
    }
}
