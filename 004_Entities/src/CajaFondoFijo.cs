/*
 * Holds an amount (Monto) linked to one Caja and one Moneda, plus audit fields, the generic slots
 * Dato1–Dato6, a RowVersion and a Borrado flag, as a data-contract-serializable self-tracking
 * entity. Every scalar setter that sees a new value passes the old value to ChangeTracker, stores
 * the new one and calls OnPropertyChanged, which can move the object to Modified and raises
 * PropertyChanged. The foreign keys IDCaja/IDMoneda and the references Caja/Moneda are kept in
 * step both ways, and FixupCaja/FixupMoneda also keep this object in the related FondosFijos
 * collections. While a serializer fills the object, IsDeserializing turns that syncing off, and
 * tracking is enabled once deserialization ends.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using MileLio.Commons;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference=true makes the serializer write object references, so the cycle this object →
    /// Caja → FondosFijos → this object is emitted once. It does not recurse endlessly. The
    /// KnownType entries let the serializer accept Caja and Moneda instances in the navigation
    /// members.
    /// </summary>
    [KnownType(typeof(Caja))]
    [KnownType(typeof(Moneda))]
    [DataContract(IsReference=true)]
    public class CajaFondoFijo : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Scalar Property Members
    
        /// <summary>
        /// There are no comments for IDCajaFondoFijo in the schema.
        /// </summary>
        private long _iDCajaFondoFijo;
        /// <summary>
        /// Reads the same backing field as IDCajaFondoFijo. The setter ignores its value, so a
        /// deserialized ID cannot overwrite the key. The key changes only through IDCajaFondoFijo.
        /// </summary>
        [DataMember]
        public long ID 
        { 
            get { return _iDCajaFondoFijo; } 
            private set { }
        }
    
        /// <summary>
        /// The key property's name is exposed both statically and per instance. Generic code can
        /// therefore find it with or without an object in hand.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCajaFondoFijo"; } }
        /// <summary>
        /// The empty private setter gives the serializer a set accessor while discarding whatever
        /// value arrives.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDCajaFondoFijo"; } private set { } }
    
        /// <summary>
        /// The key is the single column IDCajaFondoFijo, so both members are fixed at true.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public long IDCajaFondoFijo
        {
            get { return _iDCajaFondoFijo; }
            set
            {
                // Unlike the other scalars, the key records no original value; only the state
                // check below guards it.
                if (_iDCajaFondoFijo != value)
                {
                    // A key change is allowed only while tracking is off or the object is Added.
                    // For example, a new object can be given key 5, but once it is tracked as
                    // Unchanged, setting 6 throws before the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'IDCajaFondoFijo\' is part of the object\'s key and cannot be changed." + 
                            " Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    
					_iDCajaFondoFijo = value;
                    // For an Added object this keeps the Added state, because OnPropertyChanged
                    // leaves Added and Deleted alone.
                    OnPropertyChanged("IDCajaFondoFijo");

                }
            }
        }
    	private decimal _monto;
        /// <summary>
        /// There are no comments for Monto in the schema.
        /// </summary>
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    // The old value is handed to the tracker before the field is overwritten. The
                    // tracker therefore sees the value held before this assignment.
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private long _iDCaja;
        /// <summary>
        /// There are no comments for IDCaja in the schema.
        /// </summary>
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCaja", _iDCaja);

                    // This check is skipped during deserialization because the serializer may set
                    // Caja before IDCaja. Clearing the reference then would lose the incoming
                    // graph.
                    if (!IsDeserializing)
                    {
                        // This drops a loaded Caja whose key no longer matches. For example, with
                        // Caja.IDCaja = 3, setting IDCaja to 7 sets Caja to null, while setting 3
                        // keeps it. Nulling goes through the Caja setter, so FixupCaja removes
                        // this object from the old Caja's FondosFijos.
                        if (Caja != null && Caja.IDCaja != value)
                        {
                            Caja = null;
                        }
                    }
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }
    	private long _iDMoneda;
        /// <summary>
        /// There are no comments for IDMoneda in the schema.
        /// </summary>
        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);

                    // Mirrors the IDCaja logic for Moneda. A key that differs from the loaded
                    // Moneda's IDMoneda clears the reference, except while deserializing.
                    if (!IsDeserializing)
                    {
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
    	/// <summary>
    	/// Creation audit fields are non-nullable, while the modification pair below is nullable so
    	/// an entity that was never modified can hold no value.
    	/// </summary>
    	private long _usrCreacion;
        /// <summary>
        /// There are no comments for UsrCreacion in the schema.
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
    	private DateTime _fechaCreacion;
        /// <summary>
        /// There are no comments for FechaCreacion in the schema.
        /// </summary>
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
    	private Nullable<long> _usrModificacion;
        /// <summary>
        /// There are no comments for UsrModificacion in the schema.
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
    	private Nullable<System.DateTime> _fechaModificacion;
        /// <summary>
        /// There are no comments for FechaModificacion in the schema.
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
        /// <summary>
        /// The Dato1–Dato6 slots carry no rules of their own. They follow the same
        /// record-then-notify pattern as every other scalar.
        /// </summary>
        private Nullable<double> _dato1;
        /// <summary>
        /// There are no comments for Dato1 in the schema.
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
        private Nullable<double> _dato2;
        /// <summary>
        /// There are no comments for Dato2 in the schema.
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
        private Nullable<double> _dato3;
        /// <summary>
        /// There are no comments for Dato3 in the schema.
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
    	private string _dato4;
        /// <summary>
        /// There are no comments for Dato4 in the schema.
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
    	private string _dato5;
        /// <summary>
        /// There are no comments for Dato5 in the schema.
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
    	private string _dato6;
        /// <summary>
        /// There are no comments for Dato6 in the schema.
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
    	private byte[] _rowVersion;
        /// <summary>
        /// There are no comments for RowVersion in the schema.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // The comparison is by array reference. Assigning a new array with identical bytes
                // still records an original value and raises a change.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
    	private bool _borrado;
        /// <summary>
        /// There are no comments for Borrado in the schema.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    // Borrado is an ordinary tracked flag. Toggling it marks the object Modified
                    // like any scalar and does not change the Deleted state.
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        #endregion
        #region Navigation Property Members
    
        private Caja _caja;
        /// <summary>
        /// There are no comments for Caja in the schema.
        /// </summary>
        [DataMember]
        public Caja Caja
        {
            get
            {
                return _caja;
            }
            set
            {
                // Compared by reference, so assigning the same Caja instance again does nothing.
                // An equal but distinct instance still triggers fixup.
                if (!ReferenceEquals(_caja, value))
                {
                    // With ManualPropertySet on, only the field is stored. No fixup runs, no
                    // original value is recorded and no notification fires.
                    var previousValue = ChangeTracker.ManualPropertySet ? default(Caja) : _caja;
                    _caja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification, so listeners already see IDCaja and
                        // the FondosFijos collections updated.
                        FixupCaja(previousValue);
                        OnNavigationPropertyChanged("Caja");
                    }
                }
            }
        }
        private Moneda _moneda;
        /// <summary>
        /// There are no comments for Moneda in the schema.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    // Same manual-set bypass as Caja: under ManualPropertySet the new Moneda is
                    // stored without fixup or notification.
                    var previousValue = ChangeTracker.ManualPropertySet ? default(Moneda) : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Subscribers are excluded from binary serialization. The field is not a DataMember
        /// either, so handlers never travel with the entity.
        /// </summary>
        [field: NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;
        #region INotifyPropertyChanged Members
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Only Unchanged or Modified objects become Modified. Added stays Added and Deleted
            // stays Deleted, so insert and delete intent is not overwritten.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChangedHandler != null)
            {
                _propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without changing the tracking state. A reference change alone
        /// therefore does not mark this object Modified here.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChangedHandler != null)
            {
                _propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The public interface event forwards to the private event below, so subscribers are added
        /// only through an INotifyPropertyChanged reference.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        event System.ComponentModel.PropertyChangedEventHandler _propertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler original;
                System.ComponentModel.PropertyChangedEventHandler current = _propertyChangedHandler;
                do
                {
                    original = current;
                    // The handler is combined onto a snapshot and published only if the field
                    // still holds that snapshot. If another thread changed it meanwhile,
                    // CompareExchange returns the newer value and the loop retries, so concurrent
                    // subscriptions are not lost.
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref _propertyChangedHandler, combined, original);
                } while (current != original);
            }
            remove
            {
                // Removal is skipped when there are no subscribers. Otherwise the same
                // compare-and-retry loop as add is used.
                if (_propertyChangedHandler != null)
                {
                    System.ComponentModel.PropertyChangedEventHandler original;
                    System.ComponentModel.PropertyChangedEventHandler current = _propertyChangedHandler;
                    do
                    {
                        original = current;
                        System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(original, value);
                        current = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref _propertyChangedHandler, combined, original);
                    } while (current != original);
                }
            }
        }


        #endregion //INotifyPropertyChanged
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker 
        { 
            // Created lazily on first access and immediately wired to HandleObjectStateChanging.
            // Any setter that touches ChangeTracker therefore gets a tracker that reacts to
            // deletion.
            get
            {
                if(_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the outgoing tracker before the swap, so the old
                // tracker no longer clears this object's references. Assigning null is allowed;
                // the next get creates a fresh tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the new state is Deleted, the references are cleared. Through the setters and
            // fixups, this removes the object from its Caja's and Moneda's FondosFijos.
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }


        /// <summary>
        /// Called when an object is deleted from its parent aggregate
        /// and the delete should cascade to this object
        /// </summary>
        /// <param name="sender">The aggregate the object has been deleted from</param>
        /// <param name="e">The <see cref="ObjectStateChangingEventArgs"/> instance containing the event data.</param>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other state change from the parent is ignored; only a transition to Deleted is
            // passed on through MarkAsDeleted.
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }


        private bool _isDeserializing;
    
        /// <summary>
        /// True if this object is currently being deserialized from an ObjectStateManager or another serialization mechanism
        /// </summary>
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, the IDCaja/IDMoneda setters keep their references and both
            // fixups return immediately.
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared first, then tracking is switched on. A deserialized entity thus
            // starts tracked without the deserialization itself having run fixups.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
    
        }


        #endregion
        #region Navigation Property Change Handling
    
        /// <summary>
        /// Clears all the reference navigation properties by setting tham to null;
        /// This is useful to resolve cycles in the graph before passing an entity type
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // These assignments go through the property setters, so unless ManualPropertySet is
            // on, each one runs its fixup and notification.
            Caja = null;
            Moneda = null;
        }
    

        private void FixupCaja(Caja previousValue)
        {
            // Skipped while deserializing, because the related collections and keys are still
            // being filled by the serializer.
            if (IsDeserializing)
            {
                return;
            }
    
            // The object is detached from the old Caja's collection first, so it never appears in
            // two Caja collections at once.
            if (previousValue != null && previousValue.FondosFijos.Contains(this))
            {
                previousValue.FondosFijos.Remove(this);
            }
    
            if (Caja != null)
            {
                if (!Caja.FondosFijos.Contains(this))
                {
                    Caja.FondosFijos.Add(this);
                }
                // The foreign key is copied from the new Caja. The IDCaja setter then finds
                // Caja.IDCaja equal to the value and leaves the reference in place.
                if (IDCaja != Caja.IDCaja)
                {
                    IDCaja = Caja.IDCaja;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the Caja now assigned is the one already stored as the original, the entry is
                // removed because the reference is back to its original. For example, with
                // original A, setting B then A again deletes the entry; otherwise previousValue is
                // passed to the tracker.
                if (ChangeTracker.OriginalValues.ContainsKey("Caja")
                    && ChangeTracker.OriginalValues["Caja"] == Caja)
                {
                    ChangeTracker.OriginalValues.Remove("Caja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Caja", previousValue);
                }
                // A related Caja that is not yet tracking is started, so tracking spreads along
                // the graph from this object.
                if (Caja != null && !Caja.ChangeTracker.ChangeTrackingEnabled)
                {
                    Caja.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCaja, applied to Moneda, its FondosFijos collection, IDMoneda and the
        /// "Moneda" original-value entry.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FondosFijos.Contains(this))
            {
                previousValue.FondosFijos.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.FondosFijos.Contains(this))
                {
                    Moneda.FondosFijos.Add(this);
                }
                if (IDMoneda != Moneda.IDMoneda)
                {
                    IDMoneda = Moneda.IDMoneda;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }

        #endregion
    
        #region CustomizableClasses
    
        public override int GetHashCode()
        {
            // A positive key is used directly, so ID 42 hashes to 42. For a key of 0 or below, the
            // object's default hash is used.
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }
     
        void MileLio.Commons.Interfaces.ISTEntity.Validate()
        {
			// Each reference counts as present if either the foreign key is non-zero or the object
			// is set. For example, IDCaja 0 with Caja null throws naming "Caja". Caja is checked
			// before Moneda, so only the first failure is reported.
			if(IDCaja == 0 && Caja == null)
              throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Caja");
            if(IDMoneda == 0 && Moneda == null)
              throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Moneda");

        }

        List<UniqueConstraint> MileLio.Commons.Interfaces.ISTEntity.GetUniqueKeyProperties()
        {
            // Declares one uniqueness rule over the pair Moneda and Caja, passing null as the
            // first constructor argument.
            return new List<UniqueConstraint>(new []{ new UniqueConstraint<CajaFondoFijo>(null, x=>x.Moneda, x=>x.Caja) });
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Null references concatenate as empty text. With both null and Monto 100, the result is "
        /// -  - 100", and Monto is formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
			return this.Moneda + " - " + Caja + " - " + Monto;
        }

        #endregion
    }

}
#pragma warning restore 1591
