/*
 * Order states 0 to 5, then PedidoSolicitado through AdministracionConfirmada as 6 to 9.
 * CONFIRMADO and PedidoConfirmado equal CONFIRMADO_SOLICITANTE (1).
 */
namespace MileLio.Commons.Utils
{
    public enum EstadoPedido
    {
        NUEVO,
        CONFIRMADO_SOLICITANTE,
        PENDIENTE,
        REMITIDO,
        CANCELADO,
        CERRADO
        , PedidoSolicitado = 6, PedidoOK = 7, PendienteAutorizacion = 8, AdministracionConfirmada = 9, PedidoConfirmado = CONFIRMADO_SOLICITANTE, Nuevo = NUEVO, PedidoCerrado = CERRADO, CONFIRMADO = CONFIRMADO_SOLICITANTE, Cancelado = CANCELADO
    }
}
