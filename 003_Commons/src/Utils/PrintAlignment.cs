/*
 * Print alignment: IZQUIERDA is 0, DERECHA 1 and CENTRADO 2, unlike Lado, where DERECHA is 0.
 */
namespace MileLio.Commons.Utils
{
    public enum PrintAlignment
    {
        IZQUIERDA,
        DERECHA,
        CENTRADO    
    }
}
