namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Una regla de comisión: sólo una condición.
    /// </summary>
    public interface IComsRule
    {
        /// <summary>
        /// This text is what RuleExcecutionException quotes when the rule fails.
        /// </summary>
        string TextoRegla { get; }
    }
}
