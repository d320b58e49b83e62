namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Anulado and ConDiferenciaFinal equal PENDIENTE_CON_DIF (3), so at runtime they cannot be
    /// told apart and a switch cannot list them all.
    /// </summary>
    public enum EstadoAuditoria
    {
        OK,                 // Todos los movimientos son correctos.
        PENDIENTE_AUDITAR,  // La nota se encuentra pendiente de realizar la auditoria.
        AUDITADO,           // La nota fue auditada y todos los movimientos resultaron correctos.
        PENDIENTE_CON_DIF  // La validacion encontro diferencias pero la nota sigue sin auditar.
        , ConfirmadoConDiferencia = 4, ConDiferenciaFinal = PENDIENTE_CON_DIF, Anulado = PENDIENTE_CON_DIF, Activo = 7, Nuevo = 8
    }
}
