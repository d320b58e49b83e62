/*
 * Builds a sales tax-information export for the logged-in company over a date range and writes it
 * as fixed-width TXT files, semicolon CSV files and a text file of validation errors. Some
 * documents are reported one by one: those whose TipoDocumento has tCondicionIVA 2, returns, and
 * daily groups holding a single document number. All other documents are collapsed into one
 * summary row per day, serie, document type and currency. Each reported row gets one or more
 * alícuota rows that split its amount by VAT rate. Tax totals are cross-checked as rows are built,
 * and mismatches are collected as messages instead of stopping the run. Everything is read inside
 * one context, then formatted and written after the context is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.IO;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Utils;
using System.Globalization;


namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {
        /// <summary>
        /// Reads documents dated from desde to hasta inclusive and writes five files into
        /// outputDirectory. Files that already exist there are overwritten. Errors found while
        /// validating amounts never throw; they only end up in the errors file. Parse failures and
        /// data-access failures do throw, through BLExceptionHandler.
        /// </summary>
        public void GenerateVentasMinoristasReport(DateTime desde, DateTime hasta, string outputDirectory)
        {
            // Name of the external system whose code mappings translate document type and currency
            // codes.
            var mapeoAFIPCode = "AFIP";
            // Column widths for the 22 document-row fields, taken by position when the TXT line is
            // built. Keep this in step with the 22-element rows built below, or indexing in the
            // TXT step fails.
            var documentosFieldLength = new int[] { 8, 3, 5, 20, 20, 2, 20, 30, 15, 15, 15
                                                  , 15, 15, 15, 15, 15, 3, 10, 1, 1, 15, 8};
            // Column widths for the six fields of each alícuota row.
            var alicuotasFieldLength = new int[] { 3, 5, 20, 15, 4, 15 };
            // Every query below filters by Empresa.IDEmpresa, so a company is required before
            // anything is read.
            if (Empresa == null)
                throw new BusinessException("Debe estar logueado a una Empresa para poder realizar esta operación", ExceptionType.Business);
            try
            {
                // Base names for the output files; the TXT and CSV extensions are appended when
                // writing.
                var docNomInput = "REGINFO_CV_VENTAS_CBTE";
                var alicuotasNomInput = "REGINFO_CV_VENTAS _ALICUOTAS";
                var estadInput = "REGINFO_ERRORES_INTERNOS";
                var documentosRegInfo = new List<object[]>();
                var alicuotasRegInfo = new List<object[]>();
                var erroresRegInfo = new List<string>();
                // en-US formatting gives a '.' decimal separator for the exchange rate and the TXT
                // amounts, whatever the server culture.
                var formateador = new System.Globalization.CultureInfo("en-US");

                // All queries are materialized with ToList inside this block, so the context can
                // be disposed before the files are written.
                using (var ctx = CreateNewContext())
                {
                    // Mapping rows for the external system, loaded once and passed to every
                    // GetMapeoSistemaExterno call.
                    var mapeoCodigosSistema = ctx.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == mapeoAFIPCode).ToList();
                    // The company's own VAT rate as a percentage, such as 21. It decides which
                    // line group is the local-rate base. First throws if the company row is not
                    // found.
                    var alicuotaLocal = (decimal)ctx._EmptyEmpresaSet.Where(x => x.IDEmpresa == this.Empresa.IDEmpresa).Select(x => x.ImpuestoIVA.Tasa).First();

                    // Daily summary candidates: non-suspended, non-return documents of this
                    // company whose type does not have tCondicionIVA 2. Totals are converted with
                    // each document's own ValorCotizacion before summing. Line totals are
                    // regrouped by tax rate across every document in the group.
                    var documentos = ctx.EmptyFacturaSet
                        .Where(f => f.TipoDocumento.tCondicionIVA != 2 && f.TipoDocumento.EsDevolucion == false)
                        .Where(f => f.IDEmpresa == Empresa.IDEmpresa)
                        .Where(f => f.Suspendida == false)
                        .Where(f => f.FechaDocumento >= desde)
                        .Where(f => f.FechaDocumento <= hasta)
                        .GroupBy(f => new
                        {
                            //Fecha del comprobante
                            f.FechaDocumento.Year,
                            f.FechaDocumento.Month,
                            f.FechaDocumento.Day,
                            //Serie Interna del comprobante
                            f.SerieInterna,
                            //Tipo de comprobante
                            TipoDocumentoCodigo = f.TipoDocumento.Codigo,
                            //Moneda del comprobante
                            MonedaCodigo = f.Moneda.Codigo,
                        })
                        .Select(grp => new {
                            Year = grp.Key.Year,
                            Month = grp.Key.Month,
                            Day = grp.Key.Day,
                            grp.Key.SerieInterna,
                            grp.Key.TipoDocumentoCodigo,
                            grp.Key.MonedaCodigo,
                            MinNumeroInterno = grp.Min(x => x.NumeroInterno),
                            MaxNumeroInterno = grp.Max(x => x.NumeroInterno),
                            MinIDDocumento = grp.Min(x => x.IDDocumento),
                            TotalFinalIVAIncl = grp.Sum(x => x.TotalFinalIVAIncl * x.ValorCotizacion),
                            TotalImpuestos = grp.Sum(x => x.TotalImpuestos * x.ValorCotizacion),
                            MinCotizacion = grp.Min(x => x.ValorCotizacion),
                            LineasImpuestos = from g in grp
                                              from l in g.Lineas
                                              group l by l.Impuesto into lineasImpuestosGroup
                                              select new
                                              {
                                                  // Net of the document-level discount and computed in
                                                  // double. For example, a 100 line on a document with
                                                  // DescuentoTotalPorcentaje 10 contributes 90.
                                                  Impuesto = lineasImpuestosGroup.Key,
                                                  TotalLineasConDtoDoc = lineasImpuestosGroup.Sum(x => (double)x.TotalLinea * (1 - x.Factura.DescuentoTotalPorcentaje / 100))
                                              }
                        }).ToList();

                    // A group whose lowest and highest NumeroInterno are equal is reported as an
                    // individual document instead of a range. Its MinIDDocumento feeds the next
                    // query, and the summary loop later skips that group.
                    var idsdocumentosBAReportarUnitario = documentos.Where(x => x.MinNumeroInterno == x.MaxNumeroInterno).Select(x => x.MinIDDocumento).ToList();

                    // Documents reported one row each. It uses the same company, date and
                    // suspension filters as the summary query, plus the condition for type 2,
                    // returns, or membership in a single-number group. Line totals are grouped per
                    // tax rate inside each document, and voucher amounts are kept for the
                    // local-rate adjustment.
                    var facturas = ctx.EmptyFacturaSet
                        .Where(f => (f.TipoDocumento.tCondicionIVA == 2)
                                    || (f.TipoDocumento.EsDevolucion == true)
                                    || idsdocumentosBAReportarUnitario.Contains(f.IDDocumento)
                                )
                        .Where(f => f.IDEmpresa == Empresa.IDEmpresa)
                        .Where(f => f.Suspendida == false)
                        .Where(f => f.FechaDocumento >= desde)
                        .Where(f => f.FechaDocumento <= hasta)
                        .Select(f =>
                        new
                        {
                            f.FechaDocumento,
                            TipoDocumentoCodigo = f.TipoDocumento.Codigo,
                            f.SerieInterna,
                            f.NumeroInterno,
                            f.NumRegImpositivo,
                            f.EmpresaCliente,
                            f.TotalFinalIVAIncl,
                            f.TotalImpuestos,
                            f.Recargo,
                            f.Redondeo,
                            MonedaCodigo = f.Moneda.Codigo,
                            f.ValorCotizacion,
                            f.IDCliente,
                            LineasImpuestos = f.Lineas.GroupBy(x => x.Impuesto).Select(i => new
                            {
                                Impuesto = i.Key,
                                TotalLineas = i.Sum(l => (decimal?)l.TotalLinea)
                            }),
                            ValeVendidoTotal = (decimal?)f.ValeVendido.MontoIVAInc,
                            ValeAutogeneradoTotal = (decimal?)f.ValeAutoGenerado.MontoIVAInc,
                            ValesCobradosTotal = (decimal?)f.MediosPago.Where(x => x.ValeIDDocumento != null).Sum(v => v.Monto),
                            f.DescuentoTotalPorcentaje,
                        }).ToList();

                    // Distinct client ids are collected so retail clients load in one query
                    // instead of one per document.
                    var idsClientes = facturas.Where(x => x.IDCliente.HasValue).Select(x => x.IDCliente.Value).Distinct().ToList();
                    // Keyed by client ID for the lookup inside the loop; documents without a
                    // client, or whose client is missing here, keep cliente as null.
                    var clientes = ctx.EmptyClienteRetailSet.Where(c => idsClientes.Contains(c.IDCliente)).Select(c => new ClienteFinalRetailSelectionData
                    {
                        ID = c.IDCliente,
                        Nombre = c.Nombre,
                        Apellido = c.Apellido,
                        DocumentoIdentidad = c.DocumentoIdentidad
                    }).ToDictionary(x => x.ID);

                    // Each individual document yields one 22-field row and one alícuota row per
                    // tax rate it uses.
                    foreach (var doc in facturas)
                    {
                        // The field order here is the order of documentosFieldLength and of the
                        // CSV columns.
                        var linea = new object[22];
                        ClienteFinalRetailSelectionData cliente = null;
                        if (doc.IDCliente.HasValue)
                            clientes.TryGetValue(doc.IDCliente.Value, out cliente);

                        // Fecha comprobante
                        linea[0] = doc.FechaDocumento;
                        // Tipo de comprobante
                        linea[1] = GetMapeoSistemaExterno(mapeoCodigosSistema, MapeCodigosSistemaTipoEntidad.TipoDocumento, doc.TipoDocumentoCodigo, true);
                        // Punto de Venta
                        linea[2] = int.Parse(doc.SerieInterna);
                        // Número de comprobante
                        linea[3] = doc.NumeroInterno;
                        // Número de comprobante hasta
                        linea[4] = doc.NumeroInterno;
                        // Cod. documento comprador y Número de identificación
                        if (StringUtils.IsNullOrWhiteSpace(doc.NumRegImpositivo))
                        {
                            // A document with no NumRegImpositivo takes buyer code "96" and the
                            // client's identity document. It falls back to fixed numbers when
                            // there is no client or document, or when parsing fails.
                            linea[5] = "96";
                            if (cliente == null || StringUtils.IsNullOrWhiteSpace(cliente.DocumentoIdentidad))
                                linea[6] = 12345678;
                            else
                            {
                                // Spaces, dots and dashes are stripped first, so any other
                                // non-digit makes long.Parse throw and the catch applies the
                                // fallback.
                                try
                                {
                                    linea[6] = long.Parse(StringUtils.QuitSpaces_Dots_Dash(cliente.DocumentoIdentidad));
                                }
                                catch (Exception)
                                {
                                    linea[6] = 1111111;
                                }
                            }
                        }
                        else
                        {
                            // With a tax registration number, the buyer code is "80". This parse
                            // is not guarded, so a malformed number ends the whole export through
                            // the outer catch.
                            linea[5] = "80";
                            linea[6] = long.Parse(StringUtils.QuitSpaces_Dots_Dash(doc.NumRegImpositivo));
                        }
                        // Denominacion comprador
                        if (!StringUtils.IsNullOrWhiteSpace(doc.EmpresaCliente))
                            linea[7] = StringUtils.ToUniversalCharacters(doc.EmpresaCliente);
                        else if (cliente != null)
                            linea[7] = cliente.NombreApellido;
                        else
                            linea[7] = "CONSUMIDOR FINAL";
                        // Total
                        linea[8] = doc.TotalFinalIVAIncl * doc.ValorCotizacion;
                        // Importes exentos, convertidos a moneda
                        linea[9] = (doc.LineasImpuestos.Where(x => x.Impuesto == 0).Select(x => x.TotalLineas * (1 - (decimal)(doc.DescuentoTotalPorcentaje / 100))).FirstOrDefault() ?? 0) * doc.ValorCotizacion;
                        // Columns 10 to 15 are always written as zero for individual documents.
                        linea[10] = 0;
                        linea[11] = 0;
                        linea[12] = 0;
                        linea[13] = 0;
                        linea[14] = 0;
                        linea[15] = 0;
                        // Código de moneda
                        linea[16] = GetMapeoSistemaExterno(mapeoCodigosSistema, MapeCodigosSistemaTipoEntidad.Moneda, doc.MonedaCodigo, true);
                        // Tipo de cambio
                        linea[17] = StringUtils.ToExportStringFormat(doc.ValorCotizacion, 10, 6, null, formateador);
                        // Cantidad de alícuotas IVA
                        linea[18] = doc.LineasImpuestos.Count(x => x.Impuesto != alicuotaLocal) + 1;
                        if ((int)linea[18] == 0)
                            linea[18] = 1;
                        // Código de operación
                        linea[19] = " ";
                        // Column 20 is zero for every row this method emits.
                        linea[20] = 0;
                        // Fecha
                        if (linea[1].Equals("017") || linea[1].Equals("018"))
                            linea[21] = doc.FechaDocumento;
                        else
                            linea[21] = 0;
                        documentosRegInfo.Add(linea);

                        // ALICUOTAS ---------------------------------------------------------

                        var lineasImpuestos = new List<object[]>();
                        // The local-rate row is built first but added to the list after the other
                        // rates, so it is always the last alícuota row of its document.
                        var lineaAlicuotaLocal = new object[6];
                        // Tipo de Comprobante (3 dígitos)
                        lineaAlicuotaLocal[0] = linea[1];
                        // Punto de Venta (5 dígitos)
                        lineaAlicuotaLocal[1] = linea[2];
                        // Número de Comprobante (20 dígitos)
                        lineaAlicuotaLocal[2] = linea[3];

                        // Lines of the document taxed at the company's rate; null when none use
                        // it.
                        var lineaImpuestoLocal = doc.LineasImpuestos.Where(x => x.Impuesto == alicuotaLocal).FirstOrDefault();
                        var ajusteVales = (doc.ValeAutogeneradoTotal ?? 0) + (doc.ValeVendidoTotal ?? 0) - (doc.ValesCobradosTotal ?? 0);
                        var totalLineasLocal = (ajusteVales + (lineaImpuestoLocal == null ? (decimal?)0 : lineaImpuestoLocal.TotalLineas)).Value;
                        // Gross local base after document discount, plus Recargo and Redondeo, is
                        // converted to currency and stripped of VAT. For example, base 1210, no
                        // discount, recargo or redondeo, cotización 1 and rate 21 gives 1210 /
                        // 1.21 = 1000.00 net and 210.00 tax.
                        var netoLocal = Math.Round(
                                (
                                        totalLineasLocal * (1 - (decimal)(doc.DescuentoTotalPorcentaje / 100))
                                    + doc.Recargo
                                    + doc.Redondeo
                                )
                                * doc.ValorCotizacion / (1 + (alicuotaLocal / 100))
                            , 2);
                        var impuestoLocal = Math.Round(netoLocal * (alicuotaLocal / 100), 2);
                        // Importe Neto gravado
                        lineaAlicuotaLocal[3] = netoLocal;
                        // Alícuota de IVA (código AFIP)
                        lineaAlicuotaLocal[4] = ConvertCodAlicuotaAFIP(alicuotaLocal);
                        // Impuesto Liquidado
                        lineaAlicuotaLocal[5] = impuestoLocal;

                        // Other rates derive net the same way from their own rate, without
                        // voucher, recargo or redondeo adjustments and without rounding. Rate 0
                        // gets net 0 because its amount is already in the exempt column.
                        foreach (var lineaImpuesto in doc.LineasImpuestos.Where(x => x.Impuesto != alicuotaLocal))
                        {
                            var lineLinea = new object[6];
                            // Tipo de Comprobante (3 dígitos)
                            lineLinea[0] = linea[1];
                            // Punto de Venta (5 dígitos)
                            lineLinea[1] = linea[2];
                            // Número de Comprobante (20 dígitos)
                            lineLinea[2] = linea[3];
                            // Importe Neto gravado
                            lineLinea[3] = lineaImpuesto.Impuesto != 0
                                ? lineaImpuesto.TotalLineas * (1 - (decimal)(doc.DescuentoTotalPorcentaje / 100)) * doc.ValorCotizacion / (1 + (lineaImpuesto.Impuesto / 100))
                                : 0;
                            // Alícuota de IVA (código AFIP)
                            lineLinea[4] = ConvertCodAlicuotaAFIP(lineaImpuesto.Impuesto);
                            // Impuesto Liquidado
                            lineLinea[5] = (decimal)lineLinea[3] * (lineaImpuesto.Impuesto / 100);
                            lineasImpuestos.Add(lineLinea);

                            // Any exempt line sets operation code "E", which overrides an earlier
                            // "C". "C" applies only while "E" is not set, when a row liquidates
                            // under 0.01; that row's code is then replaced with the code for rate
                            // 0.
                            if (lineaImpuesto.Impuesto == 0)
                            {
                                linea[19] = "E";
                            }
                            else if (!linea[19].Equals("E") && ((decimal)lineLinea[5] < 0.01m))
                            {
                                linea[19] = "C";
                                lineLinea[4] = ConvertCodAlicuotaAFIP(new decimal(0));
                            }
                        }

                        // The local row is checked last, so an "E" set by any other rate takes
                        // precedence over it.
                        if (!linea[19].Equals("E") && ((decimal)lineaAlicuotaLocal[5] < 0.01m))
                        {
                            linea[19] = "C";
                            lineaAlicuotaLocal[4] = ConvertCodAlicuotaAFIP(new decimal(0));
                        }
                        lineasImpuestos.Add(lineaAlicuotaLocal);

                        // Sum of liquidated tax compared with the document's converted
                        // TotalImpuestos; a gap over 0.1 is only logged. The document count in the
                        // message is always 1 here.
                        if (Math.Abs(lineasImpuestos.Sum(x => (decimal)x[5]) - doc.TotalImpuestos * doc.ValorCotizacion) > 0.1m)
                        {
                            erroresRegInfo.Add(StringUtils.FormatString("Error al validar Impuestos de Alícuotas. Documento {0}-{1} (Contiene {2} documentos) .TotalImpuestos: {3}, Suma de Alicuotas: {4}. Diferencia: {5} ",
                                doc.SerieInterna, doc.NumeroInterno,
                                1,
                                doc.TotalImpuestos * doc.ValorCotizacion,
                                lineasImpuestos.Sum(x => (decimal)x[5]),
                                Math.Abs(lineasImpuestos.Sum(x => (decimal)x[5]) - doc.TotalImpuestos * doc.ValorCotizacion))
                            );
                        }

                        // Net plus tax of all alícuota rows plus the exempt column should rebuild
                        // the converted total within 0.5.
                        var s = lineasImpuestos.Sum(x => (decimal)x[5] + (decimal)x[3]);
                        if (Math.Abs(s + (decimal)linea[9] - (decimal)linea[8]) > 0.5m)
                        {
                            erroresRegInfo.Add(StringUtils.FormatString("Error al validar las Alicuotas: Documento {0}-{1} (Contiene {2} documentos), Total Doc Iva Inc: {3}, Suma Lineas Iva Inc {4}, Importes Excentos {5}. Diferencia: {6} ",
                                doc.SerieInterna, doc.NumeroInterno,
                                1,
                                doc.TotalFinalIVAIncl,
                                s,
                                (decimal)linea[9],
                                Math.Abs(s + (decimal)linea[9] - (decimal)linea[8]))
                            );
                        }

                        alicuotasRegInfo.AddRange(lineasImpuestos);
                    }

                    // Daily summary rows for groups spanning more than one document number. Number
                    // range, count and amounts come from the grouped query.
                    foreach (var fac in documentos)
                    {
                        if (fac.MinNumeroInterno == fac.MaxNumeroInterno)
                            continue;
                        // Buyer code "99", identification 0 and a fixed denomination stand in for
                        // the many buyers of the day. The total is already converted per document.
                        // The exempt amount and exchange rate use the group's lowest
                        // ValorCotizacion. The alícuota count is the number of distinct rates,
                        // with a minimum of 1.
                        var doc = new object[]
                        {
                        // Fecha comprobante
                        new DateTime(fac.Year,fac.Month,fac.Day),
                        // Tipo de comprobante
                        GetMapeoSistemaExterno(mapeoCodigosSistema, MapeCodigosSistemaTipoEntidad.TipoDocumento, fac.TipoDocumentoCodigo,true),
                        // Punto de Venta
                        int.Parse(fac.SerieInterna),
                        // Número de comprobante
                        fac.MinNumeroInterno,
                        // Número de comprobante hasta
                        fac.MaxNumeroInterno,
                        // Cod. documento comprador
                        "99",
                        // Número de identificación del comprador
                        0,
                        // Denominacion comprador
                        "VENTA GLOBAL DIARIA",
                        // Total
                        fac.TotalFinalIVAIncl,
                        // Importes exentos, convertidos a moneda
                        (decimal)fac.LineasImpuestos.Where(x=>x.Impuesto == 0).Select(y=>y.TotalLineasConDtoDoc).FirstOrDefault() * fac.MinCotizacion,
                        0,
                        0,
                        0,
                        0,
                        0,
                        0,
                        // Código de moneda
                        GetMapeoSistemaExterno(mapeoCodigosSistema, MapeCodigosSistemaTipoEntidad.Moneda, fac.MonedaCodigo,true),
                        // Tipo de cambio
                        StringUtils.ToExportStringFormat(fac.MinCotizacion, 10, 6, null, formateador),
                        // Cantidad de alícuotas IVA
                        (fac.LineasImpuestos.Count() == 0)? 1: fac.LineasImpuestos.Count(),
                        // Código de operación
                        " ",
                        //VALES
                        0,
                        // fecha
                        0
                        };
                        documentosRegInfo.Add(doc);

                        // Summary alícuota rows are built by assigning the non-local rates first,
                        // then whatever tax remains to the local rate.
                        var lineasImpuestos = new List<object[]>();

                        // Running remainder of the group's tax; each non-local row subtracts the
                        // tax it liquidates.
                        var totalImpuestos = Math.Round(fac.TotalImpuestos, 2);
                        foreach (var l in fac.LineasImpuestos.Where(x => x.Impuesto != alicuotaLocal))
                        {
                            // Net and tax are rounded to two decimals here so the remainder left
                            // for the local rate absorbs rounding. Exempt lines again get net 0.
                            var netoGravado = (l.Impuesto != 0)
                                ?   Math.Round((decimal)l.TotalLineasConDtoDoc * fac.MinCotizacion / (1 + (l.Impuesto / 100)), 2)
                                :   0;
                            var linea = new object[]
                            {
                            // Tipo de Comprobante (3 dígitos)
                            doc[1],
                            // Punto de Venta (5 dígitos)
                            doc[2],
                            // Número de Comprobante (20 dígitos)
                            doc[3],
                            // Importe Neto gravado
                            netoGravado,
                            // Alícuota de IVA (código AFIP)
                            ConvertCodAlicuotaAFIP(l.Impuesto),
                            // Impuesto Liquidado
                            Math.Round(netoGravado * (l.Impuesto / 100), 2),
                            };

                            // For example, 231.00 total tax minus 10.50 from a 10.5% row with
                            // 100.00 net leaves 220.50 for the local rate.
                            totalImpuestos -= (decimal)linea[5];

                            lineasImpuestos.Add(linea);

                            if (l.Impuesto == 0)
                            {
                                doc[19] = "E";
                            }
                            else if (!doc[19].Equals("E") && ((decimal)linea[5] < 0.01m))
                            {
                                doc[19] = "C";
                                linea[4] = ConvertCodAlicuotaAFIP(new decimal(0));
                            }
                        }
                        // The remainder becomes the local-rate row, with net derived back from the
                        // tax. For example, 220.50 at rate 21 gives 220.50 / 0.21 = 1050.00. When
                        // nothing remains, no local row is emitted.
                        if (totalImpuestos != 0)
                        {
                            var LineOtraAlicuota = new object[]
                            {
                                // Tipo de Comprobante (3 dígitos)
                                doc[1],
                                // Punto de Venta (5 dígitos)
                                doc[2],
                                // Número de Comprobante (20 dígitos)
                                doc[3],
                                // Importe Neto gravado
                                Math.Round(totalImpuestos / (alicuotaLocal / 100), 2),
                                // Alícuota de IVA (código AFIP)
                                ConvertCodAlicuotaAFIP(alicuotaLocal),
                                // Impuesto Liquidado
                                totalImpuestos,
                            };
                            lineasImpuestos.Add(LineOtraAlicuota);
                            // After this subtraction the remainder is zero.
                            totalImpuestos -= (decimal)LineOtraAlicuota[5];
                            if (!doc[19].Equals("E") && ((decimal)LineOtraAlicuota[5] < 0.01m))
                            {
                                doc[19] = "C";
                                LineOtraAlicuota[4] = ConvertCodAlicuotaAFIP(new decimal(0));
                            }
                            // The total check for summary rows runs only when a local-rate row was
                            // emitted. It uses the same 0.5 tolerance as the individual documents.
                            var s = lineasImpuestos.Sum(x => (decimal)x[5] + (decimal)x[3]);

                            if (Math.Abs(s + (decimal)doc[9] - (decimal)doc[8]) > 0.5m)
                            {
                                erroresRegInfo.Add(StringUtils.FormatString("Error al validar las Alicuotas: Documento {0}-{1} (Contiene {2} documentos), Total Doc Iva Inc: {3}, Suma Lineas Iva Inc {4}, Importes Excentos {5}. Diferencia: {6}",
                                    fac.SerieInterna, fac.MinNumeroInterno, fac.MaxNumeroInterno - fac.MinNumeroInterno + 1,
                                    fac.TotalFinalIVAIncl,
                                    s,
                                    (decimal)doc[9],
                                    Math.Abs(s + (decimal)doc[9] - (decimal)doc[8])));

                            }
                        }

                        // Reports any tax still left unassigned above 0.01. The count shown is the
                        // width of the number range, not the number of documents actually found.
                        if (totalImpuestos > 0.01m)
                        {
                            erroresRegInfo.Add(StringUtils.FormatString("Error al validar las Alicuotas: Documento {0}-{1} (Contiene {2} documentos), Importe pendiente de asingar: {3}",
                                fac.SerieInterna, fac.MinNumeroInterno, fac.MaxNumeroInterno - fac.MinNumeroInterno + 1,
                                totalImpuestos));
                        }

                        // Compares the alícuota tax sum with the group's already-converted
                        // TotalImpuestos, using a tolerance of 0.1.
                        if (Math.Abs(lineasImpuestos.Sum(x => (decimal)x[5]) - fac.TotalImpuestos) > 0.1m)
                        {
                            erroresRegInfo.Add(StringUtils.FormatString("Error al validar Impuestos de Alícuotas. Documento {0}-{1} (Contiene {2} documentos) .TotalImpuestos: {3}, Suma de Alicuotas: {4}. Diferencia: {5} ",
                                fac.SerieInterna, fac.MinNumeroInterno, fac.MaxNumeroInterno - fac.MinNumeroInterno + 1,
                                fac.TotalImpuestos,
                                lineasImpuestos.Sum(x => (decimal)x[5]),
                                Math.Abs(lineasImpuestos.Sum(x => (decimal)x[5]) - fac.TotalImpuestos))
                            );
                        }

                        alicuotasRegInfo.AddRange(lineasImpuestos);
                    }
                }

                // Scans all alícuota rows from both paths and reports only the first whose tax is
                // under 0.01 but whose code is not 3. Fields 1 and 2 identify it by punto de venta
                // and number.
                var errorClientesSinTipoDocumentoMapeado = alicuotasRegInfo.FirstOrDefault(x => (int)x[4] != 3 && (decimal)x[5] < 0.01m);
                if (errorClientesSinTipoDocumentoMapeado != null)
                {
                    erroresRegInfo.Add(StringUtils.FormatString("Error al validar el Código de Alicuota: El Documento Documento {0}-{1} Debe tener codigo de alicuota 3", errorClientesSinTipoDocumentoMapeado[1], errorClientesSinTipoDocumentoMapeado[2]));
                }

                // cada campo en su ancho fijo: fechas AAAAMMDD, importes con dos decimales, textos largos recortados
                Func<object, int, string> campoTXT = (valor, largo) =>
                {
                    var texto = valor is DateTime ? ((DateTime)valor).ToString("yyyyMMdd") : valor is decimal ? ((decimal)valor).ToString("F2", formateador) : Convert.ToString(valor, formateador);
                    return texto.Length > largo ? texto.Substring(0, largo) : texto.PadLeft(largo, ' ');
                };
                // Field i of a row is formatted with width i of the matching array, and the fields
                // are joined with no separator.
                var docTXTOutPut = documentosRegInfo.Select(x => string.Concat(x.Select((y, i) => campoTXT(y, documentosFieldLength[i])))).ToList();
                var alicuotaTXTOutPut = alicuotasRegInfo.Select(x => string.Concat(x.Select((y, i) => campoTXT(y, alicuotasFieldLength[i])))).ToList();

                // TXT files are written before the CSV files; the same row lists feed both.
                File.WriteAllLines(Path.Combine(outputDirectory, docNomInput + ".TXT"), docTXTOutPut);
                File.WriteAllLines(Path.Combine(outputDirectory, alicuotasNomInput + ".TXT"), alicuotaTXTOutPut);

                // Each row's values are passed to StringUtils.Flatten with ';'; unlike the TXT
                // output, these are not padded or truncated.
                var docCSVOutPut = documentosRegInfo.Select(docValores => StringUtils.Flatten(docValores, ";")).ToList();
                var alicuotaCSVOutPut = alicuotasRegInfo.Select(alicuotaValores => StringUtils.Flatten(alicuotaValores, ";")).ToList();

                File.WriteAllLines(Path.Combine(outputDirectory, docNomInput + ".CSV"), docCSVOutPut);
                File.WriteAllLines(Path.Combine(outputDirectory, alicuotasNomInput + ".CSV"), alicuotaCSVOutPut);
                // The errors file is written on every run, empty when all checks passed.
                File.WriteAllLines(Path.Combine(outputDirectory, estadInput + ".TXT"), erroresRegInfo);
            }
            catch (Exception ex)
            {
                // Any failure, including parse errors in identifiers or punto de venta, is passed
                // through the handler and its result is rethrown. It can interrupt the run before,
                // between or during the file writes.
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}
