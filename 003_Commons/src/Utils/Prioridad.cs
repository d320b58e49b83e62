/*
 * Priority BAJA 0, MEDIA 1, ALTA 2, so numeric comparison follows the order.
 */
namespace MileLio.Commons.Utils
{
    public enum Prioridad
    {
        BAJA, MEDIA, ALTA
    }
}
