namespace MileLio.Commons.Utils
{
    public enum TipoArqueo
    {
        APERTURA_CAJA, 
        CIERRE_CAJA,
        VISTO,
        CIEGO
    }
}
