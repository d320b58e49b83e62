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
    }
}
