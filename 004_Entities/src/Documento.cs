/*
 * Represents a document as a serializable entity that tracks its own changes. Scalar setters
 * record the previous value in an ObjectChangeTracker and mark the object Modified unless it is
 * Added or Deleted. Navigation setters call a Fixup method, which keeps the related entity's
 * inverse collection, the matching foreign-key field and the tracker's original values in step.
 * Child collections are created on first read and hooked to CollectionChanged handlers, which set
 * each child's back-reference, start tracking it and record additions and removals. While
 * deserializing, IsDeserializing holds most fixup back, and when deserialization ends tracking is
 * switched on. New instances get a provisional series and number, and Validate checks the required
 * references before use.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the two-way links the fixup
    /// methods build serialize as references rather than as endless copies. An example is a
    /// document held in its Empresa's Documentos while pointing back at that Empresa. The KnownType
    /// list names the related types the serializer may meet in the object graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(MovimientoStock))]
    [KnownType(typeof(ReimpresionDocumento))]
    [KnownType(typeof(ReciboDocumentoPago))]
    [KnownType(typeof(CFEData))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(HojaRuta))]
    [KnownType(typeof(Recibo))]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(DocumentoFormulario))]
    [KnownType(typeof(Impuesto))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Documento))]
    public class Documento : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Read-only alias of the key used by generic entity code. The empty private setter only
        /// lets the member take part in the data contract: any incoming value is discarded, so ID
        /// always returns IDDocumento.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDDocumento; }
            private set { }
        }

        /// <summary>
        /// Name of the key property for code that has only the type. It must match both
        /// IDPropertyName and the real key property, IDDocumento.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDDocumento"; }
        }

        /// <summary>
        /// Instance form of StaticIDPropertyName. The empty setter exists only for the data
        /// contract, so the value is always "IDDocumento".
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDDocumento"; }
            private set { }
        }

        /// <summary>
        /// The key is the single column IDDocumento, so lookups can use one value rather than a
        /// composite key.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }            
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        [DataMember]
        public long IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                // Unlike the other scalar setters, this one records no original value. A document
                // that is tracked and not Added throws instead of taking a new key. For example, a
                // loaded and tracked document throws on IDDocumento = 42, while a new one in the
                // Added state accepts it.
                if (_iDDocumento != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        /// <summary>
        /// Backing field shared by ID and IDDocumento. It stays 0 until a key is assigned, and
        /// GetHashCode depends on that.
        /// </summary>
        private long _iDDocumento;
        [DataMember]
        public System.DateTime FechaDocumento
        {
            get { return _fechaDocumento; }
            set
            {
                // A same-value assignment does nothing here: no original value is recorded, the
                // state stays as it is and no event is raised. Every scalar setter below follows
                // this pattern.
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
        }
        private System.DateTime _fechaDocumento;
        [DataMember]
        public Nullable<System.DateTime> UltimaReimpresion
        {
            get { return _ultimaReimpresion; }
            set
            {
                // The comparison is lifted over Nullable, so null to a date or a date to null
                // counts as a change, while null to null does not.
                if (_ultimaReimpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimaReimpresion", _ultimaReimpresion);
                    _ultimaReimpresion = value;
                    OnPropertyChanged("UltimaReimpresion");
                }
            }
        }
        private Nullable<System.DateTime> _ultimaReimpresion;
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    // If a loaded TipoDocumento has a different key, it is dropped so the
                    // reference and the key cannot disagree. This is skipped while deserializing,
                    // because members may arrive in any order and the reference may not be set
                    // yet.
                    if (!IsDeserializing)
                    {
                        if (TipoDocumento != null && TipoDocumento.IDTipoDocumento != value)
                        {
                            // Setting the reference to null runs FixupTipoDocumento, which removes
                            // this document from the old type's Documentos. Because it leaves the
                            // key alone, the new value stored next is final.
                            TipoDocumento = null;
                        }
                    }
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }
        private long _iDTipoDocumento;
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
                        // The same guard as for IDTipoDocumento. FixupEmpresa does not touch
                        // IDEmpresa when Empresa becomes null, so there is no nested key change
                        // here.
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
        public Nullable<long> IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        // Clearing Moneda runs FixupMoneda, which with skipKeys left false sets
                        // IDMoneda to null through this same setter, and the outer call then
                        // stores the new value. Example: IDMoneda is 3 with Moneda loaded, and 8
                        // is assigned. The nested call moves 3 to null, then 8 is stored, so the
                        // IDMoneda change is raised twice.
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
        private Nullable<long> _iDMoneda;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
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
        private long _iDSucursal;
        [DataMember]
        public Nullable<long> IDProximaHoja
        {
            get { return _iDProximaHoja; }
            set
            {
                if (_iDProximaHoja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProximaHoja", _iDProximaHoja);
                    if (!IsDeserializing)
                    {
                        // A self-reference: the next page is another Documento, so its key is
                        // compared through IDDocumento. Clearing it nests a null assignment, as
                        // with IDMoneda.
                        if (ProximaHoja != null && ProximaHoja.IDDocumento != value)
                        {
                            ProximaHoja = null;
                        }
                    }
                    _iDProximaHoja = value;
                    OnPropertyChanged("IDProximaHoja");
                }
            }
        }
        private Nullable<long> _iDProximaHoja;
        [DataMember]
        public Nullable<long> IDImpuestoIVA
        {
            get { return _iDImpuestoIVA; }
            set
            {
                if (_iDImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
                    if (!IsDeserializing)
                    {
                        // The same pattern as IDMoneda, except that the related key is read from
                        // Impuesto.IDImpuesto.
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
        private Nullable<long> _iDImpuestoIVA;
        [DataMember]
        public Nullable<long> IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    if (!IsDeserializing)
                    {
                        // The same pattern as IDMoneda. Clearing POS through FixupPOS briefly sets
                        // IDPOS to null before the new value is stored.
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        private Nullable<long> _iDPOS;
        /// <summary>
        /// Placeholder series the constructor gives every new document, so SerieYNroInterno reads
        /// like "TEMP-3" until a real series is assigned.
        /// </summary>
        public const string SERIE_INTERNA_TEMPORAL = "TEMP";
        [DataMember]
        public string SerieInterna
        {
            get { return _serieInterna; }
            set
            {
                // String != compares text, so assigning an equal string in a new instance is not
                // treated as a change.
                if (_serieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }
        private string _serieInterna;
        [DataMember]
        public long NumeroInterno
        {
            get { return _numeroInterno; }
            set
            {
                if (_numeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInterno", _numeroInterno);
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
        }
        private long _numeroInterno;
        /// <summary>
        /// Counter shared by all instances and subclasses in the process. Only the constructor
        /// increments it, it restarts at 0 in each process and it is never persisted.
        /// </summary>
        private static int NumeradorDocumento = 0;
        [DataMember]
        public Nullable<System.DateTime> FechaImpresion
        {
            get { return _fechaImpresion; }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }
        private Nullable<System.DateTime> _fechaImpresion;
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
        /// For arrays, != compares references, so assigning a new array with the same bytes still
        /// counts as a change and records the previous array.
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
        public string VersionApp
        {
            get { return _versionApp; }
            set
            {
                if (_versionApp != value)
                {
                    ChangeTracker.RecordOriginalValue("VersionApp", _versionApp);
                    _versionApp = value;
                    OnPropertyChanged("VersionApp");
                }
            }
        }
        private string _versionApp;
        [DataMember]
        public bool Renumerando
        {
            get { return _renumerando; }
            set
            {
                if (_renumerando != value)
                {
                    ChangeTracker.RecordOriginalValue("Renumerando", _renumerando);
                    _renumerando = value;
                    OnPropertyChanged("Renumerando");
                }
            }
        }
        private bool _renumerando;
        [DataMember]
        public string OrdenCompraCliente
        {
            get { return _ordenCompraCliente; }
            set
            {
                if (_ordenCompraCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("OrdenCompraCliente", _ordenCompraCliente);
                    _ordenCompraCliente = value;
                    OnPropertyChanged("OrdenCompraCliente");
                }
            }
        }
        private string _ordenCompraCliente;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// When ManualPropertySet is on, only the field is replaced: no previous value is kept, no
        /// fixup runs and no event is raised. Otherwise FixupEmpresa keeps Empresa.Documentos and
        /// IDEmpresa in step.
        /// </summary>
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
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
                        // A navigation change does not change the state by itself. The state only
                        // moves to Modified through a key setter that the fixup calls.
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        [DataMember]
        public TrackableCollection<DocumentoFormulario> Formularios
        {
            // Reading never returns null. The first read creates the collection and subscribes
            // FixupFormularios, so any later Add or Remove is fixed up.
            get
            {
                if (_formularios == null)
                {
                    _formularios = new TrackableCollection<DocumentoFormulario>();
                    _formularios.CollectionChanged += FixupFormularios;
                }
                return _formularios;
            }
            set
            {
                if (!ReferenceEquals(_formularios, value))
                {
                    // Replacing the whole collection raises no CollectionChanged, so its items
                    // would get no back-reference or recorded addition. That is why it is only
                    // allowed with tracking off or during a manual set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Formularios is the only collection whose items get HandleCascadeDelete
                    // attached. The handlers move with the collection, so deleting this document
                    // still cascades to the forms in the new collection and no longer to those in
                    // the old one.
                    if (_formularios != null)
                    {
                        _formularios.CollectionChanged -= FixupFormularios;
                        foreach (DocumentoFormulario item in _formularios)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _formularios = value;
                    if (_formularios != null)
                    {
                        _formularios.CollectionChanged += FixupFormularios;
                        foreach (DocumentoFormulario item in _formularios)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Formularios");
                }
            }
        }
        private TrackableCollection<DocumentoFormulario> _formularios;

        [DataMember]
        public Impuesto ImpuestoIVA
        {
            get { return _impuestoIVA; }
            set
            {
                // The same reference-setter pattern as Empresa. Here FixupImpuestoIVA also clears
                // IDImpuestoIVA when the reference is set to null.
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

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // The same pattern as Empresa, but Moneda is optional: setting it to null also
                // sets IDMoneda to null.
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

        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                // The same pattern as Moneda, with IDPOS as the optional key.
                if (!ReferenceEquals(_pOS, value))
                {
                    POS previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _pOS;
                    _pOS = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;

        /// <summary>
        /// The inverse side of ProximaHoja: the documents whose next page is this one. Together
        /// they form a chain of pages.
        /// </summary>
        [DataMember]
        public TrackableCollection<Documento> HojasAnteriores
        {
            get
            {
                if (_hojasAnteriores == null)
                {
                    _hojasAnteriores = new TrackableCollection<Documento>();
                    _hojasAnteriores.CollectionChanged += FixupHojasAnteriores;
                }
                return _hojasAnteriores;
            }
            set
            {
                // The same replace rules as Formularios, except that these items get no
                // cascade-delete handler, so deleting this document does not delete earlier pages.
                if (!ReferenceEquals(_hojasAnteriores, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_hojasAnteriores != null)
                    {
                        _hojasAnteriores.CollectionChanged -= FixupHojasAnteriores;
                    }
                    _hojasAnteriores = value;
                    if (_hojasAnteriores != null)
                    {
                        _hojasAnteriores.CollectionChanged += FixupHojasAnteriores;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("HojasAnteriores");
                }
            }
        }
        private TrackableCollection<Documento> _hojasAnteriores;

        [DataMember]
        public Documento ProximaHoja
        {
            get { return _proximaHoja; }
            set
            {
                // Setting the next page goes through FixupProximaHoja, which moves this document
                // from the old page's HojasAnteriores into the new page's HojasAnteriores.
                if (!ReferenceEquals(_proximaHoja, value))
                {
                    Documento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _proximaHoja;
                    _proximaHoja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProximaHoja(previousValue);
                        OnNavigationPropertyChanged("ProximaHoja");
                    }
                }
            }
        }
        private Documento _proximaHoja;

        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // FixupSucursal only copies the key and records the original value. It does not
                // add this document to any collection on Sucursal.
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        [DataMember]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                // The same pattern as Empresa. A null TipoDocumento leaves IDTipoDocumento
                // unchanged.
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    TipoDocumento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tipoDocumento;
                    _tipoDocumento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumento(previousValue);
                        OnNavigationPropertyChanged("TipoDocumento");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumento;

        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosCaja
        {
            // Created on first read, like Formularios. The handler sets each MovimientoCaja's
            // Documento to this document.
            get
            {
                if (_movimientosCaja == null)
                {
                    _movimientosCaja = new TrackableCollection<MovimientoCaja>();
                    _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                }
                return _movimientosCaja;
            }
            set
            {
                if (!ReferenceEquals(_movimientosCaja, value))
                {
                    // Whole-collection replacement is only allowed with tracking off or during a
                    // manual set. Items in the new collection are not fixed up.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged -= FixupMovimientosCaja;
                    }
                    _movimientosCaja = value;
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MovimientosCaja");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientosCaja;

        [DataMember]
        public TrackableCollection<MovimientoStock> MovimientosStock
        {
            // Created on first read. FixupMovimientosStock keeps each item's Documento pointing
            // here.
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MovimientosStock");
                }
            }
        }
        private TrackableCollection<MovimientoStock> _movimientosStock;

        [DataMember]
        public TrackableCollection<ReimpresionDocumento> ReimpresionesDocumentos
        {
            // Created on first read. EsReimpresion reads this collection, so calling it also
            // creates the collection.
            get
            {
                if (_reimpresionesDocumentos == null)
                {
                    _reimpresionesDocumentos = new TrackableCollection<ReimpresionDocumento>();
                    _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                }
                return _reimpresionesDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_reimpresionesDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reimpresionesDocumentos != null)
                    {
                        _reimpresionesDocumentos.CollectionChanged -= FixupReimpresionesDocumentos;
                    }
                    _reimpresionesDocumentos = value;
                    if (_reimpresionesDocumentos != null)
                    {
                        _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ReimpresionesDocumentos");
                }
            }
        }
        private TrackableCollection<ReimpresionDocumento> _reimpresionesDocumentos;

        [DataMember]
        public TrackableCollection<ReciboDocumentoPago> PagoEnRecibos
        {
            // Created on first read. For these items the back-reference is DocumentoPago rather
            // than Documento.
            get
            {
                if (_pagoEnRecibos == null)
                {
                    _pagoEnRecibos = new TrackableCollection<ReciboDocumentoPago>();
                    _pagoEnRecibos.CollectionChanged += FixupPagoEnRecibos;
                }
                return _pagoEnRecibos;
            }
            set
            {
                if (!ReferenceEquals(_pagoEnRecibos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pagoEnRecibos != null)
                    {
                        _pagoEnRecibos.CollectionChanged -= FixupPagoEnRecibos;
                    }
                    _pagoEnRecibos = value;
                    if (_pagoEnRecibos != null)
                    {
                        _pagoEnRecibos.CollectionChanged += FixupPagoEnRecibos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PagoEnRecibos");
                }
            }
        }
        private TrackableCollection<ReciboDocumentoPago> _pagoEnRecibos;

        [DataMember]
        public CFEData CFEData
        {
            get { return _cFEData; }
            set
            {
                // A one-to-one child. FixupCFEData also moves the cascade-delete handler and may
                // delete a replaced CFEData that was already stored.
                if (!ReferenceEquals(_cFEData, value))
                {
                    CFEData previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _cFEData;
                    _cFEData = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCFEData(previousValue);
                        OnNavigationPropertyChanged("CFEData");
                    }
                }
            }
        }
        private CFEData _cFEData;

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A document in the Added state stays Added, so it is still inserted, and a Deleted one
        /// stays Deleted. Any other state becomes Modified before listeners are told.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Raises the event only. Navigation changes are reflected in the state through the
        /// foreign-key setters the fixups call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. Both paths share the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The first read creates a tracker and subscribes HandleObjectStateChanging. Assigning a
        /// tracker moves that subscription from the old tracker to the new one, and after a null
        /// assignment the next read creates a fresh tracker.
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
        /// When this document moves to Deleted, all of its navigation properties are cleared. That
        /// detaches it from its parents' collections and empties its child collections through the
        /// fixup handlers.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Another entity attaches this handler to its own tracker. When that entity moves to
        /// Deleted, this document marks itself deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// While true, foreign-key setters keep their references and most fixups return at once.
        /// FixupCFEData still moves the cascade handler first.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before any member is assigned, so every setter called during deserialization sees
        /// IsDeserializing true.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is always on after deserialization, so a received object records changes
            // without a StartTracking call.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each step goes through a setter or the collection getter. Inverse sides are therefore
        /// detached by the normal fixups, and collections that were never read get created just to
        /// be cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Empresa = null;
            Formularios.Clear();
            ImpuestoIVA = null;
            Moneda = null;
            POS = null;
            HojasAnteriores.Clear();
            ProximaHoja = null;
            Sucursal = null;
            TipoDocumento = null;
            MovimientosCaja.Clear();
            MovimientosStock.Clear();
            ReimpresionesDocumentos.Clear();
            PagoEnRecibos.Clear();
            CFEData = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Steps: detach from the previous Empresa, attach to the new one and copy its key, then
        /// update the original values. Empresa is required, so a null reference leaves IDEmpresa as
        /// it is.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep each side from adding or removing twice when the two sides
            // call into each other.
            if (previousValue != null && previousValue.Documentos.Contains(this))
            {
                previousValue.Documentos.Remove(this);
            }

            if (Empresa != null)
            {
                if (!Empresa.Documentos.Contains(this))
                {
                    Empresa.Documentos.Add(this);
                }

                IDEmpresa = Empresa.IDEmpresa;
            }
            // Reverting is detected by reference. Example: Empresa goes from A to B, which records
            // A. Setting it back to A finds A recorded, equal to the current value, and removes
            // the entry, so the reference no longer counts as changed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == (object)Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A newly attached Empresa starts tracking too, so changes made through it are
                // recorded.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// When skipKeys is true and the reference becomes null, IDImpuestoIVA keeps its value.
        /// Calls in this class pass no argument, so the key is cleared.
        /// </summary>
        private void FixupImpuestoIVA(Impuesto previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Documentos.Contains(this))
            {
                previousValue.Documentos.Remove(this);
            }

            if (ImpuestoIVA != null)
            {
                if (!ImpuestoIVA.Documentos.Contains(this))
                {
                    ImpuestoIVA.Documentos.Add(this);
                }

                IDImpuestoIVA = ImpuestoIVA.IDImpuesto;
            }
            else if (!skipKeys)
            {
                IDImpuestoIVA = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIVA")
                    && (ChangeTracker.OriginalValues["ImpuestoIVA"] == (object)ImpuestoIVA))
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
        /// The same steps as FixupImpuestoIVA, applied to Moneda, its Documentos collection and
        /// IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Documentos.Contains(this))
            {
                previousValue.Documentos.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.Documentos.Contains(this))
                {
                    Moneda.Documentos.Add(this);
                }

                IDMoneda = Moneda.IDMoneda;
            }
            else if (!skipKeys)
            {
                IDMoneda = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == (object)Moneda))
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
        /// The same steps as FixupImpuestoIVA, applied to POS, its Documentos collection and IDPOS.
        /// </summary>
        private void FixupPOS(POS previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Documentos.Contains(this))
            {
                previousValue.Documentos.Remove(this);
            }

            if (POS != null)
            {
                if (!POS.Documentos.Contains(this))
                {
                    POS.Documentos.Add(this);
                }

                IDPOS = POS.IDPOS;
            }
            else if (!skipKeys)
            {
                IDPOS = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS")
                    && (ChangeTracker.OriginalValues["POS"] == (object)POS))
                {
                    ChangeTracker.OriginalValues.Remove("POS");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                }
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled)
                {
                    POS.StartTracking();
                }
            }
        }

        /// <summary>
        /// Works on a relationship within the same type. Adding this document to the new page's
        /// HojasAnteriores runs that page's FixupHojasAnteriores, which assigns item.ProximaHoja =
        /// this. That reference is already set, so the setter returns at its ReferenceEquals check
        /// and the two calls do not loop.
        /// </summary>
        private void FixupProximaHoja(Documento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.HojasAnteriores.Contains(this))
            {
                previousValue.HojasAnteriores.Remove(this);
            }

            if (ProximaHoja != null)
            {
                if (!ProximaHoja.HojasAnteriores.Contains(this))
                {
                    ProximaHoja.HojasAnteriores.Add(this);
                }

                // Copies the key the next page has at this moment. For a page not yet given an ID
                // the value is 0.
                IDProximaHoja = ProximaHoja.IDDocumento;
            }
            else if (!skipKeys)
            {
                IDProximaHoja = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProximaHoja")
                    && (ChangeTracker.OriginalValues["ProximaHoja"] == (object)ProximaHoja))
                {
                    ChangeTracker.OriginalValues.Remove("ProximaHoja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProximaHoja", previousValue);
                }
                if (ProximaHoja != null && !ProximaHoja.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProximaHoja.StartTracking();
                }
            }
        }

        /// <summary>
        /// Unlike the other reference fixups, it keeps no inverse collection on Sucursal. A null
        /// Sucursal leaves IDSucursal as it is.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == (object)Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        /// <summary>
        /// The same steps as FixupEmpresa, using TipoDocumento.Documentos and IDTipoDocumento. A
        /// null reference keeps the key.
        /// </summary>
        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Documentos.Contains(this))
            {
                previousValue.Documentos.Remove(this);
            }

            if (TipoDocumento != null)
            {
                if (!TipoDocumento.Documentos.Contains(this))
                {
                    TipoDocumento.Documentos.Add(this);
                }

                IDTipoDocumento = TipoDocumento.IDTipoDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento")
                    && (ChangeTracker.OriginalValues["TipoDocumento"] == (object)TipoDocumento))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumento", previousValue);
                }
                if (TipoDocumento != null && !TipoDocumento.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumento.StartTracking();
                }
            }
        }

        /// <summary>
        /// The cascade handler moves before the deserializing check, so even a deserialized
        /// document deletes its CFEData when it is deleted itself.
        /// </summary>
        private void FixupCFEData(CFEData previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (CFEData != null)
            {
                ChangeTracker.ObjectStateChanging += CFEData.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            // The old child is detached only if it still points here, so it is not taken from a
            // document that has already claimed it.
            if (previousValue != null && ReferenceEquals(previousValue.Documento, this))
            {
                previousValue.Documento = null;
            }

            if (CFEData != null)
            {
                CFEData.Documento = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CFEData")
                    && (ChangeTracker.OriginalValues["CFEData"] == (object)CFEData))
                {
                    ChangeTracker.OriginalValues.Remove("CFEData");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CFEData", previousValue);
                    // A replaced CFEData that was already stored is marked deleted, while one
                    // still in the Added state is just dropped. When the change restores the
                    // original CFEData, nothing is deleted.
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (CFEData != null && !CFEData.ChangeTracker.ChangeTrackingEnabled)
                {
                    CFEData.StartTracking();
                }
            }
        }

        /// <summary>
        /// New items get their back-reference and the cascade handler. When tracking is on they
        /// also start tracking and their addition is recorded. Removed items reverse each step.
        /// </summary>
        private void FixupFormularios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DocumentoFormulario item in e.NewItems)
                {
                    item.Documento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Formularios", item);
                    }
                    // The cascade handler is attached whether or not tracking is on, so deleting
                    // the document also deletes its forms.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (DocumentoFormulario item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item that has
                    // already moved to another document keeps its new owner.
                    if (ReferenceEquals(item.Documento, this))
                    {
                        item.Documento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Formularios", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Handles the collection side of the page chain. Setting item.ProximaHoja runs that item's
        /// FixupProximaHoja, whose Contains check stops a second add to this collection.
        /// </summary>
        private void FixupHojasAnteriores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    item.ProximaHoja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HojasAnteriores", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Documento item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProximaHoja, this))
                    {
                        item.ProximaHoja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HojasAnteriores", item);
                    }
                }
            }
        }

        /// <summary>
        /// The same add and remove steps as FixupFormularios, without cascade delete: deleting the
        /// document only clears these items' Documento through ClearNavigationProperties.
        /// </summary>
        private void FixupMovimientosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.Documento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosCaja", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Documento, this))
                    {
                        item.Documento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
        }

        /// <summary>
        /// The same steps as FixupMovimientosCaja, for MovimientoStock items and the
        /// MovimientosStock collection.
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
                    item.Documento = this;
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
                    if (ReferenceEquals(item.Documento, this))
                    {
                        item.Documento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
                    }
                }
            }
        }

        /// <summary>
        /// The same steps as FixupMovimientosCaja, for ReimpresionDocumento items. The count of
        /// these items drives EsReimpresion.
        /// </summary>
        private void FixupReimpresionesDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReimpresionDocumento item in e.NewItems)
                {
                    item.Documento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReimpresionesDocumentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReimpresionDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.Documento, this))
                    {
                        item.Documento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReimpresionesDocumentos", item);
                    }
                }
            }
        }

        /// <summary>
        /// The same steps as FixupMovimientosCaja, except that the back-reference on each item is
        /// DocumentoPago.
        /// </summary>
        private void FixupPagoEnRecibos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboDocumentoPago item in e.NewItems)
                {
                    item.DocumentoPago = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PagoEnRecibos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboDocumentoPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.DocumentoPago, this))
                    {
                        item.DocumentoPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PagoEnRecibos", item);
                    }
                }
            }
        }

        #endregion
    
        #region Constructores, Inicializadores y Validaciones.
        /// <summary>
        /// DataContractSerializer does not run constructors, so deserialized documents keep their
        /// serialized number and do not move the counter.
        /// </summary>
        public Documento()
        {
            // Increments the shared counter and uses the new value as a provisional number.
            // Example: the third document built in a process gets NumeroInterno 3, so
            // SerieYNroInterno reads "TEMP-3".
            NumeroInterno = NumeradorDocumento = NumeradorDocumento + 1;

            SerieInterna = SERIE_INTERNA_TEMPORAL;
            // These assignments go through tracked setters, so the change tracker is already
            // created when the constructor returns.
            VersionApp = ApplicationHelper.GetApplicationClickOnceVersion();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first one to fail throws
        /// InvalidPropertyValueException naming that property. For example, with no Empresa,
        /// Sucursal is never checked. Subclasses may override to add checks.
        /// </summary>
        public virtual void Validate()
        {
            if (!IDsHelper.ReferenceNulleableID<Documento, Empresa>(this, x => x.Empresa).HasValue)
                throw new InvalidPropertyValueException(this, "Empresa");
            if (!IDsHelper.ReferenceNulleableID<Documento, Sucursal>(this, x => x.Sucursal).HasValue)
                throw new InvalidPropertyValueException(this, "Sucursal");
            if (SerieInterna == null)
                throw new InvalidPropertyValueException(this, "SerieInterna");
            // DateTime.MinValue is the default for a DateTime never assigned, so this rejects a
            // document whose date was not set.
            if (FechaDocumento == DateTime.MinValue)
                throw new InvalidPropertyValueException(this, "FechaDocumento");
            if (!IDsHelper.ReferenceNulleableID<Documento, TipoDocumento>(this, x => x.TipoDocumento).HasValue)
                throw new InvalidPropertyValueException(this, "TipoDocumento");
        }
        #endregion
        #region Clave unica
        /// <summary>
        /// Returns null, not an empty list, when no unique constraint is declared, so callers must
        /// handle null. Subclasses may override to supply constraints.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Once the key is positive it becomes the hash. In C#'s default unchecked context the cast
        /// keeps only the low 32 bits, so ID 4294967297 hashes to 1. The hash changes when ID goes
        /// from 0 to a positive value.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual. Objects it treats as equal must also have the same
        /// hash code.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        #region Helpers
        /// <summary>
        /// Joins the series and number through GetSerieYNumero. With the constructor's defaults
        /// this gives values such as "TEMP-3".
        /// </summary>
        public string SerieYNroInterno
        {
            get { return GetSerieYNumero(SerieInterna, NumeroInterno); }
        }

        /// <summary>
        /// Puts the type's name before the series and number when TipoDocumento is loaded. Example:
        /// type Nombre "X", series "A" and number 15 give "X A-15", and with no type it is just
        /// "A-15".
        /// </summary>
        public string Nombre
        {
            get
            {
                if (this.TipoDocumento == null)
                    return SerieYNroInterno;
                else
                    return this.TipoDocumento.Nombre + " " + SerieYNroInterno;
            }
        }

        public override string ToString()
        {
            return this.Nombre;
        }

        
        /// <summary>
        /// Cantidad de lineas de detalle del documento.
        /// </summary>
        public virtual int CantLineas 
        {
            // Every subclass whose line count is read must override this property; reading the
            // base version always throws.
            get
            {
                throw new ErrorDeProgramacionException("La clase documento es abstracta, se debe declarar la propiedad CantLineas en la clase: " + this.GetType().Name);
            }
        }

        /// <summary>
        /// True when the document has at least one reprint record. Reading it creates the
        /// collection if it does not exist yet.
        /// </summary>
        public bool EsReimpresion
        {
            get { return ReimpresionesDocumentos.Any(); }
        }
        #endregion

        #region Otros Helpers de negocio
        /// <summary>
        /// Examples: ("A", 15) gives "A-15", (null, 15) or ("", 15) gives "15", and ("A", null)
        /// gives "A-". The hyphen is kept even when there is no number.
        /// </summary>
        public static string GetSerieYNumero(string serie, long? numero)
        {
            var sNumero = numero.HasValue ? numero.Value.ToString() : "";

            return string.IsNullOrEmpty(serie) ?
                      sNumero
                    : string.Format("{0}-{1}", serie, sNumero);
        }
        #endregion

    }
}
