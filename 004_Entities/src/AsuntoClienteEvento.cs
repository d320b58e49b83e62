/*
 * Represents a serializable entity keyed by IDAsuntoClienteEvento that carries foreign keys to a
 * Usuario and an AsuntoCliente, plus audit fields, and tracks its own changes through an
 * ObjectChangeTracker. Each scalar setter except the key's hands the old value to the tracker, and
 * OnPropertyChanged then marks the object Modified and raises PropertyChanged. Setting a
 * navigation property runs a fixup that copies the related key into the foreign-key field, keeps
 * the Usuario's AsuntosClienteEventos collection in step, and records or clears the original
 * reference. During deserialization IsDeserializing suppresses these fixups, and
 * OnDeserializedMethod then clears it and enables tracking.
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

    [KnownType(typeof(Usuario))]
    [KnownType(typeof(AsuntoCliente))]
    [DataContract(IsReference = true)]
    public partial class AsuntoClienteEvento : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        [DataMember]
        public long ID
        {
            // Mirrors the key field. The empty private setter means a serializer writing ID
            // changes nothing, so the key only arrives through IDAsuntoClienteEvento.
            get { return _iDAsuntoClienteEvento; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            // Lets callers get the key property's name without an instance. It must match the
            // IDAsuntoClienteEvento property, as IDPropertyName does.
            get { return "IDAsuntoClienteEvento"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDAsuntoClienteEvento"; }
            private set { }
        }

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

        [DataMember]
        public long IDAsuntoClienteEvento
        {
            get { return _iDAsuntoClienteEvento; }
            set
            {
                if (_iDAsuntoClienteEvento != value)
                {
                    // A key may change only while tracking is off or the object is Added. For
                    // example, a new Added entity can receive its key, but a tracked Unchanged one
                    // throws here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDAsuntoClienteEvento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other setters, no original value is recorded for the key.
                    _iDAsuntoClienteEvento = value;
                    OnPropertyChanged("IDAsuntoClienteEvento");
                }
            }
        }
        private long _iDAsuntoClienteEvento;

        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    // Outside deserialization, a loaded Usuario whose key differs is dropped so
                    // the reference and the foreign key cannot disagree. With Usuario.IDUsuario 5,
                    // setting 7 nulls Usuario, and its fixup removes this object from the old
                    // user's collection. While deserializing, both values arrive separately, so
                    // the reference is kept.
                    if (!IsDeserializing)
                    {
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

        [DataMember]
        public long IDAsuntoCliente
        {
            get { return _iDAsuntoCliente; }
            set
            {
                if (_iDAsuntoCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDAsuntoCliente", _iDAsuntoCliente);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDUsuario: a loaded AsuntoCliente with a different key is
                        // discarded before the new foreign key is stored.
                        if (AsuntoCliente != null && AsuntoCliente.IDAsuntoCliente != value)
                        {
                            AsuntoCliente = null;
                        }
                    }
                    _iDAsuntoCliente = value;
                    OnPropertyChanged("IDAsuntoCliente");
                }
            }
        }
        private long _iDAsuntoCliente;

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
                // This compares array references, so assigning a new array with the same bytes
                // still records a change and raises PropertyChanged.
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
            get { return _usuario; }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    // With ManualPropertySet on, the value is stored with no fixup or
                    // notification, and previousValue is never used.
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

        [DataMember]
        public AsuntoCliente AsuntoCliente
        {
            get { return _asuntoCliente; }
            set
            {
                if (!ReferenceEquals(_asuntoCliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _asuntoCliente;
                    _asuntoCliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupAsuntoCliente(previousValue);
                        OnNavigationPropertyChanged("AsuntoCliente");
                    }
                }
            }
        }
        private AsuntoCliente _asuntoCliente;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept, so a new entity stays Added and a deleted one is
            // not turned back into Modified by a later property set.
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
        /// Navigation changes leave the state alone; their change is recorded as an original
        /// reference by the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily, so the getter never returns null and the state
                // handler is attached on first use.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker stops a replaced tracker from still clearing this
                // object's navigation properties on delete.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Before the state becomes Deleted, both references are cleared, and FixupUsuario then
            // removes this object from the Usuario's collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When subscribed to another object's ObjectStateChanging, a change to Deleted there
        /// cascades into MarkAsDeleted on this object. The handler is internal and is not attached
        /// anywhere here.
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
            // The flag is cleared before tracking is enabled, so sets made after deserialization
            // run their fixups again.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Virtual, so derived classes can clear more references when the object is deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Usuario = null;
            AsuntoCliente = null;
        }

        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The old user loses this entry only if it actually holds it.
            if (previousValue != null && previousValue.AsuntosClienteEventos.Contains(this))
            {
                previousValue.AsuntosClienteEventos.Remove(this);
            }

            if (Usuario != null)
            {
                // The Contains check avoids a duplicate entry when the collection side has already
                // added this object.
                if (!Usuario.AsuntosClienteEventos.Contains(this))
                {
                    Usuario.AsuntosClienteEventos.Add(this);
                }
                // This goes through the IDUsuario setter, and because the value equals
                // Usuario.IDUsuario, that setter does not null the reference again.
                IDUsuario = Usuario.IDUsuario;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the change has been undone
                // and the entry is dropped. For example, going from A to B records A, and going
                // back from B to A removes it. Any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && (ChangeTracker.OriginalValues["Usuario"] == Usuario))
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                // An untracked related Usuario starts tracking, so edits made to it through this
                // graph are recorded too.
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        private void FixupAsuntoCliente(AsuntoCliente previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Only the foreign key is copied here; no collection on the AsuntoCliente side is
            // updated.
            if (AsuntoCliente != null)
            {
                IDAsuntoCliente = AsuntoCliente.IDAsuntoCliente;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as for Usuario: returning to the original AsuntoCliente removes
                // its recorded entry.
                if (ChangeTracker.OriginalValues.ContainsKey("AsuntoCliente")
                    && (ChangeTracker.OriginalValues["AsuntoCliente"] == AsuntoCliente))
                {
                    ChangeTracker.OriginalValues.Remove("AsuntoCliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AsuntoCliente", previousValue);
                }
                if (AsuntoCliente != null && !AsuntoCliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    AsuntoCliente.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// No validation rules exist, so any state passes.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // No unique constraints beyond the key; each call returns a new empty list.
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        public override int GetHashCode()
        {
            // A saved entity (ID above 0) hashes from its ID cast to int, and an unsaved one (ID
            // 0) uses the reference-based object hash. The hash therefore changes once a key is
            // assigned.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Equality is delegated to IsEntityEqual, so the comparison rules live there rather
            // than in this class.
            return this.IsEntityEqual(obj);
        }
    }
}
