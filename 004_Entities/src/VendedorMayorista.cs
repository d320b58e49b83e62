/*
 * A wholesale seller entity that tracks its own changes and can be sent through a DataContract
 * serializer. Scalar setters skip equal values, record the old value in ChangeTracker, and mark
 * the entity Modified through OnPropertyChanged. Navigation setters and collection events run the
 * Fixup methods, which keep the other side of each link in step and record original values or
 * collection changes. While deserializing, the fixups are skipped, and tracking is switched on
 * afterwards. When the tracker moves to Deleted, the entity clears its links, and every Cuota
 * still in Cuotas is marked deleted through its HandleCascadeDelete subscription.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

#pragma warning disable 1591

namespace MileLio.Entities
{
	[DataContract(IsReference = true)]
	[KnownType(typeof(Zona))]
	[KnownType(typeof(CuotaVendedorMayorista))]
	[KnownType(typeof(Empleado))]
	[KnownType(typeof(Pedido))]
	public partial class VendedorMayorista : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{
		#region Primitive Properties

		/// <summary>
		/// Another name for IDVendedorMayorista that reads the same field. Its private setter
		/// writes that field directly, so it skips the key guard and raises no change event.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return _iDVendedorMayorista; }
			private set { _iDVendedorMayorista = value; }
		}

		[DataMember]
		public static string StaticIDPropertyName
		{
			get { return "IDVendedorMayorista"; }
		}

		/// <summary>
		/// The empty setter lets the serializer treat this as a writable DataMember, and any value
		/// it receives is thrown away. The same holds for HasOnePropertyID.
		/// </summary>
		[DataMember]
		public string IDPropertyName
		{
			get { return "IDVendedorMayorista"; }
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
		public long IDVendedorMayorista
		{
			get { return _iDVendedorMayorista; }
			set
			{
				// Unlike the other scalars, the key's old value is not recorded. A change is
				// allowed only while tracking is off or the entity is Added, and otherwise it
				// throws.
				if (_iDVendedorMayorista != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDVendedorMayorista' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_iDVendedorMayorista = value;
					OnPropertyChanged("IDVendedorMayorista");
				}
			}
		}
		private long _iDVendedorMayorista;

		[DataMember]
		public bool AplicarCuota
		{
			get { return _aplicarCuota; }
			set
			{
				// The equality check comes first so that setting the same value records nothing
				// and leaves the state as it is. The old value is recorded before it is
				// overwritten.
				if (_aplicarCuota != value)
				{
					ChangeTracker.RecordOriginalValue("AplicarCuota", _aplicarCuota);
					_aplicarCuota = value;
					OnPropertyChanged("AplicarCuota");
				}
			}
		}
		private bool _aplicarCuota;

		[DataMember]
		public Nullable<DateTime> FechaLiberacioncuota
		{
			get { return _fechaLiberacioncuota; }
			set
			{
				// Lifted nullable comparison: null against null counts as equal, and null against
				// a date counts as a change.
				if (_fechaLiberacioncuota != value)
				{
					ChangeTracker.RecordOriginalValue("FechaLiberacioncuota", _fechaLiberacioncuota);
					_fechaLiberacioncuota = value;
					OnPropertyChanged("FechaLiberacioncuota");
				}
			}
		}
		private Nullable<DateTime> _fechaLiberacioncuota;

		[DataMember]
		public long IDZona
		{
			get { return _iDZona; }
			set
			{
				if (_iDZona != value)
				{
					ChangeTracker.RecordOriginalValue("IDZona", _iDZona);
					// A Zona reference whose key no longer matches is dropped. For example, if
					// Zona.IDZona is 5 and IDZona is set to 7, Zona becomes null, FixupZona takes
					// the seller out of zone 5's list, and then the field becomes 7. This is
					// skipped during deserialization so that the order in which members arrive
					// cannot wipe out a Zona that was just read.
					if (!IsDeserializing)
					{
						if (Zona != null && Zona.IDZona != value)
						{
							Zona = null;
						}
					}
					_iDZona = value;
					OnPropertyChanged("IDZona");
				}
			}
		}
		private long _iDZona;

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
				// Arrays are compared by reference, so a new array holding the same bytes still
				// counts as a change and is recorded.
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

		[DataMember]
		public TrackableCollection<CuotaVendedorMayorista> Cuotas
		{
			get
			{
				// The collection is created on first read and hooked to FixupCuotas, so items
				// added later get their back-reference and tracking.
				if (_cuotas == null)
				{
					_cuotas = new TrackableCollection<CuotaVendedorMayorista>();
					_cuotas.CollectionChanged += FixupCuotas;
				}
				return _cuotas;
			}
			set
			{
				if (!ReferenceEquals(_cuotas, value))
				{
					// The whole collection may be replaced only while tracking is off or during a
					// manual set. The cascade-delete subscriptions move from the old items to the
					// new ones, but the new items are not passed through FixupCuotas.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_cuotas != null)
					{
						_cuotas.CollectionChanged -= FixupCuotas;
						foreach (CuotaVendedorMayorista item in _cuotas)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_cuotas = value;
					if (_cuotas != null)
					{
						_cuotas.CollectionChanged += FixupCuotas;
						foreach (CuotaVendedorMayorista item in _cuotas)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cuotas");
				}
			}
		}
		private TrackableCollection<CuotaVendedorMayorista> _cuotas;

		[DataMember]
		public Empleado Empleado
		{
			get { return _empleado; }
			set
			{
				if (!ReferenceEquals(_empleado, value))
				{
					// During a manual set, only the field is written: no fixup runs, no original
					// value is recorded and no event is raised.
					Empleado previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _empleado;
					_empleado = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupEmpleado(previousValue);
						OnNavigationPropertyChanged("Empleado");
					}
				}
			}
		}
		private Empleado _empleado;

		[DataMember]
		public TrackableCollection<Pedido> Pedidos
		{
			get
			{
				if (_pedidos == null)
				{
					_pedidos = new TrackableCollection<Pedido>();
					_pedidos.CollectionChanged += FixupPedidos;
				}
				return _pedidos;
			}
			set
			{
				// Same replacement rule as Cuotas, but no cascade-delete handlers are moved,
				// because Pedidos do not follow this seller into deletion.
				if (!ReferenceEquals(_pedidos, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_pedidos != null)
					{
						_pedidos.CollectionChanged -= FixupPedidos;
					}
					_pedidos = value;
					if (_pedidos != null)
					{
						_pedidos.CollectionChanged += FixupPedidos;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Pedidos");
				}
			}
		}
		private TrackableCollection<Pedido> _pedidos;

		[DataMember]
		public Zona Zona
		{
			get { return _zona; }
			set
			{
				if (!ReferenceEquals(_zona, value))
				{
					Zona previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _zona;
					_zona = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupZona(previousValue);
						OnNavigationPropertyChanged("Zona");
					}
				}
			}
		}
		private Zona _zona;

		#endregion

		#region ChangeTracking

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Added and Deleted are kept as they are, so editing a new or deleted entity does not
			// turn it into Modified.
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
		/// Raises the event without touching the state. Link changes are recorded by the fixups
		/// instead.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The event is implemented explicitly, so subscribers must reach it through
		/// INotifyPropertyChanged.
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
				// Created on first use with this entity's delete handler attached. The setter
				// moves that handler when a tracker is swapped in, for example one that comes from
				// the serializer.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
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
			// Only the change to Deleted reacts. It cuts every link, which also removes this
			// seller from its zone's list and clears Empleado.Vendedor.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// Attached to another object's ObjectStateChanging event, so this seller is marked deleted
		/// when that object moves to Deleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

		protected bool IsDeserializing { get; private set; }

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// Fixups resume only here, and tracking is switched on, so later edits made to a
			// received entity are recorded.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Setting Empleado to null runs FixupEmpleadoKeys only while tracking is on, so the call
		/// after it makes sure the stored employee key is settled either way.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			Cuotas.Clear();
			Empleado = null;
			FixupEmpleadoKeys();
			Pedidos.Clear();
			Zona = null;
		}

		#endregion

		#region Association Fixup

		private void FixupEmpleado(Empleado previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			// The old employee is unlinked only if it still points to this seller, so an employee
			// that was already moved to another seller keeps that link.
			if (previousValue != null && ReferenceEquals(previousValue.Vendedor, this))
			{
				previousValue.Vendedor = null;
			}

			if (Empleado != null)
			{
				Empleado.Vendedor = this;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the employee is set back to the recorded original, the record is removed
				// because nothing has changed overall. For example, original A, then set B,
				// records A, and setting A again erases that record.
				if (ChangeTracker.OriginalValues.ContainsKey("Empleado")
					&& (ChangeTracker.OriginalValues["Empleado"] == (object)Empleado))
				{
					ChangeTracker.OriginalValues.Remove("Empleado");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Empleado", previousValue);
				}
				if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled)
				{
					Empleado.StartTracking();
				}
				FixupEmpleadoKeys();
			}
		}

		private void FixupEmpleadoKeys()
		{
			const string idClienteKeyName = "Empleado.IDCliente";

			// A stored Empleado.IDCliente key is kept as an original value only if no employee is
			// left or its IDCliente differs from it. For example, stored 10 and new employee 12
			// records 10, while stored 10 and employee 10 just drops the entry. The entry is
			// always removed.
			if (ChangeTracker.ExtendedProperties.ContainsKey(idClienteKeyName))
			{
				if (Empleado == null ||
					!Equals(ChangeTracker.ExtendedProperties[idClienteKeyName], Empleado.IDCliente))
				{
					ChangeTracker.RecordOriginalValue(idClienteKeyName, ChangeTracker.ExtendedProperties[idClienteKeyName]);
				}
				ChangeTracker.ExtendedProperties.Remove(idClienteKeyName);
			}
		}

		private void FixupZona(Zona previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.VendedoresMayoristas.Contains(this))
			{
				previousValue.VendedoresMayoristas.Remove(this);
			}

			if (Zona != null)
			{
				if (!Zona.VendedoresMayoristas.Contains(this))
				{
					Zona.VendedoresMayoristas.Add(this);
				}

				// The key is copied through the IDZona setter, so it is recorded and marks the
				// entity Modified. Zona already matches, so it is not cleared again. When Zona is
				// set to null, IDZona keeps its last value.
				IDZona = Zona.IDZona;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Same rule as Empleado: going back to the original zone removes the record
				// instead of adding one.
				if (ChangeTracker.OriginalValues.ContainsKey("Zona")
					&& (ChangeTracker.OriginalValues["Zona"] == (object)Zona))
				{
					ChangeTracker.OriginalValues.Remove("Zona");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Zona", previousValue);
				}
				if (Zona != null && !Zona.ChangeTracker.ChangeTrackingEnabled)
				{
					Zona.StartTracking();
				}
			}
		}

		private void FixupCuotas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (CuotaVendedorMayorista item in e.NewItems)
				{
					// Each added Cuota is pointed back at this seller and starts tracking if
					// needed. It is then recorded as an addition only while this entity is
					// tracking. The cascade-delete handler is attached even when tracking is off.
					item.VendedorMayorista = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Cuotas", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (CuotaVendedorMayorista item in e.OldItems)
				{
					// The back-reference is cleared only if it still points here, so an item that
					// has already been moved to another seller keeps its new owner.
					if (ReferenceEquals(item.VendedorMayorista, this))
					{
						item.VendedorMayorista = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Cuotas", item);
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		private void FixupPedidos(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (Pedido item in e.NewItems)
				{
					// Same as Cuotas, but no cascade-delete handler is attached, so deleting the
					// seller leaves its Pedidos as they are.
					item.VendedorMayorista = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Pedidos", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (Pedido item in e.OldItems)
				{
					if (ReferenceEquals(item.VendedorMayorista, this))
					{
						item.VendedorMayorista = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
					}
				}
			}
		}

		#endregion

		public override int GetHashCode()
		{
			// A positive key is cast to int without overflow checking: 42 gives 42, and 4294967338
			// also gives 42. An unsaved entity with ID 0 falls back to the object hash, so its
			// hash changes once a key is given.
			if (ID > 0)
				return (int)ID;
			else
				return base.GetHashCode();
		}
	}
}

#pragma warning restore 1591
