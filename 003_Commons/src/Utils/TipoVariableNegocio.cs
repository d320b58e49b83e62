/*
 * Variable data kind: TEXTO is 0, NUMERICA is 1 and FECHA is 2.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoVariableNegocio
    {
        TEXTO,
        NUMERICA,
        FECHA
    }
}
