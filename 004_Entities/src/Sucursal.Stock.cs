using System.Runtime.Serialization;

namespace MileLio.Entities
{
    public partial class Sucursal
    {
        /// <summary>
        /// La sucursal recibe mercadería en consignación.
        /// </summary>
        [DataMember]
        public bool EsConsignacion
        {
            get { return _esConsignacion; }
            set
            {
                // Only a real change reaches OnPropertyChanged, which marks the entity Modified
                // unless it is Added or Deleted.
                if (_esConsignacion != value)
                {
                    _esConsignacion = value;
                    OnPropertyChanged("EsConsignacion");
                }
            }
        }
        private bool _esConsignacion;

        /// <summary>
        /// Prioridad con que se sirven los pedidos hacia la sucursal (menor, antes).
        /// </summary>
        [DataMember]
        public int? PrioridadEntrega
        {
            get { return _prioridadEntrega; }
            set
            {
                // Null compared with null counts as equal, so clearing an empty priority raises
                // nothing.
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
