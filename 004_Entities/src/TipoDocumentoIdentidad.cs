/*
 * Holds one identity-document type record: a name, a mask, audit fields, free data slots, a row
 * version and a deleted flag, plus two collections of related ClienteRetail and Empresa records.
 * Each scalar setter first records the old value in the ObjectChangeTracker and then calls
 * OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted. Changes to
 * either collection run a fixup handler that points each added item back at this entity, starts
 * tracking on it, and records the addition or removal in the tracker. The deserialization
 * callbacks stop fixup while the object graph is being rebuilt and then turn tracking on. When the
 * tracker's state moves to Deleted, both collections are cleared.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MileLio.Entities
{
	/// <summary>
	/// IsReference=true makes the data contract serializer keep object identity, so the
	/// back-references from related items to this entity do not loop forever; the KnownType entries
	/// name the element types of the two collections.
	/// </summary>
	[System.Runtime.Serialization.DataContract(IsReference=true)]
	[System.Runtime.Serialization.KnownType(typeof(MileLio.Entities.ClienteRetail))]
	[System.Runtime.Serialization.KnownType(typeof(MileLio.Entities.Empresa))]
	public class TipoDocumentoIdentidad : MileLio.Commons.Interfaces.ISTEntity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
	{
		#region Private Fields
		/// <summary>
		/// Backs both ID and IDTipoDocumentoIdentidad, so the two properties always read the same
		/// key.
		/// </summary>
		private long _iDTipoDocumentoIdentidad;
		private string _nombre;
		private string _mascara;
		private long _usrCreacion;
		private System.DateTime _fechaCreacion;
		private long? _usrModificacion;
		private System.DateTime? _fechaModificacion;
		private double? _dato1;
		private double? _dato2;
		private double? _dato3;
		private string _dato4;
		private string _dato5;
		private string _dato6;
		/// <summary>
		/// Serialized and tracked like the other scalars; its setter compares array references, not
		/// contents.
		/// </summary>
		private byte[] _rowVersion;
		private bool _borrado;
		/// <summary>
		/// Created on first read by the property getters, which also attach the fixup handlers.
		/// </summary>
		private MileLio.Entities.TrackableCollection<MileLio.Entities.ClienteRetail> _clientesRetail;
		private MileLio.Entities.TrackableCollection<MileLio.Entities.Empresa> _empresas;

		#endregion
		#region Public Methods

		/// <summary>
		/// Trims Nombre and writes it back through the setter, so a trim that changes the value is
		/// recorded in the tracker and marks the entity Modified. A null or empty result throws
		/// InvalidPropertyValueException naming Nombre.
		/// </summary>
		public void Validate()
		{
			Nombre = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Nombre);
			if (string.IsNullOrEmpty(Nombre)) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
		}

		/// <summary>
		/// Declares Nombre as the only property of a single unique constraint for this entity.
		/// </summary>
		public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
		{
			return new List<MileLio.Commons.Utils.UniqueConstraint>
				{
					new MileLio.Commons.Utils.UniqueConstraint<MileLio.Entities.TipoDocumentoIdentidad>(null, m => m.Nombre),
				};
		}

		/// <summary>
		/// Returns Nombre as is, so it can be null before Validate runs.
		/// </summary>
		public override string ToString()
		{
			return Nombre;
		}

		/// <summary>
		/// Equality is delegated to the IsEntityEqual extension; GetHashCode below is keyed on ID
		/// to go with it.
		/// </summary>
		public override bool Equals(object o)
		{
			return this.IsEntityEqual(o);
		}

		/// <summary>
		/// A stored entity hashes to its key, for example ID 42 gives 42. Entities with ID 0 or
		/// less fall back to the reference-based object hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (ID > 0L) return (int)ID;
			return base.GetHashCode();
		}

		#endregion

		#region Primitive Properties

		[System.Runtime.Serialization.DataMember]
		public long ID
		{
			get { return _iDTipoDocumentoIdentidad; }
			private set { }
		}

		[System.Runtime.Serialization.DataMember]
		public static string StaticIDPropertyName { get { return "IDTipoDocumentoIdentidad"; } } // static IDPropertyName
		[System.Runtime.Serialization.DataMember]
		public string IDPropertyName { get { return "IDTipoDocumentoIdentidad"; } private set { } } // instance IDPropertyname
		[System.Runtime.Serialization.DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } } // static HasOnePropertyID
		[System.Runtime.Serialization.DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } } // HasOnePropertyID


		/// <summary>
		/// Unlike the other scalars, the key setter records no original value.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public long IDTipoDocumentoIdentidad
		{
			get { return _iDTipoDocumentoIdentidad; }
			set
			{
				if (_iDTipoDocumentoIdentidad != value)
				{
					// The key may change only while tracking is off or the entity is still Added.
					// Once an entity is tracked as Unchanged or Modified, assigning a different
					// key throws; assigning the same value does nothing.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new System.InvalidOperationException("The property 'IDTipoDocumentoIdentidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					
					_iDTipoDocumentoIdentidad = value;
					OnPropertyChanged("IDTipoDocumentoIdentidad");
				}
			}
		}
		[System.Runtime.Serialization.DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set
			{
				// Strings compare by value here, so setting an equal name records nothing and
				// leaves the state alone.
				if (_nombre != value)
				{
					ChangeTracker.RecordOriginalValue("Nombre", _nombre);
					_nombre = value;
					OnPropertyChanged("Nombre");
				}
			}
		}

		[System.Runtime.Serialization.DataMember]
		public string Mascara
		{
			get { return _mascara; }
			set
			{
				if (_mascara != value)
				{
					ChangeTracker.RecordOriginalValue("Mascara", _mascara);
					_mascara = value;
					OnPropertyChanged("Mascara");
				}
			}
		}

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
		public System.DateTime? FechaModificacion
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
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

		[System.Runtime.Serialization.DataMember]
		public byte[] RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// Array != compares references, so assigning a new array with identical bytes
				// still records the old value and marks the entity Modified.
				if (_rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion = value;
					OnPropertyChanged("RowVersion");
				}
			}
		}

		[System.Runtime.Serialization.DataMember]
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
		#endregion

		#region Navigation Properties

		[System.Runtime.Serialization.DataMember]
		public MileLio.Entities.TrackableCollection<MileLio.Entities.ClienteRetail> ClientesRetail
		{
			get
			{
				// Lazy creation ensures the fixup handler is attached before any item can be
				// added.
				if (_clientesRetail == null)
				{
					_clientesRetail = new TrackableCollection<ClienteRetail>();
					_clientesRetail.CollectionChanged += FixupClientesRetail;
				}
				return _clientesRetail;
			}
			set
			{
				if (!ReferenceEquals(_clientesRetail, value))
				{
					// Replacing the whole collection is allowed only when tracking is off or the
					// tracker is in manual-set mode; normal code must add or remove items instead.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					// The old collection is unhooked so later edits to it no longer touch this
					// entity's tracker.
					if (_clientesRetail != null)
					{
						_clientesRetail.CollectionChanged -= FixupClientesRetail;
					}
					_clientesRetail = value;
					if (_clientesRetail != null)
					{
						_clientesRetail.CollectionChanged += FixupClientesRetail;
					}
					// Uses OnNavigationPropertyChanged, so swapping the collection raises
					// PropertyChanged without changing the entity's state.
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesRetail");
				}
			}
		}
		[System.Runtime.Serialization.DataMember]
		public MileLio.Entities.TrackableCollection<MileLio.Entities.Empresa> Empresas
		{
			get
			{
				if (_empresas == null)
				{
					_empresas = new TrackableCollection<Empresa>();
					_empresas.CollectionChanged += FixupEmpresas;
				}
				return _empresas;
			}
			set
			{
				if (!ReferenceEquals(_empresas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_empresas != null)
					{
						_empresas.CollectionChanged -= FixupEmpresas;
					}
					_empresas = value;
					if (_empresas != null)
					{
						_empresas.CollectionChanged += FixupEmpresas;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
				}
			}
		}
		#endregion

		#region ChangeTracking

		#region INotifyPropertyChanged
		/// <summary>
		/// Every scalar setter ends here. Added and Deleted are kept so that inserts and deletes
		/// are not downgraded to updates; any other state becomes Modified before listeners are
		/// notified.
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
		/// Notifies listeners only; unlike OnPropertyChanged it does not touch ChangeTracker.State.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Exposed only through the interface; handlers are stored in the private _propertyChanged
		/// event that both raise methods invoke.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
		#endregion

		#region IObjectWithChangeTracker

		/// <summary>
		/// All changes made to properties and navigation properties are stored within this
		/// change tracker. This includes foreign key properties but not independent association
		/// properties.  If the object is not attached to a context then this change tracker will be 
		/// the only tracker for the object.  If the object is attached to a context then
		/// the context may create its own change tracker and use that as the authority on the 
		/// changes being made.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// The tracker is created on first access and immediately wired to
				// HandleObjectStateChanging, so deletion cleanup works even if no tracker was ever
				// assigned.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Moves the state-changing subscription from the old tracker to the new one;
				// assigning null leaves the getter to build a fresh tracker on next access.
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
		#endregion

		/// <summary>
		/// Entering Deleted empties both navigation collections before the state change finishes.
		/// </summary>
		void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// Built to handle another tracker's ObjectStateChanging: when that object becomes Deleted,
		/// this entity is marked deleted as well.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		#endregion

		#region Association Fixup
		private ObjectChangeTracker _changeTracker;
		private System.Boolean _isDeserializing;

		/// <summary>
		/// Checked by both fixup handlers to skip back-reference and tracker work while the
		/// serializer fills the collections.
		/// </summary>
		protected bool IsDeserializing { get => _isDeserializing; private set => _isDeserializing = value; }

        /// <summary>
        /// Runs before members are read, so collection items added during deserialization do not
        /// trigger fixup.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
		{
			IsDeserializing = true;
		}

		/// <summary>
		/// After the whole object is read, fixup is allowed again and tracking is switched on, so
		/// later edits are recorded.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
		{
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Virtual so derived entities can clear extra navigation properties.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			ClientesRetail.Clear();
			Empresas.Clear();
		}

		/// <summary>
		/// Keeps both sides of the relation in step: each added ClienteRetail gets TipoDocIdentidad
		/// set to this entity. When tracking is on, the item starts tracking if it has not yet, and
		/// the addition is recorded under ClientesRetail.
		/// </summary>
		private void FixupClientesRetail(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ClienteRetail item in e.NewItems)
				{
					item.TipoDocIdentidad = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ClientesRetail", item);
					}
				}
			}

			// Removed items are recorded as removals only while tracking is on; when tracking is
			// off, only their back-reference is handled.
			if (e.OldItems != null)
			{
				foreach (ClienteRetail item in e.OldItems)
				{
					// Only a back-reference that still points here is cleared, so an item already
					// moved to another document type keeps its new reference.
					if (ReferenceEquals(item.TipoDocIdentidad, this))
					{
						item.TipoDocIdentidad = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ClientesRetail", item);
					}
				}
			}
		}

		/// <summary>
		/// Same fixup as for ClientesRetail, but through Empresa.TipoDocumentoIdentidadDefault and
		/// recorded under Empresas.
		/// </summary>
		private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Empresa item in e.NewItems)
				{
					item.TipoDocumentoIdentidadDefault = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (Empresa item in e.OldItems)
				{
					// An Empresa that already points at a different document type is left
					// untouched; only a reference to this entity is cleared.
					if (ReferenceEquals(item.TipoDocumentoIdentidadDefault, this))
					{
						item.TipoDocumentoIdentidadDefault = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
					}
				}
			}
		}

		#endregion

	}
}
