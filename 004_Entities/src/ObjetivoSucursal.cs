/*
 * Holds one ObjetivoSucursal record as a self-tracking entity that can be serialized and sent
 * between tiers while remembering its own edits. Each scalar setter stores the old value in
 * ChangeTracker before it assigns the new one and raises PropertyChanged, and that event also
 * moves the tracker state to Modified. The Sucursal reference, the IDSucursal key and the
 * Sucursal's Objetivos collection are kept in step by FixupSucursal. The serialization callbacks
 * set a flag that stops this fixup while members are being read, and turn tracking on when reading
 * ends. Validate, the unique-key list and Equals/GetHashCode supply the checks and identity rules
 * used by the ISTEntity and ISTAuditableEntity contracts.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    
    [DataContract(IsReference=true)]
    [KnownType(typeof(Sucursal))]
    public partial class ObjetivoSucursal: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same field as IDObjetivoSucursal. The empty setter exists only so the member
        /// can be serialized, so any value written to it is ignored.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDObjetivoSucursal; }
            private set { }
        }
        /// <summary>
        /// Both the static and instance forms return the name of the key property, so callers can
        /// look it up with or without an instance.
        /// </summary>
        [DataMember]
        public static String StaticIDPropertyName { get { return  "IDObjetivoSucursal"; } }
        [DataMember]
        public String IDPropertyName { get { return  "IDObjetivoSucursal"; } private set { } }
        [DataMember]
        public static Boolean StaticHasOnePropertyID { get { return   true; } }
        [DataMember]
        public Boolean HasOnePropertyID { get { return   true; } private set { } }
    
        /// <summary>
        /// This is the key, so its setter throws if tracking is on and the state is anything other
        /// than Added. For example, a new Added entity may change its ID from 0 to 7, but a tracked
        /// Unchanged one throws. Unlike the other setters, it records no original value.
        /// </summary>
        [DataMember]
        public long IDObjetivoSucursal
        {
            get { return _iDObjetivoSucursal; }
            set
            {
                if (_iDObjetivoSucursal != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDObjetivoSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDObjetivoSucursal = value;
                    OnPropertyChanged("IDObjetivoSucursal");
                }
            }
        }
        private long _iDObjetivoSucursal;
    
        /// <summary>
        /// Every scalar setter follows the same order: compare, record the old value, store the new
        /// one, then notify. Recording must come before storing or the tracker would keep the new
        /// value as the original. Because of the equality check, assigning an identical value
        /// records nothing and does not mark the entity Modified.
        /// </summary>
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
    
        /// <summary>
        /// Nullable comparison treats null to null as no change, but null to 0 counts as a change
        /// and is recorded.
        /// </summary>
        [DataMember]
        public Nullable<decimal> ObjetivoMonto
        {
            get { return _objetivoMonto; }
            set
            {
                if (_objetivoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("ObjetivoMonto", _objetivoMonto);
                    _objetivoMonto = value;
                    OnPropertyChanged("ObjetivoMonto");
                }
            }
        }
        private Nullable<decimal> _objetivoMonto;
    
        [DataMember]
        public Nullable<decimal> ObjetivoUnidades
        {
            get { return _objetivoUnidades; }
            set
            {
                if (_objetivoUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("ObjetivoUnidades", _objetivoUnidades);
                    _objetivoUnidades = value;
                    OnPropertyChanged("ObjetivoUnidades");
                }
            }
        }
        private Nullable<decimal> _objetivoUnidades;
    
        /// <summary>
        /// This value cannot be null, while VigenciaHasta can. Validate requires this value not to
        /// come after VigenciaHasta when that one is set.
        /// </summary>
        [DataMember]
        public System.DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }
        private System.DateTime _vigenciaDesde;
    
        [DataMember]
        public Nullable<System.DateTime> VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }
        private Nullable<System.DateTime> _vigenciaHasta;
    
        /// <summary>
        /// If a loaded Sucursal carries a different ID, the reference is cleared so the key and the
        /// reference never point at different rows. The check is skipped while deserializing, so a
        /// Sucursal already read from the stream is kept even if this key has not been read yet.
        /// </summary>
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
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            // Going through the Sucursal setter, not the field, runs
                            // FixupSucursal, which removes this entity from the old Sucursal's
                            // Objetivos and records the old reference.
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
        /// The audit fields are tracked like any other scalar. Nothing in this class fills them in.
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
    
        /// <summary>
        /// Dato1 to Dato6 have no rules of their own here. They are only tracked and notified like
        /// the other scalars.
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
        /// Arrays are compared by reference, so assigning a new array with the same bytes still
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
        /// <summary>
        /// This field stores the raw number behind the Tipo property, and it is also the member
        /// used in the unique key.
        /// </summary>
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
    
        private int _tTipo;
        [DataMember]
        public int CantidadDiasVenta
        {
            get { return _cantidadDiasVenta; }
            set
            {
                if (_cantidadDiasVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadDiasVenta", _cantidadDiasVenta);
                    _cantidadDiasVenta = value;
                    OnPropertyChanged("CantidadDiasVenta");
                }
            }
        }
    
        private int _cantidadDiasVenta;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The reference is compared by identity. When ManualPropertySet is true, only the field is
        /// assigned: there is no fixup and no event. Otherwise the previous value is kept so
        /// FixupSucursal can detach from it.
        /// </summary>
        [DataMember]
    
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _sucursal;
                    }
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

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// The event is implemented explicitly, so subscribers must reach it through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Unchanged and Modified both become Modified, while Added and Deleted are left as they
        /// are. This way a pending insert or delete is not turned into an update. Reading
        /// ChangeTracker here creates a tracker if none exists yet.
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
        /// Only raises the event and leaves the state alone. A changed reference marks the entity
        /// Modified only through the IDSucursal assignment made in FixupSucursal.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Change Tracking 
        /// <summary>
        /// The tracker is created lazily on first read. The setter moves the ObjectStateChanging
        /// subscription from the old tracker to the new one, so a replaced tracker stops calling
        /// back into this entity.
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
        /// When the entity is about to become Deleted, its navigation reference is cleared. Through
        /// the Sucursal setter, this also takes the entity out of its Sucursal's Objetivos.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #region Association Fixup
    
        /// <summary>
        /// Has the shape of an ObjectStateChanging handler. When the event it receives reports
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
        #endregion
        #region Materialized Data Functionality
        /// <summary>
        /// The flag is true only between the two serialization callbacks below. The IDSucursal
        /// setter and FixupSucursal both read it.
        /// </summary>
        private bool _isDeserializing = false;

        protected bool IsDeserializing { get { return _isDeserializing; } 
            private set {  _isDeserializing = value; } }
        /// <summary>
        /// Runs before any member is read, so the setters called during deserialization skip the
        /// reference clearing and the collection fixup.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;	
        }
    
        /// <summary>
        /// Clears the flag and then turns tracking on. From this point, edits are recorded and key
        /// changes throw unless the state is Added.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;	
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    
        /// <summary>
        /// Setting the reference to null rather than the field runs the normal fixup and
        /// original-value recording.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Sucursal = null;
        }
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Detaches from the previous Sucursal, attaches to the new one and copies its key. The
        /// Contains checks keep this entity from appearing twice in Objetivos. All of this is
        /// skipped while deserializing.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Objetivos.Contains(this))
            {
                previousValue.Objetivos.Remove(this);
            }
            if (Sucursal != null)
            {
                if (!Sucursal.Objetivos.Contains(this))
                {
                    Sucursal.Objetivos.Add(this);
                }
                // The field already holds the new Sucursal at this point, so the IDSucursal setter
                // sees matching IDs and does not clear the reference again.
                IDSucursal = Sucursal.IDSucursal;
            }
            // If the reference is set back to the recorded original, the record is dropped. For
            // example, going from A to B records A, and going back from B to A finds A equal to
            // the current value and removes the entry. Any other change records the previous
            // value.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // A newly attached Sucursal starts tracking along with this entity, so its later
                // edits are recorded too.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        #region IEquatable

        /// <summary>
        /// An entity with a positive ID hashes to that ID cast to int, so ID 42 gives 42. An
        /// unsaved entity with ID 0 falls back to the object hash.
        /// </summary>
        public override int GetHashCode()            
        {
            if(this.ID > 0)
                return (int)this.ID;            
             return base.GetHashCode();            
        }
        #endregion

        #endregion

        #region Tipo de datos

        /// <summary>
        /// A typed view over tTipo. The casts do not check the range, so any integer can be stored
        /// and read back as a TipoObjetivo.
        /// </summary>
        public TipoObjetivo Tipo
        {
            get { return (TipoObjetivo) tTipo; }
            set { tTipo = (int) value; }
        }

        #endregion

        #region ST Auditable

        /// <summary>
        /// The trimmed values are assigned back through the setters, so they are tracked only when
        /// trimming actually changed the text.
        /// </summary>
        public void Validate()
        {
            Codigo = Codigo.TrimOrEmpty() ;
            Descripcion = Descripcion.TrimOrEmpty();
            // An empty Codigo or a missing Sucursal reference fails validation. A set IDSucursal
            // alone is not enough.
            if (string.IsNullOrEmpty(Codigo)) throw new InvalidPropertyValueException(this, "Codigo");
            if (Sucursal == null) throw new InvalidPropertyValueException(this, "Sucursal");
            var desde = VigenciaDesde;
            var hasta = VigenciaHasta;
            // An open-ended period, where VigenciaHasta is null, always passes. Equal start and
            // end pass, and a start one day after the end throws.
            if (hasta != null && desde > hasta) throw new InvalidPropertyValueException(this, "Vigencia");
        }


        /// <summary>
        /// Null parts concatenate as empty text. Tipo prints as its enum name, or as a number when
        /// the value is not a defined member.
        /// </summary>
        public override string ToString()
        {
            return Sucursal + " | " + Tipo + " - " + Codigo + " - " + Descripcion + " (" + ObjetivoMonto + " - " + ObjetivoUnidades + ")";
        }

        #endregion

        #region Unique Constraint

        /// <summary>
        /// Two records with the same tTipo, Codigo, Sucursal and VigenciaDesde count as duplicates
        /// under this constraint.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>() {new UniqueConstraint<ObjetivoSucursal>(null, x => x.tTipo, x => x.Codigo, x => x.Sucursal, x => x.VigenciaDesde )};
        }

        #endregion

        #region IEquatable<ISTIdentyfiable>

        /// <summary>
        /// Equality is decided by IsEntityEqual through the ISTEntity view of this object, while
        /// GetHashCode uses the ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return ((ISTEntity)this).IsEntityEqual(o);
        }

        #endregion
    }
}
