/*
 * Holds one company's general accounting setting: an account-type code, a currency, a company and
 * an account, plus audit fields, six free data slots and a row version, all serializable through
 * DataContract. Each scalar setter first hands the old value to the ObjectChangeTracker and then
 * calls OnPropertyChanged, which raises PropertyChanged and moves an entity not in Added or
 * Deleted state to Modified. The three navigation setters keep both sides of each association in
 * step through their Fixup methods. These move the entity between the related objects'
 * Conf_Contable_Empresa_Gen collections, copy the related key into the foreign key property and
 * record the previous reference. A foreign key setter in turn clears a loaded reference whose key
 * no longer matches, except while deserialization runs, and tracking is switched on once
 * deserialization ends.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons;
namespace MileLio.Entities
{
    /// <summary>
    /// KnownType names the three related types so DataContractSerializer accepts them as member
    /// values; IsReference=true keeps object identity, so the two-way links between this entity and
    /// the related collections serialize as shared references instead of nested copies.
    /// </summary>
    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Moneda))]
    [DataContract(IsReference=true)]
    public class ConfContableEmpresaGen: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region ID
    
        /// <summary>
        /// ID mirrors the key field. The empty private setter lets it be a DataMember while any
        /// incoming value is dropped, since the getter always reads _iDConfContableEmpresaGen.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDConfContableEmpresaGen;
            }
            private set { }
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key property's name as a string, readable without an instance; IDPropertyName
        /// returns the same text per instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDConfContableEmpresaGen";
            }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDConfContableEmpresaGen";
            }
            private set { }
            
        }
    
        /// <summary>
        /// The key is a single property, so the static and instance forms both return true.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
    
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
            
        }
    
        /// <summary>
        /// Primary key setter. Unlike the other scalar setters it records no original value, and it
        /// refuses a change while tracking is on unless the entity is in Added state.
        /// </summary>
        [DataMember]
        public long IDConfContableEmpresaGen
        {
            get
            {
                return _iDConfContableEmpresaGen;
            }
            set
            {
                if (_iDConfContableEmpresaGen != value)
                {
                    // For example, a tracked entity in Unchanged state with key 5 throws when set
                    // to 6, while setting it to 5 does nothing, because the equality check runs
                    // first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConfContableEmpresaGen' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConfContableEmpresaGen = value;
                    OnPropertyChanged("IDConfContableEmpresaGen");
                }
            }
        }
        private long _iDConfContableEmpresaGen;
    
        [DataMember]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    // The old key is recorded before the field changes, so the tracker still holds
                    // the value the entity had before this assignment.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // If Empresa has already been filled from the stream while the key field still
                    // holds its default, this check would otherwise drop the reference
                    // mid-deserialization.
                    if (!IsDeserializing)
                    {
                        // A loaded Empresa with a different key would contradict the new foreign
                        // key, so the reference is cleared; the Empresa setter then runs
                        // FixupEmpresa, which removes this entity from that Empresa's collection.
                        // Example: Empresa.IDEmpresa is 3 and IDEmpresa is set to 4, so Empresa
                        // becomes null and then _iDEmpresa becomes 4.
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
    
        /// <summary>
        /// Raw integer code for the account type; TipoCuenta near the end exposes it as the
        /// TipoCuentaContableGeneral enum.
        /// </summary>
        [DataMember]
        public int tTipoCuenta
        {
            get
            {
                return _tTipoCuenta;
            }
            set
            {
                if (_tTipoCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoCuenta", _tTipoCuenta);
                    _tTipoCuenta = value;
                    OnPropertyChanged("tTipoCuenta");
                }
            }
        }
        private int _tTipoCuenta;
    
        [DataMember]
        public long IDMoneda
        {
            get
            {
                return _iDMoneda;
            }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // Same pattern as IDEmpresa: skipped while deserializing, otherwise a Moneda
                    // whose key differs from the new value is detached first.
                    if (!IsDeserializing)
                    {
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long _iDMoneda;
    
        [DataMember]
        public long IDCuentaContable
        {
            get
            {
                return _iDCuentaContable;
            }
            set
            {
                if (_iDCuentaContable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaContable", _iDCuentaContable);
                    // Same pattern as IDEmpresa, for the CuentaContable reference.
                    if (!IsDeserializing)
                    {
                        if (CuentaContable != null && CuentaContable.IDCuentaContable != value)
                        {
                            CuentaContable = null;
                        }
                    }
                    _iDCuentaContable = value;
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }
        private long _iDCuentaContable;
    
        /// <summary>
        /// The audit fields are plain tracked scalars: creation user and date are required values,
        /// modification user and date are nullable, and nothing in this class fills them.
        /// </summary>
        [DataMember]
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
    
        [DataMember]
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;
    
        [DataMember]
        public long? UsrModificacion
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
    
        [DataMember]
        public DateTime? FechaModificacion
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // The != here compares array references, not contents, so assigning a new array
                // holding the same bytes still records an original value and raises the
                // notification.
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
        /// Dato1 to Dato3 are nullable doubles and Dato4 to Dato6 strings; all follow the
        /// record-then-notify pattern, and the string comparison is by value.
        /// </summary>
        [DataMember]
        public double? Dato1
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
    
        [DataMember]
        public double? Dato2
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
    
        [DataMember]
        public double? Dato3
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public CuentaContable CuentaContable
        {
            get
            {
                return _cuentaContable;
            }
            set
            {
                // ReferenceEquals means a different instance carrying the same key still counts as
                // a change and runs the fixup.
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    // With ManualPropertySet on, only the field is replaced: no previous value is
                    // kept, no fixup runs and no event is raised, so the related collection and
                    // IDCuentaContable stay as they were.
                    var previousValue = ChangeTracker.ManualPropertySet?null:_cuentaContable;
                    _cuentaContable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup comes before the notification so that listeners see the
                        // collections and IDCuentaContable already updated.
                        FixupCuentaContable(previousValue);
                        OnNavigationPropertyChanged("CuentaContable");
                    }
                }
            }
        }
        private CuentaContable _cuentaContable;
    
        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    // Same flow as CuentaContable: with ManualPropertySet on, only the field
                    // changes and FixupEmpresa is skipped.
                    var previousValue = ChangeTracker.ManualPropertySet?null:_empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
    
        [DataMember]
        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    // Same flow as CuentaContable, with FixupMoneda keeping IDMoneda and the
                    // Moneda collection in step.
                    var previousValue = ChangeTracker.ManualPropertySet?null:_moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so a pending insert or delete is not turned into an
            // update; any other state, Unchanged included, becomes Modified.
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
        /// Navigation changes only raise the event; the state moves to Modified through the foreign
        /// key setter when the fixup changes a key.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so handlers attach to PropertyChanged only through an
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
            // The getter creates a tracker on first read and hooks HandleObjectStateChanging, so
            // it never returns null and any setter that touches ChangeTracker brings one into
            // being.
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
                   // The subscription is moved from the old tracker to the new one, so only the
                   // current tracker's state changes reach HandleObjectStateChanging.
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
            // Going to Deleted clears all three references, and the fixups then take this entity
            // out of the related collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state change: when that object goes to Deleted, this entity
        /// is marked deleted too. Nothing in this class subscribes it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod; while set, the foreign key
        /// setters keep their references and all three Fixup methods return at once.
        /// </summary>
        bool _isDeserializing = false;
    
        protected bool IsDeserializing { get { return _isDeserializing; } private set { _isDeserializing = value;} }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after each deserialization, so changes made to a received
            // entity are recorded from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
    
        /// <summary>
        /// Each assignment goes through a navigation setter, so unless ManualPropertySet is on,
        /// every cleared link is also removed from the related collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
                CuentaContable = null;
                Empresa = null;
                Moneda = null;
            
        }


        #endregion

        #region Association Fixup
    
        private void FixupCuentaContable(CuentaContable previousValue)
        {
            // Skipped during deserialization, since collections and keys arrive from the stream in
            // their serialized form.
            if (IsDeserializing)
            {
                return;
            }
        
            // The Contains checks keep the collections free of duplicates and make removing an
            // absent entry a no-op.
            if (previousValue != null && previousValue.Conf_Contable_Empresa_Gen.Contains(this))
            {
                previousValue.Conf_Contable_Empresa_Gen.Remove(this);
            }
        
            if (CuentaContable != null)
            {
                if (!CuentaContable.Conf_Contable_Empresa_Gen.Contains(this))
                {
                    CuentaContable.Conf_Contable_Empresa_Gen.Add(this);
                }
                // The key is copied only when it differs, so the IDCuentaContable setter records
                // and notifies just on a real change; its own mismatch check then passes and
                // leaves the reference in place.
                if (IDCuentaContable != CuentaContable.IDCuentaContable)
                {
                    IDCuentaContable = CuentaContable.IDCuentaContable;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value recorded as original, the entry is dropped
                // and the association no longer counts as changed; otherwise the previous
                // reference is recorded. Example: original A, set to B records A; setting back to
                // A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable")
                    && (ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                }
                // A newly attached object that is not yet tracking gets StartTracking, so its
                // later changes are recorded as well.
                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaContable.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupCuentaContable, for Empresa and IDEmpresa.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Conf_Contable_Empresa_Gen.Contains(this))
            {
                previousValue.Conf_Contable_Empresa_Gen.Remove(this);
            }
        
            if (Empresa != null)
            {
                if (!Empresa.Conf_Contable_Empresa_Gen.Contains(this))
                {
                    Empresa.Conf_Contable_Empresa_Gen.Add(this);
                }
                if (IDEmpresa != Empresa.IDEmpresa)
                {
                    IDEmpresa = Empresa.IDEmpresa;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupCuentaContable, for Moneda and IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Conf_Contable_Empresa_Gen.Contains(this))
            {
                previousValue.Conf_Contable_Empresa_Gen.Remove(this);
            }
        
            if (Moneda != null)
            {
                if (!Moneda.Conf_Contable_Empresa_Gen.Contains(this))
                {
                    Moneda.Conf_Contable_Empresa_Gen.Add(this);
                }
                if (IDMoneda != Moneda.IDMoneda)
                {
                    IDMoneda = Moneda.IDMoneda;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }
        

        #endregion


        #region Entity Methods

        // Note, not attributed - we don't want to share it across tiers, but is solely on server-side
        public override int GetHashCode()
        {
            // A positive key gives the key cast to int; an entity with ID 0 falls back to the
            // object hash, so the result depends on whether a key has been assigned.
            if (ID > 0) return (int)ID;
    
	    	return base.GetHashCode();
        }
        
        /// <summary>
        /// Checks the three references in order Moneda, Empresa, CuentaContable and throws
        /// InvalidPropertyValueException naming the first one for which
        /// IDsHelper.ReferenceNulleableID returns no value.
        /// </summary>
        public void Validate()
        {
        
            if( !IDsHelper.ReferenceNulleableID(this, x => x.Moneda).HasValue )
                throw new InvalidPropertyValueException(this, "Moneda");
        
            if( !IDsHelper.ReferenceNulleableID(this, x => x.Empresa).HasValue )
                throw new InvalidPropertyValueException(this, "Empresa");
        
            if( !IDsHelper.ReferenceNulleableID(this, x => x.CuentaContable).HasValue )
                throw new InvalidPropertyValueException(this, "CuentaContable");
        
        }
        
        /// <summary>
        /// One unique constraint over account type, currency and company: at most one setting per
        /// such triple, with the account itself not part of the key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()
            {
                new UniqueConstraint<ConfContableEmpresaGen>(null,
                    x => x.tTipoCuenta, 
                    x => x.Moneda, 
                    x => x.Empresa)
            };
        }
        
        /// <summary>
        /// Enum view of tTipoCuenta; the casts do not check that the integer is a defined member,
        /// and setting it goes through tTipoCuenta, so tracking and notification apply.
        /// </summary>
        public TipoCuentaContableGeneral TipoCuenta
        {
            get { return (TipoCuentaContableGeneral) this.tTipoCuenta; }
            set { this.tTipoCuenta = (int) value; }
        }
        
        /// <summary>
        /// Equality is decided by IsEntityEqual rather than by reference.
        /// </summary>
        public override bool Equals(object o)
        {
    		return this.IsEntityEqual(o);
        }

        #endregion
    }
}
