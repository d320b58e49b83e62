/*
 * Entity that links a fixed-cost row to its SucursalDatos parent, both through the IDSucursalDatos
 * key and through a navigation reference, and keeps the two in step. Each scalar setter ignores
 * equal values, passes the old value to ChangeTracker.RecordOriginalValue, stores the new one and
 * calls OnPropertyChanged. Setting the SucursalDatos reference runs FixupSucursalDatos, which
 * moves this object between the parents' CostosFijos collections, copies the parent's ID into the
 * key and records the previous reference. While IsDeserializing is set by the serialization
 * callbacks, that fixup is skipped, and tracking is switched on when reading ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [KnownType(typeof(SucursalDatos))]
    [DataContract(IsReference = true)]
    public partial class SucursalCostoFijo : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of IDCostoFijo. The empty private setter gives the data member a setter
        /// but discards whatever is written to it, so the key only ever comes from IDCostoFijo.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCostoFijo; }
            private set { }
        }

        /// <summary>
        /// The static and instance forms both return the key property name IDCostoFijo, and the
        /// HasOnePropertyID pair below reports a single-property key.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCostoFijo"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDCostoFijo"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDCostoFijo
        {
            get { return _iDCostoFijo; }
            set
            {
                if (_iDCostoFijo != value)
                {
                    // A key change goes through only while tracking is off or the state is Added.
                    // On a tracked Unchanged or Modified entity, changing 5 to 6 throws before the
                    // field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCostoFijo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other setters, this one records no original value for the key.
                    _iDCostoFijo = value;
                    OnPropertyChanged("IDCostoFijo");
                }
            }
        }
        private long _iDCostoFijo;

        [DataMember]
        public long IDSucursalDatos
        {
            get { return _iDSucursalDatos; }
            set
            {
                if (_iDSucursalDatos != value)
                {
                    // The old value is recorded before any reference cleanup or assignment, so the
                    // tracker sees the value held before this call.
                    ChangeTracker.RecordOriginalValue("IDSucursalDatos", _iDSucursalDatos);
                    if (!IsDeserializing)
                    {
                        // Outside deserialization, a loaded parent with a different ID is
                        // detached. With parent ID 3 and new value 7, SucursalDatos becomes null;
                        // its fixup removes this entity from CostosFijos but does not write the
                        // key, so the assignment below still stores 7.
                        if (SucursalDatos != null && SucursalDatos.ID != value)
                        {
                            SucursalDatos = null;
                        }
                    }
                    _iDSucursalDatos = value;
                    OnPropertyChanged("IDSucursalDatos");
                }
            }
        }
        private long _iDSucursalDatos;

        /// <summary>
        /// The audit fields follow the same scalar pattern. The creation pair is non-nullable, and
        /// the modification pair is nullable and holds null until set.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still records an original value and marks the entity Modified.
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
        public SucursalDatos SucursalDatos
        {
            get { return _sucursalDatos; }
            set
            {
                if (!ReferenceEquals(_sucursalDatos, value))
                {
                    SucursalDatos previousValue = null;
                    // When ManualPropertySet is true, only the field is assigned, with no fixup
                    // and no event. Otherwise the old parent is kept so the fixup can detach this
                    // entity from it.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursalDatos;
                    _sucursalDatos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalDatos(previousValue);
                        OnNavigationPropertyChanged("SucursalDatos");
                    }
                }
            }
        }
        private SucursalDatos _sucursalDatos;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any state other than Added or Deleted, including Unchanged, becomes Modified on every
        /// scalar change. Listeners are raised afterwards.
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
        /// Navigation changes raise the event but leave State alone. Only the fixup's key write can
        /// mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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
            // The tracker is created on first read and subscribed to HandleObjectStateChanging, so
            // even the first setter call has a tracker to record into.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The setter moves the subscription from the old tracker to the new one, so only the
            // current tracker can trigger cleanup. After null is assigned, the next read creates a
            // fresh tracker.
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
            // On a change to Deleted, the parent reference is cleared, and its fixup removes this
            // entity from the parent's CostosFijos.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. It turns off parent
        /// detachment in IDSucursalDatos and all of FixupSucursalDatos.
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
            // Tracking is enabled after reading, so from then on key changes throw unless the
            // entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            SucursalDatos = null;
        }

        private void FixupSucursalDatos(SucursalDatos previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entity leaves the old parent's collection before it joins the new one.
            if (previousValue != null && previousValue.CostosFijos.Contains(this))
            {
                previousValue.CostosFijos.Remove(this);
            }

            if (SucursalDatos != null)
            {
                if (!SucursalDatos.CostosFijos.Contains(this))
                {
                    SucursalDatos.CostosFijos.Add(this);
                }
                // The key is written through its setter, which records the old key and raises
                // IDSucursalDatos. The setter's mismatch check passes because the IDs now match,
                // so the new reference is kept.
                if (IDSucursalDatos != SucursalDatos.ID)
                {
                    IDSucursalDatos = SucursalDatos.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the recorded original drops the entry instead of recording again.
                // Changing A to B records A; changing B back to A finds A recorded and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDatos")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalDatos"], SucursalDatos))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalDatos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalDatos", previousValue);
                }
                if (SucursalDatos != null && !SucursalDatos.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalDatos.StartTracking();
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // Positive IDs hash as their value, so ID 42 gives 42. An ID of 0 or below falls back
            // to the reference hash from object.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// No checks are performed.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must handle null.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
