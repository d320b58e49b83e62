/*
 * Reads and writes notifications through the manager's shared Context. FindNotificaciones queries
 * a notification view for one type, entity kind and entity id, and projects each row together with
 * its actions. It then tags each result with the application it belongs to and hands the list to
 * FilterNotificationsByApp. CreateNotifiacionMensaje builds one or more message notifications,
 * depending on the recipient kind, and passes each one to SaveNotificacion. SaveNotificacion fills
 * defaults for new entities and applies them to the Context. No method here calls a save on the
 * Context, so applied entities stay pending until a caller saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data.Objects;
using MileLio.Commons.Utils;


namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr: BLManager
    {
        /// <summary>
        /// The query runs once, at ToList. The nested Acciones subquery is part of the projection,
        /// so each notification comes back with its own actions already attached.
        /// </summary>
        public List<NotificacionSelectionData> FindNotificaciones(TipoNotificacion tipoNotificacion, EntidadNotificacion entidadNotificacion, long idEntidad)
        {
            // The view stores enums as integers, so each argument is cast to int before comparing.
            var result = (from n in Context.VWNotificacionesSet
                          where n.tTipoNotificacion == (int)tipoNotificacion &&
                            n.tEntidad == (int)entidadNotificacion &&
                            n.IDEntidad == idEntidad
                          select new NotificacionSelectionData
                          {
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
                                              ID = ac.IDNotificacionAccion,
                                              TipoAccion = (TipoAccionNotificacion)ac.tTipoAccion,
                                              Usuario = ac.Usuario.NombreUsuario,
                                              Comentarios = ac.Comentarios
                                          })
                          }).ToList();
            // Cada notificación se muestra en la aplicación de su tipo; las de ambas, en la actual
            string aplicacion = ApplicationHelper.GetCurrentApplication().ToString();
            // Runs in memory over the materialized list, because the target application depends on
            // the current process and on a helper rather than on a column.
            foreach (var n in result)
            {
                var destino = TipoNotificacionHelper.GetNotificationType(n.TipoNotificacion);
                // A type whose destination is OnlySales gets "MileLioSales", and one marked for
                // other single-app use gets "MileLioManager". A type marked BothApps takes the
                // name of the application currently running.
                n.Aplicacion = destino == TipoNotificacionHelper.TipoNotificacionDestinoType.BothApps ? aplicacion
                    : (destino == TipoNotificacionHelper.TipoNotificacionDestinoType.OnlySales ? ApplicationID.MileLioSales : ApplicationID.MileLioManager).ToString();
            }
            // Filtering reads the Aplicacion value set in the loop above, so this call must come
            // after it.
            return FilterNotificationsByApp(result);
        }

        public void SaveNotificacion(Notificacion e)
        {
            // Defaults are applied only to new entities; existing ones keep their company and date
            // unchanged.
            if (e.IsNewEntity())
            {
                // The company falls back to the manager's Empresa only when neither the id nor the
                // navigation is set. If the manager has no Empresa either, IDEmpresa stays 0.
                if (e.IDEmpresa == 0 && e.Empresa == null && Empresa != null)
                    e.IDEmpresa = Empresa.ID;

                // For a new entity, any notification date the caller set is replaced with the
                // current time here.
                e.FechaNotificacion = DateTime.Now;
            }
            Context.ApplyChanges(e);
        }

        /// <summary>
        /// Each case checks its required id and throws a Warning BusinessException before anything
        /// is created. Every notification built here is Global with Entidad Ninguna. A recipient
        /// kind outside the four cases creates nothing.
        /// </summary>
        public void CreateNotifiacionMensaje(TipoDestinatarioMensaje tipoDestinatario, string titulo, string mensaje
            , long idEmpresa, long idSucursalOrigen, long? idSucursalDestino, long? idUsuarioAsignado, long? idArea, DateTime? fechaLimite)
        {
            Notificacion n;
            switch (tipoDestinatario)
            {
                case TipoDestinatarioMensaje.Usuario:
                    // A user message targets only the user: destination branch and area are
                    // cleared, and only the origin branch is kept.
                    if (idUsuarioAsignado == null )
                        throw new MileLio.Commons.Exceptions.BusinessException(MileLio.Commons.Properties.Messages.Notificacion_EmptyUsuario, MileLio.Commons.Exceptions.ExceptionType.Warning);

                    n = new Notificacion()
                    {
                        TipoNotificacion = TipoNotificacion.Global,
                        Entidad = EntidadNotificacion.Ninguna,
                        IDUsuarioAsignado = idUsuarioAsignado,
                        IDSucursalOrigen = idSucursalOrigen,
                        IDSucursalDestino = null,
                        IDArea = null,
                        IDEmpresa = idEmpresa,
                        FechaLimite = fechaLimite,
                        FechaNotificacion = DateTime.Now,
                        Mensaje = mensaje,
                        Titulo = titulo
                    };
                    // This only applies the entity to the Context; persisting it is left to the
                    // caller.
                    SaveNotificacion(n);
                    break;
                case TipoDestinatarioMensaje.AreaSucursal:
                    if (idArea == null)
                        throw new MileLio.Commons.Exceptions.BusinessException(MileLio.Commons.Properties.Messages.Notificacion_EmptyAreaSucursal, MileLio.Commons.Exceptions.ExceptionType.Warning);

                    // Without a destination branch, the message fans out to every branch of the
                    // company. For example, a company with 3 branches and area 7 yields 3
                    // notifications, each for area 7 at one branch. A given branch yields exactly
                    // one.
                    var idsSucursals = new List<long>();
                    if (!idSucursalDestino.HasValue)
                        idsSucursals.AddRange(Context.SucursalSet.Where(x=>x.IDEmpresa == idEmpresa).Select(x => x.IDSucursal).ToList());
                    else
                        idsSucursals.Add(idSucursalDestino.Value);
                    // Each branch gets its own Notificacion instance, so every one is applied as a
                    // separate new entity.
                    foreach (var sId in idsSucursals)
                    {
                        n = new Notificacion()
                        {
                            TipoNotificacion = TipoNotificacion.Global,
                            Entidad = EntidadNotificacion.Ninguna,
                            IDUsuarioAsignado = null,
                            IDSucursalOrigen = idSucursalOrigen,
                            IDSucursalDestino = sId,
                            IDArea = idArea,
                            IDEmpresa = idEmpresa,
                            FechaLimite = fechaLimite,
                            FechaNotificacion = DateTime.Now,
                            Mensaje = mensaje,
                            Titulo = titulo
                        };
                        SaveNotificacion(n);
                    }                    
                    break;
                case TipoDestinatarioMensaje.Sucursal:
                    // A branch message goes to the whole branch, so the user and area are left
                    // null.
                    if (idSucursalDestino == null )
                        throw new MileLio.Commons.Exceptions.BusinessException(MileLio.Commons.Properties.Messages.Notificacion_EmptySucursal, MileLio.Commons.Exceptions.ExceptionType.Warning);

                    n = new Notificacion()
                    {
                        TipoNotificacion = TipoNotificacion.Global,
                        Entidad = EntidadNotificacion.Ninguna,
                        IDUsuarioAsignado = null,
                        IDSucursalOrigen = idSucursalOrigen,
                        IDSucursalDestino = idSucursalDestino,
                        IDArea = null,
                        IDEmpresa = idEmpresa,
                        FechaLimite = fechaLimite,
                        FechaNotificacion = DateTime.Now,
                        Mensaje = mensaje,
                        Titulo = titulo
                    };
                    SaveNotificacion(n);
                    break;
                case TipoDestinatarioMensaje.Global:

                    // A global message is one notification per branch of the company, with no area
                    // or user. If the company has no branches, nothing is created and no error is
                    // raised.
                    var sIds = Context.SucursalSet.Where(x => x.IDEmpresa == idEmpresa).Select(x => x.IDSucursal).ToList();
                    foreach( var sId in sIds )
                    {
                         n = new Notificacion()
                        {
                            TipoNotificacion = TipoNotificacion.Global,
                            Entidad = EntidadNotificacion.Ninguna,
                            IDUsuarioAsignado = null,
                            IDSucursalOrigen = idSucursalOrigen,
                            IDSucursalDestino = sId,
                            IDArea = null,
                            IDEmpresa = idEmpresa,
                            FechaLimite = fechaLimite,
                            FechaNotificacion = DateTime.Now,
                            Mensaje = mensaje,
                            Titulo = titulo
                        };
                    // Called inside the loop, so each branch's notification is applied separately.
                    SaveNotificacion(n);
                    }
                   
                    break;
            }
            
        }
    }
}
