/*
 * Client issue states NO_ASIGNADO, ASIGNADO, RE_ASIGNADO and CERRADO, 0 to 3.
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoAsuntoCliente
    { 
        NO_ASIGNADO, 
        ASIGNADO, 
        RE_ASIGNADO, 
        CERRADO
    }
}
