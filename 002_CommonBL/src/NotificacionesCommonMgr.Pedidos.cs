/*
 * Builds and saves Notificacion records for order (Pedido) events and for stock movements placed
 * on hold. Each creator first checks its input. It then reads summary data through Context: the
 * SKU count and summed ordered quantity, the branch references, the remito header, the internal
 * barcode and the responsible employee. It formats the title and message from the Messages
 * resources and passes the result to SaveNotificacion. The order methods need an order that is
 * already stored, because they query its SKUs by ID; cancellation produces two records, one per
 * branch, while confirmation and hold produce one each.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr : BLManager
    {
        /// <summary>
        /// Crea una notificacion de Tipo Pedido Confirmado, con Entidad Pedido en estado Nueva.
        /// La creacion de la notificacion se guarda dentro de la transaccion actual (se debe commitear el contexto luego de su invocacion)
        /// </summary>
        public void CreateNotificacionPedidoConfirmado(Pedido pedido)
        {
            // The summary query below finds the order by pedido.ID, so an unsaved entity has no
            // row and First() would throw; checking here raises a clear programming error instead.
            if (pedido.IsNewEntity())
                throw new ErrorDeProgramacionException("El pedido debe estar guardado antes de llamar a CreateNotificacionPedidoConfirmado()");

            //la cantidad de SKU y su cantidad sumada
            var resumenPedido =
                (from x in Context.EmptyPedidoSet
                 where x.IDDocumento == pedido.ID
                 select new { Count = x.SKUs.Count, SumCanPedida = x.SKUs.Sum(y => y.CantidadPedida)}
                ).First();

            // SucursalOrigen must be loaded because its IDEmpresa sets the notification's company;
            // the destination branch is only read as a nullable ID, so it is not loaded.
            Context.LoadPropertiesIfNull(pedido, x => x.SucursalOrigen);

            // The notification is addressed to the order's origin branch and records the
            // destination branch as its origin, with the order's own Fechalimite as deadline.
            // Example: SKUs ordered as 10, 5 and 5 give a message with Count 3 and SumCanPedida
            // 20.
            var notificacion = new Notificacion
            {
                IDEmpresa = pedido.SucursalOrigen.IDEmpresa,
                Entidad = EntidadNotificacion.Pedido,
                IDEntidad = pedido.IDDocumento,
                EstadoNotificacion = EstadoNotificacion.Nueva,
                FechaLimite = pedido.Fechalimite,
                FechaNotificacion = DateTime.Now,
                IDSucursalDestino = pedido.ReferenceNulleableID(x => x.SucursalOrigen),
                IDSucursalOrigen = pedido.ReferenceNulleableID(x => x.SucursalDestino),
                TipoNotificacion = TipoNotificacion.Estandar,
                Titulo = string.Format(Messages.Notificaciones_PedidoConfirmado_Titulo, pedido.SerieYNroInterno, pedido.Destino),
                Mensaje = string.Format(Messages.Notificaciones_PedidoConfirmado_Mensaje, resumenPedido.Count, resumenPedido.SumCanPedida),
                IDArea = GetAreaNotificacion(AREA_PEDIDOS_CODE).ID
            };
            // Persisting is delegated to SaveNotificacion, which all three creators share.
            SaveNotificacion(notificacion);

        }
 
        /// <summary>
        /// Crea una notificacion de Tipo Pedido Cancelado, con Entidad Pedido en estado Nueva.
        /// La creacion de la notificacion se guarda dentro de la transaccion actual.
        /// Llama a SaveNotificacion() (que hace commit)
        /// </summary>
        internal void CreateNotificacionPedidoCancelado(Pedido pedido)
        {
            if (pedido.IsNewEntity())
            {
                // The same precondition as for confirmation applies, since the summary query needs
                // the stored order.
                throw new ErrorDeProgramacionException("El pedido debe estar guardado antes de llamar a CreateNotificacionPedidoCancelado()");
            }

            //la cantidad de SKU y su cantidad sumada
            var resumenPedido =
                (from x in Context.EmptyPedidoSet
                 where x.IDDocumento == pedido.ID
                 select new { Count = x.SKUs.Count, SumCanPedida = x.SKUs.Sum(y => y.CantidadPedida) }
                ).First();

            
            // Both branches are loaded because each of the two notifications takes IDEmpresa from
            // the branch it is addressed to.
            Context.LoadPropertiesIfNull(pedido, x => x.SucursalOrigen);
            Context.LoadPropertiesIfNull(pedido, x => x.SucursalDestino);
            
            
            // The first copy goes to the origin branch, with a fixed deadline two days from now
            // rather than the order's Fechalimite, and uses ReferenceID instead of the nullable
            // variant.
            var notificacionPedidoCanceladoSucursalOrigen = new Notificacion
            {
                IDEmpresa = pedido.SucursalOrigen.IDEmpresa,
                Entidad = EntidadNotificacion.Pedido,
                IDEntidad = pedido.IDDocumento,
                EstadoNotificacion = EstadoNotificacion.Nueva,
                FechaLimite = DateTime.Now.AddDays(2),
                FechaNotificacion = DateTime.Now,
                IDSucursalDestino = pedido.ReferenceID(x => x.SucursalOrigen),
                IDSucursalOrigen = pedido.ReferenceID(x => x.SucursalDestino),
                TipoNotificacion = TipoNotificacion.Estandar,
                Titulo = string.Format(Messages.Notificaciones_PedidoCancelado_Titulo, pedido.SerieYNroInterno),
                Mensaje = string.Format(Messages.Notificaciones_PedidoCancelado_Mensaje, resumenPedido.Count, resumenPedido.SumCanPedida),
                IDArea = GetAreaNotificacion(AREA_PEDIDOS_CODE).ID
            };
            SaveNotificacion(notificacionPedidoCanceladoSucursalOrigen);

            // The second copy mirrors the first with origin and destination swapped, so both
            // branches get the same title and item summary.
            var notificacionPedidoCanceladoSucursalDestino = new Notificacion
            {
                IDEmpresa = pedido.SucursalDestino.IDEmpresa,
                Entidad = EntidadNotificacion.Pedido,
                IDEntidad = pedido.IDDocumento,
                EstadoNotificacion = EstadoNotificacion.Nueva,
                FechaLimite = DateTime.Now.AddDays(2),
                FechaNotificacion = DateTime.Now,
                IDSucursalDestino = pedido.ReferenceID(x => x.SucursalDestino),
                IDSucursalOrigen = pedido.ReferenceID(x => x.SucursalOrigen),
                TipoNotificacion = TipoNotificacion.Estandar,
                Titulo = string.Format(Messages.Notificaciones_PedidoCancelado_Titulo, pedido.SerieYNroInterno),
                Mensaje = string.Format(Messages.Notificaciones_PedidoCancelado_Mensaje, resumenPedido.Count, resumenPedido.SumCanPedida),
                IDArea = GetAreaNotificacion(AREA_PEDIDOS_CODE).ID
            };
            // Each copy is passed to SaveNotificacion separately, origin branch first.
            SaveNotificacion(notificacionPedidoCanceladoSucursalDestino);
        }

        /// <summary>
        /// Crea una notificacion de Tipo HOLD de auditoria. Dicha notificacion tiene en los usuarios.
        /// La creacion de la notificacion se guarda dentro de la transaccion actual.
        /// Llama a SaveNotificacion() (que hace commit)
        /// </summary>
        public void CreateNotificacionMercaderiaEnHold(MovimientoStock movimientoHold)
        {
            // Company, branch and document label come either from the loaded remito or from a
            // database lookup, depending on the branch taken below.
            long empresa, sucursal;
            string docSerieYNro;

            // The as-cast yields null when Documento is not loaded or is not a Remito, which sends
            // control to the lookup branch.
            Remito docRemito = movimientoHold.Documento as Remito;

            if (docRemito != null)
            {
                empresa = docRemito.IDEmpresa;
                sucursal = docRemito.IDSucursal;
                docSerieYNro = docRemito.SerieYNroInterno;
            }
            else
            {
                // Without a loaded remito, IDDocumento is the only way to find it; zero means
                // there is no document reference, so the lookup cannot run.
                if (movimientoHold.IDDocumento == 0)
                    throw new ArgumentException("movimientoHold.Remito (IDDocumento)");

                // Only the four needed columns are projected instead of loading the whole remito;
                // First() throws if no remito has that ID.
                var resumenDocumento =
                    (from x in Context.EmptyRemitoSet
                     where x.IDDocumento == movimientoHold.IDDocumento
                     select new { x.IDEmpresa, x.IDSucursal, x.SerieInterna, x.NumeroInterno }
                     ).First();

                empresa = resumenDocumento.IDEmpresa;
                sucursal = resumenDocumento.IDSucursal;
                // GetSerieYNumero builds the label from serie and number so it can stand in for
                // SerieYNroInterno from the loaded case.
                docSerieYNro = Documento.GetSerieYNumero(resumenDocumento.SerieInterna, resumenDocumento.NumeroInterno);
            }

            //obtengo el codigo para reportar infracciones (codigo de barras interno)
            var idSku = movimientoHold.ReferenceID(y => y.SKUEmpresa);

            // Only the internal barcode of the movement's SKU is used; FirstOrDefault returns null
            // when none exists, and string.Format then renders it as empty text.
            var codigoBarras =
                (from x in Context.EmptyCodigoBarraSet
                 where x.IDSKUEmpresa == idSku && x.EsInterno
                 select x.CodigoBarras
                ).FirstOrDefault();

            //obtengo el responsable
            var responsable = (from x in Context.EmptyUsuarioSet
                               where x.IDUsuario == movimientoHold.IDUsrResponsable
                               select x.Empleado).First();

            // The hold notification targets the branch itself (Entidad Sucursal, no IDEntidad),
            // with origin and destination equal, a seven-day deadline and type AnomaliaHold; the
            // area is set through the Area navigation property rather than IDArea.
            var notificacion = new Notificacion
            {
                IDEmpresa = empresa,
                Entidad = EntidadNotificacion.Sucursal,
                IDEntidad = null,
                EstadoNotificacion = EstadoNotificacion.Nueva,
                FechaLimite = DateTime.Now.AddDays(7),
                FechaNotificacion = DateTime.Now,
                IDSucursalDestino = sucursal,
                IDSucursalOrigen = sucursal,
                TipoNotificacion = TipoNotificacion.AnomaliaHold,
                Titulo = string.Format(Messages.Notificaciones_AUDITORIA_HOLD_Titulo, docSerieYNro),
                Mensaje = string.Format(Messages.Notificaciones_AUDITORIA_HOLD_Mensaje, codigoBarras, movimientoHold.Cantidad, responsable.FullNombre),
                Area = GetAreaNotificacion(AREA_AUDITORIA_STOCK_CODE)
            };

           
            SaveNotificacion(notificacion);
        }      

    }
}
