/*
 * PrecioSKU is a self-tracking, data-contract-serializable entity that holds a price (Precio) and
 * a percentage (Porcentaje) for one SKUEmpresa within one ListaPrecio. Each scalar setter does
 * nothing when the value is unchanged; otherwise it records the old value in ChangeTracker,
 * assigns, and calls OnPropertyChanged, which moves the entity to Modified. Navigation setters run
 * fixup methods that keep ListaPrecio.PreciosSKUs, SKUEmpresa.Precios and the
 * IDListaPrecio/IDSKUEmpresa keys in step. While IsDeserializing is set, this cross-updating is
 * suspended, and OnDeserializedMethod then turns change tracking on. Validate,
 * GetUniqueKeyProperties, Equals and GetHashCode supply the validation and identity rules used by
 * the shared entity infrastructure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer preserve object identity, so the cycle
    /// between this entity and the collections of its ListaPrecio and SKUEmpresa serializes as
    /// references instead of recursing.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(ListaPrecio))]
    public class PrecioSKU: IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same field as IDPrecioSKU; the empty private setter discards any incoming
        /// value, so a deserialized ID has no effect and the key is restored through IDPrecioSKU.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPrecioSKU; }
            private set { }
        }
    
        /// <summary>
        /// Names IDPrecioSKU as the single key property, matching HasOnePropertyID returning true.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPrecioSKU"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDPrecioSKU"; } private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        /// <summary>
        /// Key property: once tracking is enabled, changing it is allowed only in the Added state
        /// and otherwise throws. Assigning the current value is a no-op even on a tracked entity.
        /// No original value is recorded for the key.
        /// </summary>
        [DataMember]
        public long IDPrecioSKU
        {
            get { return _iDPrecioSKU; }
            set
            {
                if (_iDPrecioSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPrecioSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPrecioSKU = value;
                    OnPropertyChanged("IDPrecioSKU");
                }
            }
        }
        private long _iDPrecioSKU;
    
        /// <summary>
        /// Every scalar setter follows the same sequence: compare, record the original, assign,
        /// notify. Assigning an equal value therefore leaves both the tracker and the state
        /// untouched.
        /// </summary>
        [DataMember]
        public double Porcentaje
        {
            get { return _porcentaje; }
            set
            {
                if (_porcentaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Porcentaje", _porcentaje);
                    _porcentaje = value;
                    OnPropertyChanged("Porcentaje");
                }
            }
        }
        private double _porcentaje;
    
        [DataMember]
        public decimal Precio
        {
            get { return _precio; }
            set
            {
                if (_precio != value)
                {
                    ChangeTracker.RecordOriginalValue("Precio", _precio);
                    _precio = value;
                    OnPropertyChanged("Precio");
                }
            }
        }
        private decimal _precio;
    
        /// <summary>
        /// If the new key differs from the ID of the loaded ListaPrecio, the navigation is cleared
        /// so that the two cannot disagree. For example, with a ListaPrecio of ID 5 loaded, setting
        /// 7 nulls ListaPrecio (its fixup removes this entity from that list's PreciosSKUs) and
        /// then stores 7.
        /// </summary>
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // Skipped during deserialization, because members arrive in serializer order
                    // and a reference read earlier must not be dropped by a key read later.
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
        private long _iDListaPrecio;
    
        /// <summary>
        /// Same rule as IDListaPrecio: a key that no longer matches the loaded SKUEmpresa clears
        /// that reference, and FixupSKUEmpresa then removes this entity from its Precios.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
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
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
    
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
        public Nullable<global::System.DateTime> FechaModificacion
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
        private Nullable<global::System.DateTime> _fechaModificacion;
    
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
        /// The check compares array references, so assigning a new array with identical bytes still
        /// records an original value and marks the entity Modified.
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
        /// Reference comparison only. When ChangeTracker.ManualPropertySet is true, only the field
        /// changes: no collection fixup, no key copy and no notification.
        /// </summary>
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = _listaPrecio;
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
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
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

        #endregion
    
        /// <summary>
        /// Marked NonSerialized so that subscribers are not pulled into a serialized graph.
        /// </summary>
        [field: NonSerialized]
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Added and Deleted are preserved, so a new entity stays an insert and a deleted one stays
        /// a delete; any other state, Unchanged included, becomes Modified before listeners are
        /// notified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the event without touching State. A state change caused by a reference change
        /// comes from the fixup assigning IDListaPrecio or IDSKUEmpresa, and only when that key
        /// value actually differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
    
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        #region ChangeTracking
    
        #region ChangeTracking Methods
        
        /// <summary>
        /// Created lazily on first access. The setter moves the ObjectStateChanging subscription
        /// from the old tracker to the new one, so only the current tracker drives
        /// ClearNavigationProperties.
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
        /// When the entity moves to Deleted, its references are cleared. Through the fixups, this
        /// removes it from the collections of its ListaPrecio and SKUEmpresa.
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
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Set only by the serialization callbacks below. While it is true, key setters keep their
        /// navigation references and both fixups return immediately.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on only once the whole object has been read, so values applied
        /// during deserialization are not recorded as changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Goes through the public setters so that the fixups run and detach this entity from both
        /// related collections; with ManualPropertySet true, only the fields are cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ListaPrecio = null;
            SKUEmpresa = null;
        }
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// The order matters: detach from the previous list, attach to the new one (the Contains
        /// check prevents duplicates), copy its key into IDListaPrecio, then update original
        /// values. Clearing the reference leaves IDListaPrecio unchanged.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PreciosSKUs.Contains(this))
            {
                previousValue.PreciosSKUs.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.PreciosSKUs.Contains(this))
                {
                    ListaPrecio.PreciosSKUs.Add(this);
                }
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The == here compares object references. Changing A to B records A as the
                // original; changing back to A finds the stored value equal to the current one and
                // removes the entry, so no reference change remains pending.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                // A newly attached ListaPrecio that is not yet tracked starts tracking, so that
                // its later changes are recorded alongside this one.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupListaPrecio for SKUEmpresa and its Precios collection, including the key
        /// copy, the original-value bookkeeping and starting tracking on the new SKUEmpresa.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Precios.Contains(this))
            {
                previousValue.Precios.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.Precios.Contains(this))
                {
                    SKUEmpresa.Precios.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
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

        #endregion

        /// <summary>
        /// A positive key is cast to int; for example, ID 42 hashes to 42, and keys above
        /// int.MaxValue are truncated by the unchecked cast. With ID 0, the object's default hash
        /// is used, so the hash changes once a positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if(ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        #endregion

        #region Constructores

        /// <summary>
        /// Both values already equal the field defaults, so the setters' equality checks make these
        /// assignments no-ops: no ChangeTracker is created and no state changes.
        /// </summary>
        public PrecioSKU()
        {
            Precio = 0;
            Porcentaje = 0;
        }

        #endregion

        #region ISTAuditableEntity Members

        /// <summary>
        /// Throws InvalidPropertyValueException naming the first reference for which
        /// IDsHelper.ReferenceNulleableID yields null, checking ListaPrecio before SKUEmpresa.
        /// </summary>
        public void Validate()
        {

                    if (IDsHelper.ReferenceNulleableID(this, (x => x.ListaPrecio)) == null)
            throw new InvalidPropertyValueException(this, "ListaPrecio");

                    if (IDsHelper.ReferenceNulleableID(this, (x => x.SKUEmpresa)) == null)
            throw new InvalidPropertyValueException(this, "SKUEmpresa");
    

        }

        /// <summary>
        /// Without a loaded SKUEmpresa, the text is built from the key and the values. For example,
        /// IDSKUEmpresa 12, Precio 10.5 and Porcentaje 3 give "12 - 10.5 (3 %)", with number
        /// formatting following the current culture.
        /// </summary>
        public override string ToString()
        {
            if (SKUEmpresa != null) return this.SKUEmpresa.Nombre;
            else return "" + IDSKUEmpresa + " - " + this.Precio + " (" + this.Porcentaje + " %)";
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Declares the SKUEmpresa and ListaPrecio pair as the unique key, so one list holds at
            // most one price entry per SKUEmpresa.
            return new List<UniqueConstraint>{ new UniqueConstraint<PrecioSKU>(null,x => x.SKUEmpresa,x=> x.ListaPrecio ) };
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// These two properties carry no DataMember attribute, so they are not part of the data
        /// contract, and nothing in this class assigns them.
        /// </summary>
        public decimal OriginalPrecio
        {
            get;
            set;
        }

        public double OriginalPorcentaje
        {
            get;
            set;
        }

        #endregion
    }
}
