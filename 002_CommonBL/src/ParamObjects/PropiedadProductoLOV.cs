using System.Collections.Generic;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Propiedad de producto con la lista de valores que toma en los productos.
    /// </summary>
    public class PropiedadProductoLOV
    {
        public string Nombre { get; set; }
        /// <summary>
        /// The list of values is null until set.
        /// </summary>
        public List<string> ValoresActuales { get; set; }
    }
}
