/*
 * Lists the kinds of action a promotion rule can produce and carries one such action with its
 * discount. It can also carry the line it applies to, whether to show a message, the promotion ID
 * and the message text.
 */
namespace Brilania.PromocionesCommons
{
    public enum PromoActionsEnum
    {
        ApplyInvoiceDiscount,
        ApplyItemDiscount,
        UpdateItemPrice,
        ForbiddenPaymentMethod,
        ForbiddenZReport,
        /// <summary>
        /// These three names are aliases with the same values as the first three members, so
        /// DiscountOrder == ApplyInvoiceDiscount, and a switch cannot list an alias and its
        /// original as separate cases.
        /// </summary>
        DiscountOrder = ApplyInvoiceDiscount,
        DiscountLine = ApplyItemDiscount,
        SpecialPrice = UpdateItemPrice
    }

    /// <summary>
    /// Una acción que resulta de ejecutar una regla de promoción sobre una factura.
    /// </summary>
    public class PromoAction
    {
        /// <summary>
        /// Leaves InvoiceArticleID and Message null, ShowMessage false and PromoID 0 until they are
        /// set.
        /// </summary>
        public PromoAction(PromoActionsEnum action, decimal discount)
        {
            Action = action;
            Discount = discount;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so Action and Discount are set before the line
        /// ID and the message flag.
        /// </summary>
        public PromoAction(PromoActionsEnum action, decimal discount, string invoiceArticleID, bool showMessage)
            : this(action, discount)
        {
            InvoiceArticleID = invoiceArticleID;
            ShowMessage = showMessage;
        }

        public PromoActionsEnum Action { get; set; }
        public decimal Discount { get; set; }
        public string InvoiceArticleID { get; set; }
        public bool ShowMessage { get; set; }
        public long PromoID { get; set; }
        public string Message { get; set; }
    }
}
