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
    }
}
