namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Datos de conexión a la impresora que se pasan a los Imprimibles.
    /// </summary>
    public class ParametrosAccesoImpresora
    {
        /// <summary>
        /// Every value is a plain string, including the port. Nothing here checks or parses them.
        /// </summary>
        public string PinrterIP { get; set; }
        public string PrinterModelo { get; set; }
        public string PrinterNroSerie { get; set; }
        public string PrinterPuerto { get; set; }
        public string PrinterName { get; set; }
    }
}
