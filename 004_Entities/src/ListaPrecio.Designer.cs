using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Temporada))]
    [KnownType(typeof(ClienteMayorista))]
    [KnownType(typeof(CategoriaClienteRetail))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(ListaPrecioBase))]
    [KnownType(typeof(ListaPrecioSucursal))]
    [KnownType(typeof(ListaPrecioUsrsAut))]
    [KnownType(typeof(ModificacionPrecioSKU))]
    [KnownType(typeof(PrecioSKU))]
    [KnownType(typeof(CategoriaClienteRetailSucursal))]
    public partial class ListaPrecio: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
    
        [DataMember]
        public long ID
        {
            get { return _iDListaPrecio; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDListaPrecio"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDListaPrecio"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true;} }
        [DataMember]
        public bool HasOnePropertyID { get { return true;} private set { } }
    
    
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDListaPrecio' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private long _iDListaPrecio;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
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
        private string _nombre;
    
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
    
        [DataMember]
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
        public int tEstado
        {
            get { return _tEstado; }
            internal set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;
    
        [DataMember]
        public int tTipoLista
        {
            get { return _tTipoLista; }
            internal set
            {
                if (_tTipoLista != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoLista", _tTipoLista);
                    _tTipoLista = value;
                    OnPropertyChanged("tTipoLista");
                }
            }
        }
        private int _tTipoLista;
    
        [DataMember]
        public global::System.Nullable<int> tTipoPrecios
        {
            get { return _tTipoPrecios; }
            internal set
            {
                if (_tTipoPrecios != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPrecios", _tTipoPrecios);
                    _tTipoPrecios = value;
                    OnPropertyChanged("tTipoPrecios");
                }
            }
        }
        private global::System.Nullable<int> _tTipoPrecios;
    
        [DataMember]
        public int tTipoRedondeo
        {
            get { return _tTipoRedondeo; }
            internal set
            {
                if (_tTipoRedondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoRedondeo", _tTipoRedondeo);
                    _tTipoRedondeo = value;
                    OnPropertyChanged("tTipoRedondeo");
                }
            }
        }
        private int _tTipoRedondeo;
    
        [DataMember]
        public string ColorFuente
        {
            get { return _colorFuente; }
            set
            {
                if (_colorFuente != value)
                {
                    ChangeTracker.RecordOriginalValue("ColorFuente", _colorFuente);
                    _colorFuente = value;
                    OnPropertyChanged("ColorFuente");
                }
            }
        }
        private string _colorFuente;
    
        [DataMember]
        public string ColorFondo
        {
            get { return _colorFondo; }
            set
            {
                if (_colorFondo != value)
                {
                    ChangeTracker.RecordOriginalValue("ColorFondo", _colorFondo);
                    _colorFondo = value;
                    OnPropertyChanged("ColorFondo");
                }
            }
        }
        private string _colorFondo;
    
        [DataMember]
        public global::System.Nullable<long> IDListaBase
        {
            get { return _iDListaBase; }
            set
            {
                if (_iDListaBase != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaBase", _iDListaBase);
                    if (!IsDeserializing)
                    {
                        if (ListaBase != null && ListaBase.IDListaPrecioBase != value)
                        {
                            ListaBase = null;
                        }
                    }
                    _iDListaBase = value;
                    OnPropertyChanged("IDListaBase");
                }
            }
        }
        private global::System.Nullable<long> _iDListaBase;
    
        [DataMember]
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
        public long IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                    if (!IsDeserializing)
                    {
                        if (Temporada != null && Temporada.IDTemporada != value)
                        {
                            Temporada = null;
                        }
                    }
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }
        private long _iDTemporada;
    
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
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
    
        [DataMember]
        public global::System.Nullable<long> UsrModificacion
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
        private global::System.Nullable<long> _usrModificacion;
    
        [DataMember]
        public global::System.Nullable<global::System.DateTime> FechaModificacion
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
        private global::System.Nullable<global::System.DateTime> _fechaModificacion;
    
        [DataMember]
        public global::System.Nullable<double> Dato1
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
        private global::System.Nullable<double> _dato1;
    
        [DataMember]
        public global::System.Nullable<double> Dato2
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
        private global::System.Nullable<double> _dato2;
    
        [DataMember]
        public global::System.Nullable<double> Dato3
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
        private global::System.Nullable<double> _dato3;
    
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
    
        [DataMember]
        public bool Activa
        {
            get { return _activa; }
            set
            {
                if (_activa != value)
                {
                    ChangeTracker.RecordOriginalValue("Activa", _activa);
                    _activa = value;
                    OnPropertyChanged("Activa");
                }
            }
        }
        private bool _activa;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<CategoriaClienteRetail> CategoriasClientesRetail
        {
            get
            {
                if (_categoriasClientesRetail == null)
                {
                    _categoriasClientesRetail = new TrackableCollection<CategoriaClienteRetail>();
                    _categoriasClientesRetail.CollectionChanged += FixupCategoriasClientesRetail;
                }
                return _categoriasClientesRetail;
            }
            set
            {
                if (!ReferenceEquals(_categoriasClientesRetail, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_categoriasClientesRetail != null)
                    {
                        _categoriasClientesRetail.CollectionChanged -= FixupCategoriasClientesRetail;
                    }
                    _categoriasClientesRetail = value;
                    if (_categoriasClientesRetail != null)
                    {
                        _categoriasClientesRetail.CollectionChanged += FixupCategoriasClientesRetail;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CategoriasClientesRetail");
                }
            }
        }
        private TrackableCollection<CategoriaClienteRetail> _categoriasClientesRetail;
    
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }
        private TrackableCollection<Empresa> _empresas;
    
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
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
        public TrackableCollection<Factura> Facturas
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturas != null)
                    {
                        _facturas.CollectionChanged -= FixupFacturas;
                    }
                    _facturas = value;
                    if (_facturas != null)
                    {
                        _facturas.CollectionChanged += FixupFacturas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Facturas");
                }
            }
        }
        private TrackableCollection<Factura> _facturas;
    
        [DataMember]
        public TrackableCollection<ListaPrecioBase> ListasHijas
        {
            get
            {
                if (_listasHijas == null)
                {
                    _listasHijas = new TrackableCollection<ListaPrecioBase>();
                    _listasHijas.CollectionChanged += FixupListasHijas;
                }
                return _listasHijas;
            }
            set
            {
                if (!ReferenceEquals(_listasHijas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_listasHijas != null)
                    {
                        _listasHijas.CollectionChanged -= FixupListasHijas;
                    }
                    _listasHijas = value;
                    if (_listasHijas != null)
                    {
                        _listasHijas.CollectionChanged += FixupListasHijas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasHijas");
                }
            }
        }
        private TrackableCollection<ListaPrecioBase> _listasHijas;
    
        [DataMember]
        public ListaPrecioBase ListaBase
        {
            get { return _listaBase; }
            set
            {
                if (!ReferenceEquals(_listaBase, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaBase;
                    _listaBase = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaBase(previousValue);
                        OnNavigationPropertyChanged("ListaBase");
                    }
                }
            }
        }
        private ListaPrecioBase _listaBase;
    
        [DataMember]
        public TrackableCollection<ListaPrecioSucursal> Sucursales
        {
            get
            {
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<ListaPrecioSucursal>();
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
        private TrackableCollection<ListaPrecioSucursal> _sucursales;
    
        [DataMember]
        public TrackableCollection<ListaPrecioUsrsAut> UsuariosAutorizacion
        {
            get
            {
                if (_usuariosAutorizacion == null)
                {
                    _usuariosAutorizacion = new TrackableCollection<ListaPrecioUsrsAut>();
                    _usuariosAutorizacion.CollectionChanged += FixupUsuariosAutorizacion;
                }
                return _usuariosAutorizacion;
            }
            set
            {
                if (!ReferenceEquals(_usuariosAutorizacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_usuariosAutorizacion != null)
                    {
                        _usuariosAutorizacion.CollectionChanged -= FixupUsuariosAutorizacion;
                        foreach (var item in _usuariosAutorizacion)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete; 
                        }
                    }
                    _usuariosAutorizacion = value;
                    if (_usuariosAutorizacion != null)
                    {
                        _usuariosAutorizacion.CollectionChanged += FixupUsuariosAutorizacion;
                        foreach (var item in _usuariosAutorizacion)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete; 
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UsuariosAutorizacion");
                }
            }
        }
        private TrackableCollection<ListaPrecioUsrsAut> _usuariosAutorizacion;
    
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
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
    
        [DataMember]
        public Temporada Temporada
        {
            get { return _temporada; }
            set
            {
                if (!ReferenceEquals(_temporada, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _temporada;
                    _temporada = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTemporada(previousValue);
                        OnNavigationPropertyChanged("Temporada");
                    }
                }
            }
        }
        private Temporada _temporada;
    
        [DataMember]
        public TrackableCollection<ModificacionPrecioSKU> ModificacionesPreciosSKU
        {
            get
            {
                if (_modificacionesPreciosSKU == null)
                {
                    _modificacionesPreciosSKU = new TrackableCollection<ModificacionPrecioSKU>();
                    _modificacionesPreciosSKU.CollectionChanged += FixupModificacionesPreciosSKU;
                }
                return _modificacionesPreciosSKU;
            }
            set
            {
                if (!ReferenceEquals(_modificacionesPreciosSKU, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_modificacionesPreciosSKU != null)
                    {
                        _modificacionesPreciosSKU.CollectionChanged -= FixupModificacionesPreciosSKU;
                    }
                    _modificacionesPreciosSKU = value;
                    if (_modificacionesPreciosSKU != null)
                    {
                        _modificacionesPreciosSKU.CollectionChanged += FixupModificacionesPreciosSKU;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ModificacionesPreciosSKU");
                }
            }
        }
        private TrackableCollection<ModificacionPrecioSKU> _modificacionesPreciosSKU;
    
        [DataMember]
        public TrackableCollection<PrecioSKU> PreciosSKUs
        {
            get
            {
                if (_preciosSKUs == null)
                {
                    _preciosSKUs = new TrackableCollection<PrecioSKU>();
                    _preciosSKUs.CollectionChanged += FixupPreciosSKUs;
                }
                return _preciosSKUs;
            }
            set
            {
                if (!ReferenceEquals(_preciosSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_preciosSKUs != null)
                    {
                        _preciosSKUs.CollectionChanged -= FixupPreciosSKUs;
                    }
                    _preciosSKUs = value;
                    if (_preciosSKUs != null)
                    {
                        _preciosSKUs.CollectionChanged += FixupPreciosSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosSKUs");
                }
            }
        }
        private TrackableCollection<PrecioSKU> _preciosSKUs;
    
        [DataMember]
        public TrackableCollection<Empresa> Empresas1
        {
            get
            {
                if (_empresas1 == null)
                {
                    _empresas1 = new TrackableCollection<Empresa>();
                    _empresas1.CollectionChanged += FixupEmpresas1;
                }
                return _empresas1;
            }
            set
            {
                if (!ReferenceEquals(_empresas1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresas1 != null)
                    {
                        _empresas1.CollectionChanged -= FixupEmpresas1;
                    }
                    _empresas1 = value;
                    if (_empresas1 != null)
                    {
                        _empresas1.CollectionChanged += FixupEmpresas1;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas1");
                }
            }
        }
        private TrackableCollection<Empresa> _empresas1;
    
        [DataMember]
        public TrackableCollection<CategoriaClienteRetailSucursal> CategoriasClienteRetailSucursales
        {
            get
            {
                if (_categoriasClienteRetailSucursales == null)
                {
                    _categoriasClienteRetailSucursales = new TrackableCollection<CategoriaClienteRetailSucursal>();
                    _categoriasClienteRetailSucursales.CollectionChanged += FixupCategoriasClienteRetailSucursales;
                }
                return _categoriasClienteRetailSucursales;
            }
            set
            {
                if (!ReferenceEquals(_categoriasClienteRetailSucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_categoriasClienteRetailSucursales != null)
                    {
                        _categoriasClienteRetailSucursales.CollectionChanged -= FixupCategoriasClienteRetailSucursales;
                    }
                    _categoriasClienteRetailSucursales = value;
                    if (_categoriasClienteRetailSucursales != null)
                    {
                        _categoriasClienteRetailSucursales.CollectionChanged += FixupCategoriasClienteRetailSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CategoriasClienteRetailSucursales");
                }
            }
        }
        private TrackableCollection<CategoriaClienteRetailSucursal> _categoriasClienteRetailSucursales;
    
        [DataMember]
        public TrackableCollection<ClienteMayorista> ClientesMayoristas
        {
            get
            {
                if (_clientesMayoristas == null)
                {
                    _clientesMayoristas = new TrackableCollection<ClienteMayorista>();
                    _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
                }
                return _clientesMayoristas;
            }
            set
            {
                if (!ReferenceEquals(_clientesMayoristas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged -= FixupClientesMayoristas;
                    }
                    _clientesMayoristas = value;
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesMayoristas");
                }
            }
        }
        private TrackableCollection<ClienteMayorista> _clientesMayoristas;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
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
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            CategoriasClientesRetail.Clear();
            Empresas.Clear();
            Empresa = null;
            Facturas.Clear();
            ListasHijas.Clear();
            ListaBase = null;
            Sucursales.Clear();
            UsuariosAutorizacion.Clear();
            Moneda = null;
            Temporada = null;
            ModificacionesPreciosSKU.Clear();
            PreciosSKUs.Clear();
            Empresas1.Clear();
            CategoriasClienteRetailSucursales.Clear();
            ClientesMayoristas.Clear();
        }
        
        // Empresa
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization will take care of the FK
                return;
            }
    
            if (previousValue != null && previousValue.Lista_Precio1.Contains(this))
            {
                previousValue.Lista_Precio1.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.Lista_Precio1.Contains(this))
                {
                    Empresa.Lista_Precio1.Add(this);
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

        // ListaBase
        private void FixupListaBase(ListaPrecioBase previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // Deserialization will take care of the FK
                return;
            }
    
            if (previousValue != null && previousValue.ListasPrecioHijas.Contains(this))
            {
                previousValue.ListasPrecioHijas.Remove(this);
            }
    
            if (ListaBase != null)
            {
                if (!ListaBase.ListasPrecioHijas.Contains(this))
                {
                    ListaBase.ListasPrecioHijas.Add(this);
                }
                IDListaBase = ListaBase.IDListaPrecioBase;
            }
            else if (!skipKeys)
            {
                IDListaBase = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ListaBase")
                    && ChangeTracker.OriginalValues["ListaBase"] == ListaBase)
                {
                    ChangeTracker.OriginalValues.Remove("ListaBase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaBase", previousValue);
                }
                if (ListaBase != null && !ListaBase.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaBase.StartTracking();
                }
            }
        }

        // Moneda
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization will take care of the FK
                return;
            }
    
            if (previousValue != null && previousValue.ListasPrecios.Contains(this))
            {
                previousValue.ListasPrecios.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.ListasPrecios.Contains(this))
                {
                    Moneda.ListasPrecios.Add(this);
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

        // Temporada
        private void FixupTemporada(Temporada previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization will take care of the FK
                return;
            }
    
            if (previousValue != null && previousValue.ListasPrecios.Contains(this))
            {
                previousValue.ListasPrecios.Remove(this);
            }
    
            if (Temporada != null)
            {
                if (!Temporada.ListasPrecios.Contains(this))
                {
                    Temporada.ListasPrecios.Add(this);
                }
                IDTemporada = Temporada.IDTemporada;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada")
                    && ChangeTracker.OriginalValues["Temporada"] == Temporada)
                {
                    ChangeTracker.OriginalValues.Remove("Temporada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                }
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled)
                {
                    Temporada.StartTracking();
                }
            }
        }

        // CategoriasClientesRetail
        private void FixupCategoriasClientesRetail(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CategoriaClienteRetail item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CategoriasClientesRetail", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (CategoriaClienteRetail item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CategoriasClientesRetail", item);
                    }
                }
           }
        }

        // Empresas
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.ListaPrecioValuacionSaldos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecioValuacionSaldos, this))
                    {
                        item.ListaPrecioValuacionSaldos = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
           }
        }

        // Facturas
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
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Facturas", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                }
           }
        }

        // ListasHijas
        private void FixupListasHijas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecioBase item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasHijas", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (ListaPrecioBase item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasHijas", item);
                    }
                }
           }
        }

        // Sucursales
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecioSucursal item in e.NewItems)
                {
                    item.ListaPrecio = this;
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
                foreach (ListaPrecioSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
           }
        }

        // UsuariosAutorizacion
        private void FixupUsuariosAutorizacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecioUsrsAut item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UsuariosAutorizacion", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (ListaPrecioUsrsAut item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UsuariosAutorizacion", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
           }
        }

        // ModificacionesPreciosSKU
        private void FixupModificacionesPreciosSKU(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ModificacionPrecioSKU item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ModificacionesPreciosSKU", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (ModificacionPrecioSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ModificacionesPreciosSKU", item);
                    }
                }
           }
        }

        // PreciosSKUs
        private void FixupPreciosSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PrecioSKU item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosSKUs", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (PrecioSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PreciosSKUs", item);
                    }
                }
           }
        }

        // Empresas1
        private void FixupEmpresas1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    if (!item.Lista_Precio2.Contains(this))
                    {
                       item.Lista_Precio2.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas1", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    if (item.Lista_Precio2.Contains(this))
                    {
                        item.Lista_Precio2.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas1", item);
                    }
                }
           }
        }

        // CategoriasClienteRetailSucursales
        private void FixupCategoriasClienteRetailSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CategoriasClienteRetailSucursales", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecio, this))
                    {
                        item.ListaPrecio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CategoriasClienteRetailSucursales", item);
                    }
                }
           }
        }

        // ClientesMayoristas
        private void FixupClientesMayoristas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ClienteMayorista item in e.NewItems)
                {
                    item.ListaPrecios = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesMayoristas", item);
                    }
                }
           }
    
            if (e.OldItems != null)
            {
                foreach (ClienteMayorista item in e.OldItems)
                {
                    if (ReferenceEquals(item.ListaPrecios, this))
                    {
                        item.ListaPrecios = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesMayoristas", item);
                    }
                }
           }
        }

        #endregion

    }
}
