namespace MileLio.Commons.Utils
{
    public enum Signo
    {
        POSITIVO, NEGATIVO
    }
}
