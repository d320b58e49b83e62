/*
 * View kind: GRID is 0 and PIVOT_GRID is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoViewConsultaSQL
    {
        GRID,
        PIVOT_GRID
    }
}
