/*
 * Side: DERECHA is 0 and IZQUIERDA is 1. The PascalCase names are aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum Lado
    {
        DERECHA,
        IZQUIERDA
        , Derecha = DERECHA, Izquierda = IZQUIERDA
    }
}
