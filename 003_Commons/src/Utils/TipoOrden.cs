/*
 * Order kinds: COMPRA is 0, ORDEN_PRODUCCION is 1 and REMITO_INGRESO is 2.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoOrden
    {
        COMPRA,
        ORDEN_PRODUCCION,
        REMITO_INGRESO
    }
}
