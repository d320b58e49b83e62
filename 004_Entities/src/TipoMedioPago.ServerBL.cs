namespace MileLio.Entities
{
    public partial class TipoMedioPago
    {
        /// <summary>
        /// Indica si el tipo de medio de pago queda disponible (habilitado) en la sucursal a la que se asigna.
        /// </summary>
        public bool Disponible
        {
            get { return _disponible; }
            set
            {
                // Unlike the other setters of this class, no original value is recorded here. A
                // real change still goes through OnPropertyChanged.
                if (_disponible != value)
                {
                    _disponible = value;
                    OnPropertyChanged("Disponible");
                }
            }
        }
        private bool _disponible;
    }
}
