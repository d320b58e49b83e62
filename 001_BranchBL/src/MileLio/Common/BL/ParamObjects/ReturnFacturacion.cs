using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Resultado de facturar: el vuelto a entregar (en efectivo y en vale), los puntos de fidelizacion
    /// generados y la nota de credito generada por las lineas negativas, si la hubo.
    /// </summary>
    public class ReturnFacturacion
    {
        /// <summary>
        /// Change handed back in cash; VueltoValeEnMonedaFactura is the part returned as a voucher.
        /// </summary>
        public decimal VueltoEfectivoEnMonedaFactura { get; set; }
        public decimal VueltoValeEnMonedaFactura { get; set; }
        /// <summary>
        /// Loyalty card that receives PuntosGenerados.
        /// </summary>
        public string TarjetaFidelizacion { get; set; }
        public decimal PuntosGenerados { get; set; }
        /// <summary>
        /// Null when no negative lines produced a credit note.
        /// </summary>
        public Factura NotaDeCreditoAutoGeneradaPorNegativos { get; set; }
    }
}
