/*
 * Defines a self-tracking entity that links a UnidadGestion to a company, currency, optional
 * quality, accounting account, discount account and VAT tax, with audit fields and free-form Dato
 * values. Each scalar setter records the old value in the ObjectChangeTracker and raises
 * PropertyChanged, which also moves the tracker to Modified unless it is Added or Deleted. Each
 * navigation setter runs a Fixup method. That method moves this entity between the related
 * entities' inverse collections and copies the related key into the matching foreign-key property.
 * Each foreign-key setter drops a loaded navigation whose key no longer matches, and
 * IsDeserializing suspends both directions while a serialized graph is read.
 */
namespace MileLio.Entities
{
    using System;
    using System.Linq;
    using System.Data.Objects.DataClasses;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
	using System.Collections.Generic;
	using System.ComponentModel;
    using Commons.Utils;
    using Commons.Exceptions.Validation;
    using Commons.Interfaces;

    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so a related
    /// entity shared by several navigations, or reached back through its inverse collection, is
    /// written once and not copied or looped over; the KnownType list covers the related types.
    /// </summary>
    [DataContract(IsReference = true)]
	[KnownType(typeof(Moneda))]
	[KnownType(typeof(Calidad))]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Impuesto))]
	[KnownType(typeof(Empresa))]
    public class ConfiguracionContableUnidadGestion: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
		#region Primitive Properties
	
        /// <summary>
        /// Read-only alias of the key for code that works through ISTEntity; the empty private
        /// setter discards whatever a serializer assigns, so the key is only restored through
        /// IDConfiguracionContableUnidadGestion.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConfiguracionContableUnidadGestion; }
            private set { }
        }
	
	    /// <summary>
	    /// Gives the key property's name without an instance; IDPropertyName returns the same
	    /// string per instance, and both must match the key property below if it is ever renamed.
	    /// </summary>
	    [DataMember]
	    public static string StaticIDPropertyName { get { return "IDConfiguracionContableUnidadGestion"; } }
	
	    [DataMember]
		public string IDPropertyName { get { return "IDConfiguracionContableUnidadGestion"; } private set { } }

	    /// <summary>
	    /// True because the key is the single long property, so generic code can treat ID as the
	    /// whole key.
	    /// </summary>
	    [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
	
	    [DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }
	
        /// <summary>
        /// Primary key. Once tracking is enabled it may only change while the entity is Added; any
        /// other state throws before the field is touched, so an existing row cannot be re-keyed.
        /// </summary>
        [DataMember]
        public long IDConfiguracionContableUnidadGestion
        {
            get { return _iDConfiguracionContableUnidadGestion; }
            set
            {
                if (_iDConfiguracionContableUnidadGestion != value)
                {
                    // A repeated assignment of the same value never reaches this check, because
                    // the outer comparison filters it out first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConfiguracionContableUnidadGestion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConfiguracionContableUnidadGestion = value;
                    OnPropertyChanged("IDConfiguracionContableUnidadGestion");
                }
            }
        }
        private long _iDConfiguracionContableUnidadGestion;
    
        /// <summary>
        /// Foreign key to Empresa. Example: with Empresa loaded as company 5, setting IDEmpresa to
        /// 7 clears Empresa first; FixupEmpresa leaves the key alone when Empresa is null, so the
        /// field then becomes 7.
        /// </summary>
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
                    // The old value is recorded before any navigation change, so the tracker holds
                    // the key as it was before this assignment.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // While a graph is being deserialized, the navigation may arrive before or
                    // after the key, so it is not cleared on a mismatch.
                    if (!IsDeserializing)
                    {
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
        /// Same pattern as IDEmpresa: a loaded UnidadGestion with a different IDUnidadGestion is
        /// detached before the new key is stored.
        /// </summary>
        [DataMember]
        public long IDUnidadGestion
        {
            get
            {
                return _iDUnidadGestion;
            }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    if (!IsDeserializing)
                    {
                        if (UnidadGestion != null && UnidadGestion.IDUnidadGestion != value)
                        {
                            UnidadGestion = null;
                        }
                    }
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }
        private long _iDUnidadGestion;
    
        /// <summary>
        /// Optional key of Calidad. Example: Calidad loaded with id 5 and IDCalidad set to 7.
        /// Calidad is cleared, FixupCalidad re-enters this setter with null, and that records 5,
        /// stores null and raises the event. The outer call then stores 7, so the final value is 7
        /// and not null.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCalidad
        {
            get
            {
                return _iDCalidad;
            }
            set
            {
                if (_iDCalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCalidad", _iDCalidad);
                    if (!IsDeserializing)
                    {
                        if (Calidad != null && Calidad.IDCalidad != value)
                        {
                            Calidad = null;
                        }
                    }
                    _iDCalidad = value;
                    OnPropertyChanged("IDCalidad");
                }
            }
        }
        private Nullable<long> _iDCalidad;

        /// <summary>
        /// No navigation property backs this key, so the setter only records the old value and
        /// notifies.
        /// </summary>
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long? _iDSucursal;

        /// <summary>
        /// Returns null when IDCalidad is null; otherwise it wraps the current key value.
        /// </summary>
        public EntityID<Calidad> CalidadID
        {
            get { return IDCalidad.HasValue ? new EntityID<Calidad>(IDCalidad.Value) : null; }
        }

        /// <summary>
        /// Always wraps the key, so an unset IDImpuestoIVA of 0 still yields an EntityID.
        /// </summary>
        public EntityID<Impuesto> ImpuestoIVAID
        {
            get { return new EntityID<Impuesto>(IDImpuestoIVA); }
        }
    
        /// <summary>
        /// Foreign key to Moneda, with the same detach-on-mismatch rule as the other keys.
        /// </summary>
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
    
        /// <summary>
        /// Foreign key to CuentaContable. The check compares against
        /// CuentaContable.IDCuentaContable and does not touch CuentaDescuentos, which uses the same
        /// related type.
        /// </summary>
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
        /// Audit field with no related navigation; like the other scalars, any change marks the
        /// entity Modified through OnPropertyChanged.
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
    
        /// <summary>
        /// Nullable, so null counts as a distinct value: changing null to a user id, or back, is
        /// recorded and notified.
        /// </summary>
        [DataMember]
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
    
        [DataMember]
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
        /// Nullable double compared with lifted !=, so null to 0 counts as a change while an equal
        /// value is ignored.
        /// </summary>
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        /// <summary>
        /// String != compares contents ordinally, so assigning an equal but separate string does
        /// not mark the entity Modified.
        /// </summary>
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
    
        /// <summary>
        /// Arrays are compared by reference here, so a new array with identical bytes still records
        /// the old one and marks the entity Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Part of the unique constraint in GetUniqueKeyProperties, so toggling it can make this
        /// row collide with another configuration.
        /// </summary>
        [DataMember]
        public bool EsSaldo
        {
            get
            {
                return _esSaldo;
            }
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
    
        [DataMember]
        public Nullable<double> MarkupObjetivo
        {
            get
            {
                return _markupObjetivo;
            }
            set
            {
                if (_markupObjetivo != value)
                {
                    ChangeTracker.RecordOriginalValue("MarkupObjetivo", _markupObjetivo);
                    _markupObjetivo = value;
                    OnPropertyChanged("MarkupObjetivo");
                }
            }
        }
        private Nullable<double> _markupObjetivo;
    
        /// <summary>
        /// Foreign key to the VAT Impuesto. The check reads ImpuestoIVA.IDImpuesto, so the key name
        /// differs from the property name here.
        /// </summary>
        [DataMember]
        public long IDImpuestoIVA
        {
            get
            {
                return _iDImpuestoIVA;
            }
            set
            {
                if (_iDImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
                    if (!IsDeserializing)
                    {
                        if (ImpuestoIVA != null && ImpuestoIVA.IDImpuesto != value)
                        {
                            ImpuestoIVA = null;
                        }
                    }
                    _iDImpuestoIVA = value;
                    OnPropertyChanged("IDImpuestoIVA");
                }
            }
        }
        private long _iDImpuestoIVA;
    
        /// <summary>
        /// Second key into CuentaContable. Its navigation is mapped through the related entity's
        /// Conf_Contable_UG1 collection rather than ConfiguracionesContablesUnidadGestion.
        /// </summary>
        [DataMember]
        public long IDCuentaDescuentos
        {
            get
            {
                return _iDCuentaDescuentos;
            }
            set
            {
                if (_iDCuentaDescuentos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaDescuentos", _iDCuentaDescuentos);
                    if (!IsDeserializing)
                    {
                        if (CuentaDescuentos != null && CuentaDescuentos.IDCuentaContable != value)
                        {
                            CuentaDescuentos = null;
                        }
                    }
                    _iDCuentaDescuentos = value;
                    OnPropertyChanged("IDCuentaDescuentos");
                }
            }
        }
        private long _iDCuentaDescuentos;

        #endregion

		#region Navigation Properties
    
        /// <summary>
        /// Setting the navigation runs FixupCalidad, which keeps the inverse collection and
        /// IDCalidad in step, then raises PropertyChanged without changing state directly; the
        /// state change comes through the key setter Fixup calls.
        /// </summary>
        [DataMember]
        public Calidad Calidad
        {
            get
            {
                return _calidad;
            }
            set
            {
                // Compares identity, not Equals, so swapping in a different instance that
                // represents the same row still runs the fixup.
                if (!ReferenceEquals(_calidad, value))
                {
                    Calidad previousValue = null;
                    // When ManualPropertySet is on, only the field is replaced: no inverse
                    // collection, key or original value is updated and no event is raised.
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _calidad;
                    _calidad = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCalidad(previousValue);
                        OnNavigationPropertyChanged("Calidad");
                    }
                }
            }
        }
        private Calidad _calidad;
    
        /// <summary>
        /// Same fixup flow as Calidad, through FixupCuentaContable and the related account's
        /// ConfiguracionesContablesUnidadGestion collection.
        /// </summary>
        [DataMember]
        public CuentaContable CuentaContable
        {
            get
            {
                return _cuentaContable;
            }
            set
            {
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    CuentaContable previousValue = null;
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
    
        /// <summary>
        /// Same fixup flow, keeping IDEmpresa and the company's
        /// ConfiguracionesContablesUnidadGestion collection consistent.
        /// </summary>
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
                    Empresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _empresa;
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
    
        /// <summary>
        /// Same fixup flow, keeping IDMoneda and the currency's
        /// ConfiguracionesContablesUnidadGestion collection consistent.
        /// </summary>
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
                    Moneda previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _moneda;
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
    
        /// <summary>
        /// Same fixup flow, keeping IDUnidadGestion and the unit's Conf_Contable_UG collection
        /// consistent.
        /// </summary>
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get
            {
                return _unidadGestion;
            }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    UnidadGestion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _unidadGestion;
                    _unidadGestion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestion(previousValue);
                        OnNavigationPropertyChanged("UnidadGestion");
                    }
                }
            }
        }
        private UnidadGestion _unidadGestion;
    
        /// <summary>
        /// Same fixup flow, keeping IDImpuestoIVA and the tax's Conf_Contable_UG collection
        /// consistent.
        /// </summary>
        [DataMember]
        public Impuesto ImpuestoIVA
        {
            get
            {
                return _impuestoIVA;
            }
            set
            {
                if (!ReferenceEquals(_impuestoIVA, value))
                {
                    Impuesto previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _impuestoIVA;
                    _impuestoIVA = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImpuestoIVA(previousValue);
                        OnNavigationPropertyChanged("ImpuestoIVA");
                    }
                }
            }
        }
        private Impuesto _impuestoIVA;
    
        /// <summary>
        /// Uses the same type as CuentaContable but a separate inverse collection, so an account
        /// can appear in both roles for one configuration.
        /// </summary>
        [DataMember]
        public CuentaContable CuentaDescuentos
        {
            get
            {
                return _cuentaDescuentos;
            }
            set
            {
                if (!ReferenceEquals(_cuentaDescuentos, value))
                {
                    CuentaContable previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _cuentaDescuentos;
                    _cuentaDescuentos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaDescuentos(previousValue);
                        OnNavigationPropertyChanged("CuentaDescuentos");
                    }
                }
            }
        }
        private CuentaContable _cuentaDescuentos;
    
    
        #endregion

		#region Change Tracking
	
        /// <summary>
        /// Scalar changes promote Unchanged or Modified to Modified but leave Added and Deleted as
        /// they are, so a new row stays an insert and a deleted row stays a delete.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Raises the event without touching state; when a key is copied, the foreign-key setter
        /// that Fixup calls supplies the state change.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is only reachable through the INotifyPropertyChanged interface; handlers land
        /// on the private backing event that both notify methods raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily on first access and subscribed at that point, so every path that reads
        /// ChangeTracker gets a tracker wired to HandleObjectStateChanging.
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
                // The old tracker is unsubscribed first, so a replaced tracker can no longer clear
                // this entity's navigations when its state changes.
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
        /// <summary>
        /// On a move to Deleted, every navigation is set to null. Through the fixups, that removes
        /// this entity from each related inverse collection.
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
            // Only a transition to Deleted cascades; other state changes of the principal are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
		

        #endregion

        #region Association Fixup
	

        /// <summary>
        /// Set before any member is read, so key and navigation setters skip fixups and detaching
        /// while the graph is rebuilt.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so later changes run their fixups
            // and are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }

    	/// <summary>
    	/// Each assignment goes through its navigation setter. When ManualPropertySet is off, each
    	/// therefore runs its fixup and removes this entity from the related collection.
    	/// </summary>
    	protected virtual void ClearNavigationProperties()
        {
            Calidad = null;
            CuentaContable = null;
            Empresa = null;
            Moneda = null;
            UnidadGestion = null;
            ImpuestoIVA = null;
            CuentaDescuentos = null;
        }
        /// <summary>
        /// Called from the Calidad setter with the replaced value. skipKeys, default false, lets a
        /// caller keep IDCalidad when the navigation becomes null; the setter never passes it.
        /// </summary>
        private void FixupCalidad(Calidad previousValue, bool skipKeys = false)
        {
            // During deserialization, collections and keys are restored from the stream, so
            // nothing is adjusted here.
            if (IsDeserializing)
            {
                return;
            }
    
            // The membership check keeps the removal from running when the previous entity's
            // collection no longer holds this entity.
            if (previousValue != null && previousValue.Conf_Contable_UG.Contains(this))
            {
                previousValue.Conf_Contable_UG.Remove(this);
            }
    
            // Adds this to the new Calidad's collection only if absent, so repeated fixups from
            // both ends do not duplicate it.
            if (Calidad != null)
            {
                if (!Calidad.Conf_Contable_UG.Contains(this))
                {
                    Calidad.Conf_Contable_UG.Add(this);
                }
                // Copying the key runs the IDCalidad setter, which finds Calidad already matching
                // and keeps it.
                IDCalidad = Calidad.IDCalidad;
            }
            else if (!skipKeys)
            {
                // Only this fixup clears its key when the navigation becomes null; the
                // required-key fixups below leave their keys as they were.
                IDCalidad = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: Calidad goes from A to B, so A is recorded; setting A again finds the
                // stored A equal to the current one and removes the entry, leaving no pending
                // change.
                if (ChangeTracker.OriginalValues.ContainsKey("Calidad")
                    && ChangeTracker.OriginalValues["Calidad"] == Calidad)
                {
                    ChangeTracker.OriginalValues.Remove("Calidad");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Calidad", previousValue);
                }

                // A related entity attached while this one is tracked starts tracking too, so its
                // own later changes are recorded.
                if (Calidad != null && !Calidad.ChangeTracker.ChangeTrackingEnabled)
                {
                    Calidad.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCalidad, but with no null branch: setting CuentaContable to null
        /// leaves IDCuentaContable unchanged.
        /// </summary>
        private void FixupCuentaContable(CuentaContable previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ConfiguracionesContablesUnidadGestion.Contains(this))
            {
                previousValue.ConfiguracionesContablesUnidadGestion.Remove(this);
            }
    
            if (CuentaContable != null)
            {
                if (!CuentaContable.ConfiguracionesContablesUnidadGestion.Contains(this))
                {
                    CuentaContable.ConfiguracionesContablesUnidadGestion.Add(this);
                }
                IDCuentaContable = CuentaContable.IDCuentaContable;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable")
                    && ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable)
                {
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                }

                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaContable.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps for Empresa; a null navigation keeps IDEmpresa, which is what lets the
        /// IDEmpresa setter store its new value after detaching.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ConfiguracionesContablesUnidadGestion.Contains(this))
            {
                previousValue.ConfiguracionesContablesUnidadGestion.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.ConfiguracionesContablesUnidadGestion.Contains(this))
                {
                    Empresa.ConfiguracionesContablesUnidadGestion.Add(this);
                }
                IDEmpresa = Empresa.IDEmpresa;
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
        /// <summary>
        /// Same steps for Moneda through the currency's ConfiguracionesContablesUnidadGestion
        /// collection; null leaves IDMoneda as is.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ConfiguracionesContablesUnidadGestion.Contains(this))
            {
                previousValue.ConfiguracionesContablesUnidadGestion.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.ConfiguracionesContablesUnidadGestion.Contains(this))
                {
                    Moneda.ConfiguracionesContablesUnidadGestion.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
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
        /// Same steps for UnidadGestion through its Conf_Contable_UG collection; null leaves
        /// IDUnidadGestion as is.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Conf_Contable_UG.Contains(this))
            {
                previousValue.Conf_Contable_UG.Remove(this);
            }
    
            if (UnidadGestion != null)
            {
                if (!UnidadGestion.Conf_Contable_UG.Contains(this))
                {
                    UnidadGestion.Conf_Contable_UG.Add(this);
                }
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                    && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                }

                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadGestion.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps for the VAT tax; the key copied is the tax's IDImpuesto into IDImpuestoIVA.
        /// </summary>
        private void FixupImpuestoIVA(Impuesto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Conf_Contable_UG.Contains(this))
            {
                previousValue.Conf_Contable_UG.Remove(this);
            }
    
            if (ImpuestoIVA != null)
            {
                if (!ImpuestoIVA.Conf_Contable_UG.Contains(this))
                {
                    ImpuestoIVA.Conf_Contable_UG.Add(this);
                }
                IDImpuestoIVA = ImpuestoIVA.IDImpuesto;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIVA")
                    && ChangeTracker.OriginalValues["ImpuestoIVA"] == ImpuestoIVA)
                {
                    ChangeTracker.OriginalValues.Remove("ImpuestoIVA");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImpuestoIVA", previousValue);
                }

                if (ImpuestoIVA != null && !ImpuestoIVA.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImpuestoIVA.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps for the discount account, working on Conf_Contable_UG1 so the entry in the
        /// related account's other collection for CuentaContable is left alone.
        /// </summary>
        private void FixupCuentaDescuentos(CuentaContable previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Conf_Contable_UG1.Contains(this))
            {
                previousValue.Conf_Contable_UG1.Remove(this);
            }
    
            if (CuentaDescuentos != null)
            {
                if (!CuentaDescuentos.Conf_Contable_UG1.Contains(this))
                {
                    CuentaDescuentos.Conf_Contable_UG1.Add(this);
                }
                IDCuentaDescuentos = CuentaDescuentos.IDCuentaContable;
            }
    
            if(ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaDescuentos")
                    && ChangeTracker.OriginalValues["CuentaDescuentos"] == CuentaDescuentos)
                {
                    ChangeTracker.OriginalValues.Remove("CuentaDescuentos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaDescuentos", previousValue);
                }

                if (CuentaDescuentos != null && !CuentaDescuentos.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaDescuentos.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Uses the key once it is positive, e.g. ID 42 hashes to 42. An ID of 0 or less falls back
        /// to the reference hash. The long-to-int cast is unchecked by default, so 4294967297
        /// hashes to 1.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.ID > 0) ? (int)this.ID : base.GetHashCode();
        }

        #region Métodos relativos a la interfaz ISTEntity

        /// <summary>
        /// Checks the six required references in order and throws for the first one without an ID,
        /// so with several missing the exception names UnidadGestion first; Calidad is optional and
        /// not checked.
        /// </summary>
        public void Validate()
        {            
            if (!this.ReferenceNulleableID(x => x.UnidadGestion).HasValue)
                throw new InvalidPropertyValueException(this, "UnidadGestion");
            if (!this.ReferenceNulleableID(x => x.Moneda).HasValue)
                throw new InvalidPropertyValueException(this, "Moneda");
            if (!this.ReferenceNulleableID(x => x.Empresa).HasValue)
                throw new InvalidPropertyValueException(this, "Empresa");
            if (!this.ReferenceNulleableID(x => x.CuentaContable).HasValue)
                throw new InvalidPropertyValueException(this, "CuentaContable");
            if (!this.ReferenceNulleableID(x => x.ImpuestoIVA).HasValue)
                throw new InvalidPropertyValueException(this, "ImpuestoIVA");
            if (!this.ReferenceNulleableID(x => x.CuentaDescuentos).HasValue)
                throw new InvalidPropertyValueException(this, "CuentaDescuentos");
        }

        /// <summary>
        /// A single composite rule: the combination of unit, quality, currency, company, EsSaldo
        /// and VAT tax must be unique, while both accounts may repeat.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
                {
                    new UniqueConstraint<ConfiguracionContableUnidadGestion>(null, 
                        x => x.UnidadGestion,
                        x => x.Calidad,
                        x => x.Moneda,
                        x => x.Empresa,
                        x => x.EsSaldo,
                        x => x.ImpuestoIVA)                        
                };
        } 

        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual, while GetHashCode above
        /// hashes by ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        #endregion      
    }
}
