/*
 * Cash count kinds 0 to 3, plus Parcial 4 and Caja 5. Apertura, AperturaCaja, Cierre and
 * CierreCaja are aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoArqueo
    {
        APERTURA_CAJA, 
        CIERRE_CAJA,
        VISTO,
        CIEGO
        , Parcial = 4, Caja = 5, CierreCaja = CIERRE_CAJA, Apertura = APERTURA_CAJA, AperturaCaja = APERTURA_CAJA, Cierre = CIERRE_CAJA
    }
}
