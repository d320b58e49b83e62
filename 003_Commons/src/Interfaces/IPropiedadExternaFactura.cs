/*
 * Result of an external check on an invoice: property, authorization flag, result text and extra
 * key-value data.
 */
using System.Collections.Generic;

namespace MileLio.Commons.Interfaces
{
    public interface IPropiedadExternaFactura
    {
        string Propiedad { get; }
        bool Autorizado { get; }
        string Resultado { get; }
        long IDPropiedad { get;}
        Dictionary<string, string> DatosAdicionales { get; } 
    }
}
