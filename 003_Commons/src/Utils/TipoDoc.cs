/*
 * Document kinds valued 0 to 13. Venta and Fiscal alias FACTURA, Compra aliases FACTURA_COMPRA,
 * and NOTADECREDITO aliases NOTACREDITO.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoDoc
    {
        FACTURA,
        REMITO,
        VALE,
        PEDIDO,
        HOJA_RUTA,
        OTROS,
        RECIBO,
        FACTURA_COMPRA,
        RECIBO_COMPRA,
        PAGO,
        NOTACREDITO,
        NOTADEBITO,
        Nota_Venta,
        Reserva,
        Venta = FACTURA,
        Fiscal = FACTURA,
        Compra = FACTURA_COMPRA,
        NOTADECREDITO = NOTACREDITO
    }
}
