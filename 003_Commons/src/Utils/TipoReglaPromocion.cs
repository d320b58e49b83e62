/*
 * Promotion rule kind: REGALO is 0 and DESCUENTO is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoReglaPromocion
    {
        REGALO,
        DESCUENTO
    }
}
