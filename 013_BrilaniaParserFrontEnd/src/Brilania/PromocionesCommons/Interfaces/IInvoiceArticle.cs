namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Una línea (artículo) de la factura para las reglas de promociones.
    /// </summary>
    public interface IInvoiceArticle
    {
        /// <summary>
        /// Identifies this invoice line. ArticleCode identifies the article sold on it.
        /// </summary>
        string InvoiceArticleID { get; }
        string ArticleCode { get; }
        decimal ItemUnitPrice { get; }
        bool IsReturnItem { get; }
    }
}
