/*
 * Turns a list of card payment records into invoices billed to the wholesale client of each credit
 * card, with one batch per currency and card, each charging the amount the company absorbed for a
 * promotion. Branch configuration parameters supply the document type, the payment type, the
 * product barcode, an optional seller and an optional ceiling per invoice. Payments are merged
 * into lines by financial promotion and spread over several invoices whenever the running total
 * would pass the ceiling. Once the invoices are created, each source payment record is linked back
 * to the invoice that covers it.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;

using MileLio.Commons.Exceptions;
using System.Data.Objects;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using System.Transactions;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Métodos que contemplan la emisión y gestión de todo tipo de documentos en <b>MileLio</b>.
    /// Son los métodos que serán llamados cuando se ejecuten operaciones de creación, anulación,
    /// aprobación, notificación y aplicación de documentos tales como facturas, documentos,
    /// devoluciones, ordenes de compra, etc.
    /// </summary>
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Returns every invoice created across all currencies and cards, or an empty list when no
        /// input record passes the filter. It must run in a branch context with an open cash
        /// session on the current POS. All new invoices share the tmpFact holder, which is passed
        /// by ref to each creation call.
        /// </summary>
        internal List<Factura> GenerarDocumentosDevolucionIVAPromo(List<ConsultaMediosPagoData> mediosPagoADevolver)
        {
            if (mediosPagoADevolver == null) throw new ArgumentNullException("mediosPago");
            if (Sucursal == null)
                throw new ErrorDeProgramacionException("Solo se puede llamar a este metodo desde Sales.");

            SerieNumero tmpFact = null;
            // Fails early when the current POS has no accumulating cash register assigned; after
            // that the open cash session is fetched and required.
            long? idCajaAcumula = Context.EmptyPOSSet.Where(x => x.IDPOS == Pos.ID)
                .Select(x => x.IDCajaAcumula).FirstOrDefault();
            if (!idCajaAcumula.HasValue)
                throw new BusinessException(ExceptionsMsgs.AnulacionFactura_PosSinCaja, ExceptionType.BusinessError);

            // Obtengo la apertura de caja vigente
            var aperturaCajaActual = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(this.Pos);

            if (aperturaCajaActual == null)
                throw new BusinessException(ExceptionsMsgs.AnulacionFactura_CajaCerrada, ExceptionType.CajaCerrada);

            var facMgrCommon = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);

            // Keeps only records not yet returned whose absorbed amount and statement discount are
            // both non-zero. For example, a record with absorption 120 and discount 0 is dropped.
            mediosPagoADevolver = mediosPagoADevolver.Where(x => x.TarjetaCreditoIvaPromoDevuelto == false
                 && (x.MontoAbsorcionPromoEmpresa != 0 && x.MontoDescuentoEstadoCta != 0)).ToList();

            var idsMonedas = mediosPagoADevolver.Select(x => x.IDMoneda).Distinct().ToList();

            List<Factura> retDocs = new List<Factura>();

            var confMgrCommon = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var docMgrCommon = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var parTipoDoc = confMgrCommon.GetValorParametro(Sucursal, ParametrosCodes.DEV_PROMO_TARJETA_TIPO_DOC, true);
            var parMedPago = confMgrCommon.GetValorParametro(Sucursal, ParametrosCodes.DEV_PROMO_TARJETA_MEDIO_PAGO, true);
            var parCodBarras = confMgrCommon.GetValorParametro(Sucursal, ParametrosCodes.DEV_PROMO_TARJETA_CODBARRAS, true);
            var parVendedor = confMgrCommon.GetValorParametro(Sucursal, ParametrosCodes.DEV_PROMO_TARJETA_VENDEDOR, true);
            var parImporteMaximoFactura = confMgrCommon.GetValorParametro(Sucursal, ParametrosCodes.DEV_PROMO_TARJETA_IMPORTE_MAXIMO_FACTURA, true);

            // Document type, payment type and a non-blank barcode are mandatory. Seller and
            // ceiling are optional and are handled below.
            if (parTipoDoc == null || parMedPago == null || parCodBarras == null
                || !parTipoDoc.GetIDEntidad().HasValue
                || !parMedPago.GetIDEntidad().HasValue
                || string.IsNullOrWhiteSpace(parCodBarras.GetString()))
                throw new BusinessException(string.Format(ExceptionsMsgs.DevPromoTarjeta_NotConfigured, Sucursal.Nombre), ExceptionType.BusinessError);

            long idTipoContraDoc = parTipoDoc.GetIDEntidad().Value;
            // First throws when the configured id matches no document type; the payment type
            // lookup below behaves the same way.
            var tipoContraDoc = Context.TipoDocumentoSet.Where(x => x.IDTipoDocumento == idTipoContraDoc).First();

            var prodMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Every generated line sells the first SKU found for the configured barcode. A missing
            // SKU aborts the run further down.
            var skuEmpresa = prodMgr.GetSKUsEmpresaByCodigoBarras(new List<string>() { parCodBarras.GetString() }, null, null)
                .FirstOrDefault();

            long idMedioPagoContraDoc = parMedPago.GetIDEntidad().Value;
            var medioPagoContraDoc = Context.TipoMedioPagoSet.Where(x => x.IDTipoMedioPago == idMedioPagoContraDoc).First();

            long? idUsuarioVendedor = parVendedor == null ? (long?)null : parVendedor.GetIDEntidad();
            // A missing, zero or negative ceiling becomes decimal.MaxValue, so all records of a
            // card then fit on one invoice.
            decimal montoMaximoPorFactura = parImporteMaximoFactura == null ? -1 : parImporteMaximoFactura.GetDecimal();
            if (montoMaximoPorFactura <= 0)
                montoMaximoPorFactura = decimal.MaxValue;

            // The seller is optional, but when one is configured it must exist as a user.
            if (idUsuarioVendedor.HasValue &&
                !Context.EmptyUsuarioSet.Where(x => x.IDUsuario == idUsuarioVendedor).Any())
            {
                throw new EntityNotFoundException(typeof(Usuario), idUsuarioVendedor.Value);
            }

            if (skuEmpresa == null)
                throw new BusinessException(string.Format(ExceptionsMsgs.SKUNotFound_CodBarras, parCodBarras.GetString()), ExceptionType.BusinessError);

            foreach (long moneda in idsMonedas)
            {
                // The exchange rate is read once per currency at the current time. When none is
                // found, the payment lines added later use rate 1.
                var cotizacion = facMgrCommon.GetCotizacionMoneda(this.Sucursal.GetEntityID(), new EntityID<Moneda>(moneda), DateTime.Now);

                var tarjetasParaDevolver = mediosPagoADevolver.Where(x => x.IDMoneda == moneda).Select(x => x.IDTarjetaCredito).Distinct().ToList();

                foreach (var idTarjeta in tarjetasParaDevolver)
                {
                    // Sorting by promotion puts records of the same promotion next to each other,
                    // so consecutive ones can merge into a single line. Within a promotion, larger
                    // amounts come first.
                    var mediosDevolverTC = mediosPagoADevolver.Where(x => x.IDMoneda == moneda 
                        && x.IDTarjetaCredito == idTarjeta).OrderBy(x => x.PromocionFinanciera).ThenByDescending(x => x.MontoAbsorcionPromoEmpresa).ToList();

                    // Any non-positive absorbed amount aborts the whole run before anything is
                    // built for this card.
                    if (mediosDevolverTC.FirstOrDefault(x => x.MontoAbsorcionPromoEmpresa <= 0) != null)
                        throw new BusinessException("ERROR MONTO MAX MUY CHICO", ExceptionType.BusinessError);

                    string codTarjeta = mediosDevolverTC.First(x => x.MontoAbsorcionPromoEmpresa > 0).TarjetaCredito;

                    // The wholesale client of the card receives the invoices, and a card without
                    // one aborts the run. The client's first address is loaded for the invoice.
                    var cliMay = Context.EmptyTarjetaCreditoSet.Where(x => x.IDTarjetaCredito == idTarjeta)
                        .Select(x => x.ClienteMayorista).FirstOrDefault();

                    if (cliMay == null)
                        throw new BusinessException(string.Format(ExceptionsMsgs.DevPromoTarjeta_ClienteTarjetaNotConfigured,
                            codTarjeta), ExceptionType.BusinessError);

                    Context.LoadPropertiesIfNull(cliMay, x => x.DatosEmpresa.Direcciones[0].Direccion);

                    // Maps each invoice of this card to the ids of the payment records it covers;
                    // the final loop uses it to link the records back.
                    Dictionary<Factura, List<long>> facturasXMedPagoDevueltos = new Dictionary<Factura, List<long>>();
                    
                    List<Factura> docsPorMoneda = new List<Factura>();

                    // The first invoice is created up front so the loop always has a current
                    // invoice to add to.
                    var factura = CreateFacturaForDevolucionIVA(aperturaCajaActual, cliMay, codTarjeta, moneda, tipoContraDoc,
                        idUsuarioVendedor, ref tmpFact, docMgrCommon);

                    facturasXMedPagoDevueltos.Add(factura, new List<long>());

                    FacturaLinea lineaAContatenarCont = null;
                    docsPorMoneda.Add(factura);

                    string promocionFinancieraAnterior = "";
                    decimal montoAcumuladoEnFactura = 0;
                    foreach (var medioDevolver in mediosDevolverTC)
                    {
                        decimal montoLinea = medioDevolver.MontoAbsorcionPromoEmpresa ?? 0;

                        montoAcumuladoEnFactura += montoLinea;

                        // Example with ceiling 1000 and amounts 600 then 500: after 600 the total
                        // is 600, and adding 500 gives 1100, which is above 1000, so a new invoice
                        // starts for the 500. If the very first amount already passes the ceiling,
                        // the up-front invoice stays empty and is deleted in the cleanup below. A
                        // single amount above the ceiling still goes whole onto one invoice.
                        if (montoAcumuladoEnFactura > montoMaximoPorFactura)
                        {
                            factura = CreateFacturaForDevolucionIVA(aperturaCajaActual, cliMay, codTarjeta, moneda, tipoContraDoc,
                                idUsuarioVendedor, ref tmpFact, docMgrCommon);

                            docsPorMoneda.Add(factura);
                            
                            facturasXMedPagoDevueltos.Add(factura, new List<long>());
                        }
                        
                        facturasXMedPagoDevueltos[factura].Add(medioDevolver.IDFacturaMedioPago);

                        // A new line starts on the first record, on a change of promotion, or on a
                        // new invoice. Otherwise the amount is added to the current line.
                        if (lineaAContatenarCont == null
                              || !medioDevolver.PromocionFinanciera.Equals(promocionFinancieraAnterior)
                              || montoAcumuladoEnFactura > montoMaximoPorFactura)
                        {
                            FacturaLinea l = new FacturaLinea();

                            l.Cantidad = 1;
    		                l.Comentario = null;
    		                l.IDSKUEmpresa = skuEmpresa.ID;
    		                l.IDUnidadVenta = skuEmpresa.UnidadVentas.ID;
    		                l.Impuesto = (decimal)skuEmpresa.ProductoEmpresa.Impuesto.Tasa;
    		                l.IDImpuestoIVA = skuEmpresa.ProductoEmpresa.IDImpuesto;
    		                l.PrecioManual = false;
                            
                            // Quantity is 1, so unit price, list price and line total all equal
                            // the absorbed amount, tax included.
                            l.PrecioUnitarioImpuestoInc = montoLinea;

                            l.TextoLinea = string.Format(Messages.DevTarjetaCreditoPromo_TextoLinea, medioDevolver.PromocionFinanciera);
    		                
                            l.PrecioUnitarioLista = montoLinea;

                            l.CostoSKU = null;
                            l.TotalLinea = montoLinea;

                            l.StockActual = 0;

                            lineaAContatenarCont = l;

                            factura.Lineas.Add(lineaAContatenarCont);
                        }
                        else
                        {
                            // Merges into the current line of the same promotion on the same
                            // invoice. For example, records of 200 and 150 give one line of 350.
                            lineaAContatenarCont.PrecioUnitarioImpuestoInc += montoLinea;
                            lineaAContatenarCont.PrecioUnitarioLista += montoLinea;
                            lineaAContatenarCont.CostoSKU += montoLinea;
                            lineaAContatenarCont.TotalLinea += montoLinea;
                        }

                        // After a split, the running total restarts at the amount that opened the
                        // new invoice (500 in the example above). Otherwise it keeps the sum.
                        montoAcumuladoEnFactura = montoAcumuladoEnFactura > montoMaximoPorFactura ? montoLinea : montoAcumuladoEnFactura;
                        promocionFinancieraAnterior = medioDevolver.PromocionFinanciera;
                    }
                    // Cleanup pass over this card's invoices. Each index is decremented after a
                    // removal so that no element is skipped.
                    for (int i = 0; i < docsPorMoneda.Count; i++)
                    {
                        for (int j = 0; j < docsPorMoneda[i].Lineas.Count; j++)
                        {
                            if (docsPorMoneda[i].Lineas[j].PrecioUnitarioImpuestoInc == 0)
                            {
                                // Lines with a zero price are dropped from the invoice.
                                docsPorMoneda[i].Lineas.RemoveWithDelete(docsPorMoneda[i].Lineas[j]);
                                j--;
                            }
                        }
                        // An invoice left without lines is deleted and removed from the map, so no
                        // payment record gets linked to it.
                        if (docsPorMoneda[i].Lineas.Count == 0)
                        {
                            docsPorMoneda[i].MarkAsDeleted();
                            facturasXMedPagoDevueltos.Remove(docsPorMoneda[i]);
                            docsPorMoneda.Remove(docsPorMoneda[i]);
                            i--;
                        }
                        else
                        {
                            // Totals are computed first because the single payment added next
                            // equals the invoice's final total with tax. It is settled with the
                            // configured payment type at the buy rate.
                            facMgrCommon.CalculateFacturaTotals(docsPorMoneda[i], true);
                            docsPorMoneda[i].MediosPago.Add(new FacturaMedioPago()
                            {
                                ValorCotizacion = cotizacion == null ? 1 : cotizacion.Compra,
                                IDMoneda = moneda,
                                Monto = docsPorMoneda[i].TotalFinalIVAIncl,
                                IDTipoMedioPago = medioPagoContraDoc.ID,
                                TipoMedioPago = medioPagoContraDoc
                            });

                            // Only invoices that still have lines reach CreateFactura.
                            CreateFactura(docsPorMoneda[i]);
                        }
                    }
                    // Links each source payment record to its covering invoice. Records are loaded
                    // by id, tracked, assigned and applied to the context.
                    foreach (var fact in facturasXMedPagoDevueltos)
                    {
                        var idsMediosPagoDevueltos = fact.Value;
                        var medsPago = Context.EmptyFacturaMedioPagoSet
                                                .Where(x => idsMediosPagoDevueltos.Contains(x.IDFacturaMediopago))
                                                .ToList();
                        foreach (var medPag in medsPago)
                        {
                            medPag.StartTracking();
                            medPag.DocDevolucionIVAPromo = fact.Key;
                            Context.ApplyChanges(medPag);
                        }
                    }
                    // Only the invoices that survived the cleanup are added to the result.
                    retDocs.AddRange(docsPorMoneda);
                }
            }
            return retDocs;
        }
    }
}
