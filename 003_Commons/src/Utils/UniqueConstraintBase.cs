using System.Collections.Generic;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Restricción de unicidad de una entidad: las propiedades que juntas no se pueden repetir.
    /// </summary>
    public class UniqueConstraint
    {
        public string Message { get; private set; }
        public List<string> Unique { get; private set; }

        public UniqueConstraint(string message, params string[] unique)
        {
            Message = message;
            // The names are copied into a new list. A null array throws ArgumentNullException, and
            // zero names leave the list empty.
            Unique = new List<string>(unique);
        }
    }
}
