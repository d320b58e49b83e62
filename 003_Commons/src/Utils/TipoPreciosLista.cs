/*
 * Two values, COMUN (0) and PORCENTAJE (1). Every other member is an alias of one of them; for
 * example, Relativa equals PORCENTAJE.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoPreciosLista
    {
        COMUN,
        PORCENTAJE,
        Venta = COMUN,
        Manual = COMUN,
        PrecioFijo = COMUN,
        Porcentaje = PORCENTAJE,
        xPorcentaje = PORCENTAJE,
        Relativa = PORCENTAJE,
        BasadaEnOtraLista = PORCENTAJE
    }
}
