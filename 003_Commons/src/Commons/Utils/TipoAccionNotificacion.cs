namespace MileLio.Commons.Utils
{
    public enum TipoAccionNotificacion
    {
        ASIGNACION, 
        CERRADO,
        DESASIGACION,
        REAPERTURA,
        PROCESAMIENTO,
        MODIFICACION
    }
}
