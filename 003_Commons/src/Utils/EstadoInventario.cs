/*
 * Inventory state: ABIERTO is 0 and CERRADO is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoInventario
    {
        ABIERTO, 
        CERRADO
    }
}
