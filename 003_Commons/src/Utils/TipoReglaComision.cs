/*
 * Commission rule kinds from 0 to 3; Vendedor is an alias of FACTURA_VENDEDOR.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoReglaComision
    {
        FACTURA_VENDEDOR,
        FACTURA_ENCARGADO,
        MES_VENDEDOR,
        MES_ENCARGADO,
        Vendedor = FACTURA_VENDEDOR
    }
}
