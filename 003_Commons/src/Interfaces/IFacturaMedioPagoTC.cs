/*
 * Adds credit-card detail to IFacturaMedioPago, so a card payment can be used wherever a base
 * payment is expected. Each nullable bool here has three states, with null apart from false.
 */
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IFacturaMedioPagoTC : IFacturaMedioPago
    {
        string TarjetaCreditoNombre { get; }
        bool? TarjetaCreditoLecturaManual { get; }
        bool? TarjetaCreditoAutorizacionManual { get; }
        string TarjetaCreditoVencimiento { get; }
        TipoTarjeta TarjetaCreditoTipoTarjeta { get; }
        bool? TarjetaCreditoEsDevolucion { get; }
        string TarjetaCreditoIDTerminal { get; }
        string TarjetaCreditoCodComercio { get; }
        string TarjetaCreditoDocTransact { get; }
        /// <summary>
        /// The tax refund amount is nullable, so null means no figure is present, which is not the
        /// same as zero.
        /// </summary>
        decimal? TarjetaCreditoMontoReintegroImp { get; }
        string TarjetaCreditoTextoReintegroImp { get; }
        string TarjetaCreditoDevIVATexto { get; }
        string TarjetaCreditoTipoCuenta { get; }
        string TarjetaCreditoNroDGI { get; }
    }
}
