using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    ///   Partial class : CartonSKU
    /// </summary>
    public partial class CartonSKU
    {
        /// <inheritdoc />
        /// <summary>
        ///   La clase 'CartonSKU' tiene una clave compuesta, y por ende no tiene la propiedad 'ID'
        /// </summary>
        [IgnoreDataMember]
        public long ID
        {
            // The key is composite (IDCarton plus IDSKUEmpresa), so there is no single ID. Callers
            // must check HasOnePropertyID before reading ID or IDPropertyName, because both throw.
            get { throw new Commons.Exceptions.ErrorDeProgramacionException("La entidad 'CartonSKU' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'"); }
        }

        /// <summary>
        ///   Propiedad comun para todas las entidades que tengan UNA SOLA propiedad relacionada con la clave unica
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return false; }
        }

        /// <summary>
        ///   Propiedad comun para todas las entidades que tengan UNA SOLA propiedad relacionada con la clave unica
        /// </summary>
        public bool HasOnePropertyID
        {
            get { return false; }
        }

        /// <summary>
        ///   La clase 'CartonSKU' tiene una clave compuesta, y por ende no tiene nombre de su propiedad con clave
        /// </summary>
        public string IDPropertyName
        {
            get { throw new Commons.Exceptions.ErrorDeProgramacionException("La entidad 'CartonSKU' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); }
        }

        /// <summary>
        /// No field is normalised or checked for this entity.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// There is no unique constraint beyond the composite key. A new empty list is returned on
        /// each call.
        /// </summary>
        public System.Collections.Generic.List<Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return new System.Collections.Generic.List<Commons.Utils.UniqueConstraint>();
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 and XOR-ing mixes both key parts, and unchecked lets the
                // product wrap instead of throwing. Example: IDCarton 1 and IDSKUEmpresa 2 give 1
                // * 397 ^ 2 = 399.
                return (this.IDCarton.GetHashCode() * 397) ^ this.IDSKUEmpresa.GetHashCode();
            }
        }

        public override bool Equals(object o)
        {
            CartonSKU _obj = o as CartonSKU;

            if (_obj == null)
                return false;

			// Equality uses only the same two key fields as GetHashCode. Null and other types are
			// never equal.
			return this.IDCarton == _obj.IDCarton && this.IDSKUEmpresa == _obj.IDSKUEmpresa;
        }
    }
}
