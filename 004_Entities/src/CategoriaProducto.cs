/*
 * Holds one product category as a serializable, change-tracked entity that forms a tree of parent
 * and child categories and owns several collections of related records. Every scalar setter
 * records the old value in the ObjectChangeTracker and then calls OnPropertyChanged, which moves
 * the state to Modified unless it is Added or Deleted. Navigation setters and the collection
 * handlers keep both ends of each relation and the foreign key in step. Fixup handlers do nothing
 * while IsDeserializing is true, and OnDeserializedMethod turns tracking on once the graph is
 * rebuilt. When this entity's state changes to Deleted, its navigation properties are cleared, and
 * children in Valores and PLAN_VENTA_DIARIA_CONFIG are hooked to its state-change event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;


namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(EstructuraUnidadGestion))]
    [KnownType(typeof(ValorCategoria))]
    [KnownType(typeof(PlanVentaDiariaConfig))]
    [KnownType(typeof(ConfiguracionCodBarrasItem))]
    [KnownType(typeof(CategoriaProducto))]
    public partial class CategoriaProducto: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field. The empty private setter lets the serializer write the
        /// member but discards the incoming value, so ID always mirrors IDCategoriaProducto.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCategoriaProducto; }
            private set { }
        }
        /// <summary>
        /// These static and instance members report the key's property name and a single-column key
        /// as constants. The instance setters are empty for the same reason as ID's, so serialized
        /// values never change them.
        /// </summary>
        [DataMember]
		public static string StaticIDPropertyName { get { return "IDCategoriaProducto"; } }
		[DataMember]
		public string IDPropertyName { get { return "IDCategoriaProducto"; } private set { } }
		[DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }
		/// <summary>
		/// Key property. Once tracking is on, a different value can be assigned only while the
		/// state is Added. For a tracked Unchanged or Modified entity, the setter throws
		/// InvalidOperationException before the field changes. Assigning the current value is a
		/// no-op and never throws.
		/// </summary>
		[DataMember]
        public long IDCategoriaProducto
        {
            get { return _iDCategoriaProducto; }
            set
            {
                if (_iDCategoriaProducto != value)
                {          
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCategoriaProducto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCategoriaProducto = value;
                    // Unlike the other scalar setters, no original value is recorded for the key,
                    // because a tracked key can only change while the entity is Added.
                    OnPropertyChanged("IDCategoriaProducto");
                }
            }
        }
        private long _iDCategoriaProducto;
    
        /// <summary>
        /// Every scalar property below follows the same pattern: compare, record the previous value
        /// under the property's name, store, then call OnPropertyChanged. Equal values return
        /// early, so nothing is recorded and no event fires.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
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
        /// Foreign key to the parent category. FixupCategoriaPadre writes the parent's ID here and
        /// sets null when the parent object is removed.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCatProdpadre
        {
            get { return _iDCatProdpadre; }
            set
            {
                if (_iDCatProdpadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCatProdpadre", _iDCatProdpadre);
                    // Outside deserialization, a key that disagrees with the loaded parent object
                    // detaches that object first. Example: CategoriaPadre has ID 5 and 7 is
                    // assigned. Setting CategoriaPadre to null runs FixupCategoriaPadre, which
                    // takes this out of the old parent's CategoriasHijas and sets IDCatProdpadre
                    // to null through a nested call. The outer setter then stores 7. During
                    // deserialization the key is stored without touching CategoriaPadre.
                    if (!IsDeserializing)
                    {
                        if (CategoriaPadre != null && CategoriaPadre.IDCategoriaProducto != value)
                        {
                            CategoriaPadre = null;
                        }
                    }
                    _iDCatProdpadre = value;
                    OnPropertyChanged("IDCatProdpadre");
                }
            }
        }
        private Nullable<long> _iDCatProdpadre;
    
        /// <summary>
        /// Defaults to 2 through the constructor in the last partial part.
        /// </summary>
        [DataMember]
        public int CantidadDigitos
        {
            get { return _cantidadDigitos; }
            set
            {
                if (_cantidadDigitos != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadDigitos", _cantidadDigitos);
                    _cantidadDigitos = value;
                    OnPropertyChanged("CantidadDigitos");
                }
            }
        }
        private int _cantidadDigitos;
    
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
        public bool EsNumerico
        {
            get { return _esNumerico; }
            set
            {
                if (_esNumerico != value)
                {
                    ChangeTracker.RecordOriginalValue("EsNumerico", _esNumerico);
                    _esNumerico = value;
                    OnPropertyChanged("EsNumerico");
                }
            }
        }
        private bool _esNumerico;
    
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
        /// Nullable values compare with lifted operators. Null equals null, and null differs from
        /// any number, so assigning null over 0 counts as a change and is recorded.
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
        /// byte[] is compared by reference. Assigning a new array with the same bytes still records
        /// the old array and raises a change.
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
    
        /// <summary>
        /// TieneHijasActivas counts only children whose Borrado is false.
        /// </summary>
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
    
        [DataMember]
        public bool PermiteRepetirCodigos
        {
            get { return _permiteRepetirCodigos; }
            set
            {
                if (_permiteRepetirCodigos != value)
                {
                    ChangeTracker.RecordOriginalValue("PermiteRepetirCodigos", _permiteRepetirCodigos);
                    _permiteRepetirCodigos = value;
                    OnPropertyChanged("PermiteRepetirCodigos");
                }
            }
        }
        private bool _permiteRepetirCodigos;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Child categories. The getter creates the collection on first read and hooks
        /// FixupCategoriasHijas, so it never returns null, and reading it has that side effect.
        /// </summary>
        [DataMember]
        public TrackableCollection<CategoriaProducto> CategoriasHijas
        {
            get
            {
                if (_categoriasHijas == null)
                {
                    _categoriasHijas = new TrackableCollection<CategoriaProducto>();
                    _categoriasHijas.CollectionChanged += FixupCategoriasHijas;
                }
                return _categoriasHijas;
            }
            set
            {
                if (!ReferenceEquals(_categoriasHijas, value))
                {
                    // A whole new collection may only be assigned while tracking is off or during
                    // a manual property set. Otherwise changes must go through Add and Remove so
                    // that the fixup handler sees them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one. Items already in
                    // the new collection raise no CollectionChanged, so their back-references are
                    // not set by this assignment.
                    if (_categoriasHijas != null)
                    {
                        _categoriasHijas.CollectionChanged -= FixupCategoriasHijas;
                    }
                    _categoriasHijas = value;
                    if (_categoriasHijas != null)
                    {
                        _categoriasHijas.CollectionChanged += FixupCategoriasHijas;
                    }
                    // Under ManualPropertySet the swap is silent. Otherwise listeners are told,
                    // but the entity state is not changed.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CategoriasHijas");
                }
            }
        }

        private TrackableCollection<CategoriaProducto> _categoriasHijas;
        [DataMember]
        public CategoriaProducto CategoriaPadre
        {
            get
            {
                return _categoriaPadre;
            }
            set
            {
                if (!ReferenceEquals(_categoriaPadre, value))
                {
                    // With ManualPropertySet only the field is stored: no fixup, no key update and
                    // no event. Otherwise FixupCategoriaPadre receives the old parent, unlinks
                    // this from it, links this into the new parent's CategoriasHijas and copies
                    // the parent's ID into IDCatProdpadre.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _categoriaPadre;
                    _categoriaPadre = value;
                    if (!ChangeTracker.ManualPropertySet) FixupCategoriaPadre(previousValue);
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CategoriaPadre");
                }
            }
        }
    
        private CategoriaProducto _categoriaPadre;
        /// <summary>
        /// Barcode configuration items. The lazy creation and replacement rules match
        /// CategoriasHijas, and FixupConfiguracionesCodBarrasItems sets each added item's Categoria
        /// to this.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionCodBarrasItem> ConfiguracionesCodBarrasItems
        {
            get
            {
                if (_configuracionesCodBarrasItems == null)
                {
                    _configuracionesCodBarrasItems = new TrackableCollection<ConfiguracionCodBarrasItem>();
                    _configuracionesCodBarrasItems.CollectionChanged += FixupConfiguracionesCodBarrasItems;
                }
                return _configuracionesCodBarrasItems;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesCodBarrasItems, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_configuracionesCodBarrasItems != null)
                    {
                        _configuracionesCodBarrasItems.CollectionChanged -= FixupConfiguracionesCodBarrasItems;
                    }
                    _configuracionesCodBarrasItems = value;
                    if (_configuracionesCodBarrasItems != null)
                    {
                        _configuracionesCodBarrasItems.CollectionChanged += FixupConfiguracionesCodBarrasItems;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesCodBarrasItems");
                }
            }
        }
    
        private TrackableCollection<ConfiguracionCodBarrasItem> _configuracionesCodBarrasItems;
        /// <summary>
        /// Same lazy creation and replacement rules as CategoriasHijas.
        /// FixupEstructurasUnidadGestion keeps each item's Categoria pointing here.
        /// </summary>
        [DataMember]
        public TrackableCollection<EstructuraUnidadGestion> EstructurasUnidadGestion
        {
            get
            {
                if (_estructurasUnidadGestion == null)
                {
                    _estructurasUnidadGestion = new TrackableCollection<EstructuraUnidadGestion>();
                    _estructurasUnidadGestion.CollectionChanged += FixupEstructurasUnidadGestion;
                }
                return _estructurasUnidadGestion;
            }
            set
            {
                if (!ReferenceEquals(_estructurasUnidadGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_estructurasUnidadGestion != null)
                    {
                        _estructurasUnidadGestion.CollectionChanged -= FixupEstructurasUnidadGestion;
                    }
                    _estructurasUnidadGestion = value;
                    if (_estructurasUnidadGestion != null)
                    {
                        _estructurasUnidadGestion.CollectionChanged += FixupEstructurasUnidadGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EstructurasUnidadGestion");
                }
            }
        }
    
        private TrackableCollection<EstructuraUnidadGestion> _estructurasUnidadGestion;
        /// <summary>
        /// Besides the fixup handler, each ValorCategoria in this collection has its
        /// HandleCascadeDelete subscribed to this entity's ChangeTracker.ObjectStateChanging. Each
        /// item is therefore notified whenever this entity's state changes.
        /// </summary>
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ValorCategoria>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valores != null)
                    {
                        _valores.CollectionChanged -= FixupValores;
                        // Replacing the collection moves those subscriptions. Items of the old
                        // collection are unsubscribed before the field changes and items of the
                        // new one are subscribed afterwards, so only items of the current
                        // collection stay attached.
                        foreach (var existingValorCategoria in _valores)
                        {
                            ChangeTracker.ObjectStateChanging -= existingValorCategoria.HandleCascadeDelete;
                        }
                    }
                    _valores = value;
                    if (_valores != null)
                    {
                        _valores.CollectionChanged += FixupValores;
                        foreach (var newValorCategoria in _valores)
                        {
                            ChangeTracker.ObjectStateChanging += newValorCategoria.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }
    
        private TrackableCollection<ValorCategoria> _valores;
        /// <summary>
        /// Uses the same cascade-delete subscription scheme as Valores, for PlanVentaDiariaConfig
        /// items. Their back-reference is Categoria_Producto.
        /// </summary>
        [DataMember]
        public TrackableCollection<PlanVentaDiariaConfig> PLAN_VENTA_DIARIA_CONFIG
        {
            get
            {
                if (_pLAN_VENTA_DIARIA_CONFIG == null)
                {
                    _pLAN_VENTA_DIARIA_CONFIG = new TrackableCollection<PlanVentaDiariaConfig>();
                    _pLAN_VENTA_DIARIA_CONFIG.CollectionChanged += FixupPLAN_VENTA_DIARIA_CONFIG;
                }
                return _pLAN_VENTA_DIARIA_CONFIG;
            }
            set
            {
                if (!ReferenceEquals(_pLAN_VENTA_DIARIA_CONFIG, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pLAN_VENTA_DIARIA_CONFIG != null)
                    {
                        _pLAN_VENTA_DIARIA_CONFIG.CollectionChanged -= FixupPLAN_VENTA_DIARIA_CONFIG;
                        foreach (var existingPlanVentaDiariaConfig in _pLAN_VENTA_DIARIA_CONFIG)
                        {
                            ChangeTracker.ObjectStateChanging -= existingPlanVentaDiariaConfig.HandleCascadeDelete;
                        }
                    }
                    _pLAN_VENTA_DIARIA_CONFIG = value;
                    if (_pLAN_VENTA_DIARIA_CONFIG != null)
                    {
                        _pLAN_VENTA_DIARIA_CONFIG.CollectionChanged += FixupPLAN_VENTA_DIARIA_CONFIG;
                        foreach (var newPlanVentaDiariaConfig in _pLAN_VENTA_DIARIA_CONFIG)
                        {
                            ChangeTracker.ObjectStateChanging += newPlanVentaDiariaConfig.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PLAN_VENTA_DIARIA_CONFIG");
                }
            }
        }
    
        private TrackableCollection<PlanVentaDiariaConfig> _pLAN_VENTA_DIARIA_CONFIG;

        #endregion

        /// <summary>
        /// Scalar change path. Added and Deleted are kept as they are, so an insert or delete is
        /// not turned into an update. Any other state becomes Modified, and listeners are notified
        /// after that.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Navigation changes only notify listeners and leave the entity state alone. The relation
        /// changes themselves are recorded by the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanged is implemented explicitly over a private event, so callers subscribe
        /// through an INotifyPropertyChanged reference.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The tracker is created lazily, so the first setter or fixup that touches ChangeTracker
        /// creates it. Assigning a new tracker moves HandleObjectStateChanging to it.
        /// Cascade-delete handlers that children attached to the old tracker are not moved by this
        /// setter.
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
        /// When this entity is about to become Deleted, ClearNavigationProperties empties its
        /// collections and drops its parent. Other target states are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the ObjectStateChanging event it is attached to reports Deleted, this entity is
        /// marked deleted too through MarkAsDeleted. Other new states are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. Every fixup handler and the
        /// parent check in IDCatProdpadre test it, so the serializer can fill fields and
        /// collections without triggering relinking or key rewrites.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [OnDeserializingAttribute]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after every deserialization, whatever its setting was when
            // the object was serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// CategoriaPadre is set through its setter. Unless ManualPropertySet is on, this runs
        /// FixupCategoriaPadre, which removes this category from its parent's CategoriasHijas and
        /// nulls IDCatProdpadre.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CategoriasHijas.Clear();
            CategoriaPadre = null;
            ConfiguracionesCodBarrasItems.Clear();
            EstructurasUnidadGestion.Clear();
            Valores.Clear();
            PLAN_VENTA_DIARIA_CONFIG.Clear();
        }
        #region Association Fixup
        /// <summary>
        /// Runs after _categoriaPadre already holds the new parent. Here CategoriaPadre is the new
        /// value and previousValue is the old one, or null under a manual set.
        /// </summary>
        private void FixupCategoriaPadre(CategoriaProducto previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CategoriasHijas.Contains(this))
            {
                previousValue.CategoriasHijas.Remove(this);
            }
    
            if (CategoriaPadre != null)
            {
                // When this call comes from the parent's FixupCategoriasHijas, this category is
                // already in the list. The Contains check keeps it from being added twice and
                // stops the two handlers from calling each other again.
                if (!CategoriaPadre.CategoriasHijas.Contains(this))
                {
                    CategoriaPadre.CategoriasHijas.Add(this);
                }
                // The key follows the parent object. With no parent it is cleared, unless skipKeys
                // is true, in which case the existing key is kept.
                IDCatProdpadre = CategoriaPadre.IDCategoriaProducto;
            }
            else if(!skipKeys)
            {
                IDCatProdpadre = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new parent is the one originally recorded, the relation is back to its
                // original value and the entry is dropped. Otherwise the previous parent is
                // recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaPadre")
                    && ChangeTracker.OriginalValues["CategoriaPadre"] == CategoriaPadre)
                {
                    ChangeTracker.OriginalValues.Remove("CategoriaPadre");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CategoriaPadre", previousValue);
                }
                // A newly linked parent starts tracking whenever this entity is tracking, so both
                // ends of the relation are watched.
                if (CategoriaPadre != null && !CategoriaPadre.ChangeTracker.ChangeTrackingEnabled)
                {
                    CategoriaPadre.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Reacts to Add and Remove on CategoriasHijas. Example of moving child C from A to B:
        /// setting C.CategoriaPadre = B removes C from A.CategoriasHijas. A's handler sees that
        /// C.CategoriaPadre is B, not A, so it leaves it and records the removal.
        /// FixupCategoriaPadre then adds C to B.CategoriasHijas, and B's handler sets
        /// C.CategoriaPadre = B, which the setter ignores as unchanged.
        /// </summary>
        private void FixupCategoriasHijas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CategoriaProducto item in e.NewItems)
                {
                    // Setting the child's CategoriaPadre runs the child's own fixup. That fixup
                    // removes it from any previous parent's list and copies this ID into the
                    // child's IDCatProdpadre.
                    item.CategoriaPadre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Additions are recorded only while this entity is tracking. A child that
                        // is not yet tracking is started first.
                        ChangeTracker.RecordAdditionToCollectionProperties("CategoriasHijas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CategoriaProducto item in e.OldItems)
                {
                    // The ReferenceEquals check leaves the back-reference alone when the item has
                    // already been given another parent.
                    if (ReferenceEquals(item.CategoriaPadre, this))
                    {
                        item.CategoriaPadre = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CategoriasHijas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Follows the same scheme as FixupCategoriasHijas, with the item's Categoria as the
        /// back-reference and no cascade-delete subscription.
        /// </summary>
        private void FixupConfiguracionesCodBarrasItems(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionCodBarrasItem item in e.NewItems)
                {
                    item.Categoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesCodBarrasItems", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionCodBarrasItem item in e.OldItems)
                {
                    if (ReferenceEquals(item.Categoria, this))
                    {
                        item.Categoria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCodBarrasItems", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same scheme as FixupConfiguracionesCodBarrasItems, for EstructuraUnidadGestion items.
        /// </summary>
        private void FixupEstructurasUnidadGestion(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.NewItems)
                {
                    item.Categoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EstructurasUnidadGestion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Categoria, this))
                    {
                        item.Categoria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EstructurasUnidadGestion", item);
                    }
                }
            }
        }
    
        private void FixupValores(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ValorCategoria item in e.NewItems)
                {
                    item.Categoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                    // The cascade-delete subscription is added for each added item and removed for
                    // each removed one, whether or not tracking is on. This matches what the
                    // Valores setter does when the whole collection is replaced.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ValorCategoria item in e.OldItems)
                {
                    if (ReferenceEquals(item.Categoria, this))
                    {
                        item.Categoria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same as FixupValores, using Categoria_Producto as the back-reference.
        /// </summary>
        private void FixupPLAN_VENTA_DIARIA_CONFIG(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PlanVentaDiariaConfig item in e.NewItems)
                {
                    item.Categoria_Producto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PLAN_VENTA_DIARIA_CONFIG", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PlanVentaDiariaConfig item in e.OldItems)
                {
                    if (ReferenceEquals(item.Categoria_Producto, this))
                    {
                        item.Categoria_Producto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PLAN_VENTA_DIARIA_CONFIG", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }



    public partial class CategoriaProducto
    {
        /// <summary>
        /// A saved entity hashes to its ID cast to int. For example, ID 5 gives 5, and in the
        /// default unchecked context ID 4294967301 keeps the low 32 bits and also gives 5. With ID
        /// 0 or below, the reference-based hash is used. The hash therefore changes once an entity
        /// gets a positive ID, so it must not stay in a hashed collection across that change.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;

            return base.GetHashCode();
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // A new list is built on every call. It holds two constraints over one property each:
            // the first on Nombre and the second on Codigo.
            List<UniqueConstraint> uniqueProperties = new List<UniqueConstraint>();
            uniqueProperties.Add(new UniqueConstraint<CategoriaProducto>(null, new Expression<Func<CategoriaProducto, object>>[] { x => x.Nombre }));
            uniqueProperties.Add(new UniqueConstraint<CategoriaProducto>(null, new Expression<Func<CategoriaProducto, object>>[] { x => x.Codigo }));
            return uniqueProperties;
        }

        /// <summary>
        /// Normalizes Nombre and Codigo through TrimOrEmpty and writes them back, then throws
        /// InvalidPropertyValueException naming the first property that is null or empty.
        /// </summary>
        public void Validate()
        {
            // inicializacion
            Nombre = Nombre.TrimOrEmpty();
            // Writing back goes through the setters. A value that changes when normalized is
            // recorded as an original value, and an entity that is neither Added nor Deleted
            // becomes Modified.
            Codigo = Codigo.TrimOrEmpty();            

            // validacion
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");

            // Nombre is checked first, so when both are empty the exception names Nombre.
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode above is based on ID. Keep
            // the two consistent when changing either one.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Returns Nombre unchanged, which may be null for an entity that was never filled or
            // validated.
            return Nombre;
        }
    }



    public partial class CategoriaProducto
    {
        public CategoriaProducto()
        {
            // The default goes through the CantidadDigitos setter. That creates the ChangeTracker,
            // records the original value 0 and calls OnPropertyChanged while the object is being
            // constructed.
            CantidadDigitos = 2;
        }

        /// <summary>
        /// Computed from Nombre by StringUtils.QuitSpaces_Dots_Dash on every read. It carries no
        /// DataMember attribute, so it is not part of the data contract.
        /// </summary>
        public string NombreWithoutSpaces
        {
            get
            {
                return StringUtils.QuitSpaces_Dots_Dash(Nombre);
            }
        }

        public bool TieneHijasActivas
        {
            // CategoriasHijas never returns null, so the null test always passes, and reading this
            // property creates the collection if needed. Example: children with Borrado true and
            // false give true, while all-deleted children or no children give false.
            get { return CategoriasHijas != null && CategoriasHijas.Count(x => !x.Borrado) > 0; }
        }
    }
}
