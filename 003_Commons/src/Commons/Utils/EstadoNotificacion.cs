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
        , Pendiente = 6, Abierta = 7, SIN_ASIGNAR = 8, Nueva = NUEVA, Cerrada = CERRADA
    }
}
