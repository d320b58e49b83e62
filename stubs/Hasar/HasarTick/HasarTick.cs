// STAND-IN for the 1G Hasar fiscal printer driver (Hasar.HasarTick: P-715F, P-441F on a serial port). The
// real driver is not available. Only the members MileLio calls are here; each 1G command (with its letter
// codes) goes to the printer on that port (hfl.argentina.ImpresoraHasar, stubs/Hasar), which keeps the state.
// It is compiled into 012 (MileLio.ImpresionFiscal) because it hands back 012's StatusResponse and InitDataResponse.
using System;
using hfl.argentina;

namespace Hasar
{
    public class HasarTick : IDisposable
    {
        private ImpresoraHasar impresora;
        private string facturaOriginal;

        /// <summary>
        /// The baud rate is ignored in this stub, which only binds to the shared printer state kept
        /// for the port; the real driver opens the serial port at that speed.
        /// </summary>
        public static HasarTick OpenInstance(string puerto, int baudios)
        {
            return new HasarTick { impresora = ImpresoraHasar.En(puerto) };
        }

        public void Sincro()
        {
            impresora.Consultar();
            if (impresora.DocumentoAbierto)
                impresora.Cancelar();
        }

        public void SetHeaderTrailer(short linea, string texto)
        {
            impresora.ConfigurarZona(linea > 10, linea > 10 ? linea - 10 : linea, texto);
        }

        public void InicializarTrailer(string modelo)
        {
            impresora.ConfigurarZona(true, 0, null);
        }

        public void SetEmbarkNumber(string linea, string texto)
        {
            facturaOriginal = texto;
        }

        public void OpenFiscalReceipt(string tipo, string estacion)
        {
            impresora.Abrir(tipo == "A" ? 81 : tipo == "B" ? 82 : tipo == "T" ? 83 : tipo == "D" ? 115 : tipo == "E" ? 116 : 0);
        }

        public void OpenDNFH(string tipo, string estacion)
        {
            impresora.Abrir(tipo == "R" ? 112 : tipo == "S" ? 113 : ImpresoraHasar.DOCUMENTO_GENERICO);
            if (facturaOriginal != null && impresora.DocumentoFiscalAbierto)
                impresora.Texto(true, "Ref. " + facturaOriginal);
            facturaOriginal = null;
        }

        public void CloseFiscalReceipt() { impresora.Cerrar(); }
        public void CloseDNFH() { impresora.Cerrar(); }
        public void PrintFiscalText(string texto, string display, bool dobleAncho) { impresora.Texto(true, texto); }
        public void PrintNonFiscalText(string texto, string display, bool dobleAncho, bool centrado) { impresora.Texto(false, texto); }

        public void PrintLineItem(string descripcion, double cantidad, double precio, double iva, string calificador, string impuestosInternos, string display, string modoBaseTotal)
        {
            impresora.Item(descripcion, cantidad, precio, iva, calificador == "M", modoBaseTotal == "B");
        }

        public void LastItemDiscount(string descripcion, double monto, string calificador, string display, string modoBaseTotal)
        {
            impresora.DescuentoUltimoItem(descripcion, monto);
        }

        public void ReturnRecharge(string descripcion, double monto, double iva, string calificador, string impuestosInternos, string display, string modoBaseTotal, string tipo)
        {
            impresora.Ajuste(descripcion, monto, calificador == "M");
        }

        public void GeneralDiscount(string descripcion, double monto, string calificador, string display, string modoBaseTotal)
        {
            impresora.Ajuste(descripcion, monto, calificador == "M");
        }

        public void TotalTender(string descripcion, double monto, string calificador, string display)
        {
            impresora.Pago(descripcion, monto);
        }

        public Tuple<bool, StatusResponse> StatusRequest()
        {
            impresora.Consultar();
            FiscalError error = FiscalError.SIN_ERROR;
            if (impresora.CajonAbierto) error = FiscalError.ERROR_CAJON;
            if (impresora.ErrorMecanico) error = FiscalError.ERROR_IMPRESORA;
            if (impresora.FaltaPapelJournal) error = FiscalError.SIN_PAPEL_DIARIO;
            if (impresora.FaltaPapelReceipt) error = FiscalError.SIN_PAPEL_TICKETS;
            if (impresora.OffLine) error = FiscalError.IMPRESORA_OFFLINE;
            if (impresora.TapaAbierta) error = FiscalError.TAPA_ABIERTA;
            return new Tuple<bool, StatusResponse>(impresora.HayErrorImpresora, new StatusResponse
            {
                UltimaFacturaA = impresora.UltimoNumero(81).ToString(),
                UltimaFacturaB = impresora.UltimoNumero(82).ToString(),
                UltimaNCA = impresora.UltimoNumero(112).ToString(),
                UltimaNCB = impresora.UltimoNumero(113).ToString(),
                ErrorImpresora = error,
                StatusFiscal = impresora.DocumentoFiscalAbierto ? StatusFiscal.DOCUMENTO_FISCAL_ABIERTO : impresora.DocumentoAbierto ? StatusFiscal.DOCUMENTO_ABIERTO : StatusFiscal.SIN_ERROR,
                Alertas = new System.Collections.Generic.List<string>(),
                DocumentoAbierto = impresora.DocumentoAbierto,
                DocumentoFiscalAbierto = impresora.DocumentoFiscalAbierto,
                CanceladoAnteriorSiDocCerrado = impresora.UltimoComprobanteFueCancelado
            });
        }

        public InitDataResponse GetInitData()
        {
            impresora.Consultar();
            return new InitDataResponse
            {
                CUIT = impresora.Cuit,
                Razon_Social = impresora.RazonSocial,
                NumeroSerie = impresora.NumeroSerie,
                FechaInicialización = impresora.FechaInicioActividades.ToString(),
                PuntoVenta = impresora.NumeroPos,
                NumIngresosBrutos = impresora.IngBrutos,
                FechaInicioActividades = impresora.FechaInicioActividades.ToString(),
                ResponsabilidadIVA = impresora.ResponsabilidadIVA.ToString()
            };
        }

        public void DailyClose(string tipo) { impresora.CerrarJornada(tipo == "Z"); }
        public void DailyCloseByDate(DateTime desde, DateTime hasta, bool datosGlobales) { impresora.ReportarZetas(desde, hasta, datosGlobales); }
        public string GetPrinterVersion() { impresora.Consultar(); return impresora.Version; }
        /// <summary>
        /// Returns the host clock in this stub, unlike the real driver, which reports the date and
        /// time kept by the printer.
        /// </summary>
        public DateTime? GetDateTime() { impresora.Consultar(); return DateTime.Now; }
        public int? HistoryCapacity() { impresora.Consultar(); return ImpresoraHasar.CAPACIDAD_ZETAS - impresora.Zetas.Count; }

        public void ConfigureControllerByOne(string parametro, string valor)
        {
            impresora.Consultar();
            impresora.Configuracion[parametro] = valor;
        }

        /// <summary>
        /// Only drops the reference here; the real driver closes its serial port when disposed.
        /// </summary>
        public void Dispose()
        {
            impresora = null;
        }
    }
}
