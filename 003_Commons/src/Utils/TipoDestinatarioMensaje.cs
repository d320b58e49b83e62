/*
 * Recipient scope with four values. Each value has a PascalCase alias, and Global is the alias of
 * EMPRESA.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoDestinatarioMensaje
    {
        USUARIO,
        SUCURSAL,
        AREA_SUCURSAL,
        EMPRESA,
        Usuario = USUARIO,
        Sucursal = SUCURSAL,
        AreaSucursal = AREA_SUCURSAL,
        Global = EMPRESA
    }
}
