/*
 * Rounding kinds from NINGUNO (0) to ENTERO_ANTERIOR (9); Centena is an alias of CENTENAS.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoRedondeo
    {
        NINGUNO,
        CENTECIMAS,
        MEDIAS_DECIMAS,
        DECIMAS,
        CUARTOS,
        MEDIOS_ENTEROS,
        ENTEROS,
        DECENAS,
        CENTENAS,
        ENTERO_ANTERIOR,
        Centena = CENTENAS
    }
}
