namespace MileLio.Commons.Utils
{
    public enum TipoValorArqueo
    {
        TIPO_MEDIO_PAGO,
        COMPROBANTES_ENTRADA,
        COMPROBANTES_SALIDA,
        Efectivo,
        Base,
        ManualAReingr,
        MedioPago = TIPO_MEDIO_PAGO
    }
}
