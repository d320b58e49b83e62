/*
 * Holds a record keyed by IDDataImportFormat that has only audit fields and a row version, tracked
 * on an ObjectChangeTracker and with no related entities. Each setter passes the old value to
 * RecordOriginalValue, then marks the entity Modified unless it is Added or Deleted. The key may
 * change only while untracked or Added. Deserialization callbacks flag the read and then turn
 * tracking on.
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

    [DataContract(IsReference = true)]
    public partial class DataImportFormat : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Always reads the IDDataImportFormat field; the private setter discards values.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDDataImportFormat; }
            private set { }
        }

        /// <summary>
        /// Returns the key property's name without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDDataImportFormat"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDDataImportFormat"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// True in both forms because the key is one property.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Throws on a real key change while tracking is on, unless the state is Added. For
        /// example, a tracked Unchanged record with key 5 cannot become 6.
        /// </summary>
        [DataMember]
        public long IDDataImportFormat
        {
            get { return _iDDataImportFormat; }
            set
            {
                if (_iDDataImportFormat != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDataImportFormat' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDataImportFormat = value;
                    OnPropertyChanged("IDDataImportFormat");
                }
            }
        }
        private long _iDDataImportFormat;

        /// <summary>
        /// Records the old value before writing, then notifies; equal values do nothing.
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
        /// Null against null counts as equal; a move to or from null is recorded.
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
        /// Compares array references, so an equal-content but different array still counts as a
        /// change.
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

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Only states other than Added and Deleted become Modified, and the state is set before
        /// handlers run.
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
        /// Raises the event only. No navigation property here calls it.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Handlers attach only through an INotifyPropertyChanged reference.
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
        /// Lazily created, so reading it never returns null. The setter moves the
        /// HandleObjectStateChanging subscription to the new tracker, and a null assignment leads
        /// to a fresh tracker on the next read.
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
        /// On Deleted, calls ClearNavigationProperties, which is empty here, so deletion changes no
        /// other object.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the sending tracker moves to Deleted, this record is marked deleted as well.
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
        /// Flags that members are being read.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Clears the flag and turns tracking on, so deserialized records are tracked and their key
        /// is then fixed unless Added.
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
        /// Empty because there are no references to clear; it stays virtual so derived types can
        /// override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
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
        /// Returns a new empty list each time; no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// ID 9 hashes to 9, while ID 0 uses the reference-based hash. Keys above int.MaxValue keep
        /// only their low 32 bits in the default unchecked context.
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
    }
}
