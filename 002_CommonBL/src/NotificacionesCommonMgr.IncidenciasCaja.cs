/*
 * Notifications for cash register incidents: closing, reopening, assigning and taking a
 * notification, plus creating and closing the notification raised when an opening or closing count
 * shows a money difference. Closing, reopening, reassigning and taking all follow one sequence:
 * load the notification by id, call StartTracking, change its state or assignee, build a
 * NotificacionAccion credited to CallerUser, append it to Acciones, call ApplyChanges on that
 * action, then persist through SaveNotificacion. The count-based creation builds a new
 * Notificacion from an ArqueoCaja when the difference passes a configured threshold. The
 * count-based close finds that notification by entity and type and hands it to CerrarNotificacion.
 */
using System;
using System.Linq;

// entities
using MileLio.Entities;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
// common
using MileLio.Common.BL;
using MileLio.Common;


using MileLio.Entities.Utils;
using MileLio.Common.Utils;
using MileLio.Commons.Interfaces;
using System.Data.SqlClient;
using MileLio.Commons.Utils;
using System.Data.Common;
using System.Data;
using System.Windows;

using System.Data.Objects.SqlClient;
using MileLio.Commons.Properties;
using System.Reflection.Emit;

namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr : BLManager
    {
        #region public methods

        
        #region Métodos Notificaciones usadas en el Módulo Incidencias de Caja
        /// <summary>
        /// Cierra la notificacion y le agrega el comentario de cierre
        /// </summary>
        public Notificacion CerrarNotificacion(Int64 idNotificacion, string comentarios)
        {
            // Ids of zero or below are rejected before any query runs, and the parameter name is
            // passed to the exception.
            if (idNotificacion <= 0)
                throw new ArgumentNullException("idNotificacion");

            // Single throws when no notification, or more than one, has this id, so an unknown id
            // surfaces as an exception rather than a null result.
            var notificacion = Context.EmptyNotificacionSet.Include(x => x.Acciones.First().Usuario).Single(x => x.IDNotificacion == idNotificacion);
            // StartTracking has to come before the property changes below so they are recorded as
            // modifications of this tracked entity.
            notificacion.StartTracking();
            
            // Cambiar el estado a Cerrada
            notificacion.EstadoNotificacion = EstadoNotificacion.Cerrada;
            // Agregar una accion de Cierre
            var usuario = Context.EmptyUsuarioSet.Single(x => x.IDUsuario == CallerUser.ID);
            // The action is credited to the session user, with both the id and the entity loaded
            // just above; the notification itself is the format argument, so its string form is
            // what appears in the standard message.
            var notificacionAccion = new NotificacionAccion()
            {
                IDUsuario = CallerUser.ID,
                Usuario = usuario,
                TipoAccion = TipoAccionNotificacion.CierreNotificacion,
                Comentarios = string.Format(MileLio.Commons.Properties.Messages.Notificacion_Cerrado, notificacion)
            };

            // A null or empty comment leaves only the standard message; otherwise the free text
            // follows it on a new line.
            if (!string.IsNullOrEmpty(comentarios))
                notificacionAccion.Comentarios = notificacionAccion.Comentarios + Environment.NewLine + comentarios;

            // The action is added to the notification's collection before ApplyChanges, so the new
            // row is linked to its parent when changes are applied.
            notificacion.Acciones.Add(notificacionAccion);

            // apply context changes
            Context.ApplyChanges(notificacionAccion);

            // The same tracked instance that was saved is returned, so the caller sees the new
            // state and the appended action.
            SaveNotificacion(notificacion);

            return notificacion;
        }

        /// <summary>
        /// Reabre la notificacion y le agrega el comentario de reapertura
        /// </summary>
        public Notificacion ReabrirNotificacion(Int64 idNotificacion, string comentarios)
        {
            // Same id rule as closing; reopening mirrors CerrarNotificacion step for step.
            if (idNotificacion <= 0)
                throw new ArgumentNullException("idNotificacion");

            var notificacion = Context.EmptyNotificacionSet.Include(x => x.Acciones.First().Usuario).Single(x => x.IDNotificacion == idNotificacion);
            notificacion.StartTracking();

            // Cambiar el estado a Abierta
            notificacion.EstadoNotificacion = EstadoNotificacion.Abierta;
            // Agregar una accion de Reapertura
            var usuario = Context.EmptyUsuarioSet.Single(x => x.IDUsuario == CallerUser.ID);
            // Only the action type and the reopening message differ from closing; the state is set
            // to Abierta whatever the current state is, since nothing here checks it.
            var notificacionAccion = new NotificacionAccion()
            {
                IDUsuario = CallerUser.ID,
                Usuario = usuario,
                TipoAccion = TipoAccionNotificacion.ReaperturaNotificacion,
                Comentarios = string.Format(MileLio.Commons.Properties.Messages.Notificacion_Reapertura, notificacion)
            };

            if (!string.IsNullOrEmpty(comentarios))
                notificacionAccion.Comentarios = notificacionAccion.Comentarios + Environment.NewLine + comentarios;
            notificacion.Acciones.Add(notificacionAccion);
            // apply context changes
            Context.ApplyChanges(notificacionAccion);

            SaveNotificacion(notificacion);

            return notificacion;
        }

        /// <summary>
        /// Handle the notification state and actions when the user assigned is change.
        /// </summary>
        public Notificacion NotificationUsuarioAsignadoChanged(Int64 idNotification, long? idUsuario, string comentarios)
        {
            // Non-positive ids are rejected before anything is loaded or changed.
            if (idNotification <= 0)
                throw new ArgumentNullException("idNotification");

            var notificacion = Context.EmptyNotificacionSet.Include(x => x.Acciones.First().Usuario).Single(x => x.IDNotificacion == idNotification);
            notificacion.StartTracking();

            // The actor recorded on the action is always the session user, even when the assignee
            // is someone else.
            var usuario = Context.EmptyUsuarioSet.Single(x => x.IDUsuario == CallerUser.ID);
            var notificacionAccion = new NotificacionAccion()
            {
                IDUsuario = CallerUser.ID,
                Usuario = usuario,
            };

            // Asignar el nuevo usuario
            notificacion.IDUsuarioAsignado = idUsuario;

            // A value means assignment, null means unassignment. For example, idUsuario 5 gives
            // type AsignarUsuarioNotificacion and a message with user 5's NombreUsuario. If no
            // user 5 exists, First throws after IDUsuarioAsignado was already changed on the
            // tracked entity but before anything is saved.
            if (idUsuario.HasValue)
            {
                // es una asignacion
                notificacionAccion.TipoAccion = TipoAccionNotificacion.AsignarUsuarioNotificacion;

                // Obtener el nombre del usuario asignado
                var nuevoAsignado = Context.EmptyUsuarioSet.Where(x => x.IDUsuario == idUsuario).Select(x => x.NombreUsuario).First();

                notificacionAccion.Comentarios = string.Format(MileLio.Commons.Properties.Messages.Notificacion_UsuarioAsignado, notificacion, nuevoAsignado);
            }
            else
            {
                // si el usuario asignado se queda en null es una desasignacion
                notificacionAccion.TipoAccion = TipoAccionNotificacion.DesasignarUsuarioNotificacion;

                notificacionAccion.Comentarios = string.Format(MileLio.Commons.Properties.Messages.Notificacion_UsuarioDesasignado, notificacion);
            }

            // Extra comments are appended after the generated message in both branches, on a new
            // line.
            if (!string.IsNullOrEmpty(comentarios))
                notificacionAccion.Comentarios = notificacionAccion.Comentarios + Environment.NewLine + comentarios;

            // Agregar la notificacion de accion a la notificarion padre
            notificacion.Acciones.Add(notificacionAccion);

            // apply context changes
            Context.ApplyChanges(notificacionAccion);

            // Saving happens once, after the action is attached, whichever branch was taken.
            SaveNotificacion(notificacion);

            return notificacion;
        }

        /// <summary>
        /// Asigna a la notificación el usuario con sesión que la tomo
        /// </summary>
        public void TomarNotificacion(Int64 idNotificacion)
        {
            // Unlike the other methods, taking a notification returns nothing; the caller must
            // reload it to see the result.
            if (idNotificacion <= 0)
                throw new ArgumentNullException("idNotificacion");

            Notificacion notificacion = Context.EmptyNotificacionSet.Include(x => x.Acciones.First().Usuario).Single(x => x.IDNotificacion == idNotificacion);
            notificacion.StartTracking();

            // Nothing happens when the notification is already assigned to the session user: no
            // action is added and SaveNotificacion is not called. The comparison depends on how
            // Equals is defined between the assigned user and CallerUser.
            if (notificacion.UsuarioAsignado == null || !notificacion.UsuarioAsignado.Equals(CallerUser))
            {
                // asignar al usuario con sesion
                notificacion.IDUsuarioAsignado = CallerUser.ID;

                //agregar una accio a la notifiacion de asignacion
                var usuario = Context.EmptyUsuarioSet.Single(x => x.IDUsuario == CallerUser.ID);
                // The assigned name in the message comes straight from CallerUser.NombreUsuario,
                // not from the user row loaded above.
                var notificacionAccion = new NotificacionAccion()
                {
                    IDUsuario = CallerUser.ID,
                    Usuario = usuario,
                    TipoAccion = TipoAccionNotificacion.AsignarUsuarioNotificacion,
                    Comentarios = string.Format(MileLio.Commons.Properties.Messages.Notificacion_UsuarioAsignado, notificacion, CallerUser.NombreUsuario)
                };
                notificacion.Acciones.Add(notificacionAccion);
                // apply context changes
                Context.ApplyChanges(notificacionAccion);

                // Saving sits inside the branch, so a notification taken by its current owner is
                // never written.
                SaveNotificacion(notificacion);
            }
        }

        /// <summary>
        /// Crea una notificacion del evento al abrir o cerrar el turno de caja con monto de diferencias
        /// </summary>
        public Notificacion CreateNotificacionAperturaCierreCajaConDiferencias(ArqueoCaja arqueo)
        {
            // Only opening and closing counts qualify; any other count type skips to the final
            // return of null.
            if (arqueo.TipoArqueo == TipoArqueo.AperturaCaja || arqueo.TipoArqueo == TipoArqueo.CierreCaja)
            {
                // A count that balances exactly never raises a notification.
                if (arqueo.MontoDiferencia != 0)
                {
                    // Creation defaults to true, so when the threshold parameter is not
                    // configured, any nonzero difference produces a notification.
                    bool create = true;
                    // Obtener el monto a partir del cual si no se crea la notificacion
                    var montoDiferenciaParam = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, ParametrosCodes.DIF_MAX_ARQUEO_INGNORA_NOTIFICACION, true);
                    // The absolute difference must exceed the parameter. With a threshold of 50, a
                    // difference of -30 or exactly 50 creates nothing, while 75 creates a
                    // notification.
                    if (montoDiferenciaParam != null)
                        create = Math.Abs(arqueo.MontoDiferencia) > montoDiferenciaParam.GetInt();

                    if (!create)
                        return null;

                    // Each of these First calls throws if the cash register, the responsible user
                    // or the company is missing. The responsible name is built as first name,
                    // space, last name.
                    var caja = Context.CajaSet.Where(x => x.IDCaja == arqueo.IDCaja).First();
                    var usuarioResponsable = Context.UsuarioSet.Where(x => x.IDUsuario == arqueo.IDUsuarioResponsable)
                        .Select(x => x.Empleado.Nombre + " " + x.Empleado.Apellido).First();
                    var simboloMoneda = Context.EmpresaSet.Where(x => x.IDEmpresa == caja.Sucursal.IDEmpresa)
                        .Select(x => x.Moneda.Simbolo).First();

                    // FechaLimite is seven days after the count's date, not after now, and origin
                    // and destination are both the register's branch. In "{0:0,0.00}", 1234.5
                    // renders as 1,234.50 under a culture with comma grouping, and 5 renders as
                    // 05.00.
                    var notificacion = new Notificacion
                    {
                        IDEmpresa = caja.Sucursal.IDEmpresa,
                        Entidad = EntidadNotificacion.ArqueoCaja,
                        IDEntidad = arqueo.IDArqueoCaja,
                        EstadoNotificacion = EstadoNotificacion.Nueva,
                        FechaLimite = arqueo.Fecha.AddDays(7),
                        FechaNotificacion = DateTime.Now,
                        IDSucursalDestino = caja.IDSucursal,
                        IDSucursalOrigen = caja.IDSucursal,
                        TipoNotificacion = TipoNotificacion.CierreSesionCajaDiferencias,
                        Titulo = StringUtils.FormatString(
                            MileLio.Commons.Properties.Messages.Notificaciones_AperturaCierreCajaConDiferencias_Titulo,
                            caja.NombreCaja),
                        Mensaje = StringUtils.FormatString(
                            MileLio.Commons.Properties.Messages.Notificaciones_AperturaCierreCajaConDiferencias_Mensaje,
                            simboloMoneda,
                            StringUtils.FormatString("{0:0,0.00}", arqueo.MontoDiferencia),
                            usuarioResponsable),
                        IDArea = GetAreaNotificacion(AREA_AUDITORIA_CAJA_CODE).ID
                    };

                    // The saved notification is returned; every skipped case returns null instead.
                    SaveNotificacion(notificacion);

                    return notificacion;
                }
            }

            return null;
        }

        /// <summary>
        /// Cierra la notificacion cuando el cierre fue conciliado con un arqueo de cierre de caja o que la diferencia en la apertura fue menor a lo permitido en el parametro.
        /// </summary>
        public void CerrarNotificacionAperturaCierreCajaconDiferencias(ArqueoCaja arqueo, string comentarios)
        {
            // Same type filter as creation, so other count types never close anything.
            if (arqueo.TipoArqueo == TipoArqueo.AperturaCaja || arqueo.TipoArqueo == TipoArqueo.CierreCaja)
            {
                // obtener el id de la notificacion
                var id = Context.EmptyNotificacionSet.Where(x => x.IDEntidad == arqueo.ID && x.tTipoNotificacion == (int)TipoNotificacion.CierreSesionCajaDiferencias).Select(x => (long?)x.IDNotificacion).FirstOrDefault();
                // The nullable cast makes FirstOrDefault yield null when no notification matches;
                // a zero id is also skipped. Only the first match is closed, through
                // CerrarNotificacion, so the comments are appended and the session user is
                // recorded.
                if (id.HasValue && id != 0)
                    // cerrar la notificacion
                    CerrarNotificacion(id.Value, comentarios);
            }
        }
        #endregion

        #endregion
    }
}
