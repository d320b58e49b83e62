/*
 * Notification states 0 to 5. SIN_ASIGNAR is 8, and Pendiente and Nueva equal NUEVA (4).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoNotificacion
    {
        ACEPTADA,
        CERRADA,
        REABIERTA,
        ENVIADA,
        NUEVA,
        RECHAZADA
        , Pendiente = NUEVA, Abierta = REABIERTA, SIN_ASIGNAR = 8, Nueva = NUEVA, Cerrada = CERRADA
    }
}
