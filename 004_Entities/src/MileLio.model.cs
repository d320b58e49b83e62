/*
 * A self-tracking entity for an external-system record, serialized with DataContract attributes.
 * Every scalar setter stores the old value in ObjectChangeTracker and raises OnPropertyChanged,
 * which moves an unchanged object to Modified. The foreign keys IDEmpresa and IDImagen are kept in
 * step with the Empresa and Imagen references, and the two collections are kept in step with each
 * item's back-reference, through the Fixup methods. While deserializing, those fixups are skipped,
 * and tracking is switched on once deserialization ends. Moving to Deleted clears every link,
 * Validate requires a non-empty trimmed Nombre, and equality and hashing go by the key.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;

    #region SistemaExterno
    /// <summary>
    /// IsReference=true makes the DataContract serializer keep object identity, so the cyclic graph
    /// this entity forms with Empresa, Imagen and the collection items serializes without
    /// duplicating or looping. The KnownType attributes let the serializer handle those related
    /// types.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Empresa))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Imagen))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MapeoCodigosSistema))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CuentaCliente))]
    public class SistemaExterno : MileLio.Commons.Interfaces.ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Read-only alias of the key. The empty private setter throws away any assigned value,
        /// including one written during deserialization, so ID always returns _iDSistemaExterno,
        /// which changes only through IDSistemaExterno.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get { return _iDSistemaExterno; }
            private set { }
        }
        /// <summary>
        /// Name of the key property, available without an instance. IDPropertyName returns the same
        /// text per instance, and its empty setter ignores assignments.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get { return "IDSistemaExterno"; }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName
        {
            get { return "IDSistemaExterno"; }
            private set { }
        }
        /// <summary>
        /// True means the key is the single property IDSistemaExterno, not a composite.
        /// HasOnePropertyID gives the same answer per instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        /// <summary>
        /// Primary key. Unlike the other scalars, it records no original value, and it may only
        /// change while tracking is off or the object is Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IDSistemaExterno
        {
            get
            {
                return _iDSistemaExterno;
            }
            set
            {
                // Only a real change does anything, so writing the current value back neither
                // throws nor marks the object Modified.
                if (_iDSistemaExterno != value)
                {
                    // For example, an entity loaded with key 10 and tracked as Unchanged throws on
                    // IDSistemaExterno = 11. The same assignment on a newly Added entity, or
                    // before StartTracking, succeeds.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSistemaExterno' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
                }
            }
        }
        private global::System.Int64 _iDSistemaExterno;
        /// <summary>
        /// Every tracked scalar follows this pattern: compare, record the pre-change value under
        /// the property name, assign, then OnPropertyChanged. String comparison here is by value,
        /// so writing an equal string is ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private global::System.String _nombre;
        /// <summary>
        /// Foreign key mirrored by the Empresa navigation property. If a different key is written
        /// while an Empresa with another ID is attached, that link is dropped first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> IDEmpresa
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
                    // During deserialization the navigation property may not be set yet, or may
                    // not be consistent, so the key is stored without touching Empresa.
                    if (!IsDeserializing)
                    {
                        // Trace with an Empresa with IDEmpresa 5 attached and IDEmpresa = 7
                        // assigned. Setting Empresa to null runs FixupEmpresa, which removes this
                        // entity from that Empresa's SistemasExternos and, as a nested call, sets
                        // IDEmpresa to null. Then the assignment below stores 7. Because the
                        // assignment comes after the clear, the new key wins; reversed, the nested
                        // call would overwrite 7 with null.
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private Nullable<global::System.Int64> _iDEmpresa;
        /// <summary>
        /// Foreign key mirrored by the Imagen navigation property. It behaves like IDEmpresa: a
        /// different key detaches a mismatched Imagen first, then stores the new value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> IDImagen
        {
            get
            {
                return _iDImagen;
            }
            set
            {
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    if (!IsDeserializing)
                    {
                        // As with IDEmpresa, clearing Imagen runs FixupImagen, which nulls this
                        // key as a nested call. The assignment below then stores the requested
                        // value.
                        if (this.Imagen != null && this.Imagen.IDImagen != value)
                        {
                            this.Imagen = null;
                        }
                    }
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }
        private Nullable<global::System.Int64> _iDImagen;
        /// <summary>
        /// Plain tracked string, following the same record-then-notify pattern as Nombre, as do
        /// ConexionDatos, Implementacion and IDGrupo below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Conexion
        {
            get
            {
                return _conexion;
            }
            set
            {
                if (_conexion != value)
                {
                    ChangeTracker.RecordOriginalValue("Conexion", _conexion);
                    _conexion = value;
                    OnPropertyChanged("Conexion");
                }
            }
        }
        private global::System.String _conexion;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ConexionDatos
        {
            get
            {
                return _conexionDatos;
            }
            set
            {
                if (_conexionDatos != value)
                {
                    ChangeTracker.RecordOriginalValue("ConexionDatos", _conexionDatos);
                    _conexionDatos = value;
                    OnPropertyChanged("ConexionDatos");
                }
            }
        }
        private global::System.String _conexionDatos;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Implementacion
        {
            get
            {
                return _implementacion;
            }
            set
            {
                if (_implementacion != value)
                {
                    ChangeTracker.RecordOriginalValue("Implementacion", _implementacion);
                    _implementacion = value;
                    OnPropertyChanged("Implementacion");
                }
            }
        }
        private global::System.String _implementacion;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> IDGrupo
        {
            get
            {
                return _iDGrupo;
            }
            set
            {
                if (_iDGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDGrupo", _iDGrupo);
                    _iDGrupo = value;
                    OnPropertyChanged("IDGrupo");
                }
            }
        }
        private Nullable<global::System.Int64> _iDGrupo;
        /// <summary>
        /// Audit fields of ISTAuditableEntity follow the same tracked pattern. Nothing in this
        /// class fills them, so whoever saves the entity must set them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 UsrCreacion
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
        private global::System.Int64 _usrCreacion;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
        /// <summary>
        /// Nullable audit fields. Going from null to a value counts as a change and is recorded
        /// like any other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UsrModificacion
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
        private Nullable<global::System.Int64> _usrModificacion;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> FechaModificacion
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
        private Nullable<global::System.DateTime> _fechaModificacion;
        /// <summary>
        /// Nullable numeric fields. The lifted != treats null and any value as different, so
        /// clearing or first setting a value marks the object Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Dato1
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
        private Nullable<global::System.Double> _dato1;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Dato2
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
        private Nullable<global::System.Double> _dato2;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Dato3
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
        private Nullable<global::System.Double> _dato3;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Dato4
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
        private global::System.String _dato4;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Dato5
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
        private global::System.String _dato5;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Dato6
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
        private global::System.String _dato6;
        /// <summary>
        /// Arrays are compared by reference here, so assigning a new array with the same bytes
        /// still counts as a change, records the old array and marks the object Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] RowVersion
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
        private global::System.Byte[] _rowVersion;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The getter creates the collection on first read and hooks FixupCuentasClientes. Reading
        /// never returns null, and every Add or Remove through it updates the item's
        /// SistemaExterno.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<CuentaCliente> CuentasClientes
        {
            get
            {
                if (_cuentasClientes == null)
                {
                    _cuentasClientes = new TrackableCollection<CuentaCliente>();
                    _cuentasClientes.CollectionChanged += FixupCuentasClientes;
                }
                return _cuentasClientes;
            }
            set
            {
                if (!ReferenceEquals(_cuentasClientes, value))
                {
                    // Swapping the whole collection is allowed only while tracking is off or
                    // during a ManualPropertySet. Otherwise additions and removals would bypass
                    // RecordAdditionToCollectionProperties.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    // Unhooking the old collection stops its later changes from touching this
                    // entity, and hooking the new one keeps fixup working on it.
                    if (_cuentasClientes != null)
                    {
                        _cuentasClientes.CollectionChanged -= FixupCuentasClientes;
                    }
                    _cuentasClientes = value;
                    if (_cuentasClientes != null)
                    {
                        _cuentasClientes.CollectionChanged += FixupCuentasClientes;
                    }
                    // A manual set only swaps the reference, without notifying listeners.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("CuentasClientes");
                }
            }
        }
        private TrackableCollection<CuentaCliente> _cuentasClientes;
    
        /// <summary>
        /// Reference to the owning Empresa. A normal set runs FixupEmpresa, which updates
        /// IDEmpresa, both sides' collections and the original-value record. A ManualPropertySet
        /// only stores the field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    // Under ManualPropertySet no previous value is needed, because fixup is
                    // skipped entirely.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The field is assigned before fixup because FixupEmpresa reads the
                        // Empresa property to find the new side.
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
    
        /// <summary>
        /// Reference to the related Imagen, handled exactly like Empresa but through FixupImagen
        /// and IDImagen.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Imagen Imagen
        {
            get
            {
                return _imagen;
            }
            set
            {
                if (!ReferenceEquals(_imagen, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _imagen;
                    _imagen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagen(previousValue);
                        OnNavigationPropertyChanged("Imagen");
                    }
                }
            }
        }
        private Imagen _imagen;
    
        /// <summary>
        /// Created on first read and hooked to FixupMapeosCodigoSistema, with the same replacement
        /// rules as CuentasClientes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<MapeoCodigosSistema> MapeosCodigoSistema
        {
            get
            {
                if (_mapeosCodigoSistema == null)
                {
                    _mapeosCodigoSistema = new TrackableCollection<MapeoCodigosSistema>();
                    _mapeosCodigoSistema.CollectionChanged += FixupMapeosCodigoSistema;
                }
                return _mapeosCodigoSistema;
            }
            set
            {
                if (!ReferenceEquals(_mapeosCodigoSistema, value))
                {
                    // Same guard as CuentasClientes: replacing the collection while tracking is on
                    // is refused unless ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_mapeosCodigoSistema != null)
                    {
                        _mapeosCodigoSistema.CollectionChanged -= FixupMapeosCodigoSistema;
                    }
                    _mapeosCodigoSistema = value;
                    if (_mapeosCodigoSistema != null)
                    {
                        _mapeosCodigoSistema.CollectionChanged += FixupMapeosCodigoSistema;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MapeosCodigoSistema");
                }
            }
        }
        private TrackableCollection<MapeoCodigosSistema> _mapeosCodigoSistema;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged
    
        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are kept, so an Added entity whose Nombre changes is still
            // inserted rather than updated, and a Deleted one stays deleted. Any other state
            // becomes Modified.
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
        /// Raised when a navigation property on this object has a new value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit implementation, so handlers can be attached only through an
        /// INotifyPropertyChanged reference. Both change methods raise the private event.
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
    
        #endregion
        
        #region IObjectWithChangeTracker
    
        /// <summary>
        /// Gets or sets the change tracker for this object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first use and subscribed to HandleObjectStateChanging, so reading
            // ChangeTracker never returns null. Deletion handling is wired before any state
            // change.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The handler is moved from the old tracker to the new one, so only the current
            // tracker's Deleted transition clears this entity's links. Assigning null leaves the
            // field null until the next read creates a fresh tracker.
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
    
        #endregion
    
        #region ComplexType State Management

        /// <summary>
        /// Runs before the tracker switches state. When the new state is Deleted, it detaches the
        /// entity from its Empresa, Imagen and both collections, so no related object keeps
        /// pointing at a deleted row.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        #endregion

        #endregion
    
        #region Cascade Delete Rule Helpers
    
        /// <summary>
        /// Handler meant for another object's ObjectStateChanging event. When that object moves to
        /// Deleted, it calls MarkAsDeleted on this entity, so the deletion cascades.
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
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// Fixup methods return at once and the key setters skip their navigation checks, because
        /// related objects may still be half-built.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after the whole graph is read, so values assigned during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region NavigationProperty Helpers
        /// <summary>
        /// Setting Empresa and Imagen to null runs their fixups, which remove this entity from
        /// those objects' SistemasExternos and null IDEmpresa and IDImagen. Clearing the
        /// collections goes through their CollectionChanged fixup handlers.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentasClientes.Clear();
            Empresa = null;
            Imagen = null;
            MapeosCodigoSistema.Clear();
        }
        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Moves this entity from previousValue's SistemasExternos to the new Empresa's, copies the
        /// key, then updates the tracker. skipKeys leaves IDEmpresa unchanged when the link is
        /// cleared.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep each collection holding this entity at most once, even when
            // fixup is reached again through the other side's collection handlers.
            if (previousValue != null && previousValue.SistemasExternos.Contains(this))
            {
                previousValue.SistemasExternos.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.SistemasExternos.Contains(this))
                {
                    Empresa.SistemasExternos.Add(this);
                }
    
                // The copied key equals Empresa.IDEmpresa, so the mismatch check in the IDEmpresa
                // setter finds a match and does not clear the link it has just made.
                IDEmpresa = Empresa.IDEmpresa;
            }
            else if (!skipKeys)
            {
                IDEmpresa = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original drops the entry instead of recording again.
                // For example, with original A, setting B records A; setting A back finds the
                // stored A equal to Empresa and removes the entry, so no change is left for this
                // link.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A newly linked Empresa that is not yet tracked starts tracking, so its own later
                // changes are recorded too.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresa, applied to Imagen, its SistemasExternos collection and
        /// IDImagen.
        /// </summary>
        private void FixupImagen(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SistemasExternos.Contains(this))
            {
                previousValue.SistemasExternos.Remove(this);
            }
    
            if (Imagen != null)
            {
                if (!Imagen.SistemasExternos.Contains(this))
                {
                    Imagen.SistemasExternos.Add(this);
                }
    
                IDImagen = Imagen.IDImagen;
            }
            else if (!skipKeys)
            {
                IDImagen = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen")
                    && ChangeTracker.OriginalValues["Imagen"] == Imagen)
                {
                    ChangeTracker.OriginalValues.Remove("Imagen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                }
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled)
                {
                    Imagen.StartTracking();
                }
            }
        }

        /// <summary>
        /// For added accounts, it sets each back-reference to this entity, starts tracking on the
        /// item if needed, and records the addition. For removed accounts, it records the removal
        /// and clears the back-reference.
        /// </summary>
        private void FixupCuentasClientes(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CuentaCliente item in e.NewItems)
                {
                    item.SistemaExterno = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CuentasClientes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CuentaCliente item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another SistemaExterno keeps its new owner instead of being set to
                    // null.
                    if (ReferenceEquals(item.SistemaExterno, this))
                    {
                        item.SistemaExterno = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuentasClientes", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling as FixupCuentasClientes for code-mapping items: it sets or clears each
        /// item's SistemaExterno and records additions and removals while tracking.
        /// </summary>
        private void FixupMapeosCodigoSistema(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MapeoCodigosSistema item in e.NewItems)
                {
                    item.SistemaExterno = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MapeosCodigoSistema", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MapeoCodigosSistema item in e.OldItems)
                {
                    if (ReferenceEquals(item.SistemaExterno, this))
                    {
                        item.SistemaExterno = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MapeosCodigoSistema", item);
                    }
                }
            }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Valida la entidad y genera una exception de negocio en caso de
        /// Que no sea valida.
        /// </summary>
        public virtual void Validate()
        {
            // The trimmed result is written back through the setter, so a changed Nombre is
            // recorded and an Unchanged entity becomes Modified before validation. For example, "
            // Norte " becomes "Norte"; a whitespace-only name ends up empty and throws.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
            {
                throw new InvalidPropertyValueException(this, "Nombre");
            }
        }
        /// <summary>
        /// Devuelve una lista de llaves unicas que componen la PK de la entidad.
        /// </summary>
        /// <returns>Devuelve una lista de llaves unicas que componen la PK de la entidad.</returns>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Declares one unique constraint whose only member is Nombre, so two SistemaExterno
            // rows are expected to differ by name. The first constructor argument is passed as
            // null.
            return new List<UniqueConstraint>() { new UniqueConstraint<SistemaExterno>
                        (null,
                            new Expression<Func<SistemaExterno, object>>[]{x => x.Nombre})
            };
        }
        /// <summary>
        /// Override del Equals nativo de .NET.
        /// Verifica si un objeto es igual a la instancia actual.
        /// </summary>
        /// <param name="o">Objeto a comparar</param>
        /// <returns>True en caso de que el objeto sea igual a la instancia actual</returns>
        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual helper, and GetHashCode below is written
            // to agree with it by key.
            return this.IsEntityEqual(o);
        }
        /// <summary>
        /// Devuelve un string que representa a la instancia actual.
        /// </summary>
        /// <returns>Devuelve la representacion en string de la instancia</returns>
        public override string ToString()
        {
            // Returns Nombre unchanged, so an entity that has not been named or validated yet
            // yields null.
            return Nombre;
        }
        /// <summary>
        /// Devuelve el HashCode de la instancia actual.
        /// </summary>
        /// <returns>Devuelve el HashCode de la instancia actual.</returns>
        public override int GetHashCode()
        {
            // A saved entity hashes by its key cast to int. In an unchecked context, keys above
            // int.MaxValue wrap, for example 4294967297 becomes 1. An unsaved entity with ID 0
            // uses the reference hash, so its hash changes once a key is assigned.
            if (ID > 0) return (int)this.ID;
            return base.GetHashCode();
        }
        #endregion
    }

    #endregion
}
