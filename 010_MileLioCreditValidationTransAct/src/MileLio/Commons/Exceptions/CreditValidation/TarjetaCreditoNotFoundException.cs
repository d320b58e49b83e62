/*
 * A subtype that callers can catch on its own; it only passes the message on.
 */
namespace MileLio.Commons.Exceptions.CreditValidation
{
    public class TarjetaCreditoNotFoundException : CreditValidationException
    {
        public TarjetaCreditoNotFoundException(string message) : base(message)
        {
        }
    }
}
