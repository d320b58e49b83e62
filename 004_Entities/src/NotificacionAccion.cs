/*
 * Self-tracking entity for one action taken on a Notificacion by a Usuario, with a comment, a
 * close flag, audit fields, spare data slots and a row version. Scalar setters ignore assignments
 * of the current value, hand the old value to the ChangeTracker, store the new one and raise a
 * change notification that moves the entity to Modified. The navigation setters call a fixup that
 * keeps the parent's collection and the matching foreign-key scalar in step, while the foreign-key
 * setters drop a navigation whose key no longer matches. DataContract callbacks raise an
 * IsDeserializing flag that suspends this syncing while values are restored, then switch tracking
 * on.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Utils;
    using System.Data.Objects;
    
    [DataContract(IsReference = true)]
    [KnownType(typeof(Notificacion))]
    [KnownType(typeof(Usuario))]
    public partial class NotificacionAccion: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field; the private setter discards any value, so the key
        /// changes only through IDNotificacionAccion, and GetHashCode reads it from here.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDNotificacionAccion; }
            private set { }
        }
    
        /// <summary>
        /// Both the static and the instance form return the key's property name as text, so they
        /// must be kept in step if IDNotificacionAccion is renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDNotificacionAccion"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDNotificacionAccion"; } private set { } }
        /// <summary>
        /// Static and instance flags for a single-column key, both constant true.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
    
        [DataMember]
        public long IDNotificacionAccion
        {
            get { return _iDNotificacionAccion; }
            set
            {
                if (_iDNotificacionAccion != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added: an
                    // Unchanged tracked entity going from 7 to 8 throws, while a new entity can
                    // take any key. Assigning the current value never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDNotificacionAccion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDNotificacionAccion = value;
                    OnPropertyChanged("IDNotificacionAccion");
                }
            }
        }
        private long _iDNotificacionAccion;
    
        /// <summary>
        /// Raw integer storage for the action type; the setter is internal, and the partial class
        /// wraps it in the TipoAccion enum property.
        /// </summary>
        [DataMember]
        public int tTipoAccion
        {
            get { return _tTipoAccion; }
            internal set
            {
                if (_tTipoAccion != value)
                {
                    // The old value goes to the tracker before the field is overwritten, so it
                    // receives the value from before the change; every scalar setter below follows
                    // the same order.
                    ChangeTracker.RecordOriginalValue("tTipoAccion", _tTipoAccion);
                    _tTipoAccion = value;
                    OnPropertyChanged("tTipoAccion");
                }
            }
        }
        private int _tTipoAccion;
    
        [DataMember]
        public long IDNotificacion
        {
            get { return _iDNotificacion; }
            set
            {
                if (_iDNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDNotificacion", _iDNotificacion);
                    if (!IsDeserializing)
                    {
                        // A loaded Notificacion carrying a different key is dropped so navigation
                        // and key cannot disagree. When FixupNotificacion copies the parent's key
                        // into this property, the keys match and the navigation is kept. Skipped
                        // during deserialization so restored members do not clear each other.
                        if (Notificacion != null && Notificacion.IDNotificacion != value)
                        {
                            Notificacion = null;
                        }
                    }
                    _iDNotificacion = value;
                    OnPropertyChanged("IDNotificacion");
                }
            }
        }
        private long _iDNotificacion;
    
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDNotificacion: a Usuario whose key differs from the
                        // new value is detached, except while deserializing.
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
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        private string _comentarios;
    
        [DataMember]
        public bool CerrarNotificacion
        {
            get { return _cerrarNotificacion; }
            set
            {
                if (_cerrarNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("CerrarNotificacion", _cerrarNotificacion);
                    _cerrarNotificacion = value;
                    OnPropertyChanged("CerrarNotificacion");
                }
            }
        }
        private bool _cerrarNotificacion;
    
        /// <summary>
        /// Creation audit fields are non-nullable; the modification pair below is nullable.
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
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Nullable comparisons are lifted, so setting null over null counts as no change and
        /// records nothing.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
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
    
        [DataMember]
        public Nullable<double> Dato3
        {
            get { return _dato3; }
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
    
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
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
    
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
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
    
        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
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
    
        /// <summary>
        /// Arrays are compared by reference, so assigning a new array with identical bytes still
        /// records an original value and marks the entity Modified.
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
    
        [DataMember]
        public Notificacion Notificacion
        {
            get { return _notificacion; }
            set
            {
                if (!ReferenceEquals(_notificacion, value))
                {
                    Notificacion previousValue = null;
                    // With ManualPropertySet on, only the field is assigned: no fixup, no original
                    // value and no notification, so previousValue is captured only when the fixup
                    // will run.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _notificacion;
                    _notificacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners already see the
                        // updated key and parent collection.
                        FixupNotificacion(previousValue);
                        OnNavigationPropertyChanged("Notificacion");
                    }
                }
            }
        }
        private Notificacion _notificacion;
    
        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _usuario;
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

        #endregion

        #region ChangeTracking
    
        #region Change Tracking Proxy Logic
    
        /// <summary>
        /// Unchanged or Modified entities become Modified; Added and Deleted are kept, so a new
        /// entity stays an insert and a deleted one stays a delete. Listeners are notified after
        /// the field has been stored.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((ChangeTracker.State != ObjectState.Added) && (ChangeTracker.State != ObjectState.Deleted))
            {
                 ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Navigation changes notify listeners without touching the state; their originals are
        /// recorded by the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #region INotifyPropertyChanged
        /// <summary>
        /// Explicit interface implementation: subscribers must attach through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily on first read, so reading it never yields null. The setter moves the
        /// state-changing subscription from the old tracker to the new one, so a replaced tracker
        /// no longer calls back into this entity; assigning null is allowed and a fresh tracker is
        /// made on the next read.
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
    
        /// <summary>
        /// On deletion both navigations are nulled, and their setters' fixups remove this entity
        /// from Notificacion.Acciones and Usuario.AccionesNotificaciones. The IDNotificacion and
        /// IDUsuario scalars keep their values, because the fixups copy a key only when the new
        /// navigation is non-null.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted on the principal cascades; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Set by the DataContract callbacks around deserialization and checked by the foreign-key
        /// setters and both fixup methods.
        /// </summary>
        private bool _isDeserializing = false;
    
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after all members are restored, so later edits by the
            // caller are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through the navigation setter and its fixup, not straight to the
        /// field.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Notificacion = null;
            Usuario = null;
        }
    
        private void FixupNotificacion(Notificacion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detaches this entity from the previous parent's collection so it is not listed under
            // two notifications.
            if (previousValue != null && previousValue.Acciones.Contains(this))
            {
                previousValue.Acciones.Remove(this);
            }
    
            // The Contains check stops a duplicate when the parent side has already added this
            // entity. Copying the parent's key afterwards passes through IDNotificacion, whose
            // mismatch check then finds equal keys.
            if (Notificacion != null)
            {
                if (!Notificacion.Acciones.Contains(this))
                {
                    Notificacion.Acciones.Add(this);
                }
                IDNotificacion = Notificacion.IDNotificacion;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new parent is the one already stored as original, the entry is removed:
                // going from A to B records A, and going back to A clears it, leaving no pending
                // navigation change. The == here compares references.
                if (ChangeTracker.OriginalValues.ContainsKey("Notificacion")
                    && (ChangeTracker.OriginalValues["Notificacion"] == Notificacion))
                {
                    ChangeTracker.OriginalValues.Remove("Notificacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Notificacion", previousValue);
                }
                // A newly attached parent that is not yet tracking is started, so its own later
                // changes are recorded too.
                if (Notificacion != null && !Notificacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Notificacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupNotificacion for the Usuario side, keeping Usuario.AccionesNotificaciones
        /// and IDUsuario in step with the same original-value rules.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AccionesNotificaciones.Contains(this))
            {
                previousValue.AccionesNotificaciones.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.AccionesNotificaciones.Contains(this))
                {
                    Usuario.AccionesNotificaciones.Add(this);
                }
                IDUsuario = Usuario.IDUsuario;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && (ChangeTracker.OriginalValues["Usuario"] == Usuario))
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// A positive key is cast to int and used as the hash, so ID 42 hashes to 42; zero or
        /// negative keys fall back to the object's default hash. The hash therefore changes once a
        /// key is assigned, and an entity added to a hashed set before that would then be looked up
        /// under a different value.
        /// </summary>
        public override int GetHashCode() { if (ID > 0) return (int)ID; else return base.GetHashCode(); }
        #endregion

    }
}
#pragma warning restore 1591
