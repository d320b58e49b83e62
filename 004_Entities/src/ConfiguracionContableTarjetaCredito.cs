/*
 * A self-tracking entity that links a company ID to an optional currency, accounting account and
 * credit card, with a single long key. Each scalar setter records the old value in the
 * ObjectChangeTracker and raises a change that moves the entity to Modified. Setting a foreign key
 * drops a navigation reference whose key no longer matches. Setting a navigation reference runs a
 * fixup that updates the related entity's inverse collection, copies its key, records the original
 * reference and starts tracking the related entity. A flag set during data contract
 * deserialization suppresses these fixups, and tracking is switched on once deserialization ends.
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
    [KnownType(typeof(TarjetaCredito))]
    [DataContract(IsReference = true)]
    public partial class ConfiguracionContableTarjetaCredito : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Mirrors the key field. The empty private setter discards anything written to it,
        /// including values written by the serializer, so ID always equals
        /// IDConfiguracionContableTarjetaCredito.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConfiguracionContableTarjetaCredito; }
            private set { }
        }

        /// <summary>
        /// Returns the same name as IDPropertyName, for callers that have no instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConfiguracionContableTarjetaCredito"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConfiguracionContableTarjetaCredito"; }
            private set { }
        }

        /// <summary>
        /// Both HasOnePropertyID members return true because the key is the single long property
        /// below.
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
        /// Key property. Unlike the other scalar setters, it records no original value.
        /// </summary>
        [DataMember]
        public long IDConfiguracionContableTarjetaCredito
        {
            get { return _iDConfiguracionContableTarjetaCredito; }
            set
            {
                if (_iDConfiguracionContableTarjetaCredito != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; in
                    // any other state, assigning a different value throws. Assigning the same
                    // value never throws, because of the equality check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConfiguracionContableTarjetaCredito' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConfiguracionContableTarjetaCredito = value;
                    OnPropertyChanged("IDConfiguracionContableTarjetaCredito");
                }
            }
        }
        private long _iDConfiguracionContableTarjetaCredito;

        /// <summary>
        /// This follows the pattern shared by the scalar setters below: ignore equal values, record
        /// the old value before overwriting it, then raise the change that marks the entity
        /// Modified.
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
                        // Keeps the reference and the key consistent. For example, with
                        // Moneda.IDMoneda 5 and the value 7, Moneda is cleared. FixupMoneda then
                        // sets IDMoneda to null through this same setter, and the assignment below
                        // still stores 7. This is skipped while deserializing, when either member
                        // may arrive first.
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

        [DataMember]
        public long? IDCuentaContable
        {
            get { return _iDCuentaContable; }
            set
            {
                if (_iDCuentaContable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaContable", _iDCuentaContable);
                    if (!IsDeserializing)
                    {
                        // Same consistency rule as IDMoneda: a CuentaContable whose key differs
                        // from the new value is detached before the key is stored.
                        if (CuentaContable != null && CuentaContable.IDCuentaContable != value)
                        {
                            CuentaContable = null;
                        }
                    }
                    _iDCuentaContable = value;
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }
        private long? _iDCuentaContable;

        [DataMember]
        public long? IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    if (!IsDeserializing)
                    {
                        // Same consistency rule for TarjetaCredito: a mismatched reference is
                        // detached, and its fixup runs before the new key is stored.
                        if (TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value)
                        {
                            TarjetaCredito = null;
                        }
                    }
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }
        private long? _iDTarjetaCredito;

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
        /// The comparison is on the array reference, not its bytes. A new array with identical
        /// contents still records an original value and marks the entity Modified.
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
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                // Navigation setters compare by reference. When ManualPropertySet is on, only the
                // field is replaced: no inverse collection update, no key copy, no original value
                // and no notification.
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    // Under ManualPropertySet the previous value is not needed, because no fixup
                    // runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaContable;
                    _cuentaContable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaContable(previousValue);
                        OnNavigationPropertyChanged("CuentaContable");
                    }
                }
            }
        }
        private CuentaContable _cuentaContable;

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

        [DataMember]
        public TarjetaCredito TarjetaCredito
        {
            get { return _tarjetaCredito; }
            set
            {
                if (!ReferenceEquals(_tarjetaCredito, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tarjetaCredito;
                    _tarjetaCredito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCredito(previousValue);
                        OnNavigationPropertyChanged("TarjetaCredito");
                    }
                }
            }
        }
        private TarjetaCredito _tarjetaCredito;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// A scalar change moves any state other than Added or Deleted to Modified. A new or
        /// removed entity therefore keeps its pending state. Listeners are notified after the state
        /// change.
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
        /// Notifies listeners only. The state change for a reference comes from the foreign-key
        /// setter that the fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface.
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
            // Created on first access, so the entity always has a tracker. The state-changing
            // handler is attached at creation.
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
                // The handler is moved from the old tracker to the new one, so a replaced tracker
                // no longer clears this entity's references.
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
        /// On entering Deleted, all three references are cleared. Through their fixups, this
        /// removes the entity from each related collection and nulls the matching foreign keys.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging handler signature. When the raising tracker reports Deleted,
        /// this entity is marked deleted as well.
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
        /// Raised by the serializer before any member is read, so the setters skip their fixup
        /// logic while values arrive.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Clears the flag and enables tracking after each deserialization, so a received entity
        /// starts recording changes at once.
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
        /// Setting each reference to null runs its fixup, unless ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentaContable = null;
            Moneda = null;
            TarjetaCredito = null;
        }

        /// <summary>
        /// Called from the CuentaContable setter after the field already holds the new value. It
        /// detaches from the previous account, attaches to the new one, syncs the key and updates
        /// the original-value record. With skipKeys true, a null reference leaves IDCuentaContable
        /// unchanged.
        /// </summary>
        private void FixupCuentaContable(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removes this entity from the old account's collection, so it is never listed under
            // two accounts.
            if (previousValue != null && previousValue.ConfiguracionesContablesTarjetaCredito.Contains(this))
            {
                previousValue.ConfiguracionesContablesTarjetaCredito.Remove(this);
            }

            if (CuentaContable != null)
            {
                // The Contains check avoids a duplicate entry when the inverse side has already
                // added this entity.
                if (!CuentaContable.ConfiguracionesContablesTarjetaCredito.Contains(this))
                {
                    CuentaContable.ConfiguracionesContablesTarjetaCredito.Add(this);
                }
                // Copies the key through the public setter, so the key change is recorded and
                // marks the entity Modified.
                IDCuentaContable = CuentaContable.IDCuentaContable;
            }
            else if (!skipKeys)
            {
                IDCuentaContable = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original cancels the pending change.
                // For example, A to B records A; then B to A removes the entry. The == comparison
                // here is by reference.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable")
                    && (ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                }
                // Pulls a newly attached account into tracking, so changes made through the graph
                // are also recorded on it.
                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaContable.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCuentaContable, applied to Moneda and its
        /// ConfiguracionesContablesTarjetaCredito collection.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ConfiguracionesContablesTarjetaCredito.Contains(this))
            {
                previousValue.ConfiguracionesContablesTarjetaCredito.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.ConfiguracionesContablesTarjetaCredito.Contains(this))
                {
                    Moneda.ConfiguracionesContablesTarjetaCredito.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
            }
            else if (!skipKeys)
            {
                IDMoneda = null;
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
        /// Same steps, but the inverse collection on TarjetaCredito is named Conf_Contable_TC.
        /// </summary>
        private void FixupTarjetaCredito(TarjetaCredito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_TC.Contains(this))
            {
                previousValue.Conf_Contable_TC.Remove(this);
            }

            if (TarjetaCredito != null)
            {
                if (!TarjetaCredito.Conf_Contable_TC.Contains(this))
                {
                    TarjetaCredito.Conf_Contable_TC.Add(this);
                }
                IDTarjetaCredito = TarjetaCredito.IDTarjetaCredito;
            }
            else if (!skipKeys)
            {
                IDTarjetaCredito = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito")
                    && (ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCredito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
                }
                if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCredito.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Performs no checks; calling it has no effect.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Declares no unique constraints besides the key. A new empty list is returned on each
        /// call.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A positive ID hashes as that ID cast to int. An ID of zero or less falls back to the
        /// object hash, so an instance's hash differs before and after a positive key is set.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Delegates to IsEntityEqual, so equality follows that helper rather than reference
        /// identity.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
