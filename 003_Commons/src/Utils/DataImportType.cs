/*
 * Kinds of data import, numbered from INVENTARIO (0) to FACTURA_LINEAS (8).
 */
namespace MileLio.Commons.Utils
{
    public enum DataImportType
    {
        INVENTARIO,
        REMITO_LINEAS,
        PEDIDO,
        REMITO_COMPLETO,
        IMPORT_PRODUCTOS,
        PRECIOS_PRODUCTOS,
        PLAN_DIARIO,
        CHEQUES,
        FACTURA_LINEAS
    }
}
