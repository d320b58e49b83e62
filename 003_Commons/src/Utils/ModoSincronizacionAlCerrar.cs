/*
 * Sync on close: SINCRONIZAR_SIEMPRE (0), PREGUNTAR (1) or CERRAR_SIN_SINCRONIZAR (2).
 */
namespace MileLio.Commons.Utils
{
    public enum ModoSincronizacionAlCerrar
    {
        SINCRONIZAR_SIEMPRE, 
        PREGUNTAR,
        CERRAR_SIN_SINCRONIZAR
    }
}
