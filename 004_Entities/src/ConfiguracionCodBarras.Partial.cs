/*
 * Self-tracking entity for one barcode configuration that belongs to one Empresa and one
 * UnidadGestion and owns a collection of ConfiguracionCodBarrasItem. Each scalar setter compares
 * the old and new values, records the old value in the shared ObjectChangeTracker and raises a
 * notification, which also moves the object to Modified. Navigation setters and the Items
 * collection's CollectionChanged handler run fixup methods that keep both ends of each relation
 * and the foreign-key IDs in step, and they skip that work while data contract deserialization is
 * filling the object. AddItem, RemoveItem and ItemMoved also notify for OrderedItems, a view
 * sorted by Posicion that is rebuilt on every read, and Validate requires both parents and at
 * least one item.
 */
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true keeps object identity during serialization. The graph is cyclic: each
    /// parent lists this entity in ConfiguracionesCodigosBarras, and FixupItems points every item
    /// back here, so each object must be written once and referenced after that.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(ConfiguracionCodBarrasItem))]
    public class ConfiguracionCodBarras : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region ID
        /// <summary>
        /// Generic key accessor that always reads IDConfigCodBarras. The empty private setter gives
        /// the DataMember a setter, but any assignment to it, including one during deserialization,
        /// is discarded.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return this.IDConfigCodBarras; }
            private set { }
        }
        #endregion

        #region Static ID

        /// <summary>
        /// Static form of IDPropertyName that returns the same key name, so it can be read without
        /// an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConfigCodBarras"; }
        }

        #endregion

        #region IDPropertyName

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConfigCodBarras"; }
            private set { }
        }

        #endregion

        #region Static HasOnePropertyID

        /// <summary>
        /// The key is a single column, so both this and the instance HasOnePropertyID always return
        /// true.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        #endregion

        #region HasOnePropertyID

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Primary key. Once tracking is enabled it may change only while the state is Added; in
        /// any other tracked state a different value throws. Assigning the current value is a no-op
        /// and never throws. No original value is recorded for the key.
        /// </summary>
        [DataMember]
        public long IDConfigCodBarras
        {
            get { return _iDConfigCodBarras; }
            set
            {
                if (_iDConfigCodBarras != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'IDConfigCodBarras' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _iDConfigCodBarras = value;
                    OnPropertyChanged("IDConfigCodBarras");
                }
            }
        }
        private long _iDConfigCodBarras;

        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    // The old value is recorded before it is overwritten, so the tracker holds the
                    // value from before the first of several edits.
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    // While deserializing, members arrive in no fixed order, and comparing against
                    // a half-filled UnidadGestion could drop a valid reference.
                    if (!IsDeserializing)
                    {
                        // Keeps the foreign key and the navigation consistent. For example, with
                        // an attached UnidadGestion whose ID is 5, setting 7 nulls the navigation,
                        // and FixupUnidadGestion removes this entity from that unit's
                        // ConfiguracionesCodigosBarras before the field becomes 7.
                        if (this.UnidadGestion != null && this.UnidadGestion.IDUnidadGestion != value)
                        {
                            this.UnidadGestion = null;
                        }
                    }
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }
        private long _iDUnidadGestion;

        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDUnidadGestion: a loaded Empresa whose IDEmpresa differs
                        // from the new value is detached, so the key and the reference never
                        // disagree.
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;

        /// <summary>
        /// This and each scalar property below follow one pattern: skip equal values, record the
        /// original in the tracker, store, then call OnPropertyChanged.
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;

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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change and is recorded.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        [DataMember]
        public bool IgnorarCodCalidadInicial
        {
            get { return _ignorarCodCalidadInicial; }
            set
            {
                if (_ignorarCodCalidadInicial != value)
                {
                    ChangeTracker.RecordOriginalValue("IgnorarCodCalidadInicial", _ignorarCodCalidadInicial);
                    _ignorarCodCalidadInicial = value;
                    OnPropertyChanged("IgnorarCodCalidadInicial");
                }
            }
        }
        private bool _ignorarCodCalidadInicial;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Created lazily with FixupItems attached, so reading Items never returns null and every
        /// later add or remove is fixed up.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionCodBarrasItem> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new TrackableCollection<ConfiguracionCodBarrasItem>();
                    _items.CollectionChanged += FixupItems;
                }
                return _items;
            }
            set
            {
                // Replacing the whole collection is allowed only while tracking is off or under
                // ManualPropertySet. The handler moves from the old collection to the new one, so
                // edits to the old one stop affecting this entity. Items already in the new
                // collection get no fixup when it is assigned.
                if (!ReferenceEquals(_items, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_items != null)
                    {
                        _items.CollectionChanged -= FixupItems;
                    }
                    _items = value;
                    if (_items != null)
                    {
                        _items.CollectionChanged += FixupItems;
                    }
                    // Under ManualPropertySet the swap is silent and raises no navigation
                    // notification.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Items");
                }
            }
        }
        private TrackableCollection<ConfiguracionCodBarrasItem> _items;

        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    // Under ManualPropertySet only the field is assigned: no fixup runs and no
                    // notification is raised, so previousValue is not needed.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    // Same flow as Empresa: unless ManualPropertySet, FixupUnidadGestion
                    // reconciles the old and new parents' collections and IDUnidadGestion.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._unidadGestion;
                    _unidadGestion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestion(previousValue);
                        OnNavigationPropertyChanged("UnidadGestion");
                    }
                }
            }
        }
        private UnidadGestion _unidadGestion;

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Any state other than Added or Deleted becomes Modified. An Added entity stays Added and
        /// a Deleted one stays Deleted. AddItem, RemoveItem and ItemMoved go through here too, so
        /// they also mark the entity Modified.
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
        /// Navigation changes only notify and leave the state alone; relation changes are recorded
        /// as original values by the fixup methods.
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
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Created lazily with HandleObjectStateChanging attached. The setter moves that handler to
        /// the new tracker, so a replaced tracker no longer clears this entity's navigation
        /// properties.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches everything. Clearing Items runs FixupItems, which nulls
            // each item's back reference, and setting the parents to null runs their fixups, which
            // remove this entity from the parents' collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handles a state change raised by some other tracker: when that tracker's object moves to
        /// Deleted, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Methods

        /// <summary>
        /// True from OnDeserializing until OnDeserialized, so it covers every member assignment in
        /// between. The fixups and foreign-key setters use it to skip reconciliation.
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
            // Tracking is switched on only after all members are set, so the values loaded during
            // deserialization are not recorded as edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Fixup Methods

        /// <summary>
        /// A single instance is reused for the whole life of the entity, so anything bound to
        /// OrderedItems keeps the same reference while its contents are rebuilt.
        /// </summary>
        private ObservableCollection<ConfiguracionCodBarrasItem> _OrderedItems;

        protected virtual void ClearNavigationProperties()
        {
            // Clears in place rather than replacing the collection, so FixupItems sees the
            // removals. Replacing the collection while tracking is on would throw.
            Items.Clear();
            this.Empresa = null;
            this.UnidadGestion = null;
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Detaches from the old parent first, so moving to another Empresa never leaves this
            // entity listed under both.
            if (previousValue != null && previousValue.ConfiguracionesCodigosBarras.Contains(this))
            {
                previousValue.ConfiguracionesCodigosBarras.Remove(this);
            }

            if (Empresa != null)
            {
                if (!Empresa.ConfiguracionesCodigosBarras.Contains(this))
                {
                    Empresa.ConfiguracionesCodigosBarras.Add(this);
                }
                // Copies the parent's key into the foreign key. The IDEmpresa setter then finds
                // Empresa.IDEmpresa equal to the new value and keeps the navigation, so there is
                // no loop.
                if (IDEmpresa != Empresa.IDEmpresa)
                {
                    IDEmpresa = Empresa.IDEmpresa;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the reference that was originally recorded cancels the pending
                // relation change by removing the entry. Any other change records previousValue.
                // For example, moving from A to B records A, and moving back from B to A removes
                // the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A newly attached parent starts tracking too, so later edits on it are captured.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupEmpresa for UnidadGestion: detach from the old unit's collection, attach to
        /// the new one, copy its key, and keep the original value, so a return to the first unit
        /// clears the pending change.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ConfiguracionesCodigosBarras.Contains(this))
            {
                previousValue.ConfiguracionesCodigosBarras.Remove(this);
            }

            if (UnidadGestion != null)
            {
                if (!UnidadGestion.ConfiguracionesCodigosBarras.Contains(this))
                {
                    UnidadGestion.ConfiguracionesCodigosBarras.Add(this);
                }
                if (IDUnidadGestion != UnidadGestion.IDUnidadGestion)
                {
                    IDUnidadGestion = UnidadGestion.IDUnidadGestion;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                    && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                }
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadGestion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Items that arrive get their back reference set to this entity, start tracking and have
        /// the addition recorded. A replace action fills both NewItems and OldItems and goes
        /// through both loops.
        /// </summary>
        private void FixupItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfiguracionCodBarrasItem item in e.NewItems)
                {
                    item.ConfiguracionCodBarras = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Items", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionCodBarrasItem item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, because an item
                    // that was already moved to another configuration must keep its new parent.
                    if (ReferenceEquals(item.ConfiguracionCodBarras, this))
                    {
                        item.ConfiguracionCodBarras = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Items", item);
                    }
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A saved key is positive and is used as the hash. The cast is unchecked, so an ID of
            // 4294967301 (2^32 + 5) hashes to 5. Unsaved entities with ID 0 fall back to the
            // reference-based hash.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        public ConfiguracionCodBarras()
        {
            _OrderedItems = new ObservableCollection<ConfiguracionCodBarrasItem>();
        }

        public void Validate()
        {
            // Either the foreign key or the navigation is enough. For example, IDEmpresa 0 with
            // Empresa set passes, and so does IDEmpresa 12 with Empresa null.
            if (IDEmpresa == 0 && Empresa == null)
                throw new InvalidPropertyValueException(this, "Empresa");
            if (IDUnidadGestion == 0 && UnidadGestion == null)
                throw new InvalidPropertyValueException(this, "UnidadGestion");
            // An empty Items collection fails and reports the required count "[1..n]".
            if (!this.Items.Any())
                throw new InvalidPropertyValueException(this, "Items", "[1..n]");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // No unique-key properties are declared, so callers receive null rather than an empty
            // list.
            return null;
        }

        public override string ToString()
        {
            // Concatenating null yields an empty string, so an entity with no parents and no items
            // prints " -  (0)".
            return UnidadGestion + " - " + Empresa
                + " (" + Items.Count + ")";
        }

        public ObservableCollection<ConfiguracionCodBarrasItem> OrderedItems
        {
            get
            {
                // Rebuilt from Items on every read: cleared, then refilled in ascending Posicion
                // order. OrderBy is stable, so items with equal Posicion keep their order in
                // Items. Each read raises reset and add events on the shared instance.
                _OrderedItems.Clear();
                Items.OrderBy(x => x.Posicion).ToList().ForEach(x => _OrderedItems.Add(x));
                return _OrderedItems;
            }
        }

        public void AddItem(ConfiguracionCodBarrasItem item)
        {
            // Adding through Items triggers FixupItems, which sets the back reference and records
            // the addition, before the OrderedItems notification.
            Items.Add(item);
            OnPropertyChanged("OrderedItems");
        }

        public void RemoveItem(ConfiguracionCodBarrasItem item)
        {
            // Removal goes through the collection's RemoveWithDelete instead of Remove, and then
            // raises the OrderedItems notification.
            Items.RemoveWithDelete(item);
            OnPropertyChanged("OrderedItems");
        }

        public void ItemMoved()
        {
            // The collection itself does not change. Call this after changing an item's Posicion
            // so that bound views read OrderedItems again in the new order.
            OnPropertyChanged("OrderedItems");
        }

    }
}
