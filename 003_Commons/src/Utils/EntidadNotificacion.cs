/*
 * Entity a notification refers to. Documento and Comprobante both equal REMITO (2), and Sucursal
 * is 5.
 */
namespace MileLio.Commons.Utils
{
    public enum EntidadNotificacion
    {
        MANUAL = 0,
        PEDIDO = 1,
        REMITO = 2,
        ARQUEO_CAJA = 3
        
        , Documento = REMITO, Sucursal = 5, Ninguna = MANUAL, Pedido = PEDIDO, Remito = REMITO, Comprobante = Documento, ArqueoCaja = ARQUEO_CAJA, NINGUNA = MANUAL
    }
}
