/*
 * Wraps one invoice article with marks used while promotions are applied: a list of string
 * utilization marks, an applied flag and a selected-for-each-same flag. Both flags start false and
 * can only be set true through their Mark methods. Equality and hashing follow the article's
 * InvoiceArticleID, so wrappers of the same article ID match in lists and hash sets.
 */
using System;
using System.Collections.Generic;
using Brilania.PromocionesCommons.Interfaces;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Exceptions;

namespace MileLio.CommisionsEngine
{
    class ArticleCadaApplication
    {
        public ArticleCadaApplication(IInvoiceArticle art)
        {
            Article = art;
            PromoUtilizationMark = new List<String>();
            PromoAppliedMark = false;
        }
        public IInvoiceArticle Article { get; set; }
        public List<String> PromoUtilizationMark { get; set; }
        public Boolean PromoAppliedMark { get; private set; }
        public Boolean SelectedForEachSame { get; private set; }

        /// <summary>
        /// The private setter means nothing outside this class can clear the flag once set.
        /// </summary>
        public void MarkPromoApplied() 
        {
            PromoAppliedMark = true;
        }
        public void MarkAsSelectedForEachSame()
        {
            SelectedForEachSame = true;
        }
        /// <summary>
        /// A null article equals only another null article. A non-null article with a null ID
        /// compares by reference. Otherwise IDs are compared, so articles "A1" and "A1" from
        /// different objects are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ArticleCadaApplication o = obj as ArticleCadaApplication;
            if (o == null) return false;
            else if (Article == null && o.Article == null) return true;
            else if (Article != null && o.Article == null) return false;
            else if (Article == null && o.Article != null) return false;
            else return Article.InvoiceArticleID == null ? Article == o.Article : Article.InvoiceArticleID.Equals(o.Article.InvoiceArticleID);
        }
        /// <summary>
        /// Uses the ID's hash only when the ID is non-empty, matching the ID-based branch of
        /// Equals; otherwise it falls back to the object's identity hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (Article != null && Article.InvoiceArticleID != null && Article.InvoiceArticleID != "")
                return Article.InvoiceArticleID.GetHashCode();
            else
                return base.GetHashCode();
        }

    }
}
