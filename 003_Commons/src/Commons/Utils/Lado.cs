namespace MileLio.Commons.Utils
{
    public enum Lado
    {
        DERECHA,
        IZQUIERDA
    }
}
