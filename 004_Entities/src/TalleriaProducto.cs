/*
 * Self-tracking entity holding a name, a description, creation and modification audit fields,
 * three numeric and three text extra values and a row version, keyed by IDTalleria and linked to
 * collections of Producto and Talle. Each scalar setter records the old value in the
 * ObjectChangeTracker and marks the entity Modified through OnPropertyChanged. Each collection's
 * CollectionChanged handler keeps the other end of its association in step and records additions
 * and removals while tracking is enabled. Deserialization suppresses that fixup until
 * OnDeserializedMethod turns tracking on. Validate checks the name, and equality and hashing rest
 * on the key.
 */
namespace MileLio.Entities {
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Data.Entity;
	using System.ComponentModel;
	using _C = MileLio.Commons.Exceptions.Validation;
	using _U = MileLio.Commons.Utils;
	using _UC = MileLio.Commons.Utils.UniqueConstraint;
	using _I = MileLio.Commons.Interfaces;
	using _SU = MileLio.Commons.Utils.StringUtils;

	#endregion

	/// <summary>
	/// KnownType lets the data contract serializer handle the Producto and Talle items in the
	/// navigation collections, and IsReference = true keeps object identity, so the back references
	/// from those items to this entity serialize without looping.
	/// </summary>
	[KnownType(typeof(Talle))]
    [DataContract(IsReference = true)]
	[KnownType(typeof(Producto))]
	public class TalleriaProducto : IObjectWithChangeTracker, INotifyPropertyChanged, _I.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity {
		#region Primitive Properties
	
		/// <summary>
		/// Mirrors IDTalleria under the generic ISTEntity name; the empty private setter discards
		/// any assigned value, so the key only ever comes from IDTalleria.
		/// </summary>
		[DataMember]
		public long ID  
		{ 
			get
			{
				return IDTalleria;
			}
			private set { }
		} 

		[DataMember]
		public static string StaticIDPropertyName  
		{ 
			get
			{
				return "IDTalleria";
			}
		} 

		[DataMember]
		public string IDPropertyName  
		{ 
			get
			{
				return "IDTalleria";
			}
			private set { }
		} 

		[DataMember]
		public static bool StaticHasOnePropertyID  
		{ 
			get
			{
				return true;
			}
		} 

		/// <summary>
		/// Reports a single-column key, matching the one key property IDTalleria.
		/// </summary>
		[DataMember]
		public bool HasOnePropertyID  
		{ 
			get
			{
				return true;
			}
			private set { }
		} 

		/// <summary>
		/// Key property: once tracking is enabled it may change only while the state is Added, for
		/// example a new entity getting its key after an insert; unlike the other setters it
		/// records no original value.
		/// </summary>
		[DataMember]
		public long IDTalleria
		{
			get { return _iDTalleria; }
			set
			{
				if (_iDTalleria != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDTalleria' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
						
					_iDTalleria = value;
					OnPropertyChanged("IDTalleria");
				}
			}
		}
		private long _iDTalleria;
	
		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set
			{
				// Strings compare by value, so assigning an equal string records nothing and
				// leaves the state alone.
				if (_nombre != value)
				{
					ChangeTracker.RecordOriginalValue("Nombre", _nombre);
					_nombre = value;
					OnPropertyChanged("Nombre");
				}
			}
		}
		private string _nombre;
	
		[DataMember]
		public string Descripcion
		{
			get { return _descripcion; }
			set
			{
				if (_descripcion != value)
				{
					ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
					_descripcion = value;
					OnPropertyChanged("Descripcion");
				}
			}
		}
		private string _descripcion;
	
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
	
		/// <summary>
		/// Nullable comparison treats null against null as equal, so assigning null twice raises
		/// one change at most.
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
	
		[DataMember]
		public Nullable<DateTime> FechaModificacion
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
		private Nullable<DateTime> _fechaModificacion;
	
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
	
		[DataMember]
		public byte[] RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// Arrays compare by reference, so a new array with the same bytes still counts as
				// a change and is recorded.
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
	
		/// <summary>
		/// The getter creates the collection on first read and hooks FixupProductos, so callers
		/// never get null and every later add or remove is fixed up.
		/// </summary>
		[DataMember]
		public TrackableCollection<Producto> Productos
		{
			get
			{
				if (_productos == null)
				{
					_productos = new TrackableCollection<Producto>();
					_productos.CollectionChanged += FixupProductos;
				}
				return _productos;
			}
			set
			{
				// Replacing the collection is allowed only while tracking is off or
				// ManualPropertySet is on. The old collection is unhooked so it stops fixing up
				// this entity, and items already in the new one get no fixup because no
				// CollectionChanged fires for them.
				if (!ReferenceEquals(_productos, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
	
					if (_productos != null)
					{
						_productos.CollectionChanged -= FixupProductos;
					}
					_productos = value;
					if (_productos != null)
					{
						_productos.CollectionChanged += FixupProductos;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
				}
			}
		}
		private TrackableCollection<Producto> _productos;
	
		/// <summary>
		/// Same lazy creation and replacement rules as Productos, wired to FixupTalles.
		/// </summary>
		[DataMember]
		public TrackableCollection<Talle> Talles
		{
			get
			{
				if (_talles == null)
				{
					_talles = new TrackableCollection<Talle>();
					_talles.CollectionChanged += FixupTalles;
				}
				return _talles;
			}
			set
			{
				if (!ReferenceEquals(_talles, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
	
					if (_talles != null)
					{
						_talles.CollectionChanged -= FixupTalles;
					}
					_talles = value;
					if (_talles != null)
					{
						_talles.CollectionChanged += FixupTalles;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Talles");
				}
			}
		}
		private TrackableCollection<Talle> _talles;
	
		#endregion
		#region ChangeTracking
		/// <summary>
		/// Unchanged or Modified becomes Modified, while Added and Deleted are kept so a new row
		/// stays an insert and a deleted row stays a delete; reading ChangeTracker here creates it
		/// if needed.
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
		/// Raises the event without touching the state, because collection membership is recorded
		/// separately by the fixup handlers.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Explicit interface event: subscribers must go through INotifyPropertyChanged to attach.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		private ObjectChangeTracker _changeTracker;
	
		/// <summary>
		/// Created on first read with HandleObjectStateChanging attached. The setter moves that
		/// subscription to the new tracker, so a replaced tracker no longer clears this entity's
		/// collections.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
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
	
		/// <summary>
		/// When the entity is about to become Deleted, both collections are cleared; other state
		/// changes are ignored.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			// Only a move to Deleted on the principal end is passed on; any other state change is
			// ignored.
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		private bool _isDeserializing;
		protected bool IsDeserializing 
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        
        #region Serialization & Deserialization
        
        /// <summary>
        /// While this flag is set both fixup handlers return at once, so filling the collections
        /// during deserialization neither rewrites back references nor records additions as
        /// changes.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
        	IsDeserializing = true;
        }
        
        /// <summary>
        /// A deserialized entity starts tracking immediately, so the next edit is recorded against
        /// the received values.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
        	IsDeserializing = false;
        	ChangeTracker.ChangeTrackingEnabled = true;
        }
        
		#endregion
    
		protected virtual void ClearNavigationProperties()
		{
			Productos.Clear();
			Talles.Clear();
		}
	
		#endregion
		#region Association Fixup
		
		/// <summary>
		/// Added products get Talleria set to this. When this entity is tracked, an untracked
		/// product is started first and the addition is recorded under "Productos". A removed
		/// product's Talleria is cleared only if it still points here, so a product already moved
		/// to another owner keeps its new owner.
		/// </summary>
		private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing) return;
	
			if (e.NewItems != null)
			{
				foreach (Producto item in e.NewItems)
				{
					item.Talleria = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
								item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
					}
				}
			}
	
			if (e.OldItems != null)
			{
				foreach (Producto item in e.OldItems)
				{
					if (ReferenceEquals(item.Talleria, this))
					{
						item.Talleria = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
					}
				}
			}
		}
		
		/// <summary>
		/// Many-to-many fixup: each added Talle gets this entity in its TalleriasProducto unless it
		/// is already there, and each removed Talle loses it if present. The Contains checks stop
		/// this entity being added twice to the same list. Additions and removals are recorded
		/// under "Talles" only while tracking is enabled.
		/// </summary>
		private void FixupTalles(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing) return;
	
			if (e.NewItems != null)
			{
				foreach (Talle item in e.NewItems)
				{
					if (!item.TalleriasProducto.Contains(this))
					{
						item.TalleriasProducto.Add(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
								item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Talles", item);
					}
				}
			}
	
			if (e.OldItems != null)
			{
				foreach (Talle item in e.OldItems)
				{
					if (item.TalleriasProducto.Contains(this))
					{
						item.TalleriasProducto.Remove(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Talles", item);
					}
				}
			}
		}
	
		#endregion
		
		public override int GetHashCode()
		{
			// A saved entity hashes by its key, for example ID 42 gives 42; an unsaved one with ID
			// 0 falls back to the reference hash.
			return ID > 0 ? (int)ID : base.GetHashCode();
		}
		
		/// <summary>
		/// Nombre is replaced through its setter by the TrimOrEmpty result, so a changed value is
		/// recorded and marks the entity Modified; a null or empty result throws
		/// InvalidPropertyValueException naming "Nombre".
		/// </summary>
		public void Validate()
		{
			Nombre = _SU.TrimOrEmpty(Nombre);
			if (string.IsNullOrEmpty(Nombre))
				throw new _C.InvalidPropertyValueException(this, "Nombre");
		}
		
		/// <summary>
		/// Returns Nombre as stored, which can be null before Validate has run.
		/// </summary>
		public override string ToString()
		{
			return Nombre;
		}
		
		/// <summary>
		/// Declares one unique constraint, on Nombre alone.
		/// </summary>
		public List<_UC> GetUniqueKeyProperties()
		{
			return new List<_UC>() { new _U.UniqueConstraint<TalleriaProducto>(null, x => x.Nombre) };
		}
		
		/// <summary>
		/// Equality is delegated to IsEntityEqual and pairs with the key-based GetHashCode above
		/// when entities are put in hashed collections.
		/// </summary>
		public override bool Equals(object o)
		{
			return this.IsEntityEqual(o);
		}
	}
}
