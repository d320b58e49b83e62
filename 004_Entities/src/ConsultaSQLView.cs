/*
 * A self-tracking entity for a named view layout that belongs to one ConsultaSQL. Each scalar
 * setter ignores equal values, passes the old value to the shared ChangeTracker, stores the new
 * one and calls OnPropertyChanged, which also marks the entity Modified unless it is Added or
 * Deleted. The ConsultaSQL setter and FixupConsultaSQL keep both sides consistent: they move this
 * view between parents' Views collections and copy the parent key into IDConsultaSQL, while
 * setting IDConsultaSQL to a different key drops the loaded parent. While data-contract
 * deserialization runs, IsDeserializing suppresses that fix-up, and tracking is switched on once
 * it ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(ConsultaSQL))]
    [DataContract(IsReference = true)]
    public partial class ConsultaSQLView : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the key. The empty private setter discards anything assigned, so a
        /// deserialized ID has no effect and the value arrives through IDConsultaSQLView instead.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConsultaSQLView; }
            private set { }
        }

        /// <summary>
        /// Static twin of IDPropertyName, so the key property name is available without an
        /// instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConsultaSQLView"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConsultaSQLView"; }
            private set { }
        }

        /// <summary>
        /// Both HasOnePropertyID members report a single-column key, IDConsultaSQLView.
        /// </summary>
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

        /// <summary>
        /// Primary key. Unlike the other scalars, a change here is not passed to
        /// RecordOriginalValue.
        /// </summary>
        [DataMember]
        public long IDConsultaSQLView
        {
            get { return _iDConsultaSQLView; }
            set
            {
                if (_iDConsultaSQLView != value)
                {
                    // A key change is rejected only while tracking is on and the state is not
                    // Added. For example, a view that was just deserialized, and therefore
                    // tracked, throws here, while a new Added view or an untracked one can be
                    // renumbered.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConsultaSQLView' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConsultaSQLView = value;
                    OnPropertyChanged("IDConsultaSQLView");
                }
            }
        }
        private long _iDConsultaSQLView;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Strings compare by value, so assigning the same text again neither raises
                // PropertyChanged nor marks the entity Modified.
                if (_nombre != value)
                {
                    // The old value is handed over before the field is overwritten, so the tracker
                    // sees the prior value rather than the new one.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public string Layout
        {
            get { return _layout; }
            set
            {
                if (_layout != value)
                {
                    ChangeTracker.RecordOriginalValue("Layout", _layout);
                    _layout = value;
                    OnPropertyChanged("Layout");
                }
            }
        }
        private string _layout;

        /// <summary>
        /// Raw integer storage for the enum exposed by TipoView. The tracker records and notifies
        /// under this name, not TipoView.
        /// </summary>
        [DataMember]
        public int tTipoView
        {
            get { return _tTipoView; }
            set
            {
                if (_tTipoView != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoView", _tTipoView);
                    _tTipoView = value;
                    OnPropertyChanged("tTipoView");
                }
            }
        }
        private int _tTipoView;

        /// <summary>
        /// Foreign key to the owning ConsultaSQL. It is kept in step with the ConsultaSQL reference
        /// by the logic below and by FixupConsultaSQL.
        /// </summary>
        [DataMember]
        public long IDConsultaSQL
        {
            get { return _iDConsultaSQL; }
            set
            {
                if (_iDConsultaSQL != value)
                {
                    ChangeTracker.RecordOriginalValue("IDConsultaSQL", _iDConsultaSQL);
                    // Outside deserialization, a loaded parent with a different key is detached.
                    // For example, if the parent has key 5 and 7 is assigned, ConsultaSQL becomes
                    // null, whose fix-up removes this view from the parent's Views, and then the
                    // field takes 7. When FixupConsultaSQL copies the parent's own key, the keys
                    // match and nothing is detached.
                    if (!IsDeserializing)
                    {
                        if (ConsultaSQL != null && ConsultaSQL.IDConsultaSQL != value)
                        {
                            ConsultaSQL = null;
                        }
                    }
                    _iDConsultaSQL = value;
                    OnPropertyChanged("IDConsultaSQL");
                }
            }
        }
        private long _iDConsultaSQL;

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
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Nullable comparison is lifted: null to a value, or a value to null, counts as a
                // change, while null to null does not.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private long? _usrModificacion;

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
        private DateTime? _fechaModificacion;

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // records an original value and marks the entity Modified.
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
        /// Reference to the owning ConsultaSQL. Assigning it is the usual way to move a view
        /// between parents.
        /// </summary>
        [DataMember]
        public ConsultaSQL ConsultaSQL
        {
            get { return _consultaSQL; }
            set
            {
                // Identity comparison, not the overridden Equals, decides whether anything
                // happens.
                if (!ReferenceEquals(_consultaSQL, value))
                {
                    // With ManualPropertySet on, only the field changes: no previous value is
                    // kept, no fix-up runs and no event is raised. The parent's Views collection
                    // and IDConsultaSQL are therefore left as they were.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _consultaSQL;
                    _consultaSQL = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupConsultaSQL(previousValue);
                        // This only raises the event. The entity becomes Modified only if the
                        // fix-up changed IDConsultaSQL through its setter.
                        OnNavigationPropertyChanged("ConsultaSQL");
                    }
                }
            }
        }
        private ConsultaSQL _consultaSQL;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Added and Deleted states are preserved. Any other state, for example Unchanged, becomes
        /// Modified on the first real scalar change, and subscribers are notified afterwards.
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation: subscribers must go through INotifyPropertyChanged,
        /// and the handlers live in the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created lazily on first access, so any setter call brings a tracker into existence. The
        /// setter moves the ObjectStateChanging subscription from the old tracker to the new one,
        /// including a tracker assigned during deserialization, so only the current tracker drives
        /// HandleObjectStateChanging.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// A move to Deleted clears ConsultaSQL. Through FixupConsultaSQL, this also removes the
        /// view from the parent's Views before the state changes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Matches the ObjectStateChanging signature, so it can be attached to another entity's
        /// tracker. When that entity becomes Deleted, this view is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is turned on after deserialization, so later edits are recorded and the key
            // guard in IDConsultaSQLView applies.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Virtual so a partial or derived class can clear more references; here it clears only
        /// ConsultaSQL, which goes through the normal setter and fix-up.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ConsultaSQL = null;
        }

        private void FixupConsultaSQL(ConsultaSQL previousValue)
        {
            // Returning early while deserializing means incoming values are neither mirrored into
            // Views nor recorded as original values.
            if (IsDeserializing)
            {
                return;
            }

            // The view leaves the old parent's collection, so a view never appears in two parents'
            // Views at once.
            if (previousValue != null && previousValue.Views.Contains(this))
            {
                previousValue.Views.Remove(this);
            }

            if (ConsultaSQL != null)
            {
                // The Contains check avoids a duplicate entry when the view is already in the
                // parent's collection.
                if (!ConsultaSQL.Views.Contains(this))
                {
                    ConsultaSQL.Views.Add(this);
                }
                // This runs through the IDConsultaSQL setter with the parent's own key, so the
                // reference is kept. For example, if the parent's key is 5 and the field was 3, it
                // becomes 5 and an Unchanged view turns Modified.
                IDConsultaSQL = ConsultaSQL.IDConsultaSQL;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value already stored as original, that record is
                // dropped, so A to B to A leaves no pending reference change. Otherwise the
                // previous parent is passed to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("ConsultaSQL")
                    && (ChangeTracker.OriginalValues["ConsultaSQL"] == ConsultaSQL))
                {
                    ChangeTracker.OriginalValues.Remove("ConsultaSQL");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ConsultaSQL", previousValue);
                }
                // A newly attached parent starts tracking as well, so changes made through it are
                // recorded like this view's.
                if (ConsultaSQL != null && !ConsultaSQL.ChangeTracker.ChangeTrackingEnabled)
                {
                    ConsultaSQL.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so this entity declares no unique constraints
        /// beyond its key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A positive ID is cast to int, which wraps values above int.MaxValue in the default
        /// unchecked context. An unsaved view with ID 0 uses the reference hash, so its hash
        /// changes once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, which is also what collection Contains and
        /// Remove calls in the fix-up rely on.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Typed view of tTipoView. The cast does not check that the integer is a defined enum
        /// member, and setting it goes through tTipoView, so tracking and notification apply.
        /// </summary>
        public MileLio.Commons.Utils.TipoViewConsultaSQL TipoView
        {
            get { return (MileLio.Commons.Utils.TipoViewConsultaSQL)tTipoView; }
            set { tTipoView = (int)value; }
        }
    }
}
