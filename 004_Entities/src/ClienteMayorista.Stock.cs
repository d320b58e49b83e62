using System.Runtime.Serialization;

namespace MileLio.Entities
{
    public partial class ClienteMayorista
    {
        /// <summary>
        /// Prioridad con que se sirven los pedidos del cliente (menor, antes).
        /// </summary>
        [DataMember]
        public int? PrioridadEntrega
        {
            get { return _prioridadEntrega; }
            // Unlike the other scalar setters, this one records no original value in
            // ChangeTracker. It only raises PropertyChanged.
            set
            {
                if (_prioridadEntrega != value)
                {
                    _prioridadEntrega = value;
                    OnPropertyChanged("PrioridadEntrega");
                }
            }
        }
        private int? _prioridadEntrega;
    }
}
