/*
 * Image categories by owner, from PRODUCTO (0) to SISTEMA_EXTERNO (7).
 */
namespace MileLio.Commons.Utils
{
    public enum CategoriaImagen
    {
        PRODUCTO,
        USUARIO,
        TARJETA_CREDITO,
        EMPRESA_SUCURSAL,
        FONDO_APLICACION,
        TIPO_DOCUMENTO,
        GADGET_WINDOW,
        SISTEMA_EXTERNO
    }
}
