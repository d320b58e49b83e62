/*
 * Query parameter kinds: fourteen distinct values from 0 to 13. String, Boolean, Integer, Decimal,
 * Entity and Long alias upper-case members, while Date is its own value.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoParametroConsultaSQL
    {
        STRING,
        BOOL,
        INT,
        DECIMAL,
        ENTIDAD,
        FECHA_DESDE,
        LONG,
        FECHA_HASTA,
        SQL_LOV,
        FIXED_LOV,
        Date,
        DateWithoutHour,
        StringConPintadoBusqueda,
        StringConPintadoBusquedaIncluirSinStock,
        String = STRING,
        Boolean = BOOL,
        Integer = INT,
        Decimal = DECIMAL,
        Entity = ENTIDAD,
        Long = LONG
    }
}
