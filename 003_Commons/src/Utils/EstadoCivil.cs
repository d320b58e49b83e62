/*
 * Marital status: CASADO is 0 and SOLTERO is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoCivil
    {
        CASADO, 
        SOLTERO
    }
}
