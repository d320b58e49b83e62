/*
 * Holds one document type's settings as a serializable entity that tracks its own changes and
 * keeps both ends of its relationships in step. Scalar setters skip unchanged values, pass the old
 * value to ChangeTracker.RecordOriginalValue and let OnPropertyChanged mark the entity Modified;
 * foreign-key setters also drop a loaded navigation whose key no longer matches. Reference
 * navigation setters call a Fixup method that moves this entity between the related entities'
 * inverse collections and copies the key. Each collection property routes CollectionChanged into a
 * Fixup handler that sets or clears the back-reference on the items. While IsDeserializing is set,
 * all Fixup methods return at once.
 */
namespace MileLio.Entities
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Data.Metadata.Edm;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using System.Linq;
    using MileLio.Commons.Interfaces;
    using MileLio.Entities;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;
    
    [KnownType(typeof(Documento))]
    [KnownType(typeof(TipoMovimientoStock))]
    [KnownType(typeof(ReporteLayout))]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(ConfiguracionMenuPOS))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(SucursalNumeradorDoc))]
    [KnownType(typeof(ConfiguracionContableVale))]
    [KnownType(typeof(ArqueoValorCaja))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(DocumentoFormularioOtros))]
    [KnownType(typeof(ClienteMayorista))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(TipoMovimientoCaja))]
    [DataContract(IsReference = true)]
    public partial class TipoDocumento : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// Backing fields for the scalar columns. Outside their own setters nothing in this class
        /// writes them, so every change passes the equality check, RecordOriginalValue and
        /// OnPropertyChanged; a direct field write would skip all three and leave the tracker's
        /// state untouched.
        /// </summary>
        private long _iDTipoDocumento;
        private int _tTipo;
        private string _codigo;
        private string _nombre;
        private bool _internoSistema;
        private bool _admiteCancelacion;
        private bool _calculaImpuestos;
        private bool _generaAsiento;
        private bool _mueveStock;
        private bool _ventas;
        private string _prefijo;
        private bool _esContado;
        private int _cantViasImprimir;
        private int _cantLineasFormulario;
        private int _diasVencimiento;
        /// <summary>
        /// Nullable foreign keys. Each is paired with a navigation field further down. Null means
        /// no related entity, and the matching Fixup method keeps key and reference in agreement
        /// whenever the reference is assigned.
        /// </summary>
        private Nullable<long> _iDTipoMovimientoStockSalida;
        private Nullable<long> _iDTipoMovimientoStockEntrada;
        private Nullable<long> _iDTipoMovimientoCaja;
        private Nullable<long> _iDImagenMenu;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private Nullable<long> _usrModificacion;
        private Nullable<System.DateTime> _fechaModificacion;
        private Nullable<double> _dato1;
        private Nullable<double> _dato2;
        private Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private bool _borrado;
        private bool _preImpresoCorrelativo;
        private bool _requiereFactura;
        private bool _esDevolucion;
        private Nullable<long> _iDTipoDocContraDoc;
        private Nullable<long> _iDTipoDocGeneracionVale;
        private string _textoVias;
        private int _tModoImpresion;
        private int _tModo;
        private int _tCondicionIVA;
        private Nullable<long> _iD_Reporte_Layout;
        private Nullable<int> _tTipoDocDestino;
        /// <summary>
        /// Navigation backing fields. Collection fields stay null until first read, when the getter
        /// creates the collection and subscribes its Fixup handler. Reference fields hold the
        /// related entity or null.
        /// </summary>
        private TrackableCollection<Documento> _documentos;
        private Imagen _imagenMenu;
        private TrackableCollection<POS> _pOSs;
        private TrackableCollection<SucursalNumeradorDoc> _sucursalesNumeradoresDocumentos;
        private TipoMovimientoStock _tipoMovimientoStockSalida;
        private TipoMovimientoStock _tipoMovimientoStockEntrada;
        private TrackableCollection<ConfiguracionMenuPOS> _tiposDocumentosUsuarios;
        private TipoMovimientoCaja _tipoMovimientoCaja;
        private TrackableCollection<TipoDocumento> _tipoDocsContraDoc;
        private TipoDocumento _tipoDocContraDoc;
        private TrackableCollection<TipoDocumento> _tipoDocsGeneracionVale;
        private TipoDocumento _tipoDocGeneracionVale;
        private TrackableCollection<ConfiguracionContableVale> _conf_Contable_Vale;
        private TrackableCollection<ArqueoValorCaja> _arqueo_Valor_Caja;
        private TrackableCollection<MovimientoCaja> _movimiento_Caja;
        private ReporteLayout _reporte_Layout;
        private TrackableCollection<DocumentoFormularioOtros> _documentoFormularioOtros;
        private TrackableCollection<ClienteMayorista> _clientesMayoristasTipoDocDefault;
        private TrackableCollection<ClienteMayorista> _cliente_Mayorista;

        /// <summary>
        /// Read-only view of the key for the shared entity interfaces. The setter is empty, so a
        /// value assigned to ID, by the serializer or by code, is discarded; change the key through
        /// IDTipoDocumento instead.
        /// </summary>
        [DataMember]
        public long ID { get { return _iDTipoDocumento; } private set { } }

        /// <summary>
        /// Names the key property as a string and must match the IDTipoDocumento property below;
        /// renaming that property means updating this literal and IDPropertyName together.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDTipoDocumento"; } }

        /// <summary>
        /// Instance twin of StaticIDPropertyName returning the same literal; its empty setter
        /// discards any value assigned to it.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDTipoDocumento"; } private set { } }

        /// <summary>
        /// Always true, since the key is the single IDTipoDocumento column.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        /// <summary>
        /// Instance form of StaticHasOnePropertyID; the empty setter discards assigned values.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Unlike the other scalar setters it passes no original value to the tracker.
        /// A change is allowed only while tracking is off or the entity is still in the Added
        /// state, so a tracked, already persisted entity keeps its key.
        /// </summary>
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    // Example: with tracking enabled and the state Modified, assigning 7 over a
                    // key of 5 throws; in the Added state, or with tracking off, 7 is stored and
                    // OnPropertyChanged runs.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }

        /// <summary>
        /// Raw integer behind the Tipo enum property defined in the other half of this partial
        /// class. The setter is internal, so code outside this assembly changes it only through
        /// Tipo, which casts without checking that the value is a defined member.
        /// </summary>
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            internal set
            {
                if (_tTipo != value)
                {
                    // Same three steps as every tracked scalar that follows: hand the current
                    // value to the tracker before overwriting it, store the new value, then let
                    // OnPropertyChanged flip the state to Modified unless the entity is Added or
                    // Deleted and raise PropertyChanged.
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }

        /// <summary>
        /// String comparison with != is by value, so assigning an equal but distinct string
        /// instance records nothing. Validate trims this value and rejects an empty result, and
        /// GetUniqueKeyProperties declares it unique.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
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

        /// <summary>
        /// Also the text returned by ToString. Validate trims it and requires it to be non-empty,
        /// and it is declared unique just like Codigo.
        /// </summary>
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

        [DataMember]
        public bool InternoSistema
        {
            get { return _internoSistema; }
            set
            {
                if (_internoSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("InternoSistema", _internoSistema);
                    _internoSistema = value;
                    OnPropertyChanged("InternoSistema");
                }
            }
        }

        [DataMember]
        public bool AdmiteCancelacion
        {
            get { return _admiteCancelacion; }
            set
            {
                if (_admiteCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("AdmiteCancelacion", _admiteCancelacion);
                    _admiteCancelacion = value;
                    OnPropertyChanged("AdmiteCancelacion");
                }
            }
        }

        [DataMember]
        public bool CalculaImpuestos
        {
            get { return _calculaImpuestos; }
            set
            {
                if (_calculaImpuestos != value)
                {
                    ChangeTracker.RecordOriginalValue("CalculaImpuestos", _calculaImpuestos);
                    _calculaImpuestos = value;
                    OnPropertyChanged("CalculaImpuestos");
                }
            }
        }

        [DataMember]
        public bool GeneraAsiento
        {
            get { return _generaAsiento; }
            set
            {
                if (_generaAsiento != value)
                {
                    ChangeTracker.RecordOriginalValue("GeneraAsiento", _generaAsiento);
                    _generaAsiento = value;
                    OnPropertyChanged("GeneraAsiento");
                }
            }
        }

        /// <summary>
        /// Validate rejects true unless both stock-movement types, entry and exit, resolve to a
        /// value. The constructor defaults this to true, so a fresh instance fails validation until
        /// both types are set or this flag is cleared.
        /// </summary>
        [DataMember]
        public bool MueveStock
        {
            get { return _mueveStock; }
            set
            {
                if (_mueveStock != value)
                {
                    ChangeTracker.RecordOriginalValue("MueveStock", _mueveStock);
                    _mueveStock = value;
                    OnPropertyChanged("MueveStock");
                }
            }
        }

        /// <summary>
        /// The constructor sets this to true; it is otherwise a plain tracked flag.
        /// </summary>
        [DataMember]
        public bool Ventas
        {
            get { return _ventas; }
            set
            {
                if (_ventas != value)
                {
                    ChangeTracker.RecordOriginalValue("Ventas", _ventas);
                    _ventas = value;
                    OnPropertyChanged("Ventas");
                }
            }
        }

        [DataMember]
        public string Prefijo
        {
            get { return _prefijo; }
            set
            {
                if (_prefijo != value)
                {
                    ChangeTracker.RecordOriginalValue("Prefijo", _prefijo);
                    _prefijo = value;
                    OnPropertyChanged("Prefijo");
                }
            }
        }

        /// <summary>
        /// EsCredito is defined as its negation. When Tipo is Fiscal and this is true, Validate
        /// also requires a cash movement type to be resolvable.
        /// </summary>
        [DataMember]
        public bool EsContado
        {
            get { return _esContado; }
            set
            {
                if (_esContado != value)
                {
                    ChangeTracker.RecordOriginalValue("EsContado", _esContado);
                    _esContado = value;
                    OnPropertyChanged("EsContado");
                }
            }
        }

        /// <summary>
        /// Number of printed copies. This setter places no limit on it, but Validate accepts only 0
        /// through 20, so 21 is stored here and rejected there.
        /// </summary>
        [DataMember]
        public int CantViasImprimir
        {
            get { return _cantViasImprimir; }
            set
            {
                if (_cantViasImprimir != value)
                {
                    ChangeTracker.RecordOriginalValue("CantViasImprimir", _cantViasImprimir);
                    _cantViasImprimir = value;
                    OnPropertyChanged("CantViasImprimir");
                }
            }
        }

        /// <summary>
        /// Zero is read by ImpresionEnRollo as roll printing, and Validate rejects zero when Modo
        /// is plain Manual. The constructor starts it at 0.
        /// </summary>
        [DataMember]
        public int CantLineasFormulario
        {
            get { return _cantLineasFormulario; }
            set
            {
                if (_cantLineasFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("CantLineasFormulario", _cantLineasFormulario);
                    _cantLineasFormulario = value;
                    OnPropertyChanged("CantLineasFormulario");
                }
            }
        }

        [DataMember]
        public int DiasVencimiento
        {
            get { return _diasVencimiento; }
            set
            {
                if (_diasVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasVencimiento", _diasVencimiento);
                    _diasVencimiento = value;
                    OnPropertyChanged("DiasVencimiento");
                }
            }
        }

        /// <summary>
        /// Foreign key to the exit stock-movement type. Example: the navigation holds an entity
        /// with key 3 and 5 is assigned; setting the navigation to null runs
        /// FixupTipoMovimientoStockSalida, which removes this entity from the old entity's
        /// TiposDocumentosSalida and re-enters this setter with null. That nested call stores null,
        /// then this call stores 5, so the navigation ends null with key 5.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoMovimientoStockSalida
        {
            get { return _iDTipoMovimientoStockSalida; }
            set
            {
                if (_iDTipoMovimientoStockSalida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoStockSalida", _iDTipoMovimientoStockSalida);
                    // While a graph is being read the navigation is left alone, so the key taken
                    // from the stream is stored even if the navigation field already holds a
                    // different entity.
                    if (!IsDeserializing)
                    {
                        // A navigation whose key already equals the new value is kept, so
                        // assigning a matching key only touches the key field and leaves the
                        // reference in place.
                        if (TipoMovimientoStockSalida != null && TipoMovimientoStockSalida.IDTipoMovimientoStock != value)
                        {
                            TipoMovimientoStockSalida = null;
                        }
                    }
                    _iDTipoMovimientoStockSalida = value;
                    OnPropertyChanged("IDTipoMovimientoStockSalida");
                }
            }
        }

        /// <summary>
        /// Entry-side counterpart of IDTipoMovimientoStockSalida, with the same clearing of a
        /// mismatched TipoMovimientoStockEntrada; assigning null clears a loaded navigation unless
        /// that entity's own key compares equal to null.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoMovimientoStockEntrada
        {
            get { return _iDTipoMovimientoStockEntrada; }
            set
            {
                if (_iDTipoMovimientoStockEntrada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoStockEntrada", _iDTipoMovimientoStockEntrada);
                    if (!IsDeserializing)
                    {
                        if (TipoMovimientoStockEntrada != null && TipoMovimientoStockEntrada.IDTipoMovimientoStock != value)
                        {
                            TipoMovimientoStockEntrada = null;
                        }
                    }
                    _iDTipoMovimientoStockEntrada = value;
                    OnPropertyChanged("IDTipoMovimientoStockEntrada");
                }
            }
        }

        /// <summary>
        /// Key of the cash movement type; a loaded TipoMovimientoCaja with a different
        /// IDTipoMovimientoCaja is cleared first. Validate checks this relationship for fiscal
        /// cash-sale document types.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoMovimientoCaja
        {
            get { return _iDTipoMovimientoCaja; }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoCaja", _iDTipoMovimientoCaja);
                    if (!IsDeserializing)
                    {
                        if (this.TipoMovimientoCaja != null && this.TipoMovimientoCaja.IDTipoMovimientoCaja != value)
                        {
                            this.TipoMovimientoCaja = null;
                        }
                    }
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
                }
            }
        }

        /// <summary>
        /// Key of the menu image; a loaded ImagenMenu whose IDImagen differs is cleared first,
        /// exactly as with the stock-movement keys above.
        /// </summary>
        [DataMember]
        public Nullable<long> IDImagenMenu
        {
            get { return _iDImagenMenu; }
            set
            {
                if (_iDImagenMenu != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenMenu", _iDImagenMenu);
                    if (!IsDeserializing)
                    {
                        if (ImagenMenu != null && ImagenMenu.IDImagen != value)
                        {
                            ImagenMenu = null;
                        }
                    }
                    _iDImagenMenu = value;
                    OnPropertyChanged("IDImagenMenu");
                }
            }
        }

        /// <summary>
        /// Creator, creation time, last modifier and modification time. Nothing in this class fills
        /// them; they are tracked like any other scalar, so setting one on an unchanged entity
        /// marks it Modified.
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

        [DataMember]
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

        /// <summary>
        /// Dato1 to Dato6 are extra values, three nullable numbers and three strings, that this
        /// class stores and tracks but never reads.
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

        /// <summary>
        /// Byte array compared by reference: assigning a different array with identical bytes still
        /// records the old array and marks the entity Modified, while changing bytes inside the
        /// current array records nothing.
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

        /// <summary>
        /// Changing this flag goes through OnPropertyChanged like any scalar, so it marks the
        /// entity Modified, not Deleted.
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

        [DataMember]
        public bool PreImpresoCorrelativo
        {
            get { return _preImpresoCorrelativo; }
            set
            {
                if (_preImpresoCorrelativo != value)
                {
                    ChangeTracker.RecordOriginalValue("PreImpresoCorrelativo", _preImpresoCorrelativo);
                    _preImpresoCorrelativo = value;
                    OnPropertyChanged("PreImpresoCorrelativo");
                }
            }
        }

        [DataMember]
        public bool RequiereFactura
        {
            get { return _requiereFactura; }
            set
            {
                if (_requiereFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereFactura", _requiereFactura);
                    _requiereFactura = value;
                    OnPropertyChanged("RequiereFactura");
                }
            }
        }

        [DataMember]
        public bool EsDevolucion
        {
            get { return _esDevolucion; }
            set
            {
                if (_esDevolucion != value)
                {
                    ChangeTracker.RecordOriginalValue("EsDevolucion", _esDevolucion);
                    _esDevolucion = value;
                    OnPropertyChanged("EsDevolucion");
                }
            }
        }

        /// <summary>
        /// Self-referencing key to another document type. A loaded TipoDocContraDoc with a
        /// different IDTipoDocumento is cleared first, which through FixupTipoDocContraDoc also
        /// removes this entity from that type's TipoDocsContraDoc collection.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoDocContraDoc
        {
            get { return _iDTipoDocContraDoc; }
            set
            {
                if (_iDTipoDocContraDoc != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocContraDoc", _iDTipoDocContraDoc);
                    if (!IsDeserializing)
                    {
                        if (TipoDocContraDoc != null && TipoDocContraDoc.IDTipoDocumento != value)
                        {
                            TipoDocContraDoc = null;
                        }
                    }
                    _iDTipoDocContraDoc = value;
                    OnPropertyChanged("IDTipoDocContraDoc");
                }
            }
        }

        /// <summary>
        /// Second self-reference, to the TipoDocGeneracionVale type. Mismatch handling matches
        /// IDTipoDocContraDoc and works on the TipoDocsGeneracionVale collection instead.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoDocGeneracionVale
        {
            get { return _iDTipoDocGeneracionVale; }
            set
            {
                if (_iDTipoDocGeneracionVale != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocGeneracionVale", _iDTipoDocGeneracionVale);
                    if (!IsDeserializing)
                    {
                        if (TipoDocGeneracionVale != null && TipoDocGeneracionVale.IDTipoDocumento != value)
                        {
                            TipoDocGeneracionVale = null;
                        }
                    }
                    _iDTipoDocGeneracionVale = value;
                    OnPropertyChanged("IDTipoDocGeneracionVale");
                }
            }
        }

        [DataMember]
        public string TextoVias
        {
            get { return _textoVias; }
            set
            {
                if (_textoVias != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoVias", _textoVias);
                    _textoVias = value;
                    OnPropertyChanged("TextoVias");
                }
            }
        }

        /// <summary>
        /// Stored integer behind the ModoImpresion enum property; the constructor sets it through
        /// that property to Ticket.
        /// </summary>
        [DataMember]
        public int tModoImpresion
        {
            get { return _tModoImpresion; }
            set
            {
                if (_tModoImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("tModoImpresion", _tModoImpresion);
                    _tModoImpresion = value;
                    OnPropertyChanged("tModoImpresion");
                }
            }
        }

        /// <summary>
        /// Stored integer behind Modo. Manual, EsExpo, Fiscal and EsCFE are all derived from it,
        /// and setting Manual or Fiscal rewrites it.
        /// </summary>
        [DataMember]
        public int tModo
        {
            get { return _tModo; }
            set
            {
                if (_tModo != value)
                {
                    ChangeTracker.RecordOriginalValue("tModo", _tModo);
                    _tModo = value;
                    OnPropertyChanged("tModo");
                }
            }
        }

        /// <summary>
        /// Stored integer behind CondicionIVA; any int is accepted and later cast to the enum
        /// without a range check.
        /// </summary>
        [DataMember]
        public int tCondicionIVA
        {
            get { return _tCondicionIVA; }
            set
            {
                if (_tCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tCondicionIVA", _tCondicionIVA);
                    _tCondicionIVA = value;
                    OnPropertyChanged("tCondicionIVA");
                }
            }
        }

        /// <summary>
        /// Key of the report layout; a loaded Reporte_Layout whose IDReporteLayout differs is
        /// cleared first, detaching this entity from that layout's Tipo_Documento collection.
        /// </summary>
        [DataMember]
        public Nullable<long> ID_Reporte_Layout
        {
            get { return _iD_Reporte_Layout; }
            set
            {
                if (_iD_Reporte_Layout != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Reporte_Layout", _iD_Reporte_Layout);
                    if (!IsDeserializing)
                    {
                        if (Reporte_Layout != null && Reporte_Layout.IDReporteLayout != value)
                        {
                            Reporte_Layout = null;
                        }
                    }
                    _iD_Reporte_Layout = value;
                    OnPropertyChanged("ID_Reporte_Layout");
                }
            }
        }

        /// <summary>
        /// Nullable integer behind TipoDocumentoRemitoDestino. It is not a foreign key, so no
        /// navigation is checked. That property reads null as Factura, and once written through it
        /// the value is never null again.
        /// </summary>
        [DataMember]
        public Nullable<int> tTipoDocDestino
        {
            get { return _tTipoDocDestino; }
            set
            {
                if (_tTipoDocDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoDocDestino", _tTipoDocDestino);
                    _tTipoDocDestino = value;
                    OnPropertyChanged("tTipoDocDestino");
                }
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Inverse collection of documents of this type. The getter creates an empty collection on
        /// first read and subscribes FixupDocumentos, so callers never see null, and adds or
        /// removes made through it keep each Documento's TipoDocumento in step.
        /// </summary>
        [DataMember]
        public TrackableCollection<Documento> Documentos
        {
            get
            {
                if (_documentos == null)
                {
                    _documentos = new TrackableCollection<Documento>();
                    _documentos.CollectionChanged += FixupDocumentos;
                }
                return _documentos;
            }
            set
            {
                if (!ReferenceEquals(_documentos, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in manual-set mode. The swap itself records no additions or
                    // removals, so item-by-item edits are the tracked route.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits to a
                    // collection that was swapped out no longer reach FixupDocumentos.
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged -= FixupDocumentos;
                    }
                    _documentos = value;
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged += FixupDocumentos;
                    }
                    // In manual-set mode even the notification is skipped; otherwise listeners get
                    // PropertyChanged while the object state is left unchanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Documentos");
                }
            }
        }

        /// <summary>
        /// Reference to the menu image. Assigning a different instance stores it and, unless the
        /// tracker is in manual-set mode, runs FixupImagenMenu with the old value and raises
        /// PropertyChanged. Reference equality means reassigning the same instance does nothing at
        /// all.
        /// </summary>
        [DataMember]
        public Imagen ImagenMenu
        {
            get { return _imagenMenu; }
            set
            {
                if (!ReferenceEquals(_imagenMenu, value))
                {
                    // In manual-set mode the previous value is not captured and no fixup runs, so
                    // the inverse collection and IDImagenMenu stay as they were.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _imagenMenu;
                    _imagenMenu = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagenMenu(previousValue);
                        OnNavigationPropertyChanged("ImagenMenu");
                    }
                }
            }
        }

        /// <summary>
        /// POS entries linked back through their TipoDocumentoFacturacionDefault property, which
        /// FixupPOSs keeps pointed at this entity for items added here.
        /// </summary>
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged -= FixupPOSs;
                    }
                    _pOSs = value;
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged += FixupPOSs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSs");
                }
            }
        }

        /// <summary>
        /// SucursalNumeradorDoc rows. Besides the usual fixup subscription, each item's
        /// HandleCascadeDelete is attached to this entity's ObjectStateChanging event, so every
        /// state change of this entity is passed to every item.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalNumeradorDoc> SucursalesNumeradoresDocumentos
        {
            get
            {
                if (_sucursalesNumeradoresDocumentos == null)
                {
                    _sucursalesNumeradoresDocumentos = new TrackableCollection<SucursalNumeradorDoc>();
                    _sucursalesNumeradoresDocumentos.CollectionChanged += FixupSucursalesNumeradoresDocumentos;
                }
                return _sucursalesNumeradoresDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_sucursalesNumeradoresDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sucursalesNumeradoresDocumentos != null)
                    {
                        _sucursalesNumeradoresDocumentos.CollectionChanged -= FixupSucursalesNumeradoresDocumentos;
                        // Detaching the old items' handlers before the swap stops them from
                        // receiving this entity's later state changes.
                        foreach (var item in _sucursalesNumeradoresDocumentos)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _sucursalesNumeradoresDocumentos = value;
                    if (_sucursalesNumeradoresDocumentos != null)
                    {
                        _sucursalesNumeradoresDocumentos.CollectionChanged += FixupSucursalesNumeradoresDocumentos;
                        // Items already in the incoming collection are hooked here, because
                        // FixupSucursalesNumeradoresDocumentos only sees items added after its
                        // subscription.
                        foreach (var item in _sucursalesNumeradoresDocumentos)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SucursalesNumeradoresDocumentos");
                }
            }
        }

        /// <summary>
        /// Exit stock-movement type. FixupTipoMovimientoStockSalida moves this entity into that
        /// entity's TiposDocumentosSalida collection and copies its key.
        /// </summary>
        [DataMember]
        public TipoMovimientoStock TipoMovimientoStockSalida
        {
            get { return _tipoMovimientoStockSalida; }
            set
            {
                if (!ReferenceEquals(_tipoMovimientoStockSalida, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMovimientoStockSalida;
                    _tipoMovimientoStockSalida = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovimientoStockSalida(previousValue);
                        OnNavigationPropertyChanged("TipoMovimientoStockSalida");
                    }
                }
            }
        }

        /// <summary>
        /// Entry stock-movement type, kept in step through the related entity's
        /// TiposDocumentosEntrada collection and IDTipoMovimientoStockEntrada.
        /// </summary>
        [DataMember]
        public TipoMovimientoStock TipoMovimientoStockEntrada
        {
            get { return _tipoMovimientoStockEntrada; }
            set
            {
                if (!ReferenceEquals(_tipoMovimientoStockEntrada, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMovimientoStockEntrada;
                    _tipoMovimientoStockEntrada = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovimientoStockEntrada(previousValue);
                        OnNavigationPropertyChanged("TipoMovimientoStockEntrada");
                    }
                }
            }
        }

        /// <summary>
        /// ConfiguracionMenuPOS rows pointing here through their TipoDocumento property;
        /// FixupTiposDocumentosUsuarios maintains that link.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionMenuPOS> TiposDocumentosUsuarios
        {
            get
            {
                if (_tiposDocumentosUsuarios == null)
                {
                    _tiposDocumentosUsuarios = new TrackableCollection<ConfiguracionMenuPOS>();
                    _tiposDocumentosUsuarios.CollectionChanged += FixupTiposDocumentosUsuarios;
                }
                return _tiposDocumentosUsuarios;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentosUsuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposDocumentosUsuarios != null)
                    {
                        _tiposDocumentosUsuarios.CollectionChanged -= FixupTiposDocumentosUsuarios;
                    }
                    _tiposDocumentosUsuarios = value;
                    if (_tiposDocumentosUsuarios != null)
                    {
                        _tiposDocumentosUsuarios.CollectionChanged += FixupTiposDocumentosUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposDocumentosUsuarios");
                }
            }
        }

        /// <summary>
        /// Cash movement type. The inverse collection on that entity is TiposDocumentos, and the
        /// key is copied into IDTipoMovimientoCaja.
        /// </summary>
        [DataMember]
        public TipoMovimientoCaja TipoMovimientoCaja
        {
            get { return _tipoMovimientoCaja; }
            set
            {
                if (!ReferenceEquals(_tipoMovimientoCaja, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMovimientoCaja;
                    _tipoMovimientoCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovimientoCaja(previousValue);
                        OnNavigationPropertyChanged("TipoMovimientoCaja");
                    }
                }
            }
        }

        /// <summary>
        /// Document types whose TipoDocContraDoc is this entity. Both ends of the relation live on
        /// this class, so adding X here sets X.TipoDocContraDoc to this entity through
        /// FixupTipoDocsContraDoc.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoDocumento> TipoDocsContraDoc
        {
            get
            {
                if (_tipoDocsContraDoc == null)
                {
                    _tipoDocsContraDoc = new TrackableCollection<TipoDocumento>();
                    _tipoDocsContraDoc.CollectionChanged += FixupTipoDocsContraDoc;
                }
                return _tipoDocsContraDoc;
            }
            set
            {
                if (!ReferenceEquals(_tipoDocsContraDoc, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tipoDocsContraDoc != null)
                    {
                        _tipoDocsContraDoc.CollectionChanged -= FixupTipoDocsContraDoc;
                    }
                    _tipoDocsContraDoc = value;
                    if (_tipoDocsContraDoc != null)
                    {
                        _tipoDocsContraDoc.CollectionChanged += FixupTipoDocsContraDoc;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TipoDocsContraDoc");
                }
            }
        }

        /// <summary>
        /// Reference end of the self relation above: assigning Y here puts this entity into
        /// Y.TipoDocsContraDoc and copies Y's IDTipoDocumento into IDTipoDocContraDoc.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocContraDoc
        {
            get { return _tipoDocContraDoc; }
            set
            {
                if (!ReferenceEquals(_tipoDocContraDoc, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocContraDoc;
                    _tipoDocContraDoc = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocContraDoc(previousValue);
                        OnNavigationPropertyChanged("TipoDocContraDoc");
                    }
                }
            }
        }

        /// <summary>
        /// Document types whose TipoDocGeneracionVale is this entity; same self-referencing pattern
        /// as TipoDocsContraDoc.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoDocumento> TipoDocsGeneracionVale
        {
            get
            {
                if (_tipoDocsGeneracionVale == null)
                {
                    _tipoDocsGeneracionVale = new TrackableCollection<TipoDocumento>();
                    _tipoDocsGeneracionVale.CollectionChanged += FixupTipoDocsGeneracionVale;
                }
                return _tipoDocsGeneracionVale;
            }
            set
            {
                if (!ReferenceEquals(_tipoDocsGeneracionVale, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tipoDocsGeneracionVale != null)
                    {
                        _tipoDocsGeneracionVale.CollectionChanged -= FixupTipoDocsGeneracionVale;
                    }
                    _tipoDocsGeneracionVale = value;
                    if (_tipoDocsGeneracionVale != null)
                    {
                        _tipoDocsGeneracionVale.CollectionChanged += FixupTipoDocsGeneracionVale;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TipoDocsGeneracionVale");
                }
            }
        }

        /// <summary>
        /// Reference end of the TipoDocsGeneracionVale relation, fixed up by
        /// FixupTipoDocGeneracionVale.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocGeneracionVale
        {
            get { return _tipoDocGeneracionVale; }
            set
            {
                if (!ReferenceEquals(_tipoDocGeneracionVale, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocGeneracionVale;
                    _tipoDocGeneracionVale = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocGeneracionVale(previousValue);
                        OnNavigationPropertyChanged("TipoDocGeneracionVale");
                    }
                }
            }
        }

        /// <summary>
        /// ConfiguracionContableVale rows linked back through their TipoDocumento property.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableVale> Conf_Contable_Vale
        {
            get
            {
                if (_conf_Contable_Vale == null)
                {
                    _conf_Contable_Vale = new TrackableCollection<ConfiguracionContableVale>();
                    _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                }
                return _conf_Contable_Vale;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Vale, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged -= FixupConf_Contable_Vale;
                    }
                    _conf_Contable_Vale = value;
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Vale");
                }
            }
        }

        /// <summary>
        /// ArqueoValorCaja rows; their back-reference is TipoDocVale, not TipoDocumento.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoValorCaja> Arqueo_Valor_Caja
        {
            get
            {
                if (_arqueo_Valor_Caja == null)
                {
                    _arqueo_Valor_Caja = new TrackableCollection<ArqueoValorCaja>();
                    _arqueo_Valor_Caja.CollectionChanged += FixupArqueo_Valor_Caja;
                }
                return _arqueo_Valor_Caja;
            }
            set
            {
                if (!ReferenceEquals(_arqueo_Valor_Caja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_arqueo_Valor_Caja != null)
                    {
                        _arqueo_Valor_Caja.CollectionChanged -= FixupArqueo_Valor_Caja;
                    }
                    _arqueo_Valor_Caja = value;
                    if (_arqueo_Valor_Caja != null)
                    {
                        _arqueo_Valor_Caja.CollectionChanged += FixupArqueo_Valor_Caja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Arqueo_Valor_Caja");
                }
            }
        }

        /// <summary>
        /// MovimientoCaja rows, also linked back through TipoDocVale.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoCaja> Movimiento_Caja
        {
            get
            {
                if (_movimiento_Caja == null)
                {
                    _movimiento_Caja = new TrackableCollection<MovimientoCaja>();
                    _movimiento_Caja.CollectionChanged += FixupMovimiento_Caja;
                }
                return _movimiento_Caja;
            }
            set
            {
                if (!ReferenceEquals(_movimiento_Caja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_movimiento_Caja != null)
                    {
                        _movimiento_Caja.CollectionChanged -= FixupMovimiento_Caja;
                    }
                    _movimiento_Caja = value;
                    if (_movimiento_Caja != null)
                    {
                        _movimiento_Caja.CollectionChanged += FixupMovimiento_Caja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Movimiento_Caja");
                }
            }
        }

        /// <summary>
        /// Report layout; its inverse collection is Tipo_Documento and its key is copied into
        /// ID_Reporte_Layout.
        /// </summary>
        [DataMember]
        public ReporteLayout Reporte_Layout
        {
            get { return _reporte_Layout; }
            set
            {
                if (!ReferenceEquals(_reporte_Layout, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _reporte_Layout;
                    _reporte_Layout = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupReporte_Layout(previousValue);
                        OnNavigationPropertyChanged("Reporte_Layout");
                    }
                }
            }
        }

        /// <summary>
        /// DocumentoFormularioOtros rows, linked back through their TipoDocumento property.
        /// </summary>
        [DataMember]
        public TrackableCollection<DocumentoFormularioOtros> DocumentoFormularioOtros
        {
            get
            {
                if (_documentoFormularioOtros == null)
                {
                    _documentoFormularioOtros = new TrackableCollection<DocumentoFormularioOtros>();
                    _documentoFormularioOtros.CollectionChanged += FixupDocumentoFormularioOtros;
                }
                return _documentoFormularioOtros;
            }
            set
            {
                if (!ReferenceEquals(_documentoFormularioOtros, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_documentoFormularioOtros != null)
                    {
                        _documentoFormularioOtros.CollectionChanged -= FixupDocumentoFormularioOtros;
                    }
                    _documentoFormularioOtros = value;
                    if (_documentoFormularioOtros != null)
                    {
                        _documentoFormularioOtros.CollectionChanged += FixupDocumentoFormularioOtros;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DocumentoFormularioOtros");
                }
            }
        }

        /// <summary>
        /// One of two separate relations to ClienteMayorista. This collection is maintained through
        /// each client's TipoDocumentoDefault, and Cliente_Mayorista below through
        /// TipoDocRemitoDefault, so one client can sit in both with different roles.
        /// </summary>
        [DataMember]
        public TrackableCollection<ClienteMayorista> ClientesMayoristasTipoDocDefault
        {
            get
            {
                if (_clientesMayoristasTipoDocDefault == null)
                {
                    _clientesMayoristasTipoDocDefault = new TrackableCollection<ClienteMayorista>();
                    _clientesMayoristasTipoDocDefault.CollectionChanged += FixupClientesMayoristasTipoDocDefault;
                }
                return _clientesMayoristasTipoDocDefault;
            }
            set
            {
                if (!ReferenceEquals(_clientesMayoristasTipoDocDefault, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_clientesMayoristasTipoDocDefault != null)
                    {
                        _clientesMayoristasTipoDocDefault.CollectionChanged -= FixupClientesMayoristasTipoDocDefault;
                    }
                    _clientesMayoristasTipoDocDefault = value;
                    if (_clientesMayoristasTipoDocDefault != null)
                    {
                        _clientesMayoristasTipoDocDefault.CollectionChanged += FixupClientesMayoristasTipoDocDefault;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesMayoristasTipoDocDefault");
                }
            }
        }

        /// <summary>
        /// Adding a client here sets only its TipoDocRemitoDefault; its TipoDocumentoDefault is
        /// left untouched.
        /// </summary>
        [DataMember]
        public TrackableCollection<ClienteMayorista> Cliente_Mayorista
        {
            get
            {
                if (_cliente_Mayorista == null)
                {
                    _cliente_Mayorista = new TrackableCollection<ClienteMayorista>();
                    _cliente_Mayorista.CollectionChanged += FixupCliente_Mayorista;
                }
                return _cliente_Mayorista;
            }
            set
            {
                if (!ReferenceEquals(_cliente_Mayorista, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_cliente_Mayorista != null)
                    {
                        _cliente_Mayorista.CollectionChanged -= FixupCliente_Mayorista;
                    }
                    _cliente_Mayorista = value;
                    if (_cliente_Mayorista != null)
                    {
                        _cliente_Mayorista.CollectionChanged += FixupCliente_Mayorista;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cliente_Mayorista");
                }
            }
        }

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter after the value is stored. An Added entity stays Added and
        /// a Deleted one stays Deleted; any other state becomes Modified before PropertyChanged is
        /// raised.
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
        /// Used by navigation properties: raises PropertyChanged only and leaves the object state
        /// alone. A key copied by a Fixup method still marks the entity Modified through that key's
        /// own setter.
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
        /// INotifyPropertyChanged reference; both raise methods above use the private event behind
        /// it.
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
        /// Delegate storage for the explicit event; null while no handler is attached, which both
        /// raise methods check before invoking.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily by the ChangeTracker getter.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The getter creates a tracker on first access and subscribes HandleObjectStateChanging,
        /// so every setter can use it without a null check. The setter moves that subscription to
        /// the replacement tracker; assigning null lets the next read create a fresh one.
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
        /// Reacts to this entity's own state change: moving to Deleted detaches it from every
        /// related entity through ClearNavigationProperties. Other target states are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler another entity can attach to its own ObjectStateChanging; when that entity moves
        /// to Deleted, this one is marked deleted too through MarkAsDeleted. Being internal, only
        /// code in this assembly can attach it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks; foreign-key setters skip
        /// their navigation checks and all Fixup methods return early while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Called by the serializer before members are read; with the flag raised, navigation
        /// values arriving half-built do not trigger fixups.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After the graph is read, clears the flag and turns tracking on, so a deserialized entity
        /// records changes from then on without a separate StartTracking call.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Detaches this entity from all relations. Each collection is emptied with Clear and each
        /// reference set to null through its setter, so, when the reference was set, its Fixup
        /// method runs and, with skipKeys false, resets the matching foreign key to null. Reading a
        /// collection property here creates it if it was never used.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Documentos.Clear();
            ImagenMenu = null;
            POSs.Clear();
            SucursalesNumeradoresDocumentos.Clear();
            TipoMovimientoStockSalida = null;
            TipoMovimientoStockEntrada = null;
            TiposDocumentosUsuarios.Clear();
            this.TipoMovimientoCaja = null;
            TipoDocsContraDoc.Clear();
            TipoDocContraDoc = null;
            TipoDocsGeneracionVale.Clear();
            TipoDocGeneracionVale = null;
            Conf_Contable_Vale.Clear();
            Arqueo_Valor_Caja.Clear();
            Movimiento_Caja.Clear();
            Reporte_Layout = null;
            this.DocumentoFormularioOtros.Clear();
            ClientesMayoristasTipoDocDefault.Clear();
            Cliente_Mayorista.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps the ImagenMenu link consistent after the reference changes: removes this entity
        /// from the previous image's TiposDocumento, adds it to the new one's if absent, copies
        /// IDImagen into IDImagenMenu or nulls the key when the reference is now null, then updates
        /// the original-value record.
        /// </summary>
        private void FixupImagenMenu(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            // The Contains checks keep the inverse collections free of duplicates and make a
            // repeated fixup harmless.
            if (previousValue != null && previousValue.TiposDocumento.Contains(this))
            {
                previousValue.TiposDocumento.Remove(this);
            }
            
            if (ImagenMenu != null)
            {
                if (!ImagenMenu.TiposDocumento.Contains(this))
                {
                    ImagenMenu.TiposDocumento.Add(this);
                }
                // Writing the key goes through the foreign-key setter; the navigation already
                // matches the key, so that setter keeps the reference and only records and stores
                // the key.
                IDImagenMenu = ImagenMenu.IDImagen;
            }
            else if (!skipKeys)
            {
                // Skipped when skipKeys is true, so the reference can be dropped while the key
                // value is kept.
                IDImagenMenu = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: loaded with image A, changed to B, then back to A. The first change
                // passes A to RecordOriginalValue; on the return to A the value under "ImagenMenu"
                // equals the current reference, so the entry is removed and the relationship no
                // longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenMenu")
                    && ChangeTracker.OriginalValues["ImagenMenu"] == ImagenMenu)
                {
                    ChangeTracker.OriginalValues.Remove("ImagenMenu");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImagenMenu", previousValue);
                }
                // A newly linked image that is not yet tracking is started, so later edits to it
                // are recorded as well.
                if (ImagenMenu != null && !ImagenMenu.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImagenMenu.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same fixup sequence for the exit stock-movement type, using TiposDocumentosSalida and
        /// IDTipoMovimientoStock.
        /// </summary>
        private void FixupTipoMovimientoStockSalida(TipoMovimientoStock previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.TiposDocumentosSalida.Contains(this))
            {
                previousValue.TiposDocumentosSalida.Remove(this);
            }
            
            if (TipoMovimientoStockSalida != null)
            {
                if (!TipoMovimientoStockSalida.TiposDocumentosSalida.Contains(this))
                {
                    TipoMovimientoStockSalida.TiposDocumentosSalida.Add(this);
                }
                IDTipoMovimientoStockSalida = TipoMovimientoStockSalida.IDTipoMovimientoStock;
            }
            else if (!skipKeys)
            {
                IDTipoMovimientoStockSalida = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoStockSalida")
                    && ChangeTracker.OriginalValues["TipoMovimientoStockSalida"] == TipoMovimientoStockSalida)
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoStockSalida");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovimientoStockSalida", previousValue);
                }
                if (TipoMovimientoStockSalida != null && !TipoMovimientoStockSalida.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMovimientoStockSalida.StartTracking();
                }
            }
        }

        /// <summary>
        /// Entry counterpart using TiposDocumentosEntrada; with skipKeys false, clearing the
        /// reference also nulls IDTipoMovimientoStockEntrada.
        /// </summary>
        private void FixupTipoMovimientoStockEntrada(TipoMovimientoStock previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.TiposDocumentosEntrada.Contains(this))
            {
                previousValue.TiposDocumentosEntrada.Remove(this);
            }
            
            if (TipoMovimientoStockEntrada != null)
            {
                if (!TipoMovimientoStockEntrada.TiposDocumentosEntrada.Contains(this))
                {
                    TipoMovimientoStockEntrada.TiposDocumentosEntrada.Add(this);
                }
                IDTipoMovimientoStockEntrada = TipoMovimientoStockEntrada.IDTipoMovimientoStock;
            }
            else if (!skipKeys)
            {
                IDTipoMovimientoStockEntrada = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoStockEntrada")
                    && ChangeTracker.OriginalValues["TipoMovimientoStockEntrada"] == TipoMovimientoStockEntrada)
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoStockEntrada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovimientoStockEntrada", previousValue);
                }
                if (TipoMovimientoStockEntrada != null && !TipoMovimientoStockEntrada.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMovimientoStockEntrada.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same sequence for the cash movement type, through its TiposDocumentos collection and the
        /// IDTipoMovimientoCaja key.
        /// </summary>
        private void FixupTipoMovimientoCaja(TipoMovimientoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.TiposDocumentos.Contains(this))
            {
                previousValue.TiposDocumentos.Remove(this);
            }
            
            if (this.TipoMovimientoCaja != null)
            {
                if (!this.TipoMovimientoCaja.TiposDocumentos.Contains(this))
                {
                    this.TipoMovimientoCaja.TiposDocumentos.Add(this);
                }
                IDTipoMovimientoCaja = this.TipoMovimientoCaja.IDTipoMovimientoCaja;
            }
            else if (!skipKeys)
            {
                IDTipoMovimientoCaja = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoCaja")
                    && ChangeTracker.OriginalValues["TipoMovimientoCaja"] == this.TipoMovimientoCaja)
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoCaja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovimientoCaja", previousValue);
                }
                if (this.TipoMovimientoCaja != null && !this.TipoMovimientoCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.TipoMovimientoCaja.StartTracking();
                }
            }
        }

        /// <summary>
        /// Self-referencing fixup. Example: this entity X gets the new value Y. X is added to
        /// Y.TipoDocsContraDoc; the add reaches Y's FixupTipoDocsContraDoc, which sets
        /// X.TipoDocContraDoc to Y, already the value, so that setter returns without recursing.
        /// Finally X.IDTipoDocContraDoc takes Y's IDTipoDocumento.
        /// </summary>
        private void FixupTipoDocContraDoc(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.TipoDocsContraDoc.Contains(this))
            {
                previousValue.TipoDocsContraDoc.Remove(this);
            }
            
            if (TipoDocContraDoc != null)
            {
                if (!TipoDocContraDoc.TipoDocsContraDoc.Contains(this))
                {
                    TipoDocContraDoc.TipoDocsContraDoc.Add(this);
                }
                IDTipoDocContraDoc = TipoDocContraDoc.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocContraDoc = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocContraDoc")
                    && ChangeTracker.OriginalValues["TipoDocContraDoc"] == TipoDocContraDoc)
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocContraDoc");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocContraDoc", previousValue);
                }
                if (TipoDocContraDoc != null && !TipoDocContraDoc.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocContraDoc.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same self-referencing pattern for TipoDocGeneracionVale and the TipoDocsGeneracionVale
        /// collection.
        /// </summary>
        private void FixupTipoDocGeneracionVale(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.TipoDocsGeneracionVale.Contains(this))
            {
                previousValue.TipoDocsGeneracionVale.Remove(this);
            }
            
            if (TipoDocGeneracionVale != null)
            {
                if (!TipoDocGeneracionVale.TipoDocsGeneracionVale.Contains(this))
                {
                    TipoDocGeneracionVale.TipoDocsGeneracionVale.Add(this);
                }
                IDTipoDocGeneracionVale = TipoDocGeneracionVale.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocGeneracionVale = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocGeneracionVale")
                    && ChangeTracker.OriginalValues["TipoDocGeneracionVale"] == TipoDocGeneracionVale)
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocGeneracionVale");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocGeneracionVale", previousValue);
                }
                if (TipoDocGeneracionVale != null && !TipoDocGeneracionVale.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocGeneracionVale.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same sequence for the report layout, through its Tipo_Documento collection and
        /// IDReporteLayout key.
        /// </summary>
        private void FixupReporte_Layout(ReporteLayout previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (previousValue != null && previousValue.Tipo_Documento.Contains(this))
            {
                previousValue.Tipo_Documento.Remove(this);
            }
            
            if (Reporte_Layout != null)
            {
                if (!Reporte_Layout.Tipo_Documento.Contains(this))
                {
                    Reporte_Layout.Tipo_Documento.Add(this);
                }
                ID_Reporte_Layout = Reporte_Layout.IDReporteLayout;
            }
            else if (!skipKeys)
            {
                ID_Reporte_Layout = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Reporte_Layout")
                    && ChangeTracker.OriginalValues["Reporte_Layout"] == Reporte_Layout)
                {
                    ChangeTracker.OriginalValues.Remove("Reporte_Layout");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Reporte_Layout", previousValue);
                }
                if (Reporte_Layout != null && !Reporte_Layout.ChangeTracker.ChangeTrackingEnabled)
                {
                    Reporte_Layout.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles adds and removes on Documentos. Each added Documento gets this entity as its
        /// TipoDocumento and, when this entity is tracking, is started if needed and recorded as an
        /// addition. Each removed one has its TipoDocumento cleared only if it still points here,
        /// then the removal is recorded.
        /// </summary>
        private void FixupDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    item.TipoDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Starting the item before recording it means edits made to it after
                            // joining this tracked graph are captured too.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Documentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Documento item in e.OldItems)
                {
                    // The ReferenceEquals guard matters when an item is moved: if it already
                    // points at another document type, removing it from this collection does not
                    // null that newer link.
                    if (ReferenceEquals(item.TipoDocumento, this))
                    {
                        item.TipoDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documentos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for POS entries, using TipoDocumentoFacturacionDefault as the
        /// back-reference.
        /// </summary>
        private void FixupPOSs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    item.TipoDocumentoFacturacionDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumentoFacturacionDefault, this))
                    {
                        item.TipoDocumentoFacturacionDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as FixupDocumentos plus cascade wiring: each added item's
        /// HandleCascadeDelete is attached to this entity's ObjectStateChanging and each removed
        /// item's is detached.
        /// </summary>
        private void FixupSucursalesNumeradoresDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalNumeradorDoc item in e.NewItems)
                {
                    item.TipoDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SucursalesNumeradoresDocumentos", item);
                    }
                    // Attached outside the tracking check, so the hook exists even while this
                    // entity is not tracking.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalNumeradorDoc item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumento, this))
                    {
                        item.TipoDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SucursalesNumeradoresDocumentos", item);
                    }
                    // Detaching keeps a removed item from receiving this entity's later state
                    // changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// ConfiguracionMenuPOS items, linked back through TipoDocumento.
        /// </summary>
        private void FixupTiposDocumentosUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.NewItems)
                {
                    item.TipoDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentosUsuarios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionMenuPOS item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumento, this))
                    {
                        item.TipoDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentosUsuarios", item);
                    }
                }
            }
        }

        /// <summary>
        /// Collection side of the TipoDocContraDoc self relation: adding X sets X.TipoDocContraDoc
        /// to this entity, and removing X clears it only while it still points here.
        /// </summary>
        private void FixupTipoDocsContraDoc(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.TipoDocContraDoc = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TipoDocsContraDoc", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocContraDoc, this))
                    {
                        item.TipoDocContraDoc = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TipoDocsContraDoc", item);
                    }
                }
            }
        }

        /// <summary>
        /// Collection side of the TipoDocGeneracionVale self relation, handled the same way.
        /// </summary>
        private void FixupTipoDocsGeneracionVale(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.TipoDocGeneracionVale = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TipoDocsGeneracionVale", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocGeneracionVale, this))
                    {
                        item.TipoDocGeneracionVale = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TipoDocsGeneracionVale", item);
                    }
                }
            }
        }

        /// <summary>
        /// ConfiguracionContableVale items, linked back through TipoDocumento.
        /// </summary>
        private void FixupConf_Contable_Vale(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableVale item in e.NewItems)
                {
                    item.TipoDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableVale item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumento, this))
                    {
                        item.TipoDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }
        }

        /// <summary>
        /// Back-reference for ArqueoValorCaja items is TipoDocVale.
        /// </summary>
        private void FixupArqueo_Valor_Caja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    item.TipoDocVale = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Arqueo_Valor_Caja", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocVale, this))
                    {
                        item.TipoDocVale = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Arqueo_Valor_Caja", item);
                    }
                }
            }
        }

        /// <summary>
        /// MovimientoCaja items also use TipoDocVale as their back-reference.
        /// </summary>
        private void FixupMovimiento_Caja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.TipoDocVale = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Movimiento_Caja", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocVale, this))
                    {
                        item.TipoDocVale = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Movimiento_Caja", item);
                    }
                }
            }
        }

        /// <summary>
        /// DocumentoFormularioOtros items, linked back through TipoDocumento.
        /// </summary>
        private void FixupDocumentoFormularioOtros(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.NewItems)
                {
                    item.TipoDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumento, this))
                    {
                        item.TipoDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }
        }

        /// <summary>
        /// ClienteMayorista items added here have TipoDocumentoDefault set; their
        /// TipoDocRemitoDefault is left alone.
        /// </summary>
        private void FixupClientesMayoristasTipoDocDefault(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ClienteMayorista item in e.NewItems)
                {
                    item.TipoDocumentoDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesMayoristasTipoDocDefault", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ClienteMayorista item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocumentoDefault, this))
                    {
                        item.TipoDocumentoDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesMayoristasTipoDocDefault", item);
                    }
                }
            }
        }

        /// <summary>
        /// ClienteMayorista items added here have TipoDocRemitoDefault set; their
        /// TipoDocumentoDefault is left alone.
        /// </summary>
        private void FixupCliente_Mayorista(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called again with the appropriate flags set once the entire graph has been deserialized.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ClienteMayorista item in e.NewItems)
                {
                    item.TipoDocRemitoDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cliente_Mayorista", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ClienteMayorista item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoDocRemitoDefault, this))
                    {
                        item.TipoDocRemitoDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cliente_Mayorista", item);
                    }
                }
            }
        }

        #endregion

    }
}
