/*
 * Holds a client matter record that can be serialized with DataContract and that tracks its own
 * changes through an ObjectChangeTracker. Scalar setters record the old value in the tracker and
 * raise PropertyChanged, which also moves the object to Modified unless it is Added or Deleted.
 * Foreign-key setters also drop a navigation reference whose key no longer matches the new value.
 * Navigation setters run a Fixup method that moves this object between the related entities'
 * collections, copies the related key into the foreign key and records the previous reference as
 * an original value. Deserialization callbacks switch fix-up off while the graph is read, and a
 * change to the Deleted state clears every reference.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(Area))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(TipoAsuntoCliente))]
    [KnownType(typeof(UnidadFisica))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(Sucursal))]
    [DataContract(IsReference = true)]
    public partial class AsuntoCliente : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key for shared interface code. The empty private setter gives the
        /// serializer a set accessor, which DataContractSerializer needs for a data member, but any
        /// incoming value is dropped, so the key itself travels through IDAsuntoCliente.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDAsuntoCliente; }
            private set { }
        }

        /// <summary>
        /// Static and instance forms return the same key name, so callers can get it with or
        /// without an instance; both must stay in step with the IDAsuntoCliente property.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDAsuntoCliente"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDAsuntoCliente"; }
            private set { }
        }

        /// <summary>
        /// Reports a single-column key, true here because IDAsuntoCliente alone identifies the
        /// record; the instance form below returns the same answer.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        [DataMember]
        public long IDAsuntoCliente
        {
            get { return _iDAsuntoCliente; }
            set
            {
                if (_iDAsuntoCliente != value)
                {
                    // Once tracking is on, the key may change only while the object is Added. For
                    // example, a tracked Unchanged entity given a new ID throws, while a new Added
                    // entity can still receive its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDAsuntoCliente' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDAsuntoCliente = value;
                    OnPropertyChanged("IDAsuntoCliente");
                }
            }
        }
        /// <summary>
        /// Backing field read by both ID and IDAsuntoCliente, so the two always report the same
        /// number.
        /// </summary>
        private long _iDAsuntoCliente;

        [DataMember]
        public long IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    // The old value is recorded before the reference check or the store, so the
                    // tracker sees the value from before this assignment.
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    // The check is skipped while deserializing, so a key and a reference read from
                    // the stream are both kept even if they arrive in either order.
                    if (!IsDeserializing)
                    {
                        // A reference whose key differs from the new value is dropped to keep the
                        // pair consistent. Setting Cliente to null runs FixupCliente, which leaves
                        // IDCliente alone because it has no null branch, and the new value is then
                        // stored.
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
        private long _iDCliente;

        [DataMember]
        public long? IDArea
        {
            get { return _iDArea; }
            set
            {
                if (_iDArea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArea", _iDArea);
                    if (!IsDeserializing)
                    {
                        // Example: Area has IDArea 7 and IDArea is set to 9. Area becomes null,
                        // and its fixup removes this object from that area's collection and sets
                        // IDArea to null through this same setter. Control then returns here, 9 is
                        // stored and PropertyChanged is raised, so the end state is IDArea 9 with
                        // no Area.
                        if (Area != null && Area.IDArea != value)
                        {
                            Area = null;
                        }
                    }
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
                }
            }
        }
        private long? _iDArea;

        [DataMember]
        public long? IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    if (!IsDeserializing)
                    {
                        // The invoice reference is matched on Factura.IDDocumento, the same value
                        // FixupFactura copies into IDFactura.
                        if (Factura != null && Factura.IDDocumento != value)
                        {
                            Factura = null;
                        }
                    }
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }
        private long? _iDFactura;

        [DataMember]
        public long? IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDArea: a SKUEmpresa with a different key is dropped before
                        // the new value is stored.
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long? _iDSKUEmpresa;

        [DataMember]
        public long? IDTipoAsuntoCliente
        {
            get { return _iDTipoAsuntoCliente; }
            set
            {
                if (_iDTipoAsuntoCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoAsuntoCliente", _iDTipoAsuntoCliente);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDArea, matched on TipoAsuntoCliente.IDTipoAsuntoCliente.
                        if (TipoAsuntoCliente != null && TipoAsuntoCliente.IDTipoAsuntoCliente != value)
                        {
                            TipoAsuntoCliente = null;
                        }
                    }
                    _iDTipoAsuntoCliente = value;
                    OnPropertyChanged("IDTipoAsuntoCliente");
                }
            }
        }
        private long? _iDTipoAsuntoCliente;

        [DataMember]
        public long? IDUnidadFisica
        {
            get { return _iDUnidadFisica; }
            set
            {
                if (_iDUnidadFisica != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadFisica", _iDUnidadFisica);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDArea, matched on UnidadFisica.IDUnidadFisica.
                        if (UnidadFisica != null && UnidadFisica.IDUnidadFisica != value)
                        {
                            UnidadFisica = null;
                        }
                    }
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        private long? _iDUnidadFisica;

        [DataMember]
        public long? IDUsuarioResponsable
        {
            get { return _iDUsuarioResponsable; }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    if (!IsDeserializing)
                    {
                        // The responsible user is matched on IDUsuario, the value
                        // FixupUsuarioResponsable copies into this key.
                        if (UsuarioResponsable != null && UsuarioResponsable.IDUsuario != value)
                        {
                            UsuarioResponsable = null;
                        }
                    }
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }
        private long? _iDUsuarioResponsable;

        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDArea, matched on Sucursal.IDSucursal.
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long? _iDSucursal;

        /// <summary>
        /// Audit fields have no related reference, so their setters only record the original value
        /// and raise PropertyChanged, which still marks the object Modified.
        /// </summary>
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;

        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private DateTime _fechaCreacion;

        [DataMember]
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private long? _usrModificacion;

        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        private DateTime? _fechaModificacion;

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // != on byte[] compares references, so assigning a new array with the same bytes
                // still counts as a change, is recorded and marks the object Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Area Area
        {
            get { return _area; }
            set
            {
                if (!ReferenceEquals(_area, value))
                {
                    // With ManualPropertySet on, the previous value is not kept and neither fix-up
                    // nor notification runs, so only the field changes. Otherwise the old
                    // reference is handed to FixupArea so it can be unlinked.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _area;
                    _area = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupArea(previousValue);
                        // OnNavigationPropertyChanged leaves the state alone; any move to Modified
                        // comes from the key assignment inside the fixup when the key actually
                        // differs.
                        OnNavigationPropertyChanged("Area");
                    }
                }
            }
        }
        private Area _area;

        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // ReferenceEquals means assigning the same instance again does nothing: no fixup,
                // no recorded original and no event.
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
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _factura;
                    _factura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFactura(previousValue);
                        OnNavigationPropertyChanged("Factura");
                    }
                }
            }
        }
        private Factura _factura;

        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;

        [DataMember]
        public TipoAsuntoCliente TipoAsuntoCliente
        {
            get { return _tipoAsuntoCliente; }
            set
            {
                if (!ReferenceEquals(_tipoAsuntoCliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoAsuntoCliente;
                    _tipoAsuntoCliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoAsuntoCliente(previousValue);
                        OnNavigationPropertyChanged("TipoAsuntoCliente");
                    }
                }
            }
        }
        private TipoAsuntoCliente _tipoAsuntoCliente;

        [DataMember]
        public UnidadFisica UnidadFisica
        {
            get { return _unidadFisica; }
            set
            {
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _unidadFisica;
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(previousValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }
        private UnidadFisica _unidadFisica;

        [DataMember]
        public Usuario UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set
            {
                if (!ReferenceEquals(_usuarioResponsable, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioResponsable;
                    _usuarioResponsable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioResponsable(previousValue);
                        OnNavigationPropertyChanged("UsuarioResponsable");
                    }
                }
            }
        }
        private Usuario _usuarioResponsable;

        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // FixupSucursal only syncs IDSucursal and the tracker; no collection on
                        // Sucursal is touched.
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// An Added or Deleted object keeps its state; any other state becomes Modified on a scalar
        /// change. The state is updated before the event is raised, so handlers already see
        /// Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used for references only: raises PropertyChanged but never changes the state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation routes subscriptions to the private _propertyChanged field,
        /// which both raise methods invoke after a null check.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read and subscribed to ObjectStateChanging, so any code that reads
            // a property setter's tracker also attaches the delete handler.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the handler from the old one to the new one, so the
                // old tracker no longer clears this object's references. A null value leaves no
                // handler, and the next read then creates a fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the tracker reports a move to Deleted, every reference is cleared; through the
            // fixups this removes the object from the related collections and sets the nullable
            // keys to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler with the ObjectStateChanging shape, for attaching to another object's tracker:
        /// when that object moves to Deleted, this one is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before members are filled, so setters skip the reference
        /// checks and fixups while values arrive.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After the object is read, fix-up is allowed again and tracking is switched on, so
        /// changes made from here on are recorded and key changes are guarded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Each assignment goes through its navigation setter, so unless ManualPropertySet is on,
        /// each one runs its fixup and raises a notification.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Area = null;
            Cliente = null;
            Factura = null;
            SKUEmpresa = null;
            TipoAsuntoCliente = null;
            UnidadFisica = null;
            UsuarioResponsable = null;
            Sucursal = null;
        }

        /// <summary>
        /// Keeps both sides of the link and the key in step: unlink from the previous area, link to
        /// the new one, copy the key, then update the original values. skipKeys lets a caller clear
        /// the reference without nulling IDArea; the Area setter passes the default false.
        /// </summary>
        private void FixupArea(Area previousValue, bool skipKeys = false)
        {
            // During deserialization collections and keys come from the stream, so nothing here
            // may change them.
            if (IsDeserializing)
            {
                return;
            }

            // Checking Contains before Remove and Add keeps each collection free of duplicates and
            // makes a link that is already correct a no-op.
            if (previousValue != null && previousValue.AsuntosClientes.Contains(this))
            {
                previousValue.AsuntosClientes.Remove(this);
            }

            if (Area != null)
            {
                if (!Area.AsuntosClientes.Contains(this))
                {
                    Area.AsuntosClientes.Add(this);
                }
                // Copying the key goes through the IDArea setter, which records the original and
                // marks the object Modified if the key differs; that setter keeps Area because its
                // key now matches.
                IDArea = Area.IDArea;
            }
            else if (!skipKeys)
            {
                IDArea = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds the new reference as the original, the link is back
                // where it started and the entry is removed; otherwise the previous reference goes
                // to RecordOriginalValue. Example: once a change from A to B has left A recorded,
                // setting A again removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Area")
                    && (ChangeTracker.OriginalValues["Area"] == Area))
                {
                    ChangeTracker.OriginalValues.Remove("Area");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Area", previousValue);
                }
                // StartTracking is called on a newly linked area whose own tracking is off.
                if (Area != null && !Area.ChangeTracker.ChangeTrackingEnabled)
                {
                    Area.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupArea but with no skipKeys and no null branch: IDCliente is a
        /// non-nullable long, so clearing Cliente leaves the key at its last value.
        /// </summary>
        private void FixupCliente(Cliente previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (Cliente != null)
            {
                if (!Cliente.AsuntosCliente.Contains(this))
                {
                    Cliente.AsuntosCliente.Add(this);
                }
                IDCliente = Cliente.IDCliente;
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

        /// <summary>
        /// Same steps as FixupArea; the key copied into IDFactura is Factura.IDDocumento.
        /// </summary>
        private void FixupFactura(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (Factura != null)
            {
                if (!Factura.AsuntosCliente.Contains(this))
                {
                    Factura.AsuntosCliente.Add(this);
                }
                IDFactura = Factura.IDDocumento;
            }
            else if (!skipKeys)
            {
                IDFactura = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura")
                    && (ChangeTracker.OriginalValues["Factura"] == Factura))
                {
                    ChangeTracker.OriginalValues.Remove("Factura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                }
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled)
                {
                    Factura.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupArea for SKUEmpresa and its AsuntosCliente collection.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.AsuntosCliente.Contains(this))
                {
                    SKUEmpresa.AsuntosCliente.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            else if (!skipKeys)
            {
                IDSKUEmpresa = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupArea for TipoAsuntoCliente and its AsuntosCliente collection.
        /// </summary>
        private void FixupTipoAsuntoCliente(TipoAsuntoCliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (TipoAsuntoCliente != null)
            {
                if (!TipoAsuntoCliente.AsuntosCliente.Contains(this))
                {
                    TipoAsuntoCliente.AsuntosCliente.Add(this);
                }
                IDTipoAsuntoCliente = TipoAsuntoCliente.IDTipoAsuntoCliente;
            }
            else if (!skipKeys)
            {
                IDTipoAsuntoCliente = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoAsuntoCliente")
                    && (ChangeTracker.OriginalValues["TipoAsuntoCliente"] == TipoAsuntoCliente))
                {
                    ChangeTracker.OriginalValues.Remove("TipoAsuntoCliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoAsuntoCliente", previousValue);
                }
                if (TipoAsuntoCliente != null && !TipoAsuntoCliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoAsuntoCliente.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupArea for UnidadFisica and its AsuntosCliente collection.
        /// </summary>
        private void FixupUnidadFisica(UnidadFisica previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (UnidadFisica != null)
            {
                if (!UnidadFisica.AsuntosCliente.Contains(this))
                {
                    UnidadFisica.AsuntosCliente.Add(this);
                }
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
            else if (!skipKeys)
            {
                IDUnidadFisica = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadFisica")
                    && (ChangeTracker.OriginalValues["UnidadFisica"] == UnidadFisica))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadFisica");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadFisica", previousValue);
                }
                if (UnidadFisica != null && !UnidadFisica.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadFisica.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupArea; the reverse collection on Usuario is AsuntosCliente and the key
        /// copied is IDUsuario.
        /// </summary>
        private void FixupUsuarioResponsable(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AsuntosCliente.Contains(this))
            {
                previousValue.AsuntosCliente.Remove(this);
            }

            if (UsuarioResponsable != null)
            {
                if (!UsuarioResponsable.AsuntosCliente.Contains(this))
                {
                    UsuarioResponsable.AsuntosCliente.Add(this);
                }
                IDUsuarioResponsable = UsuarioResponsable.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioResponsable = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioResponsable")
                    && (ChangeTracker.OriginalValues["UsuarioResponsable"] == UsuarioResponsable))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioResponsable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioResponsable", previousValue);
                }
                if (UsuarioResponsable != null && !UsuarioResponsable.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioResponsable.StartTracking();
                }
            }
        }

        /// <summary>
        /// Only the key and the tracker are updated here; there is no collection on Sucursal to
        /// unlink from or link to.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursal = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Empty, so validation never rejects this entity.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so no unique constraint beyond the key is
        /// declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A saved object with a positive ID hashes by that ID cast to int, so ID 42 gives 42; an
        /// object with ID 0 falls back to the default object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, which this class calls but does not define here.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
