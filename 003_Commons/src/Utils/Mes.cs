/*
 * Months with ENERO as 0, so the calendar month is the value plus one; DICIEMBRE is 11.
 */
namespace MileLio.Commons.Utils
{
    public enum Mes
    {
        ENERO,
        FEBRERO,
        MARZO,
        ABRIL,
        MAYO,
        JUNIO,
        JULIO,
        AGOSTO,
        SETIEMBRE,
        OCTUBRE,
        NOVIEMBRE,
        DICIEMBRE
    }
}
