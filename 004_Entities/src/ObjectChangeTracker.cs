/*
 * Records how one entity has changed since its changes were last accepted: its state, the first
 * old value of each changed property, and the items added to or removed from its collection
 * properties. Changes are recorded only while change tracking is enabled. Tracking starts off and
 * is switched on by AcceptChanges, which also resets the state to Unchanged and empties the three
 * change records. The State setter takes writes only while tracking is enabled or while a
 * data-contract deserialization is in progress, and it raises ObjectStateChanging before the value
 * is stored. Addition and removal records cancel each other, so adding and then removing the same
 * item leaves no trace.
 */
using System.Runtime.Serialization;
using System;
using MileLio;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so a tracker referenced several
    /// times in a graph is written once and restored as one shared instance.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ObjectChangeTracker
    {
        #region Private Fields

		/// <summary>
		/// True only between the OnDeserializing and OnDeserialized callbacks. During that window
		/// the State setter accepts the serialized value whether or not tracking is enabled.
		/// </summary>
		private bool _isDeserializing;
        /// <summary>
        /// This flag is not a DataMember, so it is not restored by deserialization. Tracking must
        /// be switched on again, for example by AcceptChanges, before changes are recorded.
        /// </summary>
        private bool _changeTrackingEnabled=false;

        /// <summary>
        /// New trackers start as Added, and RecordOriginalValue stores nothing while the state is
        /// Added.
        /// </summary>
        private ObjectState _objectState = ObjectState.Added;
        /// <summary>
        /// This field has no initializer, so the OriginalValues getter is where the dictionary is
        /// created. _extendedProperties works the same way through ExtendedProperties.
        /// </summary>
        private OriginalValuesDictionary _originalValues;
		private ObjectsAddedToCollectionProperties _objectsAddedToCollections=new ObjectsAddedToCollectionProperties();
        private ObjectsRemovedFromCollectionProperties _objectsRemovedFromCollections=new ObjectsRemovedFromCollectionProperties();

        private ExtendedPropertiesDictionary _extendedProperties;

        #endregion

        #region Events

        /// <summary>
        /// Event that notifies when the chage tracker's Object State is about to change
        /// State property is not changed still
        /// </summary>
        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        /// <summary>
        /// Called when [object state changing].
        /// </summary>
        /// <param name="newState">The new state.</param>
        protected virtual void OnObjectStateChanging(ObjectState newState)
        {
            if(ObjectStateChanging!=null)
            {
                // Handlers run before the field changes, so they read the old State from the
                // tracker and the new state from the event arguments.
                ObjectStateChanging(this, new ObjectStateChangingEventArgs {NewState=newState});
            }
        }

        #endregion Events

        #region Public Properties
		public bool Temp=false;
		private bool _manualPropertySet;

		public bool ManualPropertySet
		{
			get => _manualPropertySet;
			set => _manualPropertySet = value;
		}

        [DataMember]
        public ObjectState State
        {
            get
            {
                return this._objectState;
            }
            set
            {
                // Writes made while tracking is off and no deserialization is running are dropped
                // silently, with no event. The event is raised even when the new value equals the
                // current state.
                if (_isDeserializing || this.ChangeTrackingEnabled)
                {
                    this.OnObjectStateChanging(value);
                    this._objectState = value;
                }
            }
        }

        public bool ChangeTrackingEnabled
        {
            get
            {
                return this._changeTrackingEnabled;
            }
            set
            {
                this._changeTrackingEnabled = value;
            }
        }


        [DataMember]
        public ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionProperties
        {
            get
            {
                // Recreates the collection whenever the field is null, so callers of these getters
                // never receive null.
                if (this._objectsRemovedFromCollections == null)
                    this._objectsRemovedFromCollections = new ObjectsRemovedFromCollectionProperties();

                return _objectsRemovedFromCollections;
            }            
        }


        [DataMember]
        public OriginalValuesDictionary OriginalValues
        {
            get
            {
                if (this._originalValues == null)
                    this._originalValues = new OriginalValuesDictionary();

                return this._originalValues;
            }
        }

        [DataMember]
        public ExtendedPropertiesDictionary ExtendedProperties
        {
            get
            {
                if (this._extendedProperties == null)
                    this._extendedProperties = new ExtendedPropertiesDictionary();

                return this._extendedProperties;
            }
        }



        [DataMember]
		public ObjectsAddedToCollectionProperties ObjectsAddedToCollectionProperties
        {
            get
            {
                if (this._objectsAddedToCollections == null)
					this._objectsAddedToCollections = new ObjectsAddedToCollectionProperties();

				return _objectsAddedToCollections;
            }
        }
        #endregion Public Properties

        #region Serialization Methods

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
            // Opens the window in which State accepts assignments without tracking.
            // OnDeserializedMethod closes it again.
            _isDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			_isDeserializing = false;
		}
        #endregion Serialization Methods

        #region Methods

        public void AcceptChanges()
        {
            // The event fires before the records are cleared, so handlers can still inspect the
            // pending changes.
            this.OnObjectStateChanging(ObjectState.Unchanged);

            this.OriginalValues.Clear();
			this.ObjectsAddedToCollectionProperties.Clear();
            this.ObjectsRemovedFromCollectionProperties.Clear();

            // Tracking is enabled first, and the state field is then assigned directly rather than
            // through State, so no second ObjectStateChanging event is raised. ExtendedProperties
            // is not cleared.
            this.ChangeTrackingEnabled = true;
            this._objectState = ObjectState.Unchanged;
        }

        /// <summary>
        /// Keeps only the first value reported for each property. For edits A to B to C, the stored
        /// original is A until AcceptChanges clears it. Objects in the Added state get no
        /// originals.
        /// </summary>
        internal void RecordOriginalValue(string propertyName, object value)
        {
            if (this._changeTrackingEnabled 
                && this._objectState!=ObjectState.Added)
            {
                if (!this.OriginalValues.ContainsKey(propertyName))
                {
                    this.OriginalValues[propertyName] = value;
                }
            }
        }

		internal void RecordAdditionToCollectionProperties(string propertyName, object value)
        {
            if (this._changeTrackingEnabled)
            {
                #region Hay que ver si estamos en el contexto de un agregar/borrar/agregar
                // An item that was recorded as removed and is now added back cancels the removal
                // instead of being recorded as an addition. The property key is dropped once its
                // list is empty, so no empty entries remain. Example: remove X, then add X, leaves
                // neither record holding X.
                if (this.ObjectsRemovedFromCollectionProperties.ContainsKey(propertyName) &&
                    this.ObjectsRemovedFromCollectionProperties[propertyName].Contains(value))
                {
                    this.ObjectsRemovedFromCollectionProperties[propertyName].Remove(value);

                    if (this.ObjectsRemovedFromCollectionProperties[propertyName].Count == 0)
                    {
                        this.ObjectsRemovedFromCollectionProperties.Remove(propertyName);
                    }
                }
                else
                {
                    // Unlike the removal path, an addition is appended even if the same item is
                    // already listed.
                    if (!this.ObjectsAddedToCollectionProperties.ContainsKey(propertyName))
                    {
                        this.ObjectsAddedToCollectionProperties[propertyName] = new ObjectList();
                        this.ObjectsAddedToCollectionProperties[propertyName].Add(value);
                    }
                    else
                    {
                        this.ObjectsAddedToCollectionProperties[propertyName].Add(value);
                    }
                } 
                #endregion
            }
        }

		internal void RecordRemovalFromCollectionProperties(string propertyName, object value)
        {
            if (this._changeTrackingEnabled)
            {
				#region Hay que ver si estamos en el contexto de un borrar/agregar/borrar

				// Mirrors the addition case: removing an item that was recorded as added cancels
				// that addition, and an emptied list's key is removed.
				if (this.ObjectsAddedToCollectionProperties.ContainsKey(propertyName) && this.ObjectsAddedToCollectionProperties[propertyName].Contains(value))
                {
					this.ObjectsAddedToCollectionProperties[propertyName].Remove(value);

					if (this.ObjectsAddedToCollectionProperties[propertyName].Count == 0)
                    {
						this.ObjectsAddedToCollectionProperties.Remove(propertyName);
                    }
                }
                else
                {
                    if (!this.ObjectsRemovedFromCollectionProperties.ContainsKey(propertyName))
                    {
                        this.ObjectsRemovedFromCollectionProperties[propertyName] = new ObjectList();
                        this.ObjectsRemovedFromCollectionProperties[propertyName].Add(value);
                    }
                    else
                    {
                        // Repeated removals of the same item are stored only once.
                        if (!this.ObjectsRemovedFromCollectionProperties[propertyName].Contains(value))
                        {
                            this.ObjectsRemovedFromCollectionProperties[propertyName].Add(value);
                        }
                    }
                }
                #endregion
            }
        }


        #endregion Methods
    }

   
  
}
