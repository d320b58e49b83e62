/*
 * Invoice kinds valued 0 to 3; VENTA and Ventas are aliases of RETAIL.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoFactura
    {
        RETAIL,
        MAYORISTA,
        Contado,
        Credito,
        VENTA = RETAIL,
        Ventas = RETAIL
    }
}
