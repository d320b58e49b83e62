namespace MileLio.Commons.Utils
{
    public enum EstadoRemito
    {
        NUEVO, 
        CONFIRMADO,
        SURTIDO,
        ENVIADO,
        RECEPCIONADO_SIN_DIF,
        RECEPCIONADO_CON_DIF,
        RESUELTO
        , Emitido = 7, Entregado = 8, Facturado = 9, RecibidoParcialmente = 10, ConfirmadoPorDeposito = 11, PreRemito = 12, Terminado = 13, Anulado = 14, Ingresado = 15, Finalizado = 16, EnPreparacion = 17, PackingListRealizado = 18, Confirmado = CONFIRMADO, Recibido = RECEPCIONADO_SIN_DIF, Enviado = ENVIADO, RecibidoConDiferencia = RECEPCIONADO_CON_DIF, RecibidoConDiferencias = RECEPCIONADO_CON_DIF, RemitoConfirmado = CONFIRMADO, Recepcionado = RECEPCIONADO_SIN_DIF
    }
}
