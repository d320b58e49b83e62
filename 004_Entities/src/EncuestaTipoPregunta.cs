/*
 * Holds one row of a question-type table as a self-tracking entity that records its own changes
 * for later persistence. Each scalar setter stores the old value in the lazily created
 * ObjectChangeTracker and calls OnPropertyChanged, which moves an unchanged entity to Modified and
 * notifies listeners. The Respuestas and Preguntas collections are created on first read and wired
 * to fixup handlers that set each child's TipoPregunta back-reference and record additions and
 * removals while tracking is on. When the entity is marked Deleted, both collections are cleared,
 * and each answer's HandleCascadeDelete is subscribed to this entity's state changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Entities;

namespace MileLio.Entities
{
	#region EncuestaTipoPregunta
	
	/// <summary>
	/// This class is the entity that represents the [dbo].[EncuestaTipoPregunta] table in the database. 
	/// </summary>
	[DataContract(IsReference=true)]
	[KnownType(typeof(EncuestaPregRespuesta))]
	[KnownType(typeof(EncuestaPregunta))]
	public class EncuestaTipoPregunta: 
		IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{
	
		#region Member Variables
		/// <summary>
		/// Key backing field; the IDEncTipoPregunta setter refuses changes to it once the entity is
		/// tracked and not in the Added state.
		/// </summary>
		private long _iDEncTipoPregunta = default(long);
		
		private string _tipo = default(string);
		
		private long _usrCreacion = default(long);
		
		private long? _usrModificacion = default(long?);
		
		private DateTime? _fechaModificacion = default(DateTime?);
		
		/// <summary>
		/// The RowVersion setter compares arrays by reference, so assigning a new array with
		/// identical bytes still records an original value and raises a change.
		/// </summary>
		private byte[] _rowVersion = default(byte[]);
		
		private DateTime _fechaCreacion = default(DateTime);
		
		private TrackableCollection<EncuestaPregRespuesta> _respuestas;

		private TrackableCollection<EncuestaPregunta> _preguntas;
				
		#endregion
		
		/// <summary>
		/// This is the ID property.
		/// </summary>
		[DataMember]		
		public long ID {
			// Mirrors the key; the empty private setter lets the serializer assign the member, but
			// the incoming value is discarded and ID always reflects IDEncTipoPregunta.
			get { return IDEncTipoPregunta; }
			private set { }
		}
		
		/// <summary>
		/// Static IDPropertyName.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName
		{
			// Must match the key property's name exactly, since it is returned as a string rather
			// than derived from the property.
			get { return "IDEncTipoPregunta"; }
		}

		/// <summary>
		/// string IDPropertyName.
		/// </summary>
		[DataMember]
		public string IDPropertyName
		{
			get { return "IDEncTipoPregunta"; }
			private set { }
		}

		/// <summary>
		/// Static HasOnePropertyID.
		/// </summary>
		[DataMember]
		public static bool StaticHasOnePropertyID
		{
			// Always true, reporting a single-column key.
			get { return true; }
		}

		/// <summary>
		/// Has one ID column.
		/// </summary>
		[DataMember]
		public bool HasOnePropertyID
		{
			get { return true; }
			private set { }
		}
		
		
		#region Primitive Properties
		
		/// <summary>
		/// Gets ot sets the IDEncTipoPregunta member variable.
		/// </summary>
		[DataMember]
		public long IDEncTipoPregunta
		{
			get { return _iDEncTipoPregunta; }
			set
			{
				if (_iDEncTipoPregunta != value)
				{
					// For example, an entity in the Unchanged state that is being tracked throws
					// here when its key goes from 5 to 6; with tracking off, or while Added, the
					// change is accepted.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDEncTipoPregunta' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					
					_iDEncTipoPregunta = value;
					OnPropertyChanged("IDEncTipoPregunta");
				}
			}
		}
		
		/// <summary>
		/// Gets ot sets the Tipo member variable.
		/// </summary>
		[DataMember]
		public string Tipo
		{
			get { return _tipo; }
			set
			{
				if (_tipo != value) 
				{
					// The old value is recorded before it is overwritten, so the tracker keeps the
					// pre-change value; assigning the current value skips both the record and the
					// notification.
					ChangeTracker.RecordOriginalValue("Tipo", _tipo);
					_tipo = value;
					OnPropertyChanged("Tipo");
				}
			}
		}
		
		/// <summary>
		/// Gets ot sets the UsrCreacion member variable.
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
		
		/// <summary>
		/// Gets ot sets the UsrModificacion member variable.
		/// </summary>
		[DataMember]
		public long? UsrModificacion
		{
			get { return _usrModificacion; }
			set
			{
				// Lifted nullable comparison: null to null counts as no change, while null to 3
				// does.
				if (_usrModificacion != value) 
				{
					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
					_usrModificacion = value;
					OnPropertyChanged("UsrModificacion");
				}
			}
		}
		
		/// <summary>
		/// Gets ot sets the FechaModificacion member variable.
		/// </summary>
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
		
		/// <summary>
		/// Gets ot sets the RowVersion member variable.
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
		
		/// <summary>
		/// Gets ot sets the FechaCreacion member variable.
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
		
		#endregion Primitive Properties
		
		#region Navigation Properties
		
		/// <summary>
		/// Gets the Respuestas property.
		/// </summary>
		[DataMember]
		public TrackableCollection<EncuestaPregRespuesta> Respuestas
		{
			get
			{
				// Created on first read and subscribed to FixupRespuestas, so every later Add or
				// Remove passes through the fixup.
				if (_respuestas == null)
				{
					_respuestas = new TrackableCollection<EncuestaPregRespuesta>();
					_respuestas.CollectionChanged += FixupRespuestas;
				}
				return _respuestas;
			}
			set
			{
				if (!ReferenceEquals(_respuestas, value))
				{
					// Replacing the whole collection is allowed only when tracking is off or
					// ManualPropertySet is true; otherwise the collection must be edited in place.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
	
					// Unhooks the outgoing collection and its items, so answers in the replaced
					// collection are no longer cascade-deleted with this entity.
					if (_respuestas != null)
					{
						_respuestas.CollectionChanged -= FixupRespuestas;
						foreach (EncuestaPregRespuesta item in _respuestas)
						{
							// Copies the loop variable before using its method as the handler.
							EncuestaPregRespuesta localItem = item;
							ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
						}
					}
					_respuestas = value;
					if (_respuestas != null)
					{
						_respuestas.CollectionChanged += FixupRespuestas;
						foreach (EncuestaPregRespuesta item in _respuestas)
						{
							EncuestaPregRespuesta localItem = item;
							ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
						}
					}
					// Uses OnNavigationPropertyChanged, which notifies without setting the
					// Modified state.
					if (ChangeTracker.ManualPropertySet == false) 
						OnNavigationPropertyChanged("Respuestas");
				}
			}
		}
		
		/// <summary>
		/// Gets the Preguntas property.
		/// </summary>
		[DataMember]
		public TrackableCollection<EncuestaPregunta> Preguntas
		{
			get
			{
				if (_preguntas == null)
				{
					_preguntas = new TrackableCollection<EncuestaPregunta>();
					_preguntas.CollectionChanged += FixupPreguntas;
				}
				return _preguntas;
			}
			set
			{
				if (!ReferenceEquals(_preguntas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
	
					// Unlike Respuestas, no cascade-delete handlers are moved here, because
					// FixupPreguntas never subscribes any.
					if (_preguntas != null)
					{
						_preguntas.CollectionChanged -= FixupPreguntas;
					}
					_preguntas = value;
					if (_preguntas != null)
					{
						_preguntas.CollectionChanged += FixupPreguntas;
					}
					if (ChangeTracker.ManualPropertySet == false) 
						OnNavigationPropertyChanged("Preguntas");
				}
			}
		}
		
		#endregion Navigation Properties
		
		#region ChangeTracking
	
		#region ObjectState

		/// <summary>
		/// Called when property changed.
		/// </summary>
		#region Property changed events
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Added and Deleted states are kept as they are; any other state becomes Modified.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}

			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Observable pattern implementation
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add	
			{
				// Explicit interface event, so listeners attach through INotifyPropertyChanged;
				// the combined delegate is stored in _propertyChanged.
				_propertyChanged = (PropertyChangedEventHandler)
				System.Delegate.Combine(_propertyChanged, value);
			}
			
			remove
			{
				_propertyChanged = (PropertyChangedEventHandler)
				System.Delegate.Remove(_propertyChanged, value);
			}
		}
		#endregion
		
		private event PropertyChangedEventHandler _propertyChanged;
		#endregion ObjectState
		
		#region Change Tracking
		
		/// <summary>
		///  ChangeTracking Object.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					// Created lazily so every property setter can reach a tracker; subscribing
					// here makes deletion clear the navigation collections.
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				
				return _changeTracker;
			}
			set
			{
				// Unsubscribes from the replaced tracker so its later state changes no longer
				// clear this entity's collections.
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
		private ObjectChangeTracker _changeTracker = null;
		
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				// Clearing the collections runs the fixups' removal paths, which detach the
				// children's back-references.
				ClearNavigationProperties();
			}
		}
		
		/// <summary>
		/// Meant to be subscribed to another object's ObjectStateChanging; when that object moves
		/// to Deleted, this entity is marked deleted as well.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted) {
			ObjectWithChangeTrackerExtensions.MarkAsDeleted(this);
		}
		}
		#endregion ChangeTracking
		
		#region Serialization Handling
		
		/// <summary>
		///  Tracks whether an object is being deserialized.
		/// </summary>
		protected bool IsDeserializing { get; private set; }
		#region IDeserializationCallback Members

		/// <summary>
		/// 	Sets IsDeserializing to true on the object's Context prior 
		/// 	to deserialization of the object and its properties.
		/// </summary>
		/// <param name="context"></param>
		[OnDeserializing()]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// Set while the serializer fills members, so the fixup handlers ignore collection
			// changes made during deserialization.
			IsDeserializing = true;
		}

		/// <summary>
		/// 	Sets IsDeserializing to false on the context after deserialization
		/// 	is finished.
		/// </summary>
		/// <param name="context"></param>
		[OnDeserialized()]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			// A deserialized entity starts tracking immediately, so edits made after it arrives
			// are recorded.
			ChangeTracker.ChangeTrackingEnabled = true;
		}


		protected virtual void ClearNavigationProperties()
		{
			// The getters create empty collections if none exist yet, so this never meets a null
			// collection.
			Respuestas.Clear();
			Preguntas.Clear();
		}
		
		
		#endregion
		#endregion 
		
		#region Association Fixup
		
		private void FixupRespuestas(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Returns early so that filling collections during deserialization neither records
			// additions nor rewrites back-references.
			if (IsDeserializing)
			{
				return;
			}
			
			if (e.NewItems != null)
			{
				foreach (EncuestaPregRespuesta item in e.NewItems)
				{ 
					// Points the added answer back at this entity, keeping both sides of the
					// association consistent.
					item.TipoPregunta = this;
					
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						// A child that is added while this entity is tracked starts tracking too,
						// so its own edits are recorded.
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
					
						ChangeTracker.RecordAdditionToCollectionProperties("Respuestas", item);
					}
					// Subscribed whether or not tracking is enabled, so removed answers must be
					// unsubscribed in the OldItems branch.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (EncuestaPregRespuesta item in e.OldItems)
				{ 
					// The back-reference is cleared only if it still points here; an item already
					// moved to another parent keeps its new parent.
					if (ReferenceEquals(item.TipoPregunta, this))
					{
						item.TipoPregunta = null; 
					}
						
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Respuestas", item);
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}
		private void FixupPreguntas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
			
			if (e.NewItems != null)
			{
				foreach (EncuestaPregunta item in e.NewItems)
				{ 
					// Same back-reference fixup as for answers, but questions get no
					// cascade-delete subscription.
					item.TipoPregunta = this;
					
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
					
						ChangeTracker.RecordAdditionToCollectionProperties("Preguntas", item);
					}
				}
			}
			
			if (e.OldItems != null)
			{
				foreach (EncuestaPregunta item in e.OldItems)
				{ 
					if (ReferenceEquals(item.TipoPregunta, this))
					{
						item.TipoPregunta = null; 
					}
						
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Preguntas", item);
					}
				}
			}
		}
		#endregion
	
		#endregion ChangeTracking
		
		/// <summary>
		/// Leaves every field at its default; the change tracker is created on first access.
		/// </summary>
		public EncuestaTipoPregunta()
		{
		}

		public override int GetHashCode()
		{
			// Uses the key when it is positive, for example ID 7 gives 7; the unchecked cast keeps
			// the low 32 bits, so 4294967297 gives 1. An unsaved entity with ID 0 falls back to
			// the reference-based hash.
			if (ID > 0) return (int)ID;
			return base.GetHashCode();
		}
	}
	#endregion EncuestaTipoPregunta
}
