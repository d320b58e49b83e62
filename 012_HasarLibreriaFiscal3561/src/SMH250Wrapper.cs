/*
 * Adapts the abstract fiscal-printer wrapper to a Hasar RG3561 driver that is created and
 * connected by network address in the constructor. Every other method forwards to that one driver
 * instance, mostly one call each, adding fixed defaults such as display mode, internal-tax mode
 * and null optional fields. Callers drive the document sequence (open, client data, items,
 * adjustments, payments, close) and this class does not check it. StatusRequest and GetInitData
 * are the only methods that combine several driver queries and translate their results into the
 * wrapper's own status and init-data types.
 */
using hfl.argentina.Estados_Fiscales_RG3561;
using hfl.argentina.Hasar_Funcs;
using hfl.argentina.HasarImpresoraFiscalRG3561;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using MileLio.Commons.Exceptions;
using Hasar;

namespace MileLio.ImpresionFiscal
{
    class SMH250Wrapper : ImpresoraFiscalWrappper
    {
        /// <summary>
        /// The single driver instance that every overridden method calls, so all work goes through
        /// the one connection opened in the constructor.
        /// </summary>
        private HasarImpresoraFiscalRG3561 impr;
        /// <summary>
        /// Not reassigned in this class, so item, discount and adjustment calls always pass the
        /// screen display mode.
        /// </summary>
        private ModosDeDisplay Display = ModosDeDisplay.Pantalla;
        private string printerModelo;

        public SMH250Wrapper(string direccionIP, string printerPuerto, string printerModelo)
            : base(direccionIP, printerPuerto)
        {
            impr = new HasarImpresoraFiscalRG3561();

            // Both timeouts are set before conectar, so they are already in place when the
            // connection is made.
            impr.establecerTiempoDeEspera(1200);
            impr.establecerTiempoDeEsperaLecturaEscritura(2000);
            impr.conectar(direccionIP);
            // The driver log file is only turned on when a debugger is attached, and is written to
            // the current working directory.
            if (Debugger.IsAttached)
                impr.archivoRegistro(Environment.CurrentDirectory + "\\LogFiscal.log");

            this.printerModelo = printerModelo;
        }

        private static void p_eventoComandoProcesado()
        {
        }

        private static void p_eventoComandoEnProceso()
        {
        }

        private static void p_eventoImpresora(EstadoImpresora printer)
        {
        }

        /// <summary>
        /// Cancels only when a document is in progress. Any exception is swallowed, with a debugger
        /// break when one is attached, so the caller never sees a failure here.
        /// </summary>
        public override void CancelarDocumentoAbierto()
        {
            try
            {
                RespuestaConsultarEstado estado_global = impr.ConsultarEstado();

                if (estado_global.getComprobanteEnCurso() != 0)
                    impr.Cancelar();
            }
            catch
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        public override void InicializarTrailer()
        {
            impr.ConfigurarZona(0, new AtributosDeTexto(), "Borrar", TiposDeEstacion.Ticket, ZonasDeLineasDeUsuario.EncabezadoONoFiscal);
            impr.ConfigurarZona(0, new AtributosDeTexto(), "Borrar", TiposDeEstacion.Ticket, ZonasDeLineasDeUsuario.PiePagina);
        }

        public override void AbrirDocumento(TiposComprobante tipoComprobante)
        {
            impr.AbrirDocumento(tipoComprobante);
        }

        public override void CargarNroFacturaOriginal(string serieNro)
        {
            // no hay que hacer nada, ya que la impresora ya busca la fc original q hace el nc en la cuestion directamente
        }

        public override void Dispose()
        {
        }

        public override void SetTrailer(List<string> footer)
        {
            AtributosDeTexto atributoTextoParaTrailer = new AtributosDeTexto();
            atributoTextoParaTrailer.setCentrado(true);

            for (int i = 1; i <= Math.Min(footer.Count, 10); i++)
            {
                impr.ConfigurarZona(i <= 4 ? i : i - 4, atributoTextoParaTrailer, footer[i - 1], TiposDeEstacion.Ticket, i <= 4 ? ZonasDeLineasDeUsuario.EncabezadoONoFiscal : ZonasDeLineasDeUsuario.PiePagina);
            }
        }

        public override void CargarDatosCliente(string RazonSocial, string NumeroDocumento, TiposDeResponsabilidadesCliente ResponsabilidadIVA, TiposDeDocumentoCliente TipoDocumento, string Domicilio)
        {
            // The three trailing optional client fields are always sent as null.
            impr.CargarDatosCliente(RazonSocial, NumeroDocumento, ResponsabilidadIVA, TipoDocumento, Domicilio, null, null, null);
        }

        public override void ImprimirTextoFiscal(
            AtributosDeTexto atributoTextoParaItems,
            string texto)
        {
            impr.ImprimirTextoFiscal(atributoTextoParaItems, texto);
        }

        public override void ImprimirItem(
            string Descripcion,
            double Cantidad,
            double PrecioUnitario,
            double AlicuotaIVA,
            ModosDeMonto OperacionMonto,
            ModosDePrecio ModoBaseTotal,
            string CodigoProducto)
        {

            // The VAT condition comes from the rate, and internal taxes are fixed at SobreBase
            // with amount 0.
            impr.ImprimirItem(Descripcion, Cantidad, PrecioUnitario,
                ConvertAlicuotaACondicionIVA(AlicuotaIVA), 
                AlicuotaIVA, OperacionMonto, ModosDeImpuestosInternos.SobreBase, 0, Display, ModoBaseTotal, CodigoProducto
            );

        }

        /// <summary>
        /// Only an exact zero rate maps to Exento. For example, 0.0 gives Exento, while 21 or 10.5
        /// give Gravado_IVA_Inscrito.
        /// </summary>
        private CondicionesIVA ConvertAlicuotaACondicionIVA(double AlicuotaIVA)
        {
            if(AlicuotaIVA == 0)
                return CondicionesIVA.Exento;
            else
                return CondicionesIVA.Gravado_IVA_Inscrito;
        }

        public override void ImprimirDescuentoItem(string Descripcion, double monto, ModosDePrecio modosDePrecio)
        {
            impr.ImprimirDescuentoItem(Descripcion, monto, Display, modosDePrecio);
        }

        public override void ImprimirBonificacionRecargosEnvases(string Descripcion, double Monto, double alicuotaIVA, ModosDePrecio modosDePrecio, string codigoInterno, TiposDeOperacionesGlobalesIVA tiposDeOperacionesGlobalesIVA)
        {
            // Uses the same rate-to-condition mapping and zero internal tax as ImprimirItem.
            impr.ImprimirAnticipoBonificacionEnvases(Descripcion, Monto, ConvertAlicuotaACondicionIVA(alicuotaIVA), alicuotaIVA, ModosDeImpuestosInternos.SobreBase, 0, Display, modosDePrecio, codigoInterno, tiposDeOperacionesGlobalesIVA);
        }

        public override void ImpimirDtoGeneralAjuste(string Descripcion, double Monto, ModosDePrecio modosDePrecio)
        {
            // Passes no extra code and the Ninguno adjustment type.
            impr.ImprimirAjuste(Descripcion, Monto, Display, modosDePrecio, null, TiposDeAjustes.Ninguno);
        }

        public override int MAX_TOTAL_TENDER_LINES
        {
            // Fixed at five for this printer.
            get { return 5; }
        }

        public override void ImprimirPago(string descripcion, double monto, ModosDePago modosDePago)
        {
            impr.ImprimirPago(descripcion, monto, modosDePago);
        }

        public override void CerrarDocumento(TiposComprobante tipoComprobante)
        {
            // The tipoComprobante argument is not passed on; the driver closes whatever document
            // is open.
            impr.CerrarDocumento();
        }

        /// <summary>
        /// The boolean in the result is the printer status getOrLogico value. The last printer and
        /// fiscal states are read right after ConsultarEstado.
        /// </summary>
        public override Tuple<bool, StatusResponse> StatusRequest()
        {
            RespuestaConsultarEstado estado_global = impr.ConsultarEstado();
            EstadoFiscal estado_fiscal = impr.ObtenerUltimoEstadoFiscal();
            EstadoImpresora estado_impr = impr.ObtenerUltimoEstadoImpresora();

            // The checks run in order and each hit overwrites the previous one, so the last true
            // flag wins. With the drawer and the cover both open, the result is TAPA_ABIERTA.
            FiscalError fisError = FiscalError.SIN_ERROR;
            if (estado_impr.getCajonAbierto()) fisError = FiscalError.ERROR_CAJON;
            if (estado_impr.getErrorImpresora()) fisError = FiscalError.ERROR_IMPRESORA;
            if (estado_impr.getFaltaPapelJournal()) fisError = FiscalError.SIN_PAPEL_DIARIO;
            if (estado_impr.getFaltaPapelReceipt()) fisError = FiscalError.SIN_PAPEL_TICKETS;
            if (estado_impr.getImpresoraOffLine()) fisError = FiscalError.IMPRESORA_OFFLINE;
            if (estado_impr.getTapaAbierta()) fisError = FiscalError.TAPA_ABIERTA;


            // Same last-wins rule: a parameter error overrides a working memory error, which
            // overrides any earlier flag. Three different flags all map to DATOS_INVALIDOS.
            StatusFiscal fisStatus = StatusFiscal.SIN_ERROR;
            if (estado_fiscal.getDocumentoAbierto()) fisStatus = StatusFiscal.DOCUMENTO_ABIERTO;
            if (estado_fiscal.getDocumentoFiscalAbierto()) fisStatus = StatusFiscal.DOCUMENTO_FISCAL_ABIERTO;
            if (estado_fiscal.getErrorAritmetico()) fisStatus = StatusFiscal.DESBORDE_DEL_TOTAL;
            if (estado_fiscal.getErrorEjecucion()) fisStatus = StatusFiscal.DATOS_INVALIDOS;
            if (estado_fiscal.getErrorEstado()) fisStatus = StatusFiscal.COMANDO_NO_VALIDO;
            if (estado_fiscal.getErrorGeneral()) fisStatus = StatusFiscal.DATOS_INVALIDOS;
            if (estado_fiscal.getErrorMemoriaAuditoria()) fisStatus = StatusFiscal.MEMORIA_FISCAL_LLENA;
            if (estado_fiscal.getErrorMemoriaFiscal()) fisStatus = StatusFiscal.ERROR_MEMORIA_FISCAL;
            if (estado_fiscal.getErrorMemoriaTrabajo()) fisStatus = StatusFiscal.ERROR_MEMORIA_TRABAJO;
            if (estado_fiscal.getErrorParametro()) fisStatus = StatusFiscal.DATOS_INVALIDOS;
            RespuestaConsultarAcumuladosMemoriaDeTrabajo datos_memoria = impr.ConsultarAcumuladosMemoriaDeTrabajo();

            // Each last-number field costs one more ConsultarEstado call for that document type,
            // and the number is stored as a string.
            StatusResponse status = new StatusResponse
            {
                UltimaFacturaB = (impr.ConsultarEstado(TiposComprobante.FacturaB).getNumeroUltimoComprobante()).ToString(),
                UltimaFacturaA = (impr.ConsultarEstado(TiposComprobante.FacturaA).getNumeroUltimoComprobante()).ToString(),
                UltimaNCB = impr.ConsultarEstado(TiposComprobante.NotaDeCreditoB).getNumeroUltimoComprobante().ToString(),
                UltimaNCA = impr.ConsultarEstado(TiposComprobante.NotaDeCreditoA).getNumeroUltimoComprobante().ToString(),

                ErrorImpresora = fisError,
                StatusFiscal = fisStatus,
                Alertas = new List<string>(),
                DocumentoAbierto = estado_fiscal.getDocumentoAbierto(),
                DocumentoFiscalAbierto =estado_fiscal.getDocumentoFiscalAbierto(),
                CanceladoAnteriorSiDocCerrado = estado_global.EstadoAuxiliar.getUltimoComprobanteFueCancelado()
            };

            return new Tuple<bool, StatusResponse>(
                estado_impr.getOrLogico(),
                status
            );
        }

        /// <summary>
        /// Uses the same driver AbrirDocumento call as fiscal documents; only the document type
        /// tells them apart.
        /// </summary>
        public override void AbrirDocumentoNoFiscal(TiposComprobante tipoComprobante)
        {
            impr.AbrirDocumento(tipoComprobante);
        }

        public override void ImprimirTextoNoFiscal(string texto, AtributosDeTexto tipoTexto)
        {
            impr.ImprimirTextoGenerico(tipoTexto, texto);
        }

        public override void CerrarDocumentoNoFiscal()
        {
            impr.CerrarDocumento();
        }

        internal override string GetPrinterVersion()
        {
            RespuestaConsultarVersion version = impr.ConsultarVersion();
            return version.getVersionMotor();
        }

        internal override void RealizarCierre(TipoReporte tipoReporte)
        {
            impr.CerrarJornadaFiscal(tipoReporte);
        }

        internal override InitDataResponse GetInitData()
        {
            InitDataResponse response = new InitDataResponse();
            RespuestaConsultarDatosInicializacion init = impr.ConsultarDatosInicializacion();

            response.CUIT = init.getCUIT();
            response.Razon_Social = init.getRazonSocial();
            response.NumeroSerie = GetNroSerieFromRegistro(init.getRegistro());
            response.FechaInicialización = init.getFechaInicioActividades().ToString();
            response.PuntoVenta = init.getNumeroPos();
            response.NumIngresosBrutos = init.getIngBrutos();
            response.FechaInicioActividades = init.getFechaInicioActividades().ToString();
            response.ResponsabilidadIVA = ConvertResponsabilidadIVAToSTR(init.getResponsabilidadIVA());
            return response;
        }

        /// <summary>
        /// Takes the ten characters from index 6 to index 15. A registro shorter than 16 characters
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetNroSerieFromRegistro(string registro)
        {
            return registro.Substring(6, 10);
        }

        /// <summary>
        /// Maps each printer VAT responsibility to a one-letter code. Any value not listed throws
        /// ErrorDeProgramacionException, which also makes GetInitData fail.
        /// </summary>
        private string ConvertResponsabilidadIVAToSTR(TiposDeResponsabilidadesImpresor tiposDeResponsabilidadesImpresor)
        {
            switch (tiposDeResponsabilidadesImpresor)
            {
                case TiposDeResponsabilidadesImpresor.Monotributo:
                    return "M";
                case TiposDeResponsabilidadesImpresor.ExentoEnImpuesto:
                    return "S";
                case TiposDeResponsabilidadesImpresor.ResponsableInscripto:
                    return "A";
                case TiposDeResponsabilidadesImpresor.NoResponsable:
                    return "E";
                case TiposDeResponsabilidadesImpresor.ConsumidorFinal:
                    return "I";
                default:
                    throw new ErrorDeProgramacionException("Error al convertir ConvertResponsabilidadIVAToSTR");
            }
        }

        internal override DateTime? GetDateTime()
        {
            var fechaSerial = impr.ConsultarFechaHora();
            return fechaSerial.getFecha();
        }

        internal override void ReportarZetasPorFecha(DateTime desde, DateTime hasta, bool datosGlobales)
        {
            // True asks for the Total audit report and false for Detallado.
            impr.ReportarZetasPorFecha(desde, hasta, datosGlobales ? TipoReporteAuditoria.Total : TipoReporteAuditoria.Detallado);
        }

        internal override int? GetCierresZDisponibles_HistoryCapacity()
        {
            var status = impr.ConsultarCapacidadZetas();
            return status.getCantidadDeZetasRemanentes();
        }

        internal override void ConfigureForNotSelfPrint()
        {
            // Sets the AutorizacionCF configuration to "N".
            impr.ConfigurarImpresoraFiscal(Configuracion.AutorizacionCF, "N");
        }

        /// <summary>
        /// Always true for this wrapper.
        /// </summary>
        override internal bool EsImpresora2G()
        {
            return true;
        }

    }

}
