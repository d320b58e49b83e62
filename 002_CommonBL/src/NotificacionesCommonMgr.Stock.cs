/*
 * Builds and saves an informational notification telling the origin branch of a Remito how its
 * receiving differences were resolved.
 */
using System;
using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr : BLManager
    {
        /// <summary>
        /// Informa a la sucursal de origen del Remito las acciones con que se resolvieron sus diferencias de recepción.
        /// </summary>
        public void CreateNotificacionDiferenciasRemitoResultas(Remito remito, string acciones)
        {
            // Both depots must be loaded first. The notification reads the origin depot's branch
            // and company and the destination depot's branch.
            Context.LoadPropertiesIfNull<Remito>(remito, x => x.DepositoOrigen.Sucursal);
            Context.LoadPropertiesIfNull<Remito>(remito, x => x.DepositoDestino);

            // Sent to the origin branch from the destination branch. It expires seven days after
            // creation and carries the caller's text as its message.
            Notificacion notificacion = new Notificacion
            {
                IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
                Entidad = EntidadNotificacion.Documento,
                IDEntidad = remito.ID,
                EstadoNotificacion = EstadoNotificacion.Pendiente,
                FechaLimite = DateTime.Now.AddDays(7),
                FechaNotificacion = DateTime.Now,
                IDSucursalDestino = remito.DepositoOrigen.IDSucursal,
                IDSucursalOrigen = remito.DepositoDestino.IDSucursal,
                TipoNotificacion = TipoNotificacion.Informacion,
                Titulo = String.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionado_ConDifs_Info_Titulo, remito.SerieYNroInterno),
                Mensaje = acciones,
                Area = GetAreaNotificacion(AREA_PEDIDOS_CODE)
            };
            this.SaveNotificacion(notificacion);
        }
    }
}
