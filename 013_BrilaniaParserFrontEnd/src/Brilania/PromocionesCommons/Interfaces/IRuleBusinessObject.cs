using System.Collections.Generic;

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Un objeto de negocio que ofrece a las reglas propiedades extra por nombre.
    /// </summary>
    public interface IRuleBusinessObject
    {
        /// <summary>
        /// The key comparer, and so whether names are case-sensitive, depends on how the
        /// implementer builds this dictionary.
        /// </summary>
        Dictionary<string, object> Properties { get; }
    }
}
