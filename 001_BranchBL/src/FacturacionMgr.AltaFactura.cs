using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Facturacion en el POS: alta de facturas (con su numeracion temporal, movimientos de stock y de caja,
    /// vuelto y puntos de fidelizacion), extorno de movimientos de caja, tarjetas de fidelizacion y
    /// consultas sobre las facturas temporales, suspendidas y sus pagos con tarjeta.
    /// </summary>
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Serie con que se guardan las facturas hasta que la impresion les asigna su numero.
        /// </summary>
        private const string SERIE_FACTURA_TEMPORAL = "TEMP";

        #region Facturas

        /// <summary>
        /// Da de alta una factura en la caja abierta del POS: numeracion temporal (o la manual dada),
        /// cotizacion, movimientos de stock y de caja; devuelve el vuelto y los puntos generados.
        /// </summary>
        internal ReturnFacturacion CreateFactura(Factura factura, Vale valeManual = null, EntityID<FidelizacionCliente> idFidelizacion = null,
            decimal vueltoMonedaLocal = 0, decimal vueltoMonedaUSD = 0, bool esAnulacion = false,
            EntityID<Deposito> idDepositoFacturacion = null, decimal? pagoContado = null)
        {
            if (factura == null) throw new ArgumentNullException("factura");

            // When the navigation is not loaded, the type is looked up by ID, and Single throws if
            // it does not exist.
            TipoDocumento tipoDoc = factura.TipoDocumento ?? Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == factura.IDTipoDocumento);

            // Every invoice is tied to the current cash opening. With the cash box closed, nothing
            // is written.
            Tuple<EntityID<ArqueoCaja>, DateTime> apertura = GetAperturaCajaActual();
            if (apertura == null)
                throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Informative);

            factura.IDArqueoApertura = apertura.Item1.ID;
            factura.IDEmpresa = Empresa.ID;
            factura.IDSucursal = Sucursal.ID;
            factura.IDPOS = Pos.ID;
            factura.IDCajero = CallerUser.ID;
            factura.IngresoManual = tipoDoc.Manual;
            factura.TipoFactura = tipoDoc.EsContado ? TipoFactura.Contado : TipoFactura.Credito;
            factura.Suspendida = false;
            // DateTime.MinValue marks a date never set, so the invoice takes the current date. A
            // date that was given is kept.
            if (factura.FechaDocumento == DateTime.MinValue)
                factura.FechaDocumento = CommonFacade.FechaActual();

            if (tipoDoc.Manual)
            {
                // Manual documents need the serie and number typed from the paper form. A number
                // of zero or less counts as missing.
                if (StringUtils.IsNullOrWhiteSpace(factura.SerieInterna) || factura.NumeroInterno <= 0)
                    throw new BusinessException(Literales.Facturacion_Manual_SinSerieNumero, ExceptionType.EmptyFieldInfo);
                factura.Dato4 = "FACTURA_MANUAL";
                CheckFacturaManualSerieNumeroFecha(factura);
            }
            else
            {
                // El numero definitivo se asigna al imprimir (PreparePrintDocument).
                factura.SerieInterna = SERIE_FACTURA_TEMPORAL;
                // Temporary numbers continue from the highest non-suspended TEMP invoice in the
                // set, taken across all of them rather than per POS. For example, TEMP 4 and 7
                // give 8.
                factura.NumeroInterno = GetSiguienteNumeroFacturaTemporal();
            }

            MonedaCotizacion mc = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetCotizacionMoneda(Sucursal.GetEntityID(), factura.GetReferenceEntityID(x => x.Moneda), factura.FechaDocumento);
            // Without a quotation for the currency on the document date, the rate falls back to 1.
            factura.ValorCotizacion = mc == null ? 1M : mc.Compra;
            // Only terms in the invoice's own currency that still have a zero rate inherit the
            // quotation. Terms in other currencies keep their own rate.
            foreach (FacturaTerminoPago tp in factura.TerminosPago.Where(x => x.ValorCotizacion == 0M && x.IDMoneda == factura.IDMoneda))
                tp.ValorCotizacion = factura.ValorCotizacion;

            if (idFidelizacion != null)
                factura.IDFidelizacionCliente = idFidelizacion.ID;

            // Lo que no se paga al contado queda pendiente (cuenta corriente del cliente).
            factura.ImportePendiente = tipoDoc.EsContado ? 0M : factura.TotalFinalIVAIncl - (pagoContado ?? 0M);

            if (valeManual != null)
            {
                // The vale keeps its own client when the invoice has none.
                valeManual.IDCliente = factura.IDCliente ?? valeManual.IDCliente;
                valeManual.IDSucursal = Sucursal.ID;
                valeManual.IDEmpresa = Empresa.ID;
                valeManual.IDPOS = Pos.ID;
                factura.ValeAutoGenerado = valeManual;
            }

            // La fachada clona la factura sin navegaciones: los medios de pago llegan con el ID de su tipo, que el stock, la caja y el vuelto leen.
            foreach (FacturaMedioPago fmp in factura.MediosPago.Where(x => x.TipoMedioPago == null && x.IDTipoMedioPago.HasValue))
            {
                long idTipoMedioPago = fmp.IDTipoMedioPago.Value;
                fmp.TipoMedioPago = Context.EmptyTipoMedioPagoSet.Single(x => x.IDTipoMedioPago == idTipoMedioPago);
            }

            // The invoice is attached to the context before stock and cash movements are generated
            // from it.
            Context.ApplyChanges(factura);

            if (tipoDoc.MueveStock)
            {
                // A deposit passed in, as an annulment does, takes precedence over the branch's
                // sales deposit. With neither one, the sale is refused as a configuration error.
                long? idDeposito = idDepositoFacturacion != null ? idDepositoFacturacion.ID : Sucursal.IDDepositoVentas;
                if (!idDeposito.HasValue)
                    throw new BusinessException(Literales.Facturacion_DepositoVentasNoConfigurado, ExceptionType.Configuration);
                Deposito deposito = Context.EmptyDepositoSet.Single(x => x.IDDeposito == idDeposito.Value);
                GenerateMovimientosStockFactura(factura, tipoDoc, deposito);
            }

            // Cash movements are written only when the document type names a movement type and the
            // POS accumulates into a cash box.
            if (tipoDoc.IDTipoMovimientoCaja.HasValue && Pos.IDCajaAcumula.HasValue)
                GenerateMovimientosDeCajaFactura(factura, tipoDoc, vueltoMonedaLocal, vueltoMonedaUSD);

            FidelizacionCliente fidelizacion = null;
            if (factura.IDFidelizacionCliente.HasValue)
                fidelizacion = Context.EmptyFidelizacionClienteSet.Include(x => x.TarjetaFidelizacion)
                                      .Single(x => x.IDFidelizacionCliente == factura.IDFidelizacionCliente.Value);

            // When GetReturnFactura gives null, an empty result stands in, meaning no change and
            // no points.
            ReturnFacturacion ret = GetReturnFactura(factura, fidelizacion != null ? fidelizacion.TarjetaFidelizacion : null, tipoDoc.EsDevolucion, esAnulacion)
                                    ?? new ReturnFacturacion();

            // Points are subtracted for returns and annulments and added otherwise. Zero points
            // leaves the card untouched.
            if (fidelizacion != null && ret.PuntosGenerados != 0)
            {
                fidelizacion.StartTracking();
                if (tipoDoc.EsDevolucion || esAnulacion)
                    fidelizacion.Puntos -= ret.PuntosGenerados;
                else
                    fidelizacion.Puntos += ret.PuntosGenerados;
                Context.ApplyChanges(fidelizacion);
            }

            return ret;
        }

        private long GetSiguienteNumeroFacturaTemporal()
        {
            // Suspended invoices are left out. With no TEMP invoice at all, numbering starts at 1.
            IQueryable<Factura> temporales = Context.EmptyFacturaSet.Where(x => x.SerieInterna == SERIE_FACTURA_TEMPORAL && !x.Suspendida);
            if (temporales.Any())
                return temporales.Max(x => x.NumeroInterno) + 1;
            return 1;
        }

        /// <summary>
        /// Cambia la fecha de una factura manual, controlando que siga el orden de su numeracion.
        /// </summary>
        internal void UpdateFechaFacturaManual(EntityID<Factura> facturaID, DateTime fechaDocumento)
        {
            if (facturaID == null) throw new ArgumentNullException("facturaID");

            Factura factura = Context.EmptyFacturaSet.Where(x => x.IDDocumento == facturaID.ID).FirstOrDefault();
            if (factura == null)
                throw new EntityNotFoundException(typeof(Factura), facturaID.ID);

            factura.StartTracking();
            factura.FechaDocumento = fechaDocumento;
            // The new date is checked against serie and number before being applied. If the check
            // throws, nothing is saved.
            CheckFacturaManualSerieNumeroFecha(factura);
            Context.ApplyChanges(factura);
        }

        /// <summary>
        /// Si en la caja del POS quedan facturas sin numerar (temporales, no suspendidas).
        /// </summary>
        internal bool AreFacturasTemporalesEnCajaDelPos()
        {
            // The check covers the whole cash box this POS accumulates into, so invoices from
            // other POS sharing it also count.
            return Context.EmptyFacturaSet.FilterEmpresaAndBorrados(Empresa)
                          .Any(x => x.POS.IDCajaAcumula == this.Pos.IDCajaAcumula && x.SerieInterna == SERIE_FACTURA_TEMPORAL && !x.Suspendida);
        }

        /// <summary>
        /// La ultima factura temporal (sin numerar) del POS o de toda su caja.
        /// </summary>
        internal EntityID<Factura> UltimoIDFacturaTemp(bool soloDeEstePos)
        {
            var query = Context.EmptyFacturaSet.FilterEmpresaAndBorrados(Empresa)
                               .Where(x => x.SerieInterna == SERIE_FACTURA_TEMPORAL && !x.Suspendida);
            // With soloDeEstePos false, every POS sharing the cash box is included.
            query = soloDeEstePos ? query.Where(x => x.IDPOS == this.Pos.ID) : query.Where(x => x.POS.IDCajaAcumula == this.Pos.IDCajaAcumula);

            // The highest document ID is taken as the latest. The nullable projection gives null
            // when there is none.
            long? id = query.OrderByDescending(x => x.IDDocumento).Select(x => (long?)x.IDDocumento).FirstOrDefault();
            return id.HasValue ? new EntityID<Factura>(id.Value) : null;
        }

        #endregion

        #region Caja

        /// <summary>
        /// Extorna un movimiento de caja: lo marca extornado y registra el movimiento inverso en la apertura actual.
        /// Solo los movimientos manuales se pueden extornar a pedido del usuario; los de documentos, solo desde el sistema.
        /// </summary>
        internal MovimientoCaja ExtornarMovimientoCaja(EntityID<MovimientoCaja> idMovimientoCaja, string descripcion, bool extornoDelSistema)
        {
            if (idMovimientoCaja == null) throw new ArgumentNullException("idMovimientoCaja");

            MovimientoCaja mov = Context.EmptyMovimientoCajaSet.Where(x => x.IDMovimientoCaja == idMovimientoCaja.ID).FirstOrDefault();
            if (mov == null)
                throw new EntityNotFoundException(typeof(MovimientoCaja), idMovimientoCaja.ID);
            if (mov.Extornado)
                throw new BusinessException(Literales.MovimientoCaja_YaExtornado, ExceptionType.Validation);
            // On user request, only manual movements can be reversed.
            if (!extornoDelSistema && !mov.Manual)
                throw new BusinessException(Literales.MovimientoCaja_ExtornoSoloManuales, ExceptionType.Validation);

            Tuple<EntityID<ArqueoCaja>, DateTime> apertura = GetAperturaCajaActual();
            if (apertura == null)
                throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Informative);

            mov.StartTracking();
            // Both the original and its reversal end up with Extornado set, so neither can be
            // reversed again.
            mov.Extornado = true;
            Context.ApplyChanges(mov);

            // The reversal copies the original with the amount negated, for example 150 becomes
            // -150, netting to zero. It is dated now and booked to the current opening.
            var extorno = new MovimientoCaja
            {
                IDTipoMovimientoCaja = mov.IDTipoMovimientoCaja,
                IDTipoMedioPago = mov.IDTipoMedioPago,
                IDMoneda = mov.IDMoneda,
                IDCaja = mov.IDCaja,
                IDPlanPagos = mov.IDPlanPagos,
                IDTipoDocVale = mov.IDTipoDocVale,
                IDDocumento = mov.IDDocumento,
                Cotizacion = mov.Cotizacion,
                Monto = -mov.Monto,
                Manual = mov.Manual,
                Extornado = true,
                NroComprobante = mov.NroComprobante,
                Descripcion = StringUtils.IsNullOrWhiteSpace(descripcion) ? mov.Descripcion : descripcion + " | " + mov.Descripcion,
                FechaHora = DateTime.Now,
                IDArqueoApertura = apertura.Item1.ID
            };
            CreateMovimientoCaja(extorno, true);
            return extorno;
        }

        /// <summary>
        /// Quita un valor del arqueo.
        /// </summary>
        private void RemoveArqueoValor(ArqueoCajaDTO arqueo, ArqueoValorCajaDTO valor)
        {
            // The back-reference is cleared as well, so both sides of the relation agree.
            arqueo.Valores.Remove(valor);
            valor.ArqueoCaja = null;
        }

        #endregion

        #region Fidelizacion

        /// <summary>
        /// La tarjeta de fidelizacion de ese numero, de la empresa.
        /// </summary>
        internal FidelizacionCliente SearchTarjetaFidelizacion(long numero)
        {
            // Only non-deleted cards of the company are searched. Null is returned when no card
            // has that number.
            return Context.EmptyFidelizacionClienteSet
                          .Include(x => x.TarjetaFidelizacion)
                          .Include(x => x.ClienteRetail)
                          .Where(x => x.Numero == numero && !x.Borrado && x.TarjetaFidelizacion.IDEmpresa == Empresa.ID)
                          .FirstOrDefault();
        }

        /// <summary>
        /// La tarjeta de fidelizacion del cliente (NULL si no tiene).
        /// </summary>
        internal FidelizacionCliente GetTarjetaFidelizacion(ClienteRetail cliente)
        {
            if (cliente == null) throw new ArgumentNullException("cliente");

            return Context.EmptyFidelizacionClienteSet
                          .Include(x => x.TarjetaFidelizacion)
                          .Where(x => x.IDClienteRetail == cliente.ID && !x.Borrado && x.TarjetaFidelizacion.IDEmpresa == Empresa.ID)
                          .FirstOrDefault();
        }

        /// <summary>
        /// Puntos que vale un importe: se pasa a la moneda de la empresa y se aplica la tasa de la tarjeta.
        /// Los puntos que se generan son enteros.
        /// </summary>
        internal decimal ConvertMonedaToPuntos(decimal precio, EntityID<Moneda> moneda, TarjetaFidelizacion tarjeta, bool esGeneracionPuntos = false)
        {
            if (tarjeta == null) throw new ArgumentNullException("tarjeta");

            decimal importeML = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(precio, moneda, Empresa.Moneda.GetEntityID());
            // For example, 1234.50 in company currency at a rate of 0.01 is 12.345 points, which
            // becomes 12 when generating.
            decimal puntos = importeML * tarjeta.TasaConversionMLPuntos;
            // Generated points are floored to whole numbers, while queries keep the fraction.
            return esGeneracionPuntos ? Math.Floor(puntos) : puntos;
        }

        /// <summary>
        /// Importe, en la moneda de la empresa, que valen los puntos.
        /// </summary>
        internal decimal ConvertPuntosToMoneda(decimal puntos, TarjetaFidelizacion tarjeta)
        {
            if (tarjeta == null) throw new ArgumentNullException("tarjeta");

            // The result is rounded to CIFRAS_REDONDEO decimals.
            return Math.Round(puntos * tarjeta.TasaConversionPuntosML, CIFRAS_REDONDEO);
        }

        #endregion

        #region Tarjetas de credito

        /// <summary>
        /// Los pagos con tarjeta de ese documento de la validacion financiera.
        /// </summary>
        internal List<FacturaMedioPago> SearchMedioPagoTC(string docTransact)
        {
            // A blank document also throws ArgumentNullException.
            if (StringUtils.IsNullOrWhiteSpace(docTransact)) throw new ArgumentNullException("docTransact");

            return Context.EmptyFacturaMedioPagoSet
                          .Include(x => x.Factura)
                          .Include(x => x.TipoMedioPago)
                          .Where(x => x.TarjetaCreditoDocTransact == docTransact)
                          .ToList();
        }

        /// <summary>
        /// Si hay facturas suspendidas en la caja con pagos ya aprobados por la validacion financiera.
        /// </summary>
        internal bool AreFacturasSuspendidasTransact()
        {
            return Context.EmptyFacturaSet.FilterEmpresaAndBorrados(Empresa)
                          .Any(x => x.POS.IDCajaAcumula == this.Pos.IDCajaAcumula && x.Suspendida
                                 && x.MediosPago.Any(m => m.TarjetaCreditoDocTransact != null && m.TarjetaCreditoDocTransact != ""));
        }

        /// <summary>
        /// El pago con tarjeta, con su plan, promocion financiera, banco y factura.
        /// </summary>
        internal FacturaMedioPago GetMedioPagoTarjetaCredito(EntityID<FacturaMedioPago> id)
        {
            if (id == null) throw new ArgumentNullException("id");

            FacturaMedioPago fmp = Context.EmptyFacturaMedioPagoSet
                                          .Include(x => x.TipoMedioPago)
                                          .Include(x => x.Moneda)
                                          .Include(x => x.TarjetaCreditoPlanPagos)
                                          .Include(x => x.TarjetaCreditoPromocionFinanciera)
                                          .Include(x => x.TarjetaCreditoBanco)
                                          .Include(x => x.Factura)
                                          .Where(x => x.IDFacturaMediopago == id.ID)
                                          .FirstOrDefault();
            if (fmp == null)
                throw new EntityNotFoundException(typeof(FacturaMedioPago), id.ID);
            return fmp;
        }

        #endregion
        #region Monedas e impresion

        /// <summary>
        /// Las monedas con que se opera en la sucursal: la de la empresa y las que tienen cotizacion en la sucursal.
        /// </summary>
        internal List<Moneda> GetMonedasHabilitadasSucursal()
        {
            List<long> ids = Context.EmptyMonedaCotizacionSet
                                    .Where(x => x.IDSucursal == Sucursal.ID)
                                    .Select(x => x.IDMoneda)
                                    .Distinct()
                                    .ToList();
            // The company currency is always included, even without a quotation.
            ids.Add(Empresa.Moneda.ID);

            // Deleted currencies are left out, and the rest are sorted by name.
            return Context.EmptyMonedaSet.Where(x => ids.Contains(x.IDMoneda) && !x.Borrado).OrderBy(x => x.Nombre).ToList();
        }

        /// <summary>
        /// Imprime una pagina de prueba en la impresora de facturas del POS.
        /// </summary>
        internal void PrintTest()
        {
            var mapeo = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal)
                            .FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(Pos.IDTipoDocumentoFacturacionDefault), Pos.GetEntityID());
            // Without a printer name mapped for the POS's default invoice type, nothing is
            // printed.
            if (mapeo == null || StringUtils.IsNullOrWhiteSpace(mapeo.NombreImpresoraSistema))
                throw new BusinessException(Messages.ConfiguracionImpresoras_Error, ExceptionType.Configuration);

            using (var report = new DevExpress.XtraReports.UI.XtraReport())
            {
                report.DataSource = new List<object> { new { Sucursal = Sucursal.Nombre, POS = Pos.Descripcion, Usuario = CallerUser.NombreUsuario, Fecha = DateTime.Now } };
                report.CreateDocument();
                report.Print(mapeo.NombreImpresoraSistema);
            }
        }

        #endregion
    }
}
