/*
 * Holds one line of an order: how much of one company SKU was ordered, how much was supplied, how
 * much will not be supplied and how much is reserved, plus audit and free data fields, as a
 * self-tracking entity. Scalar setters record the old value on ChangeTracker and call
 * OnPropertyChanged, which marks the entity Modified. Navigation setters run Fixup methods that
 * keep the inverse collections (Pedido.SKUs, SKUEmpresa.Pedidos) and the foreign keys IDPedido and
 * IDSKUEmpresa in step. Adding or removing RemitoLinea items sets or clears their
 * PedidoSKUAbastece back-reference. While IsDeserializing is set, all fixups are skipped, and
 * tracking is switched on once deserialization ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    /// <summary>
    /// The KnownType attributes let DataContractSerializer resolve the related types reachable
    /// through the navigation properties. IsReference=true keeps object identity, so the cyclic
    /// graph of this line, its Pedido and that Pedido's SKUs serializes once per object instead of
    /// recursing.
    /// </summary>
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(RemitoLinea))]
    [KnownType(typeof(Pedido))]
    [DataContract(IsReference=true)]
    public class PedidoSKU: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID exposes the key under a uniform name. Its empty private setter discards any value, so
        /// ID always reads _iDPedidoProducto.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPedidoProducto; }
            private set { }
        }

        /// <summary>
        /// Both the static and the instance member give the key property's name as a string. They
        /// must stay equal to the name IDPedidoProducto.
        /// </summary>
        [DataMember]
        public static System.String StaticIDPropertyName { get { return "IDPedidoProducto"; } }
         
        [DataMember]
        public System.String IDPropertyName { get { return "IDPedidoProducto"; } private set { } }

        /// <summary>
        /// True because the key is the single property IDPedidoProducto.
        /// </summary>
        [DataMember]
        public static System.Boolean StaticHasOnePropertyID { get { return true ; } }

        [DataMember]
        public System.Boolean HasOnePropertyID { get { return true ; } private set { } }
    
        [DataMember]
        public long IDPedidoProducto
        {
            get { return _iDPedidoProducto; }
            set
            {
                if (_iDPedidoProducto != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added. A
                    // line loaded in the Unchanged state throws on reassignment, while a new line
                    // can still receive its generated ID. Unlike the other setters, no original
                    // value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPedidoProducto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPedidoProducto = value;
                    OnPropertyChanged("IDPedidoProducto");
                }
            }
        }
        private long _iDPedidoProducto;
    
        [DataMember]
        public double CantidadPedida
        {
            get { return _cantidadPedida; }
            set
            {
                // The equality check keeps an assignment of the same value from recording an
                // original value or flipping the state to Modified. RecordOriginalValue runs
                // before the field is overwritten so that the old value is what gets captured.
                // Every scalar setter below follows this pattern.
                if (_cantidadPedida != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadPedida", _cantidadPedida);
                    _cantidadPedida = value;
                    OnPropertyChanged("CantidadPedida");
                }
            }
        }
        private double _cantidadPedida;
    
        /// <summary>
        /// This stored value is separate from the computed CantidadReservada further down. Nothing
        /// in this class links the two.
        /// </summary>
        [DataMember]
        public double CantidadReservadaDB
        {
            get { return _cantidadReservadaDB; }
            set
            {
                if (_cantidadReservadaDB != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadReservadaDB", _cantidadReservadaDB);
                    _cantidadReservadaDB = value;
                    OnPropertyChanged("CantidadReservadaDB");
                }
            }
        }
        private double _cantidadReservadaDB;
    
        [DataMember]
        public double CantidadAbastecida
        {
            get { return _cantidadAbastecida; }
            set
            {
                if (_cantidadAbastecida != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadAbastecida", _cantidadAbastecida);
                    _cantidadAbastecida = value;
                    OnPropertyChanged("CantidadAbastecida");
                }
            }
        }
        private double _cantidadAbastecida;
    
        [DataMember]
        public double CantidadNoAbastecer
        {
            get { return _cantidadNoAbastecer; }
            set
            {
                if (_cantidadNoAbastecer != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadNoAbastecer", _cantidadNoAbastecer);
                    _cantidadNoAbastecer = value;
                    OnPropertyChanged("CantidadNoAbastecer");
                }
            }
        }
        private double _cantidadNoAbastecer;
    
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // During deserialization the navigation property may be filled in any order,
                    // so a mismatched reference is not dropped then. Otherwise, if SKUEmpresa has
                    // IDSKUEmpresa 7 and this key is set to 9, SKUEmpresa becomes null. That runs
                    // FixupSKUEmpresa, which removes this line from the old SKU's Pedidos, and
                    // only then is 9 stored.
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        [DataMember]
        public long IDPedido
        {
            get { return _iDPedido; }
            set
            {
                if (_iDPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedido", _iDPedido);
                    if (!IsDeserializing)
                    {
                        // A Pedido's key is its IDDocumento, which is what IDPedido is compared
                        // against. A differing value detaches the Pedido in the same way as for
                        // IDSKUEmpresa.
                        if (Pedido != null && Pedido.IDDocumento != value)
                        {
                            Pedido = null;
                        }
                    }
                    _iDPedido = value;
                    OnPropertyChanged("IDPedido");
                }
            }
        }
        private long _iDPedido;
    
        [DataMember]
        public bool Vigente
        {
            get { return _vigente; }
            set
            {
                if (_vigente != value)
                {
                    ChangeTracker.RecordOriginalValue("Vigente", _vigente);
                    _vigente = value;
                    OnPropertyChanged("Vigente");
                }
            }
        }
        private bool _vigente;
    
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
                // Nullable comparison treats null and null as equal, so reassigning null records
                // nothing.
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
                // For arrays, != compares references, not contents. A new array holding the same
                // bytes therefore still records an original value and marks the entity Modified.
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
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }
        private bool _esSaldo;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Pedido Pedido
        {
            get { return _pedido; }
            set
            {
                // When ManualPropertySet is true, the reference is stored with no fixup and no
                // notification, and previousValue stays null.
                if (!ReferenceEquals(_pedido, value))
                {
                    // The old Pedido is captured before the overwrite so FixupPedido can remove
                    // this line from its SKUs.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pedido;
                    _pedido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPedido(previousValue);
                        OnNavigationPropertyChanged("Pedido");
                    }
                }
            }
        }
        private Pedido _pedido;
    
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        [DataMember]
        public TrackableCollection<RemitoLinea> RemitoLineasAbastecidas
        {
            get
            {
                // The collection is created lazily and subscribed at once. The getter therefore
                // never returns null, and every add or remove goes through
                // FixupRemitoLineasAbastecidas.
                if (_remitoLineasAbastecidas == null)
                {
                    _remitoLineasAbastecidas = new TrackableCollection<RemitoLinea>();
                    _remitoLineasAbastecidas.CollectionChanged += FixupRemitoLineasAbastecidas;
                }
                return _remitoLineasAbastecidas;
            }
            set
            {
                if (!ReferenceEquals(_remitoLineasAbastecidas, value))
                {
                    // Replacing the whole collection while tracking is enabled throws unless
                    // ManualPropertySet is true. When it is allowed, the handler moves from the
                    // old collection to the new one, so events from the old one no longer affect
                    // this line.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitoLineasAbastecidas != null)
                    {
                        _remitoLineasAbastecidas.CollectionChanged -= FixupRemitoLineasAbastecidas;
                    }
                    _remitoLineasAbastecidas = value;
                    if (_remitoLineasAbastecidas != null)
                    {
                        _remitoLineasAbastecidas.CollectionChanged += FixupRemitoLineasAbastecidas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                         OnNavigationPropertyChanged("RemitoLineasAbastecidas");
                }
            }
        }
        private TrackableCollection<RemitoLinea> _remitoLineasAbastecidas;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves Unchanged or Modified to Modified. Added and Deleted are
            // kept as they are, so a new line stays an insert and a deleted line stays a delete.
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
        /// This does not touch the state. Setting Pedido still ends up marking the line Modified,
        /// because FixupPedido assigns IDPedido, and that setter calls OnPropertyChanged when the
        /// value differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers reach it only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first use and wired to HandleObjectStateChanging. Even
                // a freshly constructed line reacts when it is marked deleted.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription moves with the tracker, so only the current tracker's switch to
                // Deleted clears the navigation properties.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Going to Deleted detaches this line from its Pedido, its SKUEmpresa and its
            // RemitoLinea collection, so the deleted line does not stay listed in related objects.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When the object this handler is attached to becomes Deleted, this line follows
            // through MarkAsDeleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// This is true between the OnDeserializing and OnDeserialized callbacks. The two foreign
        /// key setters and all three fixups consult it.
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
            // Tracking starts only after the graph is rebuilt, so changes made from here on are
            // recorded. Inverse collections hold only what the serialized graph carried, because
            // fixups were skipped.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting each reference to null runs its fixup, which removes this line from the old
            // object's inverse collection.
            Pedido = null;
            SKUEmpresa = null;
            RemitoLineasAbastecidas.Clear();
        }

        // This entity type has one or more independent associations.
        // This event handler will fixup foreign keys in dependent objects when
        // the related independent navigation property changes.
    
        private void FixupPedido(Pedido previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This removes the line from its previous order, so it is not listed under two Pedido
            // objects.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
    
            if (Pedido != null)
            {
                // The Contains check keeps SKUs free of duplicates when the line is already
                // present.
                if (!Pedido.SKUs.Contains(this))
                {
                    Pedido.SKUs.Add(this);
                }
                // The IDPedido setter sees that Pedido.IDDocumento equals the new value, so it
                // keeps the reference. For example, assigning a Pedido with IDDocumento 15 leaves
                // IDPedido 15 and Pedido set.
                IDPedido = Pedido.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the new reference, the change has been undone,
                // so the entry is removed. For example, going from A to B records A, and going
                // back to A finds A and removes the key. Otherwise the previous reference is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Pedido")
                    && ChangeTracker.OriginalValues["Pedido"] == Pedido)
                {
                    ChangeTracker.OriginalValues.Remove("Pedido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pedido", previousValue);
                }
                if (Pedido != null && !Pedido.ChangeTracker.ChangeTrackingEnabled)
                {
                    // The related order starts tracking too, so its later changes are recorded as
                    // well.
                    Pedido.StartTracking();
                }
            }
        }
    
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This mirrors FixupPedido for the SKU side, using SKUEmpresa.Pedidos and
            // IDSKUEmpresa, with the same skip during deserialization.
            if (previousValue != null && previousValue.Pedidos.Contains(this))
            {
                previousValue.Pedidos.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.Pedidos.Contains(this))
                {
                    SKUEmpresa.Pedidos.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The same undo check as for Pedido applies: returning to the originally recorded
                // SKUEmpresa drops its original-value entry.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        private void FixupRemitoLineasAbastecidas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Each added RemitoLinea gets this line as its PedidoSKUAbastece. When this line
                // is tracked, the item is made tracked and recorded as an addition.
                foreach (RemitoLinea item in e.NewItems)
                {
                    item.PedidoSKUAbastece = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitoLineasAbastecidas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RemitoLinea item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another PedidoSKU keeps its new owner.
                    if (ReferenceEquals(item.PedidoSKUAbastece, this))
                    {
                        item.PedidoSKUAbastece = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitoLineasAbastecidas", item);
                    }
                }
            }
        }

        #endregion

        public override Int32 GetHashCode()
        {
            // Saved lines hash by ID, truncated to 32 bits, so ID 42 gives 42. Lines with ID 0 or
            // below use the default hash. A new line put into a hash-based collection before it
            // gets its ID therefore hashes differently afterwards.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        #region ISTEntity

        void ISTEntity.Validate()
        {
            // Each reference counts as present if either the foreign key or the navigation object
            // is set. A new line with Pedido set and IDPedido 0 passes.
            if (IDSKUEmpresa == 0 && SKUEmpresa == null)
                throw new InvalidPropertyValueException(this, "SKUEmpresa");

            if (IDPedido == 0 && Pedido == null)
                throw new InvalidPropertyValueException(this, "Pedido");

            // CantidadPedida must be strictly positive, so the constructor's default of 0 fails
            // validation until a quantity is set.
            if (CantidadPedida <= 0)
                throw new InvalidPropertyValueException(this, "CantidadPedida", CantidadPedida, ">0");
        }

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            // This returns null, not an empty list, so callers receive null here.
            return null;
        }
        #endregion
        public PedidoSKU()
        {
            // All four fields already hold 0, so the equality checks skip these setters and no
            // original values or state change are recorded.
            this.CantidadPedida = 0;
            this.CantidadReservadaDB = 0;
            this.CantidadAbastecida = 0;
            this.CantidadNoAbastecer = 0;
        }

        public double CantidadPendiente
        {
            get
            {
                // This subtracts what is reserved on entered remitos. For example, 10 ordered, 2
                // not to supply, 3 supplied and 1 reserved leaves 4 pending. Nothing clamps the
                // result, so it can go negative.
                return CantidadPendienteSinReservada - this.CantidadReservada;
            }
        }

        public double CantidadPendienteSinReservada
        {
            get
            {
                // With the numbers above, 10 - 2 - 3 gives 5.
                return this.CantidadPedida - this.CantidadNoAbastecer - this.CantidadAbastecida;
            }
        }

        public override bool Equals(object o)
        {
            // This delegates to IsEntityEqual. GetHashCode above is overridden alongside it.
            return this.IsEntityEqual(o);
        }

        public double CantidadReservada
        {
            get
            {
                // The reserved quantity is recomputed on every read by summing CantidadEnviar over
                // the lines whose Remito is in the Ingresado state. Lines on remitos in any other
                // state are not counted.
                double cantidadAbastecida = 0;
                foreach (var linea in this.RemitoLineasAbastecidas)
                {
                    if (linea.Remito.EstadoRemito == EstadoRemito.Ingresado)
                    {
                        cantidadAbastecida += linea.CantidadEnviar;
                    }
                }
                return cantidadAbastecida;
            }
        }

        public string PedidoSucursalOrigenYDestnio
        {
            get
            {
                // This yields "origin name --> destination name" only when the Pedido and both
                // branches are present, and an empty string otherwise.
                if (this.Pedido != null && this.Pedido.SucursalOrigen != null && this.Pedido.SucursalDestino != null)

                    return this.Pedido.SucursalOrigen.Nombre + " --> " + this.Pedido.SucursalDestino.Nombre;
                else
                    return "";
            }
        }

        /// <summary>
        /// Copia todas las propiedades (excluyendo las que contienen referencias) de esta instancia en el objeto destino.
        /// </summary>
        /// <param name="destino">Objeto a copiar</param>
        /// <exception cref="ArgumentNullException">Si el parametro destino es null</exception>
        public void CopyTo(PedidoSKU destino)
        {
            if (destino == null)
                throw new ArgumentNullException("destino");
            // The key is copied first. Through its setter this throws if destino is tracked and
            // not in the Added state.
            destino.IDPedidoProducto = this.IDPedidoProducto;
            destino.CantidadAbastecida = this.CantidadAbastecida;
            destino.CantidadNoAbastecer = this.CantidadNoAbastecer;
            destino.CantidadPedida = this.CantidadPedida;
            destino.CantidadReservadaDB = this.CantidadReservadaDB;
            destino.Dato1 = this.Dato1;
            destino.Dato2 = this.Dato2;
            destino.Dato3 = this.Dato3;
            destino.Dato4 = this.Dato4;
            destino.Dato5 = this.Dato5;
            destino.Dato6 = this.Dato6;
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaModificacion = this.FechaModificacion;
            destino.EsSaldo = this.EsSaldo;
            // The foreign keys come from ReferenceID over the navigation properties rather than
            // from IDPedido and IDSKUEmpresa directly. UsrCreacion, UsrModificacion, RowVersion,
            // the navigation objects and RemitoLineasAbastecidas are not copied. Destino's setters
            // record originals and change its state as usual.
            destino.IDPedido = this.ReferenceID(x => x.Pedido);
            destino.IDSKUEmpresa = this.ReferenceID(x => x.SKUEmpresa);
            destino.Vigente = this.Vigente;
        }
    }
}
