/*
 * Holds one record linking a payment-method type, a currency and a company, with an optional
 * ledger account, audit fields and free data slots, and keeps it consistent for change tracking
 * and serialization. Scalar setters record the prior value in ChangeTracker and call
 * OnPropertyChanged, which moves an unchanged or modified object to Modified. Foreign-key setters
 * also drop a loaded reference whose ID no longer matches. Reference setters call a Fixup method
 * that moves this object between the related objects' back collections, copies the related key
 * into the scalar ID, and records or cancels the original reference. While deserializing,
 * IsDeserializing turns these fixups off, and moving the tracker to Deleted clears all four
 * references.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities
{
    /// <summary>
    /// The KnownType entries let the data contract serializer accept the four related types carried
    /// by the navigation properties. IsReference=true keeps shared object references, so the cycles
    /// formed by this object and the related back collections serialize as references instead of
    /// nested copies.
    /// </summary>
    [DataContract (IsReference=true)] 
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(TipoMedioPago))]
    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Moneda))]
    public class TipoMedioPagoEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Checks the three required references in a fixed order: payment-method type, then
        /// currency, then company. The first one whose nullable ID from IDsHelper has no value
        /// throws InvalidPropertyValueException naming that property, so a caller learns of only
        /// one failure per call. The ledger account is optional and is not checked.
        /// </summary>
        public void Validate()
        {
            if (!IDsHelper.ReferenceNulleableID(this, x => x.TipoMedioPago).HasValue)
                throw new InvalidPropertyValueException(this, "TipoMedioPago");
            if (!IDsHelper.ReferenceNulleableID(this, x => x.Moneda).HasValue)
                throw new InvalidPropertyValueException(this, "Moneda");
            if (!IDsHelper.ReferenceNulleableID(this, x => x.Empresa).HasValue)
                throw new InvalidPropertyValueException(this, "Empresa");
        }

     	public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>(); 
            // The null name is cast to string so the compiler picks the overload that takes a name
            // followed by the property selectors. The three required references together form the
            // single constraint this entity declares.
            uniqueKeys.Add(new UniqueConstraint<TipoMedioPagoEmpresa>((string)null, x => x.TipoMedioPago, x => x.Moneda, x => x.Empresa));
            return uniqueKeys; 
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension instead of reference identity;
            // GetHashCode at the end of the class is overridden alongside it.
            return this.IsEntityEqual(o); 
        }


        /// <summary>
        /// Generic key accessor that mirrors IDTipoMedioPagoEmpresa. The empty private setter gives
        /// the serializer a member to write without changing anything.
        /// </summary>
        [DataMember()] 
        public long ID { get { return IDTipoMedioPagoEmpresa; } private set { } }
    
        [DataMember()]
        public static string StaticIDPropertyName
        {
            // Key property name, available without an instance; the instance property
            // IDPropertyName returns the same string.
            get { return "IDTipoMedioPagoEmpresa"; } 
        }

        [DataMember()]
        public string IDPropertyName
        {
            get { return StaticIDPropertyName;  } 
            private set { }
        }

        [DataMember()] 
        public static bool StaticHasOnePropertyID
        {
            // True because the key is the single property IDTipoMedioPagoEmpresa rather than a
            // composite of several columns.
            get { return true;  }
        }

        [DataMember()]
        public bool HasOnePropertyID { get { return StaticHasOnePropertyID; } private set { } }

        #region Primitive Properties
    
        [DataMember()]
        public long IDTipoMedioPagoEmpresa
        {
            get { return _iDTipoMedioPagoEmpresa; }
            set
            {
                if (_iDTipoMedioPagoEmpresa != value)
                {
                    // Once tracking is enabled, the key may change only while the object is Added;
                    // in any other state the setter throws before storing. Unlike the other
                    // scalars, the key records no original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTipoMedioPagoEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _iDTipoMedioPagoEmpresa = value;
                    OnPropertyChanged("IDTipoMedioPagoEmpresa");
                }
            }
        }
        private long _iDTipoMedioPagoEmpresa;
    
        [DataMember()]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    // The old value is recorded first, before the reference check or the store, so
                    // it is kept even when the reference is cleared along the way.
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    if (!IsDeserializing)
                    {
                        // Outside deserialization, a loaded reference that disagrees with the new
                        // key is dropped. Example: with TipoMedioPago loaded with ID 5, setting 7
                        // clears the reference, which removes this object from that type's back
                        // collection, and then stores 7. While deserializing, the key and the
                        // reference are taken as they arrive.
                        if (TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value)
                        {
                            TipoMedioPago = null;
                        }
                    }
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }
        private long _iDTipoMedioPago;
    
        [DataMember()]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDTipoMedioPago: a loaded Empresa with a different
                        // IDEmpresa is dropped before the new key is stored.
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
    
        [DataMember()]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        // Same rule for the currency: a mismatched Moneda is cleared outside
                        // deserialization.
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
    
        [DataMember()]
        public Nullable<long> IDCuentaContable
        {
            get { return _iDCuentaContable; }
            set
            {
                if (_iDCuentaContable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaContable", _iDCuentaContable);
                    if (!IsDeserializing)
                    {
                        // The key is nullable. Setting null while an account is loaded also clears
                        // the reference, because comparing a long with a null Nullable<long> using
                        // != is true.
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
        private Nullable<long> _iDCuentaContable;
    
        [DataMember()]
        public string MensajeCobranza
        {
            get { return _mensajeCobranza; }
            set
            {
                // Pattern shared by this and the following plain scalars: only a real change
                // records the old value, stores the new one and calls OnPropertyChanged. Strings
                // compare by value here, so assigning an equal string does nothing.
                if (_mensajeCobranza != value)
                {
                    ChangeTracker.RecordOriginalValue("MensajeCobranza", _mensajeCobranza);
                    _mensajeCobranza = value;
                    OnPropertyChanged("MensajeCobranza");
                }
            }
        }
        private string _mensajeCobranza;
    
        [DataMember()]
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
    
        [DataMember()]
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
        /// The modification audit pair is nullable, so a record that was never modified can carry
        /// neither a user nor a date, while the creation pair is always present.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
        /// Dato1 to Dato6 are generic slots: three nullable doubles and three strings, tracked like
        /// any other scalar.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference, so assigning a new array with the same bytes still
                // counts as a change, records the old array and marks the object Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [DataMember()]
        public bool RemesaAutomatica
        {
            get { return _remesaAutomatica; }
            set
            {
                if (_remesaAutomatica != value)
                {
                    ChangeTracker.RecordOriginalValue("RemesaAutomatica", _remesaAutomatica);
                    _remesaAutomatica = value;
                    OnPropertyChanged("RemesaAutomatica");
                }
            }
        }
        private bool _remesaAutomatica;

        #endregion

        #region Navigation Properties
    
        [DataMember()]
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                // Pattern shared by the four references: values compare by reference. When
                // ChangeTracker.ManualPropertySet is on, only the field is replaced, with no
                // fixup, no back-collection update and no notification.
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    CuentaContable previousValue = null;
                    // The previous value is captured only when a fixup will run, because the Fixup
                    // method needs it to detach this object from the old related object.
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _cuentaContable;
                    _cuentaContable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaContable(previousValue);
                        OnNavigationPropertyChanged("CuentaContable");
                    }
                }
            }
        }
        private CuentaContable _cuentaContable;
    
        [DataMember()]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // FixupEmpresa keeps IDEmpresa and the company's TiposMedioPagoEmpresa
                        // collection in step with this reference.
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
    
        [DataMember()]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    Moneda previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // FixupMoneda keeps IDMoneda and the currency's back collection in step.
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;
    
        [DataMember()]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    TipoMedioPago previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tipoMedioPago;
                    _tipoMedioPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // FixupTipoMedioPago keeps IDTipoMedioPago and the type's back collection
                        // in step.
                        FixupTipoMedioPago(previousValue);
                        OnNavigationPropertyChanged("TipoMedioPago");
                    }
                }
            }
        }
        private TipoMedioPago _tipoMedioPago;

        #endregion

        #region ChangeTracking
	
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted keep their state; Unchanged and Modified both become Modified.
            // Reading ChangeTracker here creates a tracker if none exists, so this never runs
            // without one.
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
        /// A reference change raises the event but leaves the state alone. The state changes only
        /// through the scalar key that the Fixup method writes when it differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must attach through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;
    
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first read, so every setter can use the tracker without a null
                // check. Any tracker, whether created here or assigned, gets
                // HandleObjectStateChanging attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }
                return _changeTracker;
            }
            set
            {
                if(_changeTracker != null)
                {
                    // The handler is removed from the outgoing tracker first, so an old tracker no
                    // longer clears this object's references. Assigning null leaves the field
                    // empty until the next read creates a fresh tracker.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Just before the tracker enters Deleted, all references are cleared. Unless
            // ManualPropertySet is on, this detaches the object from the related back collections.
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
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// key setters keep loaded references and every Fixup method returns at once.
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
            // Tracking is switched on after deserialization, whatever the serialized tracker
            // carried. From then on, changes are recorded and the key setter enforces its
            // Added-only rule.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through the navigation setter. With ManualPropertySet off, each
        /// previous related object loses this record from its back collection and IDCuentaContable
        /// becomes null. IDEmpresa, IDMoneda and IDTipoMedioPago keep their values, because their
        /// Fixup methods have no branch for a null reference.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentaContable = null;
            Empresa = null;
            Moneda = null;
            TipoMedioPago = null;
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Removes this record from the old account's collection, adds it to the new account's
        /// collection if absent, and copies the account key into IDCuentaContable. When the
        /// reference becomes null the key is set to null as well, unless skipKeys is true.
        /// </summary>
        private void FixupCuentaContable(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check means a previous account that no longer lists this record is left
            // as it is.
            if (previousValue != null && previousValue.TiposMedioPagoEmpresa.Contains(this))
            {
                previousValue.TiposMedioPagoEmpresa.Remove(this);
            }
    
            if (CuentaContable != null)
            {
                if (!CuentaContable.TiposMedioPagoEmpresa.Contains(this))
                {
                    CuentaContable.TiposMedioPagoEmpresa.Add(this);
                }
                // The key is written only when it differs, which avoids recording an original
                // value and marking the object Modified when it already matches. When it is
                // written, the IDCuentaContable setter finds the account's ID equal to the new
                // value and keeps the reference.
                if (IDCuentaContable != CuentaContable.IDCuentaContable)
                {
                    IDCuentaContable = CuentaContable.IDCuentaContable;
                }
            }
            else if (!skipKeys)
            {
                IDCuentaContable = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the object held as its original, the entry is
                // removed so the reference no longer counts as changed; otherwise the previous
                // value is recorded. Example: changing A to B records A, and changing B back to A
                // finds A there and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable")
                    && ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable)
                {
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                }
                // A newly linked account that is not yet tracking is started, so tracking reaches
                // the related object as well.
                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaContable.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCuentaContable for the required company. With no null branch,
        /// clearing Empresa leaves IDEmpresa at its last value.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TiposMedioPagoEmpresa.Contains(this))
            {
                previousValue.TiposMedioPagoEmpresa.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.TiposMedioPagoEmpresa.Contains(this))
                {
                    Empresa.TiposMedioPagoEmpresa.Add(this);
                }
                if (IDEmpresa != Empresa.IDEmpresa)
                {
                    IDEmpresa = Empresa.IDEmpresa;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ChangeTracker.OriginalValues["Empresa"] == Empresa)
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
    
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The currency and the payment-method type expose their back collection as
            // TiposMediosPagoEmpresa, while the account and the company use TiposMedioPagoEmpresa.
            if (previousValue != null && previousValue.TiposMediosPagoEmpresa.Contains(this))
            {
                previousValue.TiposMediosPagoEmpresa.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.TiposMediosPagoEmpresa.Contains(this))
                {
                    Moneda.TiposMediosPagoEmpresa.Add(this);
                }
                // The currency key is copied only on a difference, for the same reason as in
                // FixupCuentaContable.
                if (IDMoneda != Moneda.IDMoneda)
                {
                    IDMoneda = Moneda.IDMoneda;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && ChangeTracker.OriginalValues["Moneda"] == Moneda)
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
    
        /// <summary>
        /// Same steps for the required payment-method type. Its key is left untouched when the
        /// reference is cleared.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TiposMediosPagoEmpresa.Contains(this))
            {
                previousValue.TiposMediosPagoEmpresa.Remove(this);
            }
    
            if (TipoMedioPago != null)
            {
                if (!TipoMedioPago.TiposMediosPagoEmpresa.Contains(this))
                {
                    TipoMedioPago.TiposMediosPagoEmpresa.Add(this);
                }
                if (IDTipoMedioPago != TipoMedioPago.IDTipoMedioPago)
                {
                    IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value bookkeeping is the same as for the other references: returning to
                // the recorded original cancels the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago")
                    && ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago)
                {
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                }
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMedioPago.StartTracking();
                }
            }
        }

        #endregion
		
		public override int GetHashCode()
		{
			// A stored record (ID above zero) hashes by its key cast to int, which keeps the low
			// 32 bits, so two instances of the same record hash alike. Example: ID 42 hashes to
			// 42. A record with no key yet falls back to the identity hash, so its hash changes
			// once it receives a key.
			if(ID > 0)
				return (int) ID;
			return base.GetHashCode();
		}
    }
}
