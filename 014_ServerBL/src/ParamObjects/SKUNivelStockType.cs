/*
 * Defines three named stock-level kinds as one enum type.
 */
namespace MileLio.Server.BL.ParamObjects
{
    /// <summary>
    /// Members get default int values 0, 1 and 2 in declared order, so reordering them changes each
    /// member's number.
    /// </summary>
    public enum SKUNivelStockType { PUNTO_PEDIDO, MAX_STOCK, MIN_STOCK }
}
