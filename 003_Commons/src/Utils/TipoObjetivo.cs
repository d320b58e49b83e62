/*
 * Objective kind: MENSUAL is 0 and PERIODO is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoObjetivo
    {
        MENSUAL,
        PERIODO
    }
}
