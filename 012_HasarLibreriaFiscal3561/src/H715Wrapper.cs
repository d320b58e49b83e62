/*
 * Adapts the base wrapper's fiscal-printer operations to a Hasar tick driver opened on a serial
 * port, and turns the library's enums into the one-letter codes the driver methods take. A
 * document is opened, filled with items, discounts, texts and payments, then closed. Credit notes
 * A, B and C use the DNFH open and close calls, and every other type uses the fiscal receipt
 * calls, so open and close must get the same tipoComprobante. Every call goes through the one impr
 * instance and shares the fixed Display and impuestosInternos strings.
 */
using System;
using System.Collections.Generic;
using hfl.argentina;
using MileLio.Commons.Exceptions;
using TiposComprobante = hfl.argentina.HasarImpresoraFiscalRG3561.TiposComprobante;
using TiposDeResponsabilidadesCliente = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente;
using TiposDeDocumentoCliente = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente;
using ModosDeMonto = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto;
using ModosDePrecio = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio;
using ModosDePago = hfl.argentina.HasarImpresoraFiscalRG3561.ModosDePago;
using TiposDeOperacionesGlobalesIVA = hfl.argentina.HasarImpresoraFiscalRG3561.TiposDeOperacionesGlobalesIVA;
using TipoReporte = hfl.argentina.HasarImpresoraFiscalRG3561.TipoReporte;
using AtributosDeTexto = hfl.argentina.Hasar_Funcs.AtributosDeTexto;

namespace MileLio.ImpresionFiscal
{
    public class H715Wrapper : ImpresoraFiscalWrappper
    {

        /// <summary>
        /// Driver handle opened in the constructor and released in Dispose; every printer operation
        /// in this class goes through it.
        /// </summary>
        private Hasar.HasarTick impr;
        private string printerModelo;

        public H715Wrapper(string printerPuerto, string printerModelo) : base(null, printerPuerto)
        {
            // Opens the driver on the given port at a fixed 9600 baud; the model string is kept
            // only for InicializarTrailer.
            impr = Hasar.HasarTick.OpenInstance(printerPuerto,9600);
            this.printerModelo = printerModelo;
        }
        public override void CancelarDocumentoAbierto()
        {

            // Cancelling needs no document type because it is left entirely to the driver's Sincro
            // call.
            impr.Sincro();
        }
        /// <summary>
        /// Writes each line to the next header/trailer slot, starting at primerLinea, and stops
        /// once the slot number would pass maxLinea, so extra lines are dropped. For example, 12
        /// footer lines through SetTrailer (slots 11 to 20) write the first 10 and drop 2. An empty
        /// list writes nothing.
        /// </summary>
        private void SetHeaderFooter(List<string> headerFooter, short primerLinea, short maxLinea)
        {
            short lineaAUtilizar = primerLinea;
            foreach (string linea in headerFooter)
            {
                if (lineaAUtilizar > maxLinea)
                {
                    break;
                }
                impr.SetHeaderTrailer(lineaAUtilizar, linea);
                lineaAUtilizar++;
            }
        }
        public override void InicializarTrailer()
        {
            impr.InicializarTrailer(printerModelo);
        }
        public override void AbrirDocumento(TiposComprobante tipoComprobante)
        {
            // Chooses the driver's open call. CerrarDocumento uses the same three credit note
            // cases to pick the matching close call.
            switch (tipoComprobante)
	        {
                case TiposComprobante.NOTA_DE_CREDITO_A:
                case TiposComprobante.NOTA_DE_CREDITO_B:
                case TiposComprobante.NOTA_DE_CREDITO_C:
                    impr.OpenDNFH(ConvertTipoComprobante(tipoComprobante), "T");
                    break;
                default:
                    impr.OpenFiscalReceipt(ConvertTipoComprobante(tipoComprobante), "T");
                    break;
            }
            
        }
        public override void CargarNroFacturaOriginal(string serieNro)
        {
            impr.SetEmbarkNumber("1", serieNro);
        }
        public override void CargarDatosCliente(string RazonSocial, string NumeroDocumento, TiposDeResponsabilidadesCliente ResponsabilidadIVA, TiposDeDocumentoCliente TipoDocumento, string Domicilio)
        {

        }
        public override void CerrarDocumento(TiposComprobante tipoComprobante)
        {

            // Must stay in step with the switch in AbrirDocumento; otherwise a document opened as
            // DNFH would be closed as a fiscal receipt, or the reverse.
            switch (tipoComprobante)
            {
                case TiposComprobante.NOTA_DE_CREDITO_A:
                case TiposComprobante.NOTA_DE_CREDITO_B:
                case TiposComprobante.NOTA_DE_CREDITO_C:
                    impr.CloseDNFH();
                    break;
                default:
                    impr.CloseFiscalReceipt();
                    break;
            }
        }
        public override void Dispose()
        {
            impr.Dispose();
        }
        public override void SetTrailer(List<string> footer)
        {
            // Trailer lines take slots 11 through 20, so at most 10 lines are printed.
            SetHeaderFooter(footer, 11, 20);
        }
        public override void ImprimirTextoFiscal(AtributosDeTexto atributoTextoParaItems, string texto)
        {
            // Double width comes from the attribute; the display argument is always the fixed
            // Display value.
            impr.PrintFiscalText(texto,Display, atributoTextoParaItems.getDobleAncho());
        }
        public override void ImprimirItem(string Descripcion, double Cantidad, double PrecioUnitario, double AlicuotaIVA, ModosDeMonto OperacionMonto, ModosDePrecio ModoBaseTotal, string CodigoProducto)
        {
            // Quantity, price and VAT rate pass through unchanged; the amount and price modes are
            // turned into driver letters, and internal taxes are always the fixed
            // impuestosInternos string.
            impr.PrintLineItem(Descripcion, Cantidad, PrecioUnitario, AlicuotaIVA, ConvertModosDeMonto(OperacionMonto), impuestosInternos, Display, ConvertModosDePrecio(ModoBaseTotal));
        }
        public override void ImprimirDescuentoItem(string Descripcion,double monto, ModosDePrecio modosDePrecio)
        {
            // The amount mode is fixed to PORCENTAJE, which ConvertModosDeMonto maps to "m",
            // whatever the caller means by monto.
            impr.LastItemDiscount(Descripcion, monto, ConvertModosDeMonto(ModosDeMonto.PORCENTAJE), Display, ConvertModosDePrecio(modosDePrecio));
        }
        public override void ImprimirBonificacionRecargosEnvases(string Descripcion, double Monto, double alicuotaIVA, ModosDePrecio modosDePrecio, string codigoInterno, TiposDeOperacionesGlobalesIVA tiposDeOperacionesGlobalesIVA)
        {            
            // One enum value yields two codes. For example,
            // SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE_ENVASES gives operation "M" and package flag
            // "O", and AJUSTE_DE_IVA_DDJJ_RESOLUCION_3561 gives "m" and "B".
            impr.ReturnRecharge(Descripcion, Monto, alicuotaIVA, ConvertTipoOPeracionesGlobalesATipoOperacion(tiposDeOperacionesGlobalesIVA),impuestosInternos, Display, ConvertModosDePrecio(modosDePrecio),ConvertTipoOPeracionesGlobalesATipoDescuentoEnvasas(tiposDeOperacionesGlobalesIVA));
        }
        public override void ImpimirDtoGeneralAjuste(string Descripcion, double Monto, ModosDePrecio modosDePrecio)
        {
            // As in ImprimirDescuentoItem, the amount mode is always PORCENTAJE ("m").
            impr.GeneralDiscount(Descripcion,Monto,ConvertModosDeMonto(ModosDeMonto.PORCENTAJE),Display,ConvertModosDePrecio(modosDePrecio));
        }
        override public int MAX_TOTAL_TENDER_LINES
        {
            get
            {
                // Fixed limit of payment lines that this wrapper reports to callers.
                return 4;
            }
        }
        override public void ImprimirPago(string descripcion, double monto, ModosDePago modosDePago)
        {
            // Payment mode maps to "T" for PAGO_EN_TICKET or "C" for PAGO_EN_CUENTA; any other
            // value throws before the driver is called.
            impr.TotalTender(descripcion, monto, ConvertModosDePago(modosDePago), Display);
        }
        override public Tuple<bool, Hasar.StatusResponse> StatusRequest()
        {
            return impr.StatusRequest();
        }

        internal override void RealizarCierre(TipoReporte tipoReporte)
        {
            // Only CIERRE_FISCAL sends "Z"; every other report type sends "X".
            impr.DailyClose(tipoReporte == TipoReporte.CIERRE_FISCAL ? "Z" : "X");
        }
        internal override Hasar.InitDataResponse GetInitData()
        {
            return impr.GetInitData();
        }
        internal override string GetPrinterVersion()
        {
            return impr.GetPrinterVersion();
        }

        override public void AbrirDocumentoNoFiscal(TiposComprobante tipoComprobante)
        {
            // Non-fiscal documents always take the DNFH path, with the converted type code, and
            // are closed by CerrarDocumentoNoFiscal through CloseDNFH.
            impr.OpenDNFH(ConvertTipoComprobante(tipoComprobante), "T");
        }
        override public void ImprimirTextoNoFiscal(string text, AtributosDeTexto tipoTexto)
        {
            impr.PrintNonFiscalText(text,Display,tipoTexto.getDobleAncho(),tipoTexto.getCentrado());
        }
        override public void CerrarDocumentoNoFiscal()
        {
            impr.CloseDNFH();
        }

        internal override Nullable<DateTime>  GetDateTime()
        {
            return impr.GetDateTime();
        }

        internal override void ReportarZetasPorFecha(DateTime desde, DateTime hasta, bool datosGlobales)
        {
            impr.DailyCloseByDate(desde, hasta, datosGlobales);
        }

        /// <summary>
        /// Display argument passed to every driver call that takes one.
        /// </summary>
        private string Display = "0";
        /// <summary>
        /// Internal taxes value passed to PrintLineItem and ReturnRecharge.
        /// </summary>
        private string impuestosInternos = "0.0";

        internal override Nullable<int> GetCierresZDisponibles_HistoryCapacity()
        {
            // Returns the driver's count as is, including null.
            return impr.HistoryCapacity();
        }

        internal override void ConfigureForNotSelfPrint()
        {
            // Sets controller option "8" to "N". If that throws, the error is rethrown as a plain
            // Exception whose message adds the required fiscal version 3.02 and the version read
            // from the printer.
            try
            {
                impr.ConfigureControllerByOne("8", "N");
            }
            catch (Exception e)
            {
                // If reading the version also throws, that exception propagates instead of the
                // composed message.
                string printerVersion = impr.GetPrinterVersion();
                throw new Exception(e.Message + "\nVersión Fiscal Requerida: 3.02.\nVersión Fiscal Actual: " + printerVersion);
            }
        }

        internal override bool EsImpresora2G()
        {
            // Always false for this wrapper.
            return false;
        }

        private string ConvertTipoComprobante(TiposComprobante tipoComprobante)
        {
            // The C variants share codes with B: FACTURA_C and TICKET_FACTURA_C give "B",
            // NOTA_DE_CREDITO_C gives "S", and TICKET_NOTA_DEBITO_C gives "E". Types not listed
            // throw ErrorDeProgramacionException.
            switch (tipoComprobante)
            {                    
                case TiposComprobante.FACTURA_A:
                    return "A";
                case TiposComprobante.NOTA_DE_CREDITO_A:
                    return "R";
                case TiposComprobante.FACTURA_B:
                    return "B";
                case TiposComprobante.NOTA_DE_CREDITO_B:
                    return "S";
                case TiposComprobante.FACTURA_C:
                    return "B";
                case TiposComprobante.NOTA_DE_CREDITO_C:
                    return "S";
                case TiposComprobante.TICKET_FACTURA_A:
                    return "A";
                case TiposComprobante.TICKET_FACTURA_B:
                    return "B";
                case TiposComprobante.TICKET:
                    return "T";
                case TiposComprobante.TICKET_FACTURA_C:
                    return "B";
                case TiposComprobante.TICKET_NOTA_DEBITO_A:
                    return "D";
                case TiposComprobante.TICKET_NOTA_DEBITO_B:
                    return "E";
                case TiposComprobante.TICKET_NOTA_DEBITO_C:
                    return "E";
                default:
                    throw new ErrorDeProgramacionException("No se pudo convertir el tipo de comprobante " + tipoComprobante + " para la impresora fiscal 715");
            }
        }

        private string ConvertModosDeMonto(ModosDeMonto operacionMonto) {
            // PORCENTAJE maps to "m" and PRECIO to "M"; any other value throws.
            switch (operacionMonto)
            {
                case ModosDeMonto.PORCENTAJE:
                    return "m";
                case ModosDeMonto.PRECIO:
                    return "M";
                default :
                throw new ErrorDeProgramacionException("No se pudo convertir el ModosDeMonto " + operacionMonto + " para la impresora fiscal 715");
            }
        }
        private string ConvertModosDePrecio(ModosDePrecio ModoBaseTotal)
        {

            // PRECIO_BASE maps to "B" and PRECIO_TOTAL to "T"; any other value throws.
            switch (ModoBaseTotal)
            {
                case ModosDePrecio.PRECIO_BASE:
                    return "B";
                case ModosDePrecio.PRECIO_TOTAL:
                    return "T";
                default:
                    throw new ErrorDeProgramacionException("No se pudo convertir el ModosDePrecio " + ModoBaseTotal + " para la impresora fiscal 715");

            }
        }
        private string ConvertTipoOPeracionesGlobalesATipoOperacion(TiposDeOperacionesGlobalesIVA tiposDeOperacionesGlobalesIVA)
        {
            // The IVA adjustment and TOTAL variants map to "m", the BASE variants to "M", and any
            // other value throws.
            switch (tiposDeOperacionesGlobalesIVA)
            {
                case TiposDeOperacionesGlobalesIVA.AJUSTE_DE_IVA_DDJJ_RESOLUCION_3561:
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__TOTAL:
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__TOTAL_ENVASES:
                    return "m";
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE:
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE_ENVASES:
                    return "M";
                default:
                    throw new ErrorDeProgramacionException("No se pudo convertir el TiposDeOperacionesGlobalesIVA " + tiposDeOperacionesGlobalesIVA + " para la impresora fiscal 715");

            }
           
        }
        private string ConvertTipoOPeracionesGlobalesATipoDescuentoEnvasas(TiposDeOperacionesGlobalesIVA tiposDeOperacionesGlobalesIVA)
        {
            // Never throws: the two _ENVASES values give "O" and everything else gives "B".
            switch (tiposDeOperacionesGlobalesIVA)
            {
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__TOTAL_ENVASES:
                case TiposDeOperacionesGlobalesIVA.SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE_ENVASES: return "O";
                default: return "B";
            }
        }
        private string ConvertModosDePago(ModosDePago modosDePago)
        {
            // Unlisted payment modes throw ErrorDeProgramacionException, so ImprimirPago fails
            // before reaching the driver.
            switch (modosDePago)
            {
                case ModosDePago.PAGO_EN_TICKET:
                    return "T";
                case ModosDePago.PAGO_EN_CUENTA:
                    return "C";
                default:
                    throw new ErrorDeProgramacionException("No se pudo convertir el ModosDePago " + modosDePago + " para la impresora fiscal 715");

            }
        }
    }
}
