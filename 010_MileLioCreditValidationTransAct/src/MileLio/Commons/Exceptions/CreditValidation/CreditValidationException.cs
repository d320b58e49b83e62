/*
 * Base exception for card validation failures, carrying only a message.
 */
using System;

namespace MileLio.Commons.Exceptions.CreditValidation
{
    public class CreditValidationException : Exception
    {
        public CreditValidationException(string message) : base(message)
        {
        }
    }
}
