/*
 * Holds one client account record that links a Cliente to a SistemaExterno, with audit fields and
 * change tracking on an ObjectChangeTracker. Scalar setters pass the old value to
 * RecordOriginalValue and then call OnPropertyChanged, which marks the entity Modified. Reference
 * setters run a fixup that moves this account between the related objects' collections and copies
 * the related key into IDCliente or IDSistemaExterno. Deserialization callbacks suspend that fixup
 * while members are being read and turn tracking on afterwards. A move to Deleted clears both
 * references, and equality and hashing go through ID.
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

    [KnownType(typeof(Cliente))]
    [KnownType(typeof(SistemaExterno))]
    [DataContract(IsReference = true)]
    public partial class CuentaCliente : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID always reads the IDCuentaCliente field. Its private setter discards any value, so the
        /// key can change only through IDCuentaCliente and its tracking check.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCuentaCliente; }
            private set { }
        }

        /// <summary>
        /// Gives the key property's name without needing an instance; IDPropertyName below returns
        /// the same text per instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDCuentaCliente"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCuentaCliente"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// True in both the static and instance forms, since the key is the single IDCuentaCliente
        /// property.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Once tracking is on, the key may change only in the Added state. For example, a tracked
        /// Unchanged entity with key 7 throws when set to 8, while an untracked or Added one
        /// accepts it. Assigning the same value does nothing.
        /// </summary>
        [DataMember]
        public long IDCuentaCliente
        {
            get { return _iDCuentaCliente; }
            set
            {
                if (_iDCuentaCliente != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCuentaCliente' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCuentaCliente = value;
                    OnPropertyChanged("IDCuentaCliente");
                }
            }
        }
        private long _iDCuentaCliente;

        /// <summary>
        /// Foreign key to Cliente. On a real change, the old key goes to RecordOriginalValue first.
        /// Then, outside deserialization, a loaded Cliente whose key differs from the new value is
        /// dropped, so the reference never contradicts the key.
        /// </summary>
        [DataMember]
        public long IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            // Dropping the reference runs FixupCliente with a null Cliente. That
                            // removes this account from the old client's collection and leaves
                            // IDCliente alone, so the field write below still takes effect.
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private long _iDCliente;

        /// <summary>
        /// Strings compare by value here, so assigning equal text records nothing and raises no
        /// event.
        /// </summary>
        [DataMember]
        public string IdentificadorExterno
        {
            get { return _identificadorExterno; }
            set
            {
                if (_identificadorExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("IdentificadorExterno", _identificadorExterno);
                    _identificadorExterno = value;
                    OnPropertyChanged("IdentificadorExterno");
                }
            }
        }
        private string _identificadorExterno;

        /// <summary>
        /// Same pattern as IDCliente: a loaded SistemaExterno whose IDSistemaExterno differs from
        /// the new value is cleared before the field is written.
        /// </summary>
        [DataMember]
        public long IDSistemaExterno
        {
            get { return _iDSistemaExterno; }
            set
            {
                if (_iDSistemaExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSistemaExterno", _iDSistemaExterno);
                    if (!IsDeserializing)
                    {
                        if (SistemaExterno != null && SistemaExterno.IDSistemaExterno != value)
                        {
                            SistemaExterno = null;
                        }
                    }
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
                }
            }
        }
        private long _iDSistemaExterno;

        /// <summary>
        /// The audit fields use the record-then-notify pattern. Any real change makes an Unchanged
        /// entity Modified through OnPropertyChanged.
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
        /// For nullables, null against null counts as equal and null against a value counts as a
        /// change, so clearing a stored user id is recorded.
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
        /// The != test compares array references. A different array holding identical bytes still
        /// records the old array and marks the entity Modified.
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
        /// While ManualPropertySet is on, only the field is assigned: no fixup runs, no original
        /// value is recorded and no event is raised. Otherwise FixupCliente runs before listeners
        /// are notified.
        /// </summary>
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;

        /// <summary>
        /// Mirrors Cliente, using FixupSistemaExterno.
        /// </summary>
        [DataMember]
        public SistemaExterno SistemaExterno
        {
            get { return _sistemaExterno; }
            set
            {
                if (!ReferenceEquals(_sistemaExterno, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sistemaExterno;
                    _sistemaExterno = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSistemaExterno(previousValue);
                        OnNavigationPropertyChanged("SistemaExterno");
                    }
                }
            }
        }
        private SistemaExterno _sistemaExterno;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Any state other than Added or Deleted becomes Modified, so a new or removed entity keeps
        /// its state. The state is set before handlers are called.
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
        /// Raises the event without touching the state. When the reference change also alters the
        /// foreign key, the key setter has already marked the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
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
        /// Created lazily, so reading it never yields null. The setter detaches
        /// HandleObjectStateChanging from the replaced tracker and attaches it to the new one, so
        /// only the current tracker triggers the delete handling. Assigning null makes the next
        /// read create a fresh tracker.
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
        /// Clearing both references on the move to Deleted removes this account from its parents'
        /// collections through the fixups, unless ManualPropertySet is on.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging handler signature. When the sending tracker moves to
        /// Deleted, this entity is marked deleted through MarkAsDeleted.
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
        /// Set before any member is read, so the foreign-key setters keep their references and both
        /// fixups return early.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After every member is set, fixup is allowed again and tracking is turned on. Each
        /// deserialized instance therefore comes back tracked, and its key can then change only
        /// while Added.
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
        /// Each assignment goes through the navigation setter and its fixup.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Cliente = null;
            SistemaExterno = null;
        }

        /// <summary>
        /// Takes this account out of the previous client's CuentasSistExterno, adds it at most once
        /// to the new client's list, and copies the client's key. It returns at once during
        /// deserialization.
        /// </summary>
        private void FixupCliente(Cliente previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CuentasSistExterno.Contains(this))
            {
                previousValue.CuentasSistExterno.Remove(this);
            }

            if (Cliente != null)
            {
                if (!Cliente.CuentasSistExterno.Contains(this))
                {
                    Cliente.CuentasSistExterno.Add(this);
                }
                // Goes through the IDCliente setter, which records and notifies. Because the key
                // now equals Cliente.IDCliente, that setter does not clear the reference again.
                IDCliente = Cliente.IDCliente;
            }

            // If the stored original is the new reference, the change was undone and the entry is
            // removed; otherwise the previous reference is recorded. For example, after A to B has
            // stored A, setting A again removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                // A newly linked client that is not yet tracked is started, so the whole linked
                // graph is tracked together.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCliente, using SistemaExterno's CuentasClientes collection and
        /// IDSistemaExterno.
        /// </summary>
        private void FixupSistemaExterno(SistemaExterno previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CuentasClientes.Contains(this))
            {
                previousValue.CuentasClientes.Remove(this);
            }

            if (SistemaExterno != null)
            {
                if (!SistemaExterno.CuentasClientes.Contains(this))
                {
                    SistemaExterno.CuentasClientes.Add(this);
                }
                IDSistemaExterno = SistemaExterno.IDSistemaExterno;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SistemaExterno")
                    && (ChangeTracker.OriginalValues["SistemaExterno"] == SistemaExterno))
                {
                    ChangeTracker.OriginalValues.Remove("SistemaExterno");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SistemaExterno", previousValue);
                }
                if (SistemaExterno != null && !SistemaExterno.ChangeTracker.ChangeTrackingEnabled)
                {
                    SistemaExterno.StartTracking();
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
        /// Returns a new empty list on each call, because no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Uses the key once it is positive: ID 42 hashes to 42, while ID 0 falls back to the
        /// reference-based hash. In the default unchecked context, keys above int.MaxValue keep
        /// only their low 32 bits. The hash therefore changes when a key is first assigned.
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
