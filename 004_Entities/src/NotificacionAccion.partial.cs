/*
 * Business-side half of the same entity: a typed enum view of the stored action type, equality
 * through IsEntityEqual, ToString returning the comment, and ISTEntity validation requiring a user
 * and a non-empty comment.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class NotificacionAccion : ISTEntity
    {

        /// <summary>
        /// Reads and writes go through tTipoAccion, so enum changes are tracked like any scalar.
        /// </summary>
        public TipoAccionNotificacion TipoAccion
        {
            // cast both ways, from VF to DB & viceversa
            get { return (TipoAccionNotificacion)tTipoAccion; }
            set { tTipoAccion = (int)value; }
        }

        #region Validation methods

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            return Comentarios;
        }

        /// <summary>
        /// The trim runs first, so the emptiness check sees the normalized comment. A user counts
        /// as present if either the key or the navigation is set.
        /// </summary>
        void ISTEntity.Validate()
        {
            // Trim whitespace from string properties
            Comentarios = StringUtils.TrimOrEmpty(Comentarios);

            // Usuario: required
            if (IDUsuario == 0 && Usuario == null)
                throw new InvalidPropertyValueException(this, "Usuario");

            // Comentarios: required
            if (String.IsNullOrEmpty(Comentarios))
                throw new InvalidPropertyValueException(this, "Comentarios");

        }

        /// <summary>
        /// No unique constraints are declared for this entity.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }

        #endregion
    }
}
#pragma warning restore 1591
