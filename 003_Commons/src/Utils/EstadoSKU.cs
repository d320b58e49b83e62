/*
 * SKU state. BloqueadoVenta is an alias of BLOQUEADO_VENTA (1).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoSKU
    {
        HABILITADO,
        BLOQUEADO_VENTA
        , BloqueadoVenta = BLOQUEADO_VENTA
    }
}
