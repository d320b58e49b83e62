/*
 * Holds one stored image (a name, a description, the picture bytes, a format code, a thumbnail and
 * audit fields) as a self-tracking entity that can be serialized with its related entities and
 * keep its own change state. Each scalar setter hands the old value to the ChangeTracker and then
 * calls OnPropertyChanged, which moves the tracker state to Modified unless it is Added or
 * Deleted. Twelve navigation collections are created lazily, and each is wired to a Fixup handler
 * that sets or clears the back reference on the related entity and records the change while
 * tracking is on. Deserialization first sets IsDeserializing so the handlers skip their work, then
 * turns tracking on. Validate, Equals, GetHashCode and GetUniqueKeyProperties fill the entity
 * contract used elsewhere, and Formato exposes tFormato as the FormatoImagen enum.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using System.Data.Objects;
namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write each object once and refer back to it
    /// later, which this graph needs because an Imagen and its related entities point at each other
    /// through collections and back references. The KnownType list names the entity types reachable
    /// through the navigation collections so the serializer accepts them in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(GadgetWindowUsuario))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(SKU))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(SistemaExterno))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TarjetaCredito))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(Usuario))]
    public class Imagen : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        /// <summary>
        /// Starts as true for objects built with new. DataContractSerializer creates objects
        /// without running constructors or field initializers, so on a deserialized object this
        /// holds false until the ActiveForReplication member is read from the stream.
        /// </summary>
        private bool _activeForReplication = true;

        public Imagen()
        {
            // The field is already true here, so the setter's inequality check fails and nothing
            // runs: no ChangeTracker is created, no original value is recorded and no
            // PropertyChanged is raised while the object is being built.
            ActiveForReplication = true;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key for code that works with any entity by its ID. It returns the
        /// same field as IDImagen, and the empty setter ignores every assignment, including the one
        /// the serializer makes for this member, so ID always follows IDImagen.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDImagen; }
            private set { }
        }

        /// <summary>
        /// Gives the key property's name as text without an instance; the value matches the
        /// IDImagen property below.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDImagen"; }
        }

        /// <summary>
        /// Instance form of StaticIDPropertyName, so the name is reachable through an object
        /// reference and also travels as a data member; assignments are ignored.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return StaticIDPropertyName; }
            private set { }
        }
    
        /// <summary>
        /// True says the key is the single property IDImagen rather than a combination of
        /// properties.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Instance form of StaticHasOnePropertyID; the empty setter drops any assigned value, so
        /// it always reads true.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return Imagen.StaticHasOnePropertyID; }
            private set { }
        }
    
        /// <summary>
        /// Primary key. Unlike the other scalars it records no original value; it may only change
        /// while tracking is off or the object is still Added.
        /// </summary>
        [DataMember]
        public long IDImagen
        {
            get { return _iDImagen; }
            set
            {
                // Assigning the current value returns here, so it neither throws nor marks the
                // object Modified even on a tracked, unchanged entity.
                if (_iDImagen != value)
                {
                    // Example: a tracked entity loaded in state Unchanged with key 3 throws when
                    // set to 5, while a newly added one (state Added) accepts 5. With tracking off
                    // any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDImagen' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDImagen = value;
                    // Even a key change goes through OnPropertyChanged, so an untracked entity
                    // whose tracker state is not Added or Deleted ends up Modified.
                    OnPropertyChanged("IDImagen");
                }
            }
        }
        private long _iDImagen;

        /// <summary>
        /// Required display name; Validate trims it and rejects empty text, and ToString returns
        /// it.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // String inequality compares content, so assigning an equal string from another
                // source counts as no change.
                if (_nombre != value)
                {
                    // The old value is handed to the tracker before the field is overwritten;
                    // reversing these two lines would record the new value as the original. Every
                    // scalar setter below follows this same order.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    // Raises PropertyChanged and also moves the tracker to Modified, see
                    // OnPropertyChanged.
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        /// <summary>
        /// Optional text; Validate does not check it, so null and empty are both kept.
        /// </summary>
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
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
        private string _descripcion;

        /// <summary>
        /// The picture bytes, which Validate requires to be non-null and non-empty.
        /// </summary>
        [DataMember]
        public byte[] Img
        {
            get { return _img; }
            set
            {
                // Arrays compare by reference, so a new array with identical bytes counts as a
                // change, while editing bytes inside the current array raises nothing and records
                // no original value.
                if (_img != value)
                {
                    ChangeTracker.RecordOriginalValue("Img", _img);
                    _img = value;
                    OnPropertyChanged("Img");
                }
            }
        }
        private byte[] _img;

        /// <summary>
        /// Raw format code behind the Formato enum property. The setter is internal, so code
        /// outside this assembly changes the format through Formato, which still reaches this
        /// setter and therefore the tracker.
        /// </summary>
        [DataMember]
        public int tFormato
        {
            get { return _tFormato; }
            internal set
            {
                if (_tFormato != value)
                {
                    ChangeTracker.RecordOriginalValue("tFormato", _tFormato);
                    _tFormato = value;
                    OnPropertyChanged("tFormato");
                }
            }
        }
        private int _tFormato;

        /// <summary>
        /// Secondary image bytes with the same reference comparison as Img; Validate does not
        /// require it, so it may stay null.
        /// </summary>
        [DataMember]
        public byte[] Thumbnail
        {
            get { return _thumbnail; }
            set
            {
                if (_thumbnail != value)
                {
                    ChangeTracker.RecordOriginalValue("Thumbnail", _thumbnail);
                    _thumbnail = value;
                    OnPropertyChanged("Thumbnail");
                }
            }
        }
        private byte[] _thumbnail;

        /// <summary>
        /// Id of the creating user; a long, so it reads 0 until assigned.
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

        /// <summary>
        /// Creation time; reads DateTime.MinValue until assigned. DateTime equality compares ticks
        /// only, so assigning the same instant with a different Kind is treated as no change.
        /// </summary>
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
        /// Nullable comparison is lifted: null to null is no change, while null to 7 or 7 to null
        /// counts as a change and records the old value.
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

        /// <summary>
        /// Nullable time of the last change; same lifted comparison as UsrModificacion, and
        /// DateTime Kind is again ignored when comparing.
        /// </summary>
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
        /// Nullable double; the setter follows the same compare, record and notify order as the
        /// other scalars.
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

        /// <summary>
        /// Same pattern as Dato1.
        /// </summary>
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

        /// <summary>
        /// Same pattern as Dato1.
        /// </summary>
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
        /// Free text compared by content like Nombre; null is allowed.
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

        /// <summary>
        /// Same pattern as Dato4.
        /// </summary>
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

        /// <summary>
        /// Same pattern as Dato4.
        /// </summary>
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
        /// Byte array compared by reference like Img, so only assigning a different array object
        /// records the old one and marks the entity Modified.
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
        /// Validate forces this to true for entities that IsNewEntity reports as new; after that it
        /// can be switched through this tracked setter.
        /// </summary>
        [DataMember]
        public bool ActiveForReplication
        {
            get { return _activeForReplication; }
            set
            {
                if (_activeForReplication != value)
                {
                    ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
                    _activeForReplication = value;
                    OnPropertyChanged("ActiveForReplication");
                }
            }
        }
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Collection side of the link whose back reference on Empresa is the Imagen property. The
        /// getter creates the collection on first read and subscribes FixupEmpresas, so items added
        /// to it are linked from the start.
        /// </summary>
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    // A collection created here is empty, so subscribing the handler right after
                    // creation means no addition is missed.
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                // Reassigning the same collection object does nothing, so handlers are not
                // subscribed twice.
                if (!ReferenceEquals(_empresas, value))
                {
                    // While tracking is on, the whole collection may be replaced only when the
                    // tracker's ManualPropertySet flag is set; otherwise this throws and callers
                    // must add or remove items instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so later edits to
                    // a discarded collection no longer change back references or tracker records
                    // of this object. Null is accepted and simply leaves no collection subscribed
                    // until the getter creates one.
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    // Replacing a collection raises PropertyChanged only when ManualPropertySet is
                    // off, and it never changes the tracker state, because
                    // OnNavigationPropertyChanged does not touch it.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }
        private TrackableCollection<Empresa> _empresas;
    
        /// <summary>
        /// Collection whose items get this Imagen as their ImagenMenu through
        /// FixupGadgetWindowsUsuarios; getter and setter follow the same lazy creation and
        /// replacement rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<GadgetWindowUsuario> GadgetWindowsUsuarios
        {
            get
            {
                if (_gadgetWindowsUsuarios == null)
                {
                    _gadgetWindowsUsuarios = new TrackableCollection<GadgetWindowUsuario>();
                    _gadgetWindowsUsuarios.CollectionChanged += FixupGadgetWindowsUsuarios;
                }
                return _gadgetWindowsUsuarios;
            }
            set
            {
                if (!ReferenceEquals(_gadgetWindowsUsuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gadgetWindowsUsuarios != null)
                    {
                        _gadgetWindowsUsuarios.CollectionChanged -= FixupGadgetWindowsUsuarios;
                    }
                    _gadgetWindowsUsuarios = value;
                    if (_gadgetWindowsUsuarios != null)
                    {
                        _gadgetWindowsUsuarios.CollectionChanged += FixupGadgetWindowsUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("GadgetWindowsUsuarios");
                }
            }
        }
        private TrackableCollection<GadgetWindowUsuario> _gadgetWindowsUsuarios;
    
        /// <summary>
        /// Products that use this Imagen as their ImagenPrincipal. This is a single-reference link
        /// and is separate from the Productos collection, which holds the many-to-many link to the
        /// same type.
        /// </summary>
        [DataMember]
        public TrackableCollection<Producto> ProductosImagenPrincipal
        {
            get
            {
                if (_productosImagenPrincipal == null)
                {
                    _productosImagenPrincipal = new TrackableCollection<Producto>();
                    _productosImagenPrincipal.CollectionChanged += FixupProductosImagenPrincipal;
                }
                return _productosImagenPrincipal;
            }
            set
            {
                if (!ReferenceEquals(_productosImagenPrincipal, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productosImagenPrincipal != null)
                    {
                        _productosImagenPrincipal.CollectionChanged -= FixupProductosImagenPrincipal;
                    }
                    _productosImagenPrincipal = value;
                    if (_productosImagenPrincipal != null)
                    {
                        _productosImagenPrincipal.CollectionChanged += FixupProductosImagenPrincipal;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosImagenPrincipal");
                }
            }
        }
        private TrackableCollection<Producto> _productosImagenPrincipal;
    
        /// <summary>
        /// Branches whose Imagen property points here. Sucursal1 holds the second link from
        /// Sucursal, through ImagenReportes, so one branch can appear in both collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;
    
        /// <summary>
        /// Cards whose Imagen back reference points here; same rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<TarjetaCredito> TarjetasCredito
        {
            get
            {
                if (_tarjetasCredito == null)
                {
                    _tarjetasCredito = new TrackableCollection<TarjetaCredito>();
                    _tarjetasCredito.CollectionChanged += FixupTarjetasCredito;
                }
                return _tarjetasCredito;
            }
            set
            {
                if (!ReferenceEquals(_tarjetasCredito, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tarjetasCredito != null)
                    {
                        _tarjetasCredito.CollectionChanged -= FixupTarjetasCredito;
                    }
                    _tarjetasCredito = value;
                    if (_tarjetasCredito != null)
                    {
                        _tarjetasCredito.CollectionChanged += FixupTarjetasCredito;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TarjetasCredito");
                }
            }
        }
        private TrackableCollection<TarjetaCredito> _tarjetasCredito;
    
        /// <summary>
        /// Document types whose ImagenMenu back reference points here; same rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoDocumento> TiposDocumento
        {
            get
            {
                if (_tiposDocumento == null)
                {
                    _tiposDocumento = new TrackableCollection<TipoDocumento>();
                    _tiposDocumento.CollectionChanged += FixupTiposDocumento;
                }
                return _tiposDocumento;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumento, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposDocumento != null)
                    {
                        _tiposDocumento.CollectionChanged -= FixupTiposDocumento;
                    }
                    _tiposDocumento = value;
                    if (_tiposDocumento != null)
                    {
                        _tiposDocumento.CollectionChanged += FixupTiposDocumento;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposDocumento");
                }
            }
        }
        private TrackableCollection<TipoDocumento> _tiposDocumento;
    
        /// <summary>
        /// Users whose Foto property points to this Imagen, kept in step by FixupUsuarios.
        /// </summary>
        [DataMember]
        public TrackableCollection<Usuario> Usuarios
        {
            get
            {
                if (_usuarios == null)
                {
                    _usuarios = new TrackableCollection<Usuario>();
                    _usuarios.CollectionChanged += FixupUsuarios;
                }
                return _usuarios;
            }
            set
            {
                if (!ReferenceEquals(_usuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_usuarios != null)
                    {
                        _usuarios.CollectionChanged -= FixupUsuarios;
                    }
                    _usuarios = value;
                    if (_usuarios != null)
                    {
                        _usuarios.CollectionChanged += FixupUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Usuarios");
                }
            }
        }
        private TrackableCollection<Usuario> _usuarios;
    
        /// <summary>
        /// Many-to-many link with Producto: FixupProductos keeps this Imagen inside each product's
        /// Imagenes collection instead of setting a single back reference.
        /// </summary>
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
                }
            }
        }
        private TrackableCollection<Producto> _productos;
    
        /// <summary>
        /// Many-to-many link with SKU, kept in step through each SKU's Imagenes collection by
        /// FixupSKUs.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<SKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<SKU> _sKUs;
    
        /// <summary>
        /// Points of sale whose ImagenFondo property points here; same lazy creation and
        /// replacement rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<POS> POSsImgFondo
        {
            get
            {
                if (_pOSsImgFondo == null)
                {
                    _pOSsImgFondo = new TrackableCollection<POS>();
                    _pOSsImgFondo.CollectionChanged += FixupPOSsImgFondo;
                }
                return _pOSsImgFondo;
            }
            set
            {
                if (!ReferenceEquals(_pOSsImgFondo, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pOSsImgFondo != null)
                    {
                        _pOSsImgFondo.CollectionChanged -= FixupPOSsImgFondo;
                    }
                    _pOSsImgFondo = value;
                    if (_pOSsImgFondo != null)
                    {
                        _pOSsImgFondo.CollectionChanged += FixupPOSsImgFondo;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSsImgFondo");
                }
            }
        }
        private TrackableCollection<POS> _pOSsImgFondo;
    
        /// <summary>
        /// External systems whose Imagen back reference points here; same rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<SistemaExterno> SistemasExternos
        {
            get
            {
                if (_sistemasExternos == null)
                {
                    _sistemasExternos = new TrackableCollection<SistemaExterno>();
                    _sistemasExternos.CollectionChanged += FixupSistemasExternos;
                }
                return _sistemasExternos;
            }
            set
            {
                if (!ReferenceEquals(_sistemasExternos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sistemasExternos != null)
                    {
                        _sistemasExternos.CollectionChanged -= FixupSistemasExternos;
                    }
                    _sistemasExternos = value;
                    if (_sistemasExternos != null)
                    {
                        _sistemasExternos.CollectionChanged += FixupSistemasExternos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SistemasExternos");
                }
            }
        }
        private TrackableCollection<SistemaExterno> _sistemasExternos;
    
        /// <summary>
        /// Second collection of Sucursal, linked through ImagenReportes rather than Imagen; same
        /// rules as Empresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<Sucursal> Sucursal1
        {
            get
            {
                if (_sucursal1 == null)
                {
                    _sucursal1 = new TrackableCollection<Sucursal>();
                    _sucursal1.CollectionChanged += FixupSucursal1;
                }
                return _sucursal1;
            }
            set
            {
                if (!ReferenceEquals(_sucursal1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursal1 != null)
                    {
                        _sucursal1.CollectionChanged -= FixupSucursal1;
                    }
                    _sucursal1 = value;
                    if (_sucursal1 != null)
                    {
                        _sucursal1.CollectionChanged += FixupSucursal1;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursal1");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursal1;

        #endregion
        #region INotifyPropertyChanged
        /// <summary>
        /// Used by every scalar setter. Added and Deleted are kept as they are, and any other state
        /// becomes Modified, after which listeners are told which property changed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
    
            // Example: editing Nombre on an Unchanged entity turns it Modified; on an Added entity
            // it stays Added so it is still inserted, and on a Deleted one it stays Deleted.
            // Reading ChangeTracker here creates the tracker if none exists yet.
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
        /// Notification without a state change, used when a whole navigation collection is
        /// replaced; the collection changes themselves are recorded by the Fixup handlers.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference; both accessors forward to the private event.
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
        /// <summary>
        /// Backing event; it is null while nobody listens, which is why both notify methods test it
        /// before invoking it.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Runs when the entity is about to become Deleted. Every collection is read through its
        /// getter, so one still null is created and subscribed first and then cleared while still
        /// empty; for filled ones the items reported as removed go to the matching Fixup handler,
        /// which drops back references that point here.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Empresas.Clear();
            GadgetWindowsUsuarios.Clear();
            ProductosImagenPrincipal.Clear();
            Sucursales.Clear();
            TarjetasCredito.Clear();
            TiposDocumento.Clear();
            Usuarios.Clear();
            Productos.Clear();
            SKUs.Clear();
            POSsImgFondo.Clear();
            SistemasExternos.Clear();
            Sucursal1.Clear();
        }

        /// <summary>
        /// Holds the tracking state of this object and travels with it as a data member, so the
        /// state survives serialization.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily created on first use and subscribed to HandleObjectStateChanging, so a
                // Deleted transition always clears the navigation collections.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the state-change subscription to the new one, so the old
            // tracker can no longer clear this object's collections. Setting null is allowed; the
            // next read creates a fresh tracker.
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

        /// <summary>
        /// Reacts only to the change into Deleted and ignores every other state.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Not subscribed anywhere in this class; when attached to another object's state-change
        /// event, that object turning Deleted marks this Imagen deleted through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; every Fixup handler
        /// returns early while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before it fills any member, so collections it fills afterwards
        /// do not rewrite back references or record additions that were already recorded in the
        /// received tracker.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// The serializer calls this after all members are read.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized Imagen is always tracked from here on, so later edits move its state
            // and collection changes are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Runs on every change of Empresas. Added companies get their Imagen set to this object,
        /// and while tracking is on they also start tracking and are recorded as additions; removed
        /// companies lose the back reference only if it still points here, and while tracking is on
        /// they are recorded as removals.
        /// </summary>
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, since the back references and tracker records arrive
            // in the stream.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    // Assigned unconditionally, so a company moved here from another Imagen now
                    // points to this one.
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A related entity that is still untracked starts tracking here, so
                        // changes made to it afterwards are recorded on its side too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while this object is tracked; items added
                        // with tracking off become linked but leave no record.
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    // Guard for a company that was already pointed at another Imagen before
                    // leaving this collection; its new link is left in place.
                    if (ReferenceEquals(item.Imagen, this))
                    {
                        item.Imagen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas, with ImagenMenu as the back reference and
        /// "GadgetWindowsUsuarios" as the recorded collection name.
        /// </summary>
        private void FixupGadgetWindowsUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (GadgetWindowUsuario item in e.NewItems)
                {
                    // Example: adding a window to this collection sets its ImagenMenu to this
                    // Imagen even if it pointed at another one before.
                    item.ImagenMenu = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GadgetWindowsUsuarios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (GadgetWindowUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenMenu, this))
                    {
                        item.ImagenMenu = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GadgetWindowsUsuarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for the single-reference link through ImagenPrincipal; it
        /// leaves the many-to-many Productos collection alone.
        /// </summary>
        private void FixupProductosImagenPrincipal(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    item.ImagenPrincipal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosImagenPrincipal", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenPrincipal, this))
                    {
                        item.ImagenPrincipal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosImagenPrincipal", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for branches linked through their Imagen property.
        /// </summary>
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Imagen, this))
                    {
                        item.Imagen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for cards linked through their Imagen property.
        /// </summary>
        private void FixupTarjetasCredito(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (TarjetaCredito item in e.NewItems)
                {
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TarjetasCredito", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TarjetaCredito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Imagen, this))
                    {
                        item.Imagen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TarjetasCredito", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for document types linked through ImagenMenu.
        /// </summary>
        private void FixupTiposDocumento(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.ImagenMenu = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumento", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenMenu, this))
                    {
                        item.ImagenMenu = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumento", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for users linked through their Foto property.
        /// </summary>
        private void FixupUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Usuario item in e.NewItems)
                {
                    item.Foto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Usuarios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Usuario item in e.OldItems)
                {
                    // A user is unlinked only while its Foto is still this Imagen; if Foto already
                    // points elsewhere it is left unchanged.
                    if (ReferenceEquals(item.Foto, this))
                    {
                        item.Foto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Usuarios", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Many-to-many counterpart of the Fixup pattern: instead of setting a back reference it
        /// keeps this Imagen in each product's Imagenes collection.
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
                    // The Contains check stops the same Imagen from being added twice to a
                    // product's Imagenes and stops a second Add when that collection already holds
                    // it.
                    if (!item.Imagenes.Contains(this))
                    {
                        item.Imagenes.Add(this);
                    }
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
                    // Removal mirrors the addition: this Imagen leaves the product's Imagenes only
                    // if it is there, so a repeated removal does nothing.
                    if (item.Imagenes.Contains(this))
                    {
                        item.Imagenes.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same many-to-many steps as FixupProductos, applied to each SKU's Imagenes collection.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (SKU item in e.NewItems)
                {
                    if (!item.Imagenes.Contains(this))
                    {
                        item.Imagenes.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SKU item in e.OldItems)
                {
                    if (item.Imagenes.Contains(this))
                    {
                        item.Imagenes.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for points of sale linked through ImagenFondo.
        /// </summary>
        private void FixupPOSsImgFondo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    item.ImagenFondo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSsImgFondo", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenFondo, this))
                    {
                        item.ImagenFondo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSsImgFondo", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for external systems linked through their Imagen property.
        /// </summary>
        private void FixupSistemasExternos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (SistemaExterno item in e.NewItems)
                {
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SistemasExternos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SistemaExterno item in e.OldItems)
                {
                    if (ReferenceEquals(item.Imagen, this))
                    {
                        item.Imagen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SistemasExternos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpresas for branches linked through ImagenReportes, recorded under
        /// "Sucursal1".
        /// </summary>
        private void FixupSucursal1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // Sets ImagenReportes only; a branch's Imagen link is handled by
                    // FixupSucursales, so both can point at this same Imagen.
                    item.ImagenReportes = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursal1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenReportes, this))
                    {
                        item.ImagenReportes = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursal1", item);
                    }
                }
            }
        }

        #endregion

        #region ISTAuditableEntity Members

        /// <summary>
        /// Hash based on the key once it is positive, so two instances with the same saved key hash
        /// alike. Example: ID 42 hashes to 42, while an unsaved entity with ID 0 falls back to the
        /// object's default hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (Int32) ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Throws InvalidPropertyValueException naming the first failing property; on success it
        /// may change Nombre and ActiveForReplication through their tracked setters.
        /// </summary>
        public void Validate()
        {
            // Goes through the Nombre setter, so trimming a padded value like "  Logo " to "Logo"
            // records the original and marks the entity Modified, while an already trimmed name
            // causes no change.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            // Checked after trimming, so a name of only spaces is rejected.
            if (String.IsNullOrEmpty(Nombre)) 
                throw new InvalidPropertyValueException(this, "Nombre");

            // Checked after Nombre, so when both are invalid the exception names Nombre.
            if (Img == null || Img.Length == 0)
                throw new InvalidPropertyValueException(this, "Img");

            // Only new entities are forced to true; for existing ones the current flag is kept.
            if (this.IsNewEntity())
                ActiveForReplication = true;
        }

        /// <summary>
        /// Callers receive null, not an empty list, and must handle that case.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null; //esta entidad no tiene claves unicas alternativas
        }

        /// <summary>
        /// Equality is delegated entirely to IsEntityEqual; it must stay consistent with
        /// GetHashCode, which hashes by ID once the ID is positive.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Returns Nombre unchanged, so it is null until a name is set and keeps any spaces until
        /// Validate trims it.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
        #endregion

        #region Propiedades no mapeadas

        /// <summary>
        /// Mapea el integer de tFormato a un valor del Enumerado FormatoImagen
        /// </summary>
        public FormatoImagen Formato
        {
            // The cast does not check the value, so a tFormato that matches no member of
            // FormatoImagen still comes back as that number.
            get { return (FormatoImagen)tFormato; }
            // Writes through the internal tFormato setter, so the change is recorded and marks the
            // entity Modified like any other scalar; assigning the current format does nothing.
            set { tFormato = (int)value; }
        }

        #endregion
    }
}
