namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Tipo de una Funcion (Funcion.tTipoFuncion).
    /// </summary>
    public enum TipoFuncion
    {
    }
}
