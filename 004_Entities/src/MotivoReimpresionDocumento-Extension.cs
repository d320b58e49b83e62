/*
 * Gives MotivoReimpresionDocumento a display text of Motivo and Descripcion joined by " - ", and
 * bases equality on IsEntityEqual.
 */
namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;
    using MileLio.Commons.Interfaces;
    public partial class MotivoReimpresionDocumento : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        public override string ToString()
        {
            return Motivo + " - " + Descripcion;
        }
        public override Boolean Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
