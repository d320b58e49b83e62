/*
 * Entities a SQL query parameter can refer to, SUCURSAL (0) to LISTA_PRECIOS (5).
 */
namespace MileLio.Commons.Utils
{
    public enum EntidadParametroConsultaSQL
    {
        SUCURSAL,
        USUARIO,
        CLIENTE,
        PRODUCTO,
        TEMPORADA,
        LISTA_PRECIOS
    }
}
