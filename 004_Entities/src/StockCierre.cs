/*
 * Holds one stock closing record as a self-tracking entity, linked to one Deposito and owning a
 * collection of StockCierreSKU lines. Scalar setters record the prior value in the
 * ObjectChangeTracker and go through OnPropertyChanged, which moves an unchanged entity to
 * Modified. Navigation setters call fixup methods that keep both ends of each association in step:
 * assigning Deposito adds this record to the Deposito's StocksCierres and copies its IDDeposito,
 * while adding or removing SKUs sets or clears each line's StockCierre. Fixup is skipped while
 * IsDeserializing is true, and deserialization ends by switching tracking on. When the tracker's
 * state changes to Deleted, both navigation properties are cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;


namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the cycles
    /// between this record, its Deposito and its SKU lines serialize as references instead of
    /// endless nesting.
    /// </summary>
    [KnownType(typeof(StockCierreSKU))]
	[KnownType(typeof(Deposito))]
	[DataContract(IsReference = true)]
	public class StockCierre: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
	{

		#region Primitive Properties
	
		/// <summary>
		/// ID mirrors the key field; the empty private setter gives the serializer a setter to
		/// call, and any value it writes is discarded.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return _iDStockCierre ;}
			private set { }
		}
	
        /// <summary>
        /// Exposes the key property name without needing an instance.
        /// </summary>
        [DataMember]
		public static string StaticIDPropertyName
		{
			get { return "IDStockCierre" ;}
		}
	
        [DataMember]
		public string IDPropertyName
		{
			get { return "IDStockCierre" ;}
			private set { }
		}
	
        /// <summary>
        /// True because the key is the single IDStockCierre column.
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

	

    	private long _iDStockCierre;

		/// <summary>
		/// The key may only change while tracking is off or the entity is still Added; for an
		/// Unchanged tracked record, setting 5 to 6 throws, while assigning the same value does
		/// nothing.
		/// </summary>
		[DataMember]
        public long IDStockCierre
        {
            get { return _iDStockCierre; }
            set
            {
                if (_iDStockCierre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDStockCierre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDStockCierre = value;
                    OnPropertyChanged("IDStockCierre");
                }
            }
        }
    	private DateTime _fechaCierre;

		[DataMember]
        public DateTime FechaCierre
        {
            get { return _fechaCierre; }
            set
            {
                if (_fechaCierre != value)
                {
                    // The old value is handed to the tracker before it is overwritten, so the
                    // tracker can see what the field held before this change.
                    ChangeTracker.RecordOriginalValue("FechaCierre", _fechaCierre);
                    _fechaCierre = value;
                    OnPropertyChanged("FechaCierre");
                }
            }
        }
    	private long _iDDeposito;

		[DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    // Skipped while deserializing, because the serializer may fill IDDeposito and
                    // Deposito in either order and must not null one out for the other.
                    if (!IsDeserializing)
                    {
                        // Keeps the foreign key and the navigation from disagreeing: with a loaded
                        // Deposito whose IDDeposito is 5, setting 7 clears Deposito, which in turn
                        // runs FixupDeposito and removes this record from that Deposito's
                        // StocksCierres; setting 5 leaves it attached.
                        if (Deposito != null && Deposito.IDDeposito != value)
                        {
                            Deposito = null;
                        }
                    }
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }
    	private string _comentarios;

		[DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
    	private long _usrCreacion;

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
    	private long? _usrModificacion;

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
    	private DateTime? _fechaModificacion;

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
    	private double? _dato1;

		[DataMember]
        public double? Dato1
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
    	private double? _dato2;

		[DataMember]
        public double? Dato2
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
    	private double? _dato3;

		[DataMember]
        public double? Dato3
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

		[DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference here, so assigning a new array with the same
                // bytes still counts as a change and is recorded.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

		#endregion

		#region Navigation Properties

		
		private Deposito _deposito;

		[DataMember]
		public Deposito Deposito
		{
			get { return _deposito; }
			set
			{
				// Only a different instance counts as a change; when ManualPropertySet is on, the
				// field is stored without fixup or notification.
				if (!ReferenceEquals(_deposito, value))
				{
				    var previousValue = _deposito;
					_deposito = value;
					if (!ChangeTracker.ManualPropertySet)
					{
					    FixupDeposito(previousValue);
						OnNavigationPropertyChanged("Deposito");
					}
				}
			}
		}
		
		private TrackableCollection<StockCierreSKU> _sKUs;

		[DataMember]
		public TrackableCollection<StockCierreSKU> SKUs
		{
			get
			{
				// Created lazily and subscribed at once, so items added to a collection that was
				// never assigned still go through FixupSKUs.
				if (_sKUs == null)
				{
					_sKUs = new TrackableCollection<StockCierreSKU>();
					_sKUs.CollectionChanged += FixupSKUs;
				}
				return _sKUs;
			}
			set
			{
				if (!ReferenceEquals(_sKUs, value))
				{
					// Swapping the whole collection is refused while tracking is on, unless
					// ManualPropertySet allows it, because the tracker records additions and
					// removals per item.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_sKUs != null)
					{
						// Unhooks the old collection so its later changes no longer reach this
						// record's fixup.
						_sKUs.CollectionChanged -= FixupSKUs;
					}
					_sKUs = value;
					if (_sKUs != null)
					{
						_sKUs.CollectionChanged += FixupSKUs;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
				}
			}
		}

		#endregion


        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept as they are, since an edit must not turn a pending insert or
        /// delete into an update; any other state becomes Modified before subscribers are told.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Unlike scalar changes, this leaves the tracker state alone; FixupDeposito records the
        /// original navigation value instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so handlers are attached only through the
        /// INotifyPropertyChanged interface and stored in the private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

		[DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, with the delete handler attached; the setter moves that
                // subscription from the old tracker to the new one so only the current tracker can
                // trigger navigation clearing.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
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
            // A move to Deleted detaches the record: clearing Deposito removes it from that
            // Deposito's StocksCierres, and clearing SKUs detaches the lines.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

    	// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the principal's move to Deleted cascades; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
		
        /// <summary>
        /// Set and cleared by the two serialization callbacks below; the setters and fixup methods
        /// read it to avoid rewiring a half-built graph.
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
            // The flag is cleared before tracking starts, so any change made after deserialization
            // goes through normal fixup and recording.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Deposito = null;
            // Goes through the SKUs getter, so a collection is created and subscribed first if
            // none existed.
            SKUs.Clear();
        }

        #endregion

		#region Association Fixup

        private void FixupDeposito(Deposito previousValue)
        {
            // During deserialization the serializer supplies both ends itself, so no fixup is
            // done.
            if (IsDeserializing)
            {
                return;
            }
    
    	    // Removes this record from the previous Deposito's list only if it is still there, so
    	    // a repeated fixup does not fail.
    	    if (previousValue != null && previousValue.StocksCierres.Contains(this))
            {
                previousValue.StocksCierres.Remove(this);
            }
    
            if (Deposito != null)
            {
                if (!Deposito.StocksCierres.Contains(this))
                {
                    Deposito.StocksCierres.Add(this);
                }
                // Copies the key so IDDeposito matches the assigned Deposito; this runs the
                // IDDeposito setter, which finds the IDs equal and keeps Deposito.
                IDDeposito = Deposito.IDDeposito;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A change back to the recorded original undoes the change: if the original was A
                // and Deposito goes A to B then back to A, the entry is removed instead of
                // recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito") 
                    && ChangeTracker.OriginalValues["Deposito"] == Deposito)
                {
                    ChangeTracker.OriginalValues.Remove("Deposito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                }
                // The newly attached Deposito starts tracking too, so changes made through it are
                // recorded alongside this record's.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Deposito.StartTracking();
                }
            }
        }

        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Each added line is pointed at this record, starts tracking if it was not
                // already, and is logged as an addition to SKUs.
                foreach (StockCierreSKU item in e.NewItems)
                {
                    item.StockCierre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (StockCierreSKU item in e.OldItems)
                {
                    // Only clears the back reference if it still points here, so a line already
                    // moved to another StockCierre keeps its new parent.
                    if (ReferenceEquals(item.StockCierre, this))
                    {
                        item.StockCierre = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Each removed line is logged only while tracking is on, matching how
                        // additions are logged.
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }

        #endregion


		public override int GetHashCode()
		{
			// A positive ID is used as the hash, e.g. ID 42 gives 42; the cast keeps only the low
			// 32 bits for larger IDs, and an ID of 0 falls back to the object's default hash.
			if (ID > 0) return (int)ID;
			return base.GetHashCode();
		}
		public void Validate()
		{
			// Either the foreign key or the navigation must be present, so a new record with
			// Deposito assigned but IDDeposito still 0 passes, while one with neither throws for
			// the Deposito property.
			if (IDDeposito == 0 && this.Deposito == null)
				throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Deposito");
			
		}

		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			// Returns null rather than an empty list, so callers must handle null for this entity.
			return null;
		}

		public override bool Equals(object o)
		{
			return this.IsEntityEqual(o);
		}

		
    }
}
