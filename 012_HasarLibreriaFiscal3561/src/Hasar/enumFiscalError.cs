/*
 * Lists printer error conditions as explicit integer codes 0 through 8, with SIN_ERROR at 0.
 */
namespace Hasar {
    public enum FiscalError {
        SIN_ERROR = 0,
        SIN_PAPEL_TICKETS = 1,
        ERROR_IMPRESORA = 2,
        IMPRESORA_OFFLINE = 3,
        SIN_PAPEL_DIARIO = 4,
        BUFFER_IMPR_LLENO = 5,
        BUFFER_IMPR_VACIO = 6,
        TAPA_ABIERTA = 7,
        ERROR_CAJON = 8
    }
}
