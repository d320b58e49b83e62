/*
 * Holds one menu configuration record for a POS as a self-tracking, data-contract serializable
 * entity with optional links to a Moneda, a POS and a TipoDocumento. Every foreign key here is
 * nullable, so each fix-up can clear its key when the reference is removed, and setting a key
 * drops a reference whose key no longer matches. Non-key scalar setters record the old value in
 * the shared ChangeTracker and call OnPropertyChanged, which marks the entity Modified unless it
 * is Added or Deleted. Deserialization turns fix-up off through IsDeserializing and enables
 * tracking when it finishes.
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

    [KnownType(typeof(Moneda))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(TipoDocumento))]
    [DataContract(IsReference = true)]
    public partial class ConfiguracionMenuPOS : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Alias of IDConfiguracionMenuPOS over the same field; the empty private setter ignores
        /// assignments.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConfiguracionMenuPOS; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConfiguracionMenuPOS"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConfiguracionMenuPOS"; }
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

        /// <summary>
        /// Primary key; it records no original value and may change only before the entity is
        /// tracked or while it is Added.
        /// </summary>
        [DataMember]
        public long IDConfiguracionMenuPOS
        {
            get { return _iDConfiguracionMenuPOS; }
            set
            {
                if (_iDConfiguracionMenuPOS != value)
                {
                    // Example: with tracking on and State Modified, assigning a different key
                    // throws and the stored key stays as it was.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConfiguracionMenuPOS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConfiguracionMenuPOS = value;
                    OnPropertyChanged("IDConfiguracionMenuPOS");
                }
            }
        }
        private long _iDConfiguracionMenuPOS;

        /// <summary>
        /// Nullable currency key. If Moneda is loaded with a different IDMoneda, Moneda is set to
        /// null first; FixupMoneda then nulls this key through the setter before the outer call
        /// stores the new value.
        /// </summary>
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        // Skipped while deserializing so that a reference and a key read in either
                        // order are not treated as a mismatch.
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long? _iDMoneda;

        /// <summary>
        /// Same pattern as IDMoneda, paired with the POS reference and its IDPOS.
        /// </summary>
        [DataMember]
        public long? IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    if (!IsDeserializing)
                    {
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        private long? _iDPOS;

        /// <summary>
        /// Same pattern as IDMoneda, paired with the TipoDocumento reference.
        /// </summary>
        [DataMember]
        public long? IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    if (!IsDeserializing)
                    {
                        if (TipoDocumento != null && TipoDocumento.IDTipoDocumento != value)
                        {
                            TipoDocumento = null;
                        }
                    }
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }
        private long? _iDTipoDocumento;

        /// <summary>
        /// Audit fields recorded like the other scalars; only the creator and creation time are
        /// non-nullable.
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
                // Compares array references, so a new array with equal bytes still counts as a
                // change.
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
        /// Currency reference; the related Moneda lists this object in its TiposDocumentosUsuarios
        /// collection.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    // With ManualPropertySet on, only the field changes: no previous value, no
                    // fix-up and no notification.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;

        /// <summary>
        /// POS reference; the related POS lists this object in TiposDocumentoUsuarios, spelled
        /// differently from the Moneda and TipoDocumento collections.
        /// </summary>
        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pOS;
                    _pOS = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;

        /// <summary>
        /// Document-type reference; the related TipoDocumento lists this object in
        /// TiposDocumentosUsuarios.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocumento;
                    _tipoDocumento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumento(previousValue);
                        OnNavigationPropertyChanged("TipoDocumento");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumento;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept so a pending insert or delete is not turned into
            // an update.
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
        /// Only notifies; the foreign-key setter called by the fix-up handles the state change.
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

        #endregion

        #region IObjectWithChangeTracker

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily with the delete handler attached, so a new entity can be edited
                // before a tracker is assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the delete handler from the old tracker to the new one so a discarded tracker
            // cannot clear this entity's references.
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
        /// On a move to Deleted, the three references are cleared, which takes this object out of
        /// the related collections and nulls its keys.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Matches the ObjectStateChanging signature so another entity's tracker can cascade its
        /// deletion to this one.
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
        /// Set before members are filled so setters skip fix-up while the graph is rebuilt.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Fix-up resumes and tracking starts only after every member has been read.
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
        /// Goes through the setters so each fix-up detaches this object from the related
        /// collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Moneda = null;
            POS = null;
            TipoDocumento = null;
        }

        /// <summary>
        /// Keeps Moneda, its TiposDocumentosUsuarios collection and IDMoneda in agreement; skipKeys
        /// leaves IDMoneda as it is when the reference becomes null.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removes this object from the previous currency's collection before attaching it to
            // the new one.
            if (previousValue != null && previousValue.TiposDocumentosUsuarios.Contains(this))
            {
                previousValue.TiposDocumentosUsuarios.Remove(this);
            }

            if (Moneda != null)
            {
                // The Contains check prevents a duplicate entry when the Moneda side has already
                // added this object.
                if (!Moneda.TiposDocumentosUsuarios.Contains(this))
                {
                    Moneda.TiposDocumentosUsuarios.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
            }
            else if (!skipKeys)
            {
                // Because IDMoneda is nullable, removing the reference clears the key unless
                // skipKeys is true.
                IDMoneda = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference set back to its recorded original removes the entry; any other
                // change records the replaced reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                // Starts tracking on a newly linked Moneda that is not yet tracked so its edits
                // are recorded.
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupMoneda for POS, using the TiposDocumentoUsuarios collection and
        /// IDPOS.
        /// </summary>
        private void FixupPOS(POS previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.TiposDocumentoUsuarios.Contains(this))
            {
                previousValue.TiposDocumentoUsuarios.Remove(this);
            }

            if (POS != null)
            {
                if (!POS.TiposDocumentoUsuarios.Contains(this))
                {
                    POS.TiposDocumentoUsuarios.Add(this);
                }
                IDPOS = POS.IDPOS;
            }
            else if (!skipKeys)
            {
                IDPOS = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS")
                    && (ChangeTracker.OriginalValues["POS"] == POS))
                {
                    ChangeTracker.OriginalValues.Remove("POS");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                }
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled)
                {
                    POS.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupMoneda for TipoDocumento, using its TiposDocumentosUsuarios
        /// collection and IDTipoDocumento.
        /// </summary>
        private void FixupTipoDocumento(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.TiposDocumentosUsuarios.Contains(this))
            {
                previousValue.TiposDocumentosUsuarios.Remove(this);
            }

            if (TipoDocumento != null)
            {
                if (!TipoDocumento.TiposDocumentosUsuarios.Contains(this))
                {
                    TipoDocumento.TiposDocumentosUsuarios.Add(this);
                }
                IDTipoDocumento = TipoDocumento.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocumento = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento")
                    && (ChangeTracker.OriginalValues["TipoDocumento"] == TipoDocumento))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumento", previousValue);
                }
                if (TipoDocumento != null && !TipoDocumento.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumento.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Empty, so validation always passes.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Always returns a new empty list: no unique keys are declared apart from the primary key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        public override int GetHashCode()
        {
            // Saved entities hash by key, for example ID 7 gives 7; an ID of 0 or less falls back
            // to the object's own hash.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Equality is decided by the IsEntityEqual extension.
            return this.IsEntityEqual(obj);
        }
    }
}
