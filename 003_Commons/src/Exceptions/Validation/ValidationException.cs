namespace MileLio.Commons.Exceptions.Validation
{
    /// <summary>
    /// Una entidad no cumple una regla de validación.
    /// </summary>
    public class ValidationException : BusinessException
    {
        public object Entity { get; private set; }

        /// <summary>
        /// Always typed VALIDATION. entity may be null and is kept as given.
        /// </summary>
        public ValidationException(object entity, string message)
            : base(message, ExceptionType.VALIDATION)
        {
            Entity = entity;
        }
    }
}
