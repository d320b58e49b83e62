/*
 * Three distinct values from 0 to 2. Efectivo, Base and MedioPago alias TIPO_MEDIO_PAGO, and
 * ManualAReingr aliases COMPROBANTES_SALIDA.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoValorArqueo
    {
        TIPO_MEDIO_PAGO,
        COMPROBANTES_ENTRADA,
        COMPROBANTES_SALIDA,
        Efectivo = TIPO_MEDIO_PAGO,
        Base = TIPO_MEDIO_PAGO,
        ManualAReingr = COMPROBANTES_SALIDA,
        MedioPago = TIPO_MEDIO_PAGO
    }
}
