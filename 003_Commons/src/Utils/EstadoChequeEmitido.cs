/*
 * States of an issued cheque, CARTERA (0) through COBRADO (3).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoChequeEmitido
    {
        CARTERA,
        DEPOSITADO,
        CUSTODIA,
        COBRADO
    }
}
