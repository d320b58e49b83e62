/*
 * CFE states 0 to 4. The aliases reuse values: SinFirma is 0, Firmado and PendienteDeFirma are 1,
 * and Eliminado equals ErrorComunicacion (6).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoCFE
    {
        PENDIENTE_FIRMA,
        ESPERANDO_RESULTADO,
        ACEPTADO,
        OBSERVADO,
        RECHAZADO
        , BorradoR = PENDIENTE_FIRMA, ErrorComunicacion = 6, Eliminado = ErrorComunicacion, Anulado = 8, Firmado = ESPERANDO_RESULTADO, Revertido = 10, SinFirma = PENDIENTE_FIRMA, PendienteDeFirma = ESPERANDO_RESULTADO, AceptadoDGI = ACEPTADO, RechazadoDGI = RECHAZADO
    }
}
