/*
 * Models a season record as a self-tracking entity. Every scalar setter first records the old
 * value with its ObjectChangeTracker and then raises PropertyChanged, which moves an Unchanged
 * entity to Modified. The four child collections are created lazily as TrackableCollections, and
 * their CollectionChanged handlers keep each child's Temporada back-reference in step and log
 * additions and removals while tracking is on. Deserialization callbacks suspend that fixup and
 * then switch tracking on, and a move to the Deleted state empties the collections. The class also
 * trims and validates Nombre, declares Codigo and Nombre as unique keys, and bases equality and
 * hashing on the key.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer write each instance once and refer back to it
    /// afterwards; without it, the cycle from a season to its children and back through their
    /// Temporada property could not be serialized. Each KnownType lists the element type of one
    /// navigation collection.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(SKU))]
    [KnownType(typeof(Pedido))]
    public class Temporada : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region ID Properties

        /// <summary>
        /// ID mirrors the key field; the empty private setter throws any incoming value away, so
        /// after deserialization the key comes only from IDTemporada.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTemporada; }
            private set { }
        }

        /// <summary>
        /// Gives the key property name without needing an instance; it returns the same text as
        /// IDPropertyName below.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTemporada"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTemporada"; }
            private set { }
        }

        /// <summary>
        /// The key is a single column, so callers can treat IDTemporada alone as the identity.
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

        /// <summary>
        /// Key property: once the entity is tracked, it can change only while the state is Added,
        /// and otherwise the setter throws. Assigning the current value is skipped before that
        /// check, so it never throws. No original value is recorded here because a tracked key
        /// cannot change after Added.
        /// </summary>
        [DataMember]
        public long IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTemporada' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }
        private long _iDTemporada;

        /// <summary>
        /// Same pattern as every scalar setter below: an equal value does nothing, so the state
        /// stays as it was; otherwise the old value goes to the tracker before the field is
        /// overwritten, and OnPropertyChanged then updates state and notifies. Strings compare by
        /// content here.
        /// </summary>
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

        /// <summary>
        /// Creator id, required and never null, unlike the nullable modification fields further
        /// down.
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
        /// For Nullable values, null equals null and null differs from any number, so clearing an
        /// already-null value records nothing.
        /// </summary>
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
        /// Dato1 to Dato3 are optional numbers and Dato4 to Dato6 optional strings; this class
        /// gives none of them a meaning.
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
        /// Arrays compare by reference, so assigning a new array with identical bytes still counts
        /// as a change: it records the old array and marks the entity Modified.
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
        /// Starts true because the constructor sets it, so a new season is active unless changed.
        /// </summary>
        [DataMember]
        public bool Activo
        {
            get { return _activo; }
            set
            {
                if (_activo != value)
                {
                    ChangeTracker.RecordOriginalValue("Activo", _activo);
                    _activo = value;
                    OnPropertyChanged("Activo");
                }
            }
        }
        private bool _activo;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter creates an empty collection on first read and attaches FixupListasPrecios to
        /// it, so it never returns null. The setter throws while tracking is on unless
        /// ManualPropertySet is set. It moves the handler from the old collection to the new one so
        /// only the current collection drives fixup. Items already inside an assigned collection
        /// are not fixed up, and only later adds and removes are. Assigning null is allowed; the
        /// next read then creates a fresh empty collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecio> ListasPrecios
        {
            get
            {
                if (_listasPrecios == null)
                {
                    _listasPrecios = new TrackableCollection<ListaPrecio>();
                    _listasPrecios.CollectionChanged += FixupListasPrecios;
                }
                return _listasPrecios;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged -= FixupListasPrecios;
                    }
                    _listasPrecios = value;
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged += FixupListasPrecios;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ListasPrecios");
                }
            }
        }
        private TrackableCollection<ListaPrecio> _listasPrecios;

        /// <summary>
        /// Same lazy creation and handler swap as ListasPrecios, wired to FixupProductos.
        /// </summary>
        [DataMember]
        public TrackableCollection<Producto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Productos");
                }
            }
        }
        private TrackableCollection<Producto> _productos;

        /// <summary>
        /// Same pattern as ListasPrecios, wired to FixupSKUs.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<SKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<SKU> _sKUs;

        /// <summary>
        /// Same pattern as ListasPrecios, wired to FixupPedido; the property has the same name as
        /// its element type.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> Pedido
        {
            get
            {
                if (_pedido == null)
                {
                    _pedido = new TrackableCollection<Pedido>();
                    _pedido.CollectionChanged += FixupPedido;
                }
                return _pedido;
            }
            set
            {
                if (!ReferenceEquals(_pedido, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedido != null)
                    {
                        _pedido.CollectionChanged -= FixupPedido;
                    }
                    _pedido = value;
                    if (_pedido != null)
                    {
                        _pedido.CollectionChanged += FixupPedido;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Pedido");
                }
            }
        }
        private TrackableCollection<Pedido> _pedido;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Scalar changes set the state to Modified, but an Added entity must stay Added so it is
        /// still inserted, and a Deleted one must stay Deleted. The check does not look at
        /// ChangeTrackingEnabled, so the state is set even while tracking is off.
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
        /// Replacing a whole collection does not touch the state; membership changes are recorded
        /// item by item in the fixup handlers instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference; both raise methods call the private backing delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created lazily on first read, so any setter or fixup call that touches ChangeTracker
        /// ensures one exists. When the serializer or a caller assigns a tracker, the
        /// state-changing subscription moves to the new tracker, so only the current tracker can
        /// trigger ClearNavigationProperties.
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

        /// <summary>
        /// When this entity is about to become Deleted, all four child collections are emptied
        /// through ClearNavigationProperties; other state changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Called when a principal entity changes state; only a move to Deleted cascades, by
            // marking this season deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; the fixup handlers
        /// check it so that items filled in by the serializer are not re-pointed or logged as
        /// additions.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on only after all members, including the collections, have been
        /// filled in, so a deserialized season records changes from that point on.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clears the collections in a fixed order. The this. qualifier makes the Pedido collection
        /// property explicit, since a type has the same name.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ListasPrecios.Clear();
            Productos.Clear();
            SKUs.Clear();
            this.Pedido.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// For new items, each back-reference is set to this season. While tracking is on, an
        /// untracked item is started first so its own later changes are logged, and then the
        /// addition is recorded under "ListasPrecios". For removed items, the back-reference is
        /// cleared only if it still points here. Example: an item moved from season A to B is added
        /// to B first, which sets Temporada to B, so its later removal from A leaves that link
        /// alone. In a replace, the new items are handled before the old ones.
        /// </summary>
        private void FixupListasPrecios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ListaPrecio item in e.NewItems)
                {
                    item.Temporada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ListaPrecio item in e.OldItems)
                {
                    if (ReferenceEquals(item.Temporada, this))
                    {
                        item.Temporada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecios", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupListasPrecios for Producto items, logged under "Productos".
        /// </summary>
        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    item.Temporada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (ReferenceEquals(item.Temporada, this))
                    {
                        item.Temporada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupListasPrecios for SKU items, logged under "SKUs".
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SKU item in e.NewItems)
                {
                    item.Temporada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Temporada, this))
                    {
                        item.Temporada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupListasPrecios for Pedido items, logged under "Pedido".
        /// </summary>
        private void FixupPedido(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.Temporada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Pedido", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.Temporada, this))
                    {
                        item.Temporada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pedido", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A saved entity hashes by its key truncated to int; in the default unchecked context,
        /// 4294967297 (2^32 + 1) becomes 1. With ID 0 or less, the reference-based hash is used, so
        /// the hash depends on whether a key has been assigned yet.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Activo is set through its property, so this records false as its original value, lazily
        /// creates the tracker and runs OnPropertyChanged before any caller can subscribe.
        /// </summary>
        public Temporada()
        {
            Activo = true;
        }

        /// <summary>
        /// The name passed through StringUtils.TrimOrEmpty is written back through the setter, so a
        /// value that trimming alters is recorded as a change. A null or empty result throws
        /// InvalidPropertyValueException for Nombre. Only Nombre is checked here, not Codigo or the
        /// audit fields.
        /// </summary>
        public void Validate()
        {
            //Validar Nombre
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
        }
        /// <summary>
        /// Returns the name as stored, which can be null before Validate runs.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
        /// <summary>
        /// Builds two separate single-property constraints, so Codigo and Nombre must each be
        /// unique on their own rather than as a pair. A new list is built on every call.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> uniqueConstraintList = new List<UniqueConstraint>();
            uniqueConstraintList.Add(new UniqueConstraint<Temporada>(null, x => x.Codigo));
            uniqueConstraintList.Add(new UniqueConstraint<Temporada>(null, x => x.Nombre));
            return uniqueConstraintList;
        }
        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual; GetHashCode above is
        /// overridden alongside it.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }


        /// <summary>
        /// Gives the active or inactive label from the EntitiesFields resources. It is computed
        /// from Activo and has no DataMember, so it is not serialized.
        /// </summary>
        public string ActivoString
        {
            get
            {
                if (Activo)
                    return EntitiesFields.Temporada_Activa;
                else
                    return EntitiesFields.Temporada_Inactiva; ;
            }
        }

    }
}
