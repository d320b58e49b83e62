/*
 * Image format: RASTER is 0 and VECTOR is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum FormatoImagen
    {
        RASTER,
        VECTOR
    }
}
