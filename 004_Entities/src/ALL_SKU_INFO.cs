/*
 * Holds one row of SKU data with change tracking and property-change notification. All properties
 * except ID_Temporada, ID_Imagen_Principal and TEMPORADA_NOMBRE are treated as parts of a
 * composite key: their setters refuse a new value while tracking is on, unless the object is
 * Added. Those three stay editable and pass their previous value to the tracker first. Every
 * primitive setter ends in OnPropertyChanged, which moves the tracker state to Modified and raises
 * PropertyChanged. The tracker is created lazily, its state-changing event clears navigation
 * properties on delete, and tracking is switched on when deserialization finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
	/// <summary>
	/// Vista con la información completa de cada SKU de empresa (producto, calidad, talle, temporada, impuesto, código de barras)
	/// </summary>
	[DataContract(IsReference = true)]
	public class ALL_SKU_INFO : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
	{
		/// <summary>
		/// There is no single key property, so reading ID always throws
		/// ErrorDeProgramacionException. IgnoreDataMember keeps the data contract serializer away
		/// from it.
		/// </summary>
		[IgnoreDataMember]
		public long ID
		{
			get
			{
				throw new ErrorDeProgramacionException("La entidad 'ALL_SKU_INFO' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
			}
		}
	
		/// <summary>
		/// The static and instance flags both report false, telling callers not to look for a
		/// single ID property; IDPropertyName throws for the same reason.
		/// </summary>
		[DataMember]
		public static bool StaticHasOnePropertyID => false;
		public bool HasOnePropertyID => false;
		public string IDPropertyName => throw new ErrorDeProgramacionException("La entidad 'ALL_SKU_INFO' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
	

		#region Primitive Properties
	
		[DataMember]
		public long ID_SKU_Empresa
		{
			get
			{
				return _iD_SKU_Empresa;
			}
			set
			{
				// Assigning the current value does nothing: there is no tracker check, no state
				// change and no event.
				if (_iD_SKU_Empresa != value)
				{
					// This is the rule every key-part setter repeats. A new value is accepted only
					// while tracking is disabled or the state is Added; in any other state the
					// setter throws InvalidOperationException.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_SKU_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_SKU_Empresa = value;
					// An accepted key change still goes through OnPropertyChanged, so with
					// tracking off an Unchanged object ends up Modified.
					OnPropertyChanged("ID_SKU_Empresa");
				}
			}
		}
		private long _iD_SKU_Empresa;
	
		[DataMember]
		public long ID_SKU
		{
			get
			{
				return _iD_SKU;
			}
			set
			{
				if (_iD_SKU != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_SKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_SKU = value;
					OnPropertyChanged("ID_SKU");
				}
			}
		}
		private long _iD_SKU;
	
		[DataMember]
		public bool Es_Saldo
		{
			get
			{
				return _es_Saldo;
			}
			set
			{
				if (_es_Saldo != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Es_Saldo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_es_Saldo = value;
					OnPropertyChanged("Es_Saldo");
				}
			}
		}
		private bool _es_Saldo;
	
		[DataMember]
		public int Estado
		{
			get
			{
				return _estado;
			}
			set
			{
				if (_estado != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Estado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_estado = value;
					OnPropertyChanged("Estado");
				}
			}
		}
		private int _estado;
	
		[DataMember]
		public long ID_Producto_Empresa
		{
			get
			{
				return _iD_Producto_Empresa;
			}
			set
			{
				if (_iD_Producto_Empresa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Producto_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Producto_Empresa = value;
					OnPropertyChanged("ID_Producto_Empresa");
				}
			}
		}
		private long _iD_Producto_Empresa;
	
		[DataMember]
		public long ID_Empresa
		{
			get
			{
				return _iD_Empresa;
			}
			set
			{
				if (_iD_Empresa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Empresa = value;
					OnPropertyChanged("ID_Empresa");
				}
			}
		}
		private long _iD_Empresa;
	
		[DataMember]
		public long ID_Calidad
		{
			get
			{
				return _iD_Calidad;
			}
			set
			{
				if (_iD_Calidad != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Calidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Calidad = value;
					OnPropertyChanged("ID_Calidad");
				}
			}
		}
		private long _iD_Calidad;
	
		/// <summary>
		/// Flags such as this one, Activo and Borrado_Producto are key parts too, so toggling one
		/// on a tracked object that is not Added throws.
		/// </summary>
		[DataMember]
		public bool Borrado_SKU_EMPRESA
		{
			get
			{
				return _borrado_SKU_EMPRESA;
			}
			set
			{
				if (_borrado_SKU_EMPRESA != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Borrado_SKU_EMPRESA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_borrado_SKU_EMPRESA = value;
					OnPropertyChanged("Borrado_SKU_EMPRESA");
				}
			}
		}
		private bool _borrado_SKU_EMPRESA;
	
		[DataMember]
		public long ID_Producto
		{
			get
			{
				return _iD_Producto;
			}
			set
			{
				if (_iD_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Producto = value;
					OnPropertyChanged("ID_Producto");
				}
			}
		}
		private long _iD_Producto;
	
		[DataMember]
		public string Codigo_Interno
		{
			get
			{
				return _codigo_Interno;
			}
			set
			{
				// String != compares text, not references, so assigning an equal string is a
				// no-op, while null and "" count as different.
				if (_codigo_Interno != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Codigo_Interno' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_codigo_Interno = value;
					OnPropertyChanged("Codigo_Interno");
				}
			}
		}
		private string _codigo_Interno;
	
		[DataMember]
		public string Nombre_Producto
		{
			get
			{
				return _nombre_Producto;
			}
			set
			{
				if (_nombre_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Nombre_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_nombre_Producto = value;
					OnPropertyChanged("Nombre_Producto");
				}
			}
		}
		private string _nombre_Producto;
	
		/// <summary>
		/// This is not a key part and may change while the object is tracked.
		/// </summary>
		[DataMember]
		public Nullable<long> ID_Temporada
		{
			get
			{
				return _iD_Temporada;
			}
			set
			{
				// The comparison is lifted: a change from null to 5 or from 5 to null counts, but
				// null to null does not.
				if (_iD_Temporada != value)
				{
					// The previous value goes to the tracker before the field is overwritten;
					// swapping these two statements would record the new value as the original.
					ChangeTracker.RecordOriginalValue("ID_Temporada", _iD_Temporada);
					_iD_Temporada = value;
					OnPropertyChanged("ID_Temporada");
				}
			}
		}
		private Nullable<long> _iD_Temporada;
	
		[DataMember]
		public long ID_Tipo_Producto
		{
			get
			{
				return _iD_Tipo_Producto;
			}
			set
			{
				if (_iD_Tipo_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Tipo_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Tipo_Producto = value;
					OnPropertyChanged("ID_Tipo_Producto");
				}
			}
		}
		private long _iD_Tipo_Producto;
	
		[DataMember]
		public long ID_Unidad_Gestion
		{
			get
			{
				return _iD_Unidad_Gestion;
			}
			set
			{
				if (_iD_Unidad_Gestion != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Unidad_Gestion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Unidad_Gestion = value;
					OnPropertyChanged("ID_Unidad_Gestion");
				}
			}
		}
		private long _iD_Unidad_Gestion;
	
		/// <summary>
		/// Like ID_Temporada, this can be edited while tracked, and its old value is recorded
		/// first.
		/// </summary>
		[DataMember]
		public Nullable<long> ID_Imagen_Principal
		{
			get
			{
				return _iD_Imagen_Principal;
			}
			set
			{
				if (_iD_Imagen_Principal != value)
				{
					ChangeTracker.RecordOriginalValue("ID_Imagen_Principal", _iD_Imagen_Principal);
					_iD_Imagen_Principal = value;
					OnPropertyChanged("ID_Imagen_Principal");
				}
			}
		}
		private Nullable<long> _iD_Imagen_Principal;
	
		[DataMember]
		public bool Borrado_Producto
		{
			get
			{
				return _borrado_Producto;
			}
			set
			{
				if (_borrado_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Borrado_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_borrado_Producto = value;
					OnPropertyChanged("Borrado_Producto");
				}
			}
		}
		private bool _borrado_Producto;
	
		[DataMember]
		public string CALIDAD_COD
		{
			get
			{
				return _cALIDAD_COD;
			}
			set
			{
				if (_cALIDAD_COD != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'CALIDAD_COD' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_cALIDAD_COD = value;
					OnPropertyChanged("CALIDAD_COD");
				}
			}
		}
		private string _cALIDAD_COD;
	
		[DataMember]
		public long ID_Talle
		{
			get
			{
				return _iD_Talle;
			}
			set
			{
				if (_iD_Talle != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Talle' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Talle = value;
					OnPropertyChanged("ID_Talle");
				}
			}
		}
		private long _iD_Talle;
	
		[DataMember]
		public string Codigo_Barras
		{
			get
			{
				return _codigo_Barras;
			}
			set
			{
				if (_codigo_Barras != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Codigo_Barras' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_codigo_Barras = value;
					OnPropertyChanged("Codigo_Barras");
				}
			}
		}
		private string _codigo_Barras;
	
		[DataMember]
		public bool COD_BARRA_ES_INTERNO
		{
			get
			{
				return _cOD_BARRA_ES_INTERNO;
			}
			set
			{
				if (_cOD_BARRA_ES_INTERNO != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'COD_BARRA_ES_INTERNO' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_cOD_BARRA_ES_INTERNO = value;
					OnPropertyChanged("COD_BARRA_ES_INTERNO");
				}
			}
		}
		private bool _cOD_BARRA_ES_INTERNO;
	
		/// <summary>
		/// The third editable property. Because it is a string, a change from null to "" is
		/// recorded as a change.
		/// </summary>
		[DataMember]
		public string TEMPORADA_NOMBRE
		{
			get
			{
				return _tEMPORADA_NOMBRE;
			}
			set
			{
				if (_tEMPORADA_NOMBRE != value)
				{
					ChangeTracker.RecordOriginalValue("TEMPORADA_NOMBRE", _tEMPORADA_NOMBRE);
					_tEMPORADA_NOMBRE = value;
					OnPropertyChanged("TEMPORADA_NOMBRE");
				}
			}
		}
		private string _tEMPORADA_NOMBRE;
	
		[DataMember]
		public string Calidad_Nombre
		{
			get
			{
				return _calidad_Nombre;
			}
			set
			{
				if (_calidad_Nombre != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Calidad_Nombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_calidad_Nombre = value;
					OnPropertyChanged("Calidad_Nombre");
				}
			}
		}
		private string _calidad_Nombre;
	
		[DataMember]
		public double Impuesto_Tasa
		{
			get
			{
				return _impuesto_Tasa;
			}
			set
			{
				// Uses exact double equality, so a rate that differs only by rounding noise counts
				// as a new value and is refused on a tracked object.
				if (_impuesto_Tasa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Impuesto_Tasa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_impuesto_Tasa = value;
					OnPropertyChanged("Impuesto_Tasa");
				}
			}
		}
		private double _impuesto_Tasa;
	
		[DataMember]
		public bool Activo
		{
			get
			{
				return _activo;
			}
			set
			{
				if (_activo != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Activo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_activo = value;
					OnPropertyChanged("Activo");
				}
			}
		}
		private bool _activo;
	
		[DataMember]
		public long ID_Codigo_Barra
		{
			get
			{
				return _iD_Codigo_Barra;
			}
			set
			{
				if (_iD_Codigo_Barra != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Codigo_Barra' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Codigo_Barra = value;
					OnPropertyChanged("ID_Codigo_Barra");
				}
			}
		}
		private long _iD_Codigo_Barra;
	
		[DataMember]
		public bool A_Liquidar
		{
			get
			{
				return _a_Liquidar;
			}
			set
			{
				if (_a_Liquidar != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'A_Liquidar' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_a_Liquidar = value;
					OnPropertyChanged("A_Liquidar");
				}
			}
		}
		private bool _a_Liquidar;
	
		[DataMember]
		public bool Saldo_Nivel_Producto
		{
			get
			{
				return _saldo_Nivel_Producto;
			}
			set
			{
				if (_saldo_Nivel_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Saldo_Nivel_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_saldo_Nivel_Producto = value;
					OnPropertyChanged("Saldo_Nivel_Producto");
				}
			}
		}
		private bool _saldo_Nivel_Producto;
	
		[DataMember]
		public bool TAG_ON
		{
			get
			{
				return _tAG_ON;
			}
			set
			{
				if (_tAG_ON != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'TAG_ON' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tAG_ON = value;
					OnPropertyChanged("TAG_ON");
				}
			}
		}
		private bool _tAG_ON;
	
		[DataMember]
		public bool Importado
		{
			get
			{
				return _importado;
			}
			set
			{
				if (_importado != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Importado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_importado = value;
					OnPropertyChanged("Importado");
				}
			}
		}
		private bool _importado;
	
		/// <summary>
		/// The last key part; like the others, it is fixed once tracking is on unless the object is
		/// Added.
		/// </summary>
		[DataMember]
		public int tTemporalidad
		{
			get
			{
				return _tTemporalidad;
			}
			set
			{
				if (_tTemporalidad != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'tTemporalidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tTemporalidad = value;
					OnPropertyChanged("tTemporalidad");
				}
			}
		}
		private int _tTemporalidad;
	
		#endregion

		#region INotifyPropertyChanged Members

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Added and Deleted are left as they are so a property change does not replace them;
			// any other state, such as Unchanged, becomes Modified.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			// The event is raised after the state change, so handlers already see Modified.
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises the event without touching the tracker state.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The event is implemented explicitly, so subscribers reach it through the
		/// INotifyPropertyChanged interface, as WPF binding does.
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

		/// <summary>
		/// The backing delegate is null when no handler is attached, which is why it is checked
		/// before each invocation.
		/// </summary>
		private event PropertyChangedEventHandler _propertyChanged;

		#endregion

		#region ChangeTracking
	
		#region ObjectChangeTracker
	
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Creates the tracker on first access and hooks HandleObjectStateChanging, so the
				// getter never returns null, even after null was assigned.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
					
				}
				return _changeTracker;
			}
			set
			{
				// Unhooks the old tracker before hooking the new one. A replaced tracker's state
				// changes then no longer reach this entity, and reassigning the same tracker
				// leaves a single subscription.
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
	
		#endregion
	
		#region Association Fixup
	
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Acts only when the new state is Deleted.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
	
		/// <summary>
		/// Its signature matches the tracker event, so it can be subscribed to another object's
		/// ObjectStateChanging; when that object goes to Deleted, this entity is marked deleted too
		/// through MarkAsDeleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted<ALL_SKU_INFO>();
			}
		}
		#endregion		
	
		#endregion

		#region Extension Methods
		
		#region Serialization
		
		/// <summary>
		/// The private setter means only this class sets the flag, while subclasses can read
		/// whether a deserialization pass is under way.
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
			// Tracking starts only after every member has been filled in. From then on the
			// key-part setters enforce their rule and the editable ones record original values.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#endregion

		#endregion

		#region Navigation property clearing

		/// <summary>
		/// Empty because this class declares no navigation properties; it is virtual so a subclass
		/// can clear its own on delete.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
		}

	#endregion
		#region Helper Members
		public override int GetHashCode()
		{
			// The hash comes from object identity, not from the key properties.
			return base.GetHashCode();
		}
		public void Validate()
		{
		}
		public override string ToString()
		{
			// Shows only ID_SKU, not the whole key, so rows that share that value print the same.
			return ID_SKU.ToString();
		}
		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			// Returns null rather than an empty list, so callers must handle null.
			return null;
		}

		public override bool Equals(object o)
		{
			// Equality is delegated to the IsEntityEqual extension.
			return this.IsEntityEqual(o);
		}
		
		/// <summary>
		/// Forwards to ID, so reading the auditable ID through the interface throws as well.
		/// </summary>
		long ISTAuditableEntity.ID { get { return ID; } }
		
		/// <summary>
		/// No row version is exposed.
		/// </summary>
		byte[] ISTAuditableEntity.RowVersion { get { return null; } }

		/// <summary>
		/// These audit values exist only in memory: without DataMember they are not serialized, and
		/// as explicit implementations they are reachable only through ISTAuditableEntity.
		/// </summary>
		long ISTAuditableEntity.UsrCreacion { get; set; }

		long? ISTAuditableEntity.UsrModificacion { get; set; }
		DateTime ISTAuditableEntity.FechaCreacion { get; set; }

		DateTime? ISTAuditableEntity.FechaModificacion { get; set; }


		#endregion

	}
}
