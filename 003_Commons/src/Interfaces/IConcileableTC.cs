/*
 * An extension that reads a files directory into a list of reconciliation coupons under a name.
 */
using System.Collections.Generic;

namespace MileLio.Commons.Interfaces
{
    public interface IConcileableTC : IExtension
    {
        string Nombre { get; }        
        List<ICuponConciliacion> LeerConciliacion(string filesDir);
    }
}
