using System.Collections.Generic;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Una regla compilada: la condición, las alternativas (OR) de la cláusula CADA y la acción.
    /// </summary>
    public class ParsedRule
    {
        /// <summary>
        /// forEach_OR_Rules holds one tree per OR alternative of the CADA clause.
        /// </summary>
        public ParsedRule(NodoArbol mainCondition, List<NodoArbol> forEach_OR_Rules, NodoArbol action)
        {
            MainCondition = mainCondition;
            ForEach_OR_Rules = forEach_OR_Rules;
            Action = action;
        }

        public NodoArbol MainCondition { get; private set; }
        public List<NodoArbol> ForEach_OR_Rules { get; private set; }
        public NodoArbol Action { get; private set; }
    }
}
