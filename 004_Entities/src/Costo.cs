/*
 * Costo is a self-tracking cost entity holding cost amounts, percentages, audit fields, a currency
 * reference and two child collections. Scalar setters other than the key record the old value in
 * the ObjectChangeTracker and then raise a notification that marks the entity Modified. Changing
 * the currency or either collection runs a fixup method that keeps the inverse side consistent:
 * the currency's CostosSKUs, or each child's Costo. The IsDeserializing flag turns these fixups
 * off while the serializer fills members, and tracking is switched on once deserialization ends.
 */
namespace MileLio.Entities {
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Data;

	using MileLio.Commons.Interfaces;
	using MileLio.Commons.Exceptions.Validation;
	using MileLio.Commons.Exceptions;
	using MileLio.Commons.Utils;
	using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

	
	/// <summary>
	/// IsReference=true lets the serializer preserve shared references and cycles, which exist here
	/// because the currency's CostosSKUs and each child's Costo point back to this object.
	/// </summary>
	[DataContract(IsReference=true)]
	[KnownType(typeof(Moneda))]
	[KnownType(typeof(SKUEmpresa))]
	[KnownType(typeof(ProductoEmpresa))]
	public class Costo : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
	{
		#region Primitive Properties
		/// <summary>
		/// ID mirrors IDCosto, and any value given to the empty private setter is discarded, so the
		/// key changes only through IDCosto.
		/// </summary>
		[DataMember]
		public long ID {
			get { return  _iDCosto; }
			private set { }
		}
	
		/// <summary>
		/// Both the static and the instance member return the key property name, so generic code
		/// can find the key with or without an instance.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName { get { return  "IDCosto"; } }
	
		[DataMember]
		public string IDPropertyName { get { return  "IDCosto"; } private set { } }
	
		[DataMember]
		public static bool StaticHasOnePropertyID { get { return  true; } }
	
		[DataMember]
		public bool HasOnePropertyID { get { return  true; } private set { } } 
	
		[DataMember]
		public long IDCosto
		{
			get { return _iDCosto; }
			set
			{
				// The key gets no original-value record; once tracking is on it may change only
				// while the entity is Added, and any other state throws.
				if (_iDCosto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (ChangeTracker.State != ObjectState.Added)
						{
							throw new InvalidOperationException("The property 'IDCosto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
						}
					}
					_iDCosto = value;
					OnPropertyChanged("IDCosto");
				}
			}
		}
		private long _iDCosto;
	
		/// <summary>
		/// Pattern shared by the scalar setters below: skip equal values, record the old value
		/// before overwriting, then notify, which marks the entity Modified.
		/// </summary>
		[DataMember]
		public decimal CostoValor
		{
			get { return _costoValor; }
			set
			{
				if (_costoValor != value)
				{
					ChangeTracker.RecordOriginalValue("CostoValor", _costoValor);
					_costoValor = value;
					OnPropertyChanged("CostoValor");
				}
			}
		}
		private decimal _costoValor;
	
		[DataMember]
		public decimal CostoFinanciero
		{
			get { return _costoFinanciero; }
			set
			{
				if (_costoFinanciero != value)
				{
					ChangeTracker.RecordOriginalValue("CostoFinanciero", _costoFinanciero);
					_costoFinanciero = value;
					OnPropertyChanged("CostoFinanciero");
				}
			}
		}
		private decimal _costoFinanciero;
	
		/// <summary>
		/// Nullable, but the constructor starts it at 0 rather than null; comparing null with 0
		/// counts as a change.
		/// </summary>
		[DataMember]
		public Nullable<double> PorcetajeCostoSegunda
		{
			get { return _porcetajeCostoSegunda; }
			set
			{
				if (_porcetajeCostoSegunda != value)
				{
					ChangeTracker.RecordOriginalValue("PorcetajeCostoSegunda", _porcetajeCostoSegunda);
					_porcetajeCostoSegunda = value;
					OnPropertyChanged("PorcetajeCostoSegunda");
				}
			}
		}
		private Nullable<double> _porcetajeCostoSegunda;
	
		[DataMember]
		public Nullable<double> PorcentajePrevisionObs
		{
			get { return _porcentajePrevisionObs; }
			set
			{
				if (_porcentajePrevisionObs != value)
				{
					ChangeTracker.RecordOriginalValue("PorcentajePrevisionObs", _porcentajePrevisionObs);
					_porcentajePrevisionObs = value;
					OnPropertyChanged("PorcentajePrevisionObs");
				}
			}
		}
		private Nullable<double> _porcentajePrevisionObs;
	
		[DataMember]
		public Nullable<System.DateTime> Vigencia
		{
			get { return _vigencia; }
			set
			{
				if (_vigencia != value)
				{
					ChangeTracker.RecordOriginalValue("Vigencia", _vigencia);
					_vigencia = value;
					OnPropertyChanged("Vigencia");
				}
			}
		}
		private Nullable<System.DateTime> _vigencia;
	
		[DataMember]
		public long IDMoneda
		{
			get { return _iDMoneda; }
			set
			{
				if (_iDMoneda != value)
				{
					ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
					// While deserializing, the reference is left alone so the partly built graph
					// is not altered. Otherwise a loaded currency whose key differs is dropped.
					// For example, with a currency of IDMoneda 3 loaded, setting 5 nulls Moneda,
					// and its fixup removes this Costo from that currency's CostosSKUs.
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
		private long _iDMoneda;
	
		/// <summary>
		/// Audit fields follow the same recording pattern with no extra rules.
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
		/// The comparison is by reference, so a new array holding the same bytes still counts as a
		/// change and is recorded.
		/// </summary>
		[DataMember]
		public byte[] RowVersion
		{
			get { return _rowVersion; }
			set
			{
				if (_rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion = value;
					OnPropertyChanged("RowVersion");
				}
			}
		}
		private byte[] _rowVersion;
	
		[DataMember]
		public long IDEmpresa
		{
			get { return _iDEmpresa; }
			set
			{
				if (_iDEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
					_iDEmpresa = value;
					OnPropertyChanged("IDEmpresa");
				}
			}
		}
		private long _iDEmpresa;

		#endregion

		#region Navigation Properties
		
		[DataMember]
		public Moneda Moneda
		{
			get	{ return _moneda; }
			set
			{
				// With ManualPropertySet the reference is stored without fixup or notification,
				// and previousValue stays null.
				if (!ReferenceEquals(_moneda, value))
				{
					var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
					_moneda = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						// The fixup runs before the notification, so listeners see both sides of
						// the relationship already updated.
						FixupMoneda(previousValue);
						OnNavigationPropertyChanged("Moneda");
					}
				}
			}
		}
		private Moneda _moneda;
		
		[DataMember]
		public TrackableCollection<SKUEmpresa> SKUsEmpresa
		{
			get
			{
				// The collection is created lazily, with the fixup handler attached once, so every
				// later add or remove passes through FixupSKUsEmpresa.
				if (_sKUsEmpresa == null)
				{
					_sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
					_sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
				}
				return _sKUsEmpresa;
			}
			set
			{
				if (!ReferenceEquals(_sKUsEmpresa, value))
				{
					// Swapping the whole collection while tracking would bypass the per-item add
					// and remove records, so it is refused unless ManualPropertySet is on.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				
					// The handler is moved from the old collection to the new one so that only the
					// current collection drives fixups for this entity.
					if (_sKUsEmpresa != null)
					{
						this._sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
					}
					_sKUsEmpresa = value;
					if (_sKUsEmpresa != null)
					{
						this._sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresa");
				}
			}
		}
		private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
		
		[DataMember]
		public TrackableCollection<ProductoEmpresa> ProductosEmpresa
		{
			get
			{
				if (_productosEmpresa == null)
				{
					_productosEmpresa = new TrackableCollection<ProductoEmpresa>();
					_productosEmpresa.CollectionChanged += FixupProductosEmpresa;
				}
				return _productosEmpresa;
			}
			set
			{
				// Same rules as SKUsEmpresa, applied to the products collection.
				if (!ReferenceEquals(_productosEmpresa, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				
					if (_productosEmpresa != null)
					{
						this._productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
					}
					_productosEmpresa = value;
					if (_productosEmpresa != null)
					{
						this._productosEmpresa.CollectionChanged += FixupProductosEmpresa;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosEmpresa");
				}
			}
		}
		private TrackableCollection<ProductoEmpresa> _productosEmpresa;

		#endregion

		#region ChangeTracking
	
		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted states are kept; any other state becomes Modified after a scalar
			// change.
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
		/// The state is not touched here, because the fixup methods record relationship changes
		/// themselves.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The explicit interface event forwards to a private event, which the two notification
		/// methods raise.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;

		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			// The tracker is created lazily and subscribed so that a move to Deleted can clear the
			// relationships.
			get 
			{
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			// The state-changing subscription moves from the old tracker to the new one, so a
			// replaced tracker no longer affects this entity.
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
		private ObjectChangeTracker _changeTracker;
	
		/// <summary>
		/// On deletion the references and collections are cleared, which detaches this entity
		/// through the fixups.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// When subscribed to another entity's tracker, this Costo is marked deleted as soon as
		/// that entity moves to Deleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		protected bool IsDeserializing { get; private set; }
	
		/// <summary>
		/// Set before members are filled so that setters and fixups skip relationship maintenance.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}
		
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// From here on, changes are recorded.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		protected virtual void ClearNavigationProperties() {
			// Nulling Moneda runs FixupMoneda, which removes this Costo from the old currency's
			// CostosSKUs.
			Moneda = null;
			SKUsEmpresa.Clear();
			ProductosEmpresa.Clear();
		}
	
		private void FixupMoneda(Moneda previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			// The old link is removed from the previous currency before the new one is added, so
			// this Costo never sits in two currencies' lists.
			if (previousValue != null && previousValue.CostosSKUs.Contains(this))
			{
				previousValue.CostosSKUs.Remove(this);
			}
			
			if (Moneda != null)
			{
				if (!Moneda.CostosSKUs.Contains(this))
				{
					Moneda.CostosSKUs.Add(this);
				}
				// The foreign key is copied from the reference; the IDMoneda setter then keeps
				// Moneda because the keys match.
				IDMoneda = Moneda.IDMoneda;
			}
	
			// Returning to the recorded original cancels the entry; otherwise the previous value
			// is recorded. For example, changing from A to B records A, and changing back to A
			// finds A equal and removes the record.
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
				// A currency attached to a tracked Costo also starts tracking.
				if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
				{
					Moneda.StartTracking();
				}
			}
		}

		private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (SKUEmpresa item in e.NewItems)
				{
					// The back reference is set first; a child added to a tracked Costo starts
					// tracking, and the addition is recorded.
					item.Costo = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (SKUEmpresa item in e.OldItems)
				{
					// The back reference is cleared only if it still points here, so a child
					// already moved to another Costo keeps its new owner.
					if (ReferenceEquals(item.Costo, this))
					{
						item.Costo = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
					}
				}
			}
		}
		
		/// <summary>
		/// Same logic as FixupSKUsEmpresa, for ProductosEmpresa.
		/// </summary>
		private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (e.NewItems != null)
			{
				foreach (ProductoEmpresa item in e.NewItems)
				{
					item.Costo = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (ProductoEmpresa item in e.OldItems)
				{
					if (ReferenceEquals(item.Costo, this))
					{
						item.Costo = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
					}
				}
			}
		}

		#endregion

		#region Magic Stuff

		public override int GetHashCode()
	    {
	        // A positive ID hashes as its value cast to int, so 4294967301 wraps to 5. An unsaved
	        // entity uses the reference hash, so its hash changes once it receives a key.
	        if (this.ID > 0)
	            return (int)ID;

	        return base.GetHashCode();
	    }

		/// <summary>
		/// Because null differs from 0, both setters run, which creates the tracker and records
		/// null as the original value.
		/// </summary>
		public Costo() {
            this.PorcentajePrevisionObs = 0;
            this.PorcetajeCostoSegunda = 0;
		}

	    public List<UniqueConstraint> GetUniqueKeyProperties()
	    {
	        // Null means no unique constraints are declared for this entity.
	        return null;
	    }

        public override string ToString()
        {
            // The currency symbol comes before the value; symbol "$" and 12.5 give "$ 12.5". An
            // empty string is returned when no currency reference is loaded, even if IDMoneda is
            // set.
            if (Moneda != null) return Moneda.Simbolo + " " + CostoValor;

            return string.Empty;
        }
	    public void Validate()
	    {
            // Either the foreign key or the loaded currency satisfies the currency rule.
            if (IDMoneda == default(Int64) && this.Moneda == null) throw new InvalidPropertyValueException(this, "Moneda");
            // Both tests check for zero; any non-zero company key passes, including negative ones.
            if (IDEmpresa == default(Int64) || IDEmpresa == 0) throw new InvalidPropertyValueException(this, "Empresa");
	    }
        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

		#endregion
	}
}
