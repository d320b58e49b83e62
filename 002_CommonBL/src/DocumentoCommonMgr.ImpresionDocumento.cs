/*
 * Prints a business document either through a stored report layout or through a pluggable
 * Imprimible printer implementation, as chosen by the printer mapping. RealPrintDocument picks the
 * path: the report path looks up the layout by ID, builds one XtraReport with CreateDocumentReport
 * and prints it once per copy. The custom path resolves an Imprimible with GetImprimible, hands it
 * the mapping's "name=value" options, then calls the invoice, delivery-note or voucher print
 * method once per copy. Both paths take the copy count from CantViasImprimir and per-copy labels
 * from TextoVias split on ';'.
 */
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Model;
using System;
using DevExpress.XtraReports.UI;
using MileLio.Reports;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Common.BL;
using System.Linq;

namespace MileLio.Common.BL
{
public partial class DocumentoCommonMgr : BLManager
{
    /// <summary>
    /// Variant for selection data, where the document type comes in separately. The options list is
    /// passed to SetCustomizableProperties even when empty, and invoice footer lines are read once
    /// before the copy loop.
    /// </summary>
    private void PrintDocumentWithCustomDll(IDocumentoSelectionData documento, TipoDocumento tipoDoc, MapeoImpresoraLocal mapeoImpresora)
    {
        if (mapeoImpresora == null)
            throw new ArgumentNullException("mapeoImpresora");

        Imprimible imprimible = GetImprimible(mapeoImpresora.ImplImprimible.Value);
        if (imprimible == null)
            throw new BusinessException(string.Format(Messages.ImpresionDocs_DLLNotFound, tipoDoc.Nombre, mapeoImpresora.ImplImprimible.Value), ExceptionType.CustomMessage);

        List<Tuple<string, string>> extraProps = new List<Tuple<string, string>>();
        if (!StringUtils.IsNullOrWhiteSpace(mapeoImpresora.ImprimibleOpciones))
        {
            string[] opciones = mapeoImpresora.ImprimibleOpciones.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string opc in opciones)
            {
                // Each entry needs an '='. The name is the text before the first '=' and the value
                // is everything after it, so "a=b=c" gives name "a" and value "b=c".
                var name = opc.Substring(0, opc.IndexOf('='));
                var value = opc.Substring(opc.IndexOf('=') + 1);
                extraProps.Add(new Tuple<string, string>(name, value));
            }
        }

        imprimible.SetCustomizableProperties(extraProps);
        
        List<string> footerLines = new ConfiguracionCommonMgr(this.Context, this.CallerUser,this.Empresa, this.Sucursal).GetFacturaFooterLines();
        // Labels are matched to copies by position. With TextoVias "A;B" and three copies, copy 1
        // gets "A", copy 2 gets "B" and copy 3 gets "".
        string[] vias = (tipoDoc.TextoVias != null ? tipoDoc.TextoVias.Split(';') : null);
        // Copies are numbered from 1, so a count of zero or less prints nothing. Vouchers ignore
        // the copy number and label but are still printed once per iteration. A document that
        // matches none of the three interfaces is silently skipped.
        for (int nroVia = 1; nroVia <= tipoDoc.CantViasImprimir; nroVia++)
        {
            if (documento is IFactura)
                imprimible.PrintFactura(documento as IFactura, nroVia, (vias != null && nroVia <= vias.Length ? vias[nroVia - 1] : ""), footerLines, 1L, mapeoImpresora.GetParamsImpresora());
            else if (documento is IRemito)
                imprimible.PrintRemito(documento as IRemito, nroVia, (vias != null && nroVia <= vias.Length ? vias[nroVia - 1] : ""), mapeoImpresora.GetParamsImpresora());
            else if (documento is IVale)
                imprimible.PrintVale(documento as IVale, mapeoImpresora.GetParamsImpresora());
        }
    }

    /// <summary>
    /// Realiza la impresión de un documento.
    /// </summary>
    /// <param name="documento">Documento a imprimir.</param>
    /// <param name="mapeoImpresora">Impresora configurada por el usuario para la impresión del documento.</param>
    public void RealPrintDocument(Documento documento, MapeoImpresoraLocal mapeoImpresora)
    {
        // Report printing is checked first, so it wins if both flags are set. If neither flag is
        // set, a BusinessException names the document type.
        if (mapeoImpresora.IsImpresionReporte)
        {
            // The first layout whose ID matches the mapping's IDReporteLayout is used.
            var reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == mapeoImpresora.IDReporteLayout).FirstOrDefault();
            PrintDocumentWithReporteLayout(reporteLayout, documento, mapeoImpresora);
        }
        else if (mapeoImpresora.IsImpresionCustomizada)
        {
            PrintDocumentWithCustomDll(documento, mapeoImpresora);
        }
        else
            throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, documento.TipoDocumento.Nombre), ExceptionType.CustomMessage);
    }

    /// <summary>
    /// Builds a report bound to a one-element list holding the document, so the layout sees the
    /// document as its single data row. NroVia and TextoLinea get defaults only if the layout
    /// defines them.
    /// </summary>
    public XtraReport CreateDocumentReport(ReporteLayout reporteLayout, Documento documento)
    {
        XtraReport report = null;

        report = new XtraReport();
        ReportsUtils.LoadLayout(reporteLayout.Layout, report);

        var list = new System.Collections.ArrayList();
        list.Add(documento);
        report.DataSource = list;
        // Prevents the report from asking the user for parameter values at print time.
        report.RequestParameters = false;
        if (report.Parameters["NroVia"] != null)
            report.Parameters["NroVia"].Value = 1;
        if (report.Parameters["TextoLinea"] != null)
            report.Parameters["TextoLinea"].Value = "";

        return report;
    }

    private void PrintDocumentWithReporteLayout(ReporteLayout reporteLayout, Documento documento, MapeoImpresoraLocal mapeoImpresora)
    {
        if (mapeoImpresora == null)
            throw new ArgumentNullException("mapeoImpresora");

        // One report instance is reused for every copy. Only its parameters change between
        // iterations.
        var report = CreateDocumentReport(reporteLayout, documento);
        string[] vias = (documento.TipoDocumento.TextoVias != null ? documento.TipoDocumento.TextoVias.Split(';') : null);
        for (int nroVia = 1; nroVia <= documento.TipoDocumento.CantViasImprimir; nroVia++)
        {
            if (report.Parameters["NroVia"] != null)
                report.Parameters["NroVia"].Value = nroVia;

            // There is no length check here. If TextoVias has fewer entries than copies, the
            // exception is swallowed and TextoVia keeps the previous copy's label, so "A" with two
            // copies prints "A" on both.
            try
            {
                if (report.Parameters["TextoVia"] != null)
                    report.Parameters["TextoVia"].Value = (vias != null ? vias[nroVia - 1] : "");
            }
            catch { }

            // Regenerates the pages so that the parameter values just set appear on this copy.
            report.CreateDocument();
            report.ShowPrintMarginsWarning = false;
            report.Print(mapeoImpresora.NombreImpresoraSistema);
        }
    }

    /// <summary>
    /// Variant for a full Documento. Options are passed only when the mapping has some, and invoice
    /// footer lines are fetched again on each copy through a new ConfiguracionCommonMgr that shares
    /// this manager's context, user, company and branch.
    /// </summary>
    private void PrintDocumentWithCustomDll(Documento documento, MapeoImpresoraLocal mapeoImpresora)
    {
        if (mapeoImpresora == null)
            throw new ArgumentNullException("mapeoImpresora");

        Imprimible imprimible = GetImprimible(mapeoImpresora.ImplImprimible.Value);
        if (imprimible == null)
            throw new BusinessException(string.Format(Messages.ImpresionDocs_DLLNotFound, documento.TipoDocumento.Nombre, mapeoImpresora.ImplImprimible.Value), ExceptionType.CustomMessage);

        if (!StringUtils.IsNullOrWhiteSpace(mapeoImpresora.ImprimibleOpciones))
        {
            string[] opciones = mapeoImpresora.ImprimibleOpciones.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            List<Tuple<string, string>> otherProps = new List<Tuple<string, string>>();
            foreach (string opc in opciones)
            {
                var name = opc.Substring(0, opc.IndexOf('='));
                var value = opc.Substring(opc.IndexOf('=') + 1);
                otherProps.Add(new Tuple<string, string>(name, value));
            }

            imprimible.SetCustomizableProperties(otherProps);
        }

        string[] vias = (documento.TipoDocumento.TextoVias != null ? documento.TipoDocumento.TextoVias.Split(';') : null);
        for (int nroVia = 1; nroVia <= documento.TipoDocumento.CantViasImprimir; nroVia++)
        {
            if (documento is IFactura)
            {
                List<string> footerLines = new ConfiguracionCommonMgr(this.Context, this.CallerUser,this.Empresa, this.Sucursal).GetFacturaFooterLines();
                imprimible.PrintFactura(documento as IFactura, nroVia, (vias != null && nroVia <= vias.Length ? vias[nroVia - 1] : ""), footerLines, 1L, mapeoImpresora.GetParamsImpresora());
            }
            else if (documento is IRemito)
                imprimible.PrintRemito(documento as IRemito, nroVia, (vias != null && nroVia <= vias.Length ? vias[nroVia - 1] : ""), mapeoImpresora.GetParamsImpresora());
            else if (documento is IVale)
                imprimible.PrintVale(documento as IVale, mapeoImpresora.GetParamsImpresora());
        }
    }
}
}
