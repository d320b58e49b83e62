namespace MileLio.Entities
{
    /// <summary>
    /// Cantidad de un lote dentro del texto de lote de una línea ("{Cantidad} L: {Lote} | ...").
    /// </summary>
    public class LoteCantidad
    {
        public int Cantidad { get; set; }
        /// <summary>
        /// Lot code written after "L:", up to the next separator.
        /// </summary>
        public string Lote { get; set; }
    }
}
