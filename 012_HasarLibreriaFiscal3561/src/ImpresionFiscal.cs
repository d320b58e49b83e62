/*
 * Drives a fiscal printer through a wrapper that ImpresoraFiscalFactory builds from the access
 * parameters; every public operation creates and disposes its own wrapper, and the class keeps no
 * state besides constants. PrintFactura is the main path: it builds the trailer, validates the
 * invoice, cancels any open document, loads customer data, opens the receipt, and prints sale
 * lines before return lines. Rounding and surcharge are inserted between the two groups, then the
 * leftover general discount, then the payments. After closing, it reads the printer status to
 * return the number just issued. The other members print change tickets, X/Z closings and audit
 * reports, or query status, init data, date and capacity, wrapping failures in exceptions with
 * user-facing messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using hfl.argentina;
using HasarImpresoraFiscalRG3561 = hfl.argentina.HasarImpresoraFiscalRG3561;
using Hasar_Funcs = hfl.argentina.Hasar_Funcs;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.ImpresionFiscal
{
    public class ImpresionFiscal : Imprimible
    {
        private const int MAX_TOTAL_SIN_CLIENTE = 1000;
        /// <summary>
        /// Threshold for invoices without customer data: when the total, or the positive lines plus
        /// the absolute surcharge, reach this amount, PrintFactura loads the generic "C.Final"
        /// customer.
        /// </summary>
        private const int MAX_MONTO_SIN_CLIENTE = 10000;
        /// <summary>
        /// Decimal places used by every Math.Round applied to amounts and prices in this class.
        /// </summary>
        private const int CIFRAS_REDONDEO = 2;

        public ImpresionFiscal()
        {
        }

        /// <summary>
        /// Reads the current status and picks the counter that matches the document kind. Numero
        /// goes through GetNumeroComprobante's long.Parse, so leading zeros are lost. Serie is the
        /// POS padded to four digits; for example, POS 7 gives "0007".
        /// </summary>
        public override RetornoPrintFactura GetLastPrintedDocument(CondicionIVA condicionIVA, bool esDevolucion, long nroPos, ParametrosAccesoImpresora impFiscal)
        {
            Hasar.StatusResponse status = StatusRequest(impFiscal);
            return new RetornoPrintFactura
            {
                Numero = string.Concat(GetNumeroComprobante(status, esDevolucion, condicionIVA)),
                Serie = nroPos.ToString().PadLeft(4, '0')
            };
        }

        public override long GetImprimibleID()
        {
            // Fixed identifier that this printable implementation reports.
            return 3L;
        }

        public override string GetDisplayName()
        {
            return "Impresión Fiscal";
        }

        /// <summary>
        /// True, matching PrintFactura, which returns the number the printer assigned instead of a
        /// locally generated one.
        /// </summary>
        public override bool PrintFacturaRetornaNroFactura
        {
            get { return true; }
        }

        /// <summary>
        /// Offers a single string property, "Display [0/1/2]"; SetCustomizableProperties below
        /// ignores whatever values it receives.
        /// </summary>
        public override List<Tuple<string, ImprimibleCustomPropertyType>> GetCustomizableProperties()
        {
            return new List<Tuple<string, ImprimibleCustomPropertyType>>
            {
                new Tuple<string, ImprimibleCustomPropertyType>("Display [0/1/2]", ImprimibleCustomPropertyType.STRING)
            };
        }

        public override void SetCustomizableProperties(List<Tuple<string, string>> properties)
        {
        }

        /// <summary>
        /// Prints an invoice or credit note and returns the printer's last number for that document
        /// kind. Every exception raised inside the try, including the validation ones, is rethrown
        /// as a BusinessException.
        /// </summary>
        public override RetornoPrintFactura PrintFactura(IFactura factura, int numeroVia, string textoVia, List<string> footer, long nroPos, ParametrosAccesoImpresora impFiscal)
        {
            // A null footer becomes an empty list so it can be wrapped into the trailer below.
            if (footer == null)
                footer = new List<string>();

            // The trailer is built in this order: waived-interest note, reference, seller, wrapped
            // message, then the caller's footer. It then replaces footer entirely.
            List<string> trailer = new List<string>();
            decimal interesesPlanesPago = factura.GetTotalInteresesPlanesPago();
            // The interest is shown as waived only when the payment plans carry interest and no
            // surcharge was charged; for example, interest 120 with Recargo 0 prints "** INTERES
            // BONIFICADO" plus the currency amount.
            if (interesesPlanesPago > 0m && factura.Recargo == 0m)
                trailer.Add(string.Format("** INTERES BONIFICADO {0:C2} **", interesesPlanesPago));
            trailer.Add(StringUtils.FormatString("Ref fact: {0}", new object[] { factura.Referencia }));
            trailer.Add(StringUtils.FormatString("Vend: {0} {1}", new object[] { factura.VendedorNumero, factura.VendedorNombreUsuario }));
            if (!string.IsNullOrWhiteSpace(factura.Mensaje))
                trailer.AddRange(StringUtils.Wrap(factura.Mensaje, 40, '#'));
            trailer.AddRange(StringUtils.Wrap(footer, 40));
            footer = trailer;

            // Both checks run before the printer is contacted, so a rejected invoice never opens a
            // document.
            if (factura.TipoDocumentoEsDevolucion && StringUtils.IsNullOrWhiteSpace(factura.NroFacturaAnulacion))
                throw new ErrorDeProgramacionException("Se debe indicar en número de factura que anula en las notas de crédito.");

            if (HayIvaNegativo(factura))
                throw new BusinessException("Error en factura fiscal. No puede realizar devoluciones con valores de IVA los cuales resulten negativos.\nElimine esta factura, luego realice una Nota de Crédito por las devoluciones y una Factura por la Venta.", ExceptionType.Warning);

            try
            {
                using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
                {
                    // Order matters: any document left open is cancelled first, then the trailer
                    // is reset and loaded, and only after that are customer data and the document
                    // opened.
                    impresora.CancelarDocumentoAbierto();
                    impresora.InicializarTrailer();
                    impresora.SetTrailer(footer);

                    // A for INSCRIPTO and B otherwise, as invoice or credit note; see
                    // GetTipoComprobanteFacturaAEmitir.
                    HasarImpresoraFiscalRG3561.TiposComprobante tipoComprobante = GetTipoComprobanteFacturaAEmitir(factura);

                    // These two checks make NumRegImpositivo present exactly when the condition is
                    // INSCRIPTO, which the CUIT and responsibility choices below rely on.
                    if (factura.TipoDocumentoCondicionIVA == CondicionIVA.INSCRIPTO && StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo))
                        throw new ErrorDeProgramacionException("No se controló ingreso el numero de registro impositivo en un documento a Resp. Inscripto");
                    if (factura.TipoDocumentoCondicionIVA != CondicionIVA.INSCRIPTO && !StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo))
                        throw new ErrorDeProgramacionException("No se puede ingresar el número de registro impositivo en un documento a NO Resp. Inscripto");

                    // Customer data is loaded when there is either a customer string or a tax
                    // number; otherwise the else branch decides whether a generic customer is
                    // needed.
                    if (!StringUtils.IsNullOrWhiteSpace(factura.ClienteString) || !StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo))
                    {
                        // A tax number means CUIT and is used as the document number; without one,
                        // the customer's own document number starts as DNI.
                        HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente tipoDocumento = StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo)
                            ? HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_DNI
                            : HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_CUIT;
                        string nroDocumento = StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo) ? factura.ClienteNroDocumento : factura.NumRegImpositivo;
                        // Spaces, dots, dashes and slashes are removed after conversion by
                        // ToUniversalCharacters; for example, "12.345.678" becomes "12345678".
                        if (nroDocumento != null)
                            nroDocumento = StringUtils.ToUniversalCharacters(StringUtils.QuitSpaces_Dots_Dash(nroDocumento)).Replace("/", "");

                        // Without a tax number, a document that is not all digits, or whose type
                        // is "PASAPORTE", is sent as TIPO_PASAPORTE; for example, "AB123" becomes
                        // a passport.
                        if (StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo) && nroDocumento != null
                            && (!StringUtils.IsDigitsOnly(nroDocumento) || StringUtils.EqualsIgnoreCaseTrimmed(factura.ClienteTipoDocIdentidad, "PASAPORTE")))
                            tipoDocumento = HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_PASAPORTE;

                        if (tipoDocumento == HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_CUIT)
                        {
                            // The CUIT is checked before it is sent; an invalid one stops the
                            // print with the validator's message.
                            NumRegImpositivoResult resultadoCuit = NumRegImpositivoUtils.ValidarCUIT(nroDocumento);
                            if (!resultadoCuit.IsValid)
                                throw new BusinessException(resultadoCuit.Message, ExceptionType.Warning);
                        }

                        // A DNI customer with no document number is sent as passport number "1",
                        // so the printer always receives a number.
                        if (nroDocumento == null && tipoDocumento == HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_DNI)
                        {
                            tipoDocumento = HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_PASAPORTE;
                            nroDocumento = "1";
                        }

                        HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente responsabilidad = StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo)
                            ? HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.CONSUMIDOR_FINAL
                            : HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.RESPONSABLE_INSCRIPTO;

                        // A missing address is sent as "-".
                        impresora.CargarDatosCliente(factura.ClienteString, nroDocumento, responsabilidad, tipoDocumento, factura.Direccion ?? "-");
                    }
                    else
                    {
                        // With no customer data, a generic consumer is loaded only for credit
                        // notes or large amounts. For example, a total of 8000 with positive lines
                        // of 9500 and a surcharge of 600 gives 10100 and loads it; below both
                        // thresholds, no customer is sent.
                        decimal sumaArticulos = SumaArticulosPositivosSinDtos(factura);
                        if (factura.TipoDocumentoEsDevolucion
                            || factura.TotalFinalIVAIncl >= MAX_MONTO_SIN_CLIENTE
                            || sumaArticulos + Math.Abs(factura.Recargo) >= MAX_MONTO_SIN_CLIENTE)
                            impresora.CargarDatosCliente("C.Final", "1",
                                HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.CONSUMIDOR_FINAL,
                                HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_DNI, "-");
                    }

                    // The annulled invoice number must reach the printer before the credit note is
                    // opened.
                    if (factura.TipoDocumentoEsDevolucion)
                        impresora.CargarNroFacturaOriginal(factura.NroFacturaAnulacion);

                    impresora.AbrirDocumento(tipoComprobante);

                    // Sorting by descending quantity places every sale (quantity zero or more)
                    // before every return, which the rounding insertion below depends on.
                    List<IFacturaLinea> lineas = OrdenarLineasFactura_PrimeroVentas_LuegoDevoluciones(factura);
                    // Ensures rounding and surcharge are printed exactly once: either before the
                    // first return line or after all lines.
                    bool redondeoImpreso = false;
                    bool tieneValesYDescuento = FacturaTieneValesDevolucionesYDescuentoGeneral(factura);
                    // Starts at minus the invoice's total discount. Each line discount printed on
                    // a sale line is added back, and return lines adjust it further, so what
                    // remains is the discount still to print. For example, total discount 150 with
                    // a 100 line discount leaves -50, which prints as 50.
                    decimal descuentoGeneral = -1m * factura.TotalDescuentos;
                    Hasar_Funcs.AtributosDeTexto atributos = new Hasar_Funcs.AtributosDeTexto();

                    foreach (IFacturaLinea linea in lineas)
                    {
                        // Because of the sort, the first negative quantity marks the end of the
                        // sales, so rounding and surcharge land between sales and returns.
                        if (!redondeoImpreso && linea.Cantidad < 0d)
                        {
                            redondeoImpreso = true;
                            ImprimirRedondeoYRecargos(factura, impresora);
                        }

                        string texto = linea.TextoLinea;
                        if (linea.IsValeMedioPago)
                        {
                            // Payment vouchers are labelled "<ValeID> PAGO VALE"; the line's
                            // runtime type must expose a ValeID property, since GetProperty
                            // returns null otherwise.
                            texto = StringUtils.FormatString("{0} PAGO VALE", new object[] { linea.GetType().GetProperty("ValeID").GetValue(linea, null) });
                        }
                        else if (linea.IsValeAutoGenerado || linea.IsVale)
                        {
                            // Other voucher lines first print their ID followed by "(*)" as a
                            // fiscal text line, then use the product name as the item text, read
                            // from an ID property through reflection.
                            string idVale = string.Concat(linea.GetType().GetProperty("ID").GetValue(linea, null));
                            impresora.ImprimirTextoFiscal(atributos, string.Format("{0} (*)", idVale));
                            texto = linea.NombreProducto;
                        }

                        // Falls back to the SKU when no text is available.
                        if (StringUtils.IsNullOrWhiteSpace(texto))
                            texto = linea.CodigoSKU;

                        // Only quantities below -1 get a prefix; for example, -3 gives "[-3]
                        // Remera", while -1 prints without one.
                        if (linea.Cantidad < -1d)
                            texto = "[" + linea.Cantidad + "] " + texto;

                        if (linea.Cantidad >= 0d)
                        {
                            // On 2G printers, the text minus the SKU goes out as a separate fiscal
                            // text line and the SKU becomes the item description. Both branches
                            // send the unit price rounded to two decimals, as an absolute value,
                            // with the line's tax rate.
                            if (impresora.EsImpresora2G())
                            {
                                impresora.ImprimirTextoFiscal(atributos, texto.Replace(linea.CodigoSKU, ""));
                                impresora.ImprimirItem(linea.CodigoSKU, linea.Cantidad,
                                    Math.Abs(Math.Round((double)linea.PrecioUnitarioImpuestoInc, CIFRAS_REDONDEO)), (double)linea.Impuesto,
                                    HasarImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO,
                                    HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, linea.CodigoSKU);
                            }
                            else
                            {
                                impresora.ImprimirItem(texto, linea.Cantidad,
                                    Math.Abs(Math.Round((double)linea.PrecioUnitarioImpuestoInc, CIFRAS_REDONDEO)), (double)linea.Impuesto,
                                    HasarImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO,
                                    HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, linea.CodigoSKU);
                            }

                            // The discount amount is the rounded unit price times the quantity
                            // minus the line total; for example, 100.00 × 2 − 180 = 20, labelled
                            // "Dto 10.00%".
                            if (linea.DescuentoUsuarioYPromoReglas > 0m)
                            {
                                decimal importeDescuento = (decimal)(Math.Round((double)linea.PrecioUnitarioImpuestoInc, CIFRAS_REDONDEO) * linea.Cantidad) - linea.TotalLinea;
                                // If the printer rejects the discount, it is retried once 0.01
                                // lower with an " FX" suffix; a second failure reaches the outer
                                // catch.
                                try
                                {
                                    impresora.ImprimirDescuentoItem(
                                        StringUtils.FormatString("Dto {0:0.00}%", new object[] { linea.DescuentoUsuarioYPromoReglas }),
                                        Math.Abs(Math.Round((double)importeDescuento, CIFRAS_REDONDEO)),
                                        HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL);
                                }
                                catch
                                {
                                    impresora.ImprimirDescuentoItem(
                                        StringUtils.FormatString("Dto {0:0.00}% FX", new object[] { linea.DescuentoUsuarioYPromoReglas }),
                                        Math.Abs(Math.Round((double)importeDescuento - 0.01, CIFRAS_REDONDEO)),
                                        HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL);
                                }
                                // Adds back the rounded amount just printed, so the general
                                // discount does not count it again.
                                descuentoGeneral += Math.Round(importeDescuento, CIFRAS_REDONDEO);
                            }
                        }
                        else
                        {
                            // Return lines print as a BONIFICACION for the absolute rounded line
                            // total.
                            double importeDevolucion = Math.Abs(Math.Round((double)linea.TotalLinea, CIFRAS_REDONDEO));
                            // When the invoice mixes vouchers, returns and a general discount,
                            // non-payment returns are reduced by the proportional general
                            // discount. For example, TotalLinea -200 at 10% gives 20, so 180 is
                            // printed and descuentoGeneral drops by 20 plus the line's own
                            // discount term.
                            if (tieneValesYDescuento && !linea.IsValeMedioPago)
                            {
                                double descuentoProporcional = (double)linea.TotalLinea * (factura.DescuentoTotalPorcentajeSinConsiderarVales / 100d) * -1d;
                                descuentoGeneral -= (decimal)descuentoProporcional;
                                descuentoGeneral -= linea.PrecioLineaImpuestoInc * (linea.DescuentoUsuarioYPromoReglas / 100m) * -1m;
                                importeDevolucion -= descuentoProporcional;
                            }
                            else
                            {
                                // Otherwise only the line's own percentage discount, computed on
                                // PrecioLineaImpuestoInc, is taken out of descuentoGeneral.
                                decimal descuentoLinea = linea.PrecioLineaImpuestoInc * (linea.DescuentoUsuarioYPromoReglas / 100m) * -1m;
                                descuentoGeneral -= descuentoLinea;
                            }

                            // Returns that net to zero are not sent to the printer.
                            if (Math.Abs(importeDevolucion) > 0.001)
                            {
                                impresora.ImprimirBonificacionRecargosEnvases(texto, importeDevolucion, (double)linea.Impuesto,
                                    HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, "7790001001030",
                                    HasarImpresoraFiscalRG3561.TiposDeOperacionesGlobalesIVA.BONIFICACION);
                            }
                        }
                    }

                    // Covers invoices without return lines, where the loop never reached a
                    // negative quantity.
                    if (!redondeoImpreso)
                    {
                        redondeoImpreso = true;
                        ImprimirRedondeoYRecargos(factura, impresora);
                    }

                    descuentoGeneral = Math.Round(descuentoGeneral, CIFRAS_REDONDEO);
                    if (Math.Abs(descuentoGeneral) >= 0.01m)
                    {
                        // When the total equals the rounding or is zero, the remainder is snapped.
                        // A value within 0.1 of its ceiling or floor is moved there, and a value
                        // within 0.6 of TotalDescuentos becomes TotalDescuentos. For example,
                        // -49.95 floors to -50, and with TotalDescuentos 50 it stays at 50.
                        if (factura.TotalFinalIVAIncl == factura.Redondeo || factura.TotalFinalIVAIncl == 0m)
                        {
                            decimal diferencia = Math.Abs(Math.Ceiling(descuentoGeneral) - descuentoGeneral);
                            if (diferencia < 0.1m && diferencia > 0m)
                                descuentoGeneral = Math.Ceiling(descuentoGeneral);
                            diferencia = Math.Abs(Math.Floor(descuentoGeneral) - descuentoGeneral);
                            if (diferencia < 0.1m && diferencia > 0m)
                                descuentoGeneral = Math.Floor(descuentoGeneral);
                            diferencia = Math.Abs(factura.TotalDescuentos - Math.Abs(descuentoGeneral));
                            if (diferencia < 0.6m && diferencia > 0m)
                                descuentoGeneral = factura.TotalDescuentos;
                        }

                        // Sent as an absolute amount, labelled with the discount percentage that
                        // excludes vouchers.
                        if (descuentoGeneral != 0m)
                        {
                            impresora.ImpimirDtoGeneralAjuste(
                                StringUtils.FormatString("Dto s/prod {0:0.00}%", new object[] { factura.DescuentoTotalPorcentajeSinConsiderarVales }),
                                (double)Math.Abs(descuentoGeneral),
                                HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL);
                        }
                    }

                    // lineasPago counts the payment lines actually printed; indiceMedioPago is the
                    // position in the list and also advances for skipped entries.
                    int lineasPago = 0;
                    int indiceMedioPago = -1;
                    foreach (IFacturaMedioPago medioPago in factura.IFacturaMediosPagoSinVales)
                    {
                        indiceMedioPago++;
                        // Entries whose description starts with VUELTO, in any case, are neither
                        // printed nor counted.
                        if (medioPago.Descripcion != null && medioPago.Descripcion.ToUpper().StartsWith("VUELTO"))
                            continue;

                        string moneda = "";
                        // Payments in a currency other than the invoice's carry their symbol in
                        // parentheses.
                        if (medioPago.MonedaSimbolo != factura.MonedaSimbolo)
                            moneda = " (" + medioPago.MonedaSimbolo + ")";

                        // Once the printer's tender-line limit is reached, this entry and every
                        // later non-VUELTO entry are converted and summed into one "OTROS" line,
                        // and the loop ends. The currency suffix used is the current entry's.
                        if (lineasPago == impresora.MAX_TOTAL_TENDER_LINES)
                        {
                            decimal montoOtros = 0m;
                            List<IFacturaMedioPago> mediosPago = factura.IFacturaMediosPagoSinVales;
                            for (int i = indiceMedioPago; i < mediosPago.Count; i++)
                            {
                                if (!mediosPago[i].Descripcion.ToUpper().StartsWith("VUELTO"))
                                    montoOtros += mediosPago[i].Monto * mediosPago[i].ValorCotizacion / factura.ValorCotizacion;
                            }
                            impresora.ImprimirPago("OTROS" + moneda, (double)montoOtros, HasarImpresoraFiscalRG3561.ModosDePago.PAGAR);
                            break;
                        }

                        string descripcionPago;
                        // Card payments use only the payment type text; cheques, foreign currency
                        // and cash use only their description; every other type joins both with a
                        // space.
                        switch (medioPago.TipoMPago)
                        {
                            case TipoMPago.Tarjeta:
                                descripcionPago = medioPago.TipoMedioPagoDesc;
                                break;
                            case TipoMPago.Cheque:
                                descripcionPago = medioPago.Descripcion;
                                break;
                            case TipoMPago.Otros:
                                descripcionPago = medioPago.TipoMedioPagoDesc + " " + medioPago.Descripcion;
                                break;
                            case TipoMPago.MonedaExtranjera:
                                descripcionPago = medioPago.Descripcion;
                                break;
                            case TipoMPago.Efectivo:
                                descripcionPago = medioPago.Descripcion;
                                break;
                            default:
                                descripcionPago = medioPago.TipoMedioPagoDesc + " " + medioPago.Descripcion;
                                break;
                        }

                        impresora.ImprimirPago(descripcionPago + moneda,
                            (double)(medioPago.Monto * medioPago.ValorCotizacion / factura.ValorCotizacion),
                            HasarImpresoraFiscalRG3561.ModosDePago.PAGAR);
                        lineasPago++;
                    }

                    // The status is read only after closing, so its counters already include this
                    // document.
                    impresora.CerrarDocumento(tipoComprobante);

                    Tuple<bool, Hasar.StatusResponse> resultadoStatus = impresora.StatusRequest();
                    Hasar.StatusResponse status = resultadoStatus.Item2;
                    // A true first item is treated as a printer error, and the exception is
                    // rewrapped by the outer catch below.
                    if (resultadoStatus.Item1)
                        throw new BusinessException("Error en la Impresora Fiscal: " + resultadoStatus.Item2.ErrorImpresora, ExceptionType.Error);

                    // Picks the same counter as GetNumeroComprobante but returns it as the raw
                    // string, without parsing.
                    if (!factura.TipoDocumentoEsDevolucion)
                    {
                        if (factura.TipoDocumentoCondicionIVA == CondicionIVA.INSCRIPTO)
                            return new RetornoPrintFactura { Numero = status.UltimaFacturaA, Serie = nroPos.ToString().PadLeft(4, '0') };
                        return new RetornoPrintFactura { Numero = status.UltimaFacturaB, Serie = nroPos.ToString().PadLeft(4, '0') };
                    }

                    if (factura.TipoDocumentoCondicionIVA == CondicionIVA.INSCRIPTO)
                        return new RetornoPrintFactura { Numero = status.UltimaNCA, Serie = nroPos.ToString().PadLeft(4, '0') };
                    return new RetornoPrintFactura { Numero = status.UltimaNCB, Serie = nroPos.ToString().PadLeft(4, '0') };
                }
            }
            catch (Exception ex)
            {
                // Communication failures get a message about power, paper and connection;
                // everything else keeps its original message under a generic prefix.
                if (ex.Message.Contains("Error en la respuesta de la impresora fiscal"))
                    throw new BusinessException("Error en la comunicación con la impresora Fiscal.\nCompruebe que está encendida, con papel y conectada al PC", ExceptionType.Error);
                throw new BusinessException("Error en la Impresora Fiscal" + Environment.NewLine + ex.Message, ex, ExceptionType.Error);
            }
        }

        /// <summary>
        /// Delegates to UltimoComprobanteImpresoOK.
        /// </summary>
        public override bool LastDocumentPrintedOK(ParametrosAccesoImpresora impFiscal)
        {
            return UltimoComprobanteImpresoOK(impFiscal);
        }

        /// <summary>
        /// Returns true or throws; the status itself is discarded, so the call only proves the
        /// printer answered without an error.
        /// </summary>
        public override bool GetStatus(ParametrosAccesoImpresora impFiscal)
        {
            StatusRequest(impFiscal);
            return true;
        }

        /// <summary>
        /// Any open document is cancelled first, with failures ignored, so the Z report for the
        /// date range still runs.
        /// </summary>
        public override void PrintInformeAuditoria(DateTime desde, DateTime hasta, bool datosGlobales, ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    impresora.CancelarDocumentoAbierto();
                }
                catch
                {
                }

                try
                {
                    impresora.ReportarZetasPorFecha(desde, hasta, datosGlobales);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Cancels any open document, then prints the change ticket using real quantities.
        /// </summary>
        public override void PrintTicketCambio(IFactura factura, List<IFacturaLinea> lineasFactura, List<string> header, List<string> footer, ParametrosAccesoImpresora impFiscal, string numeroTicket)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    impresora.CancelarDocumentoAbierto();
                    PrintTicketDeCambioPrivate(impresora, factura, header, footer, lineasFactura, true);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The trailer is reset before the Z or X closing report is requested.
        /// </summary>
        public override void RealizarCierre(bool cierreZ, long nroPos, ParametrosAccesoImpresora impFiscal)
        {
            try
            {
                using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
                {
                    impresora.InicializarTrailer();
                    impresora.RealizarCierre(cierreZ
                        ? HasarImpresoraFiscalRG3561.TipoReporte.REPORTE_Z
                        : HasarImpresoraFiscalRG3561.TipoReporte.REPORTE_X);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// INSCRIPTO gives the A variant and every other condition the B variant, for both invoices
        /// and credit notes.
        /// </summary>
        private HasarImpresoraFiscalRG3561.TiposComprobante GetTipoComprobanteFacturaAEmitir(IFactura factura)
        {
            if (!factura.TipoDocumentoEsDevolucion)
            {
                if (factura.TipoDocumentoCondicionIVA == CondicionIVA.INSCRIPTO)
                    return HasarImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_A;
                return HasarImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_B;
            }

            if (factura.TipoDocumentoCondicionIVA == CondicionIVA.INSCRIPTO)
                return HasarImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_A;
            return HasarImpresoraFiscalRG3561.TiposComprobante.TIQUE_NOTA_CREDITO_B;
        }

        /// <summary>
        /// Adds PrecioLineaImpuestoInc over lines with strictly positive quantity; returns
        /// contribute nothing.
        /// </summary>
        private decimal SumaArticulosPositivosSinDtos(IFactura factura)
        {
            return factura.LineasReales.Where(l => l.Cantidad > 0d).Sum(x => x.PrecioLineaImpuestoInc);
        }

        /// <summary>
        /// When the printer flags an error with a code other than SIN_ERROR, it throws; otherwise
        /// the status is returned even if the flag is set. Any failure inside becomes an Exception
        /// whose message includes the original text.
        /// </summary>
        public Hasar.StatusResponse StatusRequest(ParametrosAccesoImpresora impFiscal)
        {
            try
            {
                using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
                {
                    try
                    {
                        Tuple<bool, Hasar.StatusResponse> resultado = impresora.StatusRequest();
                        Hasar.StatusResponse status = resultado.Item2;
                        if (resultado.Item1)
                        {
                            if (status.ErrorImpresora != Hasar.FiscalError.SIN_ERROR)
                                throw new BusinessException(StringUtils.FormatString("Error en impresora Fiscal: {0}", new object[] { status.ErrorImpresora }), ExceptionType.Error);
                        }
                        return status;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("Error en la respuesta de la impresora"))
                            throw new Exception("Error en la comunicación con la impresora Fiscal. Compruebe que esté encendida y conectada correctamente. " + ex.Message);
                        throw new Exception("Error en la comunicación con la impresora Fiscal. Compruebe que esté encendida y conectada correctamente. " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validates that the connected printer matches the configuration and returns its status
        /// and init data. Serial numbers are compared case-insensitively, and the point of sale
        /// must equal nroPos.
        /// </summary>
        public Tuple<Hasar.StatusResponse, Hasar.InitDataResponse> GetInitData(long nroPos, ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    Tuple<bool, Hasar.StatusResponse> status = null;
                    Hasar.InitDataResponse initData = null;
                    string versionImpresora = null;

                    status = impresora.StatusRequest();
                    try
                    {
                        // A failure here is reported using the error code from the status read
                        // just before.
                        initData = impresora.GetInitData();
                    }
                    catch
                    {
                        throw new BusinessException(string.Format("Error en la impresora Fiscal: {0}", status.Item2.ErrorImpresora), ExceptionType.Warning);
                    }

                    if (!initData.NumeroSerie.ToUpper().Equals(impFiscal.PrinterNroSerie.ToUpper()))
                    {
                        throw new BusinessException(StringUtils.FormatString(
                            "El número de serie de la impresora ({0}) no concuerda con el configurado ({1})",
                            new object[] { initData.NumeroSerie, impFiscal.PrinterNroSerie }), ExceptionType.Warning);
                    }

                    if (initData.PuntoVenta != nroPos)
                    {
                        throw new BusinessException(StringUtils.FormatString(
                            "El número de Punto de Venta de la impresora ({0}) no concuerda con el número de POS ({1})",
                            new object[] { initData.PuntoVenta, nroPos }), ExceptionType.Warning);
                    }

                    // Any failure while getting or slicing the version, including an empty version
                    // or one shorter than five characters, leaves version empty and skips the
                    // minimum-version check.
                    string version = "";
                    try
                    {
                        versionImpresora = impresora.GetPrinterVersion();
                        if (StringUtils.IsNullOrEmpty(versionImpresora))
                            throw new BusinessException("Error al obtener la versión de la impresora fiscal.", ExceptionType.Error);
                        // Takes the last five characters with commas turned into dots; for
                        // example, "x 3,01" gives " 3.01".
                        version = versionImpresora.Substring(versionImpresora.Length - 5).Replace(',', '.');
                    }
                    catch
                    {
                    }

                    // The letter A is removed before parsing, and parsing uses en-US so the dot is
                    // the decimal point.
                    version = version.Replace("A", "");
                    double numeroVersion;
                    if (!StringUtils.IsNullOrEmpty(version)
                        && double.TryParse(version,
                            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                            | NumberStyles.AllowTrailingSign | NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint
                            | NumberStyles.AllowExponent | NumberStyles.AllowCurrencySymbol,
                            CultureInfo.GetCultureInfo("en-US"), out numeroVersion))
                    {
                        // Versions below 3.02 are rejected; " 3.01" parses to 3.01 and fails.
                        if (numeroVersion < 3.02)
                        {
                            throw new BusinessException(StringUtils.FormatString(
                                "La version de la impresora debe ser mayor a 3.02. Actual {0}",
                                new object[] { versionImpresora }), ExceptionType.Warning);
                        }
                    }

                    return new Tuple<Hasar.StatusResponse, Hasar.InitDataResponse>(status.Item2, initData);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public DateTime? GetDateTime(ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    // Returns the printer's date and time as reported by the wrapper.
                    return impresora.GetDateTime();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public int? GetCierresZDisponibles_HistoryCapacity(ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    // Returns the count reported by the wrapper.
                    return impresora.GetCierresZDisponibles_HistoryCapacity();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns true when, after the general discount, the tax for some rate would round below
        /// zero. A single distinct rate returns false immediately.
        /// </summary>
        public static bool HayIvaNegativo(IFactura factura)
        {
            IEnumerable<decimal> tasas = factura.LineasReales.Select(x => x.Impuesto).Distinct();
            if (tasas.Count() == 1)
                return false;

            // Tax on non-voucher lines is scaled by the general discount; voucher tax is not. For
            // example, at 20% a sale tax of 30 gives 24, and a voucher tax of -25 sums to -1,
            // which is negative.
            var ivaPorTasaYVale = factura.LineasReales
                .GroupBy(l => new { Tasa = l.Impuesto, EsVale = l.IsVale || l.IsValeAutoGenerado || l.IsValeMedioPago })
                .Select(g => new
                {
                    Tasa = g.Key.Tasa,
                    Importe = g.Sum(x => (double)x.TotalImpuesto * (g.Key.EsVale ? 1d : 1d - factura.DescuentoTotalPorcentajeSinConsiderarVales / 100d))
                })
                .ToList();

            // Merges the voucher and non-voucher groups so each rate yields a single total.
            var ivaPorTasa = ivaPorTasaYVale
                .GroupBy(s => s.Tasa)
                .Select(g => new { Tasa = g.Key, Importe = g.Sum(x => x.Importe) })
                .ToList();

            var ivaNegativo = ivaPorTasa.Where(x => Math.Round(x.Importe, CIFRAS_REDONDEO) < 0d).ToList();

            return ivaNegativo.Count != 0;
        }

        /// <summary>
        /// Forwards the configuration request to the wrapper.
        /// </summary>
        public void ConfigureForNotSelfPrint(ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    impresora.ConfigureForNotSelfPrint();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The last document counts as printed correctly only when no previous document was
        /// cancelled and none is left open. Printer errors other than SIN_ERROR throw, and
        /// communication errors are replaced by a fixed message.
        /// </summary>
        public bool UltimoComprobanteImpresoOK(ParametrosAccesoImpresora impFiscal)
        {
            using (ImpresoraFiscalWrappper impresora = ImpresoraFiscalFactory.CreateInstance(impFiscal))
            {
                try
                {
                    Tuple<bool, Hasar.StatusResponse> resultado = impresora.StatusRequest();
                    Hasar.StatusResponse status = resultado.Item2;
                    if (resultado.Item1)
                    {
                        if (status.ErrorImpresora != Hasar.FiscalError.SIN_ERROR)
                            throw new BusinessException(StringUtils.FormatString("Error en impresora Fiscal: {0}", new object[] { status.ErrorImpresora }), ExceptionType.Error);
                    }
                    return !status.CanceladoAnteriorSiDocCerrado && !status.DocumentoAbierto;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Error en la respuesta de la impresora"))
                        throw new Exception("Error en la comunicación con la impresora Fiscal. Compruebe que esté encendida y conectada correctamente.");
                    throw ex;
                }
            }
        }

        /// <summary>
        /// True only when there is a general discount percentage, at least one return line and at
        /// least one voucher line of any kind.
        /// </summary>
        private bool FacturaTieneValesDevolucionesYDescuentoGeneral(IFactura factura)
        {
            if (factura.DescuentoTotalPorcentaje > 0d && factura.LineasReales.Where(x => x.Cantidad < 0d).Any())
                return factura.LineasReales.Where(x => x.IsVale || x.IsValeAutoGenerado || x.IsValeMedioPago).Any();
            return false;
        }

        /// <summary>
        /// Prints a non-fiscal GENERICO document: centered header, then date, reference, document
        /// type and number, seller, a column header, and the positive lines. The trailer is set
        /// after the header lines but before closing.
        /// </summary>
        private void PrintTicketDeCambioPrivate(ImpresoraFiscalWrappper impr, IFactura factura, List<string> header, List<string> footer, List<IFacturaLinea> lineasFacturas, bool useCantidad)
        {
            impr.AbrirDocumentoNoFiscal(HasarImpresoraFiscalRG3561.TiposComprobante.GENERICO);
            impr.InicializarTrailer();

            Hasar_Funcs.AtributosDeTexto atributosNormal = new Hasar_Funcs.AtributosDeTexto();
            Hasar_Funcs.AtributosDeTexto atributosCentrado = new Hasar_Funcs.AtributosDeTexto();
            atributosCentrado.setCentrado(true);

            if (header != null)
            {
                foreach (string linea in header)
                    impr.ImprimirTextoNoFiscal(linea, atributosCentrado);
            }

            List<string> trailer = new List<string>();
            if (!string.IsNullOrWhiteSpace(factura.Mensaje))
                trailer.AddRange(StringUtils.Wrap(factura.Mensaje, 40, '#'));
            trailer.AddRange(StringUtils.Wrap(footer, 40));
            footer = trailer;
            impr.SetTrailer(footer);

            impr.ImprimirTextoNoFiscal(StringUtils.FormatString("FECHA: {0:dd/MM/yyyy HH:mm}", new object[] { DateTime.Now }), atributosNormal);
            impr.ImprimirTextoNoFiscal(StringUtils.FormatString("REF: {0}", new object[] { factura.Referencia }), atributosCentrado);
            impr.ImprimirTextoNoFiscal(StringUtils.FormatString("{0}: {1}", new object[] { factura.TipoDocumentoNombre.ToUpper(), factura.SerieYNroInterno }), atributosNormal);
            impr.ImprimirTextoNoFiscal(StringUtils.FormatString("VEND: {0} {1}", new object[] { factura.VendedorNumero, factura.VendedorNombreUsuario }), atributosNormal);
            impr.ImprimirTextoNoFiscal("CANT".PadRight(5) + "PRODUCTO", atributosNormal);

            // Lines with zero or negative quantity are skipped. The text is cut to 40 characters;
            // for example, quantity 2, SKU "A1" and name "Remera" give " 2   A1-Remera".
            foreach (IFacturaLinea linea in lineasFacturas)
            {
                if (linea.Cantidad <= 0d)
                    continue;

                double cantidad = useCantidad ? linea.Cantidad : 1d;
                string texto = " " + cantidad.ToString().PadRight(4) + linea.CodigoSKU + "-" + linea.NombreProducto;
                if (texto.Length > 40)
                    texto = texto.Substring(0, 40);
                impr.ImprimirTextoNoFiscal(texto, atributosNormal);
            }

            impr.CerrarDocumentoNoFiscal();
        }

        /// <summary>
        /// Both entries use the company tax rate and are printed only when they round to at least
        /// 0.01, so a negative rounding is never printed.
        /// </summary>
        private void ImprimirRedondeoYRecargos(IFactura factura, ImpresoraFiscalWrappper impr)
        {
            double tasaImpuesto = factura.ImpuestoEmpresaTasa;

            // Rounding is printed as a one-unit item named REDONDEO.
            if (Math.Round(factura.Redondeo, CIFRAS_REDONDEO) >= 0.01m)
                impr.ImprimirItem("REDONDEO", 1d, Math.Round((double)factura.Redondeo, CIFRAS_REDONDEO), tasaImpuesto,
                    HasarImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO,
                    HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, "7790001001139");

            // The surcharge is printed as a global RECARGO operation rather than as an item.
            if (Math.Round(factura.Recargo, CIFRAS_REDONDEO) >= 0.01m)
                impr.ImprimirBonificacionRecargosEnvases("RECARGO", (double)Math.Round(factura.Recargo, CIFRAS_REDONDEO), tasaImpuesto,
                    HasarImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, "7790001001047",
                    HasarImpresoraFiscalRG3561.TiposDeOperacionesGlobalesIVA.RECARGO);
        }

        /// <summary>
        /// Orders by quantity descending, then by line total descending, so sales come first and
        /// the largest sale leads.
        /// </summary>
        private List<IFacturaLinea> OrdenarLineasFactura_PrimeroVentas_LuegoDevoluciones(IFactura factura)
        {
            return factura.LineasReales
                .OrderByDescending(x => x.Cantidad)
                .ThenByDescending(x => x.TotalLinea)
                .ToList();
        }

        /// <summary>
        /// Maps the return flag and IVA condition to the matching status counter and parses it. An
        /// empty or non-numeric counter makes long.Parse throw, and leading zeros are dropped; for
        /// example, "00001234" gives 1234.
        /// </summary>
        public static long GetNumeroComprobante(Hasar.StatusResponse status, bool esDevolucion, CondicionIVA condicionIVA)
        {
            string numero = "";
            if (!esDevolucion)
            {
                if (condicionIVA == CondicionIVA.INSCRIPTO)
                    numero = status.UltimaFacturaA;
                else
                    numero = status.UltimaFacturaB;
            }
            else
            {
                if (condicionIVA == CondicionIVA.INSCRIPTO)
                    numero = status.UltimaNCA;
                else
                    numero = status.UltimaNCB;
            }
            return long.Parse(numero);
        }
    }
}
