/*
 * Undoes an invoice by reversing its effects through the shared Context and then deleting it.
 * RollBackFactura loads the invoice, checks that it may be undone, and deletes its cash and stock
 * movements. It then posts stock movements with negated quantities, and posts negated cash
 * movements for any voucher it sold or generated. Next it frees the vouchers and restores the
 * loyalty points used to pay, unlinks related documents, deletes its vouchers and clears its
 * delivery notes. GetTipoDocumentoContraDocumento resolves the counter-document type linked to a
 * document type, or fails when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// borrarFacturaOtraCaja lets an invoice from another cash-register opening be removed, but
        /// only while some opening is currently active. Every change is staged on Context, so the
        /// business exceptions raised partway through stop the process after earlier steps have
        /// already been applied to that context.
        /// </summary>
        internal void RollBackFactura(EntityID<Factura> factura, bool borrarFacturaOtraCaja = false)
        {
            var facturaRemove = Context.EmptyFacturaSet
                .Include(x => x.ValeAutoGenerado)
                .Include(x => x.ValeVendido)
                .Include(x => x.Formularios)
                .SingleOrDefault(x => x.IDDocumento == factura.ID);

            // A missing invoice is reported as EntityNotFoundException carrying the requested ID,
            // before any other work starts.
            _ = facturaRemove ?? throw new EntityNotFoundException(typeof(Factura), factura.ID);

            // Cargamos las propiedades que se van a usar
            Context.LoadPropertiesIfNull(facturaRemove, x => x.Lineas[0].PromocionesAplicadas);

            // These collections are iterated or cleared further down, so they are loaded here
            // first.
            Context.LoadPropertiesIfNull(facturaRemove, x => x.FacturasContraDocumento);
            Context.LoadPropertiesIfNull(facturaRemove, x => x.Remitos);
            Context.LoadPropertiesIfNull(facturaRemove, x => x.MediosPagoDevuelveIVA);

            // Only invoices entered manually, or those without a preprinted series and number, may
            // be rolled back. A non-manual invoice with a preprinted number is rejected.
            if (!facturaRemove.IngresoManual && !StringUtils.IsNullOrWhiteSpace(facturaRemove.SerieYNroPreimpreso))
                throw new BusinessException(Messages.RollBackFactura_SoloManualesONoImpresas, ExceptionType.Warning);


            var aperturaActual = GetAperturaCajaActual();

            // && binds tighter than ||, so with no current opening this always throws. With an
            // opening, it throws only when the invoice belongs to a different opening and
            // borrarFacturaOtraCaja is false. For example, opening 5 and invoice opening 7 throw
            // unless the flag is true.
            if (aperturaActual == null || aperturaActual.Item1.ID != facturaRemove.IDArqueoApertura && !borrarFacturaOtraCaja)
                throw new BusinessException(Messages.RollbackFactura_BorrarFacturaDeOtraCaja, ExceptionType.Warning);

            // Borrar movimientos de caja y de stock
            var movimientosCaja = Context.EmptyMovimientoCajaSet.Where(x => x.IDDocumento == factura.ID).ToList();
            // These are the invoice's own cash movements, matched by the invoice ID. Voucher
            // movements are matched by the voucher ID and are handled separately below.
            movimientosCaja.ForEach(x => Context.DeleteObject(x));

            var movimientosStock = Context.EmptyMovimientoStockSet.Where(x => x.IDDocumento == factura.ID).ToList();
            // The deleted objects stay in movimientosStock, and the reversal below still reads
            // their values.
            movimientosStock.ForEach(x => Context.DeleteObject(x));

            //Crea un movimiento de stock con las cantidades invertidas DEVUELVE STOCK
            StockCommonMgr mgr = new StockCommonMgr(Context, CallerUser, Sucursal.Empresa, Sucursal);
            // Each deleted movement is mirrored with its quantity negated, so +3 becomes -3. It
            // keeps the same SKU, location and branch, is tied to the same invoice ID, and its
            // notes are prefixed with "(Extorno) ".
            mgr.CreateMovimientosStock(movimientosStock.Select(movStock => new MovimientoStock
            {
                Cantidad = -movStock.Cantidad,
                IDTipoMovimiento = movStock.IDTipoMovimiento,
                IDSKUEmpresa = movStock.IDSKUEmpresa,
                IDDocumento = factura.ID,
                IDUsrResponsable = movStock.IDUsrResponsable,
                IDUbicacion = movStock.IDUbicacion,
                Fecha = DateTime.Now,
                Observaciones = "(Extorno) " + movStock.Observaciones,
                IDSucursal = movStock.IDSucursal
            }).ToList());

            // ------------------------
            // REVERSIÓN EN LA CAJA
            //-------------------------
            if (!(facturaRemove.ValeVendido is null))
            {
                // MOVIMIENTO DE EXTORNO EN CAJA
                MovimientoCaja movTemp = Context.EmptyMovimientoCajaSet.
                    SingleOrDefault(x => x.IDDocumento == facturaRemove.ValeVendido.ID);

                // If the sold voucher has no cash movement, nothing is reversed for it.
                if (!(movTemp is null))
                {
                    // Cambiamos la descripción del movimiento para indicar que la factura se eliminó
                    movTemp.Descripcion += StringUtils.FormatString("(*{0})", facturaRemove.SerieYNroInterno);

                    // The reversal copies the original movement with its amount negated and no
                    // payment-method link. Because its description copies the one just updated, it
                    // also carries the "(*SerieYNroInterno)" marker.
                    MovimientoCaja newMovCaja = new MovimientoCaja
                    {
                        IDTipoMovimientoCaja = movTemp.IDTipoMovimientoCaja,
                        IDCaja = movTemp.IDCaja,
                        IDMoneda = movTemp.IDMoneda,
                        IDTipoMedioPago = movTemp.IDTipoMedioPago,
                        IDDocumento = movTemp.IDDocumento,
                        IDFacturaMedioPago = null,
                        Monto = -movTemp.Monto,
                        Descripcion = "(Extorno) " + movTemp.Descripcion,
                        FechaHora = DateTime.Now,
                        IDTipoDocVale = movTemp.IDTipoDocVale,
                        NroComprobante = movTemp.NroComprobante
                    };

                    CreateMovimientoCaja(newMovCaja, false);
                }
            }

            // Same reversal as the sold-voucher block, applied to the cash movement of the voucher
            // this invoice generated.
            if (!(facturaRemove.ValeAutoGenerado is null))
            {
                MovimientoCaja movTemp = Context.EmptyMovimientoCajaSet.
                    SingleOrDefault(x => x.IDDocumento == facturaRemove.ValeAutoGenerado.ID);

                if (!(movTemp is null))
                {
                    // Cambiamos la descripción del movimiento para indicar que la factura se eliminó
                    movTemp.Descripcion += StringUtils.FormatString("(*{0})", facturaRemove.SerieYNroInterno);

                    MovimientoCaja newMovCaja = new MovimientoCaja
                    {
                        IDTipoMovimientoCaja = movTemp.IDTipoMovimientoCaja,
                        IDCaja = movTemp.IDCaja,
                        IDMoneda = movTemp.IDMoneda,
                        IDTipoMedioPago = movTemp.IDTipoMedioPago,
                        IDDocumento = movTemp.IDDocumento,
                        IDFacturaMedioPago = null,
                        Monto = -movTemp.Monto,
                        Descripcion = "(Extorno) " + movTemp.Descripcion,
                        FechaHora = DateTime.Now,
                        IDTipoDocVale = movTemp.IDTipoDocVale,
                    };

                    // Unlike the sold-voucher reversal, NroComprobante is not copied into this
                    // movement.
                    CreateMovimientoCaja(newMovCaja, false);
                }
            }

            // Seteo los Usos del vale a NULL si es que había algún medio de pago tipo tique
            List<Vale> valesUtilizados = Context.EmptyFacturaMedioPagoSet.
                Where(x => x.IDFactura == factura.ID && x.TipoMedioPago.tMedioPago == (int)TipoMPago.VALE).
                Select(x => x.Vale).ToList();

            // Vouchers used as payment get their use date and payment link cleared, which makes
            // them available to be spent again.
            foreach (Vale vale in valesUtilizados)
            {
                vale.StartTracking();
                vale.FechaUso = null;
                vale.IDFacturaMedioPagoUso = null;
                Context.ApplyChanges(vale);
            }

            // Devolver puntos que pudiera haber consumido por la factura a anular
            var puntosAdevolver = Context.EmptyFacturaMedioPagoSet.
                Where(x => x.IDFactura == factura.ID && x.TipoMedioPago.tMedioPago == (int)TipoMPago.TARJETA_FIDELIZACION).
                Select(x => new { Monto = x.Monto,
                    Fidelizacion = x.TarjetaFidFidelizacionCliente,
                    Moneda = x.Moneda })
                .ToList();

            // The amount paid with the loyalty card is converted back from its currency into
            // points. Those points are added to the client's balance.
            foreach (var puntos in puntosAdevolver)
            {
                puntos.Fidelizacion.StartTracking();
                puntos.Fidelizacion.Puntos +=
                    ConvertMonedaToPuntos(puntos.Monto, puntos.Moneda.GetEntityID(), puntos.Fidelizacion.TarjetaFidelizacion, true);

                Context.ApplyChanges(puntos.Fidelizacion);
            }

            // The loop iterates a copy of the collection, because clearing IDFacturaAnulacion
            // changes the link that defines that collection.
            foreach (var facturaNContraDoc in facturaRemove.FacturasContraDocumento.ToList())
            {
                facturaNContraDoc.StartTracking();
                facturaNContraDoc.IDFacturaAnulacion = null;
                Context.ApplyChanges(facturaNContraDoc);
            }


            if (facturaRemove.ValeVendido != null)
            {
                // A sold voucher that has already been used blocks the rollback. Otherwise the
                // voucher is deleted along with the invoice.
                if (facturaRemove.ValeVendido.Utilizado)
                    throw new BusinessException(Messages.RollbackFactura_ValeVendidoUtilizado, ExceptionType.Warning);

                ((ObjectContext)Context).DeleteObject(facturaRemove.ValeVendido);
            }

            if (facturaRemove.ValeAutoGenerado != null)
            {
                if (facturaRemove.ValeAutoGenerado.Utilizado)
                    throw new BusinessException(Messages.RollbackFactura_ValeAutogeneradoUtilizado, ExceptionType.Warning);

                ((ObjectContext)Context).DeleteObject(facturaRemove.ValeAutoGenerado);
            }

            facturaRemove.Remitos.Clear();

            // If this invoice cancelled another, that other invoice loses its Extornada flag. It
            // is only found when the flag is currently true.
            long? idFacturaAnulacion = facturaRemove.IDFacturaAnulacion;
            if (idFacturaAnulacion.HasValue)
            {
                var facturaAnulada = Context.EmptyFacturaSet.Where(x => x.IDDocumento == idFacturaAnulacion.Value
                    && x.Extornada == true).FirstOrDefault();

                if (facturaAnulada != null)
                {
                    facturaAnulada.Extornada = false;

                    Context.ApplyChanges(facturaAnulada);
                }
            }

            ((ObjectContext)Context).DeleteObject(facturaRemove);
        }


        /// <summary>
        /// Both a null argument and a document type without a counter-document raise exceptions. A
        /// type that is not found fails with the same BusinessException as one without a
        /// counter-document.
        /// </summary>
        internal TipoDocumento GetTipoDocumentoContraDocumento(EntityID<TipoDocumento> tipoDoc)
        {
            if (tipoDoc == null)
                throw new ArgumentNullException("tipoDoc");

            TipoDocumento tipoDocumento =   Context.EmptyTipoDocumentoSet
                                                .Include(x=>x.TipoDocContraDoc)
                                                .SingleOrDefault(x => x.IDTipoDocumento == tipoDoc.ID);

            if (tipoDocumento?.TipoDocContraDoc is null)
            {
                throw new BusinessException("!!!El tipo de documento no tiene un contradocumento asociado", ExceptionType.Warning);
            }

            return tipoDocumento.TipoDocContraDoc;
        }
    }
}
