using System.Collections.Generic;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Extensions para las clases generadas por el framework de entidades (entidades o business entities),
    /// para realizar validaciones particulares, agregar metodos adicionales, etc
    /// </summary>
    public partial class MonedaCotizacion
    {
        public override int GetHashCode()
        {
            // A positive ID becomes the hash, otherwise the base hash is used, so the hash changes
            // once an ID is assigned and an instance stored in a hashed set before that may not be
            // found afterwards.
            if (this.ID > 0)
                return (int)(this.ID);
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Entidad STEntity hace llamada a este extended method que ejecuta la validacion al insert de la entidad
        /// </summary>
        public void Validate()
        {
            // Either the ID or the loaded reference satisfies this; zero ID means unset.
            if (IDMoneda == 0 && Moneda == null)
                throw new InvalidPropertyValueException(this, "Moneda");

            if (IDSucursal == 0 && Sucursal == null)
                throw new InvalidPropertyValueException(this, "Sucursal");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // At most one quote per branch, currency and date.
            var expression = new List<UniqueConstraint> { new UniqueConstraint<MonedaCotizacion>(null, p => p.Sucursal, p => p.Moneda, p => p.Fecha) };
            return expression;
        }

        public override string ToString()
        {
            // "$$" replaces the symbol when no Moneda is loaded.
            return string.Format("{0}/{1} ({2}): {3} - {4}", Sucursal, Moneda, Moneda != null ? Moneda.Simbolo : "$$", Compra, Venta);
        }
        
        public override bool Equals(object o) { return this.IsEntityEqual(o); }

    }
}
