/*
 * Builds the lines of an accounting entry (AsientoContableLN) for this partial manager class. It
 * makes a VAT line for a voucher (Vale) and the lines for a cash count (opening and closing). For
 * voucher payments it also splits out an extra VAT line. Each line gets its account, cost center
 * and auxiliary from SetCuentaToAsientoLinea. GetConfiguracionUG finds a management-unit
 * configuration by walking up the unit hierarchy to the most specific match, and LogLine echoes
 * messages to the console and, optionally, to a file. Every method is static and keeps no state:
 * configuration lists come in as arguments, and lines are either returned or appended to the entry
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.AsientosCommon;
using System.IO;





namespace MileLio.Common.BL
{
    partial class AsientosMgr : BLManager
    {


        #region [IVA]

        /// <summary>
        /// Builds one VAT line for a voucher, in the voucher's currency, using the tax account
        /// configured for the voucher's VAT tax. It throws a BusinessException if that tax has no
        /// account configured.
        /// </summary>
        private static AsientoContableLN GetLineaAsientoValeIVA(
                                Vale vale,
                                List<Moneda> monedas,
                                List<ImpuestoEmpresa> confContImpuesto,
                                Sucursal sucursal,
                                decimal valorCotizacion,
                                ConfiguracionContableEmpresa confContEmpresa,
            bool esDevolucion
            )
        {
            AsientoContableLN lineaAsiento = new AsientoContableLN();

            // First throws if the voucher's currency is not in the list, so the currency list must
            // contain it.
            Moneda moneda = monedas.Where(x => x.IDMoneda == vale.IDMoneda).First();

            ImpuestoEmpresa impuestoIVACompra = confContImpuesto.FirstOrDefault(x => x.IDImpuesto == vale.IDImpuestoIVA);

            // The error message names the tax and the currency so the missing configuration can be
            // found.
            if (impuestoIVACompra == null)
                throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}",
                                                            vale.ImpuestoIVA.Nombre, monedas.Single(x => x.IDMoneda == vale.IDMoneda).Nombre), ExceptionType.InvalidOperationException);

            SetCuentaToAsientoLinea(lineaAsiento, sucursal, impuestoIVACompra.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);

            lineaAsiento.Comentarios = "IVA Ventas Señas";

            // The side follows the sign of the tax amount and the amount is stored as an absolute
            // value. For example, MontoImpuestos -50 gives a debit of 50, and a return
            // (esDevolucion) flips it to a credit of 50.
            lineaAsiento.EsDebe = vale.MontoImpuestos < 0;

            if (esDevolucion)
                lineaAsiento.EsDebe = !lineaAsiento.EsDebe;

            lineaAsiento.CodMoneda = moneda.Codigo;
            lineaAsiento.ImporteMO = Math.Abs(vale.MontoImpuestos);
            // The local-currency amount is the original amount times the rate given by the caller.
            // For example, 50 at a rate of 40 gives 2000.
            lineaAsiento.ImporteML = lineaAsiento.ImporteMO * valorCotizacion;

            return lineaAsiento;
        }

        #endregion


        #region [Arqueos]

        /// <summary>
        /// Appends the opening-count lines first and the closing-count lines second, so opening
        /// values come before closing values in asiento.Lineas.
        /// </summary>
        private static void AgregarLineasAsientoRendicion(
            List<ConfiguracionContableTarjetaCredito> confContTC,
            List<ConfiguracionContableVale> configContVale,
            List<TipoMedioPagoEmpresa> confContTipoMedioPago,
            List<TipoMovimientoCajaEmpresa> confContMovCaja,
            List<ImpuestoEmpresa> confContImpuesto,
            ArqueoCaja apertura,
            ArqueoCaja cierreCaja,
            MileLio.AsientosCommon.AsientoContable asiento,
            ConfiguracionContableEmpresa confContEmpresa,
            Impuesto ImpuestoIvaLocal)
        {
            AgregarLineasAsientoRendicion(confContTC, configContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, apertura, false, asiento, confContEmpresa, ImpuestoIvaLocal);

            AgregarLineasAsientoRendicion(confContTC, configContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, cierreCaja, true, asiento, confContEmpresa, ImpuestoIvaLocal);
        }

        /// <summary>
        /// Adds one line per counted value of a single cash count. Opening counts use the
        /// theoretical amount and go to the credit side. Closing counts use the real amount and go
        /// to the debit side. Each line's account depends on the value type: credit card, voucher,
        /// other payment method or manual cash movement.
        /// </summary>
        private static void AgregarLineasAsientoRendicion(
            List<ConfiguracionContableTarjetaCredito> confContTC,
            List<ConfiguracionContableVale> configContVale,
            List<TipoMedioPagoEmpresa> confContTipoMedioPago,
            List<TipoMovimientoCajaEmpresa> confContMovCaja,
            List<ImpuestoEmpresa> confContImpuesto,
            ArqueoCaja cierreCaja,
            bool esArqueoCierre,
            MileLio.AsientosCommon.AsientoContable asiento,
            ConfiguracionContableEmpresa confContEmpresa,
            Impuesto ImpuestoIvaLocal)
        {
            // The side is set once per count and is only flipped per value when that value's
            // amount is negative.
            bool esDebe = esArqueoCierre;

            foreach (ArqueoValorCaja valorArqueo in cierreCaja.Valores)
            {
                AsientoContableLN lineaAsiento = new AsientoContableLN();
                // The line is added to the entry before its account is resolved, so if a lookup
                // below throws, the entry already holds this line without an account.
                asiento.Lineas.Add(lineaAsiento);

                lineaAsiento.Comentarios = valorArqueo.Nombre;
                lineaAsiento.EsDebe = esDebe;

                lineaAsiento.CodMoneda = valorArqueo.Moneda.Codigo;

                lineaAsiento.ImporteMO = esArqueoCierre ? valorArqueo.MontoReal : valorArqueo.MontoTeorico;

                // A negative amount becomes a positive amount on the opposite side. For example, a
                // closing value of -30 becomes a credit of 30.
                if (lineaAsiento.ImporteMO < 0)
                {
                    lineaAsiento.EsDebe = !lineaAsiento.EsDebe;
                    lineaAsiento.ImporteMO = Math.Abs(lineaAsiento.ImporteMO);
                }

                decimal valorCotizacion;

                // The exchange rate is derived from the real amounts rather than passed in. For
                // example, MontoReal 100 and MontoRealML 4000 give a rate of 40. Equal amounts
                // give 1, which also covers both being zero.
                if (valorArqueo.MontoRealML == valorArqueo.MontoReal)
                    valorCotizacion = 1;
                else
                {
                    if (valorArqueo.MontoReal != 0)
                        valorCotizacion = valorArqueo.MontoRealML / valorArqueo.MontoReal;
                    else // si MontoReal es 0 tengo que poner 0, y para eso pongo valorcotizacion 0
                    {
                        // With a real amount of zero and a nonzero local amount no rate can be
                        // derived, so 0 makes the opening local amount zero.
                        valorCotizacion = 0;
                    }
                }

                // The closing line takes the stored local real amount directly, while the opening
                // line converts the theoretical amount with the derived rate. For example,
                // MontoTeorico 90 at rate 40 gives 3600.
                if (esArqueoCierre)
                    lineaAsiento.ImporteML = Math.Abs(valorArqueo.MontoRealML);
                else
                    lineaAsiento.ImporteML = Math.Abs(valorArqueo.MontoTeorico) * valorCotizacion;

                if (valorArqueo.TipoValorArqueo == TipoValorArqueo.MedioPago)
                {
                    if (valorArqueo.TipoMedioPago.TipoMPago == TipoMPago.TarjetaDeCredito)
                    {
                        // Credit-card values need a payment plan, because the card and therefore
                        // the account are taken from it.
                        if (valorArqueo.PlanPagos == null)
                            throw new BusinessException(StringUtils.FormatString("El valor arqueo [{0}] no tiene IDPlanPagos", valorArqueo.ID), ExceptionType.InvalidOperationException);

                        // The card account is chosen by card and currency, and the first match
                        // wins.
                        ConfiguracionContableTarjetaCredito confContTCDet = confContTC.Where(x => x.TarjetaCredito.ID == valorArqueo.PlanPagos.IDTarjetaCredito
                                                                                                    && x.IDMoneda == valorArqueo.Moneda.IDMoneda).FirstOrDefault();

                        if (confContTCDet == null ||
                            confContTCDet.CuentaContable == null)
                            throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para la Tarjeta de Crédito {0} en Moneda {1}",
                                valorArqueo.PlanPagos.TarjetaCredito.Nombre, valorArqueo.Moneda),
                                ExceptionType.InvalidOperationException);

                        SetCuentaToAsientoLinea(lineaAsiento, cierreCaja.Caja.Sucursal, confContTCDet.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                    }

                    else if (valorArqueo.TipoMedioPago.TipoMPago == TipoMPago.Vales)
                    {
                        // Voucher values use the collection account (CuentaCobro) configured for
                        // the voucher's document type and currency.
                        ConfiguracionContableVale confContVD = configContVale.Where(x => x.TipoDocumento.ID == valorArqueo.IDTipoDocVale
                                                                                                    && x.IDMoneda == valorArqueo.Moneda.IDMoneda).FirstOrDefault();

                        if (confContVD == null ||
                            confContVD.CuentaCobro == null)
                            throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable de cobro para el Tipo de Documento {0} en Moneda {1}",
                                valorArqueo.TipoMedioPago, valorArqueo.Moneda),
                                ExceptionType.InvalidOperationException);

                        SetCuentaToAsientoLinea(lineaAsiento, cierreCaja.Caja.Sucursal, confContVD.CuentaCobro, confContEmpresa.NombreAuxiliarSucursales);
                        
                        ImpuestoEmpresa impuestoIVAVentas =  confContImpuesto.FirstOrDefault(x => x.IDImpuesto == ImpuestoIvaLocal.ID);

                        // The voucher amount is treated as VAT-inclusive and reduced to its net
                        // amount. For example, with Tasa 22, 122 becomes 122 / 1.22 = 100.
                        lineaAsiento.ImporteMO = lineaAsiento.ImporteMO / ((decimal)(ImpuestoIvaLocal.Tasa) / 100  + 1);
                        lineaAsiento.ImporteML = lineaAsiento.ImporteML / ((decimal)(ImpuestoIvaLocal.Tasa) / 100 + 1);


                        // An extra VAT line is appended right after the net line for every voucher
                        // value.
                        AsientoContableLN lineaAsientoImp = new AsientoContableLN();
                        asiento.Lineas.Add(lineaAsientoImp);

                        lineaAsientoImp.Comentarios = "IVA Ventas Señas";
                        lineaAsientoImp.CodMoneda = valorArqueo.Moneda.Codigo;
                        // The VAT line takes the net line's side after any sign flip, so the two
                        // lines together carry the full gross amount on one side.
                        lineaAsientoImp.EsDebe = lineaAsiento.EsDebe;

                        // VAT is the net amount times the rate. For example, 100 at 22 gives 22,
                        // which restores the original 122.
                        lineaAsientoImp.ImporteMO = lineaAsiento.ImporteMO * (decimal)(ImpuestoIvaLocal.Tasa) / 100;
                        lineaAsientoImp.ImporteML = lineaAsiento.ImporteML * (decimal)(ImpuestoIvaLocal.Tasa) / 100;


                        // The VAT account lookup was made before the amounts were split, but it is
                        // only checked here. A missing account throws after both lines are already
                        // in the entry.
                        if (impuestoIVAVentas == null)
                            throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}",
                                                                                 "IVA URUGUAY", valorArqueo.Moneda.Nombre), ExceptionType.InvalidOperationException);

                        SetCuentaToAsientoLinea(lineaAsientoImp, cierreCaja.Caja.Sucursal, impuestoIVAVentas.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);

                    }
                    else
                    {
                        // Any other payment method uses the account configured for its
                        // payment-method type and currency.
                        TipoMedioPagoEmpresa confContTMPDet = confContTipoMedioPago.Where(x => x.TipoMedioPago.ID == valorArqueo.TipoMedioPago.ID
                                                                                                    && x.IDMoneda == valorArqueo.Moneda.IDMoneda).FirstOrDefault();

                        if (confContTMPDet == null ||
                            confContTMPDet.CuentaContable == null)
                            throw new BusinessException(StringUtils.FormatString("No se definió  la cuenta contable para el Medio de Pago {0} en Moneda {1}",
                                valorArqueo.TipoMedioPago, valorArqueo.Moneda),
                                ExceptionType.InvalidOperationException);

                        SetCuentaToAsientoLinea(lineaAsiento, cierreCaja.Caja.Sucursal, confContTMPDet.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                    }
                }
                else
                {
                    // Values that are not payment methods are manual cash movements, matched by
                    // movement type and currency.
                    TipoMovimientoCajaEmpresa confContTMCDet = confContMovCaja.Where(x => x.TipoMovimientoCaja.ID == valorArqueo.IDTipoMovCajaManual.Value
                                                                                                && x.IDMoneda == valorArqueo.Moneda.IDMoneda).FirstOrDefault();

                    if (valorArqueo.TipoMovCajaManual == null)
                        throw new BusinessException
                            ("Error en los datos: El valor arqueo ID [" + valorArqueo.ID + "] " +
                                valorArqueo.Nombre + " no tiene seteado el tipo de movimiento de caja"
                                , ExceptionType.InvalidOperationException);

                    if (confContTMCDet == null ||
                            confContTMCDet.CuentaContable == null)
                        throw new BusinessException("No se encontró la cuenta contable para el Tipo de Movimiento de Caja "
                                                        + valorArqueo.TipoMovCajaManual + " en Moneda " + valorArqueo.Moneda,
                                                        ExceptionType.InvalidOperationException);

                    SetCuentaToAsientoLinea(lineaAsiento, cierreCaja.Caja.Sucursal, confContTMCDet.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                }
            }
        }

        #endregion

        #region [auxiliar]

        /// <summary>
        /// Copies the account code onto the line, then fills the cost center and auxiliary. A value
        /// set on the account itself wins over the branch's value. The branch's value is used only
        /// when the account says it moves by branch. If neither applies, CC or Auxiliar is left as
        /// it was.
        /// </summary>
        private static void SetCuentaToAsientoLinea(AsientoContableLN linea, Sucursal sucursal, CuentaContable cuenta, string NombreAuxiliarSucursales)
        {
            linea.Cta = cuenta.Codigo;

            if (!StringUtils.IsNullOrWhiteSpace(cuenta.NumeroCentroCostos))
                linea.CC = cuenta.NumeroCentroCostos;
            else if (cuenta.MuevePorCCSucursal)
                linea.CC = sucursal.Cont_Nro_CC;

            if (!StringUtils.IsNullOrWhiteSpace(cuenta.NumeroAuxiliar))
            {
                linea.Auxiliar = cuenta.NumeroAuxiliar;
                linea.NombreAuxiliar = cuenta.NombreAuxiliar;
            }
            else if (cuenta.MuevePorAuxSucursal)
            {
                linea.Auxiliar = sucursal.Cont_Nro_Aux;
                // Branch auxiliaries take the company-wide name passed in, not a name from the
                // account.
                linea.NombreAuxiliar = NombreAuxiliarSucursales;
            }

        }

        #endregion

        /// <summary>
        /// Finds the most specific configuration for a management unit, calidad, VAT tax and
        /// balance flag (esSaldo). The order is: an exact match on the unit; then the unit with no
        /// calidad; then the same two checks on each ancestor in turn. Only at the root does it
        /// fall back to rows with no unit, first with the calidad and then with neither. It returns
        /// null if nothing matches.
        /// </summary>
        private static ConfiguracionContableUnidadGestion GetConfiguracionUG(UnidadGestion UG, EntityID<Calidad> idCalidad, EntityID<Impuesto> idImpuestoIVA, bool esSaldo, List<ConfiguracionContableUnidadGestion> confContUGMoneda)
        {
            // The VAT tax is only part of this first, most specific query; the fallbacks below
            // ignore it.
            ConfiguracionContableUnidadGestion ret = confContUGMoneda.Where(x => x.UnidadGestion.ID == UG.ID
                                                                                                    && x.CalidadID == idCalidad
                                                                                                    && x.ImpuestoIVAID == idImpuestoIVA
                                                                                                    && x.EsSaldo == esSaldo).FirstOrDefault();
            if (ret != null)
                return ret;

            ret = confContUGMoneda.Where(x => x.UnidadGestion.ID == UG.ID
                                                                     && x.CalidadID == null
                                                                     && x.EsSaldo == esSaldo).FirstOrDefault();
            if (ret != null)
                return ret;

            if (UG.UnidadGestionPadre == null)
            {
                ConfiguracionContableUnidadGestion retPadre = confContUGMoneda.Where(x => x.UnidadGestion == null
                                                                                                        && x.CalidadID == idCalidad
                                                                                                        && x.EsSaldo == esSaldo).FirstOrDefault();
                if (retPadre != null)
                    return retPadre;

                ConfiguracionContableUnidadGestion retDefault = confContUGMoneda.Where(x => x.UnidadGestion == null
                                                                                                                && x.CalidadID == null
                                                                                                                && x.EsSaldo == esSaldo).FirstOrDefault();
                if (retDefault != null)
                    return retDefault;
                return null;
            }
            else
                return GetConfiguracionUG(UG.UnidadGestionPadre, idCalidad, idImpuestoIVA, esSaldo, confContUGMoneda);
        }


        /// <summary>
        /// Always writes the message to the console. With a non-blank logFile it also appends the
        /// message to that file, creating the file if needed.
        /// </summary>
        private static void LogLine(string message, string logFile = null)
        {
            Console.WriteLine(message);

            if (!StringUtils.IsNullOrWhiteSpace(logFile))
            {
                try
                {
                    using (StreamWriter w = File.AppendText(logFile))
                    {
                        w.WriteLine(message);
                        w.Flush();
                        w.Close();
                    }
                }
                catch (Exception ex)
                {
                    // A failed file write does not throw: it prints the error text and then the
                    // message again, so the message appears twice on the console.
                    Console.WriteLine(StringUtils.FormatString("No se pudo escribir en el archivo {0}" + Environment.NewLine + "{1}", logFile, ex.Message));
                    Console.WriteLine(message);
                }
            }
        }
    }
}
