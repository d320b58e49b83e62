/*
 * Builds the accounting entry for one cash-register closing. It checks that the branch has
 * auxiliary and cost-center numbers, creates an AsientoContable keyed by the closing ID, the
 * opening date and the branch code, and then adds lines section by section from data tied to the
 * opening arqueo. Invoice lines are loaded once and reused for the sales, sales IVA and discount
 * lines. Cash movements, roundings and surcharges, vouchers, credit invoices and receipts each add
 * their own lines. The entry is then netted, may get exchange-difference lines, is rounded to two
 * decimals and may get a balancing rounding line before it is returned.
 */
using MileLio.AsientosCommon;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Common.BL
{
    partial class AsientosMgr : BLManager
    {
        /// <summary>
        /// All configuration lists come from the caller and are only read here. cierreCaja supplies
        /// the till, the branch and the entry ID, and apertura supplies the date and the ID that
        /// every query filters on. Any missing account or configuration throws BusinessException,
        /// so no partial entry is returned.
        /// </summary>
        private MileLio.AsientosCommon.AsientoContable GenerarAsiento(List<Moneda> Monedas, ConfiguracionContableEmpresa confContEmpresa, List<ConfiguracionContableTarjetaCredito> confContTC,
            List<ConfiguracionContableUnidadGestion> confContUG, List<TipoMovimientoCajaEmpresa> confContMovCaja, List<TipoMedioPagoEmpresa> confContTipoMedioPago, List<ConfiguracionContableVale> confContVale,
            List<ImpuestoEmpresa> confContImpuesto, List<ConfContableEmpresaGen> confContEmpresaGen, Impuesto ImpuestoIvaLocal, List<UnidadGestion> unidadesGestionAll, ArqueoCaja cierreCaja, ArqueoCaja apertura, 
            List<string> cuentasANetear, Moneda monedaLocal, int maxDifRedondeoInternoAutomatico)
        {
            // Both branch codes are checked before any query runs. A closing whose branch lacks
            // either code fails at once instead of producing lines without those codes.
            if (cierreCaja.Caja.Sucursal.Cont_Nro_Aux.IsNullOrWhiteSpace())
                throw new BusinessException(StringUtils.FormatString("No se configuró el número auxiliar de la sucursal {0}", cierreCaja.Caja.Sucursal.Nombre));
            if (cierreCaja.Caja.Sucursal.Cont_Nro_CC.IsNullOrWhiteSpace())
                throw new BusinessException(StringUtils.FormatString("No se configuró el número centro de costos de la sucursal {0}", cierreCaja.Caja.Sucursal.Nombre));

            // The sale lines queried next cover every non-suspended invoice of this opening,
            // ordered by invoice ID. They are projected to plain values in one round trip, and the
            // sales, IVA and discount sections below reuse that single list.
            AsientoContable asiento = new AsientoContable(cierreCaja.ID, apertura.Fecha, cierreCaja.Caja.Sucursal.Codigo);
            
            // Facturas

            var lineasVtas = Context.FacturaLineaSet
                .Where(x => x.Factura.IDArqueoApertura == apertura.ID && x.Factura.Suspendida == false)
                .OrderBy(x => x.IDFacura)
                .Select(x => new
                {
                    IDUnidadGestion = x.SKUEmpresa.ProductoEmpresa.Producto.IDUnidadGestion,
                    UnidadGestionNombre = x.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion.Nombre,
                    CuentaContableVentas = x.SKUEmpresa.ProductoEmpresa.CuentaContableVentas,
                    IDCalidad = x.SKUEmpresa.IDCalidad,
                    CodigoCalidad = x.SKUEmpresa.Calidad.Codigo,
                    PrecioUnitario = x.PrecioUnitario,
                    EsSaldo = x.EsSaldo,
                    Cantidad = x.Cantidad,
                    IDMoneda = x.Factura.IDMoneda,
                    _DescuentoLineaUsuario = x.Descuento,
                    _DescuentoLineaPromos = x.DescuentoPromoReglas,
                    _DescuentoUsuarioFactura = x.Factura.Descuento,
                    _DescuentoPromoReglasFactura = x.Factura.DescuentoPromoReglas,
                    _DescuentoTotalPromoFinancierasIVAIncFactura = x.Factura.DescuentoTotalPromoFinancierasIVAInc,
                    TotalLinea = x.TotalLinea,
                    ImpuestoTasa = x.Impuesto,
                    ValorCotizacion = x.Factura.ValorCotizacion,
                    TipoDocumento_EsDevolucion = x.Factura.TipoDocumento.EsDevolucion,
                    IDImpuestoIVA = x.IDImpuestoIVA,
                    IDFacura = x.IDFacura
                }).ToList();

            // For each invoice, the IVA-inclusive financial-promotion discount is divided by the
            // sum of its line totals after the invoice-level discounts, and the ratio is rounded
            // to 4 decimals. For example, a discount of 50 over lines worth 1000 gives 0.05. When
            // the sum is zero the ratio is 0, so there is no division by zero. The financial
            // discount is an invoice field and part of the key, so each invoice forms one group.
            var DescuentosFinancierosFacturas = lineasVtas
                .GroupBy(fl => new { fl.IDFacura, fl._DescuentoTotalPromoFinancierasIVAIncFactura })
                .Select(g => new
                {
                    IDFacura = g.Key.IDFacura,
                    DescuentosFinancierosFacturasSobreArticulos = g.Sum(x => x.TotalLinea * (1 - Factura.MultipicarDescuentos((decimal)x._DescuentoPromoReglasFactura, (decimal)x._DescuentoUsuarioFactura) / 100)) != 0
                        ? Math.Round(g.Key._DescuentoTotalPromoFinancierasIVAIncFactura / g.Sum(x => x.TotalLinea * (1 - Factura.MultipicarDescuentos((decimal)x._DescuentoPromoReglasFactura, (decimal)x._DescuentoUsuarioFactura) / 100)), 4)
                        : 0
                }).ToList();

            // Pairs each sale line with its invoice's ratio. Every line's invoice appears in
            // DescuentosFinancierosFacturas because both lists come from lineasVtas, so
            // FirstOrDefault finds the value rather than defaulting to 0.
            var lineasVtasExt = lineasVtas.Select(x => new
            {
                Linea = x,
                DescuentosFinancierosFacturasSobreArticulos = DescuentosFinancierosFacturas
                    .Where(d => d.IDFacura == x.IDFacura)
                    .Select(d => d.DescuentosFinancierosFacturasSobreArticulos)
                    .FirstOrDefault()
            }).ToList();

            // Receives the same asiento and configuration, so its lines are added before the
            // sections below. They later take part in the same netting, balancing and rounding.
            AgregarLineasAsientoRendicion(confContTC, confContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, apertura, cierreCaja, asiento, confContEmpresa, ImpuestoIvaLocal);

            // Movimientos de Caja
            var movDeCaja = Context.EmptyMovimientoCajaSet
                .Where(x => x.IDArqueoApertura == apertura.ID).ToList();

            // movDeCaja holds every cash movement of this opening and is kept for the
            // voided-receipt and exchange-difference steps at the end. elementos narrows the
            // movements to this till: DIF_CAJA movements, plus manual movements whose type has a
            // positive sign.
            var elementos = Context.EmptyMovimientoCajaSet
                .Where(x => x.IDCaja == cierreCaja.IDCaja && (x.TipoMovimientoCaja.Codigo == "DIF_CAJA" || (x.Manual && x.TipoMovimientoCaja.tSigno == (int)Signo.Positivo)) && x.IDArqueoApertura == apertura.ID).ToList();

            foreach (var mov in elementos)
            {
                // Takes the first configuration for the movement type that belongs to this branch,
                // or a branch-less configuration when the branch has CompruebaSeriesYNumeraciones
                // set. The list order decides which one wins if both kinds match. The single & and
                // | operate on booleans, so every operand is evaluated, but the result is the same
                // as with && and ||.
                var TipoMovimientoCajaEmpresa = confContMovCaja.Where(x => x.TipoMovimientoCaja.ID == mov.TipoMovimientoCaja.ID & ((x.IDSucursal == cierreCaja.Caja.Sucursal.ID) |
                    ((x.IDSucursal == null) && (cierreCaja.Caja.Sucursal.CompruebaSeriesYNumeraciones)))).FirstOrDefault();

                // A missing configuration and a configuration without an account fail the same
                // way, and the message names the movement type and its currency.
                if (TipoMovimientoCajaEmpresa == null || TipoMovimientoCajaEmpresa.CuentaContable == null)
                    throw new BusinessException("No se encontró la cuenta contable para el Tipo de Movimiento de Caja " + mov.TipoMovimientoCaja + " en Moneda " + mov.Moneda);
                
                AsientoContableLN Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal , TipoMovimientoCajaEmpresa.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                
                Linea.Comentarios = mov.TipoMovimientoCaja.Nombre + " " + mov.Descripcion;
                // The side comes from MontoConSigno, while the amount uses Math.Abs of Monto, so a
                // negative signed movement becomes a positive debit.
                Linea.EsDebe = (mov.MontoConSigno < 0);
                Linea.CodMoneda = mov.Moneda.Codigo;
                Linea.ImporteMO = Math.Abs(mov.Monto);
                // The local-currency amount is the original amount times the movement's own rate.
                // For example, 10 at a rate of 40 gives 400.
                Linea.ImporteML = Linea.ImporteMO * mov.Cotizacion;
                // Movements with a zero amount add no line.
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);
            }

            // Redondeos y Recargos
            var redondeosRecargos = Context.EmptyFacturaSet
                .Where(x => x.IDArqueoApertura == apertura.ID && x.Suspendida == false && (x.Redondeo != 0 || x.Recargo != 0))
                .Select(x => new
                {
                    Redondeo = x.Redondeo,
                    Recargo = x.Recargo,
                    IDMoneda = x.IDMoneda,
                    ValorCotizacion = x.ValorCotizacion,
                    EsDevolucion = x.TipoDocumento.EsDevolucion
                }).ToList();

            // Each non-suspended invoice of this opening that has a non-zero Redondeo or Recargo
            // is split here into a net amount and an IVA amount, using the local IVA rate.
            foreach (var rdn in redondeosRecargos)
            {
                // First throws when the invoice's currency is not in Monedas, so every currency
                // used must be passed in.
                Moneda moneda = Monedas.Where(x => x.ID == rdn.IDMoneda).First();
                // The IVA account has to be configured for the local IVA tax in the invoice's
                // currency. Rounding IVA and surcharge IVA both post to this account.
                ImpuestoEmpresa impuestoIva = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == ImpuestoIvaLocal.ID && x.IDMoneda == rdn.IDMoneda);
                if (impuestoIva == null)
                    throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", ImpuestoIvaLocal.Tasa, moneda.Nombre));

                CuentaContable cuentaRedondeos = GetCuentaGen(confContEmpresaGen, TipoCuentaContableGeneral.RedondeosVentaPOS, moneda, true);
                CuentaContable cuentaRecargos = GetCuentaGen(confContEmpresaGen, TipoCuentaContableGeneral.RecargosVentaPOS, moneda, true);
                decimal tasaIva = (decimal)ImpuestoIvaLocal.Tasa;
                // Returns invert the sign, so a positive rounding on a return ends up on the
                // opposite side.
                int signo = rdn.EsDevolucion ? -1 : 1;

                // Takes the IVA out of an IVA-inclusive amount. With Redondeo 1.22 and a rate of
                // 22, the net is 1.22 / 1.22 = 1.00 and the IVA is 0.22.
                decimal redondeoNeto = rdn.Redondeo * signo / (1 + tasaIva / 100);
                decimal redondeoIva = redondeoNeto * tasaIva / 100;

                AsientoContableLN Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, cuentaRedondeos, confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "Redondeos";
                // A positive net rounding on a sale is a credit, and a negative one is a debit.
                Linea.EsDebe = redondeoNeto < 0;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = Math.Abs(redondeoNeto);
                Linea.ImporteML = Linea.ImporteMO * rdn.ValorCotizacion;
                // Zero parts are skipped, so an invoice that has only a rounding adds no surcharge
                // lines.
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);

                // The same Linea variable is reused, but each new AsientoContableLN is a separate
                // object, so lines already added stay unchanged.
                Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, impuestoIva.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "IVA Redondeos " + ImpuestoIvaLocal.Tasa.ToString("G0");
                Linea.EsDebe = redondeoIva < 0;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = Math.Abs(redondeoIva);
                Linea.ImporteML = Linea.ImporteMO * rdn.ValorCotizacion;
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);

                // Same split as the rounding. A surcharge of 12.2 at 22% gives a net of 10 and IVA
                // of 2.2.
                decimal recargoNeto = rdn.Recargo * signo / (1 + tasaIva / 100);
                decimal recargoIva = recargoNeto * tasaIva / 100;

                Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, cuentaRecargos, confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "Recargos";
                Linea.EsDebe = recargoNeto < 0;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = Math.Abs(recargoNeto);
                Linea.ImporteML = Linea.ImporteMO * rdn.ValorCotizacion;
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);

                Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, impuestoIva.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "IVA Recargos " + ImpuestoIvaLocal.Tasa.ToString("G0");
                Linea.EsDebe = recargoIva < 0;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = Math.Abs(recargoIva);
                Linea.ImporteML = Linea.ImporteMO * rdn.ValorCotizacion;
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);
            }

            // Ventas
            foreach (var lineaVta in lineasVtas)
            {
                // Each sale line posts its gross amount, price times quantity. Discounts and their
                // IVA are posted separately in the Descuentos section below.
                Moneda moneda = Monedas.Where(x => x.ID == lineaVta.IDMoneda).First();
                CuentaContable cuentaVentas = lineaVta.CuentaContableVentas;
                string nombreCuentaVentas = null;
                // A product's own sales account takes priority. Only without one is the account
                // taken from the management-unit configuration of this branch, which depends on
                // quality, IVA tax and the saldo flag.
                if (cuentaVentas == null)
                {
                    UnidadGestion ug = unidadesGestionAll.Where(z => z.ID == lineaVta.IDUnidadGestion).First();
                    // The fallback needs an IVA tax ID to find the configuration, so lines without
                    // one stop the process here.
                    if (!lineaVta.IDImpuestoIVA.HasValue)
                        throw new ErrorDeProgramacionException("Modulo no preparado para Facturas que no calculan impuestos");
                    var conf = confContUG.Where(x => x.IDSucursal == cierreCaja.Caja.Sucursal.ID).ToList();
                    ConfiguracionContableUnidadGestion confUG = GetConfiguracionUG(ug, new EntityID<Calidad>(lineaVta.IDCalidad), new EntityID<Impuesto>(lineaVta.IDImpuestoIVA.Value), lineaVta.EsSaldo, conf);
                    if (confUG == null)
                        throw new BusinessException(StringUtils.FormatString("No se encontró la configuración contable para la Unidad de Gestión {0}, Calidad {1} , Saldo: {2}, Impuesto {3}, Moneda {4} ", ug.Nombre, Context.EmptyCalidadSet.Where(x => x.IDCalidad == lineaVta.IDCalidad).Select(x => x.Nombre).FirstOrDefault(), lineaVta.EsSaldo ? "SI" : "NO", lineaVta.ImpuestoTasa, moneda.Nombre));
                    cuentaVentas = confUG.CuentaContable;
                    // The comment line names the unit, quality, a (S) mark for saldo and the IVA
                    // rate, for example "Vtas :X Calidad: A(S) IVA: 22".
                    nombreCuentaVentas = "Vtas :" + lineaVta.UnidadGestionNombre + " Calidad: " + lineaVta.CodigoCalidad + (lineaVta.EsSaldo ? "(S)" : "") + " IVA: " + lineaVta.ImpuestoTasa.ToString("G0");
                }
                else
                    nombreCuentaVentas = cuentaVentas.Nombre;

                AsientoContableLN Linea = new AsientoContableLN();
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, cuentaVentas, confContEmpresa.NombreAuxiliarSucursales);
                // A sale with positive quantity, or a return with negative quantity, is a credit.
                // Any other case is a debit. For example, a return with quantity 2 posts to debe.
                Linea.EsDebe = !((lineaVta.Cantidad > 0 && !lineaVta.TipoDocumento_EsDevolucion) || (lineaVta.Cantidad < 0 && lineaVta.TipoDocumento_EsDevolucion));
                Linea.Comentarios = nombreCuentaVentas;
                Linea.CodMoneda = moneda.Codigo;
                // The amount is recorded as a positive value. The side chosen above already
                // carries the sign. Unlike the other sections, a zero amount still adds a line.
                decimal montoVenta = lineaVta.PrecioUnitario * (decimal)lineaVta.Cantidad;
                Linea.ImporteMO = Math.Abs(montoVenta);
                Linea.ImporteML = Math.Abs(montoVenta) * lineaVta.ValorCotizacion;
                asiento.Lineas.Add(Linea);
            }

            // IVA Ventas
            var impuestosVentas = lineasVtas
                .GroupBy(fl => new { fl.IDMoneda, fl.IDImpuestoIVA, fl.TipoDocumento_EsDevolucion, fl.ValorCotizacion, fl.ImpuestoTasa })
                .Select(g => new
                {
                    IDMoneda = g.Key.IDMoneda,
                    ValorCotizacion = g.Key.ValorCotizacion,
                    IDImpuestoIVA = g.Key.IDImpuestoIVA,
                    ImpuestoTasa = g.Key.ImpuestoTasa,
                    Total = g.Sum(x => x.PrecioUnitario * (decimal)x.Cantidad * (x.ImpuestoTasa / 100) * (x.TipoDocumento_EsDevolucion ? -1 : 1))
                }).ToList();

            // Sales IVA is grouped by currency, tax, return flag, rate and tax rate. Each group
            // totals price × quantity × rate / 100, negated for returns. For example, 100 × 3 at
            // 22% gives 66, and as a return -66, which posts to debe.
            foreach (var impuesto in impuestosVentas)
            {
                AsientoContableLN Linea = new AsientoContableLN();
                // The line is added before it is filled in. If either check below throws, the
                // whole method fails, so the half-filled line is never returned.
                asiento.Lineas.Add(Linea);
                Moneda moneda = Monedas.Where(x => x.ID == impuesto.IDMoneda).First();
                Linea.EsDebe = impuesto.Total < 0;
                if (!impuesto.IDImpuestoIVA.HasValue)
                    throw new BusinessException("Error: Línea de Factura con IDImpuestoIVA en NULL");
                ImpuestoEmpresa impuestoEmpresa = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == impuesto.IDImpuestoIVA && x.IDMoneda == impuesto.IDMoneda);
                if (impuestoEmpresa == null)
                    throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", impuesto.ImpuestoTasa, Monedas.Single(x => x.ID == impuesto.IDMoneda).Nombre));
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal, impuestoEmpresa.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "IVA Ventas " + impuesto.ImpuestoTasa.ToString("G0");
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = Math.Abs(impuesto.Total);
                Linea.ImporteML = Linea.ImporteMO * impuesto.ValorCotizacion;
            }

            // Vales Vendidos y  Vales AutoGenerados
            var valesIn = Context.EmptyFacturaSet.Include(x => x.ValeVendido).Include(x => x.ValeAutoGenerado)
                .Where(x => (x.IDValeAutoGenerado != null || x.IDValeVendido != null) && x.IDArqueoApertura == apertura.ID && x.Suspendida == false)
                .Select(x => new
                {
                    ValeAutoGenerado = x.ValeAutoGenerado,
                    ValeVendido = x.ValeVendido,
                    ValorCotizacion = x.ValorCotizacion,
                    IDMoneda = x.IDMoneda,
                    EsDevolucion = x.TipoDocumento.EsDevolucion,
                    TotalDescuentosIvaInc = x.TotalDescuentosSinIVA
                }).ToList();

            foreach (var vale in valesIn)
            {
                if (vale.ValeAutoGenerado != null)
                {
                    // Each voucher adds two lines, its account line and its IVA line, both built
                    // by helpers that take the invoice's rate and return flag.
                    asiento.Lineas.Add(GetLineaAsientoVale(vale.ValeAutoGenerado, Monedas, confContVale, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                    asiento.Lineas.Add(GetLineaAsientoValeIVA(vale.ValeAutoGenerado, Monedas, confContImpuesto, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                }
                if (vale.ValeVendido != null)
                {
                    asiento.Lineas.Add(GetLineaAsientoVale(vale.ValeVendido, Monedas, confContVale, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                    asiento.Lineas.Add(GetLineaAsientoValeIVA(vale.ValeVendido, Monedas, confContImpuesto, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                }
            }

            // Cuentas de Ventas
            var cuentasVentas = lineasVtasExt
                .GroupBy(x => new { x.Linea.IDMoneda, x.Linea.TipoDocumento_EsDevolucion, x.Linea.ValorCotizacion, x.Linea.ImpuestoTasa, x.Linea.IDImpuestoIVA, x.Linea.IDUnidadGestion, x.Linea.IDCalidad, x.Linea.EsSaldo, x.Linea.CodigoCalidad, x.Linea.UnidadGestionNombre })
                .Select(g => new
                {
                    IDMoneda = g.Key.IDMoneda,
                    ValorCotizacion = g.Key.ValorCotizacion,
                    ImpuestoTasa = g.Key.ImpuestoTasa,
                    IDImpuestoIVA = g.Key.IDImpuestoIVA,
                    TipoDocumento_EsDevolucion = g.Key.TipoDocumento_EsDevolucion,

                    IDUnidadGestion = g.Key.IDUnidadGestion,
                    UnidadGestionNombre = g.Key.UnidadGestionNombre,
                    IDCalidad = g.Key.IDCalidad,
                    EsSaldo = g.Key.EsSaldo,
                    CodigoCalidad = g.Key.CodigoCalidad,
                    TotalMontoDescuento = g.Sum(x => x.Linea.PrecioUnitario * (decimal)x.Linea.Cantidad *
                                                                       (1 - ((1 - Factura.MultipicarDescuentos((decimal)x.Linea._DescuentoLineaPromos, x.Linea._DescuentoLineaUsuario) / 100) *
                                                                             (1 - x.DescuentosFinancierosFacturasSobreArticulos) *
                                                                             (1 - (decimal)x.Linea._DescuentoPromoReglasFactura / 100) *
                                                                             (1 - (decimal)x.Linea._DescuentoUsuarioFactura / 100))))
                }).ToList();

            // Descuentos
            var descuentos = cuentasVentas.Where(f => f.TotalMontoDescuento != 0).ToList();
            // The grouped TotalMontoDescuento is the gross amount minus the amount left after four
            // chained discounts: the combined line discounts, the invoice's financial ratio, the
            // invoice promotion discount and the invoice user discount. For example, on 200 gross
            // with a combined line discount of 10, a ratio of 0.05 and no invoice discounts, the
            // factor is 0.9 × 0.95 = 0.855, so the discount is 29. Only groups with a non-zero
            // total reach this loop.
            foreach (var descuento in descuentos)
            {
                Moneda moneda = Monedas.Where(x => x.ID == descuento.IDMoneda).First();
                UnidadGestion ug = unidadesGestionAll.Where(z => z.ID == descuento.IDUnidadGestion).First();
                var conf = confContUG.Where(x => x.IDSucursal == cierreCaja.Caja.Sucursal.ID).ToList();
                // IDImpuestoIVA.Value throws InvalidOperationException for a group without an IVA
                // tax ID, so these groups need one to get a discount account.
                ConfiguracionContableUnidadGestion confUG = GetConfiguracionUG(ug, new EntityID<Calidad>(descuento.IDCalidad), new EntityID<Impuesto>(descuento.IDImpuestoIVA.Value), descuento.EsSaldo, conf);
                if (confUG == null)
                    throw new BusinessException(StringUtils.FormatString("No se encontró la configuración contable para la Unidad de Gestión {0}, Calidad {1} , Saldo: {2}", ug.Nombre, Context.EmptyCalidadSet.Where(x => x.IDCalidad == descuento.IDCalidad).Select(x => x.Nombre).FirstOrDefault(), descuento.EsSaldo ? "SI" : "NO"));
                bool esDevolucion = descuento.TipoDocumento_EsDevolucion;
                decimal montoDescuento = (decimal)descuento.TotalMontoDescuento;
                decimal cotizacion = (decimal)descuento.ValorCotizacion;
                decimal tasa = (decimal)descuento.ImpuestoTasa;
                long? idImpuestoIVA = descuento.IDImpuestoIVA;

                // The discount account sits on the same management-unit configuration that
                // supplies the fallback sales account, but here it is always taken from that
                // configuration, even for products that have their own sales account.
                CuentaContable cuenta = confUG.CuentaDescuentos;
                string nombreCuenta = "Descuentos: " + descuento.UnidadGestionNombre + " Calidad: " + descuento.CodigoCalidad + (descuento.EsSaldo ? "(S)" : "") + " IVA: " + ((decimal)descuento.ImpuestoTasa).ToString("G0");
                // The discount line and its IVA line come from shared helpers that take the return
                // flag and rate. The voucher-discount section below uses the same helpers.
                asiento.Lineas.Add(GenerarLineaDescuento(confContEmpresa, cuenta, cierreCaja.Caja.Sucursal, esDevolucion, montoDescuento, cotizacion, moneda, nombreCuenta));
                if (idImpuestoIVA.HasValue)
                {
                    asiento.Lineas.Add(GenerarLineaIVADescuento(moneda, confContImpuesto, montoDescuento, cotizacion, tasa, idImpuestoIVA.Value, esDevolucion, cierreCaja.Caja.Sucursal, confContEmpresa.NombreAuxiliarSucursales,
                        "IVA " + nombreCuenta));
                }
            }

            // Descuentos de Vales
            var cuentasVentasVales = valesIn.Where(f => f.ValeVendido != null)
                .GroupBy(f => new { f.IDMoneda, f.EsDevolucion, f.ValorCotizacion, IDImpuestoIVA = f.ValeVendido.IDImpuestoIVA, Tasa = f.ValeVendido.ImpuestoIVA.Tasa, IDTipoDocumento = f.ValeVendido.IDTipoDocumento })
                .Select(g => new
                {
                    IDMoneda = g.Key.IDMoneda,
                    ValorCotizacion = g.Key.ValorCotizacion,
                    ImpuestoTasa = g.Key.Tasa,
                    IDImpuestoIVA = g.Key.IDImpuestoIVA,
                    TipoDocumento_EsDevolucion = g.Key.EsDevolucion,
                    IDTipoDocumento = g.Key.IDTipoDocumento,

                    TotalMontoDescuento = g.Sum(x => x.TotalDescuentosIvaInc)
                }).ToList();


            // Voucher discounts are grouped by currency, return flag, rate, the voucher's IVA tax
            // and rate, and the voucher's document type. They are summed from each invoice's
            // TotalDescuentosIvaInc value. Groups whose total is zero are skipped.
            var descuentosVales = cuentasVentasVales.Where(f => f.TotalMontoDescuento != 0).ToList();
            foreach (var descuento in descuentosVales)
            {
                Moneda moneda = Monedas.Where(x => x.ID == descuento.IDMoneda).First();
                // The discount account comes from the voucher configuration for the voucher's
                // document type. The first match is used, and a missing account stops the process.
                var cuentaDescuentoVale = confContVale.Where(x => x.IDTipoDocumento == descuento.IDTipoDocumento).Select(x => x.CuentaDescuentos).FirstOrDefault();
                if(cuentaDescuentoVale == null)
                    throw new BusinessException(StringUtils.FormatString("No se encontró la Cuenta de Descuentos de Vales. ID Tipo Documento {0} en moneda {1}", descuento.IDTipoDocumento, moneda.Nombre));
                bool esDevolucion = descuento.TipoDocumento_EsDevolucion;
                decimal montoDescuento = (decimal)descuento.TotalMontoDescuento;
                decimal cotizacion = (decimal)descuento.ValorCotizacion;
                decimal tasa = (decimal)descuento.ImpuestoTasa;
                long? idImpuestoIVA = descuento.IDImpuestoIVA;
                // All voucher discount lines share this name, and here their IVA line gets the
                // same text without an "IVA" prefix.
                string nombreCuenta = "Descuentos en Vales / Señas";
                asiento.Lineas.Add(GenerarLineaDescuento(confContEmpresa, cuentaDescuentoVale, cierreCaja.Caja.Sucursal, esDevolucion, montoDescuento, cotizacion, moneda, nombreCuenta));
                if (idImpuestoIVA.HasValue)
                {
                    asiento.Lineas.Add(GenerarLineaIVADescuento(moneda, confContImpuesto, montoDescuento, cotizacion, tasa, idImpuestoIVA.Value, esDevolucion, cierreCaja.Caja.Sucursal, confContEmpresa.NombreAuxiliarSucursales, nombreCuenta));
                }
            }

            // Cuentas de Clientes por Venta
            var fCred = Context.EmptyFacturaSet.Where(x => x.IDArqueoApertura == apertura.ID && x.Suspendida == false && x.TipoDocumento.EsContado == false)
            .Select(x => new
            {
                TotalFinalIVAIncl = x.TotalFinalIVAIncl,
                IDMoneda = x.IDMoneda,
                ValorCotizacion = x.ValorCotizacion,
                EsDevolucion = x.TipoDocumento.EsDevolucion,
                IDCliente = x.IDCliente,
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno
            }).ToList();

            // Credit invoices are the non-suspended, non-cash invoices of this opening. The
            // wholesale-client and employee dictionaries are loaded once for all their clients, so
            // the loop needs no per-invoice queries. ToDictionary throws if either query returns
            // the same IDCliente twice.
            var idsClientesCredito = fCred.Select(x => x.IDCliente).Distinct().ToList();
            var clientesMay = Context.EmptyClienteMayoristaSet.Where(x => idsClientesCredito.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);
            var clientesEmp = Context.EmptyEmpleadoSet.Where(x => idsClientesCredito.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);

            foreach (var fcred in fCred)
            {
                var moneda = Monedas.Where(x => x.ID == fcred.IDMoneda).First();

                var tipoRef = TipoCuentaContableGeneral.CtasCltesRetail;
                ClienteMayorista cliente = null;
                Empleado empleado = null;

                // Wholesale clients take precedence over employees. An invoice without a client,
                // or with a client in neither dictionary, uses the retail clients account.
                if (fcred.IDCliente.HasValue)
                {
                    if (clientesMay.TryGetValue((long)fcred.IDCliente, out cliente))
                        tipoRef = TipoCuentaContableGeneral.CtasCltesMayor;
                    else if (clientesEmp.TryGetValue((long)fcred.IDCliente, out empleado))
                        tipoRef = TipoCuentaContableGeneral.CtasCltesEmpleado;
                    else
                        tipoRef = TipoCuentaContableGeneral.CtasCltesRetail;
                }

                AsientoContableLN Linea = new AsientoContableLN();

                var cuentaVtaCredito = GetCuentaGen(confContEmpresaGen, tipoRef, moneda, true);
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal , cuentaVtaCredito, confContEmpresa.NombreAuxiliarSucursales);
                // A SIN_APERTURA cost-center marker on the account, compared after trimming and
                // ignoring case, blanks the cost center. Otherwise the cost center is the
                // wholesale client's accounting number, which is null for employees and retail
                // clients.
                if (StringUtils.EqualsIgnoreCaseTrimmed(cuentaVtaCredito.NumeroCentroCostos, "SIN_APERTURA"))
                	Linea.CC = "";
                else
                    Linea.CC = (cliente != null ? cliente.NroClienteContabilidad : null);
                Linea.Comentarios = Factura.GetSerieYNumero(fcred.SerieInterna, fcred.NumeroInterno) + " " + (cliente != null ? cliente.EmpresaCliente : "CLIENTE RETAIL");
                // A credit sale debits the client account and a credit return credits it. The
                // amount is the invoice's IVA-inclusive total, used as stored with no Math.Abs.
                Linea.EsDebe = !fcred.EsDevolucion;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = fcred.TotalFinalIVAIncl;
                Linea.ImporteML = fcred.TotalFinalIVAIncl * fcred.ValorCotizacion;
                asiento.Lineas.Add(Linea);
            }

            // Recibos
            var recibos = Context.EmptyReciboSet.Where(x => x.IDArqueoApertura == apertura.ID)
                .Select(x => new
                {
                    MontoTotal = x.MontoTotal,
                    IDMoneda = x.IDMoneda,
                    IDCliente = x.IDCliente,
                    IDProveedor = x.IDProveedor,
                    SerieInterna = x.SerieInterna,
                    NumeroInterno = x.NumeroInterno,
                    ValorCotizacion = x.MovimientosCaja.Select(y => y.Cotizacion).FirstOrDefault()
                }).ToList();

            // Receipts of this opening take their rate from their first cash movement. A receipt
            // with no cash movements gets 0 from FirstOrDefault, and so an ImporteML of 0. Both
            // client dictionaries are also passed to GenerarLineasRecibosEliminados after this
            // loop.
            var idsClientesRecibos = recibos.Select(x => x.IDCliente).Distinct().ToList();
            var clientesMayRec = Context.EmptyClienteMayoristaSet.Where(x => idsClientesRecibos.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);
            var clientesEmpRec = Context.EmptyEmpleadoSet.Where(x => idsClientesRecibos.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);

            // Receipts without a client, such as those carrying only an IDProveedor, add no line
            // here.
            foreach (var recibo in recibos.Where(x => x.IDCliente != null))
            {
                var moneda = Monedas.Where(x => x.ID == recibo.IDMoneda).First();


                var tipoRef = TipoCuentaContableGeneral.CtasCltesRetail;
                ClienteMayorista cliente = null;
                Empleado empleado = null;

                // IDCliente is non-null inside this loop, so the cast is safe. The account choice
                // follows the same wholesale, employee, retail order as the credit invoices.
                if (clientesMayRec.TryGetValue((long)recibo.IDCliente, out cliente))
                    tipoRef = TipoCuentaContableGeneral.CtasCltesMayor;
                else if (clientesEmpRec.TryGetValue((long)recibo.IDCliente, out empleado))
                    tipoRef = TipoCuentaContableGeneral.CtasCltesEmpleado;
                else
                    tipoRef = TipoCuentaContableGeneral.CtasCltesRetail;
                
                AsientoContableLN Linea = new AsientoContableLN();

                var cuentaVtaCredito = GetCuentaGen(confContEmpresaGen, tipoRef, moneda, true);
                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal , cuentaVtaCredito, confContEmpresa.NombreAuxiliarSucursales);
                if (StringUtils.EqualsIgnoreCaseTrimmed(cuentaVtaCredito.NumeroCentroCostos, "SIN_APERTURA"))
            		Linea.CC = "";
                else
                    Linea.CC = (cliente != null ? cliente.NroClienteContabilidad : null);
                Linea.Comentarios = "Recibo " + Documento.GetSerieYNumero(recibo.SerieInterna, recibo.NumeroInterno) + " " + (cliente != null ? cliente.EmpresaCliente : "CLIENTE RETAIL");
                // A receipt always credits the client account for its full MontoTotal, reducing
                // what the client owes.
                Linea.EsDebe = false;
                Linea.CodMoneda = moneda.Codigo;
                Linea.ImporteMO = recibo.MontoTotal;
                Linea.ImporteML = recibo.MontoTotal * recibo.ValorCotizacion;
                asiento.Lineas.Add(Linea);
            }

            // Recibos Anulados
            GenerarLineasRecibosEliminados(Monedas, confContEmpresa, confContEmpresaGen, cierreCaja, asiento, movDeCaja, clientesMayRec, clientesEmpRec);


            // Netear las cuentas 
            asiento.SumarizarLineas(cuentasANetear);

            // Diferencia Cambio
            if (Math.Abs(asiento.DiferenciaDebeHaber()) > 5)
            {
                // The check just above runs after SumarizarLineas has netted the listed accounts.
                // Exchange-difference lines are added only when the debe–haber gap exceeds 5 in
                // absolute value, and smaller gaps are left to the rounding step below. The
                // message logs the gap before those lines are added.
                LogLine(String.Format("Dif Asiento antes de Dif Cambio: {0:C2}", Math.Abs(asiento.DiferenciaDebeHaber())), null);
                // Gets movDeCaja and the local currency, so the difference can be worked out from
                // the movements of this opening.
                AgregarLineasDifCambio(apertura, cierreCaja, asiento, movDeCaja, confContEmpresa, monedaLocal, confContEmpresaGen);
            }

            // Lines are rounded to two decimals before the adjustment check, so that check
            // measures the gap that remains after rounding.
            asiento.RedondearLineas(2);

            // Ajuste por Redondeo
            if (asiento.NecesitaAjustarRedondeo(2, maxDifRedondeoInternoAutomatico))
            {
                // When NecesitaAjustarRedondeo allows it, given two decimals and
                // maxDifRedondeoInternoAutomatico, the remaining difference is posted in local
                // currency to the POS rounding account. A positive difference goes to debe. For
                // example, 0.03 becomes a 0.03 debit.
                decimal monto = asiento.DiferenciaDebeHaber();

                AsientoContableLN Linea = new AsientoContableLN();

                SetCuentaToAsientoLinea(Linea, cierreCaja.Caja.Sucursal , GetCuentaGen(confContEmpresaGen, TipoCuentaContableGeneral.RedondeosVentaPOS, monedaLocal, true), confContEmpresa.NombreAuxiliarSucursales);
                Linea.Comentarios = "Ajuste por redondeos internos";
                Linea.EsDebe = monto > 0;
                Linea.CodMoneda = monedaLocal.Codigo;
                Linea.ImporteMO = Math.Abs(monto);
                // The line is in local currency, so the original and local amounts are equal.
                Linea.ImporteML = Linea.ImporteMO;

                // A zero difference adds no line.
                if (Linea.ImporteMO > 0)
                    asiento.Lineas.Add(Linea);
            }

            // The returned entry has been netted, may include exchange-difference lines, and is
            // rounded to two decimals.
            return asiento;
        }
    }
}
