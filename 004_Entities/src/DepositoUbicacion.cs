/*
 * Defines a warehouse storage-location entity that carries its own change tracker, so it can be
 * edited away from any database context and can still report what changed. Scalar setters record
 * the prior value in ChangeTracker and route through OnPropertyChanged, which marks the entity
 * Modified. Foreign-key setters drop a loaded reference whose key no longer matches. Reference
 * setters and collection CollectionChanged handlers run the Fixup methods, which keep both ends of
 * each relationship and the key fields in agreement and log each change in the tracker. An
 * IsDeserializing flag, set by the serialization callbacks, suspends that fixup while a graph is
 * rebuilt, and moving the tracker to Deleted clears every navigation property.
 */
namespace MileLio.Entities
{
    #region Usings
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// IsReference=true makes the data contract serializer write a shared instance once and refer
    /// to it afterwards, which this graph needs because a location sits in its parent's Ubicaciones
    /// and also points back to that parent. The KnownType list lets the serializer materialize each
    /// related entity type reached through the navigation properties.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(OrdenEntregaParcial))]
    [KnownType(typeof(DepositoEstanteria))]
    [KnownType(typeof(DepositoPasillo))]
    [KnownType(typeof(UnidadFisica))]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(DepositoEstante))]
    [KnownType(typeof(Carton))]
    [KnownType(typeof(SKUEmpresaUbicacion))]
    [KnownType(typeof(Inventario))]
    [KnownType(typeof(MovimientoStock))]
    [KnownType(typeof(SurtidoLinea))]
    public class DepositoUbicacion : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key for the common entity interfaces and GetHashCode. A data
        /// member needs a setter for the serializer, and the empty private body discards any
        /// incoming value, so ID always reads the IDDepositoUbicacion field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDDepositoUbicacion;
            }
            private set { }
        }
    
        /// <summary>
        /// The static and instance forms return the same string, the name of the key property; the
        /// static one can be read without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDDepositoUbicacion"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDDepositoUbicacion"; } private set { } }
    
        /// <summary>
        /// Both forms report true, matching the single key property IDDepositoUbicacion.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        /// <summary>
        /// Primary key. Assigning the current value returns at once in any state. A different value
        /// throws while tracking is on, unless the entity is in the Added state. Unlike the other
        /// scalars, no original value is recorded.
        /// </summary>
        [DataMember]
        public long IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDDepositoUbicacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDepositoUbicacion = value;
                    // OnPropertyChanged keeps an Added entity Added, so giving a key to a new
                    // entity does not turn it into Modified.
                    OnPropertyChanged("IDDepositoUbicacion");
                }
            }
        }
        private long _iDDepositoUbicacion;
    
        /// <summary>
        /// Foreign key to the owning Deposito. The old key is recorded first, so the tracker keeps
        /// the value from before the edit even though the next step can cascade into the reference
        /// fixup.
        /// </summary>
        [DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    if (!IsDeserializing)
                    {
                        // A loaded Deposito with a different key is dropped, so the key and the
                        // reference never disagree. FixupDeposito then removes this location from
                        // that deposit's Ubicaciones. FixupDeposito writes IDDeposito only for a
                        // non-null parent, so this setter is not re-entered. The check is skipped
                        // during deserialization, where the key and the reference can arrive in
                        // either order.
                        if (this.Deposito != null && this.Deposito.IDDeposito != value)
                        {
                            this.Deposito = null;
                        }
                    }
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }
        private long _iDDeposito;
    
        /// <summary>
        /// Optional foreign key to the aisle; null means the location has no aisle.
        /// </summary>
        [DataMember]
        public Nullable<long> IDPasillo
        {
            get { return _iDPasillo; }
            set
            {
                if (_iDPasillo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPasillo", _iDPasillo);
                    if (!IsDeserializing)
                    {
                        // The comparison is lifted over Nullable: with Pasillo.IDDepositoPasillo
                        // at 5 and value null, 5 != null is true and the reference is dropped.
                        // Dropping it runs FixupPasillo, which re-enters this setter with null.
                        // Changing 5 to 7 therefore stores null briefly, and the assignment below
                        // then stores 7. Listeners see two IDPasillo notifications, and the final
                        // key is the one requested.
                        if (this.Pasillo != null && this.Pasillo.IDDepositoPasillo != value)
                        {
                            this.Pasillo = null;
                        }
                    }
                    _iDPasillo = value;
                    OnPropertyChanged("IDPasillo");
                }
            }
        }
        private Nullable<long> _iDPasillo;
    
        /// <summary>
        /// Same pattern as IDPasillo. If a mismatched Estanteria is dropped, FixupEstanteria
        /// re-enters this setter with null before the requested value is stored.
        /// </summary>
        [DataMember]
        public Nullable<long> IDEstanteria
        {
            get { return _iDEstanteria; }
            set
            {
                if (_iDEstanteria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEstanteria", _iDEstanteria);
                    if (!IsDeserializing)
                    {
                        if (this.Estanteria != null && this.Estanteria.IDDepositoEstanteria != value)
                        {
                            this.Estanteria = null;
                        }
                    }
                    _iDEstanteria = value;
                    OnPropertyChanged("IDEstanteria");
                }
            }
        }
        private Nullable<long> _iDEstanteria;
    
        /// <summary>
        /// Same pattern as IDPasillo. A mismatched Estante is cleared, and FixupEstante nulls the
        /// key briefly before the requested value lands.
        /// </summary>
        [DataMember]
        public Nullable<long> IDEstante
        {
            get { return _iDEstante; }
            set
            {
                if (_iDEstante != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEstante", _iDEstante);
                    if (!IsDeserializing)
                    {
                        if (this.Estante != null && this.Estante.IDDepositoEstante != value)
                        {
                            this.Estante = null;
                        }
                    }
                    _iDEstante = value;
                    OnPropertyChanged("IDEstante");
                }
            }
        }
        private Nullable<long> _iDEstante;
    
        /// <summary>
        /// Scalar pattern shared by every property down to Borrado. An equal value returns early,
        /// so nothing is recorded and the state is left as it was. A different value records the
        /// old one, stores the new one and goes through OnPropertyChanged. String comparison here
        /// is by content.
        /// </summary>
        [DataMember]
        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                if (_codigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoBarras", _codigoBarras);
                    _codigoBarras = value;
                    OnPropertyChanged("CodigoBarras");
                }
            }
        }
        private string _codigoBarras;
    
        /// <summary>
        /// Plain tracked audit scalar; this class assigns none of the audit fields itself, so
        /// whoever saves the entity fills them.
        /// </summary>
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
    
        /// <summary>
        /// Nullable, so an entity that was never modified can hold no modifier. Going from null to
        /// any value counts as a change.
        /// </summary>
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
    
        /// <summary>
        /// Lifted comparison: null and 0.0 differ, so assigning 0.0 to a null Dato1 records null as
        /// the original value and marks the entity Modified.
        /// </summary>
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
    
        /// <summary>
        /// String comparison is by content, so null and the empty string are different values and
        /// switching between them counts as an edit.
        /// </summary>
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
    
        /// <summary>
        /// byte[] uses reference inequality. Assigning a new array with identical bytes still
        /// records an original value and marks the entity Modified, while writing into the current
        /// array in place raises nothing.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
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
        /// Plain tracked flag. Setting it reaches the tracker only through OnPropertyChanged, so
        /// the state becomes Modified, not Deleted.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Collection navigation pattern. The getter creates the collection on first read and
        /// subscribes its fixup handler, so it never returns null, even after the setter assigned
        /// null.
        /// </summary>
        [DataMember]
        public TrackableCollection<Carton> Cartons
        {
            get
            {
                if (_cartons == null)
                {
                    _cartons = new TrackableCollection<Carton>();
                    _cartons.CollectionChanged += FixupCartons;
                }
                return _cartons;
            }
            set
            {
                if (!ReferenceEquals(_cartons, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in ManualPropertySet mode. An assignment raises no
                    // CollectionChanged, so items already inside an assigned collection get no
                    // back-reference and no tracker entry from this setter.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so later edits to
                    // the discarded collection no longer touch this entity.
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged -= FixupCartons;
                    }
                    _cartons = value;
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged += FixupCartons;
                    }
                    // In ManualPropertySet mode no notification is raised. Otherwise listeners
                    // hear about the swap, and the entity's state stays the same.
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cartons");
                }
            }
        }
        private TrackableCollection<Carton> _cartons;
    
        /// <summary>
        /// Deposito rows whose UbicacionDefault reference points here. This is separate from the
        /// single Deposito this location belongs to.
        /// </summary>
        [DataMember]
        public TrackableCollection<Deposito> DepositosUbicacionDefaults
        {
            get
            {
                if (_depositosUbicacionDefaults == null)
                {
                    _depositosUbicacionDefaults = new TrackableCollection<Deposito>();
                    _depositosUbicacionDefaults.CollectionChanged += FixupDepositosUbicacionDefaults;
                }
                return _depositosUbicacionDefaults;
            }
            set
            {
                if (!ReferenceEquals(_depositosUbicacionDefaults, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_depositosUbicacionDefaults != null)
                    {
                        _depositosUbicacionDefaults.CollectionChanged -= FixupDepositosUbicacionDefaults;
                    }
                    _depositosUbicacionDefaults = value;
                    if (_depositosUbicacionDefaults != null)
                    {
                        _depositosUbicacionDefaults.CollectionChanged += FixupDepositosUbicacionDefaults;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DepositosUbicacionDefaults");
                }
            }
        }
        private TrackableCollection<Deposito> _depositosUbicacionDefaults;
    
        /// <summary>
        /// Reference navigation pattern shared with Estante, Estanteria and Pasillo. Outside
        /// ManualPropertySet mode the previous value is captured, and FixupDeposito updates both
        /// ends, the key and the tracker before PropertyChanged fires. In ManualPropertySet mode
        /// only the field changes: there is no fixup, no key copy and no notification.
        /// </summary>
        [DataMember]
        public Deposito Deposito
        {
            get
            {
                return _deposito;
            }
            set
            {
                if (!ReferenceEquals(_deposito, value))
                {
                    // previousValue is left null in ManualPropertySet mode, but it is then unused,
                    // because the fixup call below is skipped.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _deposito : null;
                    _deposito = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupDeposito(previousValue);
                        OnNavigationPropertyChanged("Deposito");
                    }
                }
            }
        }
        private Deposito _deposito;
    
        /// <summary>
        /// Optional shelf reference. FixupEstante copies its key into IDEstante, or sets IDEstante
        /// to null when the reference is cleared.
        /// </summary>
        [DataMember]
        public DepositoEstante Estante
        {
            get
            {
                return _estante;
            }
            set
            {
                if (!ReferenceEquals(_estante, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _estante : null;
                    _estante = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupEstante(previousValue);
                        OnNavigationPropertyChanged("Estante");
                    }
                }
            }
        }
        private DepositoEstante _estante;
    
        /// <summary>
        /// Optional shelving-unit reference, kept in step with IDEstanteria by FixupEstanteria in
        /// the same way as Estante.
        /// </summary>
        [DataMember]
        public DepositoEstanteria Estanteria
        {
            get
            {
                return _estanteria;
            }
            set
            {
                if (!ReferenceEquals(_estanteria, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _estanteria : null;
                    _estanteria = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupEstanteria(previousValue);
                        OnNavigationPropertyChanged("Estanteria");
                    }
                }
            }
        }
        private DepositoEstanteria _estanteria;
    
        /// <summary>
        /// Optional aisle reference. FixupPasillo adds this location to the aisle's Ubicaciones and
        /// writes IDPasillo.
        /// </summary>
        [DataMember]
        public DepositoPasillo Pasillo
        {
            get
            {
                return _pasillo;
            }
            set
            {
                if (!ReferenceEquals(_pasillo, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _pasillo : null;
                    _pasillo = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupPasillo(previousValue);
                        OnNavigationPropertyChanged("Pasillo");
                    }
                }
            }
        }
        private DepositoPasillo _pasillo;
    
        /// <summary>
        /// Items added here get this entity as their Ubicacion, not as a DepositoUbicacion; the
        /// back-reference property name differs per collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUEmpresaUbicacion> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresaUbicacion>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                    }
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }
        private TrackableCollection<SKUEmpresaUbicacion> _sKUsEmpresa;
    
        /// <summary>
        /// Same lazy-creation and swap rules as Cartons; FixupInventarios sets each added item's
        /// DepositoUbicacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<Inventario> Inventarios
        {
            get
            {
                if (_inventarios == null)
                {
                    _inventarios = new TrackableCollection<Inventario>();
                    _inventarios.CollectionChanged += FixupInventarios;
                }
                return _inventarios;
            }
            set
            {
                if (!ReferenceEquals(_inventarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged -= FixupInventarios;
                    }
                    _inventarios = value;
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged += FixupInventarios;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Inventarios");
                }
            }
        }
        private TrackableCollection<Inventario> _inventarios;
    
        /// <summary>
        /// FixupMovimientosStock uses each item's Ubicacion property as the back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoStock> MovimientosStock
        {
            get
            {
                if (_movimientosStock == null)
                {
                    _movimientosStock = new TrackableCollection<MovimientoStock>();
                    _movimientosStock.CollectionChanged += FixupMovimientosStock;
                }
                return _movimientosStock;
            }
            set
            {
                if (!ReferenceEquals(_movimientosStock, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged -= FixupMovimientosStock;
                    }
                    _movimientosStock = value;
                    if (_movimientosStock != null)
                    {
                        _movimientosStock.CollectionChanged += FixupMovimientosStock;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosStock");
                }
            }
        }
        private TrackableCollection<MovimientoStock> _movimientosStock;
    
        /// <summary>
        /// Same rules as Cartons; each line added here gets this location as its DepositoUbicacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<SurtidoLinea> SurtidosLineas
        {
            get
            {
                if (_surtidosLineas == null)
                {
                    _surtidosLineas = new TrackableCollection<SurtidoLinea>();
                    _surtidosLineas.CollectionChanged += FixupSurtidosLineas;
                }
                return _surtidosLineas;
            }
            set
            {
                if (!ReferenceEquals(_surtidosLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_surtidosLineas != null)
                    {
                        _surtidosLineas.CollectionChanged -= FixupSurtidosLineas;
                    }
                    _surtidosLineas = value;
                    if (_surtidosLineas != null)
                    {
                        _surtidosLineas.CollectionChanged += FixupSurtidosLineas;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SurtidosLineas");
                }
            }
        }
        private TrackableCollection<SurtidoLinea> _surtidosLineas;
    
        /// <summary>
        /// Same rules as Cartons; FixupUnidadesFisicas links each unit through its
        /// DepositoUbicacion property.
        /// </summary>
        [DataMember]
        public TrackableCollection<UnidadFisica> UnidadesFisicas
        {
            get
            {
                if (_unidadesFisicas == null)
                {
                    _unidadesFisicas = new TrackableCollection<UnidadFisica>();
                    _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                }
                return _unidadesFisicas;
            }
            set
            {
                if (!ReferenceEquals(_unidadesFisicas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
                    }
                    _unidadesFisicas = value;
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesFisicas");
                }
            }
        }
        private TrackableCollection<UnidadFisica> _unidadesFisicas;
    
        /// <summary>
        /// The back-reference is DepositoUbicacionIngreso on each OrdenEntregaParcial, not a
        /// property named after this class.
        /// </summary>
        [DataMember]
        public TrackableCollection<OrdenEntregaParcial> OrdenesEntregaParcialIngreso
        {
            get
            {
                if (_ordenesEntregaParcialIngreso == null)
                {
                    _ordenesEntregaParcialIngreso = new TrackableCollection<OrdenEntregaParcial>();
                    _ordenesEntregaParcialIngreso.CollectionChanged += FixupOrdenesEntregaParcialIngreso;
                }
                return _ordenesEntregaParcialIngreso;
            }
            set
            {
                if (!ReferenceEquals(_ordenesEntregaParcialIngreso, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ordenesEntregaParcialIngreso != null)
                    {
                        _ordenesEntregaParcialIngreso.CollectionChanged -= FixupOrdenesEntregaParcialIngreso;
                    }
                    _ordenesEntregaParcialIngreso = value;
                    if (_ordenesEntregaParcialIngreso != null)
                    {
                        _ordenesEntregaParcialIngreso.CollectionChanged += FixupOrdenesEntregaParcialIngreso;
                    }
                    if(!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("OrdenesEntregaParcialIngreso");
                }
            }
        }
        private TrackableCollection<OrdenEntregaParcial> _ordenesEntregaParcialIngreso;

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// Every scalar setter funnels through here. Added and Deleted entities keep their state,
        /// because the insert or delete already covers the edit. Any other state, Unchanged
        /// included, becomes Modified. The event fires after the state change, so a PropertyChanged
        /// listener already sees the new state.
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
        /// Used for navigation changes: it raises PropertyChanged and leaves State alone. A
        /// reference change still marks the entity Modified when its fixup writes a different
        /// foreign key through a scalar setter.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so subscribers reach the event only through
        /// INotifyPropertyChanged. The private delegate has no DataMember, so handlers are not
        /// serialized with the entity.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created on first access and serialized with the entity, so state and original values
        /// travel with it. Every path that installs a tracker, whether lazy or assigned, hooks
        /// HandleObjectStateChanging. The setter unhooks the old tracker first, so a replaced
        /// tracker cannot clear this entity's relationships.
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
        /// When the tracker is about to move to Deleted, every navigation property is cleared,
        /// which detaches this location from its parents and children through their fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Its signature matches ObjectStateChanging, so it can be subscribed to another entity's
        /// tracker. When that entity moves to Deleted, this location is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Each Fixup method
        /// and the foreign-key setters' reference check consult it.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Collections are cleared first, then references. Each reference set to null runs its
        /// fixup, which removes this location from the old parent's Ubicaciones. For Estante,
        /// Estanteria and Pasillo the fixup also sets the matching key to null, while IDDeposito
        /// keeps its value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Cartons.Clear();
            DepositosUbicacionDefaults.Clear();
            this.Deposito = null;
            Estante = null;
            Estanteria = null;
            Pasillo = null;
            SKUsEmpresa.Clear();
            Inventarios.Clear();
            MovimientosStock.Clear();
            SurtidosLineas.Clear();
            UnidadesFisicas.Clear();
            OrdenesEntregaParcialIngreso.Clear();
        }
    
        /// <summary>
        /// Keeps the two-way link with Deposito consistent after the reference changes. The order
        /// is: detach from the previous parent's Ubicaciones, attach to the new parent, copy its
        /// key, then update the tracker. The Contains checks stop a duplicate entry when the
        /// parent's own fixup has already added or removed this location.
        /// </summary>
        private void FixupDeposito(Deposito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Ubicaciones.Contains(this))
            {
                previousValue.Ubicaciones.Remove(this);
            }
                    if (this.Deposito != null)
                    {
                        if (!this.Deposito.Ubicaciones.Contains(this))
                        {
                            this.Deposito.Ubicaciones.Add(this);
                        }
                // Written only for a non-null parent. There is no skipKeys parameter and the key
                // is non-nullable, so clearing Deposito leaves IDDeposito at its last value.
                IDDeposito = this.Deposito.IDDeposito;
            }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // If the recorded original equals the current reference, the edit has been
                        // undone and the entry is removed; otherwise previousValue is recorded.
                        // Example: changing A to B records A, and changing B back to A finds A
                        // recorded and removes it.
                        if (ChangeTracker.OriginalValues.ContainsKey("Deposito")
                && (ChangeTracker.OriginalValues["Deposito"] == this.Deposito))
            {
                ChangeTracker.OriginalValues.Remove("Deposito");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("Deposito", previousValue);
            }
            // A parent that is not yet tracked starts tracking, so its later changes are recorded
            // as well.
            if (this.Deposito != null && !this.Deposito.ChangeTracker.ChangeTrackingEnabled)
            {
                this.Deposito.StartTracking();
                        }
                    }
                }
    
        /// <summary>
        /// Same steps as FixupDeposito, except that a null Estante sets IDEstante to null unless
        /// skipKeys is true. Every call in this class uses the default, false.
        /// </summary>
        private void FixupEstante(DepositoEstante previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Ubicaciones.Contains(this))
            {
                previousValue.Ubicaciones.Remove(this);
            }
                    if (Estante != null)
                    {
                        if (!Estante.Ubicaciones.Contains(this))
                        {
                            Estante.Ubicaciones.Add(this);
                        }
                IDEstante = Estante.IDDepositoEstante;
                    }
            else if (!skipKeys)
            {
                // Clearing the key goes through the IDEstante setter, which records the old key
                // and marks the entity Modified unless it is Added or Deleted.
                IDEstante = null;
            }
                    // Tracker bookkeeping runs only with tracking enabled; with tracking off, the
                    // two-way link and the key are still updated above.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.OriginalValues.ContainsKey("Estante")
                && (ChangeTracker.OriginalValues["Estante"] == Estante))
            {
                ChangeTracker.OriginalValues.Remove("Estante");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("Estante", previousValue);
            }
            if (Estante != null && !Estante.ChangeTracker.ChangeTrackingEnabled)
            {
                        Estante.StartTracking();
                    }
                }
            }

        /// <summary>
        /// Same steps as FixupEstante for the shelving unit. A null Estanteria sets IDEstanteria to
        /// null, and a non-null one copies IDDepositoEstanteria.
        /// </summary>
        private void FixupEstanteria(DepositoEstanteria previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Ubicaciones.Contains(this))
            {
                previousValue.Ubicaciones.Remove(this);
            }
                    if (Estanteria != null)
                    {
                        if (!Estanteria.Ubicaciones.Contains(this))
                        {
                            Estanteria.Ubicaciones.Add(this);
                        }
                IDEstanteria = Estanteria.IDDepositoEstanteria;
                    }
            else if (!skipKeys)
            {
                IDEstanteria = null;
            }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.OriginalValues.ContainsKey("Estanteria")
                && (ChangeTracker.OriginalValues["Estanteria"] == Estanteria))
            {
                ChangeTracker.OriginalValues.Remove("Estanteria");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("Estanteria", previousValue);
            }
            // The new shelving unit starts tracking when it is not tracked yet, so its own later
            // edits are logged.
            if (Estanteria != null && !Estanteria.ChangeTracker.ChangeTrackingEnabled)
            {
                        Estanteria.StartTracking();
                    }
                }
            }
    
        /// <summary>
        /// Same steps as FixupEstante for the aisle. IDPasillo follows Pasillo, becoming null when
        /// the aisle is removed.
        /// </summary>
        private void FixupPasillo(DepositoPasillo previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Ubicaciones.Contains(this))
            {
                previousValue.Ubicaciones.Remove(this);
            }
                    if (Pasillo != null)
                    {
                        if (!Pasillo.Ubicaciones.Contains(this))
                        {
                            Pasillo.Ubicaciones.Add(this);
                        }
                IDPasillo = Pasillo.IDDepositoPasillo;
                    }
            else if (!skipKeys)
            {
                IDPasillo = null;
            }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.OriginalValues.ContainsKey("Pasillo")
                && (ChangeTracker.OriginalValues["Pasillo"] == Pasillo))
            {
                ChangeTracker.OriginalValues.Remove("Pasillo");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("Pasillo", previousValue);
            }
            // An aisle attached while untracked starts tracking here, so later edits to it are
            // recorded like this entity's.
            if (Pasillo != null && !Pasillo.ChangeTracker.ChangeTrackingEnabled)
            {
                        Pasillo.StartTracking();
                    }
                }
            }

        /// <summary>
        /// Handler for Cartons.CollectionChanged. Each added carton gets this location as its
        /// DepositoUbicacion. When this entity is tracking, an untracked carton starts tracking and
        /// the addition is logged under Cartons.
        /// </summary>
        private void FixupCartons(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Carton item in e.NewItems)
                {
                    item.DepositoUbicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cartons", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Carton item in e.OldItems)
                {
                    // The reference is cleared only if the carton still points here, so a carton
                    // already moved to another location keeps its new reference. With tracking on,
                    // the removal is logged either way.
                    if (ReferenceEquals(item.DepositoUbicacion, this))
                    {
                        item.DepositoUbicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cartons", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove handling, with Deposito.UbicacionDefault as the back-reference.
        /// Entries are logged under the name DepositosUbicacionDefaults.
        /// </summary>
        private void FixupDepositosUbicacionDefaults(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Deposito item in e.NewItems)
                {
                    item.UbicacionDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DepositosUbicacionDefaults", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Deposito item in e.OldItems)
                {
                    // A deposit whose default location has already been changed to another
                    // location keeps that location.
                    if (ReferenceEquals(item.UbicacionDefault, this))
                    {
                        item.UbicacionDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DepositosUbicacionDefaults", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Links SKUEmpresaUbicacion items through their Ubicacion property and logs changes under
        /// SKUsEmpresa.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (SKUEmpresaUbicacion item in e.NewItems)
                {
                    item.Ubicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKUEmpresaUbicacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Ubicacion, this))
                    {
                        item.Ubicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// A replace event carries both NewItems and OldItems. The new item is linked first, then
        /// the old one is unlinked if it still points here.
        /// </summary>
        private void FixupInventarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Inventario item in e.NewItems)
                {
                    item.DepositoUbicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Inventarios", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Inventario item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoUbicacion, this))
                    {
                        item.DepositoUbicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inventarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for stock movements, using the item's Ubicacion property and logging under
        /// MovimientosStock.
        /// </summary>
        private void FixupMovimientosStock(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (MovimientoStock item in e.NewItems)
                {
                    item.Ubicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosStock", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MovimientoStock item in e.OldItems)
                {
                    if (ReferenceEquals(item.Ubicacion, this))
                    {
                        item.Ubicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for SurtidoLinea items through DepositoUbicacion; changes are logged under
        /// SurtidosLineas.
        /// </summary>
        private void FixupSurtidosLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (SurtidoLinea item in e.NewItems)
                {
                    item.DepositoUbicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SurtidosLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SurtidoLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoUbicacion, this))
                    {
                        item.DepositoUbicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosLineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for UnidadFisica items. Removal clears DepositoUbicacion only where it
        /// still refers to this instance.
        /// </summary>
        private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (UnidadFisica item in e.NewItems)
                {
                    item.DepositoUbicacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (UnidadFisica item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoUbicacion, this))
                    {
                        item.DepositoUbicacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for OrdenEntregaParcial items through DepositoUbicacionIngreso, logged
        /// under OrdenesEntregaParcialIngreso.
        /// </summary>
        private void FixupOrdenesEntregaParcialIngreso(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (OrdenEntregaParcial item in e.NewItems)
                {
                    item.DepositoUbicacionIngreso = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("OrdenesEntregaParcialIngreso", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenEntregaParcial item in e.OldItems)
                {
                    if (ReferenceEquals(item.DepositoUbicacionIngreso, this))
                    {
                        item.DepositoUbicacionIngreso = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("OrdenesEntregaParcialIngreso", item);
                    }
                }
            }
        }

        #endregion

        #region ISTEntity members

        /// <summary>
        /// A saved entity hashes by its key, and an unsaved one (ID 0 or below) by object identity,
        /// so the hash changes once a positive key is assigned. The cast keeps the low 32 bits in
        /// an unchecked context: ID 42 gives 42, and 4294967338 also gives 42.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0) return (int)this.ID; else return base.GetHashCode();
        }

        /// <summary>
        /// Joins the aisle, shelving unit, shelf and barcode with " - ". Null parts become empty
        /// text: with no aisle, shelving unit or shelf, and barcode A1, the result is " -  -  -
        /// A1".
        /// </summary>
        public string Nombre
        {
            get
            {
                return this.Pasillo + " - " + Estanteria + " - " + Estante + " - " + this.CodigoBarras;
            }
        }

        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual. GetHashCode above returns the key for saved
        /// entities, so a change to either method has to keep equal objects hashing alike.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// The barcode is normalized through TrimOrEmpty and written back through the setter. If
        /// that changes the text, an original value is recorded and the state may become Modified.
        /// A null or empty result throws InvalidPropertyValueException for CodigoBarras.
        /// </summary>
        public void Validate()
        {
            CodigoBarras = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.CodigoBarras);
            if(string.IsNullOrEmpty(CodigoBarras)) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CodigoBarras");
        }

        /// <summary>
        /// Returns one constraint, meaning the combination of CodigoBarras and Deposito is unique.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return new System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint>{new MileLio.Commons.Utils.UniqueConstraint<DepositoUbicacion>(null, new System.Linq.Expressions.Expression<Func<DepositoUbicacion, object>>[]{x => x.CodigoBarras, x => x.Deposito})};
        }

        #endregion
    }
}
