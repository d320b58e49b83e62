namespace MileLio.Commons.Utils
{
    public enum CondicionIVA
    {
        NO_APLICA,
        NO_INSCRIPTO,
        INSCRIPTO
    }
}
