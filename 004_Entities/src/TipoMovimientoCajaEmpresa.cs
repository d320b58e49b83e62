/*
 * Holds one record that ties four related entities together by their IDs, along with audit fields,
 * six free data slots and a row version, and keeps itself ready for change tracking across
 * serialization. Scalar setters report each real change to the ChangeTracker and mark the entity
 * Modified. Navigation setters keep the reference, its foreign-key ID and the related entity's
 * inverse collection in step through the Fixup methods. A flag set during deserialization holds
 * back that syncing until the object graph is complete. Validate requires all four references, and
 * GetUniqueKeyProperties declares three of them as a combined unique key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TipoMovimientoCaja))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(CuentaContable))]
    public partial class TipoMovimientoCajaEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key field. The private setter discards what it is given, so writes
        /// must go through IDTipoMovimientoCajaEmpresa, whose setter enforces the key rules.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoMovimientoCajaEmpresa; }    
            private set { }
        }
    
        /// <summary>
        /// Static copy of IDPropertyName, so the key column name can be read without an instance.
        /// It must stay equal to the instance value.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTipoMovimientoCajaEmpresa"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoMovimientoCajaEmpresa"; }
            private set { }
        }
    
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
    
        /// <summary>
        /// True because the key is the single column IDTipoMovimientoCajaEmpresa.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
    
        [DataMember]
        public long IDTipoMovimientoCajaEmpresa
        {
            get
            {
                return _iDTipoMovimientoCajaEmpresa;
            }
            set
            {
                // Assigning the value the field already holds does nothing, so it raises no error,
                // records nothing and raises no event.
                if (_iDTipoMovimientoCajaEmpresa != value)
                {
                    // The key may change only while tracking is off or the entity is Added. For
                    // example, setting 10 on a tracked Unchanged entity that holds 3 throws; on a
                    // new Added entity it is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoMovimientoCajaEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoMovimientoCajaEmpresa = value;
                    OnPropertyChanged("IDTipoMovimientoCajaEmpresa");
                }
            }
        }
        private long _iDTipoMovimientoCajaEmpresa;
    
        [DataMember]
        public long IDTipoMovimientoCaja
        {
            get
            {
                return _iDTipoMovimientoCaja;
            }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    // The old ID is recorded before anything else changes, so the tracker sees the
                    // value as it was before this assignment.
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoCaja", _iDTipoMovimientoCaja);
                    // During deserialization the reference and the ID arrive separately, so they
                    // are not reconciled here. OnDeserializedMethod clears the flag afterwards.
                    if (!IsDeserializing)
                    {
                        // A loaded reference whose ID differs from the new value is dropped. Its
                        // Fixup runs with the old object as previousValue and removes this entity
                        // from that object's collection. Example: the reference has ID 5 and 7 is
                        // assigned, so the reference becomes null and then the field becomes 7.
                        if (TipoMovimientoCaja != null && TipoMovimientoCaja.IDTipoMovimientoCaja != value)
                        {
                            TipoMovimientoCaja = null;
                        }
                    }
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
                }
            }
        }
        private long _iDTipoMovimientoCaja;
    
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
                    // Same pattern as IDTipoMovimientoCaja: record the old value, drop a
                    // mismatching Empresa reference unless deserializing, then store and notify.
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
                    // Same pattern as IDTipoMovimientoCaja, applied to the Moneda reference.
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
                    // Same pattern as IDTipoMovimientoCaja, applied to the CuentaContable
                    // reference.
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
                    // Audit fields have no related reference, so their setters only record, store
                    // and notify.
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
    
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Nullable comparison: null against 0.0 counts as a change, and null against null
                // does not.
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
                // String inequality compares characters, so assigning an equal string in a new
                // instance is not a change.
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
                // Arrays are compared by reference, so a new array with identical bytes still
                // counts as a change and is recorded.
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
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                // Reference identity, not Equals, decides whether anything happens. A different
                // instance representing the same row still triggers fixup.
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    var previousValue = _cuentaContable;
                    _cuentaContable = value;
                    // When ManualPropertySet is on, only the field is replaced. The ID, the
                    // inverse collections and the tracker are left alone, and no event is raised.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs after the field is assigned, so inside it CuentaContable
                        // already returns the new value while previousValue holds the old one.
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
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Same sequence as CuentaContable: swap the field, then sync the
                        // collections and IDEmpresa, then notify.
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
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Same sequence as CuentaContable, using the Moneda collection and
                        // IDMoneda.
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;
    
        [DataMember]
        public TipoMovimientoCaja TipoMovimientoCaja
        {
            get { return _tipoMovimientoCaja; }
            set
            {
                if (!ReferenceEquals(_tipoMovimientoCaja, value))
                {
                    var previousValue = _tipoMovimientoCaja;
                    _tipoMovimientoCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Same sequence as CuentaContable, using the TipoMovimientoCaja collection
                        // and IDTipoMovimientoCaja.
                        FixupTipoMovimientoCaja(previousValue);
                        OnNavigationPropertyChanged("TipoMovimientoCaja");
                    }
                }
            }
        }
        private TipoMovimientoCaja _tipoMovimientoCaja;

        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Explicit implementation, so handlers can subscribe only through an
        /// INotifyPropertyChanged reference. Both add and remove go to the private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves Unchanged to Modified. Added and Deleted are kept, so a new
            // entity is still inserted and a deleted one still removed.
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
        /// Navigation changes notify without touching the state. A reference change that alters the
        /// ID has already marked the entity Modified through the ID setter, while one that keeps
        /// the same ID leaves the state as it was.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    
        #region ChangeTracking
        
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and subscribed at once, so deletion
                // handling works even if none was ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the old tracker before attaching the new one leaves only the
                // current tracker able to trigger HandleObjectStateChanging.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On deletion every reference is set to null. Each one's Fixup then removes this
            // entity from the related collection, but the scalar foreign-key IDs keep their
            // values.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the state of the principal changes.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move of the principal to Deleted cascades. Other state changes of the
            // principal leave this entity as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        
        #region Association Fixup

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // DataContract calls this before any member is set. While the flag is true, ID setters
            // keep their references and Fixup methods skip all collection and tracker work.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once every member is set, syncing resumes and tracking is switched on. Later edits
            // are then recorded, and the key becomes fixed unless the state is Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through the full setter, so fixup and notification happen once
            // per reference, in this order.
            CuentaContable = null;
            Empresa = null;
            Moneda = null;
            TipoMovimientoCaja = null;
        }

        private void FixupCuentaContable(CuentaContable previousValue)
        {
            // While deserializing, Fixup does nothing at all: no collection changes, no ID copy
            // and no original-value record.
            if (IsDeserializing)
            {
            }
            else
            {
                // Contains is checked first so the related collection is never asked to remove an
                // entity it does not hold.
                if (previousValue != null && previousValue.TiposMovimientoCajaEmpresa.Contains(this))
                {
                    previousValue.TiposMovimientoCajaEmpresa.Remove(this);
                }
    
                if (CuentaContable != null)
                {
                    // The Contains guard prevents a duplicate when the collection side has already
                    // added this entity.
                    if (!CuentaContable.TiposMovimientoCajaEmpresa.Contains(this))
                    {
                        CuentaContable.TiposMovimientoCajaEmpresa.Add(this);
                    }            
                    // The ID setter sees a value matching the current reference, so it does not
                    // null the reference again. It records the ID change and marks the entity
                    // Modified if the ID differs.
                    IDCuentaContable = CuentaContable.IDCuentaContable;    
                }    
    
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // Switching back to the reference stored as the original value deletes the
                    // record, so the change undoes itself. Otherwise previousValue is recorded.
                    // Example: original A, set B (A recorded), set A again (record removed).
                    if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable") && ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable)
                    {
                        ChangeTracker.OriginalValues.Remove("CuentaContable");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                    }
                    // A related entity attached while not tracking is switched to tracking, so
                    // changes made through it are recorded too.
                    if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled)
                    {
                        CuentaContable.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCuentaContable, applied to Empresa.TiposMovimientoCajaEmpresa and
        /// IDEmpresa.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.TiposMovimientoCajaEmpresa.Contains(this))
                {
                    previousValue.TiposMovimientoCajaEmpresa.Remove(this);
                }
    
                if (Empresa != null)
                {
                    if (!Empresa.TiposMovimientoCajaEmpresa.Contains(this))
                    {
                        Empresa.TiposMovimientoCajaEmpresa.Add(this);
                    }            
                    IDEmpresa = Empresa.IDEmpresa;    
                }    
    
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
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
        }

        /// <summary>
        /// Same steps as FixupCuentaContable, but the inverse collection here is named
        /// TiposMovimientosCajaEmpresa and the ID copied is IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.TiposMovimientosCajaEmpresa.Contains(this))
                {
                    previousValue.TiposMovimientosCajaEmpresa.Remove(this);
                }
    
                if (Moneda != null)
                {
                    if (!Moneda.TiposMovimientosCajaEmpresa.Contains(this))
                    {
                        Moneda.TiposMovimientosCajaEmpresa.Add(this);
                    }            
                    IDMoneda = Moneda.IDMoneda;    
                }    
    
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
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
        }

        /// <summary>
        /// Same steps as FixupCuentaContable, using TiposMovimientosCajaEmpresa and copying
        /// IDTipoMovimientoCaja.
        /// </summary>
        private void FixupTipoMovimientoCaja(TipoMovimientoCaja previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.TiposMovimientosCajaEmpresa.Contains(this))
                {
                    previousValue.TiposMovimientosCajaEmpresa.Remove(this);
                }
    
                if (TipoMovimientoCaja != null)
                {
                    if (!TipoMovimientoCaja.TiposMovimientosCajaEmpresa.Contains(this))
                    {
                        TipoMovimientoCaja.TiposMovimientosCajaEmpresa.Add(this);
                    }            
                    IDTipoMovimientoCaja = TipoMovimientoCaja.IDTipoMovimientoCaja;    
                }    
    
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoCaja") && ChangeTracker.OriginalValues["TipoMovimientoCaja"] == TipoMovimientoCaja)
                    {
                        ChangeTracker.OriginalValues.Remove("TipoMovimientoCaja");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("TipoMovimientoCaja", previousValue);
                    }
                    if (TipoMovimientoCaja != null && !TipoMovimientoCaja.ChangeTracker.ChangeTrackingEnabled)
                    {
                        TipoMovimientoCaja.StartTracking();
                    }
                }
            }
        }

        #endregion

        #region Validation

        /// <summary> 
        /// Checks for any errors at the entity's properties level. 
        /// It checks for any all Property-Validations. 
        /// </summary> 
        public void Validate()
        {
            // Checks run in this order and the first reference without an ID throws, so only one
            // invalid property is reported per call.
            if (!IDsHelper.ReferenceNulleableID<TipoMovimientoCajaEmpresa, TipoMovimientoCaja>(this, x => x.TipoMovimientoCaja).HasValue)
            {
                throw new InvalidPropertyValueException(this, "TipoMovimientoCaja");
            }
            
            // The check is made through IDsHelper on the reference expression rather than by
            // reading IDMoneda directly.
            if (!IDsHelper.ReferenceNulleableID<TipoMovimientoCajaEmpresa, Moneda>(this, x => x.Moneda).HasValue)
            {
                throw new InvalidPropertyValueException(this, "Moneda");
            }
            
            if (!IDsHelper.ReferenceNulleableID<TipoMovimientoCajaEmpresa, Empresa>(this, x => x.Empresa).HasValue)
            {
                throw new InvalidPropertyValueException(this, "Empresa");
            }
            
            // CuentaContable is required here even though it is not part of the unique key below.
            if (!IDsHelper.ReferenceNulleableID<TipoMovimientoCajaEmpresa, CuentaContable>(this, x => x.CuentaContable).HasValue)
            {
                throw new InvalidPropertyValueException(this, "CuentaContable");
            }
        }



        /// <summary>
        /// Returns a single constraint combining the TipoMovimientoCaja, Moneda and Empresa
        /// references. Two records may share all three only if they differ in none of them, and
        /// CuentaContable plays no part.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()
            {
                new UniqueConstraint<TipoMovimientoCajaEmpresa>(null, 
                    x => x.TipoMovimientoCaja, 
                    x => x.Moneda, 
                    x => x.Empresa
                    )
            };
        }

        #endregion

        #region Equality

        public override bool Equals(object o)
        {
            // Equality is decided entirely by STEntityExtensions.IsEntityEqual. GetHashCode below
            // should stay consistent with it.
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public override int GetHashCode()
        {
            // A saved entity hashes by its key. For example, ID 42 gives 42. An entity with ID 0
            // or below uses the per-instance hash from object, so two unsaved instances hash
            // differently.
            if (ID > 0)
            {
                return (int)ID;
            }
            return base.GetHashCode();
        }

        #endregion
    }
}
