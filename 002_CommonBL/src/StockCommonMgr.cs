/*
 * Moves a Remito through its states: ConfirmarRemito takes it from Emitido to Confirmado,
 * EntregarRemito from Confirmado to Entregado while recording stock movements, and EnviarRemito
 * from Entregado to Enviado or Recibido. Each step checks both the in-memory EstadoRemito and the
 * persisted tEstado read from EmptyRemitoSet. A stale or hand-edited copy therefore cannot skip or
 * repeat a step. The calls must run in that order, and the last two need a remito already stored.
 * Each step closes the previous stage's notification where one exists and opens the next, and all
 * work goes through the shared Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Contiene toda la lógica acerca del Stock 
    /// </summary>
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Confirma un Remito
        /// </summary>        
        public void ConfirmarRemito(Remito remito)
        {
            // A new remito has no stored row, so the persisted state defaults to Emitido and only
            // the in-memory state is checked.
            int ultimoEstado = (int)EstadoRemito.Emitido;

            if (!remito.IsNewEntity())
            {
                // Loads only the navigation properties that are still null; Cliente is needed
                // below for the employee limit check.
                Context.LoadPropertiesIfNull(remito, x => x.Lineas,
                                                     x => x.Pedido,
                                                     x => x.DepositoOrigen,
                                                     x => x.DepositoDestino,
                                                     x => x.Cliente);


                // Reads the stored state rather than trusting the entity; First throws if no row
                // exists for this IDDocumento.
                ultimoEstado = Context.EmptyRemitoSet.Where(x => x.IDDocumento == remito.IDDocumento).Select(x => (int)x.tEstado).First();
            }

            // Both the in-memory and the stored state must be Emitido, otherwise the remito counts
            // as already confirmed.
            if ((remito.EstadoRemito != EstadoRemito.Emitido) || (ultimoEstado != (int)EstadoRemito.Emitido))
                throw new BusinessException(Messages.Remito_Confirmacion_RemitoAlreadyConfmirado);

            if (remito.IDDireccionDestino == null)
                throw new BusinessException("!!! No se puede Confirmar un Remito sin Dirección de Destino.");

            //Controlo que el empleado no se le haya excedido su limite
            if ((remito.Cliente is Empleado) == true)
            {
                Empleado empleado = (remito.Cliente as Empleado);

                // Converts TotalIvaInc from the remito's currency into the company currency,
                // because the monthly limit is kept in local currency. For example,
                // MontoRestanteMes 1000 and a converted total of 1200 throws here.
                if (empleado.MontoRestanteMes < new ProductoCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).ConvertPrecio(remito.TotalIvaInc, IDsHelper.GetReferenceEntityID(remito, x => x.Moneda), IDsHelper.GetEntityID(Empresa.Moneda)))
                    throw new BusinessException(Messages.Facturacion_LimiteEmpleadoMes_MonedaLocal);
                
                // Units are checked against the remaining monthly unit allowance, so both limits
                // must hold before anything is deducted.
                if (empleado.UnidadesRestantesMes < remito.TotalArticulosEnviar)
                    throw new BusinessException(Messages.Facturacion_LimiteEmpleadoMes_Unidades);

                // The deductions happen only after both checks pass; the conversion is computed
                // again with the same arguments.
                empleado.UnidadesRestantesMes -= remito.TotalArticulosEnviar;
                empleado.MontoRestanteMes -= new ProductoCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).ConvertPrecio(remito.TotalIvaInc, IDsHelper.GetReferenceEntityID(remito, x => x.Moneda), IDsHelper.GetEntityID(Empresa.Moneda)); 
                // Marks the employee as changed so the reduced monthly balances are persisted with
                // the remito.
                Context.ApplyChanges(empleado); // Actualiza el monto restante del mes
                
            }

            //Confirmo El Remito
            remito.EstadoRemito = EstadoRemito.Confirmado;
            // Records who confirmed the remito and when, before it is saved.
            remito.IDUsuarioConfirmacion = CallerUser.IDUsuario;
            remito.FechaConfirmado = CommonFacade.FechaActual();
            // Saves the confirmed remito before the notification is created, which is what
            // EntregarRemito later relies on.
            new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal).SaveRemito(remito);

            NotificacionesCommonMgr nMgr = new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal);
            //Creo la Notificacion de Entregar
            nMgr.CreateNotificacionRemitoConfirmado(remito);
        }

        /// <summary>
        /// Entrega un Remito
        /// </summary>
        public void EntregarRemito(Remito remito, List<Tuple<long, long>> ubicaciones)
        {
            // A saved remito is required because the stored state, notifications and movements all
            // refer to its ID.
            if (remito.IsNewEntity())
                throw new ErrorDeProgramacionException("El remito debe estar guardado antes de Entregarlo. El confirmar Remito debió haber hecho SaveChanges al crear la notificación");

            if (ubicaciones == null)
                throw new ArgumentNullException("ubicaciones");

            GenericCommonMgr gcMgr = new GenericCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal);
            NotificacionesCommonMgr notiMgr = new NotificacionesCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal); 
            DateTime fecha = CommonFacade.FechaActual();

            Context.LoadPropertiesIfNull(remito, x => x.Lineas,
                                                 x => x.TipoDocumento,
                                                 x => x.DepositoOrigen,
                                                 x => x.DepositoDestino,
                                                 x => x.Cliente);

            // Each tuple pairs a location ID (Item1) with a remito line ID (Item2). All referenced
            // locations are loaded in one query.
            var idsUbic = ubicaciones.Select(x => x.Item1);
            var ubicSelected = Context.DepositoUbicacionSet.Where(x => idsUbic.Contains(x.IDDepositoUbicacion)).ToList();

            // The stored state must also be Confirmado, so a remito cannot be delivered twice.
            int ultimoEstado = Context.EmptyRemitoSet.Where(x => x.IDDocumento == remito.IDDocumento).Select(x => (int)x.tEstado).First();
            //Confirmo El Remito
            if (remito.EstadoRemito != EstadoRemito.Confirmado || ultimoEstado != (int)EstadoRemito.Confirmado)
                throw new BusinessException(String.Format(Messages.Remito_Entrega_InvalidEstado, EstadoRemito.Confirmado));

            remito.EstadoRemito = EstadoRemito.Entregado;
            remito.FechaEntregado = (fecha); 
            remito.IDUsuarioSalida = CallerUser.IDUsuario;

            List<MovimientoStock> movimientos = new List<MovimientoStock>(remito.Lineas.Count);
            foreach (RemitoLinea linea in remito.Lineas)
            {
                // Every line must have a matching tuple, otherwise First throws. The location is
                // then looked up among those loaded above.
                DepositoUbicacion ubicacion = ubicSelected.Find(x => x.ID == ubicaciones.First(u => u.Item2 == linea.ID).Item1);

                #region Remito Salida
                // The outgoing quantity is what is sent minus what was not found. For example,
                // CantidadEnviar 10 and CantidadNoEncontrada 3 gives an outgoing movement of 7 and
                // a hold movement of 3. When nothing beyond the missing quantity is sent, no
                // outgoing movement is made.
                if (linea.CantidadEnviar > linea.CantidadNoEncontrada)
                {
                    // Quita el stock    
                    MovimientoStock mSalida = new MovimientoStock()
                    {
                        Cantidad = linea.CantidadEnviar - linea.CantidadNoEncontrada,
                        IDSKUEmpresa = linea.ReferenceID(x => x.SKUEmpresa),
                        IDTipoMovimiento = remito.TipoDocumento.IDTipoMovimientoStockSalida.Value,
                        IDDocumento = remito.ID,
                        Fecha = fecha,
                        IDRemitoLinea = linea.ID,
                        IDUbicacion = ubicacion.ID,
                        IDUsrResponsable = CallerUser.ID,
                        IDSucursal = remito.DepositoOrigen.IDSucursal
                    };

                    // The chosen location must belong to the origin deposit, since the stock
                    // leaves from there.
                    if (!ubicacion.Deposito.Equals(remito.DepositoOrigen))
                        throw new ErrorDeProgramacionException("Las ubicaciones de las lineas deben pertenecer al deposito de origen");

                    movimientos.Add(mSalida);
                }
                #endregion

                #region Remito No Encontrado
                // The missing quantity gets a separate hold movement from the same location, plus
                // a notification for that merchandise.
                if (linea.CantidadNoEncontrada > 0)
                {
                    // MovimientoRemitoHold -> toda cantidad 'NoEncontrada'.                        

                    MovimientoStock mHold = new MovimientoStock()
                    {
                        Cantidad = linea.CantidadNoEncontrada,
                        IDSKUEmpresa = linea.ReferenceID(x => x.SKUEmpresa),
                        IDTipoMovimiento = GetTipoMovimientoHold().ID,
                        IDDocumento = remito.IDDocumento,
                        Fecha = fecha,
                        IDRemitoLinea = linea.ID,
                        IDUbicacion = ubicacion.ID,
                        IDUsrResponsable = CallerUser.ID,
                        IDSucursal = remito.DepositoOrigen.IDSucursal
                    };

                    movimientos.Add(mHold);
                    notiMgr.CreateNotificacionMercaderiaEnHold(mHold);                    
                }
                #endregion
            }

            // Movements are collected in the loop and created together, so an exception inside the
            // loop leaves none created.
            CreateMovimientosStock(movimientos);

            //Cierro la notificacion de poner el remito en preparacion.            
            NotificacionSelectionData nSDConfirmacion = notiMgr.FindNotificaciones(TipoNotificacion.RemitoParaPreparar, EntidadNotificacion.Remito, remito.ID).FirstOrDefault();
            // Closes the "to prepare" notification for this remito if one is open.
            if (nSDConfirmacion != null)
                new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CerrarNotificacion(nSDConfirmacion.ID, null); 

            // Creo la notificacion de Enviar Remito.
            notiMgr.CreateNotificacionEnviarRemito(remito.ID);           

            // Persists the new Entregado state, its date and the user who released it.
            Context.ApplyChanges(remito);
        }

        /// <summary>
        /// Enviar un Remito
        /// </summary>        
        public void EnviarRemito(Remito remito)
        {
            // Null and unsaved remitos are rejected before any state or date checks.
            if (remito == null)
                throw new ArgumentNullException("remito");

            if (remito.IsNewEntity())
                throw new ErrorDeProgramacionException("No se puede Enviar un Remito NUEVO, debe ya estar en la base de datos para crea la notificación de Envio.");

            // Both the send date and the estimated arrival date are required before sending.
            if (remito.FechaEnviar == null)
                throw new BusinessException(Messages.Remito_Envio_FechaEnvioEmpty);

            if (remito.FechaEstimadaArribo == null)
                throw new BusinessException(Messages.Remito_Envio_FechaArriboEmpty);

            // The stored state must be Entregado. The error reports the stored state, not the
            // in-memory one.
            int ultimoEstado = Context.EmptyRemitoSet.Where(x => x.IDDocumento == remito.IDDocumento).Select(x => (int)x.tEstado).First();
            if (remito.EstadoRemito != EstadoRemito.Entregado || ultimoEstado != (int)EstadoRemito.Entregado)
                throw new BusinessException(String.Format(Messages.Remito_Envio_InvalidEstado, (EstadoRemito)ultimoEstado)); 

            Context.LoadPropertiesIfNull(remito, x => x.DepositoDestino);

            //Logica de NO recepcion de Remitos de Transferencias entre Depositos
            //No Recibe solo en el caso de remitos sin cliente
            if (!remito.IDCliente.HasValue)
                remito.EstadoRemito = EstadoRemito.Enviado;
            else
            {
                // A remito with a client is marked Recibido at once, and each line's received
                // quantity is set equal to its sent quantity. A remito with no client is only
                // marked Enviado.
                remito.EstadoRemito = EstadoRemito.Recibido;
                Context.LoadPropertiesIfNull(remito, x => x.Lineas);
                foreach (RemitoLinea rLinea in remito.Lineas)
                {
                    rLinea.CantidadRecibida = rLinea.CantidadEnviada;                                        
                }
            }           

            //Cierro la Notificacion
            NotificacionesCommonMgr notiMgr = new NotificacionesCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal); 
            // Closes the "to send" notification for this remito if one is open, then opens the
            // "sent" notification.
            NotificacionSelectionData nSDConfirmacion = notiMgr.FindNotificaciones(TipoNotificacion.RemitoParaEnviar, EntidadNotificacion.Remito, remito.ID).FirstOrDefault();
            if (nSDConfirmacion != null)
                new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CerrarNotificacion(nSDConfirmacion.ID, null);
            
            //Creo la Notificacion de Remito Enviado
            notiMgr.CreateNotificacionRemitoEnviado(remito.ID); 

            // Persists the new state and any received quantities set on the lines.
            Context.ApplyChanges(remito);
        }
    }
}
