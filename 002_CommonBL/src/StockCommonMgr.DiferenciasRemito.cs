/*
 * Resolves the differences left on a partially received remito, line by line, using the action
 * chosen for each line. When fewer units arrived than were sent, the line is credited, credited
 * and re-sent in a new remito, or rejected with a stock movement. When more arrived, the code
 * issues a surplus remito, issues one and returns the goods, or rejects the surplus with a stock
 * movement. Afterwards the remito is marked as received with differences, its open difference
 * notification is closed, and a new notification lists the chosen actions. The caller must have
 * already started a transaction, because several saves happen inside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.Data.Objects;

namespace MileLio.Common.BL
{
    using MileLio.Commons.Properties;
    using MileLio.Common.BL.Model;
    public partial class StockCommonMgr : BLManager
    {
        public void ResolverDiferenciasRemito(Remito remito, List<ArticuloRemito> acciones)
        {
            if (remito == null)
                throw new ArgumentNullException("remito");

            if (remito.IsNewEntity())
                throw new ErrorDeProgramacionException("No se pueden resolver diferencias de un remito nuevo");

            // The method calls SaveChanges several times, so an open transaction is needed to keep
            // all the new remitos and movements together with the state change.
            if (!Context.IsTransactionStarted())
                throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a ResolverDiferenciasRemito");

            // A single timestamp is taken once so that every stock movement created below carries
            // the same date.
            DateTime now = CommonFacade.FechaActual();

            // These navigation paths are read later: SKU codes for the notification text, each
            // deposit's branch for the new remitos, and the document type that is copied.
            Context.LoadPropertiesIfNull(remito, x => x.Lineas[0].SKUEmpresa);
            Context.LoadPropertiesIfNull(remito, x => x.Pedido);
            Context.LoadPropertiesIfNull(remito, x => x.DepositoOrigen.Sucursal);
            Context.LoadPropertiesIfNull(remito, x => x.DepositoDestino.Sucursal);
            Context.LoadPropertiesIfNull(remito, x => x.TipoDocumento);
            // Only a remito in RecibidoParcialmente can be resolved, and the check runs after
            // loading so that it reads the current entity.
            if (remito.EstadoRemito != EstadoRemito.RecibidoParcialmente)
                throw new BusinessException(string.Format(Messages.Remito_ResolucionDiferencias_InvalidEstado, EstadoRemito.RecibidoParcialmente), ExceptionType.InputOutput);

            // puntero a los tipos de movimiento de este métdo
            var tmSobraDeStockDifRemito = GetTipoMovimientoAjusteDeStockDifRemito(false);
            // The false variant is used for rejected surpluses and the true variant for credits
            // and rejected shortages.
            var tmDevolucionDeStockDifRemito = GetTipoMovimientoAjusteDeStockDifRemito(true);

            GenericCommonMgr prodMgr = new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal);
            MovimientoStock movStock;



            foreach (var linea in remito.Lineas)
            {
                #region 2) Generar Movimientos de Stock
                // Each remito line looks up its action by matching the line ID in the list that
                // was passed in.
                ArticuloRemito.AccionesDiferenciasRemito? accionDif = acciones.Find(x => x.Linea.ID == linea.ID).AccionDiferencia;

                // A line with a nonzero difference must come with an action; a line with no
                // difference may have a null action.
                if (linea.Diferencia != 0 && accionDif == null)
                    throw new ErrorDeProgramacionException("La acción no puede ser null cuando la diferencia es " + linea.Diferencia);

                // More units were sent than received. For example, 10 sent and 7 received leaves 3
                // units to settle. Lines with equal quantities enter neither branch.
                if (linea.CantidadEnviada > linea.CantidadRecibida)
                {
                    #region Trat. SOBRANTE para QF-1.0-RZ
                    switch (accionDif)
                    {
                        #region QF-1.0 - RZ
                        // Only the credit for the missing units is generated, using the return
                        // movement type.
                        case ArticuloRemito.AccionesDiferenciasRemito.GENERAR_ABONO_FALTA:
                        {
                            this.GenerarAbonoFaltaRemito(now, remito, tmDevolucionDeStockDifRemito, linea);
                            break;
                        }
                        case ArticuloRemito.AccionesDiferenciasRemito.GENERAR_ABONO_Y_ENVIAR:
                        {
                            // The credit is issued first; then a new remito with the same origin
                            // and destination carries the missing units again.
                            this.GenerarAbonoFaltaRemito(now, remito, tmDevolucionDeStockDifRemito, linea);
                            // Generación  del Remito de Envío o Devolución
                            var rem = new Remito()
                            {
                                IDCliente = remito.IDCliente,
                                IDDepositoDestino = remito.IDDepositoDestino,
                                IDDepositoOrigen = remito.IDDepositoOrigen,
                                Descripcion = string.Format(Messages.Dif_Remito_Reenvio, linea.Remito.SerieYNroInterno),
                                IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
                                IDSucursal = remito.DepositoOrigen.IDSucursal,
                                IDTipoDocumento = remito.IDTipoDocumento
                            };

                            // The new line carries only the missing quantity; with 10 sent and 7
                            // received, CantidadEnviar is 3.
                            rem.Lineas.Add(new RemitoLinea
                            {
                                CantidadEnviar = Math.Abs(linea.CantidadEnviada - linea.CantidadRecibida),
                                IDSKUEmpresa = linea.IDSKUEmpresa,
                                RemitoLineaUnidadFisica = linea.RemitoLineaUnidadFisica,
                                EsSaldo = linea.EsSaldo
                            });

                            // The new remito is saved and flushed before ConfirmarRemito, so it
                            // exists in the context and store when it is confirmed.
                            new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal).SaveRemito(rem);
   
                            Context.SaveChanges();
                            this.ConfirmarRemito(rem);

                            break;
                        }
                        case ArticuloRemito.AccionesDiferenciasRemito.RECHAZAR_FALTA:
                        {
                            // Generación Movimientos de Stock
                            movStock = new MovimientoStock();
                            // The quantity here is positive, because this branch only runs when
                            // the sent quantity exceeds the received one.
                            movStock.Cantidad = linea.CantidadEnviada - linea.CantidadRecibida;
                            movStock.IDSKUEmpresa = linea.IDSKUEmpresa;
                            movStock.IDTipoMovimiento = tmDevolucionDeStockDifRemito.ID;
                            movStock.IDDocumento = remito.ID;
                            movStock.Fecha = now;
                            movStock.IDRemitoLinea = linea.ID;

                            // .Value throws InvalidOperationException if the destination deposit
                            // has no default location.
                            movStock.IDUbicacion = remito.DepositoDestino.IDUbicacionDefault.Value;
                            movStock.IDSucursal = remito.DepositoDestino.IDSucursal;
                            movStock.IDUsrResponsable = CallerUser.ID;
                            movStock.Observaciones = Messages.Dif_Remito_Rechazo_Falta;

                            // The movement is registered in the destination deposit's branch and
                            // records the caller as the responsible user.
                            CreateMovimientosStock(movStock, true);
                            break;
                        }
                        default:
                            // Any action that is not a shortage action reaching this branch stops
                            // the whole resolution.
                            throw new ErrorDeProgramacionException("ACCION: " + accionDif + " en ID_Remito_Linea " + linea.ID);
                        #endregion
                    }
                    #endregion
                }

                // More units were received than sent. For example, 5 sent and 8 received leaves a
                // surplus of 3.
                if (linea.CantidadEnviada < linea.CantidadRecibida)
                {
                    #region Trat. FALTANTE para QF-1.0-RZ
                    switch (accionDif)
                    {
                        #region QF-1.0 - RZ
                        case ArticuloRemito.AccionesDiferenciasRemito.GENERAR_REMITO_SOBRA:
                        {
                            // The surplus is formalized through a separate remito, with no goods
                            // sent back.
                            this.GenerarRemitoDeSobra(remito, linea);
                            break;
                        }
                        case ArticuloRemito.AccionesDiferenciasRemito.DEVOLVER_MERCADERIA:
                        {
                            // Generación  del Remito de Devolución
                            this.GenerarRemitoDeSobra(remito, linea);  
                            
                            // Origin and destination are swapped, so the goods travel back from
                            // the receiving deposit; a null destination ID becomes 0. Company and
                            // branch come from the destination deposit, which now sends.
                            var rem = new Remito()
                            {
                                IDCliente = remito.IDCliente,
                                IDDepositoDestino = remito.IDDepositoOrigen,
                                IDDepositoOrigen = remito.IDDepositoDestino.CeroIfNull(),
                                Descripcion = string.Format(Messages.Dif_Remito_Devolucion_Mercaderia, linea.Remito.SerieYNroInterno),
                                IDEmpresa = remito.DepositoDestino.Sucursal.IDEmpresa,
                                IDSucursal = remito.DepositoDestino.IDSucursal,
                                TipoDocumento = remito.TipoDocumento
                            };

                            // For 5 sent and 8 received, the return line sends back 3 units.
                            rem.Lineas.Add(new RemitoLinea
                            {
                                CantidadEnviar = Math.Abs(linea.CantidadEnviada - linea.CantidadRecibida),
                                IDSKUEmpresa = linea.SKUEmpresa.ID,
                                RemitoLineaUnidadFisica = linea.RemitoLineaUnidadFisica,
                                EsSaldo = linea.EsSaldo
                            });

                            new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal).SaveRemito(rem);
                            
                            Context.SaveChanges();

                            this.ConfirmarRemito(rem);

                            break;
                        }
                        case ArticuloRemito.AccionesDiferenciasRemito.RECHAZAR_SOBRANTE:
                        {
                            // Generación Movimientos de Stock
                            movStock = new MovimientoStock();
                            // Received minus sent gives a positive surplus quantity in this
                            // branch.
                            movStock.Cantidad = linea.CantidadRecibida - linea.CantidadEnviada;
                            movStock.IDSKUEmpresa = linea.SKUEmpresa.ID;
                            movStock.IDTipoMovimiento = tmSobraDeStockDifRemito.ID;
                            movStock.IDDocumento = remito.ID;
                            movStock.Fecha = now;
                            movStock.IDRemitoLinea = linea.ID;
                            
                            // Unlike the shortage case, a missing default location yields 0 here
                            // instead of throwing.
                            movStock.IDUbicacion = remito.DepositoDestino.IDUbicacionDefault.GetValueOrDefault();
                            movStock.IDSucursal = remito.DepositoDestino.IDSucursal;
                            movStock.IDUsrResponsable = CallerUser.ID;
                            movStock.Observaciones = Messages.Dif_Remito_Rechazo_Sobrante;

                            CreateMovimientosStock(movStock, true);
                            break;
                        }
                        default:
                            // Any action that is not a surplus action reaching this branch stops
                            // the whole resolution.
                            throw new ErrorDeProgramacionException("ACCION: " + accionDif + " en ID_Remito_Linea " + linea.ID);
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }

            #region 3) Cambiar el estado del Remito a RecibidoConDiferencia
            // The state changes only after every line has been processed; an exception in the loop
            // leaves it unchanged.
            remito.EstadoRemito = EstadoRemito.RecibidoConDiferencia;

            // Obtener y cerrar la notificación de diferencias en el remito
            var ncMgr = new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Only the first open notification of type Remito attached to this document is closed.
            var notifDif = ncMgr.FindNotificaciones(TipoNotificacion.Remito, EntidadNotificacion.Documento, remito.ID).FirstOrDefault();
            if (notifDif != null)
                new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal).CerrarNotificacion(notifDif.ID, null);

            // Activar notificación de que se resolvieron las diferencias
            string accionesStr = "";
            AccionesDiferenciasRemitoLabelConverter converter = new AccionesDiferenciasRemitoLabelConverter();
            // Only lines with a nonzero difference are listed. Each entry adds the SKU's internal
            // code and the action's label, which is looked up by the enum's integer value.
            acciones.Where(x => !(x.Linea.Diferencia == 0)).ToList<ArticuloRemito>().ForEach(x =>
                    {
                        accionesStr += Messages.LogisticaInversaUtil_AccionDiferenciaRemito + " " + x.Linea.SKUEmpresa.CodigoInterno + ": " + "\n" + "   " + converter.Labels[(int)x.AccionDiferencia] + "\n";
                    });

            // If the text contains "|" at a position greater than 0, the last occurrence is
            // removed.
            int ultimaComa = accionesStr.LastIndexOf("|");
            if (ultimaComa > 0)
                accionesStr = accionesStr.Remove(ultimaComa, 1);

            // The notification is created with the action text built above.
            ncMgr.CreateNotificacionDiferenciasRemitoResultas(remito, accionesStr);
            #endregion

            // The state change is applied to the context here; this method issues no SaveChanges
            // afterwards for it.
            Context.ApplyChanges<Remito>(remito);

            return;
        }
    }
}
