namespace MileLio.Entities
{
    public partial class ObjetivoSucursal
    {
        /// <summary>
        /// Indica si el objetivo está activo (NULL: sin indicar). Un objetivo activo deja de estarlo al vencer su vigencia.
        /// </summary>
        public bool? Activo
        {
            // Not a DataMember and records no original value, but it still goes through
            // OnPropertyChanged, so a change marks a tracked object Modified.
            get { return _activo; }
            set
            {
                if (_activo != value)
                {
                    _activo = value;
                    OnPropertyChanged("Activo");
                }
            }
        }
        private bool? _activo;
    }
}
