/*
 * Cancels a pedido that is still pending authorization. The id is checked, the pedido is loaded
 * and any other state is rejected. It is then marked cancelled and applied to the context, and a
 * cancellation notification is created through a notification manager built on the same context,
 * user, empresa and sucursal.
 */
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region cancelar pedido escalon
        public void CancelarPedido(EntityID<Pedido> idPedido)
        {
            if (idPedido == null) throw new ArgumentNullException("idPedido");
            // An ID of 0 is rejected as a new pedido before any query runs.
            if (idPedido.ID == 0) throw new ErrorDeProgramacionException("No se puede Cancelar un pedido nuevo.");
            // SingleOrDefault throws if several rows match and gives null when none do.
            Pedido ped = Context.EmptyPedidoSet.SingleOrDefault(x => x.IDDocumento == idPedido.ID);
            if (ped == null) throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            if (ped.EstadoPedido != EstadoPedido.PendienteAutorizacion)
                throw new BusinessException(
                    string.Format("No es posible CANCELAR un pedido con estado {0}", ped.EstadoPedido),
                    ExceptionType.BusinessException);
            ped.EstadoPedido = EstadoPedido.Cancelado;
            Context.ApplyChanges(ped);
            // Passing this Context puts the notification in the same context as the applied
            // change.
            var notiMngr = new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal);
            notiMngr.CreateNotificacionPedidoCancelado(ped);
        }

        #endregion
    }
}
