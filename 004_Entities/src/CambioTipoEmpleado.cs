/*
 * Defines a change-tracked entity that links two TipoEmpleado records, with a DiasCambio count, an
 * optional IDSucursal, audit fields and a RowVersion. Each scalar setter ignores equal values,
 * passes the old value to ChangeTracker.RecordOriginalValue, then calls OnPropertyChanged, which
 * moves the object to Modified unless it is Added or Deleted. The two navigation properties and
 * their foreign keys keep each other in step. Setting a navigation runs a Fixup method that moves
 * this object between the TipoEmpleado inverse collections and copies the parent's key. Setting a
 * key that no longer matches detaches the navigation. Deserialization callbacks switch fix-up off
 * until the whole graph has been read, then enable tracking.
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

    [KnownType(typeof(TipoEmpleado))]
    [DataContract(IsReference = true)]
    public partial class CambioTipoEmpleado : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDCambioTipoEmpleado under a common name. The empty
        /// private setter gives the serializer a member to write, while the value always stays
        /// whatever the key field holds.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCambioTipoEmpleado; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDCambioTipoEmpleado"; }
        }

        /// <summary>
        /// Returns the name of the key property, matching StaticIDPropertyName. The empty setter
        /// behaves as it does on ID.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCambioTipoEmpleado"; }
            private set { }
        }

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
        public long IDCambioTipoEmpleado
        {
            get { return _iDCambioTipoEmpleado; }
            set
            {
                // Assigning the current value does nothing, so it never reaches the key-change
                // guard below.
                if (_iDCambioTipoEmpleado != value)
                {
                    // The key is frozen once tracking is on, unless the object is still Added.
                    // Before tracking starts, or while the object is Added, it may be set freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCambioTipoEmpleado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCambioTipoEmpleado = value;
                    // Key changes call OnPropertyChanged but not RecordOriginalValue, so no
                    // original key value is kept.
                    OnPropertyChanged("IDCambioTipoEmpleado");
                }
            }
        }
        private long _iDCambioTipoEmpleado;

        [DataMember]
        public int DiasCambio
        {
            get { return _diasCambio; }
            set
            {
                // The equality check keeps a same-value assignment from recording an original
                // value or marking the object Modified.
                if (_diasCambio != value)
                {
                    // The original is recorded before the field is overwritten, because afterwards
                    // the old value is lost.
                    ChangeTracker.RecordOriginalValue("DiasCambio", _diasCambio);
                    _diasCambio = value;
                    OnPropertyChanged("DiasCambio");
                }
            }
        }
        private int _diasCambio;

        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long? _iDSucursal;

        [DataMember]
        public bool TipoSucursal
        {
            get { return _tipoSucursal; }
            set
            {
                if (_tipoSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("TipoSucursal", _tipoSucursal);
                    _tipoSucursal = value;
                    OnPropertyChanged("TipoSucursal");
                }
            }
        }
        private bool _tipoSucursal;

        [DataMember]
        public long? IDTipoEmpleadoDesde
        {
            get { return _iDTipoEmpleadoDesde; }
            set
            {
                if (_iDTipoEmpleadoDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleadoDesde", _iDTipoEmpleadoDesde);
                    // During deserialization the navigation may not be filled yet, so the mismatch
                    // check is skipped and the key is stored as it arrives.
                    if (!IsDeserializing)
                    {
                        // Example: TipoEmpleadoDesde has IDTipoEmpleado 3 and this key is set to
                        // 5. The navigation is cleared, and its fix-up sets IDTipoEmpleadoDesde to
                        // null through this same setter; that nested call records 3 and stores
                        // null. Then this outer call stores 5. If the navigation already carries
                        // key 5, as when a Fixup copies it, nothing is cleared.
                        if (TipoEmpleadoDesde != null && TipoEmpleadoDesde.IDTipoEmpleado != value)
                        {
                            TipoEmpleadoDesde = null;
                        }
                    }
                    _iDTipoEmpleadoDesde = value;
                    OnPropertyChanged("IDTipoEmpleadoDesde");
                }
            }
        }
        private long? _iDTipoEmpleadoDesde;

        [DataMember]
        public long? IDTipoEmpleadoHasta
        {
            get { return _iDTipoEmpleadoHasta; }
            set
            {
                if (_iDTipoEmpleadoHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleadoHasta", _iDTipoEmpleadoHasta);
                    if (!IsDeserializing)
                    {
                        // This follows the same rule as IDTipoEmpleadoDesde. A TipoEmpleadoHasta
                        // whose key differs from the new value is detached, and its fix-up passes
                        // null through this setter once before the new value is stored.
                        if (TipoEmpleadoHasta != null && TipoEmpleadoHasta.IDTipoEmpleado != value)
                        {
                            TipoEmpleadoHasta = null;
                        }
                    }
                    _iDTipoEmpleadoHasta = value;
                    OnPropertyChanged("IDTipoEmpleadoHasta");
                }
            }
        }
        private long? _iDTipoEmpleadoHasta;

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
                // Arrays are compared by reference, so assigning a different array instance counts
                // as a change even when its bytes match.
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
        public TipoEmpleado TipoEmpleadoDesde
        {
            get { return _tipoEmpleadoDesde; }
            set
            {
                // Navigation setters compare instances, not keys, so assigning another object with
                // the same IDTipoEmpleado still runs fix-up.
                if (!ReferenceEquals(_tipoEmpleadoDesde, value))
                {
                    // When ManualPropertySet is on, the value is stored raw. No previous value is
                    // kept, no fix-up runs and no event is raised, so the key and the inverse
                    // collection are left as they were.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleadoDesde;
                    _tipoEmpleadoDesde = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fix-up runs after the field is assigned because it reads
                        // TipoEmpleadoDesde to find the new parent and copy its key.
                        FixupTipoEmpleadoDesde(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleadoDesde");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleadoDesde;

        [DataMember]
        public TipoEmpleado TipoEmpleadoHasta
        {
            get { return _tipoEmpleadoHasta; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleadoHasta, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleadoHasta;
                    _tipoEmpleadoHasta = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleadoHasta(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleadoHasta");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleadoHasta;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept. Any other state becomes Modified on the first
            // real scalar change.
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
        /// Unlike OnPropertyChanged, this leaves the object state alone. A navigation change
        /// reaches the state only through the foreign-key setter that its fix-up calls, and only
        /// when the key actually changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The explicit implementation forwards subscriptions to the private event, so handlers
        /// attach only through an INotifyPropertyChanged reference.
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
            get
            {
                // The tracker is created on first access, so reading ChangeTracker never yields
                // null, and the state-changing handler is attached when the tracker is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker before hooking the new one means a replaced tracker
                // can no longer clear this object's navigations when it later reports Deleted.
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
            // Moving to Deleted clears both navigations. Their fix-ups remove this object from the
            // TipoEmpleado collections and set both keys to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Marks this object deleted when the object whose state-change event it handles is
            // becoming Deleted. It is internal and is not subscribed anywhere in this class.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // This flag is set before members are filled in, so setters and Fixup methods skip
            // graph maintenance while the serializer assigns fields in its own order.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fix-up is re-enabled first, then tracking is switched on, so every deserialized
            // object starts out tracking.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through the navigation setter, so fix-up detaches this object
            // from the old parents and nulls both keys.
            TipoEmpleadoDesde = null;
            TipoEmpleadoHasta = null;
        }

        private void FixupTipoEmpleadoDesde(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Checking Contains before Remove covers a previous parent that no longer lists this
            // object.
            if (previousValue != null && previousValue.CambiosTipoEmpleadoDesde.Contains(this))
            {
                previousValue.CambiosTipoEmpleadoDesde.Remove(this);
            }

            if (TipoEmpleadoDesde != null)
            {
                // The Contains check keeps the inverse collection from holding this object twice
                // when the parent has already added it.
                if (!TipoEmpleadoDesde.CambiosTipoEmpleadoDesde.Contains(this))
                {
                    TipoEmpleadoDesde.CambiosTipoEmpleadoDesde.Add(this);
                }
                // The parent's key is copied through the key setter. Because the navigation
                // already matches, that setter does not clear it again.
                IDTipoEmpleadoDesde = TipoEmpleadoDesde.IDTipoEmpleado;
            }
            else if (!skipKeys)
            {
                // With skipKeys false, as in the setter's call, clearing the navigation also sets
                // the foreign key to null.
                IDTipoEmpleadoDesde = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new navigation equals the value stored as original, the change has been
                // undone and the entry is dropped. Otherwise the previous parent is recorded.
                // Example: changing A to B records A, and changing back to A finds A stored and
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleadoDesde")
                    && (ChangeTracker.OriginalValues["TipoEmpleadoDesde"] == TipoEmpleadoDesde))
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleadoDesde");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleadoDesde", previousValue);
                }
                // A parent attached to a tracked object is made to start tracking too, if it was
                // not already.
                if (TipoEmpleadoDesde != null && !TipoEmpleadoDesde.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleadoDesde.StartTracking();
                }
            }
        }

        /// <summary>
        /// This mirrors FixupTipoEmpleadoDesde for the Hasta side, keeping
        /// CambiosTipoEmpleadoHasta, IDTipoEmpleadoHasta and the TipoEmpleadoHasta original-value
        /// entry in step.
        /// </summary>
        private void FixupTipoEmpleadoHasta(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CambiosTipoEmpleadoHasta.Contains(this))
            {
                previousValue.CambiosTipoEmpleadoHasta.Remove(this);
            }

            if (TipoEmpleadoHasta != null)
            {
                if (!TipoEmpleadoHasta.CambiosTipoEmpleadoHasta.Contains(this))
                {
                    TipoEmpleadoHasta.CambiosTipoEmpleadoHasta.Add(this);
                }
                IDTipoEmpleadoHasta = TipoEmpleadoHasta.IDTipoEmpleado;
            }
            else if (!skipKeys)
            {
                IDTipoEmpleadoHasta = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleadoHasta")
                    && (ChangeTracker.OriginalValues["TipoEmpleadoHasta"] == TipoEmpleadoHasta))
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleadoHasta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleadoHasta", previousValue);
                }
                if (TipoEmpleadoHasta != null && !TipoEmpleadoHasta.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleadoHasta.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Contains no checks, so validation always passes.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive key hashes by value, so ID 42 gives 42. ID 0 or below falls back to
            // object identity, which means a new entity's hash changes once it receives a positive
            // ID.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode above has to stay consistent
            // with it.
            return this.IsEntityEqual(obj);
        }
    }
}
