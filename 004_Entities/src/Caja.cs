/*
 * Caja is a self-tracking entity: scalar setters record the old value in ChangeTracker and mark
 * the object Modified, while navigation setters and collection handlers keep both ends of each
 * association in step. The Sucursal reference and IDSucursal are kept in agreement in both
 * directions: setting one adjusts or drops the other. The ArqueosCaja, MovimientosCaja, POSs and
 * FondosFijos collections are created lazily with a CollectionChanged handler that points each
 * added item back at this Caja and records the addition or removal. While a data contract
 * deserialization runs, IsDeserializing suppresses all fixup, and tracking is switched on once it
 * finishes. A move to the Deleted state clears every navigation property, and Validate, Equals,
 * GetHashCode and ToString give the entity its identity and a non-empty name.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions.Validation;
    using System.Collections.Generic;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so cycles such
    /// as Caja → Sucursal → Cajas → Caja serialize as references instead of recursing; the
    /// KnownType list names the related entity types the graph may contain.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(CajaFondoFijo))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(Sucursal))]
    public class Caja : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID mirrors the key field; the empty private setter lets the property be a serialized
        /// DataMember while any incoming value is discarded, so the key is restored only through
        /// IDCaja.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCaja; }
            private set { }
        }

        /// <summary>
        /// Gets the static IDPropertyName for the <see cref="Caja"/> entity.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCaja"; } }
        /// <summary>
        /// Gets the IDPropertyName for the <see cref="Caja"/> instance.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDCaja"; } private set { } }

        /// <summary>
        /// Gets the static HasOneProperyID for the <see cref="Caja"/> entity.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        /// <summary>
        /// Gets the HasOneProperyID for the <see cref="Caja"/> instance.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        /// <summary>
        /// Gets or sets the IDCaja.
        /// Primary Key
        /// </summary>
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    // The key may change only while tracking is off or the object is still Added;
                    // for example, an Unchanged object with tracking on going from IDCaja 3 to 5
                    // throws, and no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCaja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }
        private long _iDCaja;
    
        /// <summary>
        /// Gets or sets the NombreCaja.
        /// </summary>
        [DataMember]
        public string NombreCaja
        {
            get { return _nombreCaja; }
            set
            {
                if (_nombreCaja != value)
                {
                    // The original value is recorded before the field is overwritten, so the
                    // tracker keeps the value from before the edit.
                    ChangeTracker.RecordOriginalValue("NombreCaja", _nombreCaja);
                    _nombreCaja = value;
                    OnPropertyChanged("NombreCaja");
                }
            }
        }
        private string _nombreCaja;
    
        /// <summary>
        /// Gets or sets the IDSucursal.
        /// </summary>
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // The old foreign key is recorded first, then the reference is reconciled, and
                    // only then the new key is stored.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Outside deserialization, a loaded Sucursal whose own IDSucursal differs from
                    // the new key is dropped, so the reference never contradicts the key; going
                    // through the Sucursal setter also removes this Caja from that Sucursal's
                    // Cajas. During deserialization the members may arrive in any order, so the
                    // reference is left alone.
                    if (!IsDeserializing)
                    {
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
        private long _iDSucursal;
    
        /// <summary>
        /// Gets or sets the MontoTotal.
        /// </summary>
        [DataMember]
        public Nullable<decimal> MontoTotal
        {
            get { return _montoTotal; }
            set
            {
                // The comparison on a nullable decimal is lifted, so null and 0 count as different
                // values and switching between them is recorded as a change.
                if (_montoTotal != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTotal", _montoTotal);
                    _montoTotal = value;
                    OnPropertyChanged("MontoTotal");
                }
            }
        }
        private Nullable<decimal> _montoTotal;
    
        /// <summary>
        /// Gets or sets the UsrCreacion.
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
    
        /// <summary>
        /// Gets or sets the FechaCreacion.
        /// </summary>
        [DataMember]
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        /// <summary>
        /// Gets or sets the UsrModificacion.
        /// </summary>
        [DataMember]
        public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
    
        /// <summary>
        /// Gets or sets the FechaModificacion.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Gets or sets the Dato1.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        /// <summary>
        /// Gets or sets the Dato2.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private Nullable<double> _dato2;
    
        /// <summary>
        /// Gets or sets the Dato3.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato3
        {
            get { return _dato3; }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private Nullable<double> _dato3;
    
        /// <summary>
        /// Gets or sets the Dato4.
        /// </summary>
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        /// <summary>
        /// Gets or sets the Dato5.
        /// </summary>
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        /// <summary>
        /// Gets or sets the Dato6.
        /// </summary>
        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;
    
        /// <summary>
        /// Gets or sets the RowVersion.
        /// Row Version
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still records an original value and raises a change.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        /// <summary>
        /// Gets or sets the Borrado.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Gets or sets the ArqueosCaja that are related to this Caja.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoCaja> ArqueosCaja
        {
            // The collection is created on first read and its handler attached at once, so items
            // added through the getter are always fixed up; reading it never returns null.
            get
            {
                if (_arqueosCaja == null)
                {
                    _arqueosCaja = new TrackableCollection<ArqueoCaja>();
                    _arqueosCaja.CollectionChanged += FixupArqueosCaja;
                }
                return _arqueosCaja;
            }
            set
            {
                if (!ReferenceEquals(_arqueosCaja, value))
                {
                    // Replacing a whole collection is rejected while tracking is enabled, unless
                    // the tracker is in ManualPropertySet mode.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_arqueosCaja != null)
                    {
                        // The handler is detached from the old collection so later edits to it no
                        // longer touch this Caja.
                        _arqueosCaja.CollectionChanged -= FixupArqueosCaja;
                    }
                    _arqueosCaja = value;
                    if (_arqueosCaja != null)
                    {
                        _arqueosCaja.CollectionChanged += FixupArqueosCaja;
                    }
                    // Only a notification is raised; OnNavigationPropertyChanged does not change
                    // the object state, so replacing a collection alone does not mark the Caja
                    // Modified.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ArqueosCaja");
                }
            }
        }
        private TrackableCollection<ArqueoCaja> _arqueosCaja;
    
        /// <summary>
        /// Gets or sets the Sucursal that are related to this Caja.
        /// </summary>
        [DataMember]
        public Sucursal Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                // Assigning the same instance does nothing, which also stops FixupSucursal from
                // re-entering when the Sucursal side sets this reference back.
                if (!ReferenceEquals(_sucursal, value))
                {
                    // In ManualPropertySet mode the field is swapped with no fixup and no
                    // notification, so the Sucursal's Cajas collection and IDSucursal are left as
                    // they are.
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification so listeners already see IDSucursal
                        // and the Sucursal's Cajas in agreement with the new reference.
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;
    
        /// <summary>
        /// Gets or sets the MovimientosCaja that are related to this Caja.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosCaja
        {
            get
            {
                if (_movimientosCaja == null)
                {
                    _movimientosCaja = new TrackableCollection<MovimientoCaja>();
                    _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                }
                return _movimientosCaja;
            }
            set
            {
                if (!ReferenceEquals(_movimientosCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged -= FixupMovimientosCaja;
                    }
                    _movimientosCaja = value;
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MovimientosCaja");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientosCaja;
    
        /// <summary>
        /// Gets or sets the POSs that are related to this Caja.
        /// </summary>
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged -= FixupPOSs;
                    }
                    _pOSs = value;
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged += FixupPOSs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("POSs");
                }
            }
        }
        private TrackableCollection<POS> _pOSs;
    
        /// <summary>
        /// Gets or sets the FondosFijos that are related to this Caja.
        /// </summary>
        [DataMember]
        public TrackableCollection<CajaFondoFijo> FondosFijos
        {
            get
            {
                if (_fondosFijos == null)
                {
                    _fondosFijos = new TrackableCollection<CajaFondoFijo>();
                    _fondosFijos.CollectionChanged += FixupFondosFijos;
                }
                return _fondosFijos;
            }
            set
            {
                if (!ReferenceEquals(_fondosFijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_fondosFijos != null)
                    {
                        _fondosFijos.CollectionChanged -= FixupFondosFijos;
                    }
                    _fondosFijos = value;
                    if (_fondosFijos != null)
                    {
                        _fondosFijos.CollectionChanged += FixupFondosFijos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FondosFijos");
                }
            }
        }
        private TrackableCollection<CajaFondoFijo> _fondosFijos;

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// Any scalar change moves an Unchanged or Modified object to Modified; Added and Deleted
        /// are kept, so an edit to a new object still inserts it and an edit to a deleted one still
        /// deletes it.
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
        /// Navigation changes only notify listeners; their effect on state is recorded by the fixup
        /// methods through the tracker's original values and collection records.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface; the private backing event is raised by both
        /// notification methods.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily, so every setter above can read ChangeTracker
                // without a null check; the state-change handler is attached whenever a tracker is
                // created or assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker: it is detached from the old one and attached
                // to the new one. Assigning null leaves the field null, and the next read creates
                // a fresh tracker.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters here; the associations are cut so the deleted Caja
            // leaves no collection or Sucursal pointing at it.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Other state changes of the principal leave this Caja untouched; only Deleted is
            // passed on through MarkAsDeleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Set by the serialization callbacks below; every fixup method returns early while it is
        /// true, so back-references are not rebuilt or recorded as changes while the graph is being
        /// read.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after all members are read, so the values set during
            // deserialization are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // The Sucursal reference is cleared through its setter, so FixupSucursal removes this
            // Caja from that Sucursal's Cajas and records the old reference when tracking is on.
            ArqueosCaja.Clear();
            this.Sucursal = null;
            MovimientosCaja.Clear();
            POSs.Clear();
            FondosFijos.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// FixupSucursal is called by the Sucursal setter with the reference that was there before.
        /// It unlinks this Caja from the old Sucursal, links it to the new one, and copies the new
        /// Sucursal's key into IDSucursal.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the steps idempotent when the Sucursal side is fixing up
            // the same link at the same time.
            if (previousValue != null && previousValue.Cajas.Contains(this))
            {
                previousValue.Cajas.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.Cajas.Contains(this))
                {
                    Sucursal.Cajas.Add(this);
                }
                if (IDSucursal != Sucursal.IDSucursal)
                {
                    // The assignment goes through the IDSucursal setter; since the value now
                    // matches Sucursal.IDSucursal, that setter keeps the reference instead of
                    // clearing it.
                    IDSucursal = Sucursal.IDSucursal;
                }
            }

            if (!IsDeserializing)
            {
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // Going back to the recorded original removes the entry: setting A to B
                    // records A, and then setting B back to A finds A stored and current, so the
                    // change cancels out. Otherwise the previous reference is passed to
                    // RecordOriginalValue.
                    if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                        && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                    {
                        ChangeTracker.OriginalValues.Remove("Sucursal");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                    }
                    // A newly attached Sucursal that is not yet tracked is started, so its own
                    // later changes are recorded as well.
                    if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                    {
                        Sucursal.StartTracking();
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupArqueosCaja handles ArqueosCaja change events. Added items are pointed at this Caja
        /// and, when tracking is on, started and recorded as additions. Removed items are unlinked
        /// and recorded as removals. NewItems or OldItems is null when the event has no items on
        /// that side, which the null checks allow for.
        /// </summary>
        private void FixupArqueosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoCaja item in e.NewItems)
                {
                    // The back-reference is set before tracking starts on the item, so the item's
                    // own state already reflects its owner.
                    item.Caja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ArqueosCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoCaja item in e.OldItems)
                {
                    // A removed item is unlinked only if it still points to this Caja, so an item
                    // already moved to another Caja keeps its new owner.
                    if (ReferenceEquals(item.Caja, this))
                    {
                        item.Caja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ArqueosCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupArqueosCaja for MovimientosCaja: added items point to this Caja,
        /// removed ones are unlinked only while still owned, and both are recorded when tracking is
        /// on.
        /// </summary>
        private void FixupMovimientosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.Caja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Caja, this))
                    {
                        item.Caja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// The POS side of the association is CajaAcumula rather than Caja; otherwise the add and
        /// remove steps match the other collection handlers.
        /// </summary>
        private void FixupPOSs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    item.CajaAcumula = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    // A POS already reassigned to another Caja keeps that CajaAcumula; only one
                    // still pointing here is set to null.
                    if (ReferenceEquals(item.CajaAcumula, this))
                    {
                        item.CajaAcumula = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps for FondosFijos: each added CajaFondoFijo is linked and started when tracking
        /// is on, and removals are recorded under the "FondosFijos" key.
        /// </summary>
        private void FixupFondosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CajaFondoFijo item in e.NewItems)
                {
                    item.Caja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FondosFijos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CajaFondoFijo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Caja, this))
                    {
                        item.Caja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FondosFijos", item);
                    }
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID is used directly, cast to int, so values above the int range wrap; for
            // example, an ID of 4294967297 (2^32 + 1) gives 1. With no ID yet (0 or below), the
            // object's base hash code is used.
            if (ID > 0)
                return (int) ID;
            else
                return base.GetHashCode();
        }

        void ISTEntity.Validate()
        {
            // The trimmed value is written back through the setter, so validation itself can
            // change NombreCaja, record its original value and mark the object Modified; a name of
            // only spaces becomes empty and fails the check below.
            NombreCaja = StringUtils.TrimOrEmpty(NombreCaja);
            if(String.IsNullOrEmpty(NombreCaja))
                throw new InvalidPropertyValueException(this, "NombreCaja");
        }

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            // No unique key constraints are declared for Caja, so the result is null rather than
            // an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, so GetHashCode above must stay consistent
            // with whatever that comparison treats as equal.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // The display text is the name itself, which is null until a name is set.
            return NombreCaja;
        }
    }
}
