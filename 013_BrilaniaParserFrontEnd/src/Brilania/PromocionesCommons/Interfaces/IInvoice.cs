using System.Collections.Generic;

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// La factura sobre la que se evalúan las reglas de promociones y comisiones.
    /// </summary>
    public interface IInvoice
    {
        /// <summary>
        /// When a rule fails, RuleExcecutionException puts the invoice's ToString in its message.
        /// </summary>
        List<IInvoiceArticle> Articles { get; }
    }
}
