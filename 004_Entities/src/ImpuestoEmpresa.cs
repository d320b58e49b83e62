/*
 * Defines ImpuestoEmpresa, a data-contract entity that links an Impuesto, an Empresa, a Moneda and
 * a CuentaContable, and carries audit fields, six spare Dato values and a RowVersion. Each scalar
 * setter records the old value in the ObjectChangeTracker and calls OnPropertyChanged, which moves
 * the tracker to Modified. Each navigation setter runs a Fixup method that keeps the related
 * entity's ImpuestosEmpresa collection and the matching foreign-key ID in step, and records the
 * previous reference. The deserialization callbacks suspend that fixup work while the serializer
 * rebuilds the graph, then turn tracking on. Moving to Deleted clears all four references, and
 * Validate and GetUniqueKeyProperties report the required references and the composite unique key.
 */
namespace MileLio.Entities
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Windows;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;


    using MileLio.Commons.Utils;    
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;
    #endregion Usings

    #region Entity

    /// <summary>
    /// The KnownType list lets DataContractSerializer accept the four related entity types reached
    /// through the navigation properties. IsReference = true writes each shared object once and
    /// restores it as the same instance, so the two-way links between this entity and the
    /// ImpuestosEmpresa collections survive a round trip without endless nesting.
    /// </summary>
    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Impuesto))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Empresa))]    
    [DataContract(IsReference = true)]
    public class ImpuestoEmpresa: IObjectWithChangeTracker,INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    { 
    
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field, so code written against the shared entity interfaces
        /// can read the key without knowing its property name. The empty private setter lets the
        /// serializer handle the member, and any incoming value is ignored.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDImpuestoEmpresa;
            }
            private set { }
        }
        /// <summary>
        /// Gives the key property name without an instance. It must stay equal to IDPropertyName
        /// and to the real key property name if either is renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDImpuestoEmpresa";
            }
        }
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDImpuestoEmpresa";
            }
            private set { }
        }
        /// <summary>
        /// True because the key is the single property IDImpuestoEmpresa, not a combination of
        /// columns.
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
        /// Primary key. Unlike the foreign keys, it records no original value, because a tracked
        /// non-new entity is not allowed to change it.
        /// </summary>
        [DataMember]
        public long IDImpuestoEmpresa
        {
            get
            {
                return _iDImpuestoEmpresa;
            }
            set
            {
                if (_iDImpuestoEmpresa != value)
                {
                    // Once tracking is on, the key may change only while the state is Added. For
                    // example, a new entity can receive its generated key, but a loaded and
                    // tracked one cannot be re-keyed. With tracking off, any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDImpuestoEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDImpuestoEmpresa = value;
                    OnPropertyChanged("IDImpuestoEmpresa");
                }
            }
        }
        private long _iDImpuestoEmpresa;
        /// <summary>
        /// Foreign key to Impuesto. The old value is recorded before the field changes. Outside
        /// deserialization, a loaded Impuesto whose IDImpuesto no longer matches is dropped, so the
        /// reference and the key do not point at different rows. For example, with
        /// Impuesto.IDImpuesto = 5, setting 7 first sets Impuesto to null, whose fixup removes this
        /// from that Impuesto's collection, and then stores 7.
        /// </summary>
        [DataMember]
        public long IDImpuesto
        {
            get
            {
                return _iDImpuesto;
            }
            set
            {
                if (_iDImpuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuesto", _iDImpuesto);
                    // While deserializing, the reference may not be assigned yet or may be
                    // assigned in any order, so the mismatch check is skipped to avoid dropping a
                    // reference the serializer is still restoring.
                    if (!IsDeserializing)
                    {
                        if (Impuesto != null && Impuesto.IDImpuesto != value)
                        {
                            Impuesto = null;
                        }
                    }
                    _iDImpuesto = value;
                    OnPropertyChanged("IDImpuesto");
                }
            }
        }
        private long _iDImpuesto;
        /// <summary>
        /// Foreign key to Empresa. It follows the same steps as IDImpuesto: record the old value,
        /// drop a non-matching Empresa outside deserialization, store the value and mark the entity
        /// changed.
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
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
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
        /// Foreign key to Moneda, handled like IDImpuesto. A loaded Moneda whose IDMoneda differs
        /// from the new value is detached first.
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
        /// Foreign key to CuentaContable, handled like IDImpuesto. A loaded CuentaContable whose
        /// IDCuentaContable differs from the new value is detached first.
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
        /// Audit values are plain tracked scalars. The modification pair is nullable so a row never
        /// changed can leave them empty, while the creation pair is required.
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
        /// Dato1 to Dato6 are spare values, three nullable doubles and three strings, each tracked
        /// the same way. The != test on the strings compares their contents, so assigning an equal
        /// string records nothing.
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Navigation to CuentaContable. When ChangeTracker.ManualPropertySet is true, only the
        /// field is stored, with no fixup, no event and no previous value kept. Otherwise
        /// FixupCuentaContable updates both sides and the key, and then PropertyChanged is raised
        /// without touching the tracker state. The key setter called from the fixup is what marks
        /// the entity Modified.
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
                    // Under a manual set the previous value is not needed, since no fixup will run
                    // to unlink it.
                    CuentaContable previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaContable;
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
        /// Navigation to Empresa, with the same ManualPropertySet handling as CuentaContable.
        /// FixupEmpresa keeps Empresa.ImpuestosEmpresa and IDEmpresa in step.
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
                    Empresa previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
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
        /// Navigation to Impuesto, with the same ManualPropertySet handling as CuentaContable.
        /// FixupImpuesto keeps Impuesto.ImpuestosEmpresa and IDImpuesto in step.
        /// </summary>
        [DataMember]
        public Impuesto Impuesto
        {
            get
            {
                return _impuesto;
            }
            set
            {
                if (!ReferenceEquals(_impuesto, value))
                {
                    Impuesto previousValue = ChangeTracker.ManualPropertySet ? null : _impuesto;
                    _impuesto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImpuesto(previousValue);
                        OnNavigationPropertyChanged("Impuesto");
                    }
                }
            }
        }
        private Impuesto _impuesto;
        /// <summary>
        /// Navigation to Moneda, with the same ManualPropertySet handling as CuentaContable.
        /// FixupMoneda keeps Moneda.ImpuestosEmpresa and IDMoneda in step.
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
                    Moneda previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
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
    
        /// <summary>
        /// Called by every scalar setter. A change moves any state other than Added or Deleted to
        /// Modified, so a new entity still inserts and a deleted one still deletes. For example,
        /// editing Dato4 on an Added entity leaves it Added. The event is raised after the state is
        /// updated.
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
        /// Raises the event only. Replacing a reference does not change the tracker state by
        /// itself, and the state changes only through the foreign-key setter the fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so subscribers must hold the entity as
        /// INotifyPropertyChanged to attach. Handlers are stored in the private _propertyChanged
        /// event that both raise methods invoke.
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
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// Created lazily on first read with HandleObjectStateChanging attached. Any setter that
        /// consults ChangeTracker therefore brings a tracker into existence. The setter moves the
        /// handler from the old tracker to the new one so only the current tracker can trigger
        /// reference clearing. Assigning null leaves no tracker until the next read, which creates
        /// a fresh one.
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
    
        /// <summary>
        /// Runs before the tracker enters Deleted. It clears all four references, so this entity
        /// leaves the ImpuestosEmpresa collections of its related entities, while its foreign-key
        /// values stay unchanged.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// When attached to another object's ObjectStateChanging event, this marks this entity
        /// deleted as soon as that object reports a move to Deleted. Other new states are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. The foreign-key
        /// setters and all four fixups check it, so members set in serializer order do not clear
        /// references or rewrite collections mid-load.
        /// </summary>
        private bool _isDeserializing;
        
        protected bool IsDeserializing
        {	
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        /// <summary>
        /// The serializer calls this before setting any member, so every setter it calls sees the
        /// flag already raised.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        /// <summary>
        /// Runs after all members are set. It lowers the flag first and then enables tracking, so
        /// later edits go through the full fixup path and are recorded as changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Each assignment goes through its navigation setter, so each runs its fixup and, with
        /// tracking on, records the previous reference. Foreign-key values are kept because the
        /// fixups copy a key only from a non-null reference.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentaContable = null;
            Empresa = null;
            Impuesto = null;
            Moneda = null;
        }

        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Keeps both ends in step after CuentaContable changes, and does nothing while
        /// deserializing. It removes this from the previous account's collection, adds it to the
        /// new one if absent, and copies the account's IDCuentaContable into the foreign key. The
        /// Contains checks stop duplicates when the other side has already linked this entity.
        /// </summary>
        private void FixupCuentaContable(CuentaContable previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ImpuestosEmpresa.Contains(this))
            {
                previousValue.ImpuestosEmpresa.Remove(this);
            }
            if (CuentaContable != null)
            {
                if (!CuentaContable.ImpuestosEmpresa.Contains(this))
                {
                    CuentaContable.ImpuestosEmpresa.Add(this);
                }
                if (IDCuentaContable != CuentaContable.IDCuentaContable)
                {
                    IDCuentaContable = CuentaContable.IDCuentaContable;
                }
            }
            // With tracking on, returning to the recorded original reference removes the entry
            // instead of logging another change. For example, changing A to B records A, and
            // changing B back to A finds A recorded and removes it. The comparison is by
            // reference, because OriginalValues holds objects. The new account is also started
            // tracking so its own later edits are recorded.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable")
                    && (ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable))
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
        /// Same steps as FixupCuentaContable, applied to Empresa: unlink from the previous Empresa,
        /// link to the new one, and copy IDEmpresa.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ImpuestosEmpresa.Contains(this))
            {
                previousValue.ImpuestosEmpresa.Remove(this);
            }
            if (Empresa != null)
            {
                if (!Empresa.ImpuestosEmpresa.Contains(this))
                {
                    Empresa.ImpuestosEmpresa.Add(this);
                }
                if (IDEmpresa != Empresa.IDEmpresa)
                {
                    IDEmpresa = Empresa.IDEmpresa;
                }
            }
            // With tracking on, the original-value entry is handled as for CuentaContable: removed
            // when the current Empresa equals the recorded original, otherwise the previous one is
            // recorded. The new Empresa is started tracking if needed.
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
        /// Same steps as FixupCuentaContable, applied to Impuesto. Copying IDImpuesto here goes
        /// through its setter, which finds the reference already matching and so leaves it in
        /// place.
        /// </summary>
        private void FixupImpuesto(Impuesto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ImpuestosEmpresa.Contains(this))
            {
                previousValue.ImpuestosEmpresa.Remove(this);
            }
            if (Impuesto != null)
            {
                if (!Impuesto.ImpuestosEmpresa.Contains(this))
                {
                    Impuesto.ImpuestosEmpresa.Add(this);
                }
                if (IDImpuesto != Impuesto.IDImpuesto)
                {
                    IDImpuesto = Impuesto.IDImpuesto;
                }
            }
            // Original-value handling as in FixupCuentaContable, using the "Impuesto" key. A newly
            // attached Impuesto that is not yet tracking is started.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Impuesto")
                    && (ChangeTracker.OriginalValues["Impuesto"] == Impuesto))
                {
                    ChangeTracker.OriginalValues.Remove("Impuesto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Impuesto", previousValue);
                }
                if (Impuesto != null && !Impuesto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Impuesto.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupCuentaContable, applied to Moneda: unlink from the previous Moneda,
        /// link to the new one, and copy IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ImpuestosEmpresa.Contains(this))
            {
                previousValue.ImpuestosEmpresa.Remove(this);
            }
            if (Moneda != null)
            {
                if (!Moneda.ImpuestosEmpresa.Contains(this))
                {
                    Moneda.ImpuestosEmpresa.Add(this);
                }
                if (IDMoneda != Moneda.IDMoneda)
                {
                    IDMoneda = Moneda.IDMoneda;
                }
            }
            // Original-value handling as in FixupCuentaContable, using the "Moneda" key. A newly
            // attached Moneda that is not yet tracking is started.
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

        #region Methods


        /// <summary>
        /// Entities with a key above zero hash by their key, so two instances of the same row land
        /// in the same bucket. Entities with ID 0 or below fall back to the default object hash. In
        /// the default unchecked context the cast keeps the low 32 bits, so for example an ID of
        /// 4294967301 hashes to 5.
        /// </summary>
        public override int GetHashCode()
        {
            if(this.ID > 0)
            {
                return (int)this.ID;
            } 

            return base.GetHashCode();                 
        }

        /// <summary>
        /// Checks the four required references in the order Impuesto, Moneda, Empresa,
        /// CuentaContable. It throws InvalidPropertyValueException naming the first one for which
        /// IDsHelper.ReferenceNulleableID gives no value, and the rest are not checked after that.
        /// Scalar fields are not validated here.
        /// </summary>
        public void Validate()
        {

            // NonNullable Columns
    
            if (!IDsHelper.ReferenceNulleableID(this, x => x.Impuesto).HasValue)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Impuesto");
            if (!IDsHelper.ReferenceNulleableID(this, x => x.Moneda).HasValue)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Moneda");
            if (!IDsHelper.ReferenceNulleableID(this, x => x.Empresa).HasValue)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Empresa");
            if (!IDsHelper.ReferenceNulleableID(this, x => x.CuentaContable).HasValue)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CuentaContable");
    
    
        }


        #endregion


        /// <summary>
        /// Returns a list holding a single UniqueConstraint built over the Impuesto, Moneda and
        /// Empresa references, with null as its first argument. CuentaContable is not part of that
        /// key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> listKeys = new List<UniqueConstraint>();
            listKeys.Add(new UniqueConstraint<ImpuestoEmpresa>(null, x => x.Impuesto, x => x.Moneda, x => x.Empresa));
            return listKeys;
        }

        /// <summary>
        /// Delegates equality to the IsEntityEqual extension method, which is paired with the
        /// key-based GetHashCode above.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }

    #endregion
}
