/*
 * Manages the lifecycle of a Pedido and includes one Remito operation. PreparePedidoForSave fills
 * in missing document type, company, branch, dates and CreadoEnDestino, rejects a duplicate manual
 * series and number, and hands the entity to Context. The state methods load the document by ID,
 * check its ID and current state, set a new EstadoPedido or EstadoRemito, and call
 * Context.ApplyChanges. The main forward path is Nuevo, then PedidoSolicitado, then
 * PedidoConfirmado, then PedidoCerrado, and other methods step backwards or reopen. Every helper
 * manager is built from the same Context, CallerUser, Empresa and Sucursal.
 */
using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region Pedido

        #region Graba el pedido en forma generica (usado en formularios)
        /// <summary>
        /// Procesa el Pedido antes de grabarse
        /// </summary>
        /// <param name="pedido">Pedido a preparar</param>
        public void PreparePedidoForSave(Pedido pedido)
        {
            // The document manager shares this manager's Context, so its lookups and checks see
            // the same tracked entities.
            DocumentoCommonMgr MgrDoc = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Only the navigation property is checked, so when TipoDocumento is not loaded, any
            // IDTipoDocumento already set is replaced by the one the document manager picks.
            if (pedido.TipoDocumento == null)
                pedido.IDTipoDocumento = MgrDoc.GetTipoDocumentoPedido(pedido).ID;
            // Uses the loaded origin branch if present, otherwise queries it; Single throws if no
            // branch has IDSucursalOrigen.
            if (pedido.Empresa == null)
                pedido.IDEmpresa = pedido.SucursalOrigen != null ? pedido.SucursalOrigen.IDEmpresa : Context.SucursalSet.Single(x => x.IDSucursal == pedido.IDSucursalOrigen).IDEmpresa;
            // With no branch set, the document belongs to the origin branch.
            if (pedido.Sucursal == null)
                pedido.IDSucursal = pedido.IDSucursalOrigen;

            if (pedido.FechaPedido == null)
                pedido.FechaPedido = CommonFacade.FechaActual();

            // FechaDocumento is not nullable, so MinValue marks it as unset; FechaPedido cannot be
            // null here because the step above filled it.
            if (pedido.FechaDocumento == DateTime.MinValue)
                pedido.FechaDocumento = pedido.FechaPedido.Value;

            // New pedidos always get this flag recomputed, while existing ones keep a stored
            // value. For example, if this manager's Sucursal has ID 5 and IDSucursalDestino is 5,
            // the flag is true; with no Sucursal it becomes null.
            if (pedido.IsNewEntity() || pedido.CreadoEnDestino == null)   //Si es nuevo o no se establecio (alta manual)
            {
                if (Sucursal != null)
                    pedido.CreadoEnDestino = (Sucursal.ID == pedido.IDSucursalDestino);
                else
                    pedido.CreadoEnDestino = null;
            }

            // A non-null result is the ID of another document that already uses the same manual
            // series and number.
            long? otherDocID = MgrDoc.CheckDocumentoManualExistente(pedido);
            if (otherDocID != null)
            {
                // First throws if no document type matches IDTipoDocumento.
                var tipoDocNombre = pedido.TipoDocumento != null ? pedido.TipoDocumento.Nombre : Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == pedido.IDTipoDocumento).Select(x => x.Nombre).First();
                throw new BusinessException(StringUtils.FormatString(Messages.DocumentoManual_ExisteSerieNumero, tipoDocNombre, pedido.SerieInterna, pedido.NumeroInterno, otherDocID));
            }

            // The entity reaches Context only after the duplicate check passes, but the defaults
            // assigned above stay on the caller's object even when the exception is thrown.
            Context.ApplyChanges(pedido);
        }
        #endregion

        /// <summary>
        /// Actualiza un pedido existente
        /// </summary>
        /// <param name="pedido">Pedido a actualizar</param>
        public void SavePedido(Pedido pedido)
        {
            // Saving is exactly the preparation step; no other work happens here.
            PreparePedidoForSave(pedido);
        }

        /// <summary>
        /// Elimina un pedido existente
        /// </summary>
        /// <param name="pedidoID">ID del pedido a eliminar</param>
        public void BorrarPedido(EntityID<Pedido> pedidoID)
        {
            // Formularios is loaded before deletion so the related forms are tracked together with
            // the pedido when DeleteObject runs.
            Pedido pedido = Context.PedidoSet.Include(x => x.Formularios).Where(x => x.IDDocumento == pedidoID.ID).FirstOrDefault();

            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), pedidoID.ID);

            Context.DeleteObject(pedido);
        }

        /// <summary>
        /// Confirma (Acepta) un pedido
        /// </summary>
        /// <param name="idPedido">EntityID del pedido a confirmar</param>
        public void AceptarPedido(EntityID<Pedido> idPedido)
        {
            if (idPedido == null)
                throw new ArgumentNullException("idPedido");
            // An ID of 0 marks an entity that has never been stored.
            if (idPedido.ID == 0)
                throw new ErrorDeProgramacionException("No se puede confirmar un pedido nuevo.");
            Pedido pedido = Context.PedidoSet.Where(x => x.IDDocumento == idPedido.ID).SingleOrDefault();
            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            // Acceptance is allowed from Nuevo or PedidoSolicitado; every other state is rejected.
            if (pedido.EstadoPedido != EstadoPedido.Nuevo && pedido.EstadoPedido != EstadoPedido.PedidoSolicitado)
                throw new BusinessException(string.Format(Messages.Pedido_AceptarPedido_InvalidEstado, pedido.EstadoPedido));

            pedido.EstadoPedido = EstadoPedido.PedidoConfirmado;
            Context.ApplyChanges(pedido);

            // The notification is created after the state change, so it receives the pedido
            // already marked PedidoConfirmado.
            new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CreateNotificacionPedidoConfirmado(pedido);
        }

        /// <summary>
        /// Vuelve un Remito a su estado anterior
        /// </summary>
        /// <param name="idRemito">EntityID del remito a volver a estado anterior</param>
        public Remito VolverRemitoAEstadoAnterior(EntityID<Remito> idRemito)
        {
            if (idRemito == null)
                throw new ArgumentNullException("idPedido");
            if (idRemito.ID == 0)
                throw new ErrorDeProgramacionException("No se puede des-confirmar un remito nuevo.");
            Remito remito = Context.RemitoSet.Where(x => x.IDDocumento == idRemito.ID).SingleOrDefault();
            if (remito == default(Remito))
                throw new EntityNotFoundException(typeof(Pedido), idRemito.ID);
            // Asking to revert a PreRemito is treated as a calling error rather than a business
            // rule.
            if (remito.EstadoRemito == EstadoRemito.PreRemito)
                throw new ErrorDeProgramacionException("El Remito ya es un PRE-REMITO.");
            // This relies on the enum's numeric order: any state whose value is greater than
            // RemitoConfirmado cannot be reverted.
            if (remito.EstadoRemito > EstadoRemito.RemitoConfirmado)
                throw new BusinessException(string.Format(Messages.Remito_DesconfirmarRemito_InvalidEstado, remito.EstadoRemito));
            
            // A printed remito keeps its state, and the print date is included in the message.
            if (remito.FechaImpresion != null)
                throw new BusinessException(StringUtils.FormatString("No es posible modificar el estado de un Remito Impreso. Fecha Impresión {0}", remito.FechaImpresion));

            remito.EstadoRemito = EstadoRemito.PreRemito;
            Context.ApplyChanges(remito);
            // The caller gets back the same tracked entity with its new state.
            return remito;
        }

        /// <summary>
        /// Vuelve un pedido a su estado anterior
        /// </summary>
        /// <param name="idPedido">EntityID del pedido a volvér a estado anterior</param>
        public void VolverPedidoAEstadoAnterior(EntityID<Pedido> idPedido)
        {
            if (idPedido == null)
                throw new ArgumentNullException("idPedido");
            if (idPedido.ID == 0)
                throw new ErrorDeProgramacionException("No se puede des-confirmar un pedido nuevo.");
            Pedido pedido = Context.PedidoSet.Where(x => x.IDDocumento == idPedido.ID).SingleOrDefault();
            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            // Reverting a Nuevo pedido silently does nothing.
            if (pedido.EstadoPedido == EstadoPedido.Nuevo)
                return;
            if (pedido.EstadoPedido == EstadoPedido.AdministracionConfirmada)
                throw new BusinessException(string.Format(Messages.Pedido_DesconfirmarPedido_InvalidEstado, pedido.EstadoPedido));
            // PedidoConfirmado goes back to PedidoSolicitado, and any other remaining state, such
            // as PedidoSolicitado, PedidoCerrado or PedidoOK, goes straight to Nuevo.
            pedido.EstadoPedido = pedido.EstadoPedido == EstadoPedido.PedidoConfirmado ? EstadoPedido.PedidoSolicitado : EstadoPedido.Nuevo;
            Context.ApplyChanges(pedido);
        }

        /// <summary>
        /// Confirma (Acepta) un pedido
        /// </summary>
        /// <param name="idPedido">EntityID del pedido a confirmar</param>
        public void ConfirmarPedidoPorSolicitante(EntityID<Pedido> idPedido)
        {
            if (idPedido == null)
                throw new ArgumentNullException("idPedido");
            if (idPedido.ID == 0)
                throw new ErrorDeProgramacionException("No se puede confirmar un pedido nuevo.");
            Pedido pedido = Context.PedidoSet.Where(x => x.IDDocumento == idPedido.ID).SingleOrDefault();
            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            // Only a Nuevo pedido can be submitted by the requester.
            if (pedido.EstadoPedido  != EstadoPedido.Nuevo)
                throw new BusinessException(string.Format(Messages.Pedido_Confirmacion_InvalidEstado, pedido.EstadoPedido));

            // The state must be applied before the branch below, because AceptarPedido reloads the
            // pedido and only accepts Nuevo or PedidoSolicitado.
            pedido.EstadoPedido = EstadoPedido.PedidoSolicitado;
            Context.ApplyChanges(pedido);

            //Si la sucursal es origen y destino del pedido, o el pedido es de venta se confirma directamente.
            if ((Sucursal != null && Sucursal.ID == pedido.IDSucursalOrigen) || pedido.IDCliente != null)
                AceptarPedido(idPedido);
            else
                new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CreateNotificacionPedidoConfirmado(pedido);
        }

        /// <summary>
        /// Abre un pedido
        /// </summary>
        /// <param name="idPedido">EntityID del pedido a abrir</param>
        public void AbrirPedido(EntityID<Pedido> idPedido)
        {
            if (idPedido == null)
                throw new ArgumentNullException("idPedido");
            if (idPedido.ID == 0)
                throw new ErrorDeProgramacionException("No se puede abrir un pedido nuevo.");
            Pedido pedido = Context.PedidoSet.Where(x => x.IDDocumento == idPedido.ID).SingleOrDefault();
            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            // Opening an already confirmed pedido is a no-op instead of an error.
            if (pedido.EstadoPedido == EstadoPedido.PedidoConfirmado) 
                return;
            // Only closed (PedidoCerrado) or PedidoOK pedidos can be reopened.
            if (pedido.EstadoPedido != EstadoPedido.PedidoCerrado && pedido.EstadoPedido != EstadoPedido.PedidoOK)
                throw new BusinessException(string.Format(Messages.Pedido_AbrirPedido_InvalidEstado, pedido.EstadoPedido));

            pedido.EstadoPedido = EstadoPedido.PedidoConfirmado;
            Context.ApplyChanges(pedido);
        }

        /// <summary>
        /// Cierra un pedido
        /// </summary>
        /// <param name="idPedido">EntityID del pedido a cerrar</param>
        public void CerrarPedido(EntityID<Pedido> idPedido)
        {
            if (idPedido == null)
                throw new ArgumentNullException("idPedido");
            if (idPedido.ID == 0)
                throw new ErrorDeProgramacionException("No se puede cerrar un pedido nuevo.");
            Pedido pedido = Context.PedidoSet.Where(x => x.IDDocumento == idPedido.ID).SingleOrDefault();
            if (pedido == default(Pedido))
                throw new EntityNotFoundException(typeof(Pedido), idPedido.ID);
            // Closing twice is a no-op.
            if (pedido.EstadoPedido == EstadoPedido.PedidoCerrado)
                return;
            // Only a PedidoConfirmado can be closed.
            if (pedido.EstadoPedido != EstadoPedido.PedidoConfirmado)
                throw new BusinessException(string.Format(Messages.Pedido_CerrarPedido_InvalidEstado, pedido.EstadoPedido));

            pedido.EstadoPedido = EstadoPedido.PedidoCerrado;
            Context.ApplyChanges(pedido);
        }

        /// <summary>
        /// Reactiva un pedido
        /// </summary>
        public void ReactivarPedido(Pedido pedido)
        {
            // This takes the entity itself rather than an ID, so the state check uses the caller's
            // object without reloading it.
            if (pedido == null)
                throw new ArgumentNullException("pedido");
            if (pedido.EstadoPedido != EstadoPedido.PedidoOK)
                throw new BusinessException(string.Format(Messages.Pedido_Reactivacion_InvalidEstado, pedido.EstadoPedido));
                
            pedido.EstadoPedido = EstadoPedido.PedidoConfirmado;
            // Going through SavePedido runs the full preparation again, including the defaults and
            // the duplicate manual number check.
            SavePedido(pedido);
        }
        #endregion
    }
}
