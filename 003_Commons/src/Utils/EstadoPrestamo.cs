/*
 * Loan states RESERVADO, PRESTADO, DEVUELTO and FACTURADO, 0 to 3.
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoPrestamo
    {
        RESERVADO,
        PRESTADO,
        DEVUELTO,
        FACTURADO
    }
}
