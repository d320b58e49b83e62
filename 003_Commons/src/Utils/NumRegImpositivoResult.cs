namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Resultado de la validación de un número de registro impositivo (CUIT, RUT, CI).
    /// </summary>
    public class NumRegImpositivoResult
    {
        public bool IsValid { get; set; }
        /// <summary>
        /// The validators leave this null when IsValid is true.
        /// </summary>
        public string Message { get; set; }
    }
}
