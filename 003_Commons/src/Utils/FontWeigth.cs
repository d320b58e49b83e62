/*
 * Print text weight: NORMAL, NEGRITA or NEGRITA_DOBLE_ALTO, 0 to 2.
 */
namespace MileLio.Commons.Utils
{
    public enum FontWeigth
    {
        NORMAL,
        NEGRITA,
        NEGRITA_DOBLE_ALTO
    }
}
