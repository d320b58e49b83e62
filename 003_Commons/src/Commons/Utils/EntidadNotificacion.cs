namespace MileLio.Commons.Utils
{
    public enum EntidadNotificacion
    {
        MANUAL = 0,
        PEDIDO = 1,
        REMITO = 2,
        ARQUEO_CAJA = 3
        
    }
}
