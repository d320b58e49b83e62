namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;

    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Orden))]
    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(FacturaCompraLinea))]
    [KnownType(typeof(FacturaCompraMedioPago))]
    [KnownType(typeof(FacturaCompraVencimiento))]
    [DataContract(IsReference = true)]
    public partial class FacturaCompra : Documento, IFactura
    {
        #region Primitive Properties

        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        if (AperturaCaja != null && AperturaCaja.IDArqueoCaja != value)
                        {
                            AperturaCaja = null;
                        }
                    }
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long? _iDArqueoApertura;

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        private string _observaciones;

        [DataMember]
        public long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private long? _iDProveedor;

        [DataMember]
        public long? IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private long? _iDCliente;

        [DataMember]
        public long? IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
                    if (!IsDeserializing)
                    {
                        if (Orden != null && Orden.IDOrden != value)
                        {
                            Orden = null;
                        }
                    }
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }
        private long? _iDOrden;

        #endregion

        #region Navigation Properties

        [DataMember]
        public ArqueoCaja AperturaCaja
        {
            get { return _aperturaCaja; }
            set
            {
                if (!ReferenceEquals(_aperturaCaja, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _aperturaCaja;
                    _aperturaCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupAperturaCaja(previousValue);
                        OnNavigationPropertyChanged("AperturaCaja");
                    }
                }
            }
        }
        private ArqueoCaja _aperturaCaja;

        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;

        [DataMember]
        public Orden Orden
        {
            get { return _orden; }
            set
            {
                if (!ReferenceEquals(_orden, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _orden;
                    _orden = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupOrden(previousValue);
                        OnNavigationPropertyChanged("Orden");
                    }
                }
            }
        }
        private Orden _orden;

        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor;
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;

        [DataMember]
        public TrackableCollection<FacturaCompraLinea> Lineas
        {
            get
            {
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<FacturaCompraLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged -= FixupLineas;
                    }
                    _lineas = value;
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged += FixupLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Lineas");
                }
            }
        }
        private TrackableCollection<FacturaCompraLinea> _lineas;

        [DataMember]
        public TrackableCollection<FacturaCompraMedioPago> MediosPago
        {
            get
            {
                if (_mediosPago == null)
                {
                    _mediosPago = new TrackableCollection<FacturaCompraMedioPago>();
                    _mediosPago.CollectionChanged += FixupMediosPago;
                }
                return _mediosPago;
            }
            set
            {
                if (!ReferenceEquals(_mediosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mediosPago != null)
                    {
                        _mediosPago.CollectionChanged -= FixupMediosPago;
                    }
                    _mediosPago = value;
                    if (_mediosPago != null)
                    {
                        _mediosPago.CollectionChanged += FixupMediosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MediosPago");
                }
            }
        }
        private TrackableCollection<FacturaCompraMedioPago> _mediosPago;

        [DataMember]
        public TrackableCollection<FacturaCompraVencimiento> Vencimientos
        {
            get
            {
                if (_vencimientos == null)
                {
                    _vencimientos = new TrackableCollection<FacturaCompraVencimiento>();
                    _vencimientos.CollectionChanged += FixupVencimientos;
                }
                return _vencimientos;
            }
            set
            {
                if (!ReferenceEquals(_vencimientos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_vencimientos != null)
                    {
                        _vencimientos.CollectionChanged -= FixupVencimientos;
                    }
                    _vencimientos = value;
                    if (_vencimientos != null)
                    {
                        _vencimientos.CollectionChanged += FixupVencimientos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Vencimientos");
                }
            }
        }
        private TrackableCollection<FacturaCompraVencimiento> _vencimientos;

        #endregion

        #region Association Fixup

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            AperturaCaja = null;
            Cliente = null;
            Orden = null;
            Proveedor = null;
            Lineas.Clear();
            MediosPago.Clear();
            Vencimientos.Clear();
        }

        private void FixupAperturaCaja(ArqueoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (AperturaCaja != null)
            {
                if (!AperturaCaja.FacturasCompra.Contains(this))
                {
                    AperturaCaja.FacturasCompra.Add(this);
                }
                IDArqueoApertura = AperturaCaja.IDArqueoCaja;
            }
            else if (!skipKeys)
            {
                IDArqueoApertura = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AperturaCaja")
                    && (ChangeTracker.OriginalValues["AperturaCaja"] == AperturaCaja))
                {
                    ChangeTracker.OriginalValues.Remove("AperturaCaja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AperturaCaja", previousValue);
                }
                if (AperturaCaja != null && !AperturaCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    AperturaCaja.StartTracking();
                }
            }
        }

        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Cliente != null)
            {
                if (!Cliente.FacturasCompra.Contains(this))
                {
                    Cliente.FacturasCompra.Add(this);
                }
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }

        private void FixupOrden(Orden previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Orden != null)
            {
                if (!Orden.FacturasCompra.Contains(this))
                {
                    Orden.FacturasCompra.Add(this);
                }
                IDOrden = Orden.IDOrden;
            }
            else if (!skipKeys)
            {
                IDOrden = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Orden")
                    && (ChangeTracker.OriginalValues["Orden"] == Orden))
                {
                    ChangeTracker.OriginalValues.Remove("Orden");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                }
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled)
                {
                    Orden.StartTracking();
                }
            }
        }

        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Proveedor != null)
            {
                if (!Proveedor.FacturasCompra.Contains(this))
                {
                    Proveedor.FacturasCompra.Add(this);
                }
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && (ChangeTracker.OriginalValues["Proveedor"] == Proveedor))
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }

        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraLinea item in e.NewItems)
                {
                    item.FacturaCompra = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaCompraLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                    }
                }
            }
        }

        private void FixupMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.NewItems)
                {
                    item.FacturaCompra = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MediosPago", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MediosPago", item);
                    }
                }
            }
        }

        private void FixupVencimientos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraVencimiento item in e.NewItems)
                {
                    item.FacturaCompra = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Vencimientos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaCompraVencimiento item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Vencimientos", item);
                    }
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override int CantLineas
        {
            get { return Lineas.Count; }
        }
    }
}
