/*
 * Turns a list of cash-register closings into accounting entries for one company and writes each
 * entry to its own CSV file. The private method loads the company's reference and configuration
 * data once, then passes it with each closing to GenerarAsiento. Entries that balance are written
 * to the output directory and the rest to a No_Balancean subfolder. It can stamp each exported
 * closing with the transfer date. It returns counts of processed and failed closings plus a text
 * report of the problems.
 */
using System;
using System.Collections.Generic;
using MileLio.AsientosCommon;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons;
using System.Linq;
using System.IO;
using MileLio.Commons.Exceptions;


namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {

        #region "GENERAR ASIENTOS"

        /// <summary>
        /// Returns a tuple of processed count, error count and report text. Unbalanced entries
        /// still count as processed; only thrown exceptions count as errors.
        /// </summary>
        private Tuple<int, int, string> GenerarAsientosPrivate(List<ArqueoCaja> cierres, long idEmpresa, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFiltaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            // The output directory is checked first, so nothing is queried or written when it is
            // missing.
            if (!Directory.Exists(outputDir))
                throw new BusinessException("No se encontró el directorio: " + outputDir, ExceptionType.ValidationException);

            var monedas = Context.EmptyMonedaSet.ToList();
            var cuentasContables = Context.EmptyCuentaContableSet.ToList();
            var cajas = Context.EmptyCajaSet.Include(x => x.Sucursal).ToList();
            var sucursales = cajas.Select(x => x.Sucursal).Distinct().ToList();
            var tipoMediosPago = Context.EmptyTipoMedioPagoSet.ToList();
            var tipoMovimientocaja = Context.EmptyTipoMovimientoCajaSet.ToList();
            var tipoDocumento = Context.EmptyTipoDocumentoSet.ToList();
            // Single throws when the company has no accounting configuration or has more than one.
            // This and the other lookups run before the loop, outside its try, so such failures
            // abort the whole run.
            var configuracionContableEmpresa = Context.ConfiguracionContableEmpresaSet.Single(x => x.IDEmpresa == idEmpresa);
            var confContableEmpresaGen = Context.ConfContableEmpresaGenSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var confTarjetas = Context.ConfiguracionContableTarjetaCreditoSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var unidadesGestion = Context.ConfiguracionContableUnidadGestionSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var tipoMovimientoCajaEmpresa = Context.TipoMovimientoCajaEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var tipoMedioPagoEmpresa = Context.TipoMedioPagoEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var configuracionContableVale = Context.ConfiguracionContableValeSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            var impuestospago = Context.ImpuestoEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            // First throws if no company matches idEmpresa.
            var monedaBaseEmpresa = Context.EmptyEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).Select(x => x.Moneda).First();
            var impuestoIVA = Context.EmptyEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).Select(x => x.ImpuestoIVA).First();
            var unidadesGestionAdicionales = Context.EmptyUnidadGestionSet.ToList();

            // Only the codes of the company's accounts flagged NetearCuenta are kept, for
            // GenerarAsiento to use.
            var cuentasContablesParaNetear = Context.EmptyCuentaContableSet.Where(x => x.IDEmpresa == idEmpresa && x.NetearCuenta == true).Select(x => x.Codigo).ToList();

            List<AsientoContable> asientos = new List<AsientoContable>();

            int asientosConErrores = 0, asientosProcesados = 0;
            // Collects one block of text per unbalanced or failed closing for the returned report.
            string noProcesados = "";

            var carpetaNoBalancean = Path.Combine(outputDir, "No_Balancean");

            // The subfolder is created up front so unbalanced entries always have a place to go.
            if (!Directory.Exists(carpetaNoBalancean))
                Directory.CreateDirectory(carpetaNoBalancean);

            foreach (var item in cierres)
            {
                ArqueoCaja cierre;

                try
                {
                    // Loads the closing with its Valores included. First throws when nothing
                    // matches, which is caught below and counted as an error.
                    cierre = Context.ArqueoCajaSet.Include(x => x.Valores).Where(x => x.IDArqueoCaja == item.IDAperturaCaja).First();

                    LogLine(StringUtils.FormatString("Procesando: {0}, {1}, {2}. ID [{3}]", item.Caja.Sucursal.Nombre, item.Caja.NombreCaja, cierre.Fecha, item.IDArqueoCaja), logFile);

                    AsientoContable asiento = GenerarAsiento(monedas, configuracionContableEmpresa, confTarjetas, unidadesGestion, tipoMovimientoCajaEmpresa, tipoMedioPagoEmpresa, configuracionContableVale, impuestospago, confContableEmpresaGen,
                                                            impuestoIVA, unidadesGestionAdicionales, item, cierre, cuentasContablesParaNetear, monedaBaseEmpresa, maxDifRedondeoInternoAutomatico);

                    bool asientoBalancea = asiento.AsientoBalancea();

                    // The balance check decides where the file goes, not whether it is written, so
                    // every entry that builds is exported.
                    string carpeta = (asientoBalancea) ? outputDir : carpetaNoBalancean;



                    string nombreArchivo;
                    // An entry with an IDCierreCaja of 57 gets the name
                    // asiento_{SucursalPath}_{yyyyMMdd}_57.csv. An entry with a zero ID gets MES
                    // in place of the number.
                    if (asiento.IDCierreCaja != 0)
                        nombreArchivo = Path.Combine(carpeta, string.Format("asiento_{0}_{1:yyyyMMdd}_{2}.csv", asiento.SucursalPath, asiento.Fecha, asiento.IDCierreCaja));
                    else
                        nombreArchivo = Path.Combine(carpeta, string.Format("asiento_{0}_{1:yyyyMMdd}_{2}.csv", asiento.SucursalPath, asiento.Fecha, "MES"));

                    LogLine(nombreArchivo, logFile);
                    asiento.ExportToFile(nombreArchivo, fieldSeparator, incluirFiltaRotulos);

                    // Changes are saved once per closing, right after its file is written.
                    // Closings stamped earlier in the loop stay saved even if a later one fails. A
                    // failed save leaves the file written but counts the closing as an error.
                    if (actualizarFechaPasajeContabilidad)
                    {
                        item.FechaPasajeContabilidad = DateTime.Now;
                        Context.ApplyChanges<ArqueoCaja>(item);
                        Context.SaveChanges();
                    }

                    asientosProcesados++;

                    if (!asientoBalancea)
                    {
                        // The log shows the debit/credit difference formatted as currency.
                        LogLine(StringUtils.FormatString("** NO BALANCEA. Importe Dif: {0:C2}**", asiento.DiferenciaDebeHaber()), logFile);
                        noProcesados += StringUtils.FormatString("NO BALANCEA: Cierre: {0} del {1}. Caja: {2}. ID [{3}] \n", item.Caja.Sucursal.Nombre, item.Fecha, item.Caja.NombreCaja, item.IDArqueoCaja);
                        noProcesados += StringUtils.FormatString("   Asiento {0} NO Balancea\n", nombreArchivo);
                    }
                    else
                    {
                        LogLine("- OK - ", logFile);
                    }
                }
                catch (Exception ex)
                {
                    // Errors in one closing do not stop the loop. The closing is logged and
                    // reported, and the next one is processed.
                    asientosConErrores++;
                    LogLine(StringUtils.FormatString("Error Procesando el Cierre: {0} del {1}. Caja: {2}. ID [{3}] \n{4}\n", item.Caja.Sucursal.Nombre, item.Fecha, item.Caja.NombreCaja, item.IDArqueoCaja, ex.Message), logFile);
                    noProcesados += StringUtils.FormatString("Error Procesando el Cierre: {0} del {1}. Caja: {2}. ID [{3}] \n   {4}\n", item.Caja.Sucursal.Nombre, item.Fecha, item.Caja.NombreCaja, item.IDArqueoCaja, ex.Message);

                    // Stack traces are logged only for unexpected exceptions. BusinessException
                    // messages are treated as enough on their own.
                    if (!(ex is BusinessException))
                        LogLine(ex.StackTrace, logFile);

                    LogLine("\n", logFile);
                }
            }
            
            return new Tuple<int, int, string>(asientosProcesados, asientosConErrores, noProcesados);
        }
        #endregion



    }
}
