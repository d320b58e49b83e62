/*
 * A flat row of display values for one Autorizacion, built on EntitySelectionData<Autorizacion>.
 * It holds Sucursal, POSNumero and the related users as plain strings and numbers instead of
 * entity references, and it holds the audit state as an EstadoAuditoriaAutorizacion rather than
 * the entity's int.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class AutorizacionSelectionData : EntitySelectionData<Autorizacion>
    {
        public DateTime Fecha { get; set; }

        public string Sucursal { get; set; }

        public int POSNumero { get; set; }

        public string UsuarioAutorizaAccion { get; set; }

        public string UsuarioAutorizaSistema { get; set; }

        public string TextoAutorizacion { get; set; }

        public string TextoAutorizacionUsuario { get; set; }

        public string Entity { get; set; }

        public long? EntityID { get; set; }

        public EstadoAuditoriaAutorizacion EstadoAuditoriaAutorizacion { get; set; }

        public string NombreUsuarioAuditoria { get; set; }

        public string ComentariosAuditoria { get; set; }
    }
}
