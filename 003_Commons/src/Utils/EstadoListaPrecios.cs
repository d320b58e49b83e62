/*
 * Price list states. MODIFICABLE is 2, after AUTORIZADA (1).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoListaPrecios
    {
        PENDIENTE_AUTORIZACION,
        AUTORIZADA
        , MODIFICABLE = 2
    }
}
