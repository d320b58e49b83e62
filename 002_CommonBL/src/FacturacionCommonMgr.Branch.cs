/*
 * Billing helpers for the current company and branch: cash-register closing lookups, cash
 * movements, invoice reading, totals and due dates, payment plans, and saving receipts. SaveRecibo
 * ties several of them together. It checks the POS's open cash session, numbers the receipt
 * through DocumentoCommonMgr, applies payments to invoice instalments, then calls
 * CreateMovimientoCaja once per payment method. The methods only apply changes to the shared
 * Context and never call SaveChanges, so a caller must save the context afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr
    {
        /// <summary>
        /// Decimal places used by every Math.Round in the totals and instalment calculations below.
        /// </summary>
        private const int CIFRAS_REDONDEO = 2;

        #region Cajas

        /// <summary>
        /// El ultimo arqueo de la caja anterior a la fecha (del tipo dado, o de cualquiera si no se da), con sus valores, o NULL.
        /// </summary>
        public ArqueoCaja GetUltimoArqueoCajaAntesDeFecha(TipoArqueo? tipo, EntityID<Caja> caja, DateTime fecha)
        {
            if (caja == null)
                throw new ArgumentNullException("caja");

            // Only closings strictly before the given date are considered. Each closing's values
            // are loaded with their payment type and currency.
            var query = Context.EmptyArqueoCajaSet.Include(x => x.Valores[0].TipoMedioPago).Include(x => x.Valores[0].Moneda)
                .Where(x => x.IDCaja == caja.ID && x.Fecha < fecha);
            if (tipo.HasValue)
            {
                int t = (int)tipo.Value;
                query = query.Where(x => x.tTipoArqueo == t);
            }

            // When two closings have the same Fecha, the higher ID wins. Returns null if none
            // match.
            return query.OrderByDescending(x => x.Fecha).ThenByDescending(x => x.IDArqueoCaja).FirstOrDefault();
        }

        /// <summary>
        /// Da de alta un movimiento de la caja del POS: dentro de la apertura actual de la caja (o de la que el movimiento
        /// ya trae, si se indica) y con la cotizacion de su moneda en la sucursal.
        /// </summary>
        public void CreateMovimientoCaja(MovimientoCaja e, POS pos, bool useIDAperturaFromMovimiento)
        {
            if (e == null)
                throw new ArgumentNullException("e");
            if (pos == null)
                throw new ArgumentNullException("pos");

            // When the caller passes true, the movement keeps whatever IDArqueoApertura it already
            // has. Otherwise the POS must have an open session, or a warning BusinessException is
            // thrown.
            if (!useIDAperturaFromMovimiento)
            {
                Tuple<EntityID<ArqueoCaja>, DateTime> apertura = GetAperturaCajaActual(pos);
                if (apertura == null)
                    throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Warning);
                e.IDArqueoApertura = apertura.Item1.ID;
            }

            // IDCaja 0 means unset, and it is filled only if the POS has an accumulating cash box;
            // otherwise it stays 0.
            if (e.IDCaja == 0 && pos.IDCajaAcumula.HasValue)
                e.IDCaja = pos.IDCajaAcumula.Value;
            // DateTime.MinValue is treated as "no time given" and replaced with the current time.
            if (e.FechaHora == DateTime.MinValue)
                e.FechaHora = DateTime.Now;

            // A rate of 0 means "not given". Local currency gets 1; any other currency gets the
            // branch's buy (Compra) rate at the movement's time. If no rate exists, it falls back
            // to 1.
            if (e.Cotizacion == 0)
            {
                if (Empresa != null && Empresa.IDMonedaLocal == e.IDMoneda)
                    e.Cotizacion = 1;
                else
                {
                    // The rate is looked up for the manager's own Sucursal, not for the POS passed
                    // in.
                    MonedaCotizacion mc = GetCotizacionMoneda(new EntityID<Sucursal>(Sucursal.IDSucursal), new EntityID<Moneda>(e.IDMoneda), e.FechaHora);
                    e.Cotizacion = mc == null ? 1 : mc.Compra;
                }
            }

            // The movement is only attached to the context here; it is persisted when the caller
            // saves the context.
            Context.ApplyChanges(e);
        }

        #endregion

        #region Facturas

        /// <summary>
        /// Los datos de la factura (con sus lineas, articulos, medios de pago y cliente) para imprimir a partir de ella.
        /// </summary>
        public FacturaSelectionData GetFactura(EntityID<Factura> facturaID)
        {
            if (facturaID == null)
                throw new ArgumentNullException("facturaID");

            // The include paths pull in the lines with SKU, size, product and barcodes, plus
            // payment methods with their type and currency, so the selection data can be built
            // without further loads.
            Factura factura = Context.EmptyFacturaSet
                .Include("TipoDocumento").Include("Cliente").Include("Moneda").Include("Empresa").Include("POS")
                .Include("Lineas.SKUEmpresa.SKU.Talle").Include("Lineas.SKUEmpresa.ProductoEmpresa.Producto").Include("Lineas.SKUEmpresa.CodigosBarras")
                .Include("MediosPago.TipoMedioPago").Include("MediosPago.Moneda")
                .Where(x => x.IDDocumento == facturaID.ID)
                .FirstOrDefault();
            if (factura == null)
                throw new EntityNotFoundException(typeof(Factura), facturaID.ID);

            // The shared builder makes the DTO, and the suspension flag and print date are copied
            // on top of it.
            FacturaSelectionData ret = CommonFacade.CrearFacturaSelectionData(factura);
            ret.Suspendida = factura.Suspendida;
            ret.FechaImpresion = factura.FechaImpresion;
            return ret;
        }

        /// <summary>
        /// Las facturas suspendidas de la sucursal, del tipo de documento y la moneda dados, para reanudarlas.
        /// </summary>
        public List<FacturaSelectionData> GetFacturasForReaundacion(TipoDocumento tipoDocumento, Moneda moneda)
        {
            if (tipoDocumento == null)
                throw new ArgumentNullException("tipoDocumento");
            if (moneda == null)
                throw new ArgumentNullException("moneda");

            // IDs are copied to locals so the query compares plain values.
            long idSucursal = Sucursal.IDSucursal;
            long idTipoDocumento = tipoDocumento.IDTipoDocumento;
            long idMoneda = moneda.IDMoneda;

            // Only non-deleted suspended invoices of this branch, document type and currency are
            // returned, newest first. An anonymous projection fetches just the listed columns.
            var facturas = Context.EmptyFacturaSet
                .Where(x => x.Suspendida && !x.Borrado && x.IDSucursal == idSucursal
                         && x.IDTipoDocumento == idTipoDocumento && x.IDMoneda == idMoneda)
                .OrderByDescending(x => x.FechaDocumento)
                .Select(x => new
                {
                    x.IDDocumento,
                    x.FechaDocumento,
                    x.SerieInterna,
                    x.NumeroInterno,
                    x.IDCliente,
                    Cliente = x.Cliente.Nombre,
                    x.Observaciones,
                    x.CometariosPendiente,
                    x.Monto,
                    x.TotalFinalIVAIncl
                }).ToList();

            // Mapping happens in memory. Observaciones shows the pending comment when it is not
            // blank, and otherwise the regular remarks. The currency code and name come from the
            // parameter, since the filter guarantees every row uses it.
            return facturas.Select(x => new FacturaSelectionData()
            {
                ID = x.IDDocumento,
                Referencia = x.IDDocumento,
                FechaDocumento = x.FechaDocumento,
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno,
                IDCliente = x.IDCliente,
                ClienteString = x.Cliente,
                Observaciones = StringUtils.IsNullOrWhiteSpace(x.CometariosPendiente) ? x.Observaciones : x.CometariosPendiente,
                MonedaCodigo = moneda.Codigo,
                MonedaNombre = moneda.Nombre,
                Monto = x.Monto,
                TotalFinalIVAIncl = x.TotalFinalIVAIncl
            }).ToList();
        }

        /// <summary>
        /// Calcula los totales de la factura a partir de sus lineas (y, si se pide, antes el total de cada linea:
        /// precio con IVA por cantidad, con los descuentos de la linea) y del descuento de la factura.
        /// </summary>
        public void CalculateFacturaTotals(Factura factura, bool recalcularLineas)
        {
            if (factura == null)
                throw new ArgumentNullException("factura");

            // Line total is the tax-included price reduced by the line's combined discount
            // percent. For example, 100.00 at 15 gives 85.00.
            if (recalcularLineas)
                foreach (FacturaLinea l in factura.Lineas)
                    l.TotalLinea = Math.Round(l.PrecioLineaImpuestoInc * (1 - l.DescuentoUsuarioYPromoReglas / 100), CIFRAS_REDONDEO);

            // dtoUsuario is the user's share of the invoice discount, and dtoFactura is the
            // combined user plus promotion discount, both as fractions. For example, 10% combined
            // with 4% from the user leaves 6% for promotions.
            decimal dtoUsuario = (decimal)factura.Descuento / 100;
            decimal dtoFactura = factura.DescuentoUsuarioYPromoReglas / 100;
            factura.DescuentoTotalPorcentaje = (double)factura.DescuentoUsuarioYPromoReglas;

            decimal bruto = factura.Lineas.Sum(x => x.PrecioLineaImpuestoInc);
            decimal brutoSinIVA = factura.Lineas.Sum(x => x.ImporteLinea);
            decimal lineas = factura.Lineas.Sum(x => x.TotalLinea);
            decimal lineasSinIVA = factura.Lineas.Sum(x => x.TotalLinea - x.TotalImpuesto);
            // Tax is discounted and rounded once per tax group and then summed, so rounding
            // happens per rate rather than per line.
            decimal impuestos = factura.Lineas.GroupBy(x => x.Impuesto)
                .Sum(g => Math.Round(g.Sum(x => x.TotalImpuesto) * (1 - dtoFactura), CIFRAS_REDONDEO));

            // Monto is the sum of lines before the invoice-level discount.
            factura.Monto = Math.Round(lineas, CIFRAS_REDONDEO);
            factura.TotalFinalIVAIncl = Math.Round(lineas * (1 - dtoFactura) + factura.Recargo + factura.Redondeo, CIFRAS_REDONDEO);
            factura.TotalImpuestos = impuestos;
            // Net is total minus taxes, so any surcharge or rounding ends up inside the net
            // amount.
            factura.TotalNeto = factura.TotalFinalIVAIncl - factura.TotalImpuestos;
            factura.TotalDescuentos = Math.Round(bruto - lineas * (1 - dtoFactura), CIFRAS_REDONDEO);
            factura.TotalDescuentosSinIVA = Math.Round(brutoSinIVA - lineasSinIVA * (1 - dtoFactura), CIFRAS_REDONDEO);
            // The user and promotion parts of the invoice discount are split by their percentages,
            // computed on the lines both without tax and with tax.
            factura.DescuentoTotalUsuarioSinIVA = Math.Round(lineasSinIVA * dtoUsuario, CIFRAS_REDONDEO);
            factura.DescuentoTotalPromoReglasSinIVA = Math.Round(lineasSinIVA * (dtoFactura - dtoUsuario), CIFRAS_REDONDEO);
            factura.DescuentoTotalPromoReglasIVAInc = Math.Round(lineas * (dtoFactura - dtoUsuario), CIFRAS_REDONDEO);
        }

        /// <summary>
        /// Genera los vencimientos de la factura de compra segun sus terminos de pago: cada termino reparte su monto
        /// en sus cuotas, una cada tantos dias entre cuotas (los dias de vencimiento del termino repartidos en sus cuotas).
        /// Lo ya pagado se imputa a las primeras cuotas.
        /// </summary>
        public void GenerarVencimientosFacturaCompra(Factura factura, decimal montoPagado)
        {
            if (factura == null)
                throw new ArgumentNullException("factura");

            // Existing due dates are cleared first. ToList makes a copy so the collection can be
            // modified while looping.
            foreach (FacturaVencimiento v in factura.Vencimientos.ToList())
                factura.Vencimientos.Remove(v);

            // Terms whose TerminoPago isn't loaded are fetched in a single query. An ID missing
            // from the result makes the dictionary indexer throw.
            List<long> idsTerminos = factura.TerminosPago.Where(x => x.TerminoPago == null).Select(x => x.IDTerminoPago).ToList();
            var terminos = Context.EmptyTerminoPagoSet.Where(x => idsTerminos.Contains(x.IDTerminoPago)).ToList().ToDictionary(x => x.IDTerminoPago);

            decimal pagoRestante = montoPagado;
            var vencimientos = new List<FacturaVencimiento>();
            foreach (FacturaTerminoPago ftp in factura.TerminosPago)
            {
                TerminoPago tp = ftp.TerminoPago ?? terminos[ftp.IDTerminoPago];
                // A term with zero or negative instalments is treated as a single instalment.
                int cuotas = tp.CantidadVencimientos > 0 ? tp.CantidadVencimientos : 1;
                // The last instalment absorbs the rounding difference. For example, 100.00 over 3
                // gives 33.33, 33.33 and 33.34.
                decimal montoCuota = Math.Round(ftp.Monto / cuotas, CIFRAS_REDONDEO);

                for (int i = 0; i < cuotas; i++)
                {
                    decimal monto = i == cuotas - 1 ? ftp.Monto - montoCuota * (cuotas - 1) : montoCuota;
                    // The amount already paid is used up in order of terms and then instalments.
                    // For example, 50.00 fully pays 33.33, puts 16.67 on the second instalment and
                    // nothing on the third.
                    decimal pago = Math.Min(pagoRestante, monto);
                    pagoRestante -= pago;

                    vencimientos.Add(new FacturaVencimiento()
                    {
                        Monto = monto,
                        MontoPago = pago,
                        FechaVencimiento = factura.FechaDocumento.Date.AddDays((i + 1) * tp.DiasEntreCuotas),
                        FechaSaldado = pago == monto ? factura.FechaDocumento : (DateTime?)null,
                        IDSucursalEmision = Sucursal.IDSucursal,
                        ActiveForReplication = true
                    });
                }
            }

            // Numbering runs across all terms by due date, so Cuota and TotalCuotas span the whole
            // invoice. OrderBy is stable, so equal dates keep their generation order.
            int nro = 1;
            foreach (FacturaVencimiento v in vencimientos.OrderBy(x => x.FechaVencimiento))
            {
                v.Cuota = nro++;
                v.TotalCuotas = vencimientos.Count;
                factura.Vencimientos.Add(v);
            }
        }

        #endregion

        #region Planes de pago

        /// <summary>
        /// Los planes de pago habilitados en la sucursal, con su tarjeta.
        /// </summary>
        public List<PlanPagos> GetPlanesPagoSucursal(EntityID<Sucursal> idSucursal)
        {
            if (idSucursal == null)
                throw new ArgumentNullException("idSucursal");

            long id = idSucursal.ID;
            // Filtering runs in the database. Sorting by card name (empty when there is no card)
            // and then by instalments happens in memory after ToList.
            return Context.EmptyPlanPagosSet.Include(x => x.TarjetaCredito)
                .Where(x => !x.Borrado && x.Sucursales.Any(s => s.IDSucursal == id))
                .ToList()
                .OrderBy(x => x.TarjetaCredito != null ? x.TarjetaCredito.Nombre : "").ThenBy(x => x.Cuotas).ToList();
        }

        #endregion

        #region Recibos

        /// <summary>
        /// Guarda un recibo nuevo: lo numera (salvo los manuales, que traen su numero), le agrega los medios de pago,
        /// imputa lo pagado a los vencimientos y, si se cobra en un POS, lo deja en la apertura actual de su caja
        /// con un movimiento de caja por cada medio de pago.
        /// </summary>
        public void SaveRecibo(Recibo recibo, EntityID<POS> posID, List<ReciboMedioPago> mediosDePago)
        {
            if (recibo == null)
                throw new ArgumentNullException("recibo");

            // If the document type isn't loaded, Single throws unless exactly one type has that
            // ID.
            TipoDocumento tipoDoc = recibo.TipoDocumento ?? Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == recibo.IDTipoDocumento);

            POS pos = null;
            // Receipts taken at a POS require that POS to exist and to have an open cash session.
            // The receipt is then tied to that session.
            if (posID != null)
            {
                pos = Context.EmptyPOSSet.Where(x => x.IDPOS == posID.ID).FirstOrDefault();
                if (pos == null)
                    throw new EntityNotFoundException(typeof(POS), posID.ID);

                Tuple<EntityID<ArqueoCaja>, DateTime> apertura = GetAperturaCajaActual(pos);
                if (apertura == null)
                    throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Warning);

                recibo.IDPOS = pos.IDPOS;
                recibo.IDArqueoApertura = apertura.Item1.ID;
            }

            // Newness is read before ApplyChanges, because it decides both numbering and cash
            // movements.
            bool nuevo = recibo.IsNewEntity();
            if (nuevo)
            {
                recibo.IDEmpresa = Empresa.IDEmpresa;
                recibo.IDSucursal = Sucursal.IDSucursal;
                recibo.IDSucursalRecibo = Sucursal.IDSucursal;
                // An already assigned collector is kept; otherwise the calling user becomes the
                // collector.
                recibo.IDUsuarioCobrador = recibo.IDUsuarioCobrador ?? CallerUser.IDUsuario;
                if (recibo.FechaDocumento == DateTime.MinValue)
                    recibo.FechaDocumento = CommonFacade.FechaActual();

                // Manual document types keep the series and number the receipt already carries.
                if (!tipoDoc.Manual)
                {
                    SerieNumero numero = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                        .GetNextNumeroTipoDocumento(new EntityID<TipoDocumento>(tipoDoc.IDTipoDocumento), new EntityID<Sucursal>(Sucursal.IDSucursal));
                    recibo.SerieInterna = numero.Serie;
                    recibo.NumeroInterno = numero.Numero;
                }
            }

            // Only payment methods not already in the receipt's collection are added, so passing
            // the same list twice adds no duplicates.
            if (mediosDePago != null)
                foreach (ReciboMedioPago mp in mediosDePago.Where(x => !recibo.MediosPago.Contains(x)))
                    recibo.MediosPago.Add(mp);

            // Only new payments that point to an instalment are applied. An instalment becomes
            // settled at the receipt date once its paid amount reaches its amount. First throws if
            // the instalment is missing.
            foreach (ReciboVencimientoPago pago in recibo.VencimientosPagos.Where(x => x.IsNewEntity() && x.IDVencimiento.HasValue))
            {
                long idVencimiento = pago.IDVencimiento.Value;
                FacturaVencimiento vencimiento = Context.FacturaVencimientoSet.Where(x => x.IDFacturaVencimiento == idVencimiento).First();
                vencimiento.MontoPago += pago.MontoPago;
                if (vencimiento.MontoPago >= vencimiento.Monto)
                    vencimiento.FechaSaldado = recibo.FechaDocumento;
                Context.ApplyChanges<FacturaVencimiento>(vencimiento);
            }

            // A total of 0 means it is derived from the payment methods.
            if (recibo.MontoTotal == 0)
                recibo.MontoTotal = recibo.MediosPago.Sum(x => x.Monto);
            // For example, a total of 1000 with 600 applied to instalments leaves 400 pending.
            recibo.MontoPendienteAsignar = recibo.MontoTotal - recibo.VencimientosPagos.Sum(x => x.MontoPago);

            Context.ApplyChanges<Recibo>(recibo);

            // Cash movements are only created for new receipts taken at a POS with an accumulating
            // box, and only when the document type defines a movement type.
            if (nuevo && pos != null && pos.IDCajaAcumula.HasValue && tipoDoc.IDTipoMovimientoCaja.HasValue)
            {
                // Payment methods without a currency or a payment type produce no movement.
                foreach (ReciboMedioPago mp in recibo.MediosPago.Where(x => x.IDMoneda.HasValue && x.IDTipoMedioPago.HasValue))
                {
                    // Passing true reuses the receipt's session instead of looking it up again.
                    // Cotizacion is left at 0, so CreateMovimientoCaja resolves the rate.
                    CreateMovimientoCaja(new MovimientoCaja()
                    {
                        IDTipoMovimientoCaja = tipoDoc.IDTipoMovimientoCaja.Value,
                        Descripcion = "",
                        IDCaja = pos.IDCajaAcumula.Value,
                        IDMoneda = mp.IDMoneda.Value,
                        Monto = mp.GetMontoSigned(),
                        IDTipoMedioPago = mp.IDTipoMedioPago.Value,
                        Documento = recibo,
                        FechaHora = DateTime.Now,
                        IDArqueoApertura = recibo.IDArqueoApertura
                    }, pos, true);
                }
            }
        }

        #endregion
    }
}
