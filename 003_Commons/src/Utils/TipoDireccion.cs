/*
 * Address kind: ENVIO is 0 and FACTURACION is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoDireccion
    {
        ENVIO,
        FACTURACION
    }
}
