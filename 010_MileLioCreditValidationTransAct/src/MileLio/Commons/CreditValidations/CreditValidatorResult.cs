/*
 * Output of ReadCard and DoQuery, and the query result passed to ConfirmTransaction. It carries
 * approval and error flags with a response text, the card data read, and the authorization, batch,
 * ticket and amount details.
 */
namespace MileLio.Commons.CreditValidations
{
    public class CreditValidatorResult
    {
        /// <summary>
        /// Aprobado and ErrorInterno are separate flags, so callers check both rather than
        /// inferring one from the other.
        /// </summary>
        public bool Aprobado { get; set; }
        public bool ErrorInterno { get; set; }
        public string Respuesta { get; set; }

        public bool LecturaManual { get; set; }
        public bool EsDebito { get; set; }
        public string MileLioTarjetaCode { get; set; }
        public string MileLioMonedaCode { get; set; }
        public string Tarjeta { get; set; }
        public string NroTarjeta { get; set; }
        public string TitularTarjeta { get; set; }
        public string VencimientoTarjeta { get; set; }
        public string TarjetaBin { get; set; }
        public long IDBanco { get; set; }
        public string DocumentoIdentidad { get; set; }

        public string NroAutorizacion { get; set; }
        public bool AutorizacionManual { get; set; }
        public int Lote { get; set; }
        public string NroTicket { get; set; }
        public string CodComercio { get; set; }
        public string IDTerminal { get; set; }
        /// <summary>
        /// A plain int, not CreditValidatorParams.TipoOperacion, so its values are not tied to that
        /// enum here.
        /// </summary>
        public int Operacion { get; set; }
        public int Cuotas { get; set; }
        public decimal Monto { get; set; }
        public string NroDocOriginal { get; set; }
        public string TipoCuenta { get; set; }
        public string DevIVATexto { get; set; }
        public decimal MontoReintegroImp { get; set; }
        public string TextoReintegroImp { get; set; }
    }
}
