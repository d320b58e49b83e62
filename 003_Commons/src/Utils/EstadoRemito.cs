/*
 * Delivery note states, NUEVO (0) through RESUELTO (6). Other distinct values are Facturado 9,
 * PreRemito to Finalizado 12 to 16, and PackingListRealizado 18. The remaining names are aliases:
 * Emitido and EnPreparacion equal NUEVO, and Enviado and ConfirmadoPorDeposito both equal ENVIADO
 * (3).
 */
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
        , Emitido = NUEVO, Entregado = SURTIDO, Facturado = 9, RecibidoParcialmente = RECEPCIONADO_CON_DIF, ConfirmadoPorDeposito = ENVIADO, PreRemito = 12, Terminado = 13, Anulado = 14, Ingresado = 15, Finalizado = 16, EnPreparacion = NUEVO, PackingListRealizado = 18, Confirmado = CONFIRMADO, Recibido = RECEPCIONADO_SIN_DIF, Enviado = ENVIADO, RecibidoConDiferencia = RESUELTO, RecibidoConDiferencias = RECEPCIONADO_CON_DIF, RemitoConfirmado = CONFIRMADO, Recepcionado = RECEPCIONADO_SIN_DIF
    }
}
