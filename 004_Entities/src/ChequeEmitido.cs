/*
 * Defines a change-tracked entity for an issued cheque. It holds the amount, number, Serie,
 * PagueseA, issue, deferred-payment and print dates, a tEstado code with a typed Estado view,
 * audit fields and a RowVersion. Scalar setters record the old value and mark the object Modified.
 * The foreign keys IDProveedor, IDBanco and IDMoneda follow their navigation objects, and
 * assigning Proveedor also updates that supplier's ChequesEmitidos collection.
 * FacturaCompraMPUtilizado raises change events that set or clear each item's ChequeEmitido
 * back-reference. Deserialization callbacks suppress fix-up until the graph is complete, and
 * LoadDataFromSelectionData copies imported values in through the tracked setters.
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

    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(Banco))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(FacturaCompraMedioPago))]
    [DataContract(IsReference = true)]
    public partial class ChequeEmitido : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the IDChequeEmitido backing field. The empty private setter only gives the
        /// serializer a target, so the value always comes from the key field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDChequeEmitido; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDChequeEmitido"; }
        }

        /// <summary>
        /// Returns the name of the key property, the same string as StaticIDPropertyName.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDChequeEmitido"; }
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
        public long IDChequeEmitido
        {
            get { return _iDChequeEmitido; }
            set
            {
                // An equal value is ignored, so re-assigning the current key never reaches the
                // guard.
                if (_iDChequeEmitido != value)
                {
                    // Once tracking is enabled, the key may change only while the object is Added.
                    // Otherwise the setter throws before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDChequeEmitido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDChequeEmitido = value;
                    // No original value is recorded for the key, only the change notification.
                    OnPropertyChanged("IDChequeEmitido");
                }
            }
        }
        private long _iDChequeEmitido;

        [DataMember]
        public bool IngresoManual
        {
            get { return _ingresoManual; }
            set
            {
                // Same-value assignments are skipped. Otherwise the old value is recorded before
                // the field is overwritten, since afterwards it is gone.
                if (_ingresoManual != value)
                {
                    ChangeTracker.RecordOriginalValue("IngresoManual", _ingresoManual);
                    _ingresoManual = value;
                    OnPropertyChanged("IngresoManual");
                }
            }
        }
        private bool _ingresoManual;

        [DataMember]
        public long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    // Skipped during deserialization because Proveedor may not be filled yet. The
                    // key is then stored as received.
                    if (!IsDeserializing)
                    {
                        // Example: Proveedor has IDProveedor 4 and this key is set to 9. Proveedor
                        // becomes null, and FixupProveedor nulls the key through this setter in a
                        // nested call that records 4. Then this call stores 9. When FixupProveedor
                        // itself copies the key, the navigation already matches and is kept.
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private long? _iDProveedor;

        [DataMember]
        public long IDBanco
        {
            get { return _iDBanco; }
            set
            {
                // IDBanco cannot be null. A Banco with a different key is detached, but FixupBanco
                // leaves the key alone when Banco is null, so no nested assignment happens.
                // Example: Banco has key 2 and the key is set to 7, so Banco becomes null and
                // IDBanco becomes 7.
                if (_iDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("IDBanco", _iDBanco);
                    if (!IsDeserializing)
                    {
                        if (Banco != null && Banco.IDBanco != value)
                        {
                            Banco = null;
                        }
                    }
                    _iDBanco = value;
                    OnPropertyChanged("IDBanco");
                }
            }
        }
        private long _iDBanco;

        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                // This follows the same rule as IDBanco. A mismatched Moneda is detached, and
                // because the key is non-nullable, the detach does not write the key back.
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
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

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set
            {
                if (_fechaEmision != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEmision", _fechaEmision);
                    _fechaEmision = value;
                    OnPropertyChanged("FechaEmision");
                }
            }
        }
        private DateTime _fechaEmision;

        [DataMember]
        public DateTime? FechaPagoDiferido
        {
            get { return _fechaPagoDiferido; }
            set
            {
                if (_fechaPagoDiferido != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaPagoDiferido", _fechaPagoDiferido);
                    _fechaPagoDiferido = value;
                    OnPropertyChanged("FechaPagoDiferido");
                }
            }
        }
        private DateTime? _fechaPagoDiferido;

        [DataMember]
        public DateTime? FechaImpresion
        {
            get { return _fechaImpresion; }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }
        private DateTime? _fechaImpresion;

        [DataMember]
        public int? DiasVencimiento
        {
            get { return _diasVencimiento; }
            set
            {
                if (_diasVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasVencimiento", _diasVencimiento);
                    _diasVencimiento = value;
                    OnPropertyChanged("DiasVencimiento");
                }
            }
        }
        private int? _diasVencimiento;

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                // Decimal equality is numeric, so changing 10.0 to 10.00 is not treated as a
                // change and records nothing.
                if (_importe != value)
                {
                    ChangeTracker.RecordOriginalValue("Importe", _importe);
                    _importe = value;
                    OnPropertyChanged("Importe");
                }
            }
        }
        private decimal _importe;

        [DataMember]
        public long Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }
        private long _numero;

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set
            {
                // Strings are compared by ordinal value, so a difference in letter case alone
                // counts as a change.
                if (_serie != value)
                {
                    ChangeTracker.RecordOriginalValue("Serie", _serie);
                    _serie = value;
                    OnPropertyChanged("Serie");
                }
            }
        }
        private string _serie;

        [DataMember]
        public string PagueseA
        {
            get { return _pagueseA; }
            set
            {
                if (_pagueseA != value)
                {
                    ChangeTracker.RecordOriginalValue("PagueseA", _pagueseA);
                    _pagueseA = value;
                    OnPropertyChanged("PagueseA");
                }
            }
        }
        private string _pagueseA;

        /// <summary>
        /// tEstado stores the raw integer behind the Estado property. Writing Estado goes through
        /// this setter, so it is tracked the same way.
        /// </summary>
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;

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
                // The arrays are compared by reference, so a new array with identical bytes still
                // counts as a change.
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
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                // The comparison is by instance. Assigning a different object that carries the
                // same IDProveedor still runs fix-up.
                if (!ReferenceEquals(_proveedor, value))
                {
                    // With ManualPropertySet on, the value is stored without a previous value,
                    // fix-up or notification, leaving the key and the supplier's ChequesEmitidos
                    // untouched.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor;
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fix-up runs after the field is set because it reads Proveedor to find
                        // the new parent and copy its key.
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set
            {
                // Banco has no inverse collection here. Its fix-up only copies the key and updates
                // original-value tracking.
                if (!ReferenceEquals(_banco, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _banco;
                    _banco = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupBanco(previousValue);
                        OnNavigationPropertyChanged("Banco");
                    }
                }
            }
        }
        private Banco _banco;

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
        public TrackableCollection<FacturaCompraMedioPago> FacturaCompraMPUtilizado
        {
            get
            {
                // The collection is created on first read with the fix-up handler attached, so the
                // getter never returns null.
                if (_facturaCompraMPUtilizado == null)
                {
                    _facturaCompraMPUtilizado = new TrackableCollection<FacturaCompraMedioPago>();
                    _facturaCompraMPUtilizado.CollectionChanged += FixupFacturaCompraMPUtilizado;
                }
                return _facturaCompraMPUtilizado;
            }
            set
            {
                if (!ReferenceEquals(_facturaCompraMPUtilizado, value))
                {
                    // Replacing the whole collection is refused while tracking is on, except
                    // during ManualPropertySet. Changes otherwise have to go through Add and
                    // Remove so that fix-up sees them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one. That way, only
                    // the current collection's changes fix up item links.
                    if (_facturaCompraMPUtilizado != null)
                    {
                        _facturaCompraMPUtilizado.CollectionChanged -= FixupFacturaCompraMPUtilizado;
                    }
                    _facturaCompraMPUtilizado = value;
                    if (_facturaCompraMPUtilizado != null)
                    {
                        _facturaCompraMPUtilizado.CollectionChanged += FixupFacturaCompraMPUtilizado;
                    }
                    // The notification is suppressed under ManualPropertySet, matching the other
                    // navigation setters.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturaCompraMPUtilizado");
                }
            }
        }
        private TrackableCollection<FacturaCompraMedioPago> _facturaCompraMPUtilizado;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An object that is Added or Deleted keeps its state. Any other state becomes Modified
            // when a scalar property changes.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // This raises PropertyChanged without touching the object state. Navigation changes
            // affect the state only through the key setters that fix-up calls.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscriptions go through the explicit interface member into the private event, so
        /// listeners need an INotifyPropertyChanged reference.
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
                // The tracker is created lazily on first read, and the deletion handler is
                // attached at that moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from a replaced tracker before the new one is hooked up.
                // Otherwise the old tracker could still clear navigations when it reports Deleted.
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
            // Entering Deleted clears every navigation and the collection, unlinking this cheque
            // from its supplier and from the FacturaCompraMedioPago items.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Marks this cheque deleted when the object whose state-change event it handles
            // becomes Deleted. It is not subscribed within this class.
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
            // Set before fields are filled, so setters and fix-ups skip graph maintenance while
            // the serializer writes members in its own order.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fix-up is re-enabled before tracking is switched on, so every deserialized cheque
            // begins in tracking mode.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            // Proveedor = null also nulls IDProveedor through its fix-up.
            Proveedor = null;
            // Banco and Moneda are set to null, but their non-nullable keys keep their values.
            Banco = null;
            Moneda = null;
            // Clear empties the collection through its change event. Any items the event reports
            // as removed lose their ChequeEmitido link.
            FacturaCompraMPUtilizado.Clear();
        }

        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Contains is checked first, so a previous supplier that no longer lists this cheque
            // is left as is.
            if (previousValue != null && previousValue.ChequesEmitidos.Contains(this))
            {
                previousValue.ChequesEmitidos.Remove(this);
            }

            if (Proveedor != null)
            {
                // This guards against adding the cheque twice when the supplier's collection
                // already holds it.
                if (!Proveedor.ChequesEmitidos.Contains(this))
                {
                    Proveedor.ChequesEmitidos.Add(this);
                }
                // The supplier's key is copied through the IDProveedor setter, which keeps the
                // navigation because the keys now match.
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                // With skipKeys false, as in the setter's call, removing the supplier also nulls
                // IDProveedor.
                IDProveedor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If Proveedor equals the value stored as original, the change has been undone and
                // the entry is removed. Otherwise the previous supplier is recorded. Example:
                // changing A to B records A, and changing B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && (ChangeTracker.OriginalValues["Proveedor"] == Proveedor))
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                // A supplier attached to a tracked cheque is switched to tracking too, if it was
                // not already.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }

        private void FixupBanco(Banco previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // There is no inverse collection to update, and a null Banco leaves IDBanco unchanged
            // because that key cannot be null.
            if (Banco != null)
            {
                IDBanco = Banco.IDBanco;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This follows the same undo rule as for Proveedor. Returning to the recorded
                // original bank drops the entry, and any other change records the previous bank.
                if (ChangeTracker.OriginalValues.ContainsKey("Banco")
                    && (ChangeTracker.OriginalValues["Banco"] == Banco))
                {
                    ChangeTracker.OriginalValues.Remove("Banco");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Banco", previousValue);
                }
                if (Banco != null && !Banco.ChangeTracker.ChangeTrackingEnabled)
                {
                    Banco.StartTracking();
                }
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // A null Moneda leaves IDMoneda as it was, since the key is non-nullable and there is
            // no collection on the other side.
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original Moneda drops the entry. Any other change
                // records the previous Moneda.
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

        private void FixupFacturaCompraMPUtilizado(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization, item links are taken as they arrive and nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.NewItems)
                {
                    // Setting the back-reference lets the item's own ChequeEmitido logic run. It
                    // is done for every added item, whether or not tracking is on.
                    item.ChequeEmitido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item starts tracking when this cheque is tracked, so its later
                        // edits are recorded too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while tracking is enabled. Items added
                        // before tracking starts are linked but not logged.
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturaCompraMPUtilizado", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another cheque keeps its new link.
                    if (ReferenceEquals(item.ChequeEmitido, this))
                    {
                        item.ChequeEmitido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even when the item's link was not cleared,
                        // because it has still left this collection.
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturaCompraMPUtilizado", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Has no checks, so a cheque always passes validation.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list each time, so no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive key hashes by value, so ID 42 gives 42. A key of 0 or below falls back to
            // object identity, which means an unsaved cheque's hash changes once it receives an
            // ID.
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode above must stay consistent
            // with it.
            return this.IsEntityEqual(obj);
        }

        public MileLio.Commons.Utils.EstadoChequeEmitido Estado
        {
            // This casts the stored integer to EstadoChequeEmitido with no range check, so an
            // unlisted number comes back as an unnamed enum value. Estado has no DataMember of its
            // own, so only tEstado is serialized.
            get { return (MileLio.Commons.Utils.EstadoChequeEmitido)tEstado; }
            // Writing Estado goes through the tEstado setter, so the change is recorded and can
            // mark the cheque Modified.
            set { tEstado = (int)value; }
        }

        /// <summary>
        /// Carga los datos del cheque desde los datos de selección (importación de cheques)
        /// </summary>
        public void LoadDataFromSelectionData(ChequeEmitidoSelectionData data)
        {
            // A missing IDBanco becomes 0, because the key is non-nullable. A Banco already
            // attached with another key is detached by the setter. A null data argument throws
            // here before anything is copied.
            IDBanco = data.IDBanco.GetValueOrDefault();
            // A missing IDMoneda also becomes 0, and an attached Moneda with a different key is
            // detached.
            IDMoneda = data.IDMoneda.GetValueOrDefault();
            // IDProveedor is copied as nullable, so a missing supplier clears the link rather than
            // becoming 0.
            IDProveedor = data.IDProveedor;
            // Each assignment uses the tracked setters. Equal values are skipped, and the others
            // are recorded as originals and can mark the cheque Modified.
            FechaEmision = data.FechaEmision;
            FechaPagoDiferido = data.FechaPagoDiferido;
            Importe = data.Importe;
            Numero = data.Numero;
            Serie = data.Serie;
            // IngresoManual, tEstado, DiasVencimiento, FechaImpresion and the audit fields are not
            // copied and keep their current values.
            PagueseA = data.PagueseA;
        }
    }
}
