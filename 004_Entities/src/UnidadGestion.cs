/*
 * Models a management unit as an entity that tracks its own changes and can be serialized as a
 * data contract. It sits in a parent/child tree of units and links to barcode settings,
 * structures, inventories, permissions, products, accounting settings, a default product type and
 * a default measurement unit. Scalar setters pass the old value to the ChangeTracker and mark the
 * entity Modified. Reference setters and CollectionChanged handlers run fixup methods that keep
 * both ends of each association and the foreign-key values in step. While deserialization runs, a
 * flag suspends those fixups, and change tracking is switched on once it finishes. On top of this
 * the class offers validation, inherited-structure lists built by walking up the parent chain,
 * ancestry checks, and untracked SKU-filter visibility flags that cascade down the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so a unit that
    /// appears both as a parent and inside another unit's SubUnidadesGestion is written once and
    /// the cycle between them can be serialized. The KnownType list names the related entity types
    /// the serializer may meet in the navigation properties.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Inventario))]
    [KnownType(typeof(PermisoSeguridad))]
    [KnownType(typeof(ConfiguracionCodBarras))]
    [KnownType(typeof(EstructuraUnidadGestion))]
    [KnownType(typeof(TipoProducto))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(Unidad))]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(ConfiguracionContableUnidadGestion))]
    public class UnidadGestion : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        /// <summary>
        /// These SKU-filter flags start as true and live outside the change tracker and the data
        /// contract, so they are only in-memory view state.
        /// </summary>
        private bool _EnabledForSKUFilter = true;
        private bool _VisibleForSKUFilter = true;

        /// <summary>
        /// The three lengths start at 2 so that a freshly built unit passes the positive-value
        /// checks in Validate. LargoMaxCodTemporada is left at 0 and Validate does not check it.
        /// Each assignment goes through the tracked setter, which creates the ChangeTracker on
        /// first use.
        /// </summary>
        public UnidadGestion()
        {
            LargoMaxCodProd = 2;
            LargoMaxCalidad = 2;
            LargoMaxTalle = 2;
        }
        /// <summary>
        /// Returns two separate constraints, so Codigo and Nombre must each be unique on their own,
        /// not as a pair. A fresh list is built on every call, so callers may change it freely.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
            {
              new UniqueConstraint<UnidadGestion>(null, x => x.Codigo),
              new UniqueConstraint<UnidadGestion>(null, x => x.Nombre),
            };
        }

        /// <summary>
        /// Trimming comes before the checks, so a Nombre of only spaces fails as empty, and lengths
        /// are measured on the trimmed text. For example, "  AB  " becomes "AB" with length 2.
        /// Because the trimmed values go through the tracked setters, Validate can itself mark the
        /// entity Modified when trimming changes a value. The first failing rule throws, and later
        /// rules are not checked.
        /// </summary>
        public void Validate()
        {
            // trim values
            this.Nombre = Nombre.TrimOrEmpty();
            this.Codigo = Codigo.TrimOrEmpty();
            this.Descripcion = Descripcion.TrimOrEmpty();
            // validate values
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            // The limits are 300 characters for Nombre and 100 for Codigo. The overload with the
            // two numbers reports the actual length against the limit.
            if (Nombre.Length > 300)
                throw new InvalidPropertyValueException(this, "Nombre", Nombre.Length, 300);
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            if (Codigo.Length > 100)
                throw new InvalidPropertyValueException(this, "Codigo", Codigo.Length, 100);
            // Each length must be 1 or more. Zero and negative values are rejected, and "[1..n]"
            // is the allowed range passed to the exception.
            if (this.LargoMaxCodProd <= 0)
                throw new InvalidPropertyValueException(this, "LargoMaxCodProd", 
                                                        this.LargoMaxCodProd, "[1..n]");
            if (this.LargoMaxCalidad <= 0)
                throw new InvalidPropertyValueException(this, "LargoMaxCalidad", 
                                                        this.LargoMaxCalidad, "[1..n]");
            if (this.LargoMaxTalle <= 0)
                throw new InvalidPropertyValueException(this, "LargoMaxTalle", 
                                                        this.LargoMaxTalle, "[1..n]");
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual. Contains in SetVisibilityForSKUFilter and the
        /// ancestry walk in EsHijaOIgual both compare units through this override, not by
        /// reference. GetHashCode is overridden separately near the end of the class.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public override string ToString()
        {
            return Nombre;
        }

        #region FIELDS
        // Propiedad Primary Key.
        [DataMember]
        public long ID { get { return IDUnidadGestion; } private set { } }
        // Metadata Info
        [DataMember]
        public static string StaticIDPropertyName
        { get { return "IDUnidadGestion"; } }
        /// <summary>
        /// The name returned here, like the one from StaticIDPropertyName, matches the key property
        /// IDUnidadGestion, which ID also reads. The empty private setters on these metadata
        /// members give the serializer a setter to call, and any value it passes in is dropped.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        { get { return "IDUnidadGestion"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID
        { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID
        { get { return true; } private set { } }

        #endregion

        #region IPOCO
        
        #region Primitive Properties
        /// <summary>
        /// Primary key of the unit. Unlike the other scalar setters, this one does not record an
        /// original value.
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
                    // Once tracking is on, the key can only change while the entity is in the
                    // Added state. For example, a unit loaded with ID 5 and in state Unchanged
                    // throws here if set to 6, while a newly added unit may still get its key
                    // assigned.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDUnidadGestion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");

                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }

        /// <summary>
        /// Each tracked scalar setter follows the same steps. It does nothing when the value is
        /// unchanged, so no notification fires and the state is not touched. Otherwise it hands the
        /// old value to RecordOriginalValue before overwriting the field, then raises
        /// OnPropertyChanged, which may move the state to Modified.
        /// </summary>
        [DataMember]
        public int Nivel
        {
            get
            {
                return _nivel;
            }
            set
            {
                if (_nivel != value)
                {
                    ChangeTracker.RecordOriginalValue("Nivel", _nivel);
                    _nivel = value;
                    OnPropertyChanged("Nivel");
                }
            }
        }

        [DataMember]
        public string Nombre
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

        [DataMember]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        [DataMember]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        [DataMember]
        public bool UsaTalles
        {
            get
            {
                return _usaTalles;
            }
            set
            {
                if (_usaTalles != value)
                {
                    ChangeTracker.RecordOriginalValue("UsaTalles", _usaTalles);
                    _usaTalles = value;
                    OnPropertyChanged("UsaTalles");
                }
            }
        }

        [DataMember]
        public bool EsAbstracta
        {
            get
            {
                return _esAbstracta;
            }
            set
            {
                if (_esAbstracta != value)
                {
                    ChangeTracker.RecordOriginalValue("EsAbstracta", _esAbstracta);
                    _esAbstracta = value;
                    OnPropertyChanged("EsAbstracta");
                }
            }
        }

        [DataMember]
        public int LargoMaxCodProd
        {
            get
            {
                return _largoMaxCodProd;
            }
            set
            {
                if (_largoMaxCodProd != value)
                {
                    ChangeTracker.RecordOriginalValue("LargoMaxCodProd", _largoMaxCodProd);
                    _largoMaxCodProd = value;
                    OnPropertyChanged("LargoMaxCodProd");
                }
            }
        }

        [DataMember]
        public int LargoMaxTalle
        {
            get
            {
                return _largoMaxTalle;
            }
            set
            {
                if (_largoMaxTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("LargoMaxTalle", _largoMaxTalle);
                    _largoMaxTalle = value;
                    OnPropertyChanged("LargoMaxTalle");
                }
            }
        }

        [DataMember]
        public int LargoMaxCalidad
        {
            get
            {
                return _largoMaxCalidad;
            }
            set
            {
                if (_largoMaxCalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("LargoMaxCalidad", _largoMaxCalidad);
                    _largoMaxCalidad = value;
                    OnPropertyChanged("LargoMaxCalidad");
                }
            }
        }

        [DataMember]
        public int LargoMaxCodTemporada
        {
            get
            {
                return _largoMaxCodTemporada;
            }
            set
            {
                if (_largoMaxCodTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("LargoMaxCodTemporada", _largoMaxCodTemporada);
                    _largoMaxCodTemporada = value;
                    OnPropertyChanged("LargoMaxCodTemporada");
                }
            }
        }

        /// <summary>
        /// Foreign key to the parent unit. If it is set to a value that no longer matches the
        /// loaded parent's key, the parent reference is dropped first. Example: the parent has key
        /// 3 and the field holds 3, and the property is set to 7. The setter nulls
        /// UnidadGestionPadre, whose fixup sets this property to null in a nested call. Control
        /// then returns here and the field is written with 7, so the requested value is the one
        /// that stays.
        /// </summary>
        [DataMember]
        public long? IDUnidadGestionPadre
        {
            get
            {
                return _iDUnidadGestionPadre;
            }
            set
            {
                if (_iDUnidadGestionPadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestionPadre", _iDUnidadGestionPadre);
                    // While deserializing, the navigation property may not be filled in yet, or
                    // may be filled in any order, so the reference is left alone and only the key
                    // is stored.
                    if (!IsDeserializing)
                    {
                        if (UnidadGestionPadre != null && UnidadGestionPadre.IDUnidadGestion != value)
                        {
                            UnidadGestionPadre = null;
                        }
                    }
                    _iDUnidadGestionPadre = value;
                    OnPropertyChanged("IDUnidadGestionPadre");
                }
            }
        }

        /// <summary>
        /// Same pattern as IDUnidadGestionPadre. A key that differs from
        /// UnidadMedidaDefault.IDUnidad detaches that reference before the new key is stored. The
        /// key is a non-nullable long, so 0 is what it holds before anything is assigned.
        /// </summary>
        [DataMember]
        public long IDUnidadMedidaDefault
        {
            get
            {
                return _iDUnidadMedidaDefault;
            }
            set
            {
                if (_iDUnidadMedidaDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadMedidaDefault", _iDUnidadMedidaDefault);
                    if (!IsDeserializing)
                    {
                        if (UnidadMedidaDefault != null && UnidadMedidaDefault.IDUnidad != value)
                        {
                            UnidadMedidaDefault = null;
                        }
                    }
                    _iDUnidadMedidaDefault = value;
                    OnPropertyChanged("IDUnidadMedidaDefault");
                }
            }
        }

        /// <summary>
        /// Same pattern for the default product type. A key that differs from
        /// TipoProductoDefault.IDTipoProducto clears the reference, and clearing the reference does
        /// not reset this key.
        /// </summary>
        [DataMember]
        public long IDTipoProductoDefault
        {
            get
            {
                return _iDTipoProductoDefault;
            }
            set
            {
                if (_iDTipoProductoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoProductoDefault", _iDTipoProductoDefault);
                    if (!IsDeserializing)
                    {
                        if (TipoProductoDefault != null && TipoProductoDefault.IDTipoProducto != value)
                        {
                            TipoProductoDefault = null;
                        }
                    }
                    _iDTipoProductoDefault = value;
                    OnPropertyChanged("IDTipoProductoDefault");
                }
            }
        }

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

        /// <summary>
        /// For byte arrays, != compares references, so assigning a new array with the same bytes
        /// still counts as a change, is recorded and raises the notification.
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
        /// Backing fields for the scalar properties. They are read and written only through the
        /// properties above, so the tracking and notification logic lives in the properties, not
        /// here.
        /// </summary>
        private long _iDUnidadGestion;
        private int _nivel;
        private string _nombre;
        private string _codigo;
        private string _descripcion;
        private bool _usaTalles;
        private bool _esAbstracta;
        private int _largoMaxCodProd;
        private int _largoMaxTalle;
        private int _largoMaxCalidad;
        private int _largoMaxCodTemporada;
        private long? _iDUnidadGestionPadre;
        private long _iDUnidadMedidaDefault;
        private long _iDTipoProductoDefault;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Each collection navigation property is created on first read and at once wired to its
        /// fixup handler, so items added to it through the getter are linked back to this unit.
        /// Reading the property therefore never returns null.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionCodBarras> ConfiguracionesCodigosBarras
        {
            get
            {
                if (_configuracionesCodigosBarras == null)
                {
                    _configuracionesCodigosBarras = new TrackableCollection<ConfiguracionCodBarras>();
                    _configuracionesCodigosBarras.CollectionChanged += FixupConfiguracionesCodigosBarras;
                }
                return _configuracionesCodigosBarras;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesCodigosBarras, value))
                {
                    // Replacing the whole collection is only allowed while tracking is off, or
                    // during a manual property set in which the tracker itself assigns values.
                    // Otherwise the change has to be made by adding and removing items.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_configuracionesCodigosBarras != null)
                    {
                        _configuracionesCodigosBarras.CollectionChanged -= FixupConfiguracionesCodigosBarras;
                    }
                    _configuracionesCodigosBarras = value;
                    // The handler moves from the old collection to the new one. Items already in
                    // the assigned collection do not pass through the fixup, because no
                    // CollectionChanged event fires for them; only later additions and removals
                    // do.
                    if (_configuracionesCodigosBarras != null)
                    {
                        _configuracionesCodigosBarras.CollectionChanged += FixupConfiguracionesCodigosBarras;
                    }
                    // During a manual property set the change is not announced to PropertyChanged
                    // subscribers.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ConfiguracionesCodigosBarras");
                }
            }
        }

        /// <summary>
        /// Besides moving the fixup handler, this setter moves the cascade-delete subscriptions.
        /// Structures in the old collection stop listening for this unit's state changes, and those
        /// in the new collection start, so deleting the unit marks the current structures as
        /// deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<EstructuraUnidadGestion> EstructurasUnidadesGestion
        {
            get
            {
                if (_estructurasUnidadesGestion == null)
                {
                    _estructurasUnidadesGestion = new TrackableCollection<EstructuraUnidadGestion>();
                    _estructurasUnidadesGestion.CollectionChanged += FixupEstructurasUnidadesGestion;
                }
                return _estructurasUnidadesGestion;
            }
            set
            {
                if (!ReferenceEquals(_estructurasUnidadesGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_estructurasUnidadesGestion != null)
                    {
                        _estructurasUnidadesGestion.CollectionChanged -= FixupEstructurasUnidadesGestion;
                        foreach (var item in _estructurasUnidadesGestion)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _estructurasUnidadesGestion = value;
                    if (_estructurasUnidadesGestion != null)
                    {
                        _estructurasUnidadesGestion.CollectionChanged += FixupEstructurasUnidadesGestion;
                        foreach (var item in _estructurasUnidadesGestion)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("EstructurasUnidadesGestion");
                }
            }
        }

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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged -= FixupInventarios;
                    }
                    _inventarios = value;
                    if (_inventarios != null)
                    {
                        _inventarios.CollectionChanged += FixupInventarios;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Inventarios");
                }
            }
        }

        [DataMember]
        public TrackableCollection<PermisoSeguridad> PermisosSeguridad
        {
            get
            {
                if (_permisosSeguridad == null)
                {
                    _permisosSeguridad = new TrackableCollection<PermisoSeguridad>();
                    _permisosSeguridad.CollectionChanged += FixupPermisosSeguridad;
                }
                return _permisosSeguridad;
            }
            set
            {
                if (!ReferenceEquals(_permisosSeguridad, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged -= FixupPermisosSeguridad;
                    }
                    _permisosSeguridad = value;
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged += FixupPermisosSeguridad;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PermisosSeguridad");
                }
            }
        }

        [DataMember]
        public TrackableCollection<Producto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Productos");
                }
            }
        }

        /// <summary>
        /// Reference navigation properties compare by reference. On a real change they run the
        /// matching fixup with the previous value, which updates the inverse collection on both the
        /// old and the new target, copies the key and records the original value, and then they
        /// raise the navigation notification.
        /// </summary>
        [DataMember]
        public TipoProducto TipoProductoDefault
        {
            get
            {
                return _tipoProductoDefault;
            }
            set
            {
                if (!ReferenceEquals(_tipoProductoDefault, value))
                {
                    // During a manual property set no previous value is kept and no fixup runs.
                    // Only the field changes, and the tracker is left to manage the association.
                    TipoProducto oldValue = ChangeTracker.ManualPropertySet ? null : _tipoProductoDefault;
                    _tipoProductoDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoProductoDefault(oldValue);
                        OnNavigationPropertyChanged("TipoProductoDefault");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for the default measurement unit. Its fixup keeps
        /// Unidad.UnidadesGestionDefecto and IDUnidadMedidaDefault in step.
        /// </summary>
        [DataMember]
        public Unidad UnidadMedidaDefault
        {
            get
            {
                return _unidadMedidaDefault;
            }
            set
            {
                if (!ReferenceEquals(_unidadMedidaDefault, value))
                {
                    Unidad oldValue = ChangeTracker.ManualPropertySet ? null : _unidadMedidaDefault;
                    _unidadMedidaDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadMedidaDefault(oldValue);
                        OnNavigationPropertyChanged("UnidadMedidaDefault");
                    }
                }
            }
        }

        /// <summary>
        /// Children of this unit in the unit tree. Its fixup sets each added child's
        /// UnidadGestionPadre to this unit, so adding to this collection and assigning the child's
        /// parent reach the same linked state.
        /// </summary>
        [DataMember]
        public TrackableCollection<UnidadGestion> SubUnidadesGestion
        {
            get
            {
                if (_subUnidadesGestion == null)
                {
                    _subUnidadesGestion = new TrackableCollection<UnidadGestion>();
                    _subUnidadesGestion.CollectionChanged += FixupSubUnidadesGestion;
                }
                return _subUnidadesGestion;
            }
            set
            {
                if (!ReferenceEquals(_subUnidadesGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_subUnidadesGestion != null)
                    {
                        _subUnidadesGestion.CollectionChanged -= FixupSubUnidadesGestion;
                    }
                    _subUnidadesGestion = value;
                    if (_subUnidadesGestion != null)
                    {
                        _subUnidadesGestion.CollectionChanged += FixupSubUnidadesGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SubUnidadesGestion");
                }
            }
        }

        /// <summary>
        /// Parent of this unit. A null parent marks a root unit, and the recursive walks in
        /// EsHijaOIgual and AddEstructurasUnidadGestionToList stop there.
        /// </summary>
        [DataMember]
        public UnidadGestion UnidadGestionPadre
        {
            get
            {
                return _unidadGestionPadre;
            }
            set
            {
                if (!ReferenceEquals(_unidadGestionPadre, value))
                {
                    UnidadGestion oldValue = ChangeTracker.ManualPropertySet ? null : _unidadGestionPadre;
                    _unidadGestionPadre = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestionPadre(oldValue);
                        OnNavigationPropertyChanged("UnidadGestionPadre");
                    }
                }
            }
        }

        /// <summary>
        /// Accounting settings of the unit. They follow the same collection pattern, and their
        /// fixup sets each item's UnidadGestion back to this unit.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableUnidadGestion> Conf_Contable_UG
        {
            get
            {
                if (_conf_Contable_UG == null)
                {
                    _conf_Contable_UG = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                }
                return _conf_Contable_UG;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_UG, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_conf_Contable_UG != null)
                    {
                        _conf_Contable_UG.CollectionChanged -= FixupConf_Contable_UG;
                    }
                    _conf_Contable_UG = value;
                    if (_conf_Contable_UG != null)
                    {
                        _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Conf_Contable_UG");
                }
            }
        }

        /// <summary>
        /// Backing fields for the navigation properties. The collection fields stay null until
        /// their getter or setter first runs.
        /// </summary>
        private TrackableCollection<ConfiguracionCodBarras> _configuracionesCodigosBarras;
        private TrackableCollection<EstructuraUnidadGestion> _estructurasUnidadesGestion;
        private TrackableCollection<Inventario> _inventarios;
        private TrackableCollection<PermisoSeguridad> _permisosSeguridad;
        private TrackableCollection<Producto> _productos;
        private TipoProducto _tipoProductoDefault;
        private Unidad _unidadMedidaDefault;
        private TrackableCollection<UnidadGestion> _subUnidadesGestion;
        private UnidadGestion _unidadGestionPadre;
        private TrackableCollection<ConfiguracionContableUnidadGestion> _conf_Contable_UG;

        #endregion

        #region ObjectChangeTracker
    
        /// <summary>
        /// Holds the PropertyChanged subscribers. The NonSerialized field attribute keeps the
        /// subscribers out of formatter-based serialization, and the field carries no DataMember,
        /// so data-contract serialization skips it as well.
        /// </summary>
        [field: NonSerialized]
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Any scalar change moves an Unchanged or Modified entity to Modified. Added and Deleted
        /// are kept, so a new entity is still inserted and a deleted one is still removed.
        /// Subscribers are notified after the state update.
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
        /// Navigation changes only notify subscribers and leave the object state as it is. The
        /// related foreign-key setters, called from the fixups, are what mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation of the interface event. It forwards to the private delegate so
        /// that the two On... methods can check for subscribers and raise it directly.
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
    
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is created on first access, so even a plain property write needs no setup.
        /// Whenever a tracker is attached, HandleObjectStateChanging is subscribed to it so that
        /// deletion clears the navigation properties.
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
            // On replacement, the handler is removed from the old tracker before the new one is
            // stored. Without this, the old tracker would keep calling back into this entity.
            // Assigning null leaves no tracker until the next getter call creates one.
            set
            {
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
    
        /// <summary>
        /// Only a move to Deleted has an effect here. Cutting every link at that point stops the
        /// deleted unit from staying referenced by related entities.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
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
            // The structure collection's fixup subscribes each structure's own cascade handler to
            // this unit's tracker. This method is the same kind of handler on the unit's side:
            // when the tracker it listens to reports Deleted, the unit marks itself deleted
            // through MarkAsDeleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        /// <summary>
        /// Raising the flag before any member is read makes the fixups and the key setters skip
        /// association repair while the graph is only partly built.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Once the object is complete, fixups are allowed again and change tracking is switched
        /// on, so later edits to a received entity are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empties every collection and nulls every reference. Each reference assignment goes
        /// through its setter and fixup, which also removes this unit from the inverse collection
        /// on the other side, such as the parent's SubUnidadesGestion.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ConfiguracionesCodigosBarras.Clear();
            EstructurasUnidadesGestion.Clear();
            Inventarios.Clear();
            PermisosSeguridad.Clear();
            Productos.Clear();
            TipoProductoDefault = null;
            UnidadMedidaDefault = null;
            SubUnidadesGestion.Clear();
            UnidadGestionPadre = null;
            Conf_Contable_UG.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps the default-type association consistent. It removes this unit from the old type's
        /// UnidadesGestionTipoDefecto, adds it to the new type's list if it is missing, and copies
        /// the new type's key. The Contains checks stop the two sides from adding or removing each
        /// other over and over.
        /// </summary>
        private void FixupTipoProductoDefault(TipoProducto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.UnidadesGestionTipoDefecto.Contains(this))
            {
                previousValue.UnidadesGestionTipoDefecto.Remove(this);
            }
    
            if (TipoProductoDefault != null)
            {
                if (!TipoProductoDefault.UnidadesGestionTipoDefecto.Contains(this))
                {
                    TipoProductoDefault.UnidadesGestionTipoDefecto.Add(this);
                }
                // When the reference becomes null, the key is left unchanged because
                // IDTipoProductoDefault cannot hold null.
                IDTipoProductoDefault = TipoProductoDefault.IDTipoProducto;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the current reference, the association has
                // returned to where it started. For example, changing the type from A to B records
                // A, and changing it back to A drops the entry so no change is reported. Any other
                // change records the previous value.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoProductoDefault")
                    && (ChangeTracker.OriginalValues["TipoProductoDefault"] == TipoProductoDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TipoProductoDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoProductoDefault", previousValue);
                }
                // The newly linked type is brought under tracking so that its own later changes
                // are recorded along with this unit's.
                if (TipoProductoDefault != null && !TipoProductoDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoProductoDefault.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupTipoProductoDefault, using Unidad.UnidadesGestionDefecto and
        /// IDUnidad. A null unit leaves IDUnidadMedidaDefault as it is.
        /// </summary>
        private void FixupUnidadMedidaDefault(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.UnidadesGestionDefecto.Contains(this))
            {
                previousValue.UnidadesGestionDefecto.Remove(this);
            }
    
            if (UnidadMedidaDefault != null)
            {
                if (!UnidadMedidaDefault.UnidadesGestionDefecto.Contains(this))
                {
                    UnidadMedidaDefault.UnidadesGestionDefecto.Add(this);
                }
                IDUnidadMedidaDefault = UnidadMedidaDefault.IDUnidad;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadMedidaDefault")
                    && (ChangeTracker.OriginalValues["UnidadMedidaDefault"] == UnidadMedidaDefault))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadMedidaDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadMedidaDefault", previousValue);
                }
                if (UnidadMedidaDefault != null && !UnidadMedidaDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadMedidaDefault.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Moves this unit between parents' SubUnidadesGestion collections and keeps
        /// IDUnidadGestionPadre in step. Moving from A to B: removing it from A's collection runs
        /// A's fixup, which sees the unit now points to B and leaves it alone. Adding it to B's
        /// collection runs B's fixup, which assigns B again, and the setter ignores that because
        /// the reference is the same. The key then becomes B's ID.
        /// </summary>
        private void FixupUnidadGestionPadre(UnidadGestion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SubUnidadesGestion.Contains(this))
            {
                previousValue.SubUnidadesGestion.Remove(this);
            }
    
            if (UnidadGestionPadre != null)
            {
                if (!UnidadGestionPadre.SubUnidadesGestion.Contains(this))
                {
                    UnidadGestionPadre.SubUnidadesGestion.Add(this);
                }
                IDUnidadGestionPadre = UnidadGestionPadre.IDUnidadGestion;
            }
            else if (!skipKeys)
            {
                // Unlike the other references, the parent key is nullable, so a unit detached from
                // its parent also has its key cleared unless skipKeys asks to keep it. Within this
                // class, skipKeys keeps its default of false.
                IDUnidadGestionPadre = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestionPadre")
                    && (ChangeTracker.OriginalValues["UnidadGestionPadre"] == UnidadGestionPadre))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadGestionPadre");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadGestionPadre", previousValue);
                }
                if (UnidadGestionPadre != null && !UnidadGestionPadre.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadGestionPadre.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles additions to and removals from the barcode settings. Each added item gets this
        /// unit as its UnidadGestion. If this unit is tracked, the item is brought under tracking
        /// and the addition is recorded. A Reset event carries neither NewItems nor OldItems, so
        /// nothing happens for it here.
        /// </summary>
        private void FixupConfiguracionesCodigosBarras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionCodBarras item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesCodigosBarras", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionCodBarras item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here. When an item is
                    // moved to another unit, that unit has already set the reference, and clearing
                    // it would undo the move.
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCodigosBarras", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as the other collection fixups. In addition, each added structure subscribes
        /// its HandleCascadeDelete to this unit's tracker, and each removed one unsubscribes, so
        /// only structures currently in the collection are cascade-deleted with the unit.
        /// </summary>
        private void FixupEstructurasUnidadesGestion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EstructurasUnidadesGestion", item);
                    }
                    // The subscription is made even while tracking is off, so the cascade is in
                    // place whether or not the addition was recorded.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EstructurasUnidadesGestion", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Fixup for inventories, with no cascade: it sets or clears Inventario.UnidadGestion and
        /// records the addition or removal.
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
                    item.UnidadGestion = this;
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
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inventarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Fixup for security permissions. It follows the same steps as the inventory fixup, using
        /// PermisoSeguridad.UnidadGestion.
        /// </summary>
        private void FixupPermisosSeguridad(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PermisoSeguridad item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PermisosSeguridad", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PermisoSeguridad item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PermisosSeguridad", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Fixup for products. It follows the same steps, using Producto.UnidadGestion.
        /// </summary>
        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// The self-referencing fixup sets the child's UnidadGestionPadre, not a UnidadGestion
        /// property. That call runs the child's FixupUnidadGestionPadre, which finds the child
        /// already in this collection and so only updates the child's parent key.
        /// </summary>
        private void FixupSubUnidadesGestion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (UnidadGestion item in e.NewItems)
                {
                    item.UnidadGestionPadre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SubUnidadesGestion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (UnidadGestion item in e.OldItems)
                {
                    // A child that another parent has already claimed keeps that parent, and only
                    // a child still pointing here is detached.
                    if (ReferenceEquals(item.UnidadGestionPadre, this))
                    {
                        item.UnidadGestionPadre = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SubUnidadesGestion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Fixup for the accounting settings. It follows the same steps, using
        /// ConfiguracionContableUnidadGestion.UnidadGestion.
        /// </summary>
        private void FixupConf_Contable_UG(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadGestion, this))
                    {
                        item.UnidadGestion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }
        }
    
        #endregion

        #endregion IPOCO

        #region Otros

        /// <summary>
        /// A saved unit hashes to its ID cast to int, so ID 5 gives 5. In the default unchecked
        /// context, IDs beyond the int range wrap, so 4294967301 also gives 5. An unsaved unit with
        /// ID 0 uses the object hash, so its hash changes once an ID is assigned. Such an entity
        /// should not be a dictionary key or set member across that assignment.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Categorias a las que ésta unidad de gestión apunta
        /// </summary>
        public ObservableCollection<CategoriaProducto> Categorias
        {
            // A new collection is built on each read, with one category per structure in
            // collection order. Duplicates and null categories pass through unchanged, and changes
            // to the returned collection do not reach the entity.
            get {
                ObservableCollection<CategoriaProducto> categorias = new ObservableCollection<CategoriaProducto>();
                EstructurasUnidadesGestion.ToList().ForEach(
                    x => 
                    {
                        categorias.Add(x.Categoria);
                    });
                return categorias;
            }
        }

        /// <summary>
        /// Indica si la unidad de gestión tiene algún valor. Por lo general, 
        /// se pregunta esto en el caso en que se quiere saber si una UG 
        /// se puede eliminar.
        /// </summary>
        public bool HasValores
        {
            // Only the unit's own structures are checked, not inherited ones. A unit with no
            // structures returns false, and the loop stops at the first structure that reports
            // values.
            get
            {
                foreach (EstructuraUnidadGestion estructura in this.EstructurasUnidadesGestion)
                    if (estructura.HasValores)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Devuelve la lista de todas las estructuras de esta UG sin repetir, es decir, 
        /// si una UG tiene 3 estructuras y su UG padre tiene 5 estructuras diferentes a las 
        /// estructuras de la UG actual, la propiedad EstructurasUnidadesGestion de la UG 
        /// devuelve 3 estructuras, y ésta propiedad devolverá 8 estructuras con la lista 
        /// de estructuras de la UG padre.
        /// </summary>
        private List<EstructuraUnidadGestion> _estructurasUnidadesGestionHeredadas;

        /// <summary>
        /// Each read replaces the shared working list with a fresh one before the walk starts. A
        /// list returned earlier is not touched. The result holds the unit's own structures first,
        /// then its parent's, then the grandparent's, and so on up the chain.
        /// </summary>
        public List<EstructuraUnidadGestion> EstructurasUnidadesGestionHeredadas
        {
            get {
                _estructurasUnidadesGestionHeredadas = new List<EstructuraUnidadGestion>();

                AddEstructurasUnidadGestionToList(this, false);
                return _estructurasUnidadesGestionHeredadas;
            }
        }

        /// <summary>
        /// Devuelve la lista de todas las estructuras de esta UG y de sus UG padre, 
        /// incluyendo las que se repiten por categoría.
        /// </summary>
        public List<EstructuraUnidadGestion> EstructurasUnidadesGestionHeredadasRepetidas
        {
            // Same walk without removing duplicates, so every structure of the unit and of all its
            // ancestors appears. With 3 own structures and 5 in the parent, the result has 8 even
            // if categories repeat.
            get {
                _estructurasUnidadesGestionHeredadas = new List<EstructuraUnidadGestion>();

                AddEstructurasUnidadGestionToList(this, true);
                return _estructurasUnidadesGestionHeredadas;
            }
        }

        /// <summary>
        /// Adds the unit's structures in OrdenDespliegue order, then recurses into the parent. When
        /// duplicates are skipped, a category already listed keeps the entry found first, which is
        /// the nearest unit's. The parent chain must end in a unit with no parent, and each listed
        /// structure needs a non-null Categoria, because Equals is called on it.
        /// </summary>
        private void AddEstructurasUnidadGestionToList(UnidadGestion unidadGestion, bool addRepeted)
        {
            foreach (EstructuraUnidadGestion estructura in unidadGestion.EstructurasUnidadesGestion.OrderBy(x=> x.OrdenDespliegue))
            {
                var res = from EstructuraUnidadGestion est in _estructurasUnidadesGestionHeredadas
                          where est.Categoria.Equals(estructura.Categoria)
                          select est;

                // The condition reduces to: add when repeats are allowed, or when no listed
                // structure shares the category. Example: with 3 own structures and a parent whose
                // 5 structures include one category already listed, the list without repeats ends
                // with 7 entries.
                if ( (!addRepeted && res.Count() == 0) || addRepeted)
                    _estructurasUnidadesGestionHeredadas.Add(estructura);
            }

            if (unidadGestion.UnidadGestionPadre != null)
                AddEstructurasUnidadGestionToList(unidadGestion.UnidadGestionPadre, addRepeted);
        }

        #endregion

        #region Otra Media Confusa

        /// <summary>
        /// Devuelve si esta unidad de gestión es hija (directa o indirecta) del parámetro o si son iguales
        /// </summary>
        /// <param name="unidadGestion"></param>
        /// <returns></returns>
        public bool EsHijaOIgual(UnidadGestion unidadGestion)
        {
            // Walks up the parent chain and compares each level with the argument through the
            // Equals override. If C's parent is B and B's parent is A, C.EsHijaOIgual(A) is true
            // after two steps, while A.EsHijaOIgual(C) is false because A has no parent.
            if (Equals(unidadGestion))
                return true;
            if (UnidadGestionPadre == null)
                return false;
            return UnidadGestionPadre.EsHijaOIgual(unidadGestion);
        }

        /// <summary>
        /// Devuelve, de la lista dada, esta unidad de gestión y las que derivan de ella (hijas directas o indirectas)
        /// </summary>
        public List<UnidadGestion> Derivadas(List<UnidadGestion> unidadesGestion)
        {
            // Keeps the input order and includes this unit itself when it is in the list. The test
            // runs from each candidate upward, so a unit counts as derived even when its ancestors
            // between it and this unit are missing from the list.
            return unidadesGestion.Where(x => x.EsHijaOIgual(this)).ToList();
        }

        /// <summary>
        /// Este campo setea si el filtro SKU esta disponible con el check on/off o no
        /// </summary>
        public bool EnabledForSKUFilter
        {
            // A plain field with no tracking, notification or cascade. The value stays true unless
            // SetEnabledForSKUFilter turns it off or a caller sets it.
            get
            {
                return _EnabledForSKUFilter;
            }
            set
            {
                _EnabledForSKUFilter = value;
            }
        }

        /// <summary>
        /// Este campo setea la visibilidad en el arbol
        /// </summary>
        public bool VisibleForSKUFilter
        {
            get
            {
                return _VisibleForSKUFilter;
            }
            // Setting a value cascades it through the whole subtree by recursion, so every
            // descendant gets the same value. The value is not tracked or serialized and raises no
            // notification.
            set
            {
                _VisibleForSKUFilter = value;
                foreach (UnidadGestion item in SubUnidadesGestion)
                    item.VisibleForSKUFilter = value;
            }
        }

        /// <summary>
        /// An empty list changes nothing. A listed unit becomes visible, which first makes its
        /// whole subtree visible, and then each child is checked against the list. An unlisted unit
        /// is hidden along with its whole subtree, and its children are not visited. For example,
        /// with A and C listed and C under an unlisted B, A and its subtree become visible, then B
        /// and C are hidden.
        /// </summary>
        public void SetVisibilityForSKUFilter(List<UnidadGestion> unidadesGestionHabilitadas)
        {
            if (unidadesGestionHabilitadas.IsEmpty())
                return;
            if (unidadesGestionHabilitadas.Contains(this))
            {
                this.VisibleForSKUFilter = true;
                foreach (UnidadGestion item in SubUnidadesGestion)
                    item.SetVisibilityForSKUFilter(unidadesGestionHabilitadas);
            }
            else
            {
                this.VisibleForSKUFilter = false;
            }
        }

        /// <summary>
        /// Does nothing for a visible unit. For a hidden unit, each visible direct child turns this
        /// unit visible but disabled before the walk goes down into that child. Only direct
        /// children are checked before recursing: with A and B hidden and C visible under B, B
        /// becomes visible and disabled, while A stays hidden because B was still hidden when A
        /// checked it.
        /// </summary>
        public void SetEnabledForSKUFilter()
        {
            if (VisibleForSKUFilter)
                return;
            foreach (UnidadGestion item in SubUnidadesGestion)
            {
                if (item.VisibleForSKUFilter)
                {
                    EnabledForSKUFilter = false;
                    // The field is written directly, skipping the setter, so the visibility of the
                    // children is not overwritten by the cascade.
                    _VisibleForSKUFilter = true;
                }
                item.SetEnabledForSKUFilter();
            }
        }

        /// <summary>
        /// Hides the unit and, through the setter's cascade, every descendant. EnabledForSKUFilter
        /// is left as it is.
        /// </summary>
        public void ResetVisibilityForSKUFilter()
        {
            this.VisibleForSKUFilter = false;
        }
        #endregion

    }
}
