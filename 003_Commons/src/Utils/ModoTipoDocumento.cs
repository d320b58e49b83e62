/*
 * Document type modes 0 to 6. The other distinct values are 7 to 10 and 14 to 18. Names such as
 * Factura and Fiscal (1), VentaInterna (3) and Expo (4) are aliases of core members.
 */
namespace MileLio.Commons.Utils
{
    public enum ModoTipoDocumento
    {
        PREIMPRESO,
        FISCAL,
        MANUAL,
        CFE,
        CFE_EXPO,
        CFE_CONTINGENCIA,
        CFE_EXPO_CONTINGENCIA
        , ManualExpo = 7, MDE = 8, ManualCFE = 9, Comercial = 10, Factura = FISCAL, VentaInterna = CFE, ContingenciaInterna = CFE_CONTINGENCIA, Offline = 14, FacturaManual = 15, NoFiscal = 16, Formulario = 17, Original = 18, Manual = MANUAL, ContingenciaExport = CFE_EXPO_CONTINGENCIA, Exportacion = CFE_EXPO, Contingencia = CFE_CONTINGENCIA, Expo = CFE_EXPO, Fiscal = FISCAL
    }
}
