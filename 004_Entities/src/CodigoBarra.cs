/*
 * CodigoBarra is a serializable entity that tracks its own changes. Each scalar setter records the
 * old value in ChangeTracker, then calls OnPropertyChanged, which moves an Unchanged or Modified
 * object to Modified and raises PropertyChanged. The two navigation properties, Proveedor and
 * SKUEmpresa, stay in step with their ID fields and with the other side's CodigosBarras collection
 * through the Fixup methods. While the object is being deserialized, the IsDeserializing flag
 * turns this syncing off. When the object enters the Deleted state, both navigations are cleared.
 * Validate and GetUniqueKeyProperties supply rules that are checked on the CodigoBarras value.
 */
namespace MileLio.Entities
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference=true makes DataContractSerializer keep object identity. The two-way graph (this
    /// object inside Proveedor.CodigosBarras and SKUEmpresa.CodigosBarras) can then be written
    /// without endless recursion. KnownType registers the two navigation types with the serializer.
    /// </summary>
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(Proveedor))]
    [DataContract(IsReference=true)]
    public class CodigoBarra: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        [DataMember]
        public long ID
        {
            get { return _iDCodigoBarra; }
            private set { }
        }
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDCodigoBarra"; }
        }
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCodigoBarra"; }
            private set { }
        }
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
        public long IDCodigoBarra
        {
            get { return _iDCodigoBarra; }
            set
            {
                if (_iDCodigoBarra != value)
                {
                    // Once the object is tracked and not in the Added state, changing the key
                    // throws. For example, an object loaded and tracked as Unchanged throws on
                    // IDCodigoBarra = 5. A new object or an untracked one accepts it. Unlike the
                    // other setters, this one records no original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCodigoBarra' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCodigoBarra = value;
                    OnPropertyChanged("IDCodigoBarra");
                }
            }
        }
        private long _iDCodigoBarra;
    
        [DataMember]
        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                // All the scalar setters below follow this pattern. Assigning an equal value does
                // nothing. Otherwise the old value goes to the tracker before the field is
                // overwritten, and OnPropertyChanged then updates the state and notifies
                // listeners.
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
        public bool EsInterno
        {
            get { return _esInterno; }
            set
            {
                if (_esInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("EsInterno", _esInterno);
                    _esInterno = value;
                    OnPropertyChanged("EsInterno");
                }
            }
        }
        private bool _esInterno;
    
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Outside deserialization, a loaded SKUEmpresa whose key no longer matches is
                    // dropped, so the navigation and the ID can't disagree. If SKUEmpresa with ID
                    // 7 is attached and IDSKUEmpresa is set to 9, SKUEmpresa becomes null and then
                    // the field becomes 9. Clearing SKUEmpresa does not write back to
                    // IDSKUEmpresa, so this does not call the setter again.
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
        public long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        // The comparison is on long?, so setting IDProveedor to null also clears a
                        // loaded Proveedor. Clearing it runs FixupProveedor, which itself assigns
                        // IDProveedor = null before this setter stores the value.
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private Nullable<long> _iDProveedor;
    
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // This is a reference comparison on byte[], so a new array holding the same bytes
                // still counts as a change and is recorded.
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
    
        [DataMember]
        public Proveedor Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                // Assigning the same instance again is a no-op. When ManualPropertySet is on, only
                // the field is replaced: previousValue stays null, and neither the fixup nor the
                // notification runs.
                if (!ReferenceEquals(_proveedor, value))
                {
                    Proveedor previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _proveedor;
                    }
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;
    
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get
            {
                return _sKUEmpresa;
            }
            set
            {
                // Works the same way as the Proveedor setter. The fixup removes this object from
                // the old SKUEmpresa's collection, adds it to the new one's, and copies the new
                // key.
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _sKUEmpresa;
                    }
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
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted states are kept as they are; any other state becomes Modified.
        /// Navigation changes skip this state change, but the ID assignments made in their fixups
        /// pass through it.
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
        /// Only raises the event; it does not move the object to Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// This is an explicit interface implementation. Handlers can subscribe only through an
        /// INotifyPropertyChanged reference to this object.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    	
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access and hooked to HandleObjectStateChanging.
            // Every setter above therefore works even when no tracker was assigned.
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
                // The handler is unhooked from the outgoing tracker so its state changes stop
                // clearing this object's navigations. It is then hooked to the incoming tracker,
                // including one set during deserialization.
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
            // On a move to Deleted, both navigations are set to null through their setters. The
            // fixups then remove this object from the related CodigosBarras collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Association Fixup
        /// <summary>
        /// This has the ObjectStateChanging handler signature. Any tracker it is subscribed to that
        /// moves to Deleted causes MarkAsDeleted to run on this object.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected bool IsDeserializing
        {
            get;
            private set;
        }
    
        /// <summary>
        /// The serializer fills members in no set order. This flag stops the ID setters from
        /// clearing navigations and turns the Fixup methods into no-ops until deserialization
        /// finishes.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// The flag is reset and change tracking is turned on as soon as the graph is rebuilt, so
        /// later edits are recorded.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Goes through the setters, so the fixups run. Clearing Proveedor also sets IDProveedor to
        /// null. Clearing SKUEmpresa leaves IDSKUEmpresa as it was, because that key is not
        /// nullable.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Proveedor = null;
            SKUEmpresa = null;
        }
    
        /// <summary>
        /// Order matters here. First this object is removed from the old Proveedor's collection,
        /// then added to the new one's, then its key is copied. For example, moving from Proveedor
        /// 3 to Proveedor 5 removes it from 3's CodigosBarras, adds it to 5's, and sets IDProveedor
        /// to 5. Every call in this class passes skipKeys as false, so clearing the navigation also
        /// clears IDProveedor.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CodigosBarras.Contains(this))
            {
                previousValue.CodigosBarras.Remove(this);
            }
    
            if (Proveedor != null)
            {
                // The Contains check keeps the add from running twice, so an item already in the
                // collection is not duplicated.
                if (!Proveedor.CodigosBarras.Contains(this))
                {
                    Proveedor.CodigosBarras.Add(this);
                }
                IDProveedor = Proveedor.IDProveedor;
            } 
            else if (!skipKeys)
            {
                IDProveedor = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the instance now assigned, the reference is back to
                // where it started and the entry is removed. Otherwise previousValue is handed to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                // A newly attached Proveedor whose tracking is off is started, so its changes are
                // recorded too.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupProveedor but has no skipKeys. When SKUEmpresa becomes null, IDSKUEmpresa
        /// keeps its last value.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CodigosBarras.Contains(this))
            {
                previousValue.CodigosBarras.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.CodigosBarras.Contains(this))
                {
                    SKUEmpresa.CodigosBarras.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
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

        #region GetHashCode
        public override int GetHashCode()
        {
            // A positive ID is cast to int and used as the hash; for example, ID 42 hashes to 42.
            // IDs above int.MaxValue wrap, so 4294967297 hashes to 1. Zero or negative IDs fall
            // back to the reference-based hash.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
        #endregion

        public CodigoBarra()
        {
            // The field already defaults to false, so the setter's inequality check skips this
            // assignment and no tracker is created here.
            this.EsInterno = false;
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // The choice of constraint set depends only on whether this call returns a value for
            // the Proveedor reference.
            bool hasProveedor = this.ReferenceNulleableID(x => x.Proveedor).HasValue;

            if (hasProveedor)
            {
                // With a Proveedor present, each constraint adds Proveedor as a member. One
                // constraint pairs CodigoBarras with SKUEmpresa.Empresa, the other with SKUEmpresa
                // itself.
                var codigoBarrasPorEmpresa = new UniqueConstraint<CodigoBarra>(null, x => x.CodigoBarras, x => x.SKUEmpresa.Empresa, x => x.Proveedor);
                var codigoBarrasPorSKUEmpresa = new UniqueConstraint<CodigoBarra>(null, x => x.CodigoBarras, x => x.SKUEmpresa, x => x.Proveedor);
                return new List<UniqueConstraint>() { codigoBarrasPorEmpresa, codigoBarrasPorSKUEmpresa };
            }
            else
            {
                // Without a Proveedor, the same two constraints are built without the Proveedor
                // member. The null first argument is the same in both branches.
                var codigoBarrasPorEmpresa = new UniqueConstraint<CodigoBarra>(null, x => x.CodigoBarras, x => x.SKUEmpresa.Empresa);
                var codigoBarrasPorSKUEmpresa = new UniqueConstraint<CodigoBarra>(null, x => x.CodigoBarras, x => x.SKUEmpresa);
                return new List<UniqueConstraint>() { codigoBarrasPorEmpresa, codigoBarrasPorSKUEmpresa };
            }
        }

        public void Validate()
        {
            // The trimmed value is written back through the setter. If trimming changes the
            // string, the change is recorded and the object becomes Modified.
            CodigoBarras = StringUtils.TrimOrEmpty(CodigoBarras);

            // The result is checked with IsNullOrEmpty, so both null and an empty string raise an
            // exception that names CodigoBarras.
            if (String.IsNullOrEmpty(CodigoBarras))
                throw new InvalidPropertyValueException(this, "CodigoBarras");
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode above is overridden with it.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Returns the CodigoBarras value as it stands, including null if none has been set.
            return CodigoBarras;
        }

    }
}
