/*
 * Holds a plain set of settable values for a ClienteMayorista on top of the generic
 * EntitySelectionData base typed to that entity: codes, names, contact strings, a nested
 * DireccionSelectionData, text fields, a creation date and a deleted flag, with no logic or
 * validation of its own.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ClienteMayoristaSelectionData : EntitySelectionData<ClienteMayorista>
    {
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string RazonSocial { get; set; }

        public string NumeroRegistroImpositivo { get; set; }

        public string Email { get; set; }

        public string Telefono1 { get; set; }

        public string Telefono2 { get; set; }

        /// <summary>
        /// A reference to a separate selection object rather than flat address strings; it stays
        /// null until assigned.
        /// </summary>
        public DireccionSelectionData Direccion { get; set; }

        public string ClasificacionClienteRetail { get; set; }

        public string DatosEnvio { get; set; }

        public string CondicionesFacturacion { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an instance that never had it set carries DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime FechaCreacion { get; set; }

        public bool Borrado { get; set; }
    }
}
