/*
 * Holds one cost record with a date, audit fields, free data fields and foreign keys to four
 * related entities, and tracks its own changes. Scalar setters store the previous value in
 * ChangeTracker and call OnPropertyChanged, which marks the object Modified. Navigation setters
 * run a Fixup method that moves this object between the related entities' collections, copies the
 * related key into the foreign key field and records the previous reference. While IsDeserializing
 * is set, fixup and the clearing of mismatched references are skipped. When the tracker moves to
 * Deleted, all navigation properties are cleared. Validate rejects missing required values before
 * use.
 */
namespace MileLio.Entities
{
	using System.Data;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Linq;
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.Collections.Generic;
	using MileLio.Commons.Utils;
	using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;
	using MileLio.Commons.Exceptions.Validation;
	using MileLio.Commons.Exceptions;
	using MileLio.Commons.Interfaces;
	using MileLio.Entities.Utils;
	
	/// <summary>
	/// KnownType lets the data contract serializer read the related entity types, and IsReference
	/// keeps object identity, so the cycles between this object and its related collections can
	/// serialize.
	/// </summary>
	[KnownType(typeof(Moneda))]
	[KnownType(typeof(ProductoEmpresa))]
	[KnownType(typeof(Proveedor))]
	[KnownType(typeof(SKUEmpresa))]
	[DataContract(IsReference=true)]
	public class PrecioProveedor : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
	{
		
		#region Primitive Properties
	
		[DataMember]
		public long ID { get { return _iDPrecioProveedor; } private set { } }

		[DataMember]
		public static string StaticIDPropertyName { get { return "IDPrecioProveedor"; } }

		[DataMember]
		public string IDPropertyName { get { return "IDPrecioProveedor"; } private set { } }

		[DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } }
	
		[DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }

		[DataMember]
		public long IDPrecioProveedor
		{
			get { return _iDPrecioProveedor; }
			set
			{
				// The equality guard means assigning the current value raises no notification and
				// leaves the tracker state as it is.
				if (_iDPrecioProveedor != value)
				{
					// A key may change only while tracking is off or the object is Added; for
					// example, a tracked Unchanged object with key 5 throws when set to 6.
					if(ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property '" + "IDPrecioProveedor" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}

					_iDPrecioProveedor = value;
					OnPropertyChanged("IDPrecioProveedor");
				}
			}
		}
		private long _iDPrecioProveedor;
	
		
		[DataMember]
		public decimal Costo
		{
			get { return _costo; }
			set
			{
				if (_costo != value)
				{
					// The old value is recorded before the field is overwritten, so the tracker
					// still has it after the change.
					ChangeTracker.RecordOriginalValue("Costo", _costo);
					_costo = value;
					OnPropertyChanged("Costo");
				}
			}
		}
		private decimal _costo;
	
		[DataMember]
		public System.DateTime Fecha
		{
			get { return _fecha; }
			set
			{
				if (_fecha != value)
				{
					ChangeTracker.RecordOriginalValue("Fecha", _fecha);
					_fecha = value;
					OnPropertyChanged("Fecha");
				}
			}
		}
		private System.DateTime _fecha;
	
		[DataMember]
		public long IDProductoEmpresa
		{
			get { return _iDProductoEmpresa; }
			set
			{
				if (_iDProductoEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDProductoEmpresa", _iDProductoEmpresa);
					// Outside deserialization, a loaded ProductoEmpresa whose key differs from the
					// new value is dropped so the reference and the key never disagree; for
					// example, with a loaded ProductoEmpresa of key 3, setting 7 nulls the
					// reference, which also removes this object from its collection. During
					// deserialization the reference may not be read yet, so it is left alone.
					if (!IsDeserializing)
					{
						if (ProductoEmpresa != null && ProductoEmpresa.IDProductoEmpresa != value)
						{
							ProductoEmpresa = null;
						}
					}
					_iDProductoEmpresa = value;
					OnPropertyChanged("IDProductoEmpresa");
				}
			}
		}
		private long _iDProductoEmpresa;
	
		[DataMember]
		public long IDProveedor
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
		private long _iDProveedor;
	
		[DataMember]
		public Nullable<long> IDSKUEmpresa
		{
			get { return _iDSKUEmpresa; }
			set
			{
				if (_iDSKUEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
					if (!IsDeserializing)
					{
						// Setting 9 while a SKUEmpresa with key 4 is loaded nulls SKUEmpresa; its
						// fixup re-enters this setter with null, and the assignment below then
						// overwrites that with 9, so the requested value wins. Setting null takes
						// the same path and ends null.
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
		private Nullable<long> _iDSKUEmpresa;
	
		[DataMember]
		public long IDMoneda
		{
			get { return _iDMoneda; }
			set
			{
				if (_iDMoneda != value)
				{
					ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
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
	
		[DataMember]
		public byte[] RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// Arrays are compared by reference, so assigning a new array with the same bytes
				// still records an original value and marks the object Modified.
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
		public Moneda Moneda
		{
			get { return _moneda; }
			set
			{
				// ReferenceEquals is used because Equals is overridden to compare entities, not
				// instances.
				if (!ReferenceEquals(_moneda, value))
				{
					Moneda previousValue = null;
					// With ManualPropertySet on, only the field is written: no previous value is
					// kept, no fixup runs and no event is raised.
					if (!ChangeTracker.ManualPropertySet) previousValue = _moneda;
					_moneda = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						// Fixup runs before the notification, so listeners already see the updated
						// key and collections.
						FixupMoneda(previousValue);
						OnNavigationPropertyChanged("Moneda");
					}
				}
			}
		}
		private Moneda _moneda;
	
		[DataMember]
		public ProductoEmpresa ProductoEmpresa
		{
			get { return _productoEmpresa; }
			set
			{
				if (!ReferenceEquals(_productoEmpresa, value))
				{
					ProductoEmpresa previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _productoEmpresa;
					_productoEmpresa = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupProductoEmpresa(previousValue);
						OnNavigationPropertyChanged("ProductoEmpresa");
					}
				}
			}
		}
		private ProductoEmpresa _productoEmpresa;
	
		[DataMember]
		public Proveedor Proveedor
		{
			get { return _proveedor; }
			set
			{
				if (!ReferenceEquals(_proveedor, value))
				{
					Proveedor previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _proveedor;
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
		public SKUEmpresa SKUEmpresa
		{
			get { return _sKUEmpresa; }
			set
			{
				if (!ReferenceEquals(_sKUEmpresa, value))
				{
					SKUEmpresa previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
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

		#endregion
		#region ChangeTracking

		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted states are kept; any other state becomes Modified on a scalar
			// change.
			if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	
		/// <summary>
		/// Navigation changes raise the event but do not change the state; the key assignment made
		/// during fixup does that through the scalar setter when the key actually differs.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	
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
				// The tracker is created on first use, with the state handler attached so a later
				// Deleted state clears the references.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// The old tracker is unsubscribed so it no longer drives this object; assigning
				// null is allowed and the next read creates a fresh tracker.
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
			// Clearing the references runs each fixup, which takes this object out of the related
			// collections; only the nullable IDSKUEmpresa key is also cleared, the other keys keep
			// their values.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
	
		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				// A principal moving to Deleted is passed on to this object as its own deletion.
				this.MarkAsDeleted();
			}
		}

		/// <summary>
		/// The property changes while on Deserializing are sent to the parent
		/// once the object is created
		/// </summary>
		protected bool IsDeserializing { get; private set; }
		
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// Raised before members are read, so the setters skip fixup and reference clearing
			// while values arrive in any order.
			IsDeserializing = true;
		}
		
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// Tracking is switched on after deserialization; the getter creates a tracker if none
			// was read.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		protected virtual void ClearNavigationProperties()
		{
			// Each assignment goes through its setter, so every fixup runs and the previous
			// references are recorded.
			Moneda = null;
			ProductoEmpresa = null;
			Proveedor = null;
			SKUEmpresa = null;
		}

		#endregion
	
		#region Association Fixup
	
		private void FixupMoneda(Moneda previousValue)
		{
			// During deserialization the related collections are rebuilt by the serializer itself,
			// so no fixup is done here.
			if (IsDeserializing)
			{
				return;
			}
	
			// Removal from the previous collection keeps this object listed under one Moneda only;
			// the Contains check before Add prevents a duplicate entry.
			if (previousValue != null && previousValue.PreciosProveedoresSKU.Contains(this))
			{
				previousValue.PreciosProveedoresSKU.Remove(this);
			}
	
			if (Moneda != null)
			{
				if (!Moneda.PreciosProveedoresSKU.Contains(this))
				{
					Moneda.PreciosProveedoresSKU.Add(this);
				}
				// The key goes through the IDMoneda setter, which records the old key; because it
				// equals Moneda's key, that setter does not null the reference again.
				IDMoneda = Moneda.IDMoneda;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Going back to the recorded original removes the entry, so a change A to B and
				// back to A leaves no recorded change; otherwise the previous reference is
				// recorded.
				if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
					&& ChangeTracker.OriginalValues["Moneda"] == Moneda)
				{
					ChangeTracker.OriginalValues.Remove("Moneda");
				}
				else 
				{
					ChangeTracker.RecordOriginalValue("Moneda", previousValue);
				}
				// The newly related entity starts tracking, so its own later changes are captured
				// too.
				if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
				{
					Moneda.StartTracking();
				}
			}
		}
	
		private void FixupProductoEmpresa(ProductoEmpresa previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.PreciosProveedores.Contains(this))
			{
				previousValue.PreciosProveedores.Remove(this);
			}
	
			if (ProductoEmpresa != null)
			{
				if (!ProductoEmpresa.PreciosProveedores.Contains(this))
				{
					ProductoEmpresa.PreciosProveedores.Add(this);
				}
				IDProductoEmpresa = ProductoEmpresa.IDProductoEmpresa;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa")
					&& ChangeTracker.OriginalValues["ProductoEmpresa"] == ProductoEmpresa)
				{
					ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
				}
				else 
				{
					ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
				}
				if (ProductoEmpresa != null && !ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled)
				{
					ProductoEmpresa.StartTracking();
				}
			}
		}
	
		private void FixupProveedor(Proveedor previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.PreciosProveedoresSKUs.Contains(this))
			{
				previousValue.PreciosProveedoresSKUs.Remove(this);
			}
	
			if (Proveedor != null)
			{
				if (!Proveedor.PreciosProveedoresSKUs.Contains(this))
				{
					Proveedor.PreciosProveedoresSKUs.Add(this);
				}
				IDProveedor = Proveedor.IDProveedor;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
					&& ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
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
	
		/// <summary>
		/// Every call in this class passes only previousValue, so skipKeys is false; when true, a
		/// null SKUEmpresa would leave IDSKUEmpresa unchanged.
		/// </summary>
		private void FixupSKUEmpresa(SKUEmpresa previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.PreciosProveedores.Contains(this))
			{
				previousValue.PreciosProveedores.Remove(this);
			}
	
			if (SKUEmpresa != null)
			{
				if (!SKUEmpresa.PreciosProveedores.Contains(this))
				{
					SKUEmpresa.PreciosProveedores.Add(this);
				}
				IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
			}
			else if (!skipKeys)
			{
				// Only this nullable key is cleared when the reference becomes null; the fixups
				// for Moneda, ProductoEmpresa and Proveedor keep their keys.
				IDSKUEmpresa = null;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
					&& ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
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

		#endregion


		public override int GetHashCode()
		{
			// A positive ID is truncated to int, so 4294967297 hashes to 1; an object with ID 0 or
			// less uses the default object hash.
			if (ID > 0)
				return (int)ID;
			else
				return base.GetHashCode();
		}

		//returns null. Does not compare by default
		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			// Null, not an empty list, means no unique keys are declared for this type.
			return null;
		}

		public void Validate()
		{
			// Checks run in order and the first failure throws, so only one problem is reported;
			// zero cost fails, a negative cost passes.
			if (Costo == 0)
				throw new InvalidPropertyValueException(this, "Costo");

			// Either a nonzero key or a loaded reference satisfies the check; for example,
			// IDProveedor 0 with Proveedor set passes. IDProductoEmpresa and Fecha are not
			// checked.
			if (IDProveedor == 0 && Proveedor == null)
				throw new InvalidPropertyValueException(this, "Proveedor");

			if (IDMoneda == 0 && Moneda == null)
				throw new InvalidPropertyValueException(this, "Moneda");
		}


		//Implementacion de ISTEntity
		public override bool Equals(Object o)
		{
			return this.IsEntityEqual(o);
		}

		public override String ToString()
		{
			// Only the cost is shown, formatted with the current culture.
			return Costo.ToString();
		}

		
	}
}
