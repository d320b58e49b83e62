/*
 * Holds nullable quantity and amount values, a date range, a foreign key to Usuario, audit fields,
 * six extra data slots and a row version, and tracks its own changes. Each scalar setter passes
 * the old value to the ChangeTracker before assigning, then calls OnPropertyChanged, which moves
 * the state to Modified unless it is Added or Deleted. The Usuario reference and the IDUsuario key
 * are kept in step by FixupUsuario, which also moves this object between Usuario.Objetivos
 * collections. While deserializing, IsDeserializing turns that fixup off, and tracking is switched
 * on once deserialization ends.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using MileLio.Commons.Interfaces;
using MileLio.Commons;

namespace MileLio.Entities
{
	[DataContract(IsReference = true)]
	[KnownType(typeof(Usuario))]
	public partial class ObjetivoUsuario : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{
		#region Primitive Properties

		/// <summary>
		/// The empty private setter throws away any value written to ID, so the key can only change
		/// through IDObjetivoUsuario.
		/// </summary>
		[DataMember]
		public long ID { get { return _iDObjetivoUsuario; } private set { } }
		[DataMember]
		public static string StaticIDPropertyName { get { return "IDObjetivoUsuario"; } }
		/// <summary>
		/// Returns the key's name as a literal, so it has to be edited by hand if IDObjetivoUsuario
		/// is renamed.
		/// </summary>
		[DataMember]
		public string IDPropertyName { get { return "IDObjetivoUsuario"; } private set { } }
		[DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } }
		[DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }

		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public long IDObjetivoUsuario
		{
			get
			{
				return _iDObjetivoUsuario;
			}
			set
			{
				// Assigning the same value does nothing, so the entity is not marked Modified.
				if (_iDObjetivoUsuario != value)
				{
					// Once tracking is on, the key can change only in the Added state. For
					// example, a tracked Unchanged entity with key 5 set to 6 throws. Unlike the
					// other setters, no original value is recorded for the key.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDObjetivoUsuario' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_iDObjetivoUsuario = value;
					OnPropertyChanged("IDObjetivoUsuario");
				}
			}
		}
		private long _iDObjetivoUsuario;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public double? ObjetivoCantidad
		{
			get
			{
				return _objetivoCantidad;
			}
			set
			{
				if (_objetivoCantidad != value)
				{
					// The value is handed to RecordOriginalValue before the field is overwritten,
					// so the tracker receives the value held before this assignment.
					ChangeTracker.RecordOriginalValue("ObjetivoCantidad", _objetivoCantidad);
					_objetivoCantidad = value;
					OnPropertyChanged("ObjetivoCantidad");
				}
			}
		}
		private double? _objetivoCantidad;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public decimal? ObjetivoMonto
		{
			get
			{
				return _objetivoMonto;
			}
			set
			{
				if (_objetivoMonto != value)
				{
					ChangeTracker.RecordOriginalValue("ObjetivoMonto", _objetivoMonto);
					_objetivoMonto = value;
					OnPropertyChanged("ObjetivoMonto");
				}
			}
		}
		private decimal? _objetivoMonto;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public DateTime PeriodoDesde
		{
			get
			{
				return _periodoDesde;
			}
			set
			{
				if (_periodoDesde != value)
				{
					ChangeTracker.RecordOriginalValue("PeriodoDesde", _periodoDesde);
					_periodoDesde = value;
					OnPropertyChanged("PeriodoDesde");
				}
			}
		}
		private DateTime _periodoDesde;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public DateTime PeriodoHasta
		{
			get
			{
				return _periodoHasta;
			}
			set
			{
				if (_periodoHasta != value)
				{
					ChangeTracker.RecordOriginalValue("PeriodoHasta", _periodoHasta);
					_periodoHasta = value;
					OnPropertyChanged("PeriodoHasta");
				}
			}
		}
		private DateTime _periodoHasta;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public long IDUsuario
		{
			get
			{
				return _iDUsuario;
			}
			set
			{
				if (_iDUsuario != value)
				{
					ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
					// While deserializing, Usuario and IDUsuario can arrive in any order, so the
					// mismatch check is skipped to keep an already read Usuario.
					if (!IsDeserializing)
					{
						// A key that disagrees with the loaded Usuario detaches it. With
						// Usuario.IDUsuario 3 and a new value of 7, Usuario becomes null, and its
						// setter removes this object from that user's Objetivos.
						if (Usuario != null && Usuario.IDUsuario != value)
						{
							Usuario = null;
						}
					}
					_iDUsuario = value;
					OnPropertyChanged("IDUsuario");
				}
			}
		}
		private long _iDUsuario;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public long UsrCreacion
		{
			get
			{
				return _usrCreacion;
			}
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
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public DateTime FechaCreacion
		{
			get
			{
				return _fechaCreacion;
			}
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
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public long? UsrModificacion
		{
			get
			{
				return _usrModificacion;
			}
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


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public DateTime? FechaModificacion
		{
			get
			{
				return _fechaModificacion;
			}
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


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public double? Dato1
		{
			get
			{
				return _dato1;
			}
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
		private double? _dato1;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public double? Dato2
		{
			get
			{
				return _dato2;
			}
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
		private double? _dato2;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public double? Dato3
		{
			get
			{
				return _dato3;
			}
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
		private double? _dato3;


		/// <summary>
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public string Dato4
		{
			get
			{
				return _dato4;
			}
			set
			{
				// Strings compare by value, so setting equal text does not record a change.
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
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public string Dato5
		{
			get
			{
				return _dato5;
			}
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
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public string Dato6
		{
			get
			{
				return _dato6;
			}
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
		/// No documentation is available for this property.
		/// </summary>
		[DataMember]
		public byte[] RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				// Byte arrays compare by reference, so a new array with the same contents still
				// records a change and marks the entity Modified.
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
		public Usuario Usuario
		{
			get
			{
				return _usuario;
			}
			set
			{
				// Navigation values compare by reference, not by key.
				if (!ReferenceEquals(_usuario, value))
				{
					// With ManualPropertySet on, only the field is assigned: there is no fixup, no
					// event and no original value.
					var previousValue = ChangeTracker.ManualPropertySet ? null : _usuario;
					_usuario = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUsuario(previousValue);
						OnNavigationPropertyChanged("Usuario");
					}
				}
			}
		}
		private Usuario _usuario;

		#endregion
		#region ChangeTracking

		#region INotifyPropertyChanged Members

		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted are kept; any other state becomes Modified. For example, Unchanged
			// becomes Modified and Added stays Added.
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
		/// Navigation changes leave State alone; their original value is recorded in FixupUsuario
		/// instead.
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
		/// INotifyPropertyChanged interface.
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

		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			// Created on first use and subscribed to at once, so the getter never returns null.
			get
			{
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			// Moves the handler from the old tracker to the new one so it is never subscribed
			// twice. If null is assigned, the next get creates a fresh tracker.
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
		/// Moving into Deleted clears Usuario, and through fixup this removes the object from that
		/// user's Objetivos.
		/// </summary>
		void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{ 
				ClearNavigationProperties();
			}
		}
		
		/// <summary>
		/// Marks this entity deleted whenever the object raising the event moves into Deleted. Any
		/// other state change is ignored.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{ 
				this.MarkAsDeleted<ObjetivoUsuario>();
			}
		}
		protected bool IsDeserializing { get; private set; }

		/// <summary>
		/// Set before any member is read, so setters and fixup can tell deserialization apart from
		/// normal assignment.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// A deserialized object starts tracking at once, so the next property change is
			// recorded.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		protected virtual void ClearNavigationProperties()
		{
			Usuario = null;
		}

		#endregion
		#region Association Fixup

		/// <summary>
		/// Order matters here: leave the previous collection, join the new one, align the key, then
		/// record the original value for the tracker.
		/// </summary>
		private void FixupUsuario(Usuario previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
		
			// The Contains checks stop this object from being added twice or removed when it is
			// absent, which also ends the back-and-forth calls with the collection's own fixup.
			if (previousValue != null && previousValue.Objetivos.Contains(this))
			{
				previousValue.Objetivos.Remove(this);
			}
		
			if (Usuario != null)
			{
				if (!Usuario.Objetivos.Contains(this))
				{
					Usuario.Objetivos.Add(this);
				}
				// Aligns the foreign key with the reference. With Usuario.IDUsuario 9 and
				// IDUsuario 4, the key becomes 9. That records 4 as the original value, and
				// because the IDs now match, the IDUsuario setter leaves Usuario in place.
				if (IDUsuario != Usuario.IDUsuario)
				{
					IDUsuario = Usuario.IDUsuario;
				}
		    }

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// Going back to the recorded original cancels the change. Setting A then B records
				// A; setting A again removes the entry.
				if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
					&& (ChangeTracker.OriginalValues["Usuario"] == Usuario))
				{
					ChangeTracker.OriginalValues.Remove("Usuario");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Usuario", previousValue);
				}
				// The new related entity starts tracking too, so its own changes are recorded.
				if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
				{
					Usuario.StartTracking();
				}
			}
		}

		#endregion

		public override int GetHashCode()
		{
			// A positive key is used as the hash, truncated by the cast when it is above
			// int.MaxValue. Before a key is assigned, the object's default hash is used, so the
			// hash differs before and after a positive ID is set.
			if (this.ID > 0) return (int)this.ID;

			return base.GetHashCode();
		}

	}
}
