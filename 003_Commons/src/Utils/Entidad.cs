/*
 * Organization levels 0 to 3. The PascalCase names are aliases with the same values.
 */
namespace MileLio.Commons.Utils
{
    public enum Entidad
    {
        GRUPO_COMERCIAL,
        EMPRESA,
        SUCURSAL,
        DEPOSITO
        , GrupoComercial = GRUPO_COMERCIAL, Empresa = EMPRESA, Sucursal = SUCURSAL, Deposito = DEPOSITO
    }
}
