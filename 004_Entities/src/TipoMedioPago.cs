/*
 * Holds one payment-method type as a serializable entity that records its own changes. Each scalar
 * setter ignores writes of an equal value. Otherwise it saves the old value in the
 * ObjectChangeTracker, stores the new one and calls OnPropertyChanged, which marks the entity
 * Modified and notifies listeners. The TiposMediosPagoEmpresa collection is kept consistent with
 * each child's TipoMedioPago back-reference by a CollectionChanged fixup handler. That handler is
 * suspended while deserializing, and change tracking is switched on once deserialization ends.
 * When the tracker moves to Deleted the collection is cleared, and the class also supplies
 * validation, uniqueness rules, display text and ID-based hashing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using MileLio.Commons.Exceptions.Validation;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using System.Data.Objects;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)][KnownType(typeof(TipoMedioPagoEmpresa))]
    public partial class TipoMedioPago: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the IDTipoMedioPago key; the empty private setter lets the serializer
        /// write the member while the value always comes from _iDTipoMedioPago.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoMedioPago; }
            private set { }
        }
        /// <summary>
        /// The static and instance name properties return the same literal, which must stay equal
        /// to the name of the key property below so code that looks up the key by name still finds
        /// it.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDTipoMedioPago"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDTipoMedioPago"; } private set { } }
        /// <summary>
        /// True because the key is the single column IDTipoMedioPago, matching the single name
        /// returned above.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        [DataMember]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    // The key may change only while tracking is off or the entity is Added; for
                    // example, a tracked Unchanged entity with key 5 throws here when set to 6,
                    // and the field keeps 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoMedioPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoMedioPago = value;
                    // Unlike the other properties, no original value is recorded for the key,
                    // since a key can only change before the entity has a stored original.
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }
        private long _iDTipoMedioPago;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // receives the value as it was and not the new one.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public int tMedioPago
        {
            get { return _tMedioPago; }
            // The setter is internal, so code outside the assembly changes this value through the
            // typed TipoMPago property, which casts the enum to int.
            internal set
            {
                if (_tMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("tMedioPago", _tMedioPago);
                    _tMedioPago = value;
                    OnPropertyChanged("tMedioPago");
                }
            }
        }
        private int _tMedioPago;
    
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
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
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
                // Nullable comparison is lifted, so null to null counts as equal and is ignored,
                // while null to a value or a value to null counts as a change.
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
        /// Dato1 to Dato6 follow the same record, assign and notify pattern as the other scalar
        /// properties.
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
                // Arrays are compared by reference here, so assigning a new array with identical
                // bytes still records the old array and marks the entity Modified.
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
    
        [DataMember]
        public bool HabilitadoCobranza
        {
            get { return _habilitadoCobranza; }
            set
            {
                if (_habilitadoCobranza != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadoCobranza", _habilitadoCobranza);
                    _habilitadoCobranza = value;
                    OnPropertyChanged("HabilitadoCobranza");
                }
            }
        }
        private bool _habilitadoCobranza;
    
        [DataMember]
        public bool EsDepositable
        {
            get { return _esDepositable; }
            set
            {
                if (_esDepositable != value)
                {
                    ChangeTracker.RecordOriginalValue("EsDepositable", _esDepositable);
                    _esDepositable = value;
                    OnPropertyChanged("EsDepositable");
                }
            }
        }
        private bool _esDepositable;
    
        [DataMember]
        public bool CierreCajaNegativo
        {
            get { return _cierreCajaNegativo; }
            set
            {
                if (_cierreCajaNegativo != value)
                {
                    ChangeTracker.RecordOriginalValue("CierreCajaNegativo", _cierreCajaNegativo);
                    _cierreCajaNegativo = value;
                    OnPropertyChanged("CierreCajaNegativo");
                }
            }
        }
        private bool _cierreCajaNegativo;
    
        [DataMember]
        public bool SolicitarEnArqueo
        {
            get { return _solicitarEnArqueo; }
            set
            {
                if (_solicitarEnArqueo != value)
                {
                    ChangeTracker.RecordOriginalValue("SolicitarEnArqueo", _solicitarEnArqueo);
                    _solicitarEnArqueo = value;
                    OnPropertyChanged("SolicitarEnArqueo");
                }
            }
        }
        private bool _solicitarEnArqueo;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<TipoMedioPagoEmpresa> TiposMediosPagoEmpresa
        {
            get
            {
                // Created lazily with the fixup handler attached, so the getter never returns null
                // and every later add or remove reaches FixupTiposMediosPagoEmpresa.
                if (_tiposMediosPagoEmpresa == null)
                {
                    _tiposMediosPagoEmpresa = new TrackableCollection<TipoMedioPagoEmpresa>();
                    _tiposMediosPagoEmpresa.CollectionChanged += FixupTiposMediosPagoEmpresa;
                }
                return _tiposMediosPagoEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMediosPagoEmpresa, value))
                {
                    // The whole collection may be replaced only while tracking is off or during a
                    // manual property set; otherwise the swap throws and the old collection stays
                    // in place.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMediosPagoEmpresa != null)
                    {
                        // The handler is detached from the old collection so later edits to it no
                        // longer rewire children to this entity.
                        _tiposMediosPagoEmpresa.CollectionChanged -= FixupTiposMediosPagoEmpresa;
                    }
                    _tiposMediosPagoEmpresa = value;
                    if (_tiposMediosPagoEmpresa != null)
                    {
                        _tiposMediosPagoEmpresa.CollectionChanged += FixupTiposMediosPagoEmpresa;
                    }
                    // During a manual property set no notification is raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMediosPagoEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMedioPagoEmpresa> _tiposMediosPagoEmpresa;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// An entity in the Added or Deleted state keeps that state; any other state, such as
        /// Unchanged, becomes Modified before listeners are told which property changed.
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
        /// Notifies listeners only and leaves the tracker state alone; collection membership is
        /// recorded separately by the fixup handler.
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
        /// reference to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily with HandleObjectStateChanging attached; the setter moves that handler
        /// from the old tracker to the new one, so deletion handling follows whichever tracker is
        /// current.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the transition to Deleted matters here; clearing the collection detaches the
            // children from the entity being deleted.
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
        /// True only between the OnDeserializing and OnDeserialized callbacks; the fixup handler
        /// reads it to skip its work while the serializer fills the collection.
        /// </summary>
        private bool _isDeserializing;
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after every deserialization, so a received entity records
            // later edits, whatever its tracking setting was before it was serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Uses the property rather than the field, so an entity whose collection was never
            // touched gets an empty collection instead of a null reference.
            TiposMediosPagoEmpresa.Clear();
        }

        #endregion

        #region Association Fixup
    
        private void FixupTiposMediosPagoEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items added by the serializer already carry their back-references and tracking data,
            // so they are neither rewired nor recorded as new additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.NewItems)
                {
                    // Setting the child's back-reference keeps both ends of the association
                    // pointing at each other after an add.
                    item.TipoMedioPago = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child added to a tracked parent is made to track as well, so its own
                        // later edits are recorded too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded under the collection's property name only while
                        // this entity is tracking.
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMediosPagoEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; a child already
                    // moved to another parent keeps its new parent.
                    if (ReferenceEquals(item.TipoMedioPago, this))
                    {
                        item.TipoMedioPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMediosPagoEmpresa", item);
                    }
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID becomes the hash, so ID 42 hashes to 42; an unsaved entity with ID 0
            // falls back to the reference hash, and in an unchecked context an ID of 4294967338
            // truncates to 42 as well.
            return (this.ID > 0) ? (int)this.ID : base.GetHashCode();
        }

        public TipoMedioPago()
        {
            // Defaults go through the tracked setters, so the constructor already creates the
            // change tracker and raises property changes; TipoMPago is stored as its int value in
            // tMedioPago.
            TipoMPago = MileLio.Commons.Utils.TipoMPago.Efectivo;
            HabilitadoCobranza = true;
        }

        /// <summary>
        /// Typed view over tMedioPago; the cast does not check the value, so any stored int comes
        /// back even if the enum does not name it.
        /// </summary>
        public MileLio.Commons.Utils.TipoMPago TipoMPago
        {
            get
            {
                return (MileLio.Commons.Utils.TipoMPago)tMedioPago;
            }
            set
            {
                tMedioPago = (int)value;
            }
        }

        public void Validate()
        {
            // Both values are normalised through StringUtils.TrimOrEmpty and written back through
            // the tracked setters, so validation itself can mark the entity Modified when the
            // trimmed text differs.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Codigo = StringUtils.TrimOrEmpty(Codigo);

            // Codigo is checked before Nombre, so when both are empty the exception names Codigo.
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var constraints = new List<UniqueConstraint>();
            // Two separate constraints make Codigo and Nombre each unique on its own, not only as
            // a pair.
            constraints.Add(new UniqueConstraint<TipoMedioPago>(null, x => x.Codigo));
            constraints.Add(new UniqueConstraint<TipoMedioPago>(null, x => x.Nombre));
            return constraints;
        }

        public override string ToString()
        {
            // Example: Codigo "EF" and Nombre "Efectivo" give "EF - Efectivo"; a null part is
            // concatenated as empty text.
            return Codigo + " - " + Nombre;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, so Equals and GetHashCode must be changed
            // together if either changes.
            return this.IsEntityEqual(o);
        }
    }
}
