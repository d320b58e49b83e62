/*
 * Self-tracking entity that links a composite SKUEmpresa (Compuesto) to a component SKUEmpresa
 * (Componente) with a Cantidad, audit fields and a RowVersion. Scalar setters hand the old value
 * to the ObjectChangeTracker and raise PropertyChanged, which also marks the entity Modified
 * unless it is Added or Deleted. Navigation setters run fixups that keep each SKU's
 * back-collection and the matching foreign-key ID in step. A foreign-key setter drops a navigation
 * reference whose ID no longer matches. Fixups are skipped while deserializing, and tracking is
 * switched on once deserialization ends. A move to Deleted clears both navigation references.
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
    [KnownType(typeof(SKUEmpresa))]
    [DataContract(IsReference = true)]
    public partial class SKUComponente : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDSKUEmpresaComponente. Its setter body is empty, so an assignment, including
        /// one made during deserialization, changes nothing.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSKUEmpresaComponente; }
            private set { }
        }

        /// <summary>
        /// The static and instance members return the same key name, and the HasOnePropertyID pair
        /// reports that the key is a single property.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSKUEmpresaComponente"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDSKUEmpresaComponente"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDSKUEmpresaComponente
        {
            get { return _iDSKUEmpresaComponente; }
            set
            {
                if (_iDSKUEmpresaComponente != value)
                {
                    // Once tracking is enabled, the key can change only while the entity is Added.
                    // For example, an Unchanged entity that is being tracked throws here, while a
                    // new one that is not yet tracked accepts any value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKUEmpresaComponente' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSKUEmpresaComponente = value;
                    OnPropertyChanged("IDSKUEmpresaComponente");
                }
            }
        }
        private long _iDSKUEmpresaComponente;

        [DataMember]
        public long IDCompuesto
        {
            get { return _iDCompuesto; }
            set
            {
                if (_iDCompuesto != value)
                {
                    // The old ID reaches the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("IDCompuesto", _iDCompuesto);
                    if (!IsDeserializing)
                    {
                        // If the attached Compuesto has a different ID, the reference is dropped
                        // so the ID and the navigation never disagree. For example, with
                        // Compuesto.ID 5, setting 7 nulls Compuesto, whose fixup removes this from
                        // that SKU's Componentes. This is skipped during deserialization so values
                        // being read in are left alone.
                        if (Compuesto != null && Compuesto.ID != value)
                        {
                            Compuesto = null;
                        }
                    }
                    _iDCompuesto = value;
                    OnPropertyChanged("IDCompuesto");
                }
            }
        }
        private long _iDCompuesto;

        [DataMember]
        public long IDComponente
        {
            get { return _iDComponente; }
            set
            {
                if (_iDComponente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDComponente", _iDComponente);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDCompuesto. A Componente whose ID differs from the new
                        // value is detached first, which removes this from its Compuestos.
                        if (Componente != null && Componente.ID != value)
                        {
                            Componente = null;
                        }
                    }
                    _iDComponente = value;
                    OnPropertyChanged("IDComponente");
                }
            }
        }
        private long _iDComponente;

        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Cantidad is a double compared exactly, so any difference, however small, is
                // recorded as a change.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;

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
                // Arrays are compared by reference here, so assigning a new array with identical
                // bytes still records a change and raises the event.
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
        public SKUEmpresa Compuesto
        {
            get { return _compuesto; }
            set
            {
                // Assigning the same instance again is a no-op, with no fixup and no event.
                if (!ReferenceEquals(_compuesto, value))
                {
                    SKUEmpresa previousValue = null;
                    // With ManualPropertySet on, only the field is stored. The previous value is
                    // not kept, no fixup runs, and no event is raised.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _compuesto;
                    _compuesto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCompuesto(previousValue);
                        OnNavigationPropertyChanged("Compuesto");
                    }
                }
            }
        }
        private SKUEmpresa _compuesto;

        [DataMember]
        public SKUEmpresa Componente
        {
            get { return _componente; }
            set
            {
                // Mirrors Compuesto. ManualPropertySet again limits the setter to storing the
                // field.
                if (!ReferenceEquals(_componente, value))
                {
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _componente;
                    _componente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupComponente(previousValue);
                        OnNavigationPropertyChanged("Componente");
                    }
                }
            }
        }
        private SKUEmpresa _componente;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted keep their state, so editing a
            // new or deleted entity does not turn it into an update.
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
        /// Navigation changes only notify and leave the state alone. The state changes through the
        /// ID setter that the fixup calls when the ID differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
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
            get
            {
                // The tracker is created on first use and subscribed at once, so even a fresh
                // entity clears its navigations when marked Deleted.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed before replacement so its state changes stop
                // reaching this entity. Assigning null is allowed, and the getter then creates a
                // new tracker on its next read.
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
            // On a move to Deleted, both references are set to null, and their fixups remove this
            // entity from each SKU's collection.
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
                // A principal entering Deleted makes this dependent call MarkAsDeleted on itself.
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Set only between the OnDeserializing and OnDeserialized callbacks. The ID setters and
        /// both fixups read it to avoid touching related objects mid-read.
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
            // After deserialization, tracking is turned on so that any later edit is recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through the property setter, so the fixups update the
            // back-collections and record the old references.
            Compuesto = null;
            Componente = null;
        }

        private void FixupCompuesto(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check keeps a removal from the previous SKU harmless when this entity
            // is already missing from its collection.
            if (previousValue != null && previousValue.Componentes.Contains(this))
            {
                previousValue.Componentes.Remove(this);
            }

            if (Compuesto != null)
            {
                // The Contains check prevents the same entity from being added twice to
                // Componentes.
                if (!Compuesto.Componentes.Contains(this))
                {
                    Compuesto.Componentes.Add(this);
                }
                // Assigning through the property records the old ID and marks Modified. Inside
                // that setter Compuesto.ID already equals the value, so the reference is kept.
                if (IDCompuesto != Compuesto.ID)
                {
                    IDCompuesto = Compuesto.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting cancels the record. For example, changing A to B records A, and
                // changing B back to A finds A stored and removes the entry, so no change is left
                // for Compuesto.
                if (ChangeTracker.OriginalValues.ContainsKey("Compuesto")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Compuesto"], Compuesto))
                {
                    ChangeTracker.OriginalValues.Remove("Compuesto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Compuesto", previousValue);
                }
                // A newly attached SKU whose tracking is off starts tracking, so the related
                // object's later edits are recorded too.
                if (Compuesto != null && !Compuesto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Compuesto.StartTracking();
                }
            }
        }

        private void FixupComponente(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Same steps as FixupCompuesto, applied to the Compuestos collection of the previous
            // and new Componente.
            if (previousValue != null && previousValue.Compuestos.Contains(this))
            {
                previousValue.Compuestos.Remove(this);
            }

            if (Componente != null)
            {
                if (!Componente.Compuestos.Contains(this))
                {
                    Componente.Compuestos.Add(this);
                }
                // Syncing through the setter records the old IDComponente, and the setter keeps
                // Componente because the IDs now match.
                if (IDComponente != Componente.ID)
                {
                    IDComponente = Componente.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the original Componente removes the entry. Any other change records
                // the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Componente")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Componente"], Componente))
                {
                    ChangeTracker.OriginalValues.Remove("Componente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Componente", previousValue);
                }
                if (Componente != null && !Componente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Componente.StartTracking();
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID gives (int)ID, so ID 42 hashes to 42. ID 0 or below falls back to the
            // object hash, so the hash changes once a new entity gets its first positive ID.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// No checks are performed, so validation always passes.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list when no unique constraints are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated entirely to IsEntityEqual.
            return this.IsEntityEqual(o);
        }
    }
}
