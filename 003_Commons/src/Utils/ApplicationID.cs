/*
 * Identifies the application. Unknown is 4, Comercio is 5, and Sales is an alias of MileLioSales
 * (1).
 */
namespace MileLio.Commons.Utils
{
    public enum ApplicationID
    {
        MileLioManager,
        MileLioSales,
        Promociones,
        RegistroHoras,
        Unknown
        , Comercio = 5, Sales = MileLioSales
    }
}
