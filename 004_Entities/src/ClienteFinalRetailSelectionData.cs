/*
 * Holds one retail end customer as flat values for the generic EntitySelectionData of
 * ClienteFinalRetail: name parts, identity document and its type, contact data, classification,
 * creating branch, notes, creation date and deleted flag.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ClienteFinalRetailSelectionData : EntitySelectionData<ClienteFinalRetail>
    {
        public string Nombre { get; set; }

        public string Apellido { get; set; }

        /// <summary>
        /// NombreApellido is a separate settable value, not computed from Nombre and Apellido here,
        /// so it matches them only if whoever fills the object sets it that way.
        /// </summary>
        public string NombreApellido { get; set; }

        public string DocumentoIdentidad { get; set; }

        public long IDTipoDocumentoIdentidad { get; set; }

        public string TipoDocumentoIdentidad { get; set; }

        public Sexo Sexo { get; set; }

        public DateTime? FechaNacimiento { get; set; }

        public string Email { get; set; }

        public string Telefono1 { get; set; }

        public string Telefono2 { get; set; }

        public string Celular { get; set; }

        public string EmpresaCliente { get; set; }

        public string NumeroRegistroImpositivo { get; set; }

        public string ClasificacionClienteRetail { get; set; }

        public string SucursalCreacion { get; set; }

        public string Notas { get; set; }

        public DateTime FechaCreacion { get; set; }

        /// <summary>
        /// Borrado is carried as data only; nothing here filters rows on it.
        /// </summary>
        public bool Borrado { get; set; }
    }
}
