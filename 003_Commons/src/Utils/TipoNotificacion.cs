/*
 * Notification kinds: eleven distinct values from 0 to 10, followed by PascalCase aliases that
 * share their values.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoNotificacion
    {
        MENSAJE,
        PEDIDO,
        RECEP_REMITO,
        RESOLVER_DIF_REMITO,
        ENTREGAR_REMITO,
        ENVIAR_REMITO,
        DIF_APERTURA_CIERRE_CAJA,
        AUDITORIA_HOLD,
        DIF_REMITO_RESULTAS,
        VER_REMITO,
        REMITO,
        RemitoParaPreparar = ENTREGAR_REMITO,
        Stock = VER_REMITO,
        Global = MENSAJE,
        Estandar = MENSAJE,
        Informacion = MENSAJE,
        Informativa = MENSAJE,
        Recepcion = RECEP_REMITO,
        Resolver = RESOLVER_DIF_REMITO,
        Enviar = ENVIAR_REMITO,
        RemitoParaEnviar = ENVIAR_REMITO,
        CierreSesionCajaDiferencias = DIF_APERTURA_CIERRE_CAJA,
        AnomaliaHold = AUDITORIA_HOLD,
        /// <summary>
        /// Remito equals RESOLVER_DIF_REMITO, not REMITO, and Stock equals VER_REMITO.
        /// </summary>
        Remito = RESOLVER_DIF_REMITO
    }
}
