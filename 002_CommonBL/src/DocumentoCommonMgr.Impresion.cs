/*
 * Checks manual document numbers for duplicates, computes line taxes through pluggable tax
 * implementations, and prepares and prints documents. PreparePrintDocument checks the printer
 * mapping and numerator, can write a manual series and number onto the document, runs the
 * PrepareForPrint stored procedure and returns the printer mapping. RealPrintDocument takes that
 * mapping and prints either through a stored report layout or through PrintDocumentWithCustomDll.
 * Tax calculation instantiates the IImpuesto extension types and picks the one whose ID matches
 * the product's tax. Every method works through the shared Context, CallerUser, Empresa and
 * Sucursal of the manager.
 */
using System;
using DevExpress.XtraReports.UI;
using MileLio.Reports;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.Data.Objects;
using MileLio.Commons.Interfaces;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using MileLio.Common.BL.Model;
using System.Collections;
using MileLio.Commons.Properties;
using System.Data.Common;
using System.Data;
using System.Data.Metadata.Edm;
using System.Reflection;
using System.Data.SqlClient;



namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// Returns the ID of another document of the same company that already uses this document's
        /// internal series and number, or null when there is none. A loaded type whose Manual flag
        /// is false leaves the mode null, so no check is made.
        /// </summary>
        public long? CheckDocumentoManualExistente(Documento doc)
        {
            ModoTipoDocumento? modo = null;

            // When the type is not loaded, its mode is read from the database; First throws if no
            // type row matches IDTipoDocumento.
            if (doc.TipoDocumento != null && doc.TipoDocumento.Manual)
                modo = doc.TipoDocumento.Modo;
            else if (doc.TipoDocumento == null && doc.IDTipoDocumento != 0)
                modo = (ModoTipoDocumento?)Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == doc.IDTipoDocumento).Select(x => x.tModo).First();

            switch (modo)
            {
                // Manual types clash only within the same document type and branch.
                case ModoTipoDocumento.Manual:
                    long? idTipoDoc = doc.IDTipoDocumento;
                    long? idSucursal = doc.IDSucursal;
                    long id = Context.EmptyDocumentoSet.FilterEmpresa(Empresa).Where(x =>
                        x.IDTipoDocumento == idTipoDoc &&
                        x.SerieInterna == doc.SerieInterna &&
                        x.NumeroInterno == doc.NumeroInterno &&
                        x.IDSucursal == idSucursal).Select(x => x.IDDocumento).FirstOrDefault();
                    // FirstOrDefault yields 0 when nothing matches, and a match on the document's
                    // own ID is not a duplicate, so re-saving a document does not flag itself.
                    if (id > 0 && id != doc.ID)
                        return id;
                    break;

                // Contingencia and MDE share one number space: a duplicate is any document of
                // either mode with the same series and number, whatever its type or branch.
                case ModoTipoDocumento.Contingencia:
                case ModoTipoDocumento.MDE:
                    int[] modosContingencia = new int[] { (int)ModoTipoDocumento.Contingencia, (int)ModoTipoDocumento.MDE };
                    id = Context.EmptyDocumentoSet.FilterEmpresa(Empresa).Where(x =>
                        modosContingencia.Contains((int)x.TipoDocumento.tModo) &&
                        x.SerieInterna == doc.SerieInterna &&
                        x.NumeroInterno == doc.NumeroInterno).Select(x => x.IDDocumento).FirstOrDefault();
                    if (id > 0 && id != doc.ID)
                        return id;
                    break;

                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// The rate passed to the implementation is the line's Impuesto value converted to double;
        /// the product's tax record only selects which implementation is used.
        /// </summary>
        public decimal CalcularImpuesto(Factura factura, FacturaLinea linea, decimal precio)
        {
            IImpuesto impuesto = GetImpuestoInterface(linea.SKUEmpresa.ProductoEmpresa.Impuesto);

            // A null result means no extension reported this tax's implementation ID, and the
            // message includes that ID.
            if (impuesto == null)
                throw new BusinessException(string.Format(Messages.Impuestos_ImplementacionNotFound, linea.SKUEmpresa.ProductoEmpresa.Impuesto.IDImpuestoImplementacion), ExceptionType.Business);

            return impuesto.CalcluarImpuesto(factura, linea, Convert.ToDouble(linea.Impuesto), precio);
        }

        /// <summary>
        /// Creates each extension type that implements IImpuesto through its parameterless
        /// constructor and returns the first whose GetImpuestoID equals the tax's
        /// IDImpuestoImplementacion, or null if none matches.
        /// </summary>
        private IImpuesto GetImpuestoInterface(Impuesto impuesto)
        {
            try
            {
                List<Type> listaImps = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetExtensionesTypes(typeof(IImpuesto));

                foreach (Type imp in listaImps)
                {
                    IImpuesto objImp = (IImpuesto)imp.GetConstructor(Type.EmptyTypes).Invoke(null);

                    if (objImp.GetImpuestoID() == impuesto.IDImpuestoImplementacion)
                        return objImp;
                }
                return null;
            }
            catch (Exception ex)
            {
                string errorMsg = ResourceHelper.GetExceptionMsg("GetImpuestoException");
                throw new BusinessException(errorMsg, ex, ExceptionType.Business);
            }
        }

        /// <summary>
        /// Returns the local printer mapping for the type and POS, which may be null when the type
        /// does not print and no mapping exists.
        /// </summary>
        public MapeoImpresoraLocal PreparePrintDocument(EntityID<Documento> documento, EntityID<TipoDocumento> tipoDocumento, EntityID<POS> idPos, int cantLineas, DateTime? fechaDocumentoManual = null, string serieInternaManual = null, long? numeroInternoManual = null, bool doNotUpdateNumerador = false)
        {
            if (documento == null)
                throw new ArgumentNullException("documento");

            if (tipoDocumento == null)
                throw new ArgumentNullException("tipoDocumento");

            MapeoImpresoraLocal mapeoImpresora = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).FindMapeoImpresoraLocal(tipoDocumento, idPos);

            // Single throws if the document type does not exist. Types that print need both a
            // mapping and a numerator for its virtual printer before anything is written.
            int modo = (int)Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID).Select(x => x.tModoImpresion).Single();
            if (modo != (int)ModoImpresion.SinImpresion)
            {
                if (mapeoImpresora == null)
                {
                    string n = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID).Select(x => x.Nombre).FirstOrDefault();
                    throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, n), ExceptionType.Configuration);
                }

                FormularioNumerador numerador = Context.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).FirstOrDefault();
                if (numerador == null)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Error, ExceptionType.Configuration);
            }

            // The print date is the machine clock and the document date comes from CommonFacade; a
            // manual date replaces both.
            DateTime fechaImpresion = DateTime.Now;
            DateTime fechaDocumento = CommonFacade.FechaActual();

            if (fechaDocumentoManual.HasValue)
            {
                fechaImpresion = (DateTime)fechaDocumentoManual;
                fechaDocumento = (DateTime)fechaDocumentoManual;
            }

            // Manual numbering applies only when the series is not blank, a number is given and
            // the caller has not disabled numerator updates; for example series "A" with number
            // null skips it.
            bool updateInternoDoc = !doNotUpdateNumerador && !StringUtils.IsNullOrWhiteSpace(serieInternaManual) && numeroInternoManual.HasValue;

            // The numerator is found through the mapping, so manual numbering needs a mapping even
            // for types that do not print.
            if (updateInternoDoc && mapeoImpresora == null)
            {
                string n = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID).Select(x => x.Nombre).FirstOrDefault();
                throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, n), ExceptionType.Configuration);
            }

            // The new series and number are saved before the stored procedure runs, so the
            // procedure reads the updated document.
            if (updateInternoDoc)
            {
                var doc = Context.EmptyDocumentoSet.Where(x => x.IDDocumento == documento.ID).First();
                doc.StartTracking();
                doc.SerieInterna = serieInternaManual;
                doc.NumeroInterno = (long)numeroInternoManual;

                Context.ApplyChanges(doc);
                Context.SaveChanges();
            }

            Context.ExecuteStoreProcedure("PrepareForPrint", 30,
                new StoredProcedureParameter("ID_Documento", documento.ID, System.Data.DbType.Int64, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("ID_POS", idPos.ID, System.Data.DbType.Int64, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("Fecha_Impresion", fechaImpresion, System.Data.DbType.DateTime, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("Fecha_Documento", fechaDocumento, System.Data.DbType.DateTime, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("ID_Impresora", mapeoImpresora != null ? mapeoImpresora.IDImpresoraVirtual : -1, System.Data.DbType.Int64, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("ID_Usuario_Creacion", CallerUser.ID, System.Data.DbType.Int64, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("Fecha_Creacion", DateTime.Now, System.Data.DbType.DateTime, false, System.Data.ParameterDirection.Input),
                new StoredProcedureParameter("Cant_Lineas_Doc", cantLineas, System.Data.DbType.Int32, false, System.Data.ParameterDirection.Input));


            // Records the manual series and number as the last ones printed by the virtual
            // printer's numerator; the change is applied to the context but not saved in this
            // method.
            if (updateInternoDoc)
            {
                var numerador = Context.FormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).First();
                numerador.StartTracking();
                numerador.UltimaSerieImpresa = serieInternaManual;
                numerador.UltimoNumeroImpreso = numeroInternoManual;

                Context.ApplyChanges(numerador);
            }

            return mapeoImpresora;
        }

        /// <summary>
        /// Prints a document already prepared by PreparePrintDocument using the mapping it
        /// returned.
        /// </summary>
        public void RealPrintDocument(IDocumentoSelectionData documento, TipoDocumento tipoDoc, MapeoImpresoraLocal mapeoImpresora)
        {
            LogHelper.LogFacturacionMessage("INICIANDO: RealPrintDocument");

            if (tipoDoc == null)
                throw new ArgumentNullException("tipoDoc");

            if (documento == null)
                throw new ArgumentNullException("documento");

            // Only types whose print mode is ImpresionEnDesarrollo may print here; other modes
            // throw instead of returning silently.
            if (tipoDoc.ModoImpresion != ModoImpresion.ImpresionEnDesarrollo)
                throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre), ExceptionType.Business);

            // Offline types pass the checks but print nothing.
            if (tipoDoc.Modo != ModoTipoDocumento.Offline)
            {
                if (mapeoImpresora.IsImpresionReporte)
                {
                    LogHelper.LogFacturacionMessage("  OBTENIENDO REPORTE");
                    // IDReporteLayout must have a value when the mapping is set to print with a
                    // report; Value throws otherwise.
                    ReporteLayout reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == mapeoImpresora.IDReporteLayout.Value).FirstOrDefault();
                    LogHelper.LogFacturacionMessage("  REPORTE OBTENIDO");

                    if (reporteLayout == null)
                        throw new BusinessException(string.Format("!!! Error al Imprimir el Documento. No se encontró el Reporte {0}. Vaya a la configuración de Impresoras y configure el reporte de impresión correspondiente.", mapeoImpresora.IDReporteLayout), ExceptionType.Business);

                    PrintDocumentWithReporteLayout(reporteLayout, documento, tipoDoc, mapeoImpresora);
                }
                else if (mapeoImpresora.IsImpresionCustomizada)
                {
                    PrintDocumentWithCustomDll(documento, tipoDoc, mapeoImpresora);
                }
                else
                {
                    // A mapping set for neither report nor custom printing is treated as a type
                    // not configured for printing.
                    throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre), ExceptionType.Business);
                }
            }
        }

        /// <summary>
        /// Prints one copy per CantViasImprimir, numbering copies from 1; with a count of 0 nothing
        /// is printed.
        /// </summary>
        private void PrintDocumentWithReporteLayout(ReporteLayout reporteLayout, IDocumentoSelectionData documento, TipoDocumento tipoDoc, MapeoImpresoraLocal mapeoImpresora)
        {
            if (mapeoImpresora == null)
                throw new ArgumentNullException("mapeoImpresora");

            LogHelper.LogFacturacionMessage("     Inicio: CreateDocumentReport");
            XtraReport report = CreateDocumentReport(reporteLayout, documento, tipoDoc);
            LogHelper.LogFacturacionMessage("     Fin: CreateDocumentReport");
            report.ShowPrintMarginsWarning = false;

            // TextoVias holds one text per copy separated by semicolons, so "Original;Duplicado"
            // gives copy 1 "Original" and copy 2 "Duplicado".
            string[] vias = tipoDoc.TextoVias != null ? tipoDoc.TextoVias.Split(';') : null;

            for (int i = 1; i <= tipoDoc.CantViasImprimir; i++)
            {
                if (report.Parameters["NroVia"] != null)
                    report.Parameters["NroVia"].Value = i;

                //Actualizo el texto de la vía.
                try
                {
                    // If there are fewer texts than copies, the index error is swallowed and the
                    // parameter keeps the previous copy's text; with the example above and three
                    // copies, copy 3 prints "Duplicado".
                    if (report.Parameters["TextoVia"] != null)
                        report.Parameters["TextoVia"].Value = vias != null ? vias[i - 1] : "";
                }
                catch
                {
                }


                LogHelper.LogFacturacionMessage("     Inicio: CreateDocument");
                // The document is rebuilt on each pass so the changed NroVia and TextoVia values
                // appear in the printed pages.
                report.CreateDocument();
                LogHelper.LogFacturacionMessage("     Fin: CreateDocument");

                LogHelper.LogFacturacionMessage("     Inicio: Print");
                report.Print(mapeoImpresora.NombreImpresoraSistema);
                LogHelper.LogFacturacionMessage("     Fin: Print");
            }
        }

        /// <summary>
        /// Builds a report from the stored layout bound to a single document and sets the copy
        /// number to 1 with an empty line text, leaving the per-copy values to the caller.
        /// </summary>
        public XtraReport CreateDocumentReport(ReporteLayout reporteLayout, IDocumentoSelectionData documento, TipoDocumento tipoDoc)
        {
            XtraReport report = null;
            report = new XtraReport();
            ReportsUtils.LoadLayout(reporteLayout.Layout, report);

            // Wrapping the document in a one-item list gives the report a data source with exactly
            // one row.
            IList documentos = new ArrayList();

            documentos.Add(documento);

            report.DataSource = documentos;
            // Stops the report from prompting for parameter values when it is generated or
            // printed.
            report.RequestParameters = false;

            if (report.Parameters["TextoLinea"] != null)
                report.Parameters["TextoLinea"].Value = "";

            if (report.Parameters["NroVia"] != null)
                report.Parameters["NroVia"].Value = 1;

            if (report.Parameters["TextoLinea"] != null)
                report.Parameters["TextoLinea"].Value = "";

            return report;
        }
    }
}
