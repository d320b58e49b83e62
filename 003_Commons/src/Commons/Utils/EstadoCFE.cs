namespace MileLio.Commons.Utils
{
    public enum EstadoCFE
    {
        PENDIENTE_FIRMA,
        ESPERANDO_RESULTADO,
        ACEPTADO,
        OBSERVADO,
        RECHAZADO
        , BorradoR = 5, ErrorComunicacion = 6, Eliminado = 7, Anulado = 8, Firmado = 9, Revertido = 10, SinFirma = 11, PendienteDeFirma = PENDIENTE_FIRMA, AceptadoDGI = ACEPTADO, RechazadoDGI = RECHAZADO
    }
}
