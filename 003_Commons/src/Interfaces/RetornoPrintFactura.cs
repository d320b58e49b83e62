namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Serie y número del documento impreso que devuelve un Imprimible.
    /// </summary>
    public class RetornoPrintFactura
    {
        /// <summary>
        /// Both are strings, so any leading zeros in Numero are kept.
        /// </summary>
        public string Serie { get; set; }
        public string Numero { get; set; }
    }
}
