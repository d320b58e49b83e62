/*
 * Card kind: CREDITO is 0 and DEBITO is 1; Debito is an alias of DEBITO.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoTarjeta
    {
        CREDITO,
        DEBITO,
        Debito = DEBITO
    }
}
