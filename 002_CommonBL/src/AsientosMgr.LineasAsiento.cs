/*
 * Builds accounting-entry lines for a cash close and for discounts, VAT on discounts and vouchers,
 * adding each line to the AsientoContable it is given or returning it to the caller. Receipt lines
 * come from the XML kept in each cash movement's Dato6. The customer type of a receipt chooses
 * which "deudores varios" account it posts to. Exchange-difference lines revalue each foreign
 * currency's balance between the opening and the closing count. GetCuentaGen is the shared lookup
 * that turns an account type and currency into a CuentaContable, throwing when it is not
 * configured. Every line gets its account and branch auxiliary through SetCuentaToAsientoLinea
 * before its amounts are set.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using MileLio.AsientosCommon;
using MileLio.Commons.Exceptions;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Entities.Utils;
using ExceptionType = MileLio.Commons.Exceptions.ExceptionType;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    partial class AsientosMgr : BLManager
    {
        /// <summary>
        /// Adds one line per deleted receipt found in the movements. Mayorista and Empleado lookups
        /// try the caller's dictionaries first and fall back to entities loaded here by the
        /// receipt's IDCliente.
        /// </summary>
        private void GenerarLineasRecibosEliminados(List<Moneda> Monedas, ConfiguracionContableEmpresa confContEmpresa, List<ConfContableEmpresaGen> confContEmpresaGen, ArqueoCaja cierreCaja, AsientoContable asiento, List<MovimientoCaja> allMovCaja, Dictionary<long, ClienteMayorista> clientesMayoristasRecibos, Dictionary<long, Empleado> empleadosRecibos)
        {
            //obtener los recibos eliminados y borrados
            List<MovimientoCaja> recibosElim = allMovCaja.Where(x => !string.IsNullOrWhiteSpace(x.Dato6)).ToList();
            
            // Deserialized receipts are gathered first, so that a single query per entity set can
            // load the customers that the caller's dictionaries lack.
            List<ReciboXML> recibosClientesElim = new List<ReciboXML>();
            foreach (var recibo in recibosElim)
            {
                try
                {
                    // ReciboXML carries no rate of its own, so the movement's Cotizacion is copied
                    // in. A movement whose signed amount is negative marks the deletion itself
                    // rather than the original receipt.
                    ReciboXML reciboXML = ReciboXML.XmlDeserializeFromString(recibo.Dato6);
                    reciboXML.ValorCotizacion = recibo.Cotizacion;
                    reciboXML.MontoTotal = reciboXML.MontoTotal;
                    reciboXML.EsMovimientoEliminacion = recibo.MontoConSigno < 0;
                    // Contains depends on ReciboXML's own equality to skip a receipt that is
                    // repeated across movements.
                    if (!recibosClientesElim.Contains(reciboXML))
                        recibosClientesElim.Add(reciboXML);
                }
                catch (Exception ex)
                {
                    // An attached debugger stops here before the failure is wrapped. The
                    // BusinessException names the movement ID and keeps the original as its inner
                    // exception.
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                    throw new BusinessException(StringUtils.FormatString("No se pudieron leer los datos del recibo eliminado del movimiento de caja [{0}]", recibo.ID), ex);
                }
            }

            var idsClientesRecibosElim = recibosClientesElim.Select(x => x.IDCliente).Distinct().ToList();
            // ToDictionary throws if two rows share an IDCliente, so each set must hold at most
            // one row per customer ID.
            var clientesMayoristaElim = Context.EmptyClienteMayoristaSet.Where(x => idsClientesRecibosElim.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);
            var empleadosElim = Context.EmptyEmpleadoSet.Where(x => idsClientesRecibosElim.Contains(x.IDCliente)).ToDictionary(x => x.IDCliente);


            foreach (var recibo in recibosClientesElim)
            {
                // First throws InvalidOperationException when no currency in Monedas has the
                // receipt's code, and nothing here catches it.
                var moneda = Monedas.Where(x => x.Codigo == recibo.CodMoneda).First();

                #region Creando Linea de Deudores Varios

                // Retail is the default account type when the customer is found neither as a
                // mayorista nor as an employee.
                TipoCuentaContableGeneral tipoCC = TipoCuentaContableGeneral.DeudoresvariosRetail;
                ClienteMayorista clienteMayorista = null;
                Empleado empleado = null;
                // The mayorista check comes first, so an ID present in both the mayorista and the
                // employee maps posts as mayorista.
                if (clientesMayoristasRecibos.TryGetValue(recibo.IDCliente, out clienteMayorista) || clientesMayoristaElim.TryGetValue(recibo.IDCliente, out clienteMayorista))
                {
                    tipoCC = TipoCuentaContableGeneral.DeudoresvariosMayorista;
                }
                else if (empleadosRecibos.TryGetValue(recibo.IDCliente, out empleado) || empleadosElim.TryGetValue(recibo.IDCliente, out empleado))
                {
                    tipoCC = TipoCuentaContableGeneral.DeudoresvariosEmpleado;
                }

                AsientoContableLN lineaDebe = new AsientoContableLN();

                //Busco la ConfiguracionGeneralEmpresa para los Deudores Varios y la moneda
                var lineaConfGen = GetCuentaGen(confContEmpresaGen, tipoCC, moneda);

                // GetCuentaGen throws when no account exists for this type and currency, so
                // lineaConfGen is never null here.
                SetCuentaToAsientoLinea(lineaDebe, cierreCaja.Caja.Sucursal, lineaConfGen, confContEmpresa.NombreAuxiliarSucursales);
                // An account marked SIN_APERTURA takes no cost centre. Otherwise the mayorista's
                // accounting number is used, and employees and retail customers get null.
                if (lineaConfGen.NumeroCentroCostos.EqualsIgnoreCaseTrimmed("SIN_APERTURA"))
                    lineaDebe.CC = "";
                else
                    lineaDebe.CC = clienteMayorista != null ? clienteMayorista.NroClienteContabilidad : null;

                lineaDebe.Comentarios = (recibo.EsMovimientoEliminacion ? "ELIMINACION Recibo " : "(Recibo) ") + Documento.GetSerieYNumero(recibo.SerieInterna, recibo.NumeroInterno) + " " + (clienteMayorista != null ? clienteMayorista.EmpresaCliente : "CLIENTE RETAIL");
                // A deletion movement goes to the debit side and the receipt itself to the credit
                // side, so a receipt and its deletion offset each other.
                lineaDebe.EsDebe = recibo.EsMovimientoEliminacion;
                lineaDebe.CodMoneda = moneda.Codigo;
                lineaDebe.ImporteMO = recibo.MontoTotal;
                // The local amount is foreign amount times rate, for example 100 × 40 = 4000.
                lineaDebe.ImporteML = (recibo.MontoTotal) * recibo.ValorCotizacion;
                asiento.Lineas.Add(lineaDebe);

                #endregion Creando Linea de Deudores Varios
            }
        }

        /// <summary>
        /// Returns the first configured account matching both the type and the currency ID. When
        /// none matches and throwException is true, it throws a BusinessException naming the
        /// account and currency for the types listed below. Any other type throws
        /// ErrorDeProgramacionException. With throwException false it returns null.
        /// </summary>
        private CuentaContable GetCuentaGen(List<ConfContableEmpresaGen> allConfEmpresaGen, TipoCuentaContableGeneral tipoCuenta, Moneda moneda, bool throwException = true)
        {
            CuentaContable cuenta = allConfEmpresaGen.Where(x => x.TipoCuenta == tipoCuenta && x.IDMoneda == moneda.ID).Select(x => x.CuentaContable).FirstOrDefault();

            if ((cuenta == null) && throwException)
            {
                switch (tipoCuenta)
                {
                    case TipoCuentaContableGeneral.Redondeo:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de REDONDEOS para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.Recargo:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de RECARGOS para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.DeudoresvariosEmpleado:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de DEUDORES_VARIOS_EMPLEADOS para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.DeudoresvariosMayorista:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de DEUDORES_VARIOS_MAYORISTA para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.DeudoresvariosRetail:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de DEUDORES_VARIOS_RETAIL para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.DifCambioGanada:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de DIF_CAMBIO_GANADA para la moneda {0}", moneda.Nombre));
                    case TipoCuentaContableGeneral.DifCambioPerdida:
                        throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable de DIF_CAMBIO_PERDIDA para la moneda {0}", moneda.Nombre));
                    default:
                        throw new ErrorDeProgramacionException(StringUtils.FormatString("Falta el error para el tipo de Cuenta {0}", tipoCuenta));
                }
            }
            return cuenta;
        }

        /// <summary>
        /// Adds one exchange-difference line per currency, posted in local currency. The currencies
        /// come from movements whose rate is not 1 and from opening values whose local and original
        /// amounts differ.
        /// </summary>
        private void AgregarLineasDifCambio(ArqueoCaja apertura, ArqueoCaja cierreCaja, AsientoContable asiento, List<MovimientoCaja> movimientosCaja, ConfiguracionContableEmpresa confContEmpresa, Moneda MonedaLocal,
            List<ConfContableEmpresaGen> confConbtableEmpresaGen)
        {
            //Calculo asiento de Dif Cambio
            List<Moneda> monedas = movimientosCaja.Where(x => x.Cotizacion != 1).Select(x => x.Moneda).Distinct().ToList();
            // Distinct is taken again after merging, because the same currency can come from both
            // sources.
            monedas.AddRange(apertura.Valores.Where(x => x.MontoTeoricoML != x.MontoTeorico).Select(x => x.Moneda).Distinct());
            monedas = monedas.Distinct().ToList();

            foreach (var moneda in monedas)
            {
                try
                {
                    // The opening rate is the implied rate of the counted amounts, local sum
                    // divided by original sum. When no original amount was counted, the rate of
                    // the earliest movement in that currency is used instead.
                    decimal montoMOApertura = apertura.Valores.Where(x => x.Moneda == moneda).SumIfAny(x => x.MontoReal);
                    decimal montoRMLApertura = apertura.Valores.Where(x => x.Moneda == moneda).SumIfAny(x => x.MontoRealML);

                    decimal cotizacionApertura = 0;
                    if (montoMOApertura != 0)
                        cotizacionApertura = montoRMLApertura / montoMOApertura;
                    else
                        cotizacionApertura = movimientosCaja.OrderBy(x => x.FechaCreacion).First(x => x.Moneda == moneda).Cotizacion;

                    decimal montoMOCierre = cierreCaja.Valores.Where(x => x.Moneda == moneda).SumIfAny(x => x.MontoReal);
                    decimal montoMLCierre = cierreCaja.Valores.Where(x => x.Moneda == moneda).SumIfAny(x => x.MontoRealML);

                    decimal cotizacionCierre = 0;
                    // The closing rate is worked out the same way, falling back to the latest
                    // movement's rate when the closing amount in that currency is zero.
                    if (montoMOCierre != 0)
                        cotizacionCierre = montoMLCierre / montoMOCierre;
                    else
                        cotizacionCierre = movimientosCaja.OrderByDescending(x => x.FechaCreacion).First(x => x.Moneda == moneda).Cotizacion;

                    decimal variacionCotizacion = cotizacionCierre - cotizacionApertura;

                    // Reversed (Extornado) movements are left out. The signed amounts give net
                    // inflow minus outflow in the original currency.
                    decimal ingresosEgresosMOMoneda = movimientosCaja.Where(x => x.Moneda == moneda).Where(x => !x.Extornado).Sum(x => x.MontoConSigno);

                    // The opening balance plus the net movement is revalued by the change in rate.
                    // For example, opening 100 at 40 and net +200, closing at 42, gives (100 +
                    // 200) × 2 = 600, a gain.
                    decimal montoDifCambio = (montoMOApertura + ingresosEgresosMOMoneda) * variacionCotizacion;
                    if (montoDifCambio != 0)
                    {
                        AsientoContableLN lineaDebe = new AsientoContableLN();
                        // A gain posts to DifCambioGanada and a loss to DifCambioPerdida. A zero
                        // difference adds no line.
                        CuentaContable cuentaDifCambio = montoDifCambio > 0 ?
                            GetCuentaGen(confConbtableEmpresaGen, TipoCuentaContableGeneral.DifCambioGanada, moneda) :
                            GetCuentaGen(confConbtableEmpresaGen, TipoCuentaContableGeneral.DifCambioPerdida, moneda);
                        SetCuentaToAsientoLinea(lineaDebe, cierreCaja.Caja.Sucursal, cuentaDifCambio, confContEmpresa.NombreAuxiliarSucursales);
                        lineaDebe.Comentarios = StringUtils.FormatString("DIF. CAMBIO {0}", montoDifCambio > 0 ? "GANADA" : "PERDIDA");
                        // A loss is a debit and a gain a credit. Both amounts are stored as
                        // absolute values and are equal, because the line is in local currency.
                        lineaDebe.EsDebe = montoDifCambio < 0;
                        lineaDebe.CodMoneda = MonedaLocal.Codigo;
                        lineaDebe.ImporteMO = Math.Abs(montoDifCambio);
                        lineaDebe.ImporteML = Math.Abs(montoDifCambio);
                        asiento.Lineas.Add(lineaDebe);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Any InvalidOperationException from the try block is rewrapped as a plain
                    // Exception carrying the currency and the current number of movements.
                    throw new Exception(StringUtils.FormatString("Error al intentar obtener la Cotización de la moneda {0}. Es posible que esto se deba a que aún faltan movimientos de caja por sincronizar. Cantidad de Movimientos de Caja ahora {1}", moneda.Nombre, movimientosCaja.Count), ex);
                }
            }
        }

        /// <summary>
        /// Builds the VAT line for a discount. The ImpuestoEmpresa is found by IVA tax ID only. For
        /// example, a discount of 200 at a rate of 22 gives 44, and at a rate of 40 that is 1760 in
        /// local currency.
        /// </summary>
        private static AsientoContableLN GenerarLineaIVADescuento(Moneda monedaVta, List<ImpuestoEmpresa> confContImpuesto, decimal TotalMontoDescuento, decimal ValorCotizacion, decimal ImpuestoTasa,
            long IDImpuestoIVA, bool TipoDocumento_EsDevolucion, Sucursal sucursal, string NombreAuxiliarSucursales, string comentarios)
        {
            AsientoContableLN lineaHaber = new AsientoContableLN();
            // The sign is used only to pick the side. A positive discount on a sale is a debit,
            // and a return flips it to a credit. The amounts below are always positive.
            decimal importeMO = TotalMontoDescuento * (TipoDocumento_EsDevolucion ? -1 : 1);
            lineaHaber.EsDebe = importeMO > 0;
            var impEmp = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == IDImpuestoIVA);
            if (impEmp == null)
                throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto ID: {0} y la moneda {1}", IDImpuestoIVA, monedaVta.Nombre));
            SetCuentaToAsientoLinea(lineaHaber, sucursal, impEmp.CuentaContable, NombreAuxiliarSucursales);
            lineaHaber.Comentarios = comentarios;
            lineaHaber.CodMoneda = monedaVta.Codigo;
            lineaHaber.ImporteMO = Math.Abs(TotalMontoDescuento) * ImpuestoTasa / 100;
            lineaHaber.ImporteML = lineaHaber.ImporteMO * ValorCotizacion;
            return lineaHaber;
        }

        /// <summary>
        /// Builds the discount line itself, using the same side rule as the VAT line. The amount is
        /// the absolute discount and the local value is that amount times the rate.
        /// </summary>
        private static AsientoContableLN GenerarLineaDescuento(ConfiguracionContableEmpresa confContEmpresa, CuentaContable cuentaContable, Sucursal sucursal, bool TipoDocumento_EsDevolucion, decimal TotalMontoDescuento, decimal ValorCotizacion, Moneda monedaVta, string comentarios)
        {
            AsientoContableLN lineaDebe = new AsientoContableLN();
            decimal importeMO = TotalMontoDescuento * (TipoDocumento_EsDevolucion ? -1 : 1);
            lineaDebe.EsDebe = importeMO > 0;
            SetCuentaToAsientoLinea(lineaDebe, sucursal, cuentaContable, confContEmpresa.NombreAuxiliarSucursales);
            lineaDebe.CodMoneda = monedaVta.Codigo;
            lineaDebe.ImporteMO = Math.Abs(TotalMontoDescuento);
            lineaDebe.ImporteML = lineaDebe.ImporteMO * ValorCotizacion;
            lineaDebe.Comentarios = comentarios;
            return lineaDebe;
        }

        /// <summary>
        /// Builds the voucher-issue line from the account configured for the voucher's document
        /// type and currency. First throws when the voucher's currency is not in monedas.
        /// </summary>
        private static AsientoContableLN GetLineaAsientoVale(Vale vale, List<Moneda> monedas, List<ConfiguracionContableVale> configContVale, Sucursal sucursal, decimal valorCotizacion, ConfiguracionContableEmpresa confContEmpresa, bool esDevolucion)
        {
            Moneda moneda = monedas.Where(x => x.ID == vale.Moneda.ID).First();

            var confContVale = configContVale.Where(x => x.TipoDocumento == vale.TipoDocumento && x.IDMoneda == moneda.ID).FirstOrDefault();
            if (confContVale == null || confContVale.CuentaEmision == null)
                throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable de emisión para el Tipo de Vale {0} en Moneda {1}", vale.TipoDocumento, moneda));

            AsientoContableLN lineaHaber = new AsientoContableLN();
            SetCuentaToAsientoLinea(lineaHaber, sucursal, confContVale.CuentaEmision, confContEmpresa.NombreAuxiliarSucursales);

            lineaHaber.Comentarios = vale.TipoDocumento.Nombre;
            // A negative amount without VAT goes to the debit side, and a return inverts that. For
            // example, -50 on a return ends up as a credit of 50.
            lineaHaber.EsDebe = vale.MontoSinIVA < 0;
            if (esDevolucion) lineaHaber.EsDebe = !lineaHaber.EsDebe;
            lineaHaber.CodMoneda = moneda.Codigo;
            lineaHaber.ImporteMO = Math.Abs(vale.MontoSinIVA);
            lineaHaber.ImporteML = lineaHaber.ImporteMO * valorCotizacion;
            return lineaHaber;
        }



    }
}
