/*
 * Holds one code mapping: an external code (CodigoExterno) belonging to a SistemaExterno,
 * optionally limited to one Sucursal, paired with a local CodigoMileLio, plus audit fields, free
 * data slots and a row version. It is a self-tracking entity. Each scalar setter records the old
 * value in the ChangeTracker, then calls OnPropertyChanged, which moves the state to Modified. The
 * two navigation setters run Fixup methods that keep the parent's MapeosCodigoSistema collection
 * and the matching foreign key in step, and that record the previous reference. While
 * IsDeserializing is set, the fixups and foreign-key clearing are skipped, and change tracking is
 * switched on once deserialization completes. Validate trims and checks the codes and must run
 * before changes are persisted.
 */
namespace MileLio.Entities{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Interfaces;
    
    
    /// <summary>
    /// IsReference=true lets the serializer keep object identity, so the cycle formed by this
    /// entity and its parents' MapeosCodigoSistema collections can be written and read back. The
    /// KnownType entries let it accept the two related types.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(SistemaExterno))]
    public class MapeoCodigosSistema : MileLio.Commons.Interfaces.ISTEntity, MileLio.Commons.Interfaces.IMapeoCodigosSistema, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, IObjectWithChangeTracker
    {
        #region Primitive Properties
    
        /// <summary>
        /// Generic key accessor over the same field as IDMapeo. The empty private setter gives the
        /// serializer something to write to, but any value assigned through it is discarded.
        /// </summary>
        [DataMember()]
        public long ID
        {
            get
            {
                return _iDMapeo;
            }
            private set { }
        }

        /// <summary>
        /// Name of the single key property, readable without an instance. It must match
        /// IDPropertyName and the real key property IDMapeo.
        /// </summary>
        [DataMember()]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDMapeo";
            }
        }

        /// <summary>
        /// Same name as StaticIDPropertyName, exposed per instance. Its empty setter discards
        /// deserialized values just like ID.
        /// </summary>
        [DataMember()]
        public string IDPropertyName
        {
            get
            {
                return "IDMapeo";
            }
            private set { }
        }

        [DataMember()]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// True because the key is the single column IDMapeo.
        /// </summary>
        [DataMember()]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }

        /// <summary>
        /// Key property. Unlike the other scalars it records no original value, since a key may
        /// only change while it is not yet tracked.
        /// </summary>
        [DataMemberAttribute()]
        public long IDMapeo
        {
            get
            {
                return _iDMapeo;
            }
            set
            {
                if (_iDMapeo != value)
                {
                    // Example: a loaded entity with tracking enabled and state Unchanged throws
                    // when IDMapeo goes from 5 to 6. A new entity in state Added may change it
                    // freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDMapeo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMapeo = value;
                    OnPropertyChanged("IDMapeo");
                }
            }
        }
        private long _iDMapeo;
    
        /// <summary>
        /// Foreign key to SistemaExterno. It can be set directly or copied from the navigation by
        /// FixupSistemaExterno.
        /// </summary>
        [DataMember()]
        public long IDSistemaExterno
        {
            get
            {
                return _iDSistemaExterno;
            }
            set
            {
                if (_iDSistemaExterno != value)
                {
                    // The old key is recorded before any navigation is touched, so the tracker
                    // still holds the value that was in place before this call.
                    ChangeTracker.RecordOriginalValue("IDSistemaExterno", _iDSistemaExterno);
                    // During deserialization the key and the navigation are read independently
                    // from the stream, so neither may discard the other.
                    if (!IsDeserializing)
                    {
                        if (SistemaExterno != null && SistemaExterno.IDSistemaExterno != value)
                        {
                            SistemaExterno = null;
                        }
                    }
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
                }
            }
        }
        private long _iDSistemaExterno;
    
        /// <summary>
        /// String setters compare with !=, which for strings compares content. Assigning an equal
        /// string therefore records nothing and leaves the state unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public string CodigoExterno
        {
            get
            {
                return _codigoExterno;
            }
            set
            {
                if (_codigoExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoExterno", _codigoExterno);
                    _codigoExterno = value;
                    OnPropertyChanged("CodigoExterno");
                }
            }
        }
        private string _codigoExterno;
    
        [DataMemberAttribute()]
        public string DescripcionExterna
        {
            get
            {
                return _descripcionExterna;
            }
            set
            {
                if (_descripcionExterna != value)
                {
                    ChangeTracker.RecordOriginalValue("DescripcionExterna", _descripcionExterna);
                    _descripcionExterna = value;
                    OnPropertyChanged("DescripcionExterna");
                }
            }
        }
        private string _descripcionExterna;
    
        [DataMemberAttribute()]
        public string DatosAdicionales
        {
            get
            {
                return _datosAdicionales;
            }
            set
            {
                if (_datosAdicionales != value)
                {
                    ChangeTracker.RecordOriginalValue("DatosAdicionales", _datosAdicionales);
                    _datosAdicionales = value;
                    OnPropertyChanged("DatosAdicionales");
                }
            }
        }
        private string _datosAdicionales;
    
        [DataMemberAttribute()]
        public string CodigoMileLio
        {
            get
            {
                return _codigoMileLio;
            }
            set
            {
                if (_codigoMileLio != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoMileLio", _codigoMileLio);
                    _codigoMileLio = value;
                    OnPropertyChanged("CodigoMileLio");
                }
            }
        }
        private string _codigoMileLio;
    
        /// <summary>
        /// Raw integer storage behind the Entidad enum property further down. This is the value
        /// that is serialized and tracked.
        /// </summary>
        [DataMemberAttribute()]
        public int tEntidad
        {
            get
            {
                return _tEntidad;
            }
            set
            {
                if (_tEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }
        private int _tEntidad;
    
        /// <summary>
        /// Nullable foreign key to Sucursal. A null value means no branch, which ToString shows as
        /// "ALL".
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<long> IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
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
        private Nullable<long> _iDSucursal;
    
        /// <summary>
        /// Audit fields. Nothing in this class fills them; they are plain tracked scalars like the
        /// rest.
        /// </summary>
        [DataMemberAttribute()]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
    
        [DataMemberAttribute()]
        public System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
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
    
        [DataMemberAttribute()]
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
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
    
        [DataMemberAttribute()]
        public Nullable<System.DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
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
        /// Dato1 to Dato6 are general-purpose slots, numeric or text. Validate and the unique key
        /// ignore them.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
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
    
        [DataMemberAttribute()]
        public Nullable<double> Dato2
        {
            get
            {
                return _dato2;
            }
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
    
        [DataMemberAttribute()]
        public Nullable<double> Dato3
        {
            get
            {
                return _dato3;
            }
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
    
        [DataMemberAttribute()]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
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
    
        [DataMemberAttribute()]
        public string Dato5
        {
            get
            {
                return _dato5;
            }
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
    
        [DataMemberAttribute()]
        public string Dato6
        {
            get
            {
                return _dato6;
            }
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
        /// For byte[], != compares references. A new array with the same bytes still counts as a
        /// change, records an original value and marks the entity Modified.
        /// </summary>
        [DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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

        #region Validation

        /// <summary>
        /// Validador de la instancia expuesto a clientes. El servidor SIEMPRE debe ejecutarlo antes de persistir cambios en el objeto
        /// </summary>
        public virtual void Validate()
        {
            // Trimming goes through the setters. If trimming changes a value, such as " A1 " to
            // "A1", that change is tracked and the state becomes Modified. The IsNullOrEmpty
            // checks then run on the trimmed results.
            this.CodigoMileLio = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.CodigoMileLio);
            this.CodigoExterno = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.CodigoExterno);

            if (string.IsNullOrEmpty(this.CodigoMileLio))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CodigoMileLio");
            if (string.IsNullOrEmpty(this.CodigoExterno))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CodigoExterno");
            // A parent is accepted either by key or by object. A new SistemaExterno that has not
            // been saved still has id 0 but is attached, so it passes this check.
            if (this.IDSistemaExterno == 0 && this.SistemaExterno == null)
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "SistemaExterno");

        }

        /// <summary>
        /// Metodo encargado de retornar la lista de propiedades definidas paraaplicar la restriccion de unicidad de la entidad.
        /// </summary>
        public virtual System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            // A single uniqueness rule over the combination of external code, local code, external
            // system and branch. The same external code may therefore map differently per system
            // or per branch.
            return new System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint>
                                {
                                    new MileLio.Commons.Utils.UniqueConstraint<MapeoCodigosSistema>(null,
                                        x => x.CodigoExterno, x => x.CodigoMileLio, x => x.SistemaExterno, x => x.Sucursal)
                                };
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Equality is delegated to IsEntityEqual. GetHashCode at the end of the class derives from
        /// ID, and the two must agree for hash-based lookups.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Example: with no branch, code "A1" mapped to "P-100" prints "<system> @ ALL: A1 =
            // P-100". The system part uses SistemaExterno's own ToString, and a null system prints
            // as empty.
            return string.Format("{0} @ {1}: {2} = {3}", this.SistemaExterno, Sucursal == null ? "ALL" : Sucursal.DescripcionAbreviada,
                CodigoExterno, this.CodigoMileLio);
        }

        public string NombreSistemaExterno
        {
            // Returns null rather than throwing when no SistemaExterno is attached.
            get { return SistemaExterno != null ? SistemaExterno.Nombre : null; }
        }

        public MileLio.Commons.Utils.MapeCodigosSistemaTipoEntidad Entidad
        {
            // Plain cast with no range check. An integer that matches no member of
            // MapeCodigosSistemaTipoEntidad still comes back, as an unnamed enum value.
            get { return (MileLio.Commons.Utils.MapeCodigosSistemaTipoEntidad) tEntidad; }
            set { tEntidad = (int) value; }
        }

        #endregion

        
        /// <summary>
        /// Navigation to the owning external system. Reassigning the same instance does nothing,
        /// because the setter compares references.
        /// </summary>
        [DataMemberAttribute()]
        public SistemaExterno SistemaExterno
        {
            get
            {
                return _sistemaExterno;
            }
            set
            {
                if (!ReferenceEquals(_sistemaExterno, value))
                {
                    // With ManualPropertySet only the field is stored. No fixup runs, no event
                    // fires and no previous value is kept.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sistemaExterno;
                    _sistemaExterno = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                    // The fixup runs before the event, so listeners already see consistent
                    // collections and keys.
                    FixupSistemaExterno(previousValue);
                    
                        OnNavigationPropertyChanged("SistemaExterno");
                    }
                }
            }
        }
        private SistemaExterno _sistemaExterno;
        
        /// <summary>
        /// Navigation to the optional branch. It follows the same rules as SistemaExterno, but its
        /// fixup also clears IDSucursal when the navigation is set to null.
        /// </summary>
        [DataMemberAttribute()]
        public Sucursal Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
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
        /// <summary>
        /// Backing delegate for the explicitly implemented PropertyChanged event. Handlers attached
        /// through INotifyPropertyChanged land here.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Call this method any time a property is changed (scalar or navigation).
        /// Set the state to modified and fire the PropertyChanged event.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Rule for state changes: Unchanged and Modified become Modified, while Added and
            // Deleted stay as they are. This way a new entity keeps being inserted rather than
            // updated.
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
        /// Call this method to fire the PropertyChanged event for any navigation properties.
        /// Do not adjust the state here as we don't modify the state of the object for navigation property changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The event is implemented explicitly, so callers must subscribe through an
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




        #region Change Tracking
    
        /// <summary>
        /// This method is invoked as an event that is fired when the state of the context changes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Fires before the state changes. Nulling both navigations runs their fixups, which
            // take this entity out of the parents' MapeosCodigoSistema collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// This method is used to delete this object and any objects that depend on this object.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Intended to be attached to another tracker's ObjectStateChanging event. When that
            // object is about to be deleted, this entity is marked deleted as well.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Created lazily by the getter below and replaced through the setter. Whichever tracker is
        /// current has HandleObjectStateChanging attached.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // ChangeTracker is created lazily in case the consumer passes a graph to ApplyChanges that contains new and
                // unchanged entities.  The unchanged entities should not get a change tracker, but since the new entities will
                // need one, the graph can't be traversed and the unchanged entities won't get their ChangeTrackers removed.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Hooks the delete handler as soon as the tracker exists, so even a lazily
                    // created tracker clears navigations on deletion.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // A replaced tracker must be unhooked. Otherwise the old tracker would still call
            // HandleObjectStateChanging and could clear this entity's navigations.
            set
            {
                // Unhook from any change tracker first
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

        private bool _isDeserializing = false;
    
        /// <summary>
        /// Gates the fixups and the navigation clearing in the key setters. It is true only between
        /// the two serialization callbacks below.
        /// </summary>
        protected bool IsDeserializing {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
    [System.Runtime.Serialization.OnDeserializingAttribute()]
    public void OnDeserializingMethod(StreamingContext context)
    {
        // Set before the serializer assigns any member, so the property setters that run during
        // reading skip the fixups.
        IsDeserializing = true;;
    }
    
    [System.Runtime.Serialization.OnDeserializedAttribute()]
    public void OnDeserializedMethod(StreamingContext context)
    {
        IsDeserializing = false;;
    // Once the whole object has been read, fixups resume and tracking is enabled. Every
    // deserialized instance therefore starts out tracked.
    ChangeTracker.ChangeTrackingEnabled = true;;
    }
    
        /// <summary>
        /// This method is called by the infrastructure when it is necessary to clear out all navigation properties that reference this object.
        /// It should be called in preparation for detaching an object from the graph or marking it as deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter. Both parents drop this entity and record
            // originals. IDSucursal becomes null, but IDSistemaExterno keeps its value.
            this.SistemaExterno = null;
            this.Sucursal = null;
        }
    
        private void FixupSistemaExterno(SistemaExterno previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check keeps Remove from running when the previous parent's collection
            // never held this entity.
            if (previousValue != null && previousValue.MapeosCodigoSistema.Contains(this))
            {
                previousValue.MapeosCodigoSistema.Remove(this);
            }
    
            if (SistemaExterno != null)
            {
                if (!SistemaExterno.MapeosCodigoSistema.Contains(this))
                {
                    // Adding only when absent keeps the collection free of duplicates. The check
                    // also covers the parent's own fixup adding this entity back.
                    SistemaExterno.MapeosCodigoSistema.Add(this);
                }
                // The key always follows the attached parent. Example: attaching a parent with id
                // 12 sets IDSistemaExterno to 12 through its setter, and an unsaved parent gives
                // 0.
                IDSistemaExterno = SistemaExterno.IDSistemaExterno;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: with original A, a change to B records A; changing back to A finds the
                // recorded value equal to the current one and removes it, leaving no pending
                // change for this navigation.
                if (ChangeTracker.OriginalValues.ContainsKey("SistemaExterno")
                    && (ChangeTracker.OriginalValues["SistemaExterno"] == SistemaExterno))
                {
                    // Restore previous foreign key value
                    ChangeTracker.OriginalValues.Remove("SistemaExterno");
                }
                else
                {
                    // Save previous foreign key value
                    ChangeTracker.RecordOriginalValue("SistemaExterno", previousValue);
                }
                // A parent that is not yet tracked is made tracked here, so later changes to it
                // are also captured.
                if (SistemaExterno != null && !SistemaExterno.ChangeTracker.ChangeTrackingEnabled)
                {
                    // StartTracking connects the entity we depend on to the graph of the entity that depends on it
                    ObjectWithChangeTrackerExtensions.StartTracking(SistemaExterno);
                }
            }
        }
    
        /// <summary>
        /// With skipKeys true, a null Sucursal leaves IDSucursal untouched. The only call in this
        /// class, from the Sucursal setter, uses the default false.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MapeosCodigoSistema.Contains(this))
            {
                previousValue.MapeosCodigoSistema.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.MapeosCodigoSistema.Contains(this))
                {
                    Sucursal.MapeosCodigoSistema.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
            else if (!skipKeys)
            {
                // Only this key can be cleared, because it is nullable. IDSistemaExterno is a
                // plain long and has no equivalent step.
                IDSucursal = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    // Restore previous foreign key value
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    // Save previous foreign key value
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    // StartTracking connects the entity we depend on to the graph of the entity that depends on it
                    ObjectWithChangeTrackerExtensions.StartTracking(Sucursal);
                }
            }
        }

        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            // Uses the key once it is positive and the reference-based hash before that. The hash
            // therefore changes when an ID is first assigned. The long is cut to int, so for
            // example ID 4294967301 hashes to 5.
            return (int) (ID >  0 ? ID : base.GetHashCode());
        }

        #endregion
    }

}
