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
    }
}
