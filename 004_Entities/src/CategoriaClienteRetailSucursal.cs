/*
 * Links a CategoriaClienteRetail to a Sucursal, with an optional ListaPrecio, and holds the credit
 * limit, discount, purchase limits and audit fields for that pairing, all tracked by an
 * ObjectChangeTracker. Scalar setters pass the old value to the tracker and go through
 * OnPropertyChanged, which moves the entity to Modified. Foreign-key setters drop a loaded
 * reference whose key no longer matches. Navigation setters run Fixup methods that keep the
 * related objects' inverse collections, the foreign keys and the recorded original references in
 * step. Deserialization turns fixups off until it finishes and then enables tracking. A move to
 * Deleted clears every navigation reference, and Validate checks required fields and ranges.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [DataContract(IsReference = true)]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(CategoriaClienteRetail))]
    [KnownType(typeof(ListaPrecio))]
    public class CategoriaClienteRetailSucursal : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        [DataMember]
        public long ID
        {
            // ID reads the same field as IDCategoriaClienteRetailSucursal. Its private setter has
            // an empty body, so assigning ID (for example from a serializer) leaves the key
            // unchanged.
            get { return _iDCategoriaClienteRetailSucursal; }
            private set { }
        }
    
        /// <summary>
        /// Gives the key's property name without an instance. It returns the same string as the
        /// instance property IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCategoriaClienteRetailSucursal"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDCategoriaClienteRetailSucursal"; } private set { } }
    
        /// <summary>
        /// Reports a key made of one property, here IDCategoriaClienteRetailSucursal.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public long IDCategoriaClienteRetailSucursal
        {
            get { return _iDCategoriaClienteRetailSucursal; }
            set
            {
                // The key can change only while tracking is off or the entity is in the Added
                // state. For example, a tracked entity in Modified state that sets the key from 5
                // to 6 throws, and the field keeps 5. Unlike the other setters, this one records
                // no original value.
                if (_iDCategoriaClienteRetailSucursal != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCategoriaClienteRetailSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCategoriaClienteRetailSucursal = value;
                    OnPropertyChanged("IDCategoriaClienteRetailSucursal");
                }
            }
        }
        private long _iDCategoriaClienteRetailSucursal;
    
        [DataMember]
        public long IDCategoriaClienteRetail
        {
            get { return _iDCategoriaClienteRetail; }
            set
            {
                if (_iDCategoriaClienteRetail != value)
                {
                    // The old value goes to the tracker before the field is overwritten, so the
                    // tracker sees the value from before the change.
                    ChangeTracker.RecordOriginalValue("IDCategoriaClienteRetail", _iDCategoriaClienteRetail);
                    // While deserializing, the loaded reference is kept whatever its key.
                    // Otherwise, a CategoriaClienteRetail whose own key differs from the new value
                    // is set to null through its setter, which runs FixupCategoriaClienteRetail.
                    // Example: the reference has key 3 and this property is set to 4, so the
                    // reference becomes null and this entity leaves its Sucursales collection.
                    if (!IsDeserializing)
                    {
                        if (CategoriaClienteRetail != null && CategoriaClienteRetail.IDCategoriaClienteRetail != value)
                        {
                            CategoriaClienteRetail = null;
                        }
                    }
                    _iDCategoriaClienteRetail = value;
                    OnPropertyChanged("IDCategoriaClienteRetail");
                }
            }
        }
        private long _iDCategoriaClienteRetail;
    
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
                        // Same rule as for the category: a loaded Sucursal whose IDSucursal
                        // differs from the new value is detached, except during deserialization.
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
        [DataMember]
        public decimal? CreditoMaximo
        {
            get { return _creditoMaximo; }
            set
            {
                // Nullable comparison: null against null counts as equal, so nothing is recorded.
                // Going from null to 0 counts as a change.
                if (_creditoMaximo != value)
                {
                    ChangeTracker.RecordOriginalValue("CreditoMaximo", _creditoMaximo);
                    _creditoMaximo = value;
                    OnPropertyChanged("CreditoMaximo");
                }
            }
        }
        /// <summary>
        /// A null value means no credit limit is set. Validate accepts null here but rejects a
        /// negative value.
        /// </summary>
        private Nullable<decimal> _creditoMaximo;
    
        /// <summary>
        /// Kept as a percentage between 0 and 100 inclusive, a range that only Validate enforces.
        /// </summary>
        [DataMember]
        public double Descuento
        {
            get { return _descuento; }
            set
            {
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }
        private double _descuento;
    
        [DataMember]
        public decimal LimiteCompraMonto
        {
            get { return _limiteCompraMonto; }
            set
            {
                if (_limiteCompraMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteCompraMonto", _limiteCompraMonto);
                    _limiteCompraMonto = value;
                    OnPropertyChanged("LimiteCompraMonto");
                }
            }
        }
        private decimal _limiteCompraMonto;
    
        [DataMember]
        public int LimiteCompraUnidades
        {
            get { return _limiteCompraUnidades; }
            set
            {
                if (_limiteCompraUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteCompraUnidades", _limiteCompraUnidades);
                    _limiteCompraUnidades = value;
                    OnPropertyChanged("LimiteCompraUnidades");
                }
            }
        }
        private int _limiteCompraUnidades;
    
        [DataMember]
        public Nullable<long> IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                // Because the key is nullable, it can be cleared. When a ListaPrecio is loaded and
                // its key differs from the new value, the reference is dropped outside
                // deserialization.
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    if (!IsDeserializing)
                    {
                        if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
                        {
                            ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private Nullable<long> _iDListaPrecio;
    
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
        /// The concurrency token is passed through the tracker like the other values.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change and marks the entity Modified.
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
                // A flag on the entity. Setting it changes state only through OnPropertyChanged,
                // like any other scalar.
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
    
        [DataMember]
        public CategoriaClienteRetail CategoriaClienteRetail
        {
            get { return _categoriaClienteRetail; }
            set
            {
                // Assigning the same instance again does nothing. No fixup runs, and no event is
                // raised.
                if (!ReferenceEquals(_categoriaClienteRetail, value))
                {
                    // With ManualPropertySet on, only the field is stored. No fixup runs, nothing
                    // is notified, and the previous value is not kept.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _categoriaClienteRetail;
                    _categoriaClienteRetail = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners see the inverse
                        // collection and the foreign key already updated.
                        FixupCategoriaClienteRetail(previousValue);
                        OnNavigationPropertyChanged("CategoriaClienteRetail");
                    }
                }
            }
        }
        private CategoriaClienteRetail _categoriaClienteRetail;
    
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                // Same pattern as CategoriaClienteRetail: a reference-equality guard, then, unless
                // ManualPropertySet is on, a fixup and then a notification.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecio;
                    _listaPrecio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecio;
    
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // Same pattern again, for the Sucursal side of the link.
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves Unchanged or Modified to Modified, and Added and Deleted
            // stay as they are. This runs even when ChangeTrackingEnabled is false.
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
        /// Navigation changes only raise the event. Any state change comes from the foreign-key
        /// setter that the fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// This is an explicit interface implementation, so subscribers reach the event through an
        /// INotifyPropertyChanged reference.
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

        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access and wired to HandleObjectStateChanging. Since every
                // setter touches ChangeTracker, the first change creates the tracker if none
                // exists.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the subscription, so the old tracker no longer fires
                // this entity's handler. Setting null leaves no tracker until the next get creates
                // a fresh one.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a move to Deleted, the three references are cleared through their setters.
            // Outside deserialization, this removes the entity from each related object's
            // collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// When this handler is attached to another object's ObjectStateChanging, that object's
        /// move to Deleted also marks this entity deleted.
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
        /// True between the OnDeserializing and OnDeserialized callbacks. During that window, the
        /// fixups and the key-mismatch checks in the foreign-key setters are skipped.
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
            // Tracking is switched on once the object is complete. From then on, key changes throw
            // unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            CategoriaClienteRetail = null;
            ListaPrecio = null;
            Sucursal = null;
        }
    
        private void FixupCategoriaClienteRetail(CategoriaClienteRetail previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // First this entity leaves the old category's Sucursales collection. Then it is added
            // to the new category's collection if it is not already there. The new category's key
            // is then copied into IDCategoriaClienteRetail, and that setter records the original
            // key.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }
    
            // Clearing the category leaves IDCategoriaClienteRetail untouched, since that key is a
            // non-nullable long. The ListaPrecio fixup, by contrast, nulls its key.
            if (CategoriaClienteRetail != null)
            {
                if (!CategoriaClienteRetail.Sucursales.Contains(this))
                {
                    CategoriaClienteRetail.Sucursales.Add(this);
                }
                IDCategoriaClienteRetail = CategoriaClienteRetail.IDCategoriaClienteRetail;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original removes the entry. Otherwise the previous
                // reference is recorded. Example: A becomes B and A is recorded; then B becomes A,
                // the stored A equals the current value, and the entry is dropped.
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaClienteRetail")
                    && (ChangeTracker.OriginalValues["CategoriaClienteRetail"] == CategoriaClienteRetail))
                {
                    ChangeTracker.OriginalValues.Remove("CategoriaClienteRetail");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CategoriaClienteRetail", previousValue);
                }
                // A newly attached category that is not tracked yet starts tracking, so its later
                // changes are recorded too.
                if (CategoriaClienteRetail != null && !CategoriaClienteRetail.ChangeTracker.ChangeTrackingEnabled)
                {
                    CategoriaClienteRetail.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Within this class, FixupListaPrecio is only called with skipKeys left false. So clearing
        /// ListaPrecio also sets IDListaPrecio to null.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Same order as the category fixup: leave the old price list's
            // CategoriasClienteRetailSucursales, join the new one's, then copy its key.
            if (previousValue != null && previousValue.CategoriasClienteRetailSucursales.Contains(this))
            {
                previousValue.CategoriasClienteRetailSucursales.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.CategoriasClienteRetailSucursales.Contains(this))
                {
                    ListaPrecio.CategoriasClienteRetailSucursales.Add(this);
                }
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            else if (!skipKeys)
            {
                IDListaPrecio = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The recorded original ListaPrecio is handled as for the category: it is removed
                // when the value is reverted and recorded otherwise.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
    
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Sucursal side follows the same steps. Clearing Sucursal keeps IDSucursal, so
            // Validate still passes while that key is nonzero.
            if (previousValue != null && previousValue.CategoriasClienteRetailSucursales.Contains(this))
            {
                previousValue.CategoriasClienteRetailSucursales.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.CategoriasClienteRetailSucursales.Contains(this))
                {
                    Sucursal.CategoriasClienteRetailSucursales.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The original Sucursal is recorded unless the value returns to it, and a newly
                // attached Sucursal that is not tracked starts tracking.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        #endregion

        #region "MyRegion"

        /// <summary>
        /// A positive key hashes as the key cast to int; for example, ID 42 gives 42. A key of zero
        /// or less falls back to the object's default hash, so an instance's hash changes once it
        /// receives a positive key.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (Int32)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Descuento is assigned 0 through its setter. The field is already 0, so the guard skips
        /// the tracker, and no tracker is created here.
        /// </summary>
        public CategoriaClienteRetailSucursal()
            : base()
        {            
            Descuento = 0;           
        }

        /// <summary>
        /// The checks run in order, and the first failure throws, so later fields are not examined.
        /// A Sucursal is required, either as an object or as a nonzero IDSucursal. Descuento must
        /// lie in [0..100] inclusive: 100 passes and 100.5 throws. CreditoMaximo may be null but
        /// not negative. Both purchase limits accept zero.
        /// </summary>
        public void Validate()
        {
            if (Sucursal == null && IDSucursal == 0)
                throw new InvalidPropertyValueException(this, "Sucursal");

            if (Descuento < 0 || Descuento > 100)
                throw new InvalidPropertyValueException(this, "Descuento", Descuento, "[0..100]");

            if (CreditoMaximo != null && CreditoMaximo < 0)
                throw new InvalidPropertyValueException(this, "CreditoMaximo", CreditoMaximo, "[0..]");

            if (LimiteCompraMonto < 0)
                throw new InvalidPropertyValueException(this, "LimiteCompraMonto", LimiteCompraMonto, "[0..]");

            if (LimiteCompraUnidades < 0)
                throw new InvalidPropertyValueException(this, "LimiteCompraUnidades", LimiteCompraUnidades, "[0..]");
        }

        /// <summary>
        /// Declares no unique-key constraints for this entity. Callers receive null, not an empty
        /// list.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is decided entirely by STEntityExtensions.IsEntityEqual, and GetHashCode above
        /// is overridden alongside it.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        /// <summary>
        /// Concatenating with an empty string turns a null Sucursal into "" instead of throwing.
        /// Otherwise the result is the Sucursal's own ToString.
        /// </summary>
        public override string ToString()
        {
            return Sucursal + "";
        }
        #endregion
    }
}
