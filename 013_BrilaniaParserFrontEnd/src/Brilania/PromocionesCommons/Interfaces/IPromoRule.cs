namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Una regla de promoción: condición, cláusula CADA y acción.
    /// </summary>
    public interface IPromoRule
    {
        /// <summary>
        /// parser.GenerarArbol lexes ConditionText, ForEachText and ActionText in this order, and
        /// Yylex reads a null text as empty.
        /// </summary>
        string ConditionText { get; }
        string ForEachText { get; }
        string ActionText { get; }
    }
}
