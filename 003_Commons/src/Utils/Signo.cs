/*
 * Sign: POSITIVO is 0 and NEGATIVO is 1. Resta, Retiro and Credito also equal 1.
 */
namespace MileLio.Commons.Utils
{
    public enum Signo
    {
        POSITIVO, NEGATIVO
        , Negativo = NEGATIVO, Resta = NEGATIVO, Retiro = NEGATIVO, Positivo = POSITIVO, Credito = NEGATIVO
    }
}
