/*
 * Describes one kind of stock movement and keeps its own edits and its links to stock movements
 * and document types in sync for serialization. Property setters record the old value in the
 * shared ObjectChangeTracker and then call OnPropertyChanged, which moves the tracker to Modified
 * and raises PropertyChanged. The three collections are created on first read and wired to fixup
 * handlers, which set the back reference on each added or removed item and record the change.
 * Deserialization runs with fixup suspended and turns tracking on at the end. Validate trims and
 * checks Codigo and Nombre before the entity is used.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write each instance once and refer
    /// back to it, so the two-way links with MovimientoStock and TipoDocumento do not loop forever;
    /// the KnownType entries let those related types appear in the graph.
    /// </summary>
    [KnownType(typeof(TipoDocumento))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(MovimientoStock))]
    public class TipoMovimientoStock : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region ID members

        /// <summary>
        /// ID reads the same backing field as IDTipoMovimientoStock; its private setter has an
        /// empty body, so assigning ID, including during deserialization, leaves the key unchanged
        /// and the key only comes from IDTipoMovimientoStock.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoMovimientoStock; }
            private set { }
        }

        /// <summary>
        /// The static and instance name properties both return the key property's name as a string,
        /// so callers can find the key column by name with or without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTipoMovimientoStock"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoMovimientoStock"; }
            private set { }
        }

        /// <summary>
        /// Both flags return true, which says the key is the single column IDTipoMovimientoStock
        /// rather than a combination of properties.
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

        #endregion

        #region Primitive Properties

        [DataMember]
        public long IDTipoMovimientoStock
        {
            get { return _iDTipoMovimientoStock; }
            set
            {
                // Equal values return at once, so assigning the current key never throws even
                // while tracking is on.
                if (_iDTipoMovimientoStock != value)
                {
                    // The key may change only when tracking is off or the entity is still Added;
                    // for example, a tracked entity in Modified state with key 7 throws when set
                    // to 8, while a new Added one can go from 0 to 8. No original value is
                    // recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoMovimientoStock' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoMovimientoStock = value;
                    OnPropertyChanged("IDTipoMovimientoStock");
                }
            }
        }
        private long _iDTipoMovimientoStock;

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps what the property held before the first change; every primitive setter
                    // below follows this same record, assign, notify order.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        /// <summary>
        /// The setter is internal, so outside this assembly the value is written through Signo,
        /// which casts the enum to int and then runs this same setter with its recording and
        /// notification.
        /// </summary>
        [DataMember]
        public int tSigno
        {
            get { return _tSigno; }
            internal set
            {
                if (_tSigno != value)
                {
                    ChangeTracker.RecordOriginalValue("tSigno", _tSigno);
                    _tSigno = value;
                    OnPropertyChanged("tSigno");
                }
            }
        }
        private int _tSigno;

        [DataMember]
        public bool InternoSistema
        {
            get { return _internoSistema; }
            set
            {
                if (_internoSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("InternoSistema", _internoSistema);
                    _internoSistema = value;
                    OnPropertyChanged("InternoSistema");
                }
            }
        }
        private bool _internoSistema;

        [DataMember]
        public bool RequiereDocumento
        {
            get { return _requiereDocumento; }
            set
            {
                if (_requiereDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereDocumento", _requiereDocumento);
                    _requiereDocumento = value;
                    OnPropertyChanged("RequiereDocumento");
                }
            }
        }
        private bool _requiereDocumento;

        /// <summary>
        /// Creation and modification audit fields use the same setter pattern; the modification
        /// pair is Nullable, and a Nullable comparison treats null against null as equal and null
        /// against any value as a change, so only a real change is recorded.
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

        /// <summary>
        /// Dato1 to Dato3 are nullable doubles and Dato4 to Dato6 are strings; all of them record
        /// and notify like the other primitive properties.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference here, so assigning a new array with the same
                // bytes still counts as a change, records the old array and marks the entity
                // Modified.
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
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Stock movements that point at this movement type; adding or removing one runs
        /// FixupMovimientosStock, which keeps each item's TipoMovimiento in step with membership.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoStock> MovimientosStock
        {
            get
            {
                // The collection is created on first read and hooked to its fixup handler at once,
                // so even items added to a never-read collection get their back reference set.
                if (_movimientosStock == null)
                {
                    _movimientosStock = new TrackableCollection<MovimientoStock>();
                    _movimientosStock.CollectionChanged += FixupMovimientosStock;
                }
                return _movimientosStock;
            }
            set
            {
                if (!ReferenceEquals(_movimientosStock, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker says the set is manual, because a swap would bypass the per-item
                    // addition and removal records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is unhooked from the old collection before the swap, so edits to
                    // a discarded collection no longer change this entity's items or tracker.
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged -= FixupMovimientosStock;
                    }
                    _movimientosStock = value;
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged += FixupMovimientosStock;
                    }
                    // Under a manual set no PropertyChanged is raised for the swap; otherwise
                    // listeners learn the collection itself was replaced.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MovimientosStock");
                }
            }
        }
        private TrackableCollection<MovimientoStock> _movimientosStock;

        /// <summary>
        /// Document types whose TipoMovimientoStockSalida points here; the setter follows the same
        /// swap and tracking rules as MovimientosStock.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoDocumento> TiposDocumentosSalida
        {
            get
            {
                if (_tiposDocumentosSalida == null)
                {
                    _tiposDocumentosSalida = new TrackableCollection<TipoDocumento>();
                    _tiposDocumentosSalida.CollectionChanged += FixupTiposDocumentosSalida;
                }
                return _tiposDocumentosSalida;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentosSalida, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposDocumentosSalida != null)
                    {
                        _tiposDocumentosSalida.CollectionChanged -= FixupTiposDocumentosSalida;
                    }
                    _tiposDocumentosSalida = value;
                    if (_tiposDocumentosSalida != null)
                    {
                        _tiposDocumentosSalida.CollectionChanged += FixupTiposDocumentosSalida;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TiposDocumentosSalida");
                }
            }
        }
        private TrackableCollection<TipoDocumento> _tiposDocumentosSalida;

        /// <summary>
        /// Document types whose TipoMovimientoStockEntrada points here; it is handled the same way
        /// as the outgoing list but fixes up the other reference on TipoDocumento.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoDocumento> TiposDocumentosEntrada
        {
            get
            {
                if (_tiposDocumentosEntrada == null)
                {
                    _tiposDocumentosEntrada = new TrackableCollection<TipoDocumento>();
                    _tiposDocumentosEntrada.CollectionChanged += FixupTiposDocumentosEntrada;
                }
                return _tiposDocumentosEntrada;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentosEntrada, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposDocumentosEntrada != null)
                    {
                        _tiposDocumentosEntrada.CollectionChanged -= FixupTiposDocumentosEntrada;
                    }
                    _tiposDocumentosEntrada = value;
                    if (_tiposDocumentosEntrada != null)
                    {
                        _tiposDocumentosEntrada.CollectionChanged += FixupTiposDocumentosEntrada;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TiposDocumentosEntrada");
                }
            }
        }
        private TrackableCollection<TipoDocumento> _tiposDocumentosEntrada;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any primitive change marks the entity Modified unless it is Added or Deleted, so a new
        /// entity stays Added and a deleted one is not brought back; Unchanged or Modified becomes
        /// Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Navigation changes only notify listeners and leave the state alone, since collection
        /// edits are recorded item by item through the tracker instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface; the private event holds the handlers that both notify
        /// methods call.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Every setter reads this property, so the first property write, even inside the
        /// constructor, creates the tracker and subscribes to its state changes.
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
            // The handler moves from the old tracker to the new one, so only the tracker currently
            // attached can trigger the clearing done on delete.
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

        /// <summary>
        /// When the state is about to become Deleted, all three collections are emptied, so the
        /// related items drop their back references before the delete is recorded.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Meant to be subscribed to another entity's state change: when that entity goes to
        /// Deleted, this one is marked deleted too through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks; the
        /// fixup handlers return early while it is set.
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
            // Tracking is switched on after the whole graph is read, so later edits are recorded
            // and the key rule in IDTipoMovimientoStock applies from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clears through each collection's own Clear, so the fixup handlers run for whatever items
        /// the collection reports as removed.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            MovimientosStock.Clear();
            TiposDocumentosSalida.Clear();
            TiposDocumentosEntrada.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupMovimientosStock(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Serialized items already carry their back references, so fixup is skipped while the
            // object is being read.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MovimientoStock item in e.NewItems)
                {
                    // The back reference is set first, so an item added here always points at this
                    // movement type even if it belonged to another before.
                    item.TipoMovimiento = this;
                    // Only when this entity is tracked does a new item start tracking and get
                    // recorded as an addition; an untracked parent records nothing.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosStock", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MovimientoStock item in e.OldItems)
                {
                    // The back reference is cleared only when it still points here, so an item
                    // already moved to another movement type keeps its new link.
                    if (ReferenceEquals(item.TipoMovimiento, this))
                    {
                        item.TipoMovimiento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupMovimientosStock, applied to TipoMovimientoStockSalida on each
        /// document type and recorded under TiposDocumentosSalida.
        /// </summary>
        private void FixupTiposDocumentosSalida(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.TipoMovimientoStockSalida = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentosSalida", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoMovimientoStockSalida, this))
                    {
                        item.TipoMovimientoStockSalida = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentosSalida", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the outgoing fixup, applied to TipoMovimientoStockEntrada and recorded
        /// under TiposDocumentosEntrada.
        /// </summary>
        private void FixupTiposDocumentosEntrada(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.TipoMovimientoStockEntrada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentosEntrada", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoMovimientoStockEntrada, this))
                    {
                        item.TipoMovimientoStockEntrada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentosEntrada", item);
                    }
                }
            }
        }

        #endregion

        #region System.Object members
    
        /// <summary>
        ///  Overrides object.GetHashCode to return the ID as hash code once it is set.
        ///  This works under the assumption that objects are valid only when IDs or properties are not changed.  
        /// </summary>
        public override int GetHashCode()
        {
            // Any positive key is cast to int and used as the hash, so key 42 hashes to 42; a key
            // of zero or below falls back to the reference hash. The unchecked cast keeps only the
            // low 32 bits of larger keys.
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        #endregion
        #region Computed Properties For Json

        /// <summary>
        /// Exposes tSigno as the Commons.Utils.Signo enum by a plain cast each way, so both
        /// properties always hold the same number.
        /// </summary>
        public Commons.Utils.Signo Signo
        {
            get { return (Commons.Utils.Signo)tSigno; }
            set { tSigno = (int)value; }
        }

        #endregion

        #region Constructor


        /// <summary>
        /// Constructor.
        /// </summary>
        public TipoMovimientoStock()
        {
            // InternoSistema is set to its field default, so its setter sees no change and does
            // nothing; RequiereDocumento changes to true, which goes through its setter, records
            // false as the original value and creates the change tracker.
            InternoSistema = false;
            RequiereDocumento = true;
        }

        #endregion

        #region ISTEntityValidate members

        public void Validate()
        {
            // Both texts are written back through their setters, so trimming records a change
            // whenever it alters the value; for example "  Caja " becomes "Caja".
            Nombre = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Nombre);
            Codigo = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Codigo);

            // Nombre is checked before Codigo, so when both end up empty the exception names
            // Nombre.
            if (string.IsNullOrEmpty(Nombre))
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
            if (string.IsNullOrEmpty(Codigo))
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Codigo");
        }

        #endregion

        #region ISTEntityQueryable members
        /// <summary>
        /// Obtengo las propiedades unicas de esta clase.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            // Two separate constraints are returned, each with one property selector and a null
            // first argument, so Codigo and Nombre are each listed as unique on their own rather
            // than as a pair.
            var ret = new System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint>();
            ret.Add(new MileLio.Commons.Utils.UniqueConstraint<TipoMovimientoStock>(null, x => x.Codigo));
            ret.Add(new MileLio.Commons.Utils.UniqueConstraint<TipoMovimientoStock>(null, x => x.Nombre));
            return ret;
        }
        #endregion

        #region ISTEntityEquals
        /// <summary>
        /// Equality is handed to the IsEntityEqual helper, so Equals and the key-based GetHashCode
        /// above should be changed together.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
        #endregion

        #region ToString
        /// <summary>
        /// A null part adds nothing to the concatenation, so Codigo "E01" with a null Nombre gives
        /// "E01 - ".
        /// </summary>
        public override string ToString()
        {
            return this.Codigo + " - " + this.Nombre;
        }
        #endregion
    }
}
