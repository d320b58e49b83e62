/*
 * Entity kind that a code mapping targets. TipoDocumento (2) and Moneda (3) are aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum MapeCodigosSistemaTipoEntidad
    {
        TARJETA_CREDITO,
        TIPO_MEDIO_PAGO,
        TIPO_DOCUMENTO,
        MONEDA
        , TipoDocumento = TIPO_DOCUMENTO, Moneda = MONEDA
    }

}
