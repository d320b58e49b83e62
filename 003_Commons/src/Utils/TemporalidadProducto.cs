/*
 * Product seasonality with explicit values 0 to 3, Estacional being 3.
 */
namespace MileLio.Commons.Utils
{
    public enum TemporalidadProducto
    {
        MODA_CONTINUO = 0,
        BASICO = 1,
        MODA = 2
        , Estacional = 3
    }
}
