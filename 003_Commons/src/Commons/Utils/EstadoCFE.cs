namespace MileLio.Commons.Utils
{
    public enum EstadoCFE
    {
        PENDIENTE_FIRMA,
        ESPERANDO_RESULTADO,
        ACEPTADO,
        OBSERVADO,
        RECHAZADO
    }
}
