/*
 * Holds one accounting configuration record as a self-tracking, data-contract serializable entity
 * with scalar keys, audit fields and five navigation references: three CuentaContable accounts, a
 * Moneda and a TipoDocumento. Non-key scalar setters record the prior value in the shared
 * ChangeTracker and call OnPropertyChanged, which moves an Unchanged or Modified entity to
 * Modified. Navigation setters run a Fixup method that moves this object between the related
 * entities' collections and copies the related key into the matching foreign-key property.
 * Foreign-key setters drop a navigation reference whose key no longer matches, so key and
 * reference stay consistent from either side. Deserialization suspends this fix-up through
 * IsDeserializing and enables tracking once the object is complete.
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

    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(TipoDocumento))]
    [DataContract(IsReference = true)]
    public partial class ConfiguracionContableVale : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Alias of IDConfiguracionContableVale that reads the same backing field; the empty
        /// private setter discards any value assigned to it, so only IDConfiguracionContableVale
        /// changes the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConfiguracionContableVale; }
            private set { }
        }

        /// <summary>
        /// Gives the key property's name as a string without needing an instance; the instance
        /// IDPropertyName returns the same text.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConfiguracionContableVale"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConfiguracionContableVale"; }
            private set { }
        }

        /// <summary>
        /// Reports that the key is made of a single property; the static and instance forms both
        /// return true.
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
        /// Primary key. Unlike the other scalars it records no original value; instead it refuses
        /// changes once the entity is tracked and saved.
        /// </summary>
        [DataMember]
        public long IDConfiguracionContableVale
        {
            get { return _iDConfiguracionContableVale; }
            set
            {
                // Assigning the current value again is a no-op, so it never throws and never marks
                // the entity Modified.
                if (_iDConfiguracionContableVale != value)
                {
                    // The key may change only while tracking is off or the entity is still Added;
                    // for example, with tracking on and State Unchanged, setting 5 to 6 throws
                    // before the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConfiguracionContableVale' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConfiguracionContableVale = value;
                    OnPropertyChanged("IDConfiguracionContableVale");
                }
            }
        }
        private long _iDConfiguracionContableVale;

        /// <summary>
        /// Plain foreign-style value with no navigation partner here, so setting it only records
        /// the old value and raises the change.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;

        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                // The old value is recorded before anything else so that a navigation reset
                // triggered below cannot record a later value first.
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // While deserializing, Moneda may arrive before or after this key, so the
                    // mismatch check is skipped to avoid dropping a reference that is about to be
                    // consistent.
                    if (!IsDeserializing)
                    {
                        // A loaded Moneda whose IDMoneda differs from the new key is dropped;
                        // FixupMoneda then removes this object from that Moneda's collection but
                        // leaves IDMoneda untouched because the key is not nullable.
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
        private long _iDMoneda;

        /// <summary>
        /// Has no navigation property in this entity, so no reference is reset when it changes.
        /// </summary>
        [DataMember]
        public long? IDMonedaManager
        {
            get { return _iDMonedaManager; }
            set
            {
                if (_iDMonedaManager != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMonedaManager", _iDMonedaManager);
                    _iDMonedaManager = value;
                    OnPropertyChanged("IDMonedaManager");
                }
            }
        }
        private long? _iDMonedaManager;

        /// <summary>
        /// Same key-versus-reference check as IDMoneda: a TipoDocumento whose IDTipoDocumento
        /// differs is set to null, and the non-nullable key itself is then stored.
        /// </summary>
        [DataMember]
        public long IDTipoDocumento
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
        private long _iDTipoDocumento;

        /// <summary>
        /// Nullable key for the CuentaCobro account. Example: CuentaCobro has IDCuentaContable 5
        /// and 7 is assigned; CuentaCobro becomes null, FixupCuentaCobro sets IDCuentaCobro to null
        /// through this setter, then the outer call stores 7.
        /// </summary>
        [DataMember]
        public long? IDCuentaCobro
        {
            get { return _iDCuentaCobro; }
            set
            {
                if (_iDCuentaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaCobro", _iDCuentaCobro);
                    if (!IsDeserializing)
                    {
                        if (CuentaCobro != null && CuentaCobro.IDCuentaContable != value)
                        {
                            CuentaCobro = null;
                        }
                    }
                    _iDCuentaCobro = value;
                    OnPropertyChanged("IDCuentaCobro");
                }
            }
        }
        private long? _iDCuentaCobro;

        /// <summary>
        /// Same pattern as IDCuentaCobro, paired with the CuentaDescuentos reference.
        /// </summary>
        [DataMember]
        public long? IDCuentaDescuentos
        {
            get { return _iDCuentaDescuentos; }
            set
            {
                if (_iDCuentaDescuentos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaDescuentos", _iDCuentaDescuentos);
                    if (!IsDeserializing)
                    {
                        if (CuentaDescuentos != null && CuentaDescuentos.IDCuentaContable != value)
                        {
                            CuentaDescuentos = null;
                        }
                    }
                    _iDCuentaDescuentos = value;
                    OnPropertyChanged("IDCuentaDescuentos");
                }
            }
        }
        private long? _iDCuentaDescuentos;

        /// <summary>
        /// Same pattern as IDCuentaCobro, paired with the CuentaEmision reference.
        /// </summary>
        [DataMember]
        public long? IDCuentaEmision
        {
            get { return _iDCuentaEmision; }
            set
            {
                if (_iDCuentaEmision != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaEmision", _iDCuentaEmision);
                    if (!IsDeserializing)
                    {
                        if (CuentaEmision != null && CuentaEmision.IDCuentaContable != value)
                        {
                            CuentaEmision = null;
                        }
                    }
                    _iDCuentaEmision = value;
                    OnPropertyChanged("IDCuentaEmision");
                }
            }
        }
        private long? _iDCuentaEmision;

        /// <summary>
        /// Audit fields: creator, creation time, last modifier and last modification time; the
        /// modification pair is nullable for records never edited.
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

        /// <summary>
        /// Opaque concurrency value; it is only stored and passed through here.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // The inequality compares array references, so assigning a new array with
                // identical bytes still counts as a change and marks the entity Modified.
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
        /// Account reference whose key is mirrored in IDCuentaCobro; the related CuentaContable
        /// lists this object in Conf_Contable_Vale.
        /// </summary>
        [DataMember]
        public CuentaContable CuentaCobro
        {
            get { return _cuentaCobro; }
            set
            {
                // Reassigning the same instance does nothing, which keeps fix-up from looping when
                // the related side sets this property back.
                if (!ReferenceEquals(_cuentaCobro, value))
                {
                    // When ManualPropertySet is on, the old reference is not captured and neither
                    // fix-up nor the change event runs, so only the field is replaced.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaCobro;
                    _cuentaCobro = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaCobro(previousValue);
                        OnNavigationPropertyChanged("CuentaCobro");
                    }
                }
            }
        }
        private CuentaContable _cuentaCobro;

        /// <summary>
        /// Second account reference, mirrored in IDCuentaDescuentos and listed on the account's
        /// Conf_Contable_Vale11 collection.
        /// </summary>
        [DataMember]
        public CuentaContable CuentaDescuentos
        {
            get { return _cuentaDescuentos; }
            set
            {
                if (!ReferenceEquals(_cuentaDescuentos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaDescuentos;
                    _cuentaDescuentos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaDescuentos(previousValue);
                        OnNavigationPropertyChanged("CuentaDescuentos");
                    }
                }
            }
        }
        private CuentaContable _cuentaDescuentos;

        /// <summary>
        /// Third account reference, mirrored in IDCuentaEmision and listed on the account's
        /// Conf_Contable_Vale1 collection.
        /// </summary>
        [DataMember]
        public CuentaContable CuentaEmision
        {
            get { return _cuentaEmision; }
            set
            {
                if (!ReferenceEquals(_cuentaEmision, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaEmision;
                    _cuentaEmision = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaEmision(previousValue);
                        OnNavigationPropertyChanged("CuentaEmision");
                    }
                }
            }
        }
        private CuentaContable _cuentaEmision;

        /// <summary>
        /// Currency reference mirrored in IDMoneda; the related Moneda lists this object in its
        /// Conf_Contable_Vale collection.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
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
        /// Document-type reference mirrored in IDTipoDocumento and listed on the TipoDocumento's
        /// Conf_Contable_Vale collection.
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

        /// <summary>
        /// Shared by every scalar setter to turn a change into both a state transition and a
        /// notification.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a new entity stays an insert and a
            // deleted one stays a delete however many fields change.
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
        /// Navigation changes only notify; any state change comes from the foreign-key setter that
        /// the fix-up calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface event backed by a private delegate, so listeners subscribe through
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

        /// <summary>
        /// The tracker that every setter and fix-up reads; it is serialized with the entity.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access so setters work on a new entity; the state handler is
                // attached at the same time.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Detaches the handler from the old tracker before attaching it to the new one, so
            // only the current tracker can trigger the delete handling; null is allowed and the
            // next read creates a fresh tracker.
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
        /// On a move to Deleted, every navigation reference is cleared, which removes this object
        /// from the related collections and nulls the nullable account keys.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging signature so it can be attached to another entity's tracker;
        /// when that entity becomes Deleted, this one is marked deleted as well.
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
        /// Runs before the serializer fills any member, so all setters called during
        /// deserialization skip fix-up and reference resets.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after members are filled: fix-up resumes and tracking is switched on, so later
        /// edits are recorded.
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
        /// Clears all five references through their setters so each one's fix-up runs.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentaCobro = null;
            CuentaDescuentos = null;
            CuentaEmision = null;
            Moneda = null;
            TipoDocumento = null;
        }

        /// <summary>
        /// Keeps CuentaCobro, its Conf_Contable_Vale collection and IDCuentaCobro in agreement
        /// after the reference changes; skipKeys keeps the key when the reference becomes null.
        /// </summary>
        private void FixupCuentaCobro(CuentaContable previousValue, bool skipKeys = false)
        {
            // During deserialization the collections and keys come from the stream, so nothing is
            // rewired here.
            if (IsDeserializing)
            {
                return;
            }

            // Detaches this object from the account it previously pointed to.
            if (previousValue != null && previousValue.Conf_Contable_Vale.Contains(this))
            {
                previousValue.Conf_Contable_Vale.Remove(this);
            }

            // The Contains check avoids adding this object twice when the account side has already
            // done so.
            if (CuentaCobro != null)
            {
                if (!CuentaCobro.Conf_Contable_Vale.Contains(this))
                {
                    CuentaCobro.Conf_Contable_Vale.Add(this);
                }
                // Copies the account's key into IDCuentaCobro, which in turn records the old key
                // and marks the entity Modified.
                IDCuentaCobro = CuentaCobro.IDCuentaContable;
            }
            else if (!skipKeys)
            {
                // Dropping the reference also clears the nullable key unless skipKeys is set.
                IDCuentaCobro = null;
            }

            // Original navigation values are kept only while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the value stored as original, the entry is
                // removed, meaning the reference is unchanged; otherwise the replaced reference is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaCobro")
                    && (ChangeTracker.OriginalValues["CuentaCobro"] == CuentaCobro))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaCobro");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaCobro", previousValue);
                }
                // A newly attached account that is not tracking yet has tracking started so edits
                // made through it are recorded too.
                if (CuentaCobro != null && !CuentaCobro.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaCobro.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCuentaCobro for CuentaDescuentos, using the account's
        /// Conf_Contable_Vale11 collection and IDCuentaDescuentos.
        /// </summary>
        private void FixupCuentaDescuentos(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_Vale11.Contains(this))
            {
                previousValue.Conf_Contable_Vale11.Remove(this);
            }

            if (CuentaDescuentos != null)
            {
                if (!CuentaDescuentos.Conf_Contable_Vale11.Contains(this))
                {
                    CuentaDescuentos.Conf_Contable_Vale11.Add(this);
                }
                IDCuentaDescuentos = CuentaDescuentos.IDCuentaContable;
            }
            else if (!skipKeys)
            {
                IDCuentaDescuentos = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaDescuentos")
                    && (ChangeTracker.OriginalValues["CuentaDescuentos"] == CuentaDescuentos))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaDescuentos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaDescuentos", previousValue);
                }
                if (CuentaDescuentos != null && !CuentaDescuentos.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaDescuentos.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCuentaCobro for CuentaEmision, using the account's
        /// Conf_Contable_Vale1 collection and IDCuentaEmision.
        /// </summary>
        private void FixupCuentaEmision(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_Vale1.Contains(this))
            {
                previousValue.Conf_Contable_Vale1.Remove(this);
            }

            if (CuentaEmision != null)
            {
                if (!CuentaEmision.Conf_Contable_Vale1.Contains(this))
                {
                    CuentaEmision.Conf_Contable_Vale1.Add(this);
                }
                IDCuentaEmision = CuentaEmision.IDCuentaContable;
            }
            else if (!skipKeys)
            {
                IDCuentaEmision = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaEmision")
                    && (ChangeTracker.OriginalValues["CuentaEmision"] == CuentaEmision))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaEmision");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaEmision", previousValue);
                }
                if (CuentaEmision != null && !CuentaEmision.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaEmision.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like the account fix-ups, but with no skipKeys and no branch for a null reference:
        /// IDMoneda is not nullable, so clearing Moneda leaves the last key in place.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_Vale.Contains(this))
            {
                previousValue.Conf_Contable_Vale.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.Conf_Contable_Vale.Contains(this))
                {
                    Moneda.Conf_Contable_Vale.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as FixupMoneda for TipoDocumento; clearing the reference keeps the non-nullable
        /// IDTipoDocumento.
        /// </summary>
        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_Vale.Contains(this))
            {
                previousValue.Conf_Contable_Vale.Remove(this);
            }

            if (TipoDocumento != null)
            {
                if (!TipoDocumento.Conf_Contable_Vale.Contains(this))
                {
                    TipoDocumento.Conf_Contable_Vale.Add(this);
                }
                IDTipoDocumento = TipoDocumento.IDTipoDocumento;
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
        /// Has no checks, so it always succeeds.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so no unique keys are declared beyond the primary
        /// key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A saved entity hashes by its key, for example ID 42 gives 42; while ID is 0 or less, the
        /// object's own hash is used.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to the IsEntityEqual extension rather than reference comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
