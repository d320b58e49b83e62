/*
 * Enumerates the four states, DISPONIBLE through VENCIDO, that an EstadoVale value can take.
 */
namespace MileLio.Common.BL.ParamObjects
{
    public enum EstadoVale
    {
        DISPONIBLE,
        UTILIZADO,
        CANCELADO,
        VENCIDO
    }
}
