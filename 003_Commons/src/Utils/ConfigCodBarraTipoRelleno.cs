/*
 * Barcode padding position. Centro is 3, and Ninguno and Izquierda are aliases of 0 and 1.
 */
namespace MileLio.Commons.Utils
{
    public enum ConfigCodBarraTipoRelleno
    {
        NO_RELLENAR,
        RELLENAR_DELANTE,
        RELLENAR_FINAL
        , Centro = 3, Ninguno = NO_RELLENAR, Izquierda = RELLENAR_DELANTE
    }
}
