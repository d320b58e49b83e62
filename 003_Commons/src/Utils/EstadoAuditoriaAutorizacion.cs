namespace MileLio.Commons.Utils
{
    /// <summary>
    /// PENDIENTE_AUDITAR is 0 and therefore the default state.
    /// </summary>
    public enum EstadoAuditoriaAutorizacion
    {
        PENDIENTE_AUDITAR, // La venta se autorizo automaticamente (no requiere auditoria) o todavia no se auditó.
        AUDITADO_OK, // Fue auditado y el resultado fue OK.
        AUDITADO_NO_AUTORIZADO, // Fue auditado, resultado con error y se revirtio la operación
    }
}
