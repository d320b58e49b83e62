/*
 * Notification actions, ASIGNACION (0) to MODIFICACION (5). The four PascalCase names are aliases
 * of ASIGNACION, CERRADO, DESASIGACION and REAPERTURA.
 */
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
        , AsignarUsuarioNotificacion = ASIGNACION, CierreNotificacion = CERRADO, ReaperturaNotificacion = REAPERTURA, DesasignarUsuarioNotificacion = DESASIGACION
    }
}
