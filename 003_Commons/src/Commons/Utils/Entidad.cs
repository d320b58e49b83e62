namespace MileLio.Commons.Utils
{
    public enum Entidad
    {
        GRUPO_COMERCIAL,
        EMPRESA,
        SUCURSAL,
        DEPOSITO
    }
}
