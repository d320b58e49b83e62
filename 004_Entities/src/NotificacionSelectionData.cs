/*
 * Carries one notification as flat values: its type, state and the entity kind it refers to, plus
 * title, message, application and company. Origin and destination branches each come as an
 * optional ID and a name. It also holds area, assigned user, issue date, an optional deadline and
 * the notification's nested actions.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class NotificacionSelectionData : EntitySelectionData<Notificacion>
    {
        public TipoNotificacion TipoNotificacion { get; set; }
        public EstadoNotificacion EstadoNotificacion { get; set; }
        public EntidadNotificacion Entidad { get; set; }
        /// <summary>
        /// Nullable, so a notification can name an entity kind without pointing at one record.
        /// </summary>
        public long? IDEntidad { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public string Aplicacion { get; set; }
        public string Empresa { get; set; }
        public long? IDSucursalOrigen { get; set; }
        public string SucursalOrigen { get; set; }
        public long? IDSucursalDestino { get; set; }
        public string SucursalDestino { get; set; }
        public string Area { get; set; }
        public string UsuarioAsignado { get; set; }
        public DateTime FechaNotificacion { get; set; }
        public DateTime? FechaLimite { get; set; }
        public IEnumerable<AccionNotificacionSelectionData> Acciones { get; set; }
    }
}
