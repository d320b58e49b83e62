namespace MileLio.Commons.Utils
{
    public enum ConfigCodBarraTipoRelleno
    {
        NO_RELLENAR,
        RELLENAR_DELANTE,
        RELLENAR_FINAL
    }
}
