using MileLio.Commons.Utils;

namespace MileLio.Commons.Exceptions.Validation
{
    /// <summary>
    /// Ya existe otra entidad con los mismos valores en las propiedades de una restricción de unicidad.
    /// </summary>
    public class UniqueConstraintException : ValidationException
    {
        public UniqueConstraint UniqueConstraint { get; private set; }

        /// <summary>
        /// A Message set on the constraint replaces the generated text. uniqueConstraint must not
        /// be null, because it is read while the base message is built.
        /// </summary>
        public UniqueConstraintException(object entity, UniqueConstraint uniqueConstraint)
            : base(entity, uniqueConstraint.Message ?? "{0}: ya existe otro con el mismo {1}.".FormatString(entity == null ? "" : entity.GetType().Name, uniqueConstraint.Unique.Flatten(", ")))
        {
            UniqueConstraint = uniqueConstraint;
        }
    }
}
