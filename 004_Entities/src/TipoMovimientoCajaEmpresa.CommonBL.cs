using System;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    public partial class TipoMovimientoCajaEmpresa
    {
        /// <summary>
        /// Sucursal a la que se limita la configuracion contable del tipo de movimiento (NULL: todas las de la empresa).
        /// </summary>
        [DataMember]
        public Nullable<long> IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // The old value is recorded before assigning so the tracker keeps the
                    // original. Unlike the other foreign keys, no navigation reference is cleared
                    // here.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private Nullable<long> _iDSucursal;
    }
}
