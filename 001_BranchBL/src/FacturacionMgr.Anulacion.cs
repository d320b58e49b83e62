/*
 * Cancels a printed invoice by marking it as reversed and building a mirror invoice under the
 * reversal document type that its type maps to. Guard checks run first: open cash register, a cash
 * box linked to the POS, reversal allowed by the document type, and no suspended, unprinted or
 * already reversed invoice or already used vouchers. The new invoice copies the header, lines,
 * applied promotions, payment methods and payment terms. Linked vouchers are cancelled, vouchers
 * used as payment are released, and an employee client gets the consumed quota back. CreateFactura
 * persists the mirror from the original's stock deposit, and a fully unpaid original has both sets
 * of due dates settled.
 */
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Entities;
using System;
using System.Data.Common.CommandTrees;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Returns the new reversal invoice; it has already been applied to the shared Context, and
        /// saving is left to the caller. The two trailing arguments are used only when the reversal
        /// document type is manual.
        /// </summary>
        internal Factura AnularFactura(EntityID<Factura> facturaID, string obs, string serieDocumentoExtorno, long numeroDocumentomExtorno)
        {
            if (facturaID == null) throw new ArgumentNullException("facturaID");

            // The same closed-register message is raised again below as a Warning when no current
            // opening is found; this first check raises it as an Error.
            if (!IsCajaDelPOSAbierta()) throw new BusinessException(ExceptionsMsgs.AnulacionFactura_CajaCerrada, ExceptionType.Error);

            // FirstOrDefault yields null when the POS has no row or no accumulating cash box, and
            // both cases are rejected just below.
            var cajaAcumulaID = this.Context.EmptyPOSSet.Where(x => x.IDPOS == this.Pos.ID).Select(x => x.IDCajaAcumula).FirstOrDefault();
            if (cajaAcumulaID == null) throw new BusinessException(ExceptionsMsgs.AnulacionFactura_PosSinCaja, ExceptionType.Error);

            // A separate manager built on the same Context, user, branch and POS supplies the
            // current cash opening. Its first tuple item becomes IDArqueoApertura of the new
            // invoice.
            var aperturaID = new FacturacionMgr(this.Context, CallerUser, Sucursal, Pos).GetAperturaCajaActual();
            if (aperturaID == null) throw new BusinessException(ExceptionsMsgs.AnulacionFactura_CajaCerrada, ExceptionType.Warning);

            // Client, document type, promotions and both vouchers are loaded eagerly because the
            // checks and copies below read them. Single throws when the ID matches no invoice or
            // more than one.
            var factura =
                Context.EmptyFacturaSet.Include(x => x.Cliente)
                    .Include(x => x.TipoDocumento)
                    .Include(x => x.PromocionesAplicadas)
                    .Include(x => x.ValeAutoGenerado)
                    .Include(x => x.ValeVendido)
                    .Single(x => x.IDDocumento == facturaID.ID);

            // An invoice can be reversed at most once; Extornada is set to true below and blocks a
            // second attempt.
            if (factura.Extornada)
                throw new BusinessException(StringUtils.FormatString(ExceptionsMsgs.AnulacionFactura_FacturaYaAnulada, facturaID.ID), ExceptionType.Error);

            if (!factura.TipoDocumento.AdmiteCancelacion)
                throw new BusinessException(StringUtils.FormatString(ExceptionsMsgs.AnulacionFactura_TipoDocNoAdmiteCancelacion, factura.TipoDocumento.Nombre), ExceptionType.Error);

            if (factura.Suspendida)
            {
                throw new BusinessException(Messages.FacturaSelecion_TipoContrDoc_TIpoFacturaSuspendida, ExceptionType.Warning);
            }
            // An invoice with no print date is treated as temporary and cannot be reversed.
            if (factura.FechaImpresion == null)
            {
                throw new BusinessException(Messages.FacturaSelecion_TipoContrDoc_TipoFacturaTemporal, ExceptionType.Warning);
            }

            // The message shows the use date, or the cancellation date when there is no use date.
            // For example, a voucher cancelled but never used reports its FechaCancelacion.
            if (factura.ValeAutoGenerado != null && (factura.ValeAutoGenerado.Utilizado || factura.ValeAutoGenerado.Cancelado))
            {
                throw new BusinessException(StringUtils.FormatString(Messages.AnularFactura_TieneValeAutogeneradoYaUsado, factura.ID, factura.ValeAutoGenerado.FechaUso == null ? factura.ValeAutoGenerado.FechaCancelacion.Value : factura.ValeAutoGenerado.FechaUso.Value), ExceptionType.Warning);
            }

            if (factura.ValeVendido != null && (factura.ValeVendido.Utilizado || factura.ValeVendido.Cancelado))
            {
                throw new BusinessException(StringUtils.FormatString(Messages.AnularFactura_TieneValeVendidoYaUsado, factura.ID, factura.ValeVendido.FechaUso == null ? factura.ValeVendido.FechaCancelacion.Value : factura.ValeVendido.FechaUso.Value), ExceptionType.Warning);
            }

            // Tracking starts before Extornada changes so the self-tracking entity records the
            // change that ApplyChanges then hands to the context.
            factura.StartTracking();

            factura.Extornada = true;
            this.Context.ApplyChanges(factura);

            // The reversal document type is looked up from the original invoice's document type.
            // Its ID, its Manual flag and its EsDevolucion flag drive the rest of the method.
            var tipoDocExtorno =
                this.GetTipoDocumentoContraDocumento(factura.GetReferenceEntityID(x => x.TipoDocumento));

            // Most header fields are copied unchanged, including amounts, so the mirror carries
            // the same totals. FechaDocumento is the current date, Observaciones comes from the
            // caller, and the IDFacturaAnulacion, series and number fields point back to the
            // original.
            var nuevaFactura = new Factura()
            {
                IDArqueoApertura = aperturaID.Item1.ID,
                Descuento = factura.Descuento,
                EmpresaCliente = factura.EmpresaCliente,
                FechaDocumento = CommonFacade.FechaActual(),
                FechaVencimiento = factura.FechaVencimiento,
                Direccion = factura.Direccion,
                IDCajero = factura.IDCajero,
                IDCliente = factura.IDCliente,
                IDEmpresa = factura.IDEmpresa,
                IDFidelizacionCliente = factura.IDFidelizacionCliente,
                IDImpuestoIVA = factura.IDImpuestoIVA,
                IDListaPrecio = factura.IDListaPrecio,
                IDMoneda = factura.IDMoneda,
                IDPedido = factura.IDPedido,
                IDPOS = factura.IDPOS,
                IDSucursal = factura.IDSucursal,
                IDTipoDocumento = tipoDocExtorno.ID,
                IDVendedor = factura.IDVendedor,
                IngresoManual = false,
                Mensaje = factura.Mensaje,
                Monto = factura.Monto,
                NumRegImpositivo = factura.NumRegImpositivo,
                Observaciones = obs,
                OrdenCompraCliente = factura.OrdenCompraCliente,
                Recargo = factura.Recargo,
                Redondeo = factura.Redondeo,
                Suspendida = factura.Suspendida,
                TipoFactura = factura.TipoFactura,
                TotalDescuentos = factura.TotalDescuentos,
                TotalDescuentosSinIVA = factura.TotalDescuentosSinIVA,
                TotalFinalIVAIncl = factura.TotalFinalIVAIncl,
                TotalImpuestos = factura.TotalImpuestos,
                ValeAutoGenerado = factura.ValeAutoGenerado,
                ValeVendido = factura.ValeVendido,
                IDFacturaAnulacion = factura.ID,
                SerieFacturaAnulacion = factura.SerieInterna,
                NumeroFacturaAnulacion = factura.NumeroInterno,
                DescuentoPromoReglas = factura.DescuentoPromoReglas,
                DescuentoTotalPorcentaje = factura.DescuentoTotalPorcentaje,
                DescuentoTotalPromoFinancierasIVAInc = factura.DescuentoTotalPromoFinancierasIVAInc,
                DescuentoTotalPromoReglasIVAInc = factura.DescuentoTotalPromoReglasIVAInc,
                DescuentoTotalPromoReglasSinIVA = factura.DescuentoTotalPromoReglasSinIVA,
                DescuentoTotalUsuarioSinIVA = factura.DescuentoTotalUsuarioSinIVA,
                ComisionVendedor = factura.ComisionVendedor,
                ComisionVendedorColor = factura.ComisionVendedorColor,
                IDTipoEmpleadoVendedor = factura.IDTipoEmpleadoVendedor,
                ExpoClausulaVenta = factura.ExpoClausulaVenta,
                ExpoModoVenta = factura.ExpoModoVenta,
                ExpoViaTransporte = factura.ExpoViaTransporte
            };

            // Each promotion is recreated as a new PromocionAplicada, because the original rows
            // stay attached to the original invoice.
            foreach (var p in factura.PromocionesAplicadas)
            {
                // genero la nueva promo aplicada y la agrego a la factura
                var promoAplicada = new PromocionAplicada() { DescuentoAplicado = p.DescuentoAplicado, FactorPuntosGenerados = p.FactorPuntosGenerados, IDPromocion = p.IDPromocion, IDPromocionesGrupo = p.IDPromocionesGrupo };
                this.Context.ApplyChanges(promoAplicada);
                nuevaFactura.PromocionesAplicadas.Add(promoAplicada);
            }

            // A sold voucher is cancelled and not copied back. The use date check here reports the
            // date itself, unlike the earlier flag check.
            if (factura.ValeVendido != null)
            {
                if (factura.ValeVendido.FechaUso != null)
                {
                    throw new BusinessException(
                        StringUtils.FormatString(
                            MileLio.Commons.Properties.ExceptionsMsgs.AnulacionFactura_FacturaValeUsado,
                            factura.ValeVendido.FechaUso), ExceptionType.Error);
                }

                // The voucher's document type, VAT, client and currency are loaded when missing,
                // so the graph handed to ApplyChanges is complete.
                this.Context.LoadPropertiesIfNull(factura.ValeVendido, x => x.TipoDocumento, x => x.ImpuestoIVA,
                                                  x => x.Cliente, x => x.Moneda);

                // Tracking starts before the cancellation date and comment are set, so both
                // changes are recorded.
                factura.ValeVendido.StartTracking();
                factura.ValeVendido.FechaCancelacion = CommonFacade.FechaActual();
                factura.ValeVendido.ComentariosCancelacion = Messages.AnulacionFactura_CancelacionValeVendido_ComentarioConcelacion;
                this.Context.ApplyChanges(factura.ValeVendido);
            }

            if (factura.ValeAutoGenerado != null)
            {
                if (factura.ValeAutoGenerado.FechaUso != null)
                {
                    throw new BusinessException(
                        StringUtils.FormatString(
                            MileLio.Commons.Properties.ExceptionsMsgs.AnulacionFactura_FacturaValeUsado,
                            factura.ValeAutoGenerado.FechaUso), ExceptionType.Error);
                }

                this.Context.LoadPropertiesIfNull(factura.ValeAutoGenerado, x => x.TipoDocumento, x => x.ImpuestoIVA,
                                                  x => x.Cliente, x => x.Moneda);

                factura.ValeAutoGenerado.StartTracking();
                factura.ValeAutoGenerado.FechaCancelacion = CommonFacade.FechaActual();
                factura.ValeAutoGenerado.ComentariosCancelacion = Messages.AnulacionFactura_CancelacionValeAutoGenerado_ComentarioConcelacion;
                this.Context.ApplyChanges(factura.ValeAutoGenerado);
            }

            // Loads the invoice lines and each line's applied promotions if they are not loaded
            // yet, because the loop below reads both.
            this.Context.LoadPropertiesIfNull(factura, x => x.Lineas[0].PromocionesAplicadas);

            // si el cliente es un empleado, tengo que actualizar el consumo de unidades y monto
            if (factura.Cliente is Empleado)
            {
                // An employee's monthly quota is given back. Units are restored from
                // TotalArticulos. The amount is converted from the invoice currency into the
                // company currency before it is added. For example, an invoice of 100 in a foreign
                // currency adds the converted value to MontoRestanteMes, not 100.
                var empleado = factura.Cliente as Empleado;
                empleado.UnidadesRestantesMes += factura.TotalArticulos;
                empleado.MontoRestanteMes = empleado.MontoRestanteMes +
                                            (new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa,
                                                                     this.Sucursal).ConvertPrecio(factura.TotalFinalIVAIncl,
                                                                     factura.GetReferenceEntityID(x => x.Moneda), this.Empresa.Moneda.GetEntityID(),
                                                                     false,
                                                                     (EntityID<Sucursal>)null));
                this.Context.ApplyChanges(empleado);
            }

            // Each original line becomes a new FacturaLinea with the same quantities, prices,
            // taxes and cost. Line promotions are recreated the same way as the header promotions.
            foreach (var lin in factura.Lineas)
            {
                var lineaEx = new FacturaLinea()
                {
                    Cantidad = lin.Cantidad,
                    Comentario = lin.Comentario,
                    Descuento = lin.Descuento,
                    EsSaldo = lin.EsSaldo,
                    IDSKUEmpresa = lin.IDSKUEmpresa,
                    IDUnidadVenta = lin.IDUnidadVenta,
                    Impuesto = lin.Impuesto,
                    IDImpuestoIVA = lin.IDImpuestoIVA,
                    PrecioManual = lin.PrecioManual,
                    PrecioUnitario = lin.PrecioUnitario,
                    TextoLinea = lin.TextoLinea,
                    TextoLote = lin.TextoLote,
                    TotalLinea = lin.TotalLinea,
                    DescuentoPromoReglas = lin.DescuentoPromoReglas,
                    FactorPuntosGeneradosPromociones = lin.FactorPuntosGeneradosPromociones,
                    PrecioUnitarioLista = lin.PrecioUnitarioLista,
                    CostoSKU = lin.CostoSKU,
                    ProductoPropiedades = lin.ProductoPropiedades,
                    StockActual = lin.StockActual
                };
                this.Context.ApplyChanges(lineaEx);
                foreach (var p in lin.PromocionesAplicadas)
                {
                    // genero la nueva promo aplicada y la agrego a la línea
                    var promoAplicada = new PromocionAplicada() { DescuentoAplicado = p.DescuentoAplicado, FactorPuntosGenerados = p.FactorPuntosGenerados, IDPromocion = p.IDPromocion, IDPromocionesGrupo = p.IDPromocionesGrupo };
                    this.Context.ApplyChanges(promoAplicada);
                    lineaEx.PromocionesAplicadas.Add(promoAplicada);
                }
                nuevaFactura.Lineas.Add(lineaEx);
            }

            // Payment methods are read with their type and currency loaded. Every method gets a
            // new FacturaMedioPago with cotización, currency, amount and type; the switch then
            // copies only the fields that belong to that kind of payment.
            var medios = this.Context.EmptyFacturaMedioPagoSet.Include(x => x.TipoMedioPago)
                             .Include(x => x.Moneda)
                             .Where(x => x.IDFactura == facturaID.ID).ToList();
            foreach (var fmp in medios)
            {
                var medio = new FacturaMedioPago
                                {
                                    IDCotizacion = fmp.IDCotizacion,
                                    ValorCotizacion = fmp.ValorCotizacion,
                                    IDMoneda = fmp.IDMoneda,
                                    Monto = fmp.Monto,
                                    TipoMedioPago = fmp.TipoMedioPago
                                };

                // Kinds not listed here keep only the base fields and get no Descripcion. Cash
                // gets the reversal prefix text alone. Every other listed kind gets the original
                // description, a separator and the prefix, for example "Visa 1234 | " followed by
                // the prefix text.
                switch (fmp.TipoMPago)
                {
                    case TipoMPago.EFECTIVO:
                        medio.EfectivoComentarios = fmp.EfectivoComentarios;
                        medio.Descripcion = MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo;
                        break;
                    case TipoMPago.CHEQUE:
                        medio.Descripcion = string.Format("{0} | {1}", fmp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo);
                        medio.ChequeFecha = fmp.ChequeFecha;
                        medio.IDChequeBanco = fmp.IDChequeBanco;
                        medio.ChequeNumero = fmp.ChequeNumero;
                        medio.ChequeSerie = fmp.ChequeSerie;
                        medio.ChequeTitular = fmp.ChequeTitular;
                        break;
                    case TipoMPago.EXTERNO:
                        medio.ExternoComentarios = fmp.ExternoComentarios;
                        medio.Descripcion = string.Format("{0} | {1}", fmp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo);
                        medio.ExternoNumero = fmp.ExternoNumero;
                        medio.ExternoVencimiento = fmp.ExternoVencimiento;
                        break;
                    case TipoMPago.TARJETA_CREDITO:
                        // The plan, its interest VAT, the financial promotion and the bank are
                        // loaded before they are copied, so the new payment method refers to
                        // loaded entities.
                        this.Context.LoadPropertiesIfNull(fmp, x => x.TarjetaCreditoPlanPagos);
                        this.Context.LoadPropertiesIfNull(fmp, x => x.TarjetaCreditoPlanPagos.ImpuestoIvaInteres);
                        this.Context.LoadPropertiesIfNull(fmp, x => x.TarjetaCreditoPromocionFinanciera);
                        this.Context.LoadPropertiesIfNull(fmp, x => x.TarjetaCreditoBanco);
                        medio.Descripcion = string.Format("{0} | {1}", fmp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo);
                        medio.TarjetaCreditoPlanPagos = fmp.TarjetaCreditoPlanPagos;
                        medio.TarjetaCreditoPromocionFinanciera = fmp.TarjetaCreditoPromocionFinanciera;
                        medio.TarjetaCreditoBanco = fmp.TarjetaCreditoBanco;
                        medio.TarjetaCreditoAutorizacion = fmp.TarjetaCreditoAutorizacion;
                        medio.TarjetaCreditoAutorizacionExterna = fmp.TarjetaCreditoAutorizacionExterna;
                        medio.TarjetaCreditoLecturaManual = fmp.TarjetaCreditoLecturaManual;
                        medio.TarjetaCreditoAutorizacionManual = fmp.TarjetaCreditoAutorizacionManual;
                        medio.TarjetaCreditoVencimiento = fmp.TarjetaCreditoVencimiento;
                        medio.TarjetaCreditoTipoTarjeta = fmp.TarjetaCreditoTipoTarjeta;
                        // This flag is not copied; it comes from the reversal document type, so
                        // the card entry is marked as a refund when that type is a return.
                        medio.TarjetaCreditoEsDevolucion = tipoDocExtorno.EsDevolucion;
                        medio.TarjetaCreditoIDTerminal = fmp.TarjetaCreditoIDTerminal;
                        medio.TarjetaCreditoFechaCobro = fmp.TarjetaCreditoFechaCobro;
                        medio.TarjetaCreditoNumero = fmp.TarjetaCreditoNumero;
                        medio.TarjetaCreditoBIN = fmp.TarjetaCreditoBIN;
                        medio.TarjetaCreditoMontoInteres = fmp.TarjetaCreditoMontoInteres;
                        medio.TarjetaCreditoMontoArancel = fmp.TarjetaCreditoMontoArancel;
                        medio.TarjetaCreditoMontoAbsInteresBanco = fmp.TarjetaCreditoMontoAbsInteresBanco;
                        medio.TarjetaCreditoMontoAbsInteresEmpresa
                            = fmp.TarjetaCreditoMontoAbsInteresEmpresa;
                        medio.TarjetaCreditoLote = fmp.TarjetaCreditoLote;
                        medio.TarjetaCreditoTitular = fmp.TarjetaCreditoTitular;
                        medio.TarjetaCreditoDocIdentidad = fmp.TarjetaCreditoDocIdentidad;
                        medio.TarjetaCreditoNroTicket = fmp.TarjetaCreditoNroTicket;
                        medio.TarjetaCreditoFechaDevuelto = fmp.TarjetaCreditoFechaDevuelto;
                        medio.TarjetaCreditoCodComercio = fmp.TarjetaCreditoCodComercio;
                        medio.TarjetaCreditoMontoDtoFactura
                            = fmp.TarjetaCreditoMontoDtoFactura;
                        medio.TarjetaCreditoMontoDtoEstadoCta
                            = fmp.TarjetaCreditoMontoDtoEstadoCta;
                        medio.TarjetaCreditoDevIVATexto = fmp.TarjetaCreditoDevIVATexto;
                        medio.TarjetaCreditoTextoReintegroImp = fmp.TarjetaCreditoTextoReintegroImp;
                        medio.TarjetaCreditoMontoReintegroImp = fmp.TarjetaCreditoMontoReintegroImp;
                        medio.TarjetaCreditoTipoCuenta = fmp.TarjetaCreditoTipoCuenta;

                        break;
                    case TipoMPago.TARJETA_FIDELIZACION:
                        medio.Descripcion = string.Format("{0} | {1}", fmp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo);
                        medio.TarjetaFidIDFidelizacionCliente = fmp.TarjetaFidIDFidelizacionCliente;
                        break;
                    case TipoMPago.VALE:

                        // The voucher's document type and VAT are loaded before the voucher is
                        // passed on through ValeTemp.
                        this.Context.LoadPropertiesIfNull(fmp, x => x.Vale.TipoDocumento, x => x.Vale.ImpuestoIVA);

                        medio.Descripcion = string.Format("{0} | {1}", fmp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo);

                        medio.IsValeViaConsulta = fmp.IsValeViaConsulta;
                        medio.ValeIDDocumento = fmp.ValeIDDocumento;
                        medio.ValeTemp = fmp.Vale;
                        // se libera el vale usado, asignando null en los dos campos de uso
                        var valeExtornar = this.Context.EmptyValeSet.Single(x => (long?)x.IDDocumento == fmp.ValeIDDocumento);
                        valeExtornar.StartTracking();
                        valeExtornar.FechaUso = null;
                        valeExtornar.IDFacturaMedioPagoUso = null;
                        this.Context.ApplyChanges(valeExtornar);

                        break;

                }

                nuevaFactura.MediosPago.Add(medio);
            }

            // Payment terms are copied with the same amount, currency and cotización. Their
            // description gets the same " | prefix" suffix as the payment methods.
            var terminosPago =
                this.Context.EmptyFacturaTerminoPagoSet.Where(x => x.IDFactura == facturaID.ID).ToList();
            foreach (var tp in terminosPago)
            {
                var trmPago = new FacturaTerminoPago()
                                  {
                                      Descripcion = string.Format("{0} | {1}", tp.Descripcion, MileLio.Commons.Properties.Messages.AnulacionFactura_MedioPago_DescripcionPrefijo),
                                      ValorCotizacion = tp.ValorCotizacion,
                                      IDTerminoPago = tp.IDTerminoPago,
                                      IDMoneda = tp.IDMoneda,
                                      Monto = tp.Monto
                                  };

                nuevaFactura.TerminosPago.Add(trmPago);
            }

            // Only a manual reversal type takes its series and number from the caller. For other
            // types the arguments are ignored and both fields are left unset here.
            if (tipoDocExtorno.Manual)
            {
                nuevaFactura.SerieInterna = serieDocumentoExtorno;
                nuevaFactura.NumeroInterno = numeroDocumentomExtorno;
            }

            // como al crear la factura genero el mov stock tengo que sobreescribir el depósito de origen
            // dónde hago el mov stock
            long idDepOrigen =
                this.Context.EmptyMovimientoStockSet.Where(x => x.IDDocumento == (long?)factura.IDDocumento).Select(x => x.Ubicacion.IDDeposito).FirstOrDefault();

            // The mirror invoice is created here; its due dates are read after this call.
            CreateFactura(nuevaFactura, null, null, 0, 0, true, new EntityID<Deposito>(idDepOrigen), null);

            // Runs only when nothing has been paid yet. For example, a total of 500 with 500
            // pending settles every due date of both invoices in full on the reversal date and
            // sets both pending amounts to 0. With 200 pending, some payment was made, so this
            // block is skipped and the due dates stay as they are.
            if (factura.ImportePendiente == factura.TotalFinalIVAIncl)
            {
                var vencimientos =
                    this.Context.EmptyFacturaVencimientoSet.Where(x => x.IDFactura == facturaID.ID).ToList();
                foreach (var venc in vencimientos)
                {
                    // Each due date is marked as paid in full, using its own Monto, as of the
                    // reversal invoice's date.
                    var ven = venc;
                    ven.MontoPago = ven.Monto;
                    ven.FechaSaldado = nuevaFactura.FechaDocumento;
                    this.Context.ApplyChanges(ven);
                }

                // The reversal invoice's due dates, as held after CreateFactura, are settled the
                // same way so neither side shows a debt.
                foreach (var venc in nuevaFactura.Vencimientos)
                {
                    var ven = venc;
                    ven.MontoPago = ven.Monto;
                    ven.FechaSaldado = nuevaFactura.FechaDocumento;
                    this.Context.ApplyChanges(ven);
                }

                factura.ImportePendiente = 0;
                nuevaFactura.ImportePendiente = 0;
            }

            // Applied again so the changes made after CreateFactura, such as the pending amount
            // set to zero, reach the context.
            this.Context.ApplyChanges(nuevaFactura);

            return nuevaFactura;
        }
    }
}
