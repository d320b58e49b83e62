/*
 * Print modes. SinModoImpresion, ImpresionEnDesarrollo and Ticket all equal IMPRIME (0), and
 * SinImpresion equals NO_IMPRIME (1).
 */
namespace MileLio.Commons.Utils
{
    public enum ModoImpresion
    {
        IMPRIME,
        NO_IMPRIME,
        IMPRIME_EN_FACTURA
        , SinModoImpresion = IMPRIME, ImpresionEnDesarrollo = IMPRIME, Ticket = IMPRIME, SinImpresion = NO_IMPRIME
    }
}
