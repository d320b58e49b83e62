/*
 * Models a user as a self-tracking entity that records its own edits and keeps its links to
 * related entities consistent in both directions. Each scalar setter stores the previous value in
 * ChangeTracker, writes the field and raises PropertyChanged; that also moves an Unchanged user to
 * Modified. Each navigation collection is created on first read and wired to a Fixup handler. On
 * every add or remove, that handler points the related entity back at this user, extends tracking
 * to it and records the addition or removal. While deserializing, IsDeserializing suppresses all
 * Fixup work and tracking switches on at the end; moving the tracker to Deleted clears every
 * relation. Validation, a uniqueness rule on NombreUsuario, key-based hashing and decimal views of
 * the two discount fields complete the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Specialized;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using Brilania.PromocionesCommons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// The KnownType attributes list the related entity types that can travel inside this user's
    /// navigation properties, so the DataContractSerializer can read and write them.
    /// DataContract(IsReference = true) makes the serializer keep object identity. That lets the
    /// two-way links built by the Fixup methods serialize as shared references instead of looping,
    /// for example an invoice whose Cajero is this user while it also sits in FacturasCajero.
    /// </summary>
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(PermisoSeguridad))]
    [KnownType(typeof(RemitoLinea))]
    [KnownType(typeof(RestriccionAccesoUsuario))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(NotificacionAccion))]
    [KnownType(typeof(ListaPrecioUsrsAut))]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(CuponesConciliacion))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(AdelantoSueldo))]
    [KnownType(typeof(AsuntoCliente))]
    [KnownType(typeof(AsuntoClienteEvento))]
    [KnownType(typeof(Empleado))]
    [KnownType(typeof(EncuestaResultado))]
    [KnownType(typeof(EntradaSalida))]
    [KnownType(typeof(GadgetUsuario))]
    [KnownType(typeof(GadgetWindowUsuario))]
    [KnownType(typeof(Notificacion))]
    [KnownType(typeof(ObjetivoUsuario))]
    [KnownType(typeof(ReporteLayout))]
    [KnownType(typeof(SucursalDatos))]
    [KnownType(typeof(Surtido))]
    [KnownType(typeof(TipoMovimientoCaja))]
    [KnownType(typeof(UsuarioMinutiae))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(Encuesta))]
    [KnownType(typeof(Autorizacion))]
    public class Usuario : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IUsuario, IInvoiceSeller
    {

        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the same backing field as IDUsuario, under a generic name. A value
        /// assigned through the empty private setter, including one read back by the serializer, is
        /// discarded; the key changes only through IDUsuario. GetHashCode reads the key through
        /// this property.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDUsuario; }
            private set { }
        }

        /// <summary>
        /// Returns the key property's name without needing an instance. IDPropertyName returns the
        /// same text from an instance, so the two must change together if the key property is
        /// renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDUsuario";
            }
        }

        /// <summary>
        /// Instance counterpart of StaticIDPropertyName. The empty private setter discards any
        /// assigned value, so the reported name stays fixed at IDUsuario.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDUsuario"; }
            private set { }
        }
    
        /// <summary>
        /// StaticHasOnePropertyID and HasOnePropertyID both report true: the key is the single
        /// property IDUsuario, not a composite of several properties.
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
            get { return true; }
            private set { }
        }

    
        /// <summary>
        /// Primary key. Unlike the other scalar setters, it records no original value; instead it
        /// refuses changes while tracking is on, unless the entity is still Added. Example: a user
        /// loaded with key 7 and tracking enabled is Unchanged, so assigning 8 throws
        /// InvalidOperationException. A user marked Added can be given 8 freely, and so can any
        /// user before tracking starts.
        /// </summary>
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                // Assigning the key the user already has is a no-op and never throws, even on a
                // tracked entity.
                if (_iDUsuario != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUsuario' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Reaching this line means tracking is off or the entity is Added.
                    // OnPropertyChanged then still moves a user that is neither Added nor Deleted
                    // to Modified.
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }
        private long _iDUsuario;
    
        /// <summary>
        /// Login name. ToString returns it, and GetUniqueKeyProperties declares it as the unique
        /// column. Like every scalar setter here, a changed value runs in this order:
        /// RecordOriginalValue with the old value, then the assignment, then OnPropertyChanged.
        /// That order lets the tracker keep the value that existed before the edit.
        /// </summary>
        [DataMember]
        public string NombreUsuario
        {
            get { return _nombreUsuario; }
            set
            {
                // Strings compare by value here, so assigning equal text, even as a different
                // string instance, records nothing and leaves the state alone.
                if (_nombreUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreUsuario", _nombreUsuario);
                    _nombreUsuario = value;
                    OnPropertyChanged("NombreUsuario");
                }
            }
        }
        private string _nombreUsuario;
    
        /// <summary>
        /// Held as a string. Validate trims it and requires it to be non-empty. It follows the same
        /// record, assign, notify sequence as NombreUsuario.
        /// </summary>
        [DataMember]
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    ChangeTracker.RecordOriginalValue("Password", _password);
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private string _password;
    
        /// <summary>
        /// Foreign key of the Foto navigation property, kept in step with Foto from both sides.
        /// Setting a key that differs from the loaded Foto's IDImagen drops the Foto reference, so
        /// object and key never disagree. Example: Foto has IDImagen 5 and IDFoto is set to 9, so
        /// Foto becomes null. Setting IDFoto to 5 instead leaves Foto in place.
        /// </summary>
        [DataMember]
        public Nullable<long> IDFoto
        {
            get { return _iDFoto; }
            set
            {
                if (_iDFoto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFoto", _iDFoto);
                    // While the serializer is filling the object, Foto may not be assigned yet.
                    // The consistency check is therefore skipped and the incoming key is stored as
                    // is.
                    if (!IsDeserializing)
                    {
                        if (Foto != null && Foto.IDImagen != value)
                        {
                            // Clearing Foto runs FixupFoto, which assigns IDFoto = null because
                            // skipKeys is false, and so re-enters this setter. That nested call
                            // stores null; control then returns here, and the following assignment
                            // stores the value the caller passed, so the final key is the
                            // requested one.
                            Foto = null;
                        }
                    }
                    _iDFoto = value;
                    OnPropertyChanged("IDFoto");
                }
            }
        }
        private Nullable<long> _iDFoto;
    
        /// <summary>
        /// Stored as a double. TopeDescuentoLineaFacturaDecimal reads and writes this same field as
        /// decimal. The constructor sets it to zero.
        /// </summary>
        [DataMember]
        public double TopeDescuentoLineaFactura
        {
            get { return _topeDescuentoLineaFactura; }
            set
            {
                // Doubles compare with !=, and NaN is never equal to itself. Assigning NaN while
                // the field already holds NaN still counts as a change and records an original
                // value.
                if (_topeDescuentoLineaFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("TopeDescuentoLineaFactura", _topeDescuentoLineaFactura);
                    _topeDescuentoLineaFactura = value;
                    OnPropertyChanged("TopeDescuentoLineaFactura");
                }
            }
        }
        private double _topeDescuentoLineaFactura;
    
        /// <summary>
        /// Second double field, with its own decimal view TopeDescuentoTotalFacturaDecimal; it
        /// takes the same change-recording path as the line-level field above.
        /// </summary>
        [DataMember]
        public double TopeDescuentoTotalFactura
        {
            get { return _topeDescuentoTotalFactura; }
            set
            {
                if (_topeDescuentoTotalFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("TopeDescuentoTotalFactura", _topeDescuentoTotalFactura);
                    _topeDescuentoTotalFactura = value;
                    OnPropertyChanged("TopeDescuentoTotalFactura");
                }
            }
        }
        private double _topeDescuentoTotalFactura;
    
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are plain tracked
        /// values, and nothing in this class assigns them. The creation pair is non-nullable; the
        /// modification pair is nullable.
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
        /// DateTime equality compares ticks only. Two values with the same ticks but a different
        /// Kind are equal, so that assignment records no change.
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
        /// Lifted != on Nullable&lt;long&gt;: null compared with null is equal, so clearing an
        /// already-null value records nothing, while going between null and a number counts as a
        /// change.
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
        /// Going between null and a date, in either direction, counts as a change; two dates
        /// compare by ticks, as with FechaCreacion.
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
        /// Dato1, Dato2 and Dato3 are nullable doubles and Dato4 to Dato6 are strings. This class
        /// gives them no meaning beyond tracking, serialization and change notification.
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
        /// String fields compare by value, so null and the empty string are different values here;
        /// switching between them records an original value and raises PropertyChanged.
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
        /// Byte arrays compare by reference with !=. Assigning a new array with identical bytes
        /// still records the old array as the original value and raises PropertyChanged; only the
        /// same array instance counts as unchanged.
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
        /// A tracked boolean like any other scalar. Setting it moves a loaded user to Modified
        /// through OnPropertyChanged; it does not set the tracker to Deleted, so it does not reach
        /// HandleObjectStateChanging or clear navigation properties.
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
    
        /// <summary>
        /// Trimmed by Validate but, unlike NombreUsuario and Password, not required to be
        /// non-empty.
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The getter creates an empty TrackableCollection on first read and attaches
        /// FixupAdelantosSueldo, so reading never returns null and every later Add or Remove runs
        /// the handler. The setter swaps the whole collection and moves the handler from the old
        /// one to the new one. It refuses the swap while tracking is on, unless the tracker is in
        /// ManualPropertySet mode; in that mode no PropertyChanged is raised.
        /// </summary>
        [DataMember]
        public TrackableCollection<AdelantoSueldo> AdelantosSueldo
        {
            get
            {
                // The handler is attached at creation, before any item can be added, so no
                // addition slips past it.
                if (_adelantosSueldo == null)
                {
                    _adelantosSueldo = new TrackableCollection<AdelantoSueldo>();
                    _adelantosSueldo.CollectionChanged += FixupAdelantosSueldo;
                }
                return _adelantosSueldo;
            }
            set
            {
                // Reassigning the instance already held is ignored, so the handler is not detached
                // and reattached for nothing.
                if (!ReferenceEquals(_adelantosSueldo, value))
                {
                    // With tracking on, the collection must be edited in place so each change
                    // passes through the handler and gets recorded; a swap would bypass that.
                    // ManualPropertySet lifts the rule.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_adelantosSueldo != null)
                    {
                        // Detaching first stops the replaced collection from writing
                        // back-references into this user through later edits.
                        _adelantosSueldo.CollectionChanged -= FixupAdelantosSueldo;
                    }
                    _adelantosSueldo = value;
                    if (_adelantosSueldo != null)
                    {
                        _adelantosSueldo.CollectionChanged += FixupAdelantosSueldo;
                    }
                    // Items already inside the new collection get no back-reference or recording
                    // here; the handler only sees changes made after the assignment.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AdelantosSueldo");
                }
            }
        }
        private TrackableCollection<AdelantoSueldo> _adelantosSueldo;
    
        /// <summary>
        /// Same lazy-create and swap pattern. FixupArqueosCaja points each ArqueoCaja back through
        /// its Usuario property. Arqueo_Caja further down holds the same type linked through
        /// UsuarioAuditoria, so one ArqueoCaja can sit in both collections through different
        /// references.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoCaja> ArqueosCaja
        {
            get
            {
                if (_arqueosCaja == null)
                {
                    _arqueosCaja = new TrackableCollection<ArqueoCaja>();
                    _arqueosCaja.CollectionChanged += FixupArqueosCaja;
                }
                return _arqueosCaja;
            }
            set
            {
                if (!ReferenceEquals(_arqueosCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_arqueosCaja != null)
                    {
                        _arqueosCaja.CollectionChanged -= FixupArqueosCaja;
                    }
                    _arqueosCaja = value;
                    if (_arqueosCaja != null)
                    {
                        _arqueosCaja.CollectionChanged += FixupArqueosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ArqueosCaja");
                }
            }
        }
        private TrackableCollection<ArqueoCaja> _arqueosCaja;
    
        /// <summary>
        /// Same pattern, but FixupAsuntosCliente writes the back-reference
        /// AsuntoCliente.UsuarioResponsable instead of a property named Usuario.
        /// </summary>
        [DataMember]
        public TrackableCollection<AsuntoCliente> AsuntosCliente
        {
            get
            {
                if (_asuntosCliente == null)
                {
                    _asuntosCliente = new TrackableCollection<AsuntoCliente>();
                    _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                }
                return _asuntosCliente;
            }
            set
            {
                if (!ReferenceEquals(_asuntosCliente, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged -= FixupAsuntosCliente;
                    }
                    _asuntosCliente = value;
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged += FixupAsuntosCliente;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AsuntosCliente");
                }
            }
        }
        private TrackableCollection<AsuntoCliente> _asuntosCliente;
    
        /// <summary>
        /// AsuntoClienteEvento items linked back through their Usuario property; the standard
        /// lazy-create and swap pattern otherwise.
        /// </summary>
        [DataMember]
        public TrackableCollection<AsuntoClienteEvento> AsuntosClienteEventos
        {
            get
            {
                if (_asuntosClienteEventos == null)
                {
                    _asuntosClienteEventos = new TrackableCollection<AsuntoClienteEvento>();
                    _asuntosClienteEventos.CollectionChanged += FixupAsuntosClienteEventos;
                }
                return _asuntosClienteEventos;
            }
            set
            {
                if (!ReferenceEquals(_asuntosClienteEventos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_asuntosClienteEventos != null)
                    {
                        _asuntosClienteEventos.CollectionChanged -= FixupAsuntosClienteEventos;
                    }
                    _asuntosClienteEventos = value;
                    if (_asuntosClienteEventos != null)
                    {
                        _asuntosClienteEventos.CollectionChanged += FixupAsuntosClienteEventos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AsuntosClienteEventos");
                }
            }
        }
        private TrackableCollection<AsuntoClienteEvento> _asuntosClienteEventos;
    
        /// <summary>
        /// Single reference, one-to-one with Empleado.User. The setter captures the previous value
        /// before overwriting, because FixupEmpleado needs it to unlink the old employee. In
        /// ManualPropertySet mode the previous value is taken as null and neither the Fixup nor the
        /// notification runs, so only the field changes.
        /// </summary>
        [DataMember]
        public Empleado Empleado
        {
            get
            {
                return _empleado;
            }
            set
            {
                if (!ReferenceEquals(_empleado, value))
                {
                	// The previous value must be read before the next line; afterwards _empleado
                	// already holds the new employee.
                	var previousValue = ChangeTracker.ManualPropertySet ? null : _empleado;
                    _empleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpleado(previousValue);
                        OnNavigationPropertyChanged("Empleado");
                    }
                }
            }
        }
        private Empleado _empleado;
    
        /// <summary>
        /// EncuestaResultado items linked back through Usuario. These are separate from Encuestas,
        /// which is many-to-many and handled without a single back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<EncuestaResultado> ResultadosEncuesta
        {
            get
            {
                if (_resultadosEncuesta == null)
                {
                    _resultadosEncuesta = new TrackableCollection<EncuestaResultado>();
                    _resultadosEncuesta.CollectionChanged += FixupResultadosEncuesta;
                }
                return _resultadosEncuesta;
            }
            set
            {
                if (!ReferenceEquals(_resultadosEncuesta, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_resultadosEncuesta != null)
                    {
                        _resultadosEncuesta.CollectionChanged -= FixupResultadosEncuesta;
                    }
                    _resultadosEncuesta = value;
                    if (_resultadosEncuesta != null)
                    {
                        _resultadosEncuesta.CollectionChanged += FixupResultadosEncuesta;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ResultadosEncuesta");
                }
            }
        }
        private TrackableCollection<EncuestaResultado> _resultadosEncuesta;
    
        /// <summary>
        /// EntradaSalida items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<EntradaSalida> EntradasSalidas
        {
            get
            {
                if (_entradasSalidas == null)
                {
                    _entradasSalidas = new TrackableCollection<EntradaSalida>();
                    _entradasSalidas.CollectionChanged += FixupEntradasSalidas;
                }
                return _entradasSalidas;
            }
            set
            {
                if (!ReferenceEquals(_entradasSalidas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entradasSalidas != null)
                    {
                        _entradasSalidas.CollectionChanged -= FixupEntradasSalidas;
                    }
                    _entradasSalidas = value;
                    if (_entradasSalidas != null)
                    {
                        _entradasSalidas.CollectionChanged += FixupEntradasSalidas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EntradasSalidas");
                }
            }
        }
        private TrackableCollection<EntradaSalida> _entradasSalidas;
    
        /// <summary>
        /// Invoices where this user is Cajero. FacturasVendedor and FacturasDescuentosAuditados
        /// also hold Factura, through Vendedor and UsuarioDtoAuditado, so one invoice can be in
        /// several of these collections at once, one per role.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> FacturasCajero
        {
            get
            {
                if (_facturasCajero == null)
                {
                    _facturasCajero = new TrackableCollection<Factura>();
                    _facturasCajero.CollectionChanged += FixupFacturasCajero;
                }
                return _facturasCajero;
            }
            set
            {
                if (!ReferenceEquals(_facturasCajero, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasCajero != null)
                    {
                        _facturasCajero.CollectionChanged -= FixupFacturasCajero;
                    }
                    _facturasCajero = value;
                    if (_facturasCajero != null)
                    {
                        _facturasCajero.CollectionChanged += FixupFacturasCajero;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasCajero");
                }
            }
        }
        private TrackableCollection<Factura> _facturasCajero;
    
        /// <summary>
        /// Invoices where this user is Vendedor; FixupFacturasVendedor writes that reference on add
        /// and clears it on remove.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> FacturasVendedor
        {
            get
            {
                if (_facturasVendedor == null)
                {
                    _facturasVendedor = new TrackableCollection<Factura>();
                    _facturasVendedor.CollectionChanged += FixupFacturasVendedor;
                }
                return _facturasVendedor;
            }
            set
            {
                if (!ReferenceEquals(_facturasVendedor, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasVendedor != null)
                    {
                        _facturasVendedor.CollectionChanged -= FixupFacturasVendedor;
                    }
                    _facturasVendedor = value;
                    if (_facturasVendedor != null)
                    {
                        _facturasVendedor.CollectionChanged += FixupFacturasVendedor;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasVendedor");
                }
            }
        }
        private TrackableCollection<Factura> _facturasVendedor;
    
        /// <summary>
        /// GadgetUsuario items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<GadgetUsuario> Gadgets
        {
            get
            {
                if (_gadgets == null)
                {
                    _gadgets = new TrackableCollection<GadgetUsuario>();
                    _gadgets.CollectionChanged += FixupGadgets;
                }
                return _gadgets;
            }
            set
            {
                if (!ReferenceEquals(_gadgets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gadgets != null)
                    {
                        _gadgets.CollectionChanged -= FixupGadgets;
                    }
                    _gadgets = value;
                    if (_gadgets != null)
                    {
                        _gadgets.CollectionChanged += FixupGadgets;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Gadgets");
                }
            }
        }
        private TrackableCollection<GadgetUsuario> _gadgets;
    
        /// <summary>
        /// GadgetWindowUsuario items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<GadgetWindowUsuario> GadgetWindows
        {
            get
            {
                if (_gadgetWindows == null)
                {
                    _gadgetWindows = new TrackableCollection<GadgetWindowUsuario>();
                    _gadgetWindows.CollectionChanged += FixupGadgetWindows;
                }
                return _gadgetWindows;
            }
            set
            {
                if (!ReferenceEquals(_gadgetWindows, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gadgetWindows != null)
                    {
                        _gadgetWindows.CollectionChanged -= FixupGadgetWindows;
                    }
                    _gadgetWindows = value;
                    if (_gadgetWindows != null)
                    {
                        _gadgetWindows.CollectionChanged += FixupGadgetWindows;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("GadgetWindows");
                }
            }
        }
        private TrackableCollection<GadgetWindowUsuario> _gadgetWindows;
    
        /// <summary>
        /// Single reference to an Imagen, with the foreign key held in IDFoto. Imagen keeps a
        /// Usuarios collection on its side, so FixupFoto moves this user between the old and new
        /// image's Usuarios and copies IDImagen into IDFoto. Manual sets skip all of that, as with
        /// Empleado.
        /// </summary>
        [DataMember]
        public Imagen Foto
        {
            get
            {
                return _foto;
            }
            set
            {
                if (!ReferenceEquals(_foto, value))
                {
                	var previousValue = ChangeTracker.ManualPropertySet ? null : _foto;
                    _foto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // skipKeys is false here, so setting Foto to null also sets IDFoto to
                        // null.
                        FixupFoto(previousValue, false);
                        OnNavigationPropertyChanged("Foto");
                    }
                }
            }
        }
        private Imagen _foto;
    
        /// <summary>
        /// One of the two collections, with PermisosSeguridad, whose items follow this user into
        /// deletion: each item's HandleCascadeDelete is subscribed to this user's
        /// ChangeTracker.ObjectStateChanging. The setter therefore also moves those subscriptions,
        /// unsubscribing the old collection's items and subscribing the new one's. The Fixup
        /// handler does not see items that are already present when a collection is assigned.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecioUsrsAut> ListasPrecioAutoriza
        {
            get
            {
                if (_listasPrecioAutoriza == null)
                {
                    _listasPrecioAutoriza = new TrackableCollection<ListaPrecioUsrsAut>();
                    _listasPrecioAutoriza.CollectionChanged += FixupListasPrecioAutoriza;
                }
                return _listasPrecioAutoriza;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecioAutoriza, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_listasPrecioAutoriza != null)
                    {
                        _listasPrecioAutoriza.CollectionChanged -= FixupListasPrecioAutoriza;
                        // Unsubscribe before the field changes, while the old items are still
                        // reachable from here.
                        foreach (var item in _listasPrecioAutoriza)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _listasPrecioAutoriza = value;
                    if (_listasPrecioAutoriza != null)
                    {
                        _listasPrecioAutoriza.CollectionChanged += FixupListasPrecioAutoriza;
                        // Items carried in by the new collection get their cascade subscription
                        // here, because FixupListasPrecioAutoriza only runs on later adds and
                        // removes.
                        foreach (var item in _listasPrecioAutoriza)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasPrecioAutoriza");
                }
            }
        }
        private TrackableCollection<ListaPrecioUsrsAut> _listasPrecioAutoriza;
    
        /// <summary>
        /// Notificacion items linked back through UsuarioAsignado rather than Usuario.
        /// </summary>
        [DataMember]
        public TrackableCollection<Notificacion> Notificaciones
        {
            get
            {
                if (_notificaciones == null)
                {
                    _notificaciones = new TrackableCollection<Notificacion>();
                    _notificaciones.CollectionChanged += FixupNotificaciones;
                }
                return _notificaciones;
            }
            set
            {
                if (!ReferenceEquals(_notificaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_notificaciones != null)
                    {
                        _notificaciones.CollectionChanged -= FixupNotificaciones;
                    }
                    _notificaciones = value;
                    if (_notificaciones != null)
                    {
                        _notificaciones.CollectionChanged += FixupNotificaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Notificaciones");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificaciones;
    
        /// <summary>
        /// NotificacionAccion items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<NotificacionAccion> AccionesNotificaciones
        {
            get
            {
                if (_accionesNotificaciones == null)
                {
                    _accionesNotificaciones = new TrackableCollection<NotificacionAccion>();
                    _accionesNotificaciones.CollectionChanged += FixupAccionesNotificaciones;
                }
                return _accionesNotificaciones;
            }
            set
            {
                if (!ReferenceEquals(_accionesNotificaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_accionesNotificaciones != null)
                    {
                        _accionesNotificaciones.CollectionChanged -= FixupAccionesNotificaciones;
                    }
                    _accionesNotificaciones = value;
                    if (_accionesNotificaciones != null)
                    {
                        _accionesNotificaciones.CollectionChanged += FixupAccionesNotificaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AccionesNotificaciones");
                }
            }
        }
        private TrackableCollection<NotificacionAccion> _accionesNotificaciones;
    
        /// <summary>
        /// ObjetivoUsuario items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<ObjetivoUsuario> Objetivos
        {
            get
            {
                if (_objetivos == null)
                {
                    _objetivos = new TrackableCollection<ObjetivoUsuario>();
                    _objetivos.CollectionChanged += FixupObjetivos;
                }
                return _objetivos;
            }
            set
            {
                if (!ReferenceEquals(_objetivos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_objetivos != null)
                    {
                        _objetivos.CollectionChanged -= FixupObjetivos;
                    }
                    _objetivos = value;
                    if (_objetivos != null)
                    {
                        _objetivos.CollectionChanged += FixupObjetivos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Objetivos");
                }
            }
        }
        private TrackableCollection<ObjetivoUsuario> _objetivos;
    
        /// <summary>
        /// Cascade-delete collection like ListasPrecioAutoriza, so the setter moves each item's
        /// HandleCascadeDelete subscription the same way. Removing an item, however, only unlinks
        /// it and records the removal; it does not mark the item deleted as ListasPrecioAutoriza
        /// does.
        /// </summary>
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged -= FixupPermisosSeguridad;
                        foreach (var item in _permisosSeguridad)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _permisosSeguridad = value;
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged += FixupPermisosSeguridad;
                        foreach (var item in _permisosSeguridad)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PermisosSeguridad");
                }
            }
        }
        private TrackableCollection<PermisoSeguridad> _permisosSeguridad;
    
        /// <summary>
        /// First of three Remito collections, each tied to a different reference on Remito; this
        /// one uses UsuarioConfirmacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosConfirmacion
        {
            get
            {
                if (_remitosConfirmacion == null)
                {
                    _remitosConfirmacion = new TrackableCollection<Remito>();
                    _remitosConfirmacion.CollectionChanged += FixupRemitosConfirmacion;
                }
                return _remitosConfirmacion;
            }
            set
            {
                if (!ReferenceEquals(_remitosConfirmacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosConfirmacion != null)
                    {
                        _remitosConfirmacion.CollectionChanged -= FixupRemitosConfirmacion;
                    }
                    _remitosConfirmacion = value;
                    if (_remitosConfirmacion != null)
                    {
                        _remitosConfirmacion.CollectionChanged += FixupRemitosConfirmacion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitosConfirmacion");
                }
            }
        }
        private TrackableCollection<Remito> _remitosConfirmacion;
    
        /// <summary>
        /// Remito items linked back through UsuarioSalida, so the same delivery note can also be in
        /// RemitosConfirmacion or RemitosRecepcionados through their own references.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosSalida
        {
            get
            {
                if (_remitosSalida == null)
                {
                    _remitosSalida = new TrackableCollection<Remito>();
                    _remitosSalida.CollectionChanged += FixupRemitosSalida;
                }
                return _remitosSalida;
            }
            set
            {
                if (!ReferenceEquals(_remitosSalida, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosSalida != null)
                    {
                        _remitosSalida.CollectionChanged -= FixupRemitosSalida;
                    }
                    _remitosSalida = value;
                    if (_remitosSalida != null)
                    {
                        _remitosSalida.CollectionChanged += FixupRemitosSalida;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitosSalida");
                }
            }
        }
        private TrackableCollection<Remito> _remitosSalida;
    
        /// <summary>
        /// Holds RemitoLinea, not Remito, even though its back-reference is also named
        /// UsuarioConfirmacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<RemitoLinea> RemitosLineas
        {
            get
            {
                if (_remitosLineas == null)
                {
                    _remitosLineas = new TrackableCollection<RemitoLinea>();
                    _remitosLineas.CollectionChanged += FixupRemitosLineas;
                }
                return _remitosLineas;
            }
            set
            {
                if (!ReferenceEquals(_remitosLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosLineas != null)
                    {
                        _remitosLineas.CollectionChanged -= FixupRemitosLineas;
                    }
                    _remitosLineas = value;
                    if (_remitosLineas != null)
                    {
                        _remitosLineas.CollectionChanged += FixupRemitosLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitosLineas");
                }
            }
        }
        private TrackableCollection<RemitoLinea> _remitosLineas;
    
        /// <summary>
        /// ReporteLayout items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReporteLayout> ReporteesLayout
        {
            get
            {
                if (_reporteesLayout == null)
                {
                    _reporteesLayout = new TrackableCollection<ReporteLayout>();
                    _reporteesLayout.CollectionChanged += FixupReporteesLayout;
                }
                return _reporteesLayout;
            }
            set
            {
                if (!ReferenceEquals(_reporteesLayout, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reporteesLayout != null)
                    {
                        _reporteesLayout.CollectionChanged -= FixupReporteesLayout;
                    }
                    _reporteesLayout = value;
                    if (_reporteesLayout != null)
                    {
                        _reporteesLayout.CollectionChanged += FixupReporteesLayout;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReporteesLayout");
                }
            }
        }
        private TrackableCollection<ReporteLayout> _reporteesLayout;
    
        /// <summary>
        /// RestriccionAccesoUsuario items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<RestriccionAccesoUsuario> RestriccionesAcceso
        {
            get
            {
                if (_restriccionesAcceso == null)
                {
                    _restriccionesAcceso = new TrackableCollection<RestriccionAccesoUsuario>();
                    _restriccionesAcceso.CollectionChanged += FixupRestriccionesAcceso;
                }
                return _restriccionesAcceso;
            }
            set
            {
                if (!ReferenceEquals(_restriccionesAcceso, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_restriccionesAcceso != null)
                    {
                        _restriccionesAcceso.CollectionChanged -= FixupRestriccionesAcceso;
                    }
                    _restriccionesAcceso = value;
                    if (_restriccionesAcceso != null)
                    {
                        _restriccionesAcceso.CollectionChanged += FixupRestriccionesAcceso;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RestriccionesAcceso");
                }
            }
        }
        private TrackableCollection<RestriccionAccesoUsuario> _restriccionesAcceso;
    
        /// <summary>
        /// SucursalDatos items linked back through UsuarioEncargado.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalDatos> DatosSucursales
        {
            get
            {
                if (_datosSucursales == null)
                {
                    _datosSucursales = new TrackableCollection<SucursalDatos>();
                    _datosSucursales.CollectionChanged += FixupDatosSucursales;
                }
                return _datosSucursales;
            }
            set
            {
                if (!ReferenceEquals(_datosSucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_datosSucursales != null)
                    {
                        _datosSucursales.CollectionChanged -= FixupDatosSucursales;
                    }
                    _datosSucursales = value;
                    if (_datosSucursales != null)
                    {
                        _datosSucursales.CollectionChanged += FixupDatosSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DatosSucursales");
                }
            }
        }
        private TrackableCollection<SucursalDatos> _datosSucursales;
    
        /// <summary>
        /// First of three Surtido collections, distinguished by which reference on Surtido points
        /// here; this one uses UsuarioAsignado.
        /// </summary>
        [DataMember]
        public TrackableCollection<Surtido> SurtidosAsignados
        {
            get
            {
                if (_surtidosAsignados == null)
                {
                    _surtidosAsignados = new TrackableCollection<Surtido>();
                    _surtidosAsignados.CollectionChanged += FixupSurtidosAsignados;
                }
                return _surtidosAsignados;
            }
            set
            {
                if (!ReferenceEquals(_surtidosAsignados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_surtidosAsignados != null)
                    {
                        _surtidosAsignados.CollectionChanged -= FixupSurtidosAsignados;
                    }
                    _surtidosAsignados = value;
                    if (_surtidosAsignados != null)
                    {
                        _surtidosAsignados.CollectionChanged += FixupSurtidosAsignados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SurtidosAsignados");
                }
            }
        }
        private TrackableCollection<Surtido> _surtidosAsignados;
    
        /// <summary>
        /// Surtido items linked back through UsuarioControlador1.
        /// </summary>
        [DataMember]
        public TrackableCollection<Surtido> SurtidosControlador1
        {
            get
            {
                if (_surtidosControlador1 == null)
                {
                    _surtidosControlador1 = new TrackableCollection<Surtido>();
                    _surtidosControlador1.CollectionChanged += FixupSurtidosControlador1;
                }
                return _surtidosControlador1;
            }
            set
            {
                if (!ReferenceEquals(_surtidosControlador1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_surtidosControlador1 != null)
                    {
                        _surtidosControlador1.CollectionChanged -= FixupSurtidosControlador1;
                    }
                    _surtidosControlador1 = value;
                    if (_surtidosControlador1 != null)
                    {
                        _surtidosControlador1.CollectionChanged += FixupSurtidosControlador1;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SurtidosControlador1");
                }
            }
        }
        private TrackableCollection<Surtido> _surtidosControlador1;
    
        /// <summary>
        /// Surtido items linked back through UsuarioControlador2. A Surtido can name this user in
        /// more than one role and then appears in each matching collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Surtido> SurtidosControlador2
        {
            get
            {
                if (_surtidosControlador2 == null)
                {
                    _surtidosControlador2 = new TrackableCollection<Surtido>();
                    _surtidosControlador2.CollectionChanged += FixupSurtidosControlador2;
                }
                return _surtidosControlador2;
            }
            set
            {
                if (!ReferenceEquals(_surtidosControlador2, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_surtidosControlador2 != null)
                    {
                        _surtidosControlador2.CollectionChanged -= FixupSurtidosControlador2;
                    }
                    _surtidosControlador2 = value;
                    if (_surtidosControlador2 != null)
                    {
                        _surtidosControlador2.CollectionChanged += FixupSurtidosControlador2;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SurtidosControlador2");
                }
            }
        }
        private TrackableCollection<Surtido> _surtidosControlador2;
    
        /// <summary>
        /// TipoMovimientoCaja items linked back through UsuarioAutoriza.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMovimientoCaja> TiposMovimientosCaja
        {
            get
            {
                if (_tiposMovimientosCaja == null)
                {
                    _tiposMovimientosCaja = new TrackableCollection<TipoMovimientoCaja>();
                    _tiposMovimientosCaja.CollectionChanged += FixupTiposMovimientosCaja;
                }
                return _tiposMovimientosCaja;
            }
            set
            {
                if (!ReferenceEquals(_tiposMovimientosCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMovimientosCaja != null)
                    {
                        _tiposMovimientosCaja.CollectionChanged -= FixupTiposMovimientosCaja;
                    }
                    _tiposMovimientosCaja = value;
                    if (_tiposMovimientosCaja != null)
                    {
                        _tiposMovimientosCaja.CollectionChanged += FixupTiposMovimientosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMovimientosCaja");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCaja> _tiposMovimientosCaja;
    
        /// <summary>
        /// UsuarioMinutiae items linked back through Usuario; standard pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<UsuarioMinutiae> Minutiaes
        {
            get
            {
                if (_minutiaes == null)
                {
                    _minutiaes = new TrackableCollection<UsuarioMinutiae>();
                    _minutiaes.CollectionChanged += FixupMinutiaes;
                }
                return _minutiaes;
            }
            set
            {
                if (!ReferenceEquals(_minutiaes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_minutiaes != null)
                    {
                        _minutiaes.CollectionChanged -= FixupMinutiaes;
                    }
                    _minutiaes = value;
                    if (_minutiaes != null)
                    {
                        _minutiaes.CollectionChanged += FixupMinutiaes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Minutiaes");
                }
            }
        }
        private TrackableCollection<UsuarioMinutiae> _minutiaes;
    
        /// <summary>
        /// Vale items linked back through UsuarioCancelacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<Vale> ValesCancelacion
        {
            get
            {
                if (_valesCancelacion == null)
                {
                    _valesCancelacion = new TrackableCollection<Vale>();
                    _valesCancelacion.CollectionChanged += FixupValesCancelacion;
                }
                return _valesCancelacion;
            }
            set
            {
                if (!ReferenceEquals(_valesCancelacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valesCancelacion != null)
                    {
                        _valesCancelacion.CollectionChanged -= FixupValesCancelacion;
                    }
                    _valesCancelacion = value;
                    if (_valesCancelacion != null)
                    {
                        _valesCancelacion.CollectionChanged += FixupValesCancelacion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValesCancelacion");
                }
            }
        }
        private TrackableCollection<Vale> _valesCancelacion;
    
        /// <summary>
        /// Many-to-many with Encuesta: instead of setting a back-reference, FixupEncuestas adds
        /// this user to, or removes it from, each survey's Usuarios collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Encuesta> Encuestas
        {
            get
            {
                if (_encuestas == null)
                {
                    _encuestas = new TrackableCollection<Encuesta>();
                    _encuestas.CollectionChanged += FixupEncuestas;
                }
                return _encuestas;
            }
            set
            {
                if (!ReferenceEquals(_encuestas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged -= FixupEncuestas;
                    }
                    _encuestas = value;
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged += FixupEncuestas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Encuestas");
                }
            }
        }
        private TrackableCollection<Encuesta> _encuestas;
    
        /// <summary>
        /// Autorizacion items linked back through UsuarioAutorizaAccion. AutorizacionesAuditadas
        /// holds the same type through UsuarioAuditoria.
        /// </summary>
        [DataMember]
        public TrackableCollection<Autorizacion> AutorizacionesAccion
        {
            get
            {
                if (_autorizacionesAccion == null)
                {
                    _autorizacionesAccion = new TrackableCollection<Autorizacion>();
                    _autorizacionesAccion.CollectionChanged += FixupAutorizacionesAccion;
                }
                return _autorizacionesAccion;
            }
            set
            {
                if (!ReferenceEquals(_autorizacionesAccion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_autorizacionesAccion != null)
                    {
                        _autorizacionesAccion.CollectionChanged -= FixupAutorizacionesAccion;
                    }
                    _autorizacionesAccion = value;
                    if (_autorizacionesAccion != null)
                    {
                        _autorizacionesAccion.CollectionChanged += FixupAutorizacionesAccion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AutorizacionesAccion");
                }
            }
        }
        private TrackableCollection<Autorizacion> _autorizacionesAccion;
    
        /// <summary>
        /// ArqueoCaja items linked back through UsuarioAuditoria, unlike ArqueosCaja, which uses
        /// Usuario. The underscore in the name is also the key string passed to the tracker.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoCaja> Arqueo_Caja
        {
            get
            {
                if (_arqueo_Caja == null)
                {
                    _arqueo_Caja = new TrackableCollection<ArqueoCaja>();
                    _arqueo_Caja.CollectionChanged += FixupArqueo_Caja;
                }
                return _arqueo_Caja;
            }
            set
            {
                if (!ReferenceEquals(_arqueo_Caja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_arqueo_Caja != null)
                    {
                        _arqueo_Caja.CollectionChanged -= FixupArqueo_Caja;
                    }
                    _arqueo_Caja = value;
                    if (_arqueo_Caja != null)
                    {
                        _arqueo_Caja.CollectionChanged += FixupArqueo_Caja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Arqueo_Caja");
                }
            }
        }
        private TrackableCollection<ArqueoCaja> _arqueo_Caja;
    
        /// <summary>
        /// Factura items linked back through UsuarioDtoAuditado; a third role beside Cajero and
        /// Vendedor.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> FacturasDescuentosAuditados
        {
            get
            {
                if (_facturasDescuentosAuditados == null)
                {
                    _facturasDescuentosAuditados = new TrackableCollection<Factura>();
                    _facturasDescuentosAuditados.CollectionChanged += FixupFacturasDescuentosAuditados;
                }
                return _facturasDescuentosAuditados;
            }
            set
            {
                if (!ReferenceEquals(_facturasDescuentosAuditados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasDescuentosAuditados != null)
                    {
                        _facturasDescuentosAuditados.CollectionChanged -= FixupFacturasDescuentosAuditados;
                    }
                    _facturasDescuentosAuditados = value;
                    if (_facturasDescuentosAuditados != null)
                    {
                        _facturasDescuentosAuditados.CollectionChanged += FixupFacturasDescuentosAuditados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasDescuentosAuditados");
                }
            }
        }
        private TrackableCollection<Factura> _facturasDescuentosAuditados;
    
        /// <summary>
        /// CuponesConciliacion items, a type sharing the property's name, linked back through
        /// UsuarioConciliacion.
        /// </summary>
        [DataMember]
        public TrackableCollection<CuponesConciliacion> CuponesConciliacion
        {
            get
            {
                if (_cuponesConciliacion == null)
                {
                    _cuponesConciliacion = new TrackableCollection<CuponesConciliacion>();
                    _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                }
                return _cuponesConciliacion;
            }
            set
            {
                if (!ReferenceEquals(_cuponesConciliacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged -= FixupCuponesConciliacion;
                    }
                    _cuponesConciliacion = value;
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CuponesConciliacion");
                }
            }
        }
        private TrackableCollection<CuponesConciliacion> _cuponesConciliacion;
    
        /// <summary>
        /// Remito items linked back through UsuarioRecepcion; the third Remito role beside
        /// confirmation and exit.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosRecepcionados
        {
            get
            {
                if (_remitosRecepcionados == null)
                {
                    _remitosRecepcionados = new TrackableCollection<Remito>();
                    _remitosRecepcionados.CollectionChanged += FixupRemitosRecepcionados;
                }
                return _remitosRecepcionados;
            }
            set
            {
                if (!ReferenceEquals(_remitosRecepcionados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitosRecepcionados != null)
                    {
                        _remitosRecepcionados.CollectionChanged -= FixupRemitosRecepcionados;
                    }
                    _remitosRecepcionados = value;
                    if (_remitosRecepcionados != null)
                    {
                        _remitosRecepcionados.CollectionChanged += FixupRemitosRecepcionados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitosRecepcionados");
                }
            }
        }
        private TrackableCollection<Remito> _remitosRecepcionados;
    
        /// <summary>
        /// Autorizacion items linked back through UsuarioAuditoria.
        /// </summary>
        [DataMember]
        public TrackableCollection<Autorizacion> AutorizacionesAuditadas
        {
            get
            {
                if (_autorizacionesAuditadas == null)
                {
                    _autorizacionesAuditadas = new TrackableCollection<Autorizacion>();
                    _autorizacionesAuditadas.CollectionChanged += FixupAutorizacionesAuditadas;
                }
                return _autorizacionesAuditadas;
            }
            set
            {
                if (!ReferenceEquals(_autorizacionesAuditadas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_autorizacionesAuditadas != null)
                    {
                        _autorizacionesAuditadas.CollectionChanged -= FixupAutorizacionesAuditadas;
                    }
                    _autorizacionesAuditadas = value;
                    if (_autorizacionesAuditadas != null)
                    {
                        _autorizacionesAuditadas.CollectionChanged += FixupAutorizacionesAuditadas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AutorizacionesAuditadas");
                }
            }
        }
        private TrackableCollection<Autorizacion> _autorizacionesAuditadas;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Called by every scalar setter after the field is written. Besides raising
        /// PropertyChanged, it promotes the entity to Modified unless it is Added or Deleted. That
        /// way a change after MarkAsDeleted cannot turn the user back into Modified, and a new user
        /// keeps its Added state. Example: editing NombreUsuario on a loaded, Unchanged user leaves
        /// it Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // ChangeTrackingEnabled is not consulted, so the state moves to Modified even before
            // tracking starts.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            } 
            // Null when nobody has subscribed through INotifyPropertyChanged.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used by the navigation setters. It only raises PropertyChanged and never touches the
        /// state; navigation changes are recorded through OriginalValues and the collection
        /// addition and removal records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation over the private _propertyChanged event, so subscribers must go
        /// through INotifyPropertyChanged. The event is not a data member, so subscriptions are not
        /// serialized with the user.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region IObjectWithChangeTracker Members
    
        /// <summary>
        /// Every setter reads this, so the tracker is created on first use and at once wired to
        /// HandleObjectStateChanging; a user whose tracker was never assigned still clears its
        /// relations on deletion. Assigning a tracker, as the serializer does for this data member,
        /// moves that subscription from the old tracker to the new one.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker keeps it from clearing this user's navigation
                // properties after it has been replaced.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Listens to this user's own tracker. When the new state is Deleted, it detaches every
        /// relation through ClearNavigationProperties, so related entities no longer point at the
        /// deleted user. Every other transition is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler that another entity's tracker can subscribe, the same way this user subscribes
        /// its ListaPrecioUsrsAut and PermisoSeguridad items. When the observed tracker moves to
        /// Deleted, this user is marked deleted as well; other states do nothing.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. Every Fixup method and
        /// the IDFoto consistency check return early while it is set. As a result, filling
        /// properties from the stream neither rewrites related objects' back-references nor records
        /// additions, removals or original values.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
	
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // OnDeserializing runs before any data member is assigned, so the flag is already up
            // when the first setter or collection change fires.
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are filled. It lowers the flag and switches tracking on, so a
        /// user received through serialization records later edits without an explicit
        /// StartTracking call.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Turned on only after the flag is cleared, so the values just read in are not
            // recorded as changes, but edits from here on are.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empties every collection and nulls both single references. Each Clear goes through the
        /// collection; its change notification reaches the matching Fixup handler for whatever
        /// items it reports as removed. Nulling Empleado and Foto goes through their setters, which
        /// skip FixupEmpleado and FixupFoto in ManualPropertySet mode.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AdelantosSueldo.Clear();
            ArqueosCaja.Clear();
            AsuntosCliente.Clear();
            AsuntosClienteEventos.Clear();
            Empleado = null;
            // Called directly because the Empleado setter only reaches FixupEmpleadoKeys when
            // tracking is on and the set is not manual. Calling it here settles the pending
            // Empleado.IDCliente entry in every case.
            FixupEmpleadoKeys();
            ResultadosEncuesta.Clear();
            EntradasSalidas.Clear();
            FacturasCajero.Clear();
            FacturasVendedor.Clear();
            Gadgets.Clear();
            GadgetWindows.Clear();
            // Goes through the Foto setter, so outside ManualPropertySet mode FixupFoto removes
            // this user from the image's Usuarios and sets IDFoto to null.
            Foto = null;
            // For items the collection reports as removed, the removal branch of
            // FixupListasPrecioAutoriza drops their cascade subscription and, with tracking on,
            // marks non-Added items deleted.
            ListasPrecioAutoriza.Clear();
            Notificaciones.Clear();
            AccionesNotificaciones.Clear();
            Objetivos.Clear();
            PermisosSeguridad.Clear();
            RemitosConfirmacion.Clear();
            RemitosSalida.Clear();
            RemitosLineas.Clear();
            ReporteesLayout.Clear();
            RestriccionesAcceso.Clear();
            DatosSucursales.Clear();
            SurtidosAsignados.Clear();
            SurtidosControlador1.Clear();
            SurtidosControlador2.Clear();
            TiposMovimientosCaja.Clear();
            Minutiaes.Clear();
            ValesCancelacion.Clear();
            Encuestas.Clear();
            AutorizacionesAccion.Clear();
            Arqueo_Caja.Clear();
            FacturasDescuentosAuditados.Clear();
            CuponesConciliacion.Clear();
            RemitosRecepcionados.Clear();
            AutorizacionesAuditadas.Clear();
        }
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Keeps the one-to-one link consistent. The previous employee is released only if it still
        /// points at this user, and the new one is pointed at this user. With tracking on, the
        /// change is recorded under "Empleado", but returning to the stored value removes that
        /// entry instead. Example: original A, set to B records A; setting back to A finds A stored
        /// and drops the entry. It then starts tracking on the new employee and settles the pending
        /// key entry.
        /// </summary>
        private void FixupEmpleado(Empleado previousValue)
        {
            // During deserialization the serializer restores both ends of the link itself, so
            // nothing is rewritten or recorded.
            if (IsDeserializing)
            {
                return;
            }
            
            // The ReferenceEquals check avoids clearing User on an employee that has already been
            // linked to another user.
            if (previousValue != null && ReferenceEquals(previousValue.User, this))
            {
                previousValue.User = null;
            }
    
            if (Empleado != null)
            {
                Empleado.User = this;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empleado")
                    && (ChangeTracker.OriginalValues["Empleado"] == Empleado))
                {
                    ChangeTracker.OriginalValues.Remove("Empleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empleado", previousValue);
                }
                // An employee joining a tracked user starts tracking too, so its own edits are
                // recorded.
                if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empleado.StartTracking();
                }
                FixupEmpleadoKeys();
            }
        }
    
        /// <summary>
        /// Settles an entry keyed "Empleado.IDCliente" in ChangeTracker.ExtendedProperties. If the
        /// entry exists, it is copied into OriginalValues when there is no employee or its value
        /// differs from Empleado.IDCliente, and it is removed in every case. Example: stored 12
        /// with IDCliente 12 records nothing; stored 12 with IDCliente 15, or with no employee,
        /// records 12. Without the entry the method does nothing.
        /// </summary>
        private void FixupEmpleadoKeys()
        {
            const string idClienteKeyName = "Empleado.IDCliente";
    
            if (ChangeTracker.ExtendedProperties.ContainsKey(idClienteKeyName))
            {
                if (Empleado == null ||
                    !object.Equals(ChangeTracker.ExtendedProperties[idClienteKeyName], Empleado.IDCliente))
                {
                    ChangeTracker.RecordOriginalValue(idClienteKeyName, ChangeTracker.ExtendedProperties[idClienteKeyName]);
                }
                ChangeTracker.ExtendedProperties.Remove(idClienteKeyName);
            }
        }
    
        /// <summary>
        /// Many users can share one Imagen, whose Usuarios collection is the other side of the
        /// link. This moves the user from the previous image's Usuarios to the new one, with
        /// Contains guarding against a second entry, and copies IDImagen into IDFoto. Clearing Foto
        /// clears IDFoto too, unless skipKeys is true; the only caller here passes false. Tracking
        /// bookkeeping mirrors FixupEmpleado.
        /// </summary>
        private void FixupFoto(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // Only removed if actually present, so an image that never listed this user is left
            // untouched.
            if (previousValue != null && previousValue.Usuarios.Contains(this))
            {
                previousValue.Usuarios.Remove(this);
            }
    
            if (Foto != null)
            {
                if (!Foto.Usuarios.Contains(this))
                {
                    Foto.Usuarios.Add(this);
                }
                // Goes through the IDFoto setter; since the value equals Foto.IDImagen, that
                // setter keeps Foto in place.
                IDFoto = Foto.IDImagen;
            }
            else if (!skipKeys)
            {
                // The IDFoto setter sees Foto already null here, so this assignment does not loop
                // back into FixupFoto.
                IDFoto = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as Empleado: going back to the originally recorded image drops
                // the "Foto" entry instead of recording a second change.
                if (ChangeTracker.OriginalValues.ContainsKey("Foto")
                    && (ChangeTracker.OriginalValues["Foto"] == Foto))
                {
                    ChangeTracker.OriginalValues.Remove("Foto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Foto", previousValue);
                }
                // A newly linked image starts tracking, so its own later edits are recorded.
                if (Foto != null && !Foto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Foto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles AdelantosSueldo change notifications. Each added item gets its Usuario set to
        /// this user and, with tracking on, starts tracking and has the addition recorded under
        /// "AdelantosSueldo". Each removed item has Usuario cleared only if it still points here,
        /// and the removal is recorded. A replace notification fills both lists and passes through
        /// both branches; the other collection handlers follow this shape with a different
        /// back-reference.
        /// </summary>
        private void FixupAdelantosSueldo(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization; otherwise links already in the stream would be
            // rewritten and recorded as changes.
            if (IsDeserializing)
            {
                return;
            }
    
            // NewItems is null on notifications that add nothing, such as a plain removal.
            if (e.NewItems != null)
            {
                foreach (AdelantoSueldo item in e.NewItems)
                {
                    // Assigned unconditionally, even when the item already points here.
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Tracking spreads to each newly attached item, so its later edits are
                            // recorded too.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AdelantosSueldo", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AdelantoSueldo item in e.OldItems)
                {
                    // An item already moved to another user keeps that user; only an item still
                    // pointing here is cleared.
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded whether or not the back-reference was cleared.
                        ChangeTracker.RecordRemovalFromCollectionProperties("AdelantosSueldo", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Sets ArqueoCaja.Usuario on added items and clears it on removed ones that still point
        /// here, recording under "ArqueosCaja". FixupArqueo_Caja handles the same type through
        /// UsuarioAuditoria, so moving an item between the two collections touches two different
        /// references.
        /// </summary>
        private void FixupArqueosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoCaja item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ArqueosCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ArqueosCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove bookkeeping, but the back-reference written is UsuarioResponsable.
        /// Changes are recorded under the key "AsuntosCliente", the text that names the collection
        /// for the tracker.
        /// </summary>
        private void FixupAsuntosCliente(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AsuntoCliente item in e.NewItems)
                {
                    item.UsuarioResponsable = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AsuntoCliente item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioResponsable, this))
                    {
                        item.UsuarioResponsable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears AsuntoClienteEvento.Usuario, recording under "AsuntosClienteEventos";
        /// the ReferenceEquals guard leaves events already reassigned elsewhere alone.
        /// </summary>
        private void FixupAsuntosClienteEventos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AsuntoClienteEvento item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosClienteEventos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AsuntoClienteEvento item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosClienteEventos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes EncuestaResultado.Usuario and records under "ResultadosEncuesta". This is a plain
        /// one-to-many link, unlike FixupEncuestas, which edits the survey's Usuarios collection.
        /// </summary>
        private void FixupResultadosEncuesta(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EncuestaResultado item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ResultadosEncuesta", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EncuestaResultado item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResultadosEncuesta", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears EntradaSalida.Usuario, recording under "EntradasSalidas"; newly added
        /// entries start tracking when this user tracks.
        /// </summary>
        private void FixupEntradasSalidas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EntradaSalida item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntradasSalidas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EntradaSalida item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntradasSalidas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes Factura.Cajero. Adding an invoice here overwrites its Cajero even if another user
        /// held that role; this method does not touch that other user's FacturasCajero.
        /// </summary>
        private void FixupFacturasCajero(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.Cajero = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasCajero", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cajero, this))
                    {
                        item.Cajero = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasCajero", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes Factura.Vendedor and records under "FacturasVendedor"; the Cajero and
        /// UsuarioDtoAuditado roles on the same invoice are not affected.
        /// </summary>
        private void FixupFacturasVendedor(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.Vendedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasVendedor", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.Vendedor, this))
                    {
                        item.Vendedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasVendedor", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears GadgetUsuario.Usuario, recording under "Gadgets".
        /// </summary>
        private void FixupGadgets(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (GadgetUsuario item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Gadgets", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (GadgetUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Gadgets", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears GadgetWindowUsuario.Usuario, recording under "GadgetWindows".
        /// </summary>
        private void FixupGadgetWindows(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (GadgetWindowUsuario item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GadgetWindows", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (GadgetWindowUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GadgetWindows", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Besides the usual back-reference and recording, ties each item's lifetime to this user.
        /// Additions subscribe HandleCascadeDelete; removals unsubscribe it and, with tracking on,
        /// mark a non-Added item deleted. Example: removing an Unchanged item marks it Deleted,
        /// while removing an item still in Added state leaves it Added.
        /// </summary>
        private void FixupListasPrecioAutoriza(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecioUsrsAut item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecioAutoriza", item);
                    }
                    // Subscribed on every add, whether tracking is on or not, so the item's
                    // HandleCascadeDelete runs on each state change of this user's tracker; the
                    // matching removal unsubscribes it.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ListaPrecioUsrsAut item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecioAutoriza", item);
                        // An Added item is excluded and keeps its Added state; every other tracked
                        // item leaves this collection by being marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing keeps a removed item from following this user into deletion
                    // later.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Notificacion.UsuarioAsignado, recording under "Notificaciones".
        /// </summary>
        private void FixupNotificaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Notificacion item in e.NewItems)
                {
                    item.UsuarioAsignado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Notificaciones", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Notificacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAsignado, this))
                    {
                        item.UsuarioAsignado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Notificaciones", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears NotificacionAccion.Usuario, recording under "AccionesNotificaciones".
        /// </summary>
        private void FixupAccionesNotificaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (NotificacionAccion item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AccionesNotificaciones", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (NotificacionAccion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccionesNotificaciones", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears ObjetivoUsuario.Usuario, recording under "Objetivos".
        /// </summary>
        private void FixupObjetivos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ObjetivoUsuario item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Objetivos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ObjetivoUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Objetivos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Like ListasPrecioAutoriza, it subscribes and unsubscribes each item's
        /// HandleCascadeDelete. Removal does not mark the item deleted, though: a removed
        /// PermisoSeguridad only loses its Usuario and has the removal recorded.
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
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PermisosSeguridad", item);
                    }
                    // Subscribed even with tracking off, so the cascade link exists as soon as the
                    // item joins.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PermisoSeguridad item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PermisosSeguridad", item);
                    }
                    // Dropped on every removal, so deleting this user later no longer reaches this
                    // item.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Remito.UsuarioConfirmacion, recording under "RemitosConfirmacion".
        /// </summary>
        private void FixupRemitosConfirmacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.UsuarioConfirmacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosConfirmacion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioConfirmacion, this))
                    {
                        item.UsuarioConfirmacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosConfirmacion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Remito.UsuarioSalida, recording under "RemitosSalida".
        /// </summary>
        private void FixupRemitosSalida(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.UsuarioSalida = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosSalida", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioSalida, this))
                    {
                        item.UsuarioSalida = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosSalida", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes RemitoLinea.UsuarioConfirmacion and records under "RemitosLineas". The same
        /// property name appears on Remito, but the items handled here are lines.
        /// </summary>
        private void FixupRemitosLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RemitoLinea item in e.NewItems)
                {
                    item.UsuarioConfirmacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RemitoLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioConfirmacion, this))
                    {
                        item.UsuarioConfirmacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosLineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears ReporteLayout.Usuario, recording under "ReporteesLayout", the exact
        /// spelling of the collection property.
        /// </summary>
        private void FixupReporteesLayout(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReporteLayout item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReporteesLayout", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReporteLayout item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReporteesLayout", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears RestriccionAccesoUsuario.Usuario, recording under
        /// "RestriccionesAcceso".
        /// </summary>
        private void FixupRestriccionesAcceso(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RestriccionAccesoUsuario item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RestriccionesAcceso", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RestriccionAccesoUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RestriccionesAcceso", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears SucursalDatos.UsuarioEncargado, recording under "DatosSucursales".
        /// </summary>
        private void FixupDatosSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SucursalDatos item in e.NewItems)
                {
                    item.UsuarioEncargado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DatosSucursales", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SucursalDatos item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioEncargado, this))
                    {
                        item.UsuarioEncargado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DatosSucursales", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Surtido.UsuarioAsignado, recording under "SurtidosAsignados"; the two
        /// controller roles are handled by their own methods.
        /// </summary>
        private void FixupSurtidosAsignados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Surtido item in e.NewItems)
                {
                    item.UsuarioAsignado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SurtidosAsignados", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Surtido item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAsignado, this))
                    {
                        item.UsuarioAsignado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosAsignados", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Surtido.UsuarioControlador1, recording under "SurtidosControlador1".
        /// </summary>
        private void FixupSurtidosControlador1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Surtido item in e.NewItems)
                {
                    item.UsuarioControlador1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SurtidosControlador1", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Surtido item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioControlador1, this))
                    {
                        item.UsuarioControlador1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosControlador1", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Surtido.UsuarioControlador2, recording under "SurtidosControlador2".
        /// </summary>
        private void FixupSurtidosControlador2(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Surtido item in e.NewItems)
                {
                    item.UsuarioControlador2 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SurtidosControlador2", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Surtido item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioControlador2, this))
                    {
                        item.UsuarioControlador2 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosControlador2", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears TipoMovimientoCaja.UsuarioAutoriza, recording under
        /// "TiposMovimientosCaja".
        /// </summary>
        private void FixupTiposMovimientosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TipoMovimientoCaja item in e.NewItems)
                {
                    item.UsuarioAutoriza = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMovimientosCaja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TipoMovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAutoriza, this))
                    {
                        item.UsuarioAutoriza = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientosCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears UsuarioMinutiae.Usuario, recording under "Minutiaes".
        /// </summary>
        private void FixupMinutiaes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (UsuarioMinutiae item in e.NewItems)
                {
                    item.Usuario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Minutiaes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (UsuarioMinutiae item in e.OldItems)
                {
                    if (ReferenceEquals(item.Usuario, this))
                    {
                        item.Usuario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Minutiaes", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Vale.UsuarioCancelacion, recording under "ValesCancelacion".
        /// </summary>
        private void FixupValesCancelacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Vale item in e.NewItems)
                {
                    item.UsuarioCancelacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValesCancelacion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Vale item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioCancelacion, this))
                    {
                        item.UsuarioCancelacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValesCancelacion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Many-to-many variant: there is no single back-reference, so this user is added to, or
        /// removed from, each survey's Usuarios collection. Tracking and recording under
        /// "Encuestas" work as in the other handlers.
        /// </summary>
        private void FixupEncuestas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Encuesta item in e.NewItems)
                {
                    // The Contains check prevents a duplicate entry when the survey already lists
                    // this user.
                    if (!item.Usuarios.Contains(this))
                    {
                        item.Usuarios.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Encuestas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Encuesta item in e.OldItems)
                {
                    // Removal only happens if the survey still lists this user, so removing an
                    // unrelated survey changes nothing on its side.
                    if (item.Usuarios.Contains(this))
                    {
                        item.Usuarios.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Encuestas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Autorizacion.UsuarioAutorizaAccion, recording under
        /// "AutorizacionesAccion".
        /// </summary>
        private void FixupAutorizacionesAccion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Autorizacion item in e.NewItems)
                {
                    item.UsuarioAutorizaAccion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AutorizacionesAccion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Autorizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAutorizaAccion, this))
                    {
                        item.UsuarioAutorizaAccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AutorizacionesAccion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears ArqueoCaja.UsuarioAuditoria, recording under "Arqueo_Caja", underscore
        /// included.
        /// </summary>
        private void FixupArqueo_Caja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoCaja item in e.NewItems)
                {
                    item.UsuarioAuditoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Arqueo_Caja", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAuditoria, this))
                    {
                        item.UsuarioAuditoria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Arqueo_Caja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Factura.UsuarioDtoAuditado, recording under
        /// "FacturasDescuentosAuditados".
        /// </summary>
        private void FixupFacturasDescuentosAuditados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.UsuarioDtoAuditado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasDescuentosAuditados", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioDtoAuditado, this))
                    {
                        item.UsuarioDtoAuditado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasDescuentosAuditados", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears CuponesConciliacion.UsuarioConciliacion, recording under
        /// "CuponesConciliacion".
        /// </summary>
        private void FixupCuponesConciliacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CuponesConciliacion item in e.NewItems)
                {
                    item.UsuarioConciliacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CuponesConciliacion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CuponesConciliacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioConciliacion, this))
                    {
                        item.UsuarioConciliacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuponesConciliacion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Remito.UsuarioRecepcion, recording under "RemitosRecepcionados".
        /// </summary>
        private void FixupRemitosRecepcionados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.UsuarioRecepcion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosRecepcionados", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioRecepcion, this))
                    {
                        item.UsuarioRecepcion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosRecepcionados", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Writes and clears Autorizacion.UsuarioAuditoria, recording under
        /// "AutorizacionesAuditadas"; AutorizacionesAccion uses a different reference on the same
        /// type.
        /// </summary>
        private void FixupAutorizacionesAuditadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Autorizacion item in e.NewItems)
                {
                    item.UsuarioAuditoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AutorizacionesAuditadas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Autorizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.UsuarioAuditoria, this))
                    {
                        item.UsuarioAuditoria = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AutorizacionesAuditadas", item);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region STEntity methods

        /// <summary>
        /// A user with a positive key hashes by that key; an unsaved one, with ID zero or less,
        /// falls back to object identity through base.GetHashCode. Example: ID 15 gives 15. The
        /// hash of a new user therefore differs before and after its key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
        #endregion

        #region ISTEntityExtension members

        #region Util extensions for double <=> decimal
        /// <summary>
        /// Decimal views over the double fields. The getter casts double to decimal, which throws
        /// OverflowException for NaN, infinities or magnitudes beyond decimal's range; the setter
        /// casts back to the nearest double. Example: 12.5 round-trips exactly. Writes go through
        /// the tracked double setter, so they record and notify like a direct assignment.
        /// </summary>
        public decimal TopeDescuentoLineaFacturaDecimal
        {
            get { return (decimal)TopeDescuentoLineaFactura; }
            set { TopeDescuentoLineaFactura = (double)value; }
        }

        /// <summary>
        /// Same conversion rules, applied to TopeDescuentoTotalFactura.
        /// </summary>
        public decimal TopeDescuentoTotalFacturaDecimal
        {
            get { return (decimal)TopeDescuentoTotalFactura; }
            set { TopeDescuentoTotalFactura = (double)value; }
        }
        #endregion

        /// <summary>
        /// Sets both double fields to 0.0F, a float literal widened to 0.0. The fields already
        /// default to 0, so each setter sees no change: nothing is recorded, no PropertyChanged is
        /// raised, and the tracker is not created here.
        /// </summary>
        public Usuario()
        {   
            TopeDescuentoLineaFactura = 0.0F;
            TopeDescuentoTotalFactura = 0.0F;
        }

        /// <summary>
        /// Normalizes the three text fields, then requires login name and password to be non-empty.
        /// The write-back goes through the setters, so trimming a value that really changes records
        /// the old value and can move a loaded user to Modified. If both checks would fail,
        /// NombreUsuario is reported first.
        /// </summary>
        public void Validate()
        {
            NombreUsuario = StringUtils.TrimOrEmpty(NombreUsuario);
            Password = StringUtils.TrimOrEmpty(Password);
            CodigoBarras = StringUtils.TrimOrEmpty(CodigoBarras);

            // string.IsNullOrEmpty also covers a null result, so the check holds whatever
            // TrimOrEmpty returns for null.
            if (string.IsNullOrEmpty(NombreUsuario))
                throw new InvalidPropertyValueException(this, "NombreUsuario");
            if (string.IsNullOrEmpty(Password))
                throw new InvalidPropertyValueException(this, "Password");
        }

        /// <summary>
        /// Returns the login name, which is null until one is set.
        /// </summary>
        public override string ToString()
        {
            return NombreUsuario;
        }

        /// <summary>
        /// Declares NombreUsuario as the only unique constraint. A new list is built on every call,
        /// so a caller may change the returned list without affecting later calls.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
                       {
                           new UniqueConstraint<Usuario>(null, x => x.NombreUsuario)
                       };
        }

        /// <summary>
        /// Equals and GetHashCode are overridden together here; a change to one needs a matching
        /// change to the other, since equal objects must produce equal hashes.
        /// </summary>
        public override bool Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Text of the linked employee's ID, or "0" when there is no Empleado. Example: Empleado.ID
        /// 42 gives "42". A user with no employee and one whose employee has ID 0 return the same
        /// text.
        /// </summary>
        public String EmployeeID
        {
            get 
            {
                if (this.Empleado == null) return "0";
                return "" + this.Empleado.ID;
            }
        }
        #endregion
    }
}
