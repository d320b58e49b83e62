/*
 * Defines a serializable campaign entity with self-tracking change support: each property setter
 * records the old value on an ObjectChangeTracker, raises PropertyChanged and moves the tracker to
 * Modified, while a lazily created Mailings collection keeps each Mailing's back-reference and the
 * tracker's collection records in step. Deserialization callbacks pause that fixup while the graph
 * is rebuilt and switch tracking on afterwards. Moving to the Deleted state empties Mailings, and
 * a cascade handler lets another tracker's deletion mark this object deleted too.
 */
namespace MileLio.Entities{
	using System;
	using System.Data.SqlClient;
	using MileLio.Commons;
	using MileLio.Commons.Interfaces;
	using System.ComponentModel;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Collections.Specialized;
	using System.Runtime.Serialization;

	
	/// <summary>
	/// IsReference preserves object identity when serializing, so a Mailing that points back to
	/// this campaign is written once rather than looping; KnownType lets Mailing instances in the
	/// collection be resolved.
	/// </summary>
	[DataContract(IsReference=true)]
	[ KnownType(typeof(Mailing)) ] 
	public class CampanaPublicitaria : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity {
		#region Primitive Properties
		
		/// <summary>
		/// Reads the same backing field as IDCampanaPublicitaria; the private setter discards
		/// whatever it is given, so the key only ever changes through IDCampanaPublicitaria.
		/// </summary>
		[DataMember]
		public long ID {
			get { return _iDCampanaPublicitaria; }
			private set { }
		}
		
		[DataMember]
		public static string StaticIDPropertyName { 
			get { return "IDCampanaPublicitaria"; }
		}
		
		/// <summary>
		/// Name of the key property, returned as a string so callers can address the key
		/// generically; the empty private setter ignores incoming values.
		/// </summary>
		[DataMember]
		public string IDPropertyName { 
			get { return "IDCampanaPublicitaria"; }
			private set { }
		}
		
		[DataMember]
		public static bool StaticHasOnePropertyID { 
			get { return true; }
		}
		
		/// <summary>
		/// Reports a single-column key; like IDPropertyName, the value is fixed and writes are
		/// ignored.
		/// </summary>
		[DataMember]
		public bool HasOnePropertyID { 
			get { return true; }
			private set { }
		}
		
		[DataMember]
		public  long  IDCampanaPublicitaria
		{
			get { return _iDCampanaPublicitaria; }
			set
			{
				if (_iDCampanaPublicitaria != value)
				{
					// The key may be changed freely when tracking is off, or while the object is
					// still Added; any other tracked state throws. Unlike the other setters, no
					// original value is recorded for the key.
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (ChangeTracker.State != ObjectState.Added)
						{
							throw new InvalidOperationException(@"The property 'IDCampanaPublicitaria' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
						}
					}
					_iDCampanaPublicitaria =  value;
					OnPropertyChanged("IDCampanaPublicitaria");
				}
			}
		}
		private long _iDCampanaPublicitaria;	
		
		[DataMember]
		public  string  Nombre
		{
			get { return _nombre; }
			set
			{
				if (_nombre != value)
				{
					// The old value is recorded before overwriting so the tracker keeps what the
					// property held before the edit; the same pattern repeats in every scalar
					// setter below.
					ChangeTracker.RecordOriginalValue("Nombre", _nombre);
					_nombre =  value;
					OnPropertyChanged("Nombre");
				}
			}
		}
		private string _nombre;	
		
		[DataMember]
		public  string  Descripcion
		{
			get { return _descripcion; }
			set
			{
				if (_descripcion != value)
				{
					ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
					_descripcion =  value;
					OnPropertyChanged("Descripcion");
				}
			}
		}
		private string _descripcion;	
		
		[DataMember]
		public  DateTime  Fecha
		{
			get { return _fecha; }
			set
			{
				if (_fecha != value)
				{
					ChangeTracker.RecordOriginalValue("Fecha", _fecha);
					_fecha =  value;
					OnPropertyChanged("Fecha");
				}
			}
		}
		private DateTime _fecha;	
		
		[DataMember]
		public  long  UsrCreacion
		{
			get { return _usrCreacion; }
			set
			{
				if (_usrCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
					_usrCreacion =  value;
					OnPropertyChanged("UsrCreacion");
				}
			}
		}
		private long _usrCreacion;	
		
		[DataMember]
		public  DateTime  FechaCreacion
		{
			get { return _fechaCreacion; }
			set
			{
				if (_fechaCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
					_fechaCreacion =  value;
					OnPropertyChanged("FechaCreacion");
				}
			}
		}
		private DateTime _fechaCreacion;	
		
		[DataMember]
		public  Nullable<long>  UsrModificacion
		{
			get { return _usrModificacion; }
			set
			{
				if (_usrModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
					_usrModificacion =  value;
					OnPropertyChanged("UsrModificacion");
				}
			}
		}
		private Nullable<long> _usrModificacion;	
		
		[DataMember]
		public  Nullable<DateTime>  FechaModificacion
		{
			get { return _fechaModificacion; }
			set
			{
				if (_fechaModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
					_fechaModificacion =  value;
					OnPropertyChanged("FechaModificacion");
				}
			}
		}
		private Nullable<DateTime> _fechaModificacion;	
		
		[DataMember]
		public  Nullable<double>  Dato1
		{
			get { return _dato1; }
			set
			{
				if (_dato1 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato1", _dato1);
					_dato1 =  value;
					OnPropertyChanged("Dato1");
				}
			}
		}
		private Nullable<double> _dato1;	
		
		[DataMember]
		public  Nullable<double>  Dato2
		{
			get { return _dato2; }
			set
			{
				if (_dato2 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato2", _dato2);
					_dato2 =  value;
					OnPropertyChanged("Dato2");
				}
			}
		}
		private Nullable<double> _dato2;	
		
		[DataMember]
		public  Nullable<double>  Dato3
		{
			get { return _dato3; }
			set
			{
				if (_dato3 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato3", _dato3);
					_dato3 =  value;
					OnPropertyChanged("Dato3");
				}
			}
		}
		private Nullable<double> _dato3;	
		
		[DataMember]
		public  string  Dato4
		{
			get { return _dato4; }
			set
			{
				if (_dato4 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato4", _dato4);
					_dato4 =  value;
					OnPropertyChanged("Dato4");
				}
			}
		}
		private string _dato4;	
		
		[DataMember]
		public  string  Dato5
		{
			get { return _dato5; }
			set
			{
				if (_dato5 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato5", _dato5);
					_dato5 =  value;
					OnPropertyChanged("Dato5");
				}
			}
		}
		private string _dato5;	
		
		[DataMember]
		public  string  Dato6
		{
			get { return _dato6; }
			set
			{
				if (_dato6 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato6", _dato6);
					_dato6 =  value;
					OnPropertyChanged("Dato6");
				}
			}
		}
		private string _dato6;	
		
		[DataMember]
		public  byte []  RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// For a byte array this compares references, so assigning a new array with
				// identical contents still counts as a change and is recorded.
				if (_rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion =  value;
					OnPropertyChanged("RowVersion");
				}
			}
		}
		private byte [] _rowVersion;	
		
		[DataMember]
		public  bool  Borrado
		{
			get { return _borrado; }
			set
			{
				if (_borrado != value)
				{
					ChangeTracker.RecordOriginalValue("Borrado", _borrado);
					_borrado =  value;
					OnPropertyChanged("Borrado");
				}
			}
		}
		private bool _borrado;
		#endregion		
		#region Navigation Properties
		
		[DataMember]
		public  TrackableCollection<Mailing> Mailings
		{
			get
			{
				// Created on first read and subscribed to FixupMailings, so callers never see null
				// and every add or remove goes through the fixup handler.
				if (_mailings == null)
				{
					_mailings = new TrackableCollection<Mailing>();
					_mailings.CollectionChanged += FixupMailings;
				}
				return _mailings;
			}
			set
			{
				if (!object.ReferenceEquals(_mailings, value))
				{
					// Replacing the whole collection is refused while tracking is on, unless the
					// tracker's ManualPropertySet flag is raised.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					// The handler is moved from the old collection to the new one so that edits to
					// a discarded collection no longer touch this object.
					if (_mailings != null)
					{
						_mailings.CollectionChanged -= FixupMailings;
					}
					_mailings = value;
					if (_mailings != null)
					{
						_mailings.CollectionChanged += FixupMailings;
					}
					// Under ManualPropertySet no change notification is raised.
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Mailings");
				}
			}
		}
		private TrackableCollection<Mailing> _mailings;
    	#endregion
    	#region ChangeTracking
    
     	#region INotifyPropertyChanged Members	
    	protected virtual void OnPropertyChanged(String propertyName)
        {
    		// Added and Deleted are kept as they are; any other state becomes Modified. For
    		// example an Unchanged object whose Nombre is edited ends up Modified, while a newly
    		// Added one stays Added. Reading ChangeTracker here creates the tracker if it did not
    		// exist yet.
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
    	/// Unlike OnPropertyChanged, this only notifies listeners and leaves the tracker's state
    	/// untouched.
    	/// </summary>
    	protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
    		if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
        }
    
    	/// <summary>
    	/// Implemented explicitly over a private event, so subscribers must go through the
    	/// INotifyPropertyChanged interface.
    	/// </summary>
    	event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged{ add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
    	private event PropertyChangedEventHandler _propertyChanged;
    
    	#endregion
    	#region ChangeTracker
    	[DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily and wired to HandleObjectStateChanging, so state-change handling
                // is in place whichever way the tracker is first reached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // On replacement the handler is detached from the old tracker and attached to the
                // new one, so only the current tracker can trigger navigation clearing.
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
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted acts: the campaign's Mailings are emptied so it no
            // longer holds its children.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
    	/// <summary>
    	/// Meant to be attached to another object's ObjectStateChanging event: when that sender
    	/// moves to Deleted, this object is marked deleted as well.
    	/// </summary>
    	internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    	{
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
	
    	#region Deserialization Methods
        /// <summary>
        /// This method is called during the object graph deserialization process.
        /// The ChangeTracker is not set to start tracking at this point
        /// </summary>
    	[OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
    	{
    		// While this flag is set, FixupMailings returns early, so items restored into the
    		// collection keep the back-references and tracker state they were serialized with.
    		IsDeserializing = true;
    	}
    
    	[OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
    		IsDeserializing = false;
    		// Tracking starts only after the whole graph is rebuilt, so restoring properties does
    		// not itself record changes.
    		ChangeTracker.ChangeTrackingEnabled = true;
        }
    
    	protected bool IsDeserializing {get; private set;}
    	#endregion
    
        /// <summary>
        /// This method clears the navigation properties of the CampanaPublicitaria object.
        /// </summary>
    	protected virtual void ClearNavigationProperties()
    	{
    		// Goes through the collection so that its change handler runs for whatever items the
    		// collection reports as removed.
    		Mailings.Clear();
    	}
    
    	#region Association Fixup
    	
    	private void FixupMailings(object sender, NotifyCollectionChangedEventArgs e)
    	{
      	    if (IsDeserializing)
      	    {
      	    	return;
      	    }
            
    		if (e.NewItems != null)
    		{
                // Each added Mailing is pointed back at this campaign; with tracking on, a child
                // that is not yet tracking is started, and the addition is recorded under the
                // "Mailings" key.
                foreach (Mailing item in e.NewItems)
                {
                    item.CampanaPublicitaria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                    	if (item.ChangeTracker.ChangeTrackingEnabled == false)
                    	{
                    		item.StartTracking(); // Sets ChangeTracking on child collection
                    	}
                    	ChangeTracker.RecordAdditionToCollectionProperties("Mailings", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Mailing item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already reassigned to another campaign keeps its new parent.
                    if (ReferenceEquals(item.CampanaPublicitaria, this))
                    {
                        item.CampanaPublicitaria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       	// Removals are recorded only while tracking is on.
                       	ChangeTracker.RecordRemovalFromCollectionProperties("Mailings", item);
                    }
                }
            }
        }

    	#endregion
    
    	#endregion
		#region Extension Methods
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			// A positive ID is used as the hash, truncated to int in an unchecked context: ID 42
			// hashes to 42, while ID 4294967297 keeps its low 32 bits and hashes to 1. Zero or
			// negative IDs fall back to the default object hash.
			if (ID > 0) return (int)ID; else return base.GetHashCode();
		}		

		#endregion
														}
}
