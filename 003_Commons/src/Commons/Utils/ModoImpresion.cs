namespace MileLio.Commons.Utils
{
    public enum ModoImpresion
    {
        IMPRIME,
        NO_IMPRIME,
        IMPRIME_EN_FACTURA
        , SinModoImpresion = 3, ImpresionEnDesarrollo = 4, Ticket = 5, SinImpresion = NO_IMPRIME
    }
}
