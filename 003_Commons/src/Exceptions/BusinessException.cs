/*
 * Business exception that carries a message for the user and an ExceptionType. The constructors
 * that take no type default to ExceptionType.ERROR. Those given an inner exception pass it to the
 * base Exception as the cause.
 */
using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// Excepción de negocio: un mensaje para el usuario y el tipo de error.
    /// </summary>
    [Serializable]
    public class BusinessException : Exception
    {
        /// <summary>
        /// Has a public setter, so the type can still be changed after construction.
        /// </summary>
        public ExceptionType ExceptionType { get; set; }

        public BusinessException(string message)
            : this(message, ExceptionType.ERROR)
        {
        }

        public BusinessException(string message, ExceptionType type)
            : base(message)
        {
            ExceptionType = type;
        }

        public BusinessException(string message, Exception innerException)
            : this(message, innerException, ExceptionType.ERROR)
        {
        }

        public BusinessException(string message, Exception innerException, ExceptionType type)
            : base(message, innerException)
        {
            ExceptionType = type;
        }
    }
}
