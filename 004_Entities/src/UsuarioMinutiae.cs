/*
 * Entity holding an integer NroDedo and a string Valor for one Usuario, linked both by the
 * IDUsuario key and by a Usuario reference that are kept consistent. Scalar setters skip equal
 * values, hand the old value to ChangeTracker.RecordOriginalValue, then call OnPropertyChanged,
 * which raises PropertyChanged and moves the state to Modified unless it is Added or Deleted.
 * Assigning Usuario runs FixupUsuario, which updates the old and new parents' Minutiaes
 * collections, copies the parent ID into IDUsuario and records the previous reference. The
 * deserialization callbacks set IsDeserializing to suspend that fixup while reading, then enable
 * tracking.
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
    [KnownType(typeof(Usuario))]
    [DataContract(IsReference = true)]
    public partial class UsuarioMinutiae : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDUsuarioMinutiae. Its empty private setter drops any value written to it,
        /// including one read during deserialization.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDUsuarioMinutiae; }
            private set { }
        }

        /// <summary>
        /// The static and instance members report IDUsuarioMinutiae as the only key property, and
        /// the HasOnePropertyID pair confirms a single-property key.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDUsuarioMinutiae"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDUsuarioMinutiae"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDUsuarioMinutiae
        {
            get { return _iDUsuarioMinutiae; }
            set
            {
                if (_iDUsuarioMinutiae != value)
                {
                    // The key can change only when tracking is off or the entity is Added.
                    // Changing 10 to 11 on a tracked Unchanged entity throws and leaves the field
                    // at 10.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUsuarioMinutiae' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // No original value is recorded for the key, unlike every other scalar setter
                    // here.
                    _iDUsuarioMinutiae = value;
                    OnPropertyChanged("IDUsuarioMinutiae");
                }
            }
        }
        private long _iDUsuarioMinutiae;

        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    // The old key is recorded first, before the reference is touched or the field
                    // changes.
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        // A loaded Usuario whose ID differs from the new value is dropped. With
                        // Usuario.ID 4 and value 9, Usuario becomes null, and FixupUsuario removes
                        // this entity from that user's Minutiaes without writing IDUsuario, so 9
                        // is then stored. During deserialization this check is skipped.
                        if (Usuario != null && Usuario.ID != value)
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
        public int NroDedo
        {
            get { return _nroDedo; }
            set
            {
                // NroDedo is an int with no range check, so any value, including 0 or negatives,
                // is stored and tracked.
                if (_nroDedo != value)
                {
                    ChangeTracker.RecordOriginalValue("NroDedo", _nroDedo);
                    _nroDedo = value;
                    OnPropertyChanged("NroDedo");
                }
            }
        }
        private int _nroDedo;

        [DataMember]
        public string Valor
        {
            get { return _valor; }
            set
            {
                // String != compares content, so assigning an equal string is a no-op. A
                // null-to-empty change still counts as a change.
                if (_valor != value)
                {
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
        private string _valor;

        /// <summary>
        /// The audit fields use the same pattern. The modification pair is nullable and stays null
        /// until assigned.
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
                // byte[] compares by reference, so a new array with the same contents still counts
                // as a change and sets the state to Modified.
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
                // Reassigning the same Usuario instance does nothing.
                if (!ReferenceEquals(_usuario, value))
                {
                    Usuario previousValue = null;
                    // When ManualPropertySet is true, the field is set without fixup, original
                    // value or event. Otherwise the old user is captured for FixupUsuario.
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

        /// <summary>
        /// Added and Deleted are kept as they are, and every other state becomes Modified before
        /// listeners run.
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
        /// Raises the event without changing State.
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
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The lazily created tracker is wired to HandleObjectStateChanging at the same
                // moment, so deletion cleanup works from the first access.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker unhooks the old one before hooking the new one, so only
                // one tracker is subscribed at a time.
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
            // Deleting this entity clears Usuario, which removes it from the user's Minutiaes
            // through FixupUsuario.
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
        /// Set only between the OnDeserializing and OnDeserialized callbacks. IDUsuario and
        /// FixupUsuario read it to skip reference bookkeeping.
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
            // After reading, tracking is on, so later key changes throw unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Usuario = null;
        }

        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entity leaves the old user's collection first, and only if it is still there.
            if (previousValue != null && previousValue.Minutiaes.Contains(this))
            {
                previousValue.Minutiaes.Remove(this);
            }

            if (Usuario != null)
            {
                // The Contains check prevents a duplicate entry when the same user is assigned
                // through different paths.
                if (!Usuario.Minutiaes.Contains(this))
                {
                    Usuario.Minutiaes.Add(this);
                }
                // The key is aligned through the IDUsuario setter, which records the old key and
                // marks the change. That setter keeps the reference because the IDs are now equal.
                if (IDUsuario != Usuario.ID)
                {
                    IDUsuario = Usuario.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference is the recorded original, the change is undone and the
                // entry is removed; otherwise the previous user is recorded. For example, U1 to U2
                // records U1, and U2 back to U1 clears it.
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Usuario"], Usuario))
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                // A newly assigned user whose tracking is off has StartTracking called on it.
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID is cast to int as the hash, so ID 7 hashes to 7. Zero or negative IDs
            // use object's reference hash.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// No validation is performed.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual.
            return this.IsEntityEqual(o);
        }
    }
}
