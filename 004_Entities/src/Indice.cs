/*
 * Indice is an Entity Framework self-tracking entity holding a name, a description, audit fields,
 * six generic data slots, a row version and a collection of IndiceValor children. Every non-key
 * scalar setter skips writes of an equal value, records the old value in ChangeTracker and then
 * calls OnPropertyChanged, which moves an Unchanged or Modified entity to Modified and raises
 * PropertyChanged. The Valores collection is created on first read, and its CollectionChanged
 * events run FixupValores, which points each added child back at this Indice and records additions
 * and removals while tracking is on. Deserialization sets IsDeserializing to suppress that fix-up
 * and turns tracking on once it ends, and a move to Deleted empties Valores.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [KnownType(typeof(IndiceValor))]
    [DataContractAttribute(IsReference=true)]
    public class Indice : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {

        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDIndice, so the two always report the same key;
        /// GetHashCode reads the key through ID.
        /// </summary>
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _iDIndice;
            }
            private set { }
        }
        /// <summary>
        /// The key property's name is exposed as text both statically, usable without an instance,
        /// and per instance; both return "IDIndice", matching the name of the key property below.
        /// </summary>
        [DataMemberAttribute()]
        public static string StaticIDPropertyName { get { return "IDIndice"; } }
        [DataMemberAttribute()]
        public string IDPropertyName { get { return "IDIndice"; } private set { } }
        /// <summary>
        /// Both flags return true, reporting that the key is the single property IDIndice.
        /// </summary>
        [DataMemberAttribute()]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMemberAttribute()]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMemberAttribute()]
        public long IDIndice
        {
            get
            {
                return _iDIndice;
            }
            set
            {
                // Assigning the current value returns without any check, so rewriting the same key
                // never throws, even on a tracked entity.
                if (_iDIndice != value)
                {
                    // A key change is allowed only while tracking is off or the entity is still
                    // Added; for example, changing 5 to 6 on a tracked entity in the Unchanged or
                    // Modified state throws, and unlike the other setters no original value is
                    // recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDIndice' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDIndice = value;
                    // Raised after the field is assigned, so handlers read the new key.
                    OnPropertyChanged("IDIndice");
                }
            }
        }
        private long _iDIndice;
    
        [DataMemberAttribute()]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                // String != compares contents, so assigning equal text held in a different string
                // instance records nothing and leaves State unchanged.
                if (_nombre != value)
                {
                    // The old value is recorded before the assignment, because once the field is
                    // overwritten the previous text is gone.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMemberAttribute()]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
    
        [DataMemberAttribute()]
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
            set
            {
                // Nullable comparison treats two nulls as equal, so null over null is a no-op,
                // while null over 5 or 5 over null counts as a change.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FechaModificacion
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
        private Nullable<global::System.DateTime> _fechaModificacion;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Double comparison makes NaN unequal to itself, so assigning NaN when Dato1
                // already holds NaN still records an original value and marks the entity Modified.
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato2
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
        private Nullable<double> _dato2;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato3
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
        private Nullable<double> _dato3;
    
        [DataMemberAttribute()]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference here, so assigning a new array with identical
                // bytes is still treated as a change.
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
    
        [DataMemberAttribute()]
        public TrackableCollection<IndiceValor> Valores
        {
            get
            {
                // The getter never returns null; the first read creates an empty collection and
                // wires it to FixupValores, so later additions and removals are fixed up.
                if (_valores == null)
                {
                    _valores = new TrackableCollection<IndiceValor>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set; with tracking off the collection can be swapped
                    // freely.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valores != null)
                    {
                        // The old collection is unhooked so that its later changes no longer touch
                        // this entity; items already inside the new collection are not passed
                        // through FixupValores, because only later CollectionChanged events reach
                        // it.
                        _valores.CollectionChanged -= FixupValores;
                    }
                    _valores = value;
                    if (_valores != null)
                    {
                        _valores.CollectionChanged += FixupValores;
                    }
                    // With ManualPropertySet on, the swap raises no PropertyChanged.
                    if (!ChangeTracker.ManualPropertySet)
                      OnNavigationPropertyChanged("Valores");
                }
            }
        }
        private TrackableCollection<IndiceValor> _valores;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a scalar change on a new entity leaves it
            // Added; Unchanged or Modified becomes Modified.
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
        /// Unlike OnPropertyChanged, this leaves State alone; collection changes are recorded
        /// through the addition and removal records in FixupValores instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface; handlers land in the private event that both notify methods raise.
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
        /// All Entity Framework self tracking entities implement the IObjectWithChangeTracker interface which
        /// exposes a change tracker instance for the entity.  This change tracker instance provies all the
        /// information needed to track changes to the entity.  It also provides an API to allow the entity
        /// to be configured for tracking or to extract information about the pending changes.  For more
        /// information see the topic "Change Tracking with Self-Tracking Entities".
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and hooked to HandleObjectStateChanging
                // at once; together with the setter, this means every tracker this entity holds
                // reports state changes back to it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging +=HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // The old tracker is unhooked before the replacement is stored, so only the
                    // current tracker's state changes reach this entity; assigning null leaves
                    // nothing hooked until the getter creates a new tracker.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted empties Valores; every other transition leaves the children
            // attached.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
         /// <summary>
        /// This method is called when the model generator detects that a child
        /// entity with a non-null reference to the parent is marked as deleted.
        /// To indicate that the child entity should also be deleted
        /// the method calls MarkAsDeleted on the child entity.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Whichever entity's tracker raised the event, its move to Deleted marks this entity
            // deleted as well; other states are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        // This property is used to suppress graph fix-up when the object is being deserialized.  Fix-ups
        // should not run in this case since all the objects and references will be tracked already.
        protected Boolean IsDeserializing { get { return __isDeserializing; } private set { __isDeserializing = value; } }
        private Boolean __isDeserializing;
    
        [OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before the members are filled in, so FixupValores returns early and child
            // references are not rewired while the graph is loaded.
            IsDeserializing = true;
        }
    
        [OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared first and tracking enabled after, so every later edit is
            // recorded; State itself is not touched here.
            IsDeserializing=false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            // Reading Valores creates the collection if needed, so this also works on an entity
            // whose collection was never touched.
            Valores.Clear();
        }
    
        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization both ends already carry their references, so rewiring and
            // recording are skipped entirely.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (IndiceValor item in e.NewItems)
                {
                    // Setting item.Indice runs the child's FixupIndice, which finds the item
                    // already in Valores and does not add it again, then copies IDIndice into the
                    // child's key.
                    item.Indice = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // A child that joins a tracked parent starts tracking too, so its own
                            // later edits are recorded.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (IndiceValor item in e.OldItems)
                {
                    // This is the case where the dependent end cannot be identified by CSDL constraints.
                    // Need to check whether the relationship has been re-pointed to another object.
                    if (ReferenceEquals(item.Indice, this))
                    {
                        // Example: moving an item from Indice A to Indice B sets item.Indice to B
                        // first, and the resulting removal from A.Valores arrives here with
                        // item.Indice already B, so the reference is left alone and only the
                        // removal is recorded.
                        item.Indice = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is on, mirroring the addition
                        // record above.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                    }
                }
            }
        }

        #endregion

        #endregion
        
        public override int GetHashCode()
        {
            // Positive IDs hash to themselves, e.g. 42 gives 42, while 0 or a negative ID falls
            // back to the object hash. The value is recomputed on each call, so it changes once an
            // ID of 0 is replaced by a positive one; in the default unchecked context an ID above
            // int.MaxValue wraps, e.g. 4294967297 gives 1.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }
}
