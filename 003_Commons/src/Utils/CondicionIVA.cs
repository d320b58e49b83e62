/*
 * VAT conditions 0 to 2. CONSUMIDOR_FINAL is 3, and RI is an alias of INSCRIPTO (2).
 */
namespace MileLio.Commons.Utils
{
    public enum CondicionIVA
    {
        NO_APLICA,
        NO_INSCRIPTO,
        INSCRIPTO
        , CONSUMIDOR_FINAL = 3, RI = INSCRIPTO
    }
}
