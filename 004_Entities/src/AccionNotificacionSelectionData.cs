/*
 * Carries a comment text, a notification action type and a user string, alongside the selection
 * data it inherits for NotificacionAccion entities.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class AccionNotificacionSelectionData : EntitySelectionData<NotificacionAccion>
    {
        public string Comentarios { get; set; }

        public TipoAccionNotificacion TipoAccion { get; set; }

        public string Usuario { get; set; }
    }
}
