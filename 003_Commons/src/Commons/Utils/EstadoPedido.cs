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
    }
}
