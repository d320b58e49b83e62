/*
 * Holds one entry of a CurvaTalles that points to a Talle, with audit fields and change tracking.
 * Scalar setters record the previous value and mark the entity Modified. Reference setters move
 * the entry between the Items collection of CurvaTalles and the CurvaTallesItems collection of
 * Talle, and they copy the parent key. Deserialization suspends that fixup until all members are
 * read, then turns tracking on. A move to Deleted clears both references, and ToString shows the
 * linked Talle.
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

    [KnownType(typeof(CurvaTalles))]
    [KnownType(typeof(Talle))]
    [DataContract(IsReference = true)]
    public partial class CurvaTallesItem : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the IDCurvaTallesItem field. The private setter writes that field directly, so it
        /// skips the key-change check and raises no notification.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCurvaTallesItem; }
            private set { _iDCurvaTallesItem = value; }
        }

        /// <summary>
        /// Gives the key property's name statically; IDPropertyName returns the same text per
        /// instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDCurvaTallesItem"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCurvaTallesItem"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Both forms report a single key property.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// A tracked entity may change its key only while Added. For example, an Unchanged tracked
        /// item with key 3 throws when set to 4; an untracked one accepts it.
        /// </summary>
        [DataMember]
        public long IDCurvaTallesItem
        {
            get { return _iDCurvaTallesItem; }
            set
            {
                if (_iDCurvaTallesItem != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCurvaTallesItem' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCurvaTallesItem = value;
                    OnPropertyChanged("IDCurvaTallesItem");
                }
            }
        }
        private long _iDCurvaTallesItem;

        /// <summary>
        /// Foreign key to CurvaTalles. On a real change, the old value is recorded first. Then,
        /// outside deserialization, a loaded CurvaTalles with a different key is cleared, which
        /// also removes this item from its Items.
        /// </summary>
        [DataMember]
        public long IDCurvaTalles
        {
            get { return _iDCurvaTalles; }
            set
            {
                if (_iDCurvaTalles != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCurvaTalles", _iDCurvaTalles);
                    if (!IsDeserializing)
                    {
                        if (CurvaTalles != null && CurvaTalles.IDCurvaTalles != value)
                        {
                            // The reference is cleared before the field is written.
                            // FixupCurvaTalles leaves IDCurvaTalles untouched when the reference
                            // is null, so the new key survives.
                            CurvaTalles = null;
                        }
                    }
                    _iDCurvaTalles = value;
                    OnPropertyChanged("IDCurvaTalles");
                }
            }
        }
        private long _iDCurvaTalles;

        /// <summary>
        /// Same pattern for Talle: a loaded Talle whose IDTalle differs from the new value is
        /// cleared first.
        /// </summary>
        [DataMember]
        public long IDTalle
        {
            get { return _iDTalle; }
            set
            {
                if (_iDTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTalle", _iDTalle);
                    if (!IsDeserializing)
                    {
                        if (Talle != null && Talle.IDTalle != value)
                        {
                            Talle = null;
                        }
                    }
                    _iDTalle = value;
                    OnPropertyChanged("IDTalle");
                }
            }
        }
        private long _iDTalle;

        /// <summary>
        /// Audit fields record the old value and then notify; a real change marks an Unchanged
        /// entity Modified.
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

        /// <summary>
        /// Null against null counts as equal, so only a real transition between null and a value,
        /// or between two values, is recorded.
        /// </summary>
        [DataMember]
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

        /// <summary>
        /// Compares array references, so a new array with the same bytes still counts as a change.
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
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Under ManualPropertySet, only the field changes, with no fixup and no event. Otherwise
        /// FixupCurvaTalles runs with the old reference before listeners hear of the change.
        /// </summary>
        [DataMember]
        public CurvaTalles CurvaTalles
        {
            get { return _curvaTalles; }
            set
            {
                if (!ReferenceEquals(_curvaTalles, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _curvaTalles;
                    _curvaTalles = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCurvaTalles(previousValue);
                        OnNavigationPropertyChanged("CurvaTalles");
                    }
                }
            }
        }
        private CurvaTalles _curvaTalles;

        /// <summary>
        /// Mirrors CurvaTalles, using FixupTalle.
        /// </summary>
        [DataMember]
        public Talle Talle
        {
            get { return _talle; }
            set
            {
                if (!ReferenceEquals(_talle, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _talle;
                    _talle = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTalle(previousValue);
                        OnNavigationPropertyChanged("Talle");
                    }
                }
            }
        }
        private Talle _talle;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Added and Deleted states are kept; any other state becomes Modified before the event is
        /// raised.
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
        /// Leaves the state alone. When the reference change also alters the key, the key setter
        /// has already marked Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: handlers attach only through an INotifyPropertyChanged
        /// reference.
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
        /// Created on first read, so it is never null when read. Swapping trackers moves the
        /// HandleObjectStateChanging subscription from the old one to the new one, and assigning
        /// null lets the next read create a fresh tracker.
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
        /// On the move to Deleted, both references are cleared, which detaches this item from its
        /// parents' collections through the fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging handler signature. It marks this item deleted when the
        /// sending tracker moves to Deleted.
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

        /// <summary>
        /// While this is set, the key setters keep their references and the fixups return early.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Re-enables fixup and turns tracking on, so every deserialized item is tracked from then
        /// on.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Each assignment runs the navigation setter and its fixup.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CurvaTalles = null;
            Talle = null;
        }

        /// <summary>
        /// Removes this item from the previous curve's Items, adds it at most once to the new
        /// curve's Items, and copies IDCurvaTalles. Nothing is done during deserialization.
        /// </summary>
        private void FixupCurvaTalles(CurvaTalles previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Items.Contains(this))
            {
                previousValue.Items.Remove(this);
            }

            if (CurvaTalles != null)
            {
                if (!CurvaTalles.Items.Contains(this))
                {
                    CurvaTalles.Items.Add(this);
                }
                // Goes through the setter, which records and notifies. The key now matches, so the
                // reference is not cleared again.
                IDCurvaTalles = CurvaTalles.IDCurvaTalles;
            }

            // Setting the reference back to the stored original removes the entry, as with A to B
            // and back to A. Any other change records the previous reference.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CurvaTalles")
                    && (ChangeTracker.OriginalValues["CurvaTalles"] == CurvaTalles))
                {
                    ChangeTracker.OriginalValues.Remove("CurvaTalles");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CurvaTalles", previousValue);
                }
                // A linked curve that is not yet tracked is started, so it is tracked together
                // with this item.
                if (CurvaTalles != null && !CurvaTalles.ChangeTracker.ChangeTrackingEnabled)
                {
                    CurvaTalles.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCurvaTalles, using Talle's CurvaTallesItems collection and IDTalle.
        /// </summary>
        private void FixupTalle(Talle previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CurvaTallesItems.Contains(this))
            {
                previousValue.CurvaTallesItems.Remove(this);
            }

            if (Talle != null)
            {
                if (!Talle.CurvaTallesItems.Contains(this))
                {
                    Talle.CurvaTallesItems.Add(this);
                }
                IDTalle = Talle.IDTalle;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Talle")
                    && (ChangeTracker.OriginalValues["Talle"] == Talle))
                {
                    ChangeTracker.OriginalValues.Remove("Talle");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Talle", previousValue);
                }
                if (Talle != null && !Talle.ChangeTracker.ChangeTrackingEnabled)
                {
                    Talle.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Performs no checks.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list each call, because no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A positive key is the hash, so ID 15 gives 15; ID 0 falls back to the reference-based
        /// hash. The hash therefore changes once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Shows the Talle's text, or an empty string when no Talle is loaded.
        /// </summary>
        public override string ToString()
        {
            return Talle != null ? Talle.ToString() : string.Empty;
        }
    }
}
