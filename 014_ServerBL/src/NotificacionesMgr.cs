/*
 * Lists notifications for the head office, newest first, with each notification's actions, then
 * tags each one with the application that should show it and filters the list by application.
 * SearchNotificaciones reads the notification view through the context inherited from
 * ServerBLManager and projects each row and its actions into selection objects. It then sets
 * Aplicacion on every item in memory and hands the whole list to
 * NotificacionesCommonMgr.FilterNotificationsByApp, which works on those tags.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Notificaciones en la casa central.
    /// </summary>
    internal class NotificacionesMgr : ServerBLManager
    {
        /// <summary>
        /// Only forwards the context and caller data to the base manager; the query below reads the
        /// data through the inherited Context.
        /// </summary>
        [DebuggerStepThrough]
        internal NotificacionesMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Notificaciones de la aplicación, las más recientes primero.
        /// </summary>
        internal List<NotificacionSelectionData> SearchNotificaciones(NotificacionesFilterParam filter)
        {
            // The query, including the nested action query per notification, runs when ToList is
            // called; ordering by FechaNotificacion descending puts the newest notification first.
            var result = (from n in Context.VWNotificacionesSet
                          orderby n.FechaNotificacion descending
                          select new NotificacionSelectionData
                          {
                              // The stored numeric codes tTipoNotificacion, tEstado and tEntidad
                              // are cast straight to their enums, so a code with no matching enum
                              // member still yields an enum value holding that number.
                              ID = n.IDNotificacion,
                              TipoNotificacion = (TipoNotificacion)n.tTipoNotificacion,
                              Titulo = n.Titulo,
                              Mensaje = n.Mensaje,
                              EstadoNotificacion = (EstadoNotificacion)n.tEstado,
                              Entidad = (EntidadNotificacion)n.tEntidad,
                              IDEntidad = n.IDEntidad,
                              Empresa = n.Empresa,
                              IDSucursalOrigen = n.IDSucursalOrigen,
                              SucursalOrigen = n.SucursalOrigenNombre,
                              IDSucursalDestino = n.IDSucursalDestino,
                              SucursalDestino = n.SucursalDestinoNombre,
                              Area = n.Area,
                              UsuarioAsignado = n.UsuarioAsignado,
                              FechaNotificacion = n.FechaNotificacion,
                              FechaLimite = n.FechaLimite,
                              Acciones = (from ac in Context.EmptyNotificacionAccionSet
                                          where ac.IDNotificacion == n.IDNotificacion
                                          select new AccionNotificacionSelectionData
                                          {
                                              // Actions are matched to their notification by
                                              // IDNotificacion, and the user name is read through
                                              // the action's Usuario navigation property.
                                              ID = ac.IDNotificacionAccion,
                                              TipoAccion = (TipoAccionNotificacion)ac.tTipoAccion,
                                              Usuario = ac.Usuario.NombreUsuario,
                                              Comentarios = ac.Comentarios
                                          })
                          }).ToList();

            // La casa central muestra las notificaciones del Manager y las de ambas aplicaciones, no las solo de Sales
            string aplicacion = ApplicationHelper.GetCurrentApplication().ToString();
            // A notification whose type is classed as OnlySales is tagged with MileLioSales; every
            // other one gets the name of the application currently running.
            foreach (var n in result)
                n.Aplicacion = TipoNotificacionHelper.GetNotificationType(n.TipoNotificacion) == TipoNotificacionHelper.TipoNotificacionDestinoType.OnlySales
                    ? ApplicationID.MileLioSales.ToString() : aplicacion;

            // The application filter runs in memory over the fully loaded list and depends on the
            // Aplicacion values set in the loop above.
            return NotificacionesCommonMgr.FilterNotificationsByApp(result);
        }
    }
}
