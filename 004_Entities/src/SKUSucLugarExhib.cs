/*
 * Links one SKUSucursal to one LugarExhibicion over a date range, with audit fields, six free
 * values and a row version, serialized as a data contract and tracked for changes. Each scalar
 * setter acts only when the value differs: it hands the old value to ChangeTracker, stores the new
 * one, then OnPropertyChanged marks the entity Modified and raises PropertyChanged. Navigation
 * setters swap the reference, and a fixup method moves this entity between the related objects'
 * collections, copies the foreign key and records the original reference. A deserializing flag
 * holds back fixups until OnDeserializedMethod turns tracking on, and a move to Deleted clears
 * both references.
 */
namespace MileLio.Entities
{
    #region

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Interfaces;

    #endregion

    [KnownType(typeof(SKUSucursal))]
    [DataContract(IsReference = true)]
    [KnownType(typeof (LugarExhibicion))]
    public partial class SKUSucLugarExhib : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Fields

        /// <summary>
        /// Backing field shared by ID and IDSKUSucLugExhi, so both always read the same key value.
        /// </summary>
        private long _iDSKUSucLugExhi;
        private DateTime _fechaDesde;
        private Nullable<DateTime> _fechaHasta;
        private long _iDLugarExhibicion;
        private long _iDSKUSucursal;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private Nullable<long> _usrModificacion;
        private Nullable<DateTime> _fechaModificacion;
        private Nullable<double> _dato1;
        private Nullable<double> _dato2;
        private Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private LugarExhibicion _lugarExhibicion;
        private SKUSucursal _sKUSucursal;

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Generic key accessor read by shared code; its private setter drops the value, so the key
        /// is only written through IDSKUSucLugExhi.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSKUSucLugExhi; }
            private set { }
        }

        /// <summary>
        /// Static twin of IDPropertyName, for callers that need the key's property name without an
        /// instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDSKUSucLugExhi"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDSKUSucLugExhi"; }
            private set { }
        }

        /// <summary>
        /// True because the key is the single IDSKUSucLugExhi column; HasOnePropertyID returns the
        /// same answer per instance.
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

        [DataMember]
        public long IDSKUSucLugExhi
        {
            get { return _iDSKUSucLugExhi; }
            set
            {
                // Key changes pass only while tracking is off or the entity is Added; e.g. a
                // tracked Unchanged entity with key 5 throws when set to 6.
                if (_iDSKUSucLugExhi != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKUSucLugExhi' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSKUSucLugExhi = value;
                    OnPropertyChanged("IDSKUSucLugExhi");
                }
            }
        }

        [DataMember]
        public DateTime FechaDesde
        {
            get { return _fechaDesde; }
            set
            {
                if (_fechaDesde != value)
                {
                    // The old value is passed before assignment so the tracker sees what the
                    // property held before this change.
                    ChangeTracker.RecordOriginalValue("FechaDesde", _fechaDesde);
                    _fechaDesde = value;
                    OnPropertyChanged("FechaDesde");
                }
            }
        }

        [DataMember]
        public Nullable<DateTime> FechaHasta
        {
            get { return _fechaHasta; }
            set
            {
                if (_fechaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaHasta", _fechaHasta);
                    _fechaHasta = value;
                    OnPropertyChanged("FechaHasta");
                }
            }
        }

        [DataMember]
        public long IDLugarExhibicion
        {
            get { return _iDLugarExhibicion; }
            set
            {
                if (_iDLugarExhibicion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLugarExhibicion", _iDLugarExhibicion);
                    // Not done while deserializing, so a reference already read from the stream
                    // survives whatever key value arrives after it.
                    if (!IsDeserializing)
                    {
                        // A key that no longer matches the loaded object drops the reference; e.g.
                        // a loaded LugarExhibicion with ID 7 is cleared when this is set to 9.
                        // Clearing runs FixupLugarExhibicion, which removes this entity from the
                        // old object's collection, before the new key is stored below.
                        if (LugarExhibicion != null && LugarExhibicion.IDLugarExhibicion != value)
                        {
                            LugarExhibicion = null;
                        }
                    }
                    _iDLugarExhibicion = value;
                    OnPropertyChanged("IDLugarExhibicion");
                }
            }
        }

        [DataMember]
        public long IDSKUSucursal
        {
            get { return _iDSKUSucursal; }
            set
            {
                if (_iDSKUSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUSucursal", _iDSKUSucursal);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDLugarExhibicion: a mismatched key clears SKUSucursal and
                        // its fixup removes this entity from that object's LugaresExhibicion.
                        if (SKUSucursal != null && SKUSucursal.IDSKUSucursal != value)
                        {
                            SKUSucursal = null;
                        }
                    }
                    _iDSKUSucursal = value;
                    OnPropertyChanged("IDSKUSucursal");
                }
            }
        }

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

        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // records nothing.
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }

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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so a new array with the same bytes still
                // counts as a change and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public LugarExhibicion LugarExhibicion
        {
            get
            { return _lugarExhibicion; }
            set
            {
                // Reassigning the same instance does nothing. With ManualPropertySet on, only the
                // field is stored: no fixup, no original value and no notification.
                if (!ReferenceEquals(_lugarExhibicion, value))
                {
                    LugarExhibicion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _lugarExhibicion;
                    }
                    _lugarExhibicion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupLugarExhibicion(previousValue);
                        OnNavigationPropertyChanged("LugarExhibicion");
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors LugarExhibicion: the old reference is kept only when fixup will run, and
        /// FixupSKUSucursal keeps LugaresExhibicion and IDSKUSucursal in step.
        /// </summary>
        [DataMember]
        public SKUSucursal SKUSucursal
        {
            get
            { return _sKUSucursal; }
            set
            {
                if (!ReferenceEquals(_sKUSucursal, value))
                {
                    SKUSucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _sKUSucursal;
                    }
                    _sKUSucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUSucursal(previousValue);
                        OnNavigationPropertyChanged("SKUSucursal");
                    }
                }
            }
        }

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so a new row stays an insert and a removed row stays a
            // delete; any other state becomes Modified.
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
        /// Unlike OnPropertyChanged this leaves the state alone; a reference change marks the
        /// entity Modified only when its fixup has to rewrite the foreign key.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so subscribers must go through INotifyPropertyChanged to attach
        /// handlers.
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
                // Created lazily on first read and subscribed at once, so deletion handling works
                // even for entities built in code.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one so only the current
                // tracker's state changes clear the references.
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
            // Entering Deleted clears both references; their fixups take this entity out of both
            // related collections, while the foreign key values stay as they were.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted is passed on; other state changes of the principal leave
            // this entity untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup

        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read so key setters and fixups leave references alone while
            // the graph is rebuilt.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is turned on only after all members are read, so loading the data records
            // no original values.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter, so fixups and notifications run unless
            // ManualPropertySet is on.
            LugarExhibicion = null;
            SKUSucursal = null;
        }

        private void FixupLugarExhibicion(LugarExhibicion previousValue)
        {
            // Skipped while deserializing because the related objects' collections arrive from the
            // stream already holding this entity.
            if (IsDeserializing)
            {
                return;
            }
            // Takes this entity out of the previous object's collection so it never appears under
            // two LugarExhibicion instances.
            if (previousValue != null && previousValue.SKUsSucursales.Contains(this))
            {
                previousValue.SKUsSucursales.Remove(this);
            }
            if (LugarExhibicion != null)
            {
                // The Contains check keeps a single entry when the other side has already added
                // this entity.
                if (!LugarExhibicion.SKUsSucursales.Contains(this))
                {
                    LugarExhibicion.SKUsSucursales.Add(this);
                }
                // The key is copied through its setter, which records the old key and marks the
                // entity Modified; the reference is kept because the IDs now match.
                if (IDLugarExhibicion != LugarExhibicion.IDLugarExhibicion)
                {
                    IDLugarExhibicion = LugarExhibicion.IDLugarExhibicion;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the recorded original cancels the pending change: set A to B records
                // A, then setting A again removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("LugarExhibicion")
                    && ChangeTracker.OriginalValues["LugarExhibicion"] == LugarExhibicion)
                {
                    ChangeTracker.OriginalValues.Remove("LugarExhibicion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LugarExhibicion", previousValue);
                }
                // A newly attached object that is not tracked yet starts tracking, so the whole
                // linked graph records its changes.
                if (LugarExhibicion != null && !LugarExhibicion.ChangeTracker.ChangeTrackingEnabled)
                {
                    LugarExhibicion.StartTracking();
                }
            }
        }

        private void FixupSKUSucursal(SKUSucursal previousValue)
        {
            // Same deserialization rule as FixupLugarExhibicion.
            if (IsDeserializing)
            {
                return;
            }
            // Detaches from the previous SKUSucursal's LugaresExhibicion before attaching to the
            // new one.
            if (previousValue != null && previousValue.LugaresExhibicion.Contains(this))
            {
                previousValue.LugaresExhibicion.Remove(this);
            }
            if (SKUSucursal != null)
            {
                if (!SKUSucursal.LugaresExhibicion.Contains(this))
                {
                    SKUSucursal.LugaresExhibicion.Add(this);
                }
                // Goes through the IDSKUSucursal setter, so the old key is recorded and the entity
                // marked Modified.
                if (IDSKUSucursal != SKUSucursal.IDSKUSucursal)
                {
                    IDSKUSucursal = SKUSucursal.IDSKUSucursal;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting SKUSucursal back to its recorded original clears the entry; otherwise
                // the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUSucursal")
                    && ChangeTracker.OriginalValues["SKUSucursal"] == SKUSucursal)
                {
                    ChangeTracker.OriginalValues.Remove("SKUSucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUSucursal", previousValue);
                }
                // Starts tracking on the attached SKUSucursal so edits made through it are also
                // recorded.
                if (SKUSucursal != null && !SKUSucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUSucursal.StartTracking();
                }
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // A positive ID gives the key cast to int, e.g. ID 42 hashes to 42; an ID of 0, as
            // before saving, falls back to the object's default hash.
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }

}
