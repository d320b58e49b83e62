/*
 * Holds a self-tracking record keyed by IDRecalculoComision, with a FechaDesde/FechaHasta pair,
 * optional foreign keys to Sucursal, Usuario and TipoEmpleado, audit fields, six Dato values and a
 * collection of Factura children. Every scalar setter hands the old value to ChangeTracker and
 * raises PropertyChanged, which also moves an object that is neither Added nor Deleted to
 * Modified. Assigning a navigation property runs a Fixup method that copies the related key into
 * the matching foreign key, records the previous reference and keeps delete subscriptions in step.
 * Changes to Facturas go through FixupFacturas, which points each Factura back at this object.
 * While deserializing, these fixups are held back until OnDeserializedMethod turns tracking on.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TipoEmpleado))]
    [KnownType(typeof(Usuario))]
    public class RecalculoComision : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Identifier for this object, which is unique among all instances.
        /// </summary>
        [DataMember]
        public long ID
        {
            // Reads the same backing field as IDRecalculoComision, and the setter below throws the
            // value away, so ID can only change through IDRecalculoComision and its key guard.
            get { return _iDRecalculoComision; }
            private set { }
        }

        /// <summary>
        /// Static identifier for this type of object, which is shared among all instances.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            // Matches the name of the key property IDRecalculoComision, so code that looks the key
            // up by name finds that property.
            get { return "IDRecalculoComision"; }
        }

        /// <summary>
        /// Static identifier for this type of object, which is shared among all instances.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDRecalculoComision"; }
            private set { }
        }

        /// <summary>
        /// Shared by ID and IDRecalculoComision, so both always report the same number.
        /// </summary>
        private long _iDRecalculoComision;

        /// <summary>
        /// Sets whether this object has a single primary ID, or if multiple properties comprise a compound key, which is shared among all instances.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            // True because the key is the single IDRecalculoComision property, not a compound key.
            get { return true; }
        }

        /// <summary>
        /// Sets whether this object has a single primary ID, or if multiple properties comprise a compound key.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public long IDRecalculoComision
        {
            get
            {
                return _iDRecalculoComision;
            }
            set
            {
                if (_iDRecalculoComision != value)
                {
                    // The key may change only while tracking is off or the object is still Added.
                    // For example, a tracked object in state Modified that holds 10 throws here
                    // when set to 11. An Added one accepts the new value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDRecalculoComision' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDRecalculoComision = value;
                    OnPropertyChanged("IDRecalculoComision");
                }
            }
        }
    
        /// <summary>
        /// Nullable foreign key, which FixupSucursal fills from Sucursal.IDSucursal or clears when
        /// Sucursal is set to null.
        /// </summary>
        private Nullable<long> _iDSucursal;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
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
                    // The old value is handed over before anything else changes, so the tracker
                    // gets it even when the steps below re-enter this setter.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
                        // A loaded Sucursal with a different key is dropped so the reference and
                        // the key cannot disagree. Trace: Sucursal has IDSucursal 5 and 7 is
                        // assigned here. Sucursal = null runs FixupSucursal, which re-enters this
                        // setter with null. Then this outer call stores 7. The check is skipped
                        // during deserialization, when keys and references arrive in any order.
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
    
        /// <summary>
        /// Foreign key to Usuario. FixupUsuario copies Usuario.IDUsuario into it, so the two names
        /// must stay paired.
        /// </summary>
        private Nullable<long> _iDUsuarioVendedor;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<long> IDUsuarioVendedor
        {
            get
            {
                return _iDUsuarioVendedor;
            }
            set
            {
                if (_iDUsuarioVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioVendedor", _iDUsuarioVendedor);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDSucursal: a Usuario whose IDUsuario differs from the new
                        // key is detached, which also clears its delete subscription through
                        // FixupUsuario.
                        if (Usuario != null && Usuario.IDUsuario != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsuarioVendedor = value;
                    OnPropertyChanged("IDUsuarioVendedor");
                }
            }
        }
    
        /// <summary>
        /// Foreign key to TipoEmpleado, kept in step by FixupTipoEmpleado.
        /// </summary>
        private Nullable<long> _iDTipoEmpleado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoEmpleado
        {
            get
            {
                return _iDTipoEmpleado;
            }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    if (!IsDeserializing)
                    {
                        // Detaching a mismatched TipoEmpleado also removes this object from that
                        // TipoEmpleado's Recalculo_Comision collection through FixupTipoEmpleado.
                        if (TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value)
                        {
                            TipoEmpleado = null;
                        }
                    }
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
    
        /// <summary>
        /// Start of the date range and the first part of ToString. Like FechaHasta, the setter
        /// compares values, so assigning an equal DateTime raises no notification.
        /// </summary>
        private System.DateTime _fechaDesde;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.DateTime FechaDesde
        {
            get
            {
                return _fechaDesde;
            }
            set
            {
                if (_fechaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDesde", _fechaDesde);
                    _fechaDesde = value;
                    OnPropertyChanged("FechaDesde");
                }
            }
        }
    
        private System.DateTime _fechaHasta;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.DateTime FechaHasta
        {
            get
            {
                return _fechaHasta;
            }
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
    
        /// <summary>
        /// The creation audit fields are non-nullable, so a new object holds 0 and
        /// DateTime.MinValue until they are set. The modification pair below is nullable and starts
        /// as null.
        /// </summary>
        private long _usrCreacion;

        /// <summary>
        /// No Metadata Documentation available.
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
    
        private System.DateTime _fechaCreacion;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
    
        /// <summary>
        /// Nullable because an object that has never been modified has no modifying user.
        /// </summary>
        private Nullable<long> _usrModificacion;

        /// <summary>
        /// No Metadata Documentation available.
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
    
        private Nullable<System.DateTime> _fechaModificacion;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
    
        private byte[] _rowVersion;

        /// <summary>
        /// No Metadata Documentation available.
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
    
        /// <summary>
        /// Nullable numeric slot that this class only stores and tracks. Nothing here reads it.
        /// </summary>
        private Nullable<double> _dato1;

        /// <summary>
        /// No Metadata Documentation available.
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
    
        private Nullable<double> _dato2;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
    
        private Nullable<double> _dato3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
    
        /// <summary>
        /// Strings compare by content with !=, so assigning an equal string raises no notification
        /// and records nothing.
        /// </summary>
        private string _dato4;

        /// <summary>
        /// No Metadata Documentation available.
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
    
        private string _dato5;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
    
        private string _dato6;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Child collection for the one-to-many link from this object to Factura. Every item is
        /// wired for cascade delete from this object's tracker.
        /// </summary>
        private TrackableCollection<Factura> _facturas;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> Facturas
        {
            get
            {
                // Created on first read and hooked to FixupFacturas at once, so additions made
                // through the getter are always fixed up.
                if (_facturas == null)
                {
                    _facturas = new TrackableCollection<Factura>();
                    _facturas.CollectionChanged += FixupFacturas;
                }
                return _facturas;
            }
            set
            {
                if (!ReferenceEquals(_facturas, value))
                {
                    // Swapping the whole collection is allowed only while tracking is off or
                    // during a manual property set. Otherwise per-item add and remove records
                    // would be bypassed.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Handlers are moved from the old collection to the new one. If they stayed,
                    // items of a discarded collection would still be marked deleted along with
                    // this object.
                    if (_facturas != null)
                    {
                        _facturas.CollectionChanged -= FixupFacturas;
                        foreach (Factura item in _facturas)
                        {
                            Factura item1 = item;
                            ChangeTracker.ObjectStateChanging -= item1.HandleCascadeDelete;
                        }
                    }
                    _facturas = value;
                    if (_facturas != null)
                    {
                        _facturas.CollectionChanged += FixupFacturas;
                        foreach (Factura item in _facturas)
                        {
                            Factura item1 = item;
                            ChangeTracker.ObjectStateChanging += item1.HandleCascadeDelete;
                        }
                    }
                    // During a manual property set, no change notification is raised.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Facturas");
                }
            }
        }
    
        private Sucursal _sucursal;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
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
                    // During a manual property set, the previous value is not kept and
                    // FixupSucursal is skipped, so only the field is written.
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
    
        private TipoEmpleado _tipoEmpleado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get
            {
                return _tipoEmpleado;
            }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    // Same pattern as Sucursal, but the fixup also updates
                    // TipoEmpleado.Recalculo_Comision on both the old and the new side.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleado;
                    _tipoEmpleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
    
        private Usuario _usuario;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Usuario Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    // Same pattern as Sucursal. FixupUsuario updates IDUsuarioVendedor and the
                    // cascade-delete subscription.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario");
                    }
                }
            }
        }
        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Used by scalar setters only. Unchanged becomes Modified, while Added and Deleted keep
        /// their state, so a new object stays an insert and a removed one stays a delete.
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
        /// Navigation changes notify listeners without touching State. Their effect on the record
        /// comes from the foreign key setters that the fixups call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Exposed only through the interface, so subscribers must cast to INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily and subscribed to its own state changes, so even an untouched
                // object reacts when it is first marked deleted.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the deletion handler from the old tracker to the new one. A null tracker
                // is allowed here, but the getter then replaces it with a fresh one on the next
                // read.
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
    
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
             // On deletion, all links are cut so this object no longer sits in related collections
             // or holds their keys.
             if (e.NewState == ObjectState.Deleted)
             {
                 ClearNavigationProperties();
             }
        }
    
        /// <summary>
        /// Subscribed on the trackers of Sucursal, Usuario and this object's owner, if any. When
        /// one of those moves to Deleted, this object is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion
     
        #region Deserialization Methods
    
        /// <summary>
        /// Indicates if this object is currently being deserialized
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before members are read. The foreign key setters and the fixups check this
            // flag so that partially read references do not overwrite keys.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on only after all members are in place, so loading values is
            // not recorded as changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Setting each reference to null runs its fixup, which clears the matching foreign key and
        /// the cascade subscriptions.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Facturas.Clear();
            Sucursal = null;
            TipoEmpleado = null;
            Usuario = null;
        }
    
        private void FixupSucursal(Sucursal previousValue, bool skipKeys = false)
        {
            // The subscriptions are updated before the deserialization check, so a deserialized
            // Sucursal still cascades deletes to this object.
            if (previousValue != null)
            {
                previousValue.ChangeTracker.ObjectStateChanging -= HandleCascadeDelete;
            }
    
            if (Sucursal != null)
            {
                Sucursal.ChangeTracker.ObjectStateChanging += HandleCascadeDelete;
            }
    
            if (IsDeserializing)
            {
                return;
            }
    
            // With skipKeys true, setting Sucursal to null keeps IDSucursal. For example, a key of
            // 5 loaded without its Sucursal stays 5.
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursal = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the originally recorded Sucursal drops the record as if nothing
                // changed. For example, A becomes B, which records A, and then B becomes A, which
                // removes the entry. Any other change records the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // A Sucursal that is not being tracked has tracking started on it, so its later
                // changes are recorded too.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Unlike Sucursal and Usuario, TipoEmpleado does not cascade deletes here. The method
        /// returns first thing while deserializing, so nothing is wired then.
        /// </summary>
        private void FixupTipoEmpleado(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Keeps the inverse collection consistent. This object leaves the old TipoEmpleado's
            // Recalculo_Comision and is added once to the new one. The Contains checks stop
            // duplicates when both sides fix each other up.
            if (previousValue != null && previousValue.Recalculo_Comision.Contains(this))
            {
                previousValue.Recalculo_Comision.Remove(this);
            }
    
            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.Recalculo_Comision.Contains(this))
                {
                    TipoEmpleado.Recalculo_Comision.Add(this);
                }
    
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else if (!skipKeys)
            {
                IDTipoEmpleado = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupSucursal, but the key copied is Usuario.IDUsuario into
        /// IDUsuarioVendedor.
        /// </summary>
        private void FixupUsuario(Usuario previousValue, bool skipKeys = false)
        {
            if (previousValue != null)
            {
                previousValue.ChangeTracker.ObjectStateChanging -= HandleCascadeDelete;
            }
    
            if (Usuario != null)
            {
                Usuario.ChangeTracker.ObjectStateChanging += HandleCascadeDelete;
            }
    
            if (IsDeserializing)
            {
                return;
            }
    
            if (Usuario != null)
            {
                IDUsuarioVendedor = Usuario.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioVendedor = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && ChangeTracker.OriginalValues["Usuario"] == Usuario)
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs for every change to Facturas outside deserialization and makes each Factura agree
        /// with the collection it is in.
        /// </summary>
        private void FixupFacturas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    // Setting the back-reference lets Factura fix up its own key. When tracking is
                    // on, the item is tracked as well and the addition is recorded under
                    // "Facturas".
                    item.RecalculoComision = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Facturas", item);
                    }
                    // This is the principal end in an association that performs cascade deletes.
                    // Update the event listener to refer to the new dependent.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    // The back-reference is cleared only if the item still points here. An item
                    // already moved to another owner keeps its new owner.
                    if (ReferenceEquals(item.RecalculoComision, this))
                    {
                        item.RecalculoComision = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                    // This is the principal end in an association that performs cascade deletes.
                    // Update the event listener to refer to the new dependent.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns a new empty list on each call, so no unique constraints are declared for this
        /// type.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties() { return new List<UniqueConstraint>(); }
        public void Validate() { }

        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual, so it depends on that shared
        /// rule and not on object identity.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        /// <summary>
        /// Joins FechaDesde and IDSucursal with a space. A null IDSucursal leaves only the date
        /// followed by a trailing space.
        /// </summary>
        public override string ToString()
        {
            return FechaDesde + " " + IDSucursal;
        }
        /// <summary>
        /// For example, an object with ID 42 hashes to 42. With ID 0, before it is saved, it uses
        /// the reference-based default. The cast to int keeps only the low 32 bits of ID.
        /// </summary>
        public override int GetHashCode()
        {
            // Si ya esta persistido el Id en la base, devolvemos ese Id ya que le va a dar mejor performance.
            // En caso contrario, utilizamos la implementación por defecto del Equals.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
    }
}
