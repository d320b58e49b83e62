/*
 * Validation exception about one property of an entity. Each constructor builds its message from
 * the entity's runtime type name and the property name. Depending on the overload, it adds a
 * missing-value note, a free message, the bad value, or the value together with the condition it
 * failed. The property name is also kept for callers.
 */
using MileLio.Commons.Utils;

namespace MileLio.Commons.Exceptions.Validation
{
    /// <summary>
    /// Una propiedad de una entidad tiene un valor inválido (vacío, fuera de rango, demasiado largo...).
    /// </summary>
    public class InvalidPropertyValueException : ValidationException
    {
        public string PropertyName { get; private set; }

        public InvalidPropertyValueException(object entity, string propertyName)
            : base(entity, "{0}: falta el valor de {1}.".FormatString(EntityName(entity), propertyName))
        {
            PropertyName = propertyName;
        }

        public InvalidPropertyValueException(object entity, string propertyName, string message)
            : base(entity, "{0}: {1} inválido. {2}".FormatString(EntityName(entity), propertyName, message))
        {
            PropertyName = propertyName;
        }

        /// <summary>
        /// The value placeholder comes before the property name. For example, a Cliente entity with
        /// Email "x" gives "Cliente: el valor 'x' de Email es inválido."
        /// </summary>
        public InvalidPropertyValueException(object entity, string propertyName, object value)
            : base(entity, "{0}: el valor '{2}' de {1} es inválido.".FormatString(EntityName(entity), propertyName, value))
        {
            PropertyName = propertyName;
        }

        public InvalidPropertyValueException(object entity, string propertyName, object value, object condition)
            : base(entity, "{0}: el valor '{2}' de {1} no cumple {3}.".FormatString(EntityName(entity), propertyName, value, condition))
        {
            PropertyName = propertyName;
        }

        /// <summary>
        /// A null entity gives an empty name, so the message then starts with ": ".
        /// </summary>
        private static string EntityName(object entity)
        {
            return entity == null ? "" : entity.GetType().Name;
        }
    }
}
