/*
 * Branch kinds: four values from 0 to 3, with no aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoSucursal
    {
        EXCLUSIVO,
        OTRO,
        OUTLET,
        MULTIMARCA
    }
}
