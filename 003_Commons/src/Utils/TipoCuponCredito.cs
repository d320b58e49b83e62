/*
 * Credit coupon kinds: eight distinct members valued 0 to 7, with no aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoCuponCredito
    {
        ONLINE,
        OFFLINE,
        MANUAL,
        SISTEMA_EXTERNO,
        ManualExterno,
        MaquinaExterna,
        ManualInterna,
        MaquinaInterna
    }
}
