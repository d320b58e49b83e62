/*
 * Seller quota calculation: RESERVA is 0 and TOPE is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoCalculoCuotaVendedores
    {
        RESERVA,
        TOPE
    }
}
