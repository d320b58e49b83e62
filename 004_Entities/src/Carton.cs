/*
 * Models a carton record as a self-tracking Entity Framework entity: it carries its own
 * ObjectChangeTracker, so edits made while the object is detached or serialized are still
 * recorded. Every scalar setter skips equal values, records the old value in the tracker, then
 * calls OnPropertyChanged, which also raises the entity's state to Modified. Each reference
 * property (DepositoUbicacion, Remito, TipoCarton) is kept in step with its foreign-key id and
 * with the related entity's Cartons collection through a Fixup method. The four child collections
 * route their CollectionChanged events to Fixup handlers that set the back-reference and log
 * additions and removals. While DataContract deserialization runs, IsDeserializing suppresses all
 * fixups, and tracking is switched on once it finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// The KnownType list lets DataContractSerializer resolve every related entity type it meets in
    /// the graph. IsReference = true writes each instance once and refers back to it, so the
    /// two-way links (a carton inside Remito.Cartons pointing back to that Remito) serialize
    /// without endless recursion, and shared instances stay shared after a round trip.
    /// </summary>
    [KnownType(typeof(MovimientoStock))]
    [KnownType(typeof(DepositoUbicacion))]
    [KnownType(typeof(CartonSKU))]
    [KnownType(typeof(TipoCarton))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(PackingListLinea))]
    [KnownType(typeof(SurtidoLinea))]
    public class Carton : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Read-only view of the key: it returns the same field as IDCarton, and its setter
        /// discards any value, so IDCarton is the only way to change the key and its tracking guard
        /// always applies.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCarton; }
            private set { }
        }

        /// <summary>
        /// Returns the literal name of the key property, as IDPropertyName below does; both strings
        /// must change together with IDCarton if the key is ever renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCarton"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDCarton"; } private set { } }

        /// <summary>
        /// True because the key is the single IDCarton value; HasOnePropertyID gives the same
        /// answer per instance.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Entity key. Unlike the other scalars, it records no original value. Example: a carton
        /// tracked in the Unchanged state with IDCarton 7 throws when set to 8, while a carton in
        /// the Added state, or one with tracking disabled, takes the new value and is notified
        /// normally.
        /// </summary>
        [DataMember]
        public long IDCarton
        {
            get { return _iDCarton; }
            set
            {
                // An equal value returns early, so reassigning the current key never throws, even
                // on a tracked entity.
                if (_iDCarton != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCarton' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCarton = value;
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private long _iDCarton;

        /// <summary>
        /// Pattern shared by every scalar setter below: an equal value is a no-op, leaving state
        /// and events untouched. Otherwise the old value is recorded before the field is
        /// overwritten, because swapping those two steps would store the new value as the original.
        /// OnPropertyChanged then marks the entity Modified and notifies listeners.
        /// </summary>
        [DataMember]
        public string Numero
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
        private string _numero;

        [DataMember]
        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                if (_codigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoBarras", _codigoBarras);
                    _codigoBarras = value;
                    OnPropertyChanged("CodigoBarras");
                }
            }
        }
        private string _codigoBarras;

        [DataMember]
        public Nullable<double> Peso
        {
            get { return _peso; }
            set
            {
                // Lifted comparison on Nullable<double>: null against 2.5 counts as a change, and
                // null against null does not, so clearing an already-empty weight records nothing.
                if (_peso != value)
                {
                    ChangeTracker.RecordOriginalValue("Peso", _peso);
                    _peso = value;
                    OnPropertyChanged("Peso");
                }
            }
        }
        private Nullable<double> _peso;

        [DataMember]
        public bool Abierta
        {
            get { return _abierta; }
            set
            {
                if (_abierta != value)
                {
                    ChangeTracker.RecordOriginalValue("Abierta", _abierta);
                    _abierta = value;
                    OnPropertyChanged("Abierta");
                }
            }
        }
        private bool _abierta;

        /// <summary>
        /// Foreign key matched against Remito.IDDocumento. Example: with Remito loaded and
        /// IDDocumento 10, setting IDRemito to 12 first drops the Remito reference (FixupRemito
        /// removes this carton from that Remito's Cartons), then stores 12. Because FixupRemito
        /// leaves IDRemito alone when the reference is null, the two setters do not call each other
        /// in a loop.
        /// </summary>
        [DataMember]
        public long IDRemito
        {
            get { return _iDRemito; }
            set
            {
                if (_iDRemito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);
                    // During deserialization the reference and the id arrive separately in
                    // whatever order the stream holds, so an id arriving before its reference must
                    // not null that reference.
                    if (!IsDeserializing)
                    {
                        if (Remito != null && Remito.IDDocumento != value)
                        {
                            Remito = null;
                        }
                    }
                    _iDRemito = value;
                    OnPropertyChanged("IDRemito");
                }
            }
        }
        private long _iDRemito;

        /// <summary>
        /// Same id-to-reference rule as IDRemito: an id that differs from the loaded
        /// DepositoUbicacion's own id drops that reference before the new id is stored.
        /// </summary>
        [DataMember]
        public long IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacion", _iDDepositoUbicacion);
                    if (!IsDeserializing)
                    {
                        if (DepositoUbicacion != null && DepositoUbicacion.IDDepositoUbicacion != value)
                        {
                            DepositoUbicacion = null;
                        }
                    }
                    _iDDepositoUbicacion = value;
                    OnPropertyChanged("IDDepositoUbicacion");
                }
            }
        }
        private long _iDDepositoUbicacion;

        /// <summary>
        /// Same rule for the carton type: a mismatching id clears TipoCarton, unless
        /// deserialization is in progress.
        /// </summary>
        [DataMember]
        public long IDTipoCarton
        {
            get { return _iDTipoCarton; }
            set
            {
                if (_iDTipoCarton != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoCarton", _iDTipoCarton);
                    if (!IsDeserializing)
                    {
                        if (TipoCarton != null && TipoCarton.IDTipoCarton != value)
                        {
                            TipoCarton = null;
                        }
                    }
                    _iDTipoCarton = value;
                    OnPropertyChanged("IDTipoCarton");
                }
            }
        }
        private long _iDTipoCarton;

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
        /// The byte array is compared by reference, so assigning a new array with identical content
        /// still counts as a change, records the old array and marks the entity Modified.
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
        /// Reference setter. When ChangeTracker.ManualPropertySet is true, only the field is
        /// stored: no fixup runs, no original value is recorded and no event fires, so the caller
        /// must keep the id and the inverse collection consistent itself. Otherwise
        /// FixupDepositoUbicacion receives the previous value to unlink from, then listeners are
        /// notified.
        /// </summary>
        [DataMember]
        public DepositoUbicacion DepositoUbicacion
        {
            get { return _depositoUbicacion; }
            set
            {
                if (!ReferenceEquals(_depositoUbicacion, value))
                {
                    DepositoUbicacion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _depositoUbicacion;
                    _depositoUbicacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoUbicacion(previousValue);
                        OnNavigationPropertyChanged("DepositoUbicacion");
                    }
                }
            }
        }
        private DepositoUbicacion _depositoUbicacion;

        /// <summary>
        /// Same setter pattern as DepositoUbicacion; FixupRemito syncs IDRemito from
        /// Remito.IDDocumento, not from a property named after the type.
        /// </summary>
        [DataMember]
        public Remito Remito
        {
            get { return _remito; }
            set
            {
                if (!ReferenceEquals(_remito, value))
                {
                    Remito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _remito;
                    _remito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemito(previousValue);
                        OnNavigationPropertyChanged("Remito");
                    }
                }
            }
        }
        private Remito _remito;

        /// <summary>
        /// The getter creates the collection lazily and hooks FixupCartonsSKU, so items added
        /// through the getter are always fixed up. The setter swaps in a whole collection; this is
        /// allowed only while tracking is off or ManualPropertySet is on, because a replacement
        /// would bypass the per-item addition and removal records.
        /// </summary>
        [DataMember]
        public TrackableCollection<CartonSKU> CartonsSKU
        {
            get
            {
                if (_cartonsSKU == null)
                {
                    _cartonsSKU = new TrackableCollection<CartonSKU>();
                    _cartonsSKU.CollectionChanged += FixupCartonsSKU;
                }
                return _cartonsSKU;
            }
            set
            {
                if (!ReferenceEquals(_cartonsSKU, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Cascade-delete subscriptions move with the collection: items of the old
                    // collection stop listening to this carton's tracker, and items of the new one
                    // start. Deleting this carton then marks only current children as deleted.
                    if (_cartonsSKU != null)
                    {
                        _cartonsSKU.CollectionChanged -= FixupCartonsSKU;
                        foreach (var item in _cartonsSKU)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _cartonsSKU = value;
                    if (_cartonsSKU != null)
                    {
                        _cartonsSKU.CollectionChanged += FixupCartonsSKU;
                        foreach (var item in _cartonsSKU)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CartonsSKU");
                }
            }
        }
        private TrackableCollection<CartonSKU> _cartonsSKU;

        [DataMember]
        public TipoCarton TipoCarton
        {
            get { return _tipoCarton; }
            set
            {
                if (!ReferenceEquals(_tipoCarton, value))
                {
                    TipoCarton previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _tipoCarton;
                    _tipoCarton = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoCarton(previousValue);
                        OnNavigationPropertyChanged("TipoCarton");
                    }
                }
            }
        }
        private TipoCarton _tipoCarton;

        /// <summary>
        /// Same lazy-creation and replacement rules as CartonsSKU, but these items get no
        /// cascade-delete subscription, so deleting the carton does not mark stock movements as
        /// deleted through this class.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoStock> MovimientosStock
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged -= FixupMovimientosStock;
                    }
                    _movimientosStock = value;
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged += FixupMovimientosStock;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosStock");
                }
            }
        }
        private TrackableCollection<MovimientoStock> _movimientosStock;

        /// <summary>
        /// Same pattern as MovimientosStock, with no cascade delete, for packing-list lines.
        /// </summary>
        [DataMember]
        public TrackableCollection<PackingListLinea> PackingsListLineas
        {
            get
            {
                if (_packingsListLineas == null)
                {
                    _packingsListLineas = new TrackableCollection<PackingListLinea>();
                    _packingsListLineas.CollectionChanged += FixupPackingsListLineas;
                }
                return _packingsListLineas;
            }
            set
            {
                if (!ReferenceEquals(_packingsListLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_packingsListLineas != null)
                    {
                        _packingsListLineas.CollectionChanged -= FixupPackingsListLineas;
                    }
                    _packingsListLineas = value;
                    if (_packingsListLineas != null)
                    {
                        _packingsListLineas.CollectionChanged += FixupPackingsListLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PackingsListLineas");
                }
            }
        }
        private TrackableCollection<PackingListLinea> _packingsListLineas;

        /// <summary>
        /// Same pattern as MovimientosStock, with no cascade delete, for assortment lines.
        /// </summary>
        [DataMember]
        public TrackableCollection<SurtidoLinea> SurtidosLineas
        {
            get
            {
                if (_surtidosLineas == null)
                {
                    _surtidosLineas = new TrackableCollection<SurtidoLinea>();
                    _surtidosLineas.CollectionChanged += FixupSurtidosLineas;
                }
                return _surtidosLineas;
            }
            set
            {
                if (!ReferenceEquals(_surtidosLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_surtidosLineas != null)
                    {
                        _surtidosLineas.CollectionChanged -= FixupSurtidosLineas;
                    }
                    _surtidosLineas = value;
                    if (_surtidosLineas != null)
                    {
                        _surtidosLineas.CollectionChanged += FixupSurtidosLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SurtidosLineas");
                }
            }
        }
        private TrackableCollection<SurtidoLinea> _surtidosLineas;

        #endregion

        /// <summary>
        /// Any scalar change on an Unchanged entity moves it to Modified, but Added and Deleted are
        /// left as they are, so an edit never turns a pending insert or delete into an update. The
        /// state changes even when nobody listens to PropertyChanged.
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
        /// Notifies listeners only and leaves the state alone; reference changes are tracked
        /// through the OriginalValues entries written by the Fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Change Tracking

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implemented explicitly, so subscribers must reach the event through an
        /// INotifyPropertyChanged reference rather than a Carton variable.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Created on first access with HandleObjectStateChanging attached, so deletion handling is
        /// active whichever way the tracker is obtained. Replacing the tracker moves that
        /// subscription to the new one. Children subscribed through HandleCascadeDelete stay on the
        /// old tracker, because only the CartonsSKU setter and fixup manage those handlers.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When this carton is about to become Deleted, all of its links are cut, so related
        /// entities stop listing it and the tracker records those link removals.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Attached to another tracker's ObjectStateChanging rather than this carton's own: when
        /// that owner moves to Deleted, this carton marks itself deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every Fixup method
        /// and the id setters check it to avoid rewiring a graph that is still being read.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Ends the deserializing window, then switches tracking on, so a carton received through
        /// DataContract serialization records changes immediately without an explicit StartTracking
        /// call.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each null assignment goes through the reference setter and its fixup, which removes this
        /// carton from the related entity's Cartons and records the previous reference. Clear on
        /// each collection goes through its CollectionChanged handler. For CartonsSKU, that handler
        /// is the one that can mark removed children as deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            DepositoUbicacion = null;
            Remito = null;
            CartonsSKU.Clear();
            TipoCarton = null;
            MovimientosStock.Clear();
            PackingsListLineas.Clear();
            SurtidosLineas.Clear();
        }

        /// <summary>
        /// Keeps both sides of the link and the foreign key consistent. The carton leaves the
        /// previous location's Cartons and joins the new one's (Contains checks avoid duplicates
        /// when the other side already added it), and IDDepositoUbicacion is copied from the new
        /// reference. A null new value unlinks the old side and leaves the id unchanged.
        /// </summary>
        private void FixupDepositoUbicacion(DepositoUbicacion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cartons.Contains(this))
            {
                previousValue.Cartons.Remove(this);
            }

            if (DepositoUbicacion != null)
            {
                if (!DepositoUbicacion.Cartons.Contains(this))
                {
                    DepositoUbicacion.Cartons.Add(this);
                }
                // Copying the id goes through the IDDepositoUbicacion setter, which sees a
                // matching reference and keeps it, so this does not loop back into the reference
                // setter.
                if(IDDepositoUbicacion != DepositoUbicacion.IDDepositoUbicacion)
                {
                    IDDepositoUbicacion = DepositoUbicacion.IDDepositoUbicacion;
                }
            }

            // Original-value bookkeeping with a revert check. Example: a tracked carton starts at
            // location A; setting B finds no entry equal to B, so A is recorded. Setting A again
            // finds the stored entry equal to the current reference, so the entry is removed and
            // the reference no longer counts as changed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoUbicacion")
                    && (ChangeTracker.OriginalValues["DepositoUbicacion"] == DepositoUbicacion))
                {
                    ChangeTracker.OriginalValues.Remove("DepositoUbicacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoUbicacion", previousValue);
                }
                // A newly linked entity that is not yet tracking is started, so later edits to it
                // are recorded too.
                if (DepositoUbicacion != null && !DepositoUbicacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoUbicacion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same unlink, link, id copy and original-value steps as FixupDepositoUbicacion, with the
        /// foreign key IDRemito taken from Remito.IDDocumento.
        /// </summary>
        private void FixupRemito(Remito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cartons.Contains(this))
            {
                previousValue.Cartons.Remove(this);
            }

            if (Remito != null)
            {
                if (!Remito.Cartons.Contains(this))
                {
                    Remito.Cartons.Add(this);
                }
                if(IDRemito != Remito.IDDocumento)
                {
                    IDRemito = Remito.IDDocumento;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Remito")
                    && (ChangeTracker.OriginalValues["Remito"] == Remito))
                {
                    ChangeTracker.OriginalValues.Remove("Remito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Remito", previousValue);
                }
                if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Remito.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for the carton type, with IDTipoCarton copied from TipoCarton.IDTipoCarton.
        /// </summary>
        private void FixupTipoCarton(TipoCarton previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cartons.Contains(this))
            {
                previousValue.Cartons.Remove(this);
            }

            if (TipoCarton != null)
            {
                if (!TipoCarton.Cartons.Contains(this))
                {
                    TipoCarton.Cartons.Add(this);
                }
                if(IDTipoCarton != TipoCarton.IDTipoCarton)
                {
                    IDTipoCarton = TipoCarton.IDTipoCarton;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoCarton")
                    && (ChangeTracker.OriginalValues["TipoCarton"] == TipoCarton))
                {
                    ChangeTracker.OriginalValues.Remove("TipoCarton");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoCarton", previousValue);
                }
                if (TipoCarton != null && !TipoCarton.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoCarton.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every change to CartonsSKU. New items are pointed back at this carton, started
        /// tracking and logged as additions while this carton tracks, and subscribed for cascade
        /// delete. Removed items lose their back-reference only if it still points here, so an item
        /// already moved to another carton keeps that link.
        /// </summary>
        private void FixupCartonsSKU(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CartonSKU item in e.NewItems)
                {
                    item.Carton = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CartonsSKU", item);
                    }
                    // Subscribed even when tracking is off, so deleting this carton later still
                    // cascades to each child added earlier.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (CartonSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Carton, this))
                    {
                        item.Carton = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CartonsSKU", item);
                        // A removed child that was already stored is marked deleted, so CartonSKU
                        // rows do not outlive their removal from the carton. A child still in the
                        // Added state is left as it is.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Paired with the subscription above, so a removed child no longer follows
                    // this carton's deletion.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same linking and addition logging as FixupCartonsSKU, but removal only clears the
        /// back-reference and logs the removal: the movement is neither marked deleted nor
        /// subscribed for cascade delete.
        /// </summary>
        private void FixupMovimientosStock(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MovimientoStock item in e.NewItems)
                {
                    item.Carton = this;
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
                    if (ReferenceEquals(item.Carton, this))
                    {
                        item.Carton = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as FixupMovimientosStock, for packing-list lines.
        /// </summary>
        private void FixupPackingsListLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PackingListLinea item in e.NewItems)
                {
                    item.Carton = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PackingsListLineas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PackingListLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Carton, this))
                    {
                        item.Carton = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PackingsListLineas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as FixupMovimientosStock, for assortment lines.
        /// </summary>
        private void FixupSurtidosLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SurtidoLinea item in e.NewItems)
                {
                    item.Carton = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SurtidosLineas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SurtidoLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Carton, this))
                    {
                        item.Carton = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosLineas", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A positive key is used directly as the hash (ID 42 gives 42), while a carton with ID 0
        /// or below falls back to the object-reference hash. The hash of a new carton therefore
        /// changes once its key is assigned, so it should not sit in a hash-based collection across
        /// that point.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            else return base.GetHashCode();
        }
    }
}
