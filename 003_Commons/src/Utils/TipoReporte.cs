/*
 * Report kinds: sixteen distinct values from DOCUMENTO (0) to TICKET_CAMBIO (15), with no aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoReporte
    {
        DOCUMENTO,
        VENTAS,
        PRODUCTO,
        CAJA,
        PEDIDOS_REMITOS,
        STOCK,
        OTROS,
        LISTADO_REMITOS,
        LISTADO_FACTURAS,
        ETIQUETA_PRODUCTO,
        ESTADO_DE_CUENTA_CLIENTE,
        CUSTOM,
        VOUCHER_TC,
        CHEQUE,
        CUPON,
        TICKET_CAMBIO
    }
}
