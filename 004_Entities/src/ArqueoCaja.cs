/*
 * Holds one ArqueoCaja record as a self-tracking, serializable entity. Each scalar setter hands
 * the previous value to ObjectChangeTracker and moves the object to Modified. Navigation setters
 * and collection-change handlers keep both ends of every association, and the matching foreign-key
 * values, in step. All of this shares one lazily created ChangeTracker and the IsDeserializing
 * flag, which suspends fixup while the serializer fills fields; OnDeserializedMethod then switches
 * tracking on. When the tracker reports a change to Deleted, navigation properties are cleared,
 * and the Valores and Recibos members subscribed to that event receive it for cascade delete.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Entities.Utils;
    using System.Linq;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions.Validation;
    
    /// <summary>
    /// IsReference=true makes the DataContract serializer write a shared object once and refer back
    /// to it afterwards. The two-way links here need that to avoid endless recursion, for example
    /// AperturaCaja and AperturasCajas on the same type. The KnownType list names the related types
    /// the serializer must accept inside this graph.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(ArqueoValorCaja))]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(Recibo))]
    [KnownType(typeof(Caja))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(AnulacionFormulario))]
    [KnownType(typeof(DocumentoFormularioOtros))]
    public class ArqueoCaja: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity, IArqueoCaja
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the same field as IDArqueoCaja, so the two never differ. The empty private setter
        /// drops anything written to it, including a value coming from serialized data, so only the
        /// IDArqueoCaja member fills the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDArqueoCaja; }
            private set { }
        }

        /// <summary>
        /// The static and instance forms return the same name, so code holding only the type, or
        /// only an instance, can look up the key property by name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDArqueoCaja"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDArqueoCaja"; }
            private set { }
        }

        /// <summary>
        /// Both forms report a single-property key, which matches ID reading only IDArqueoCaja.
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

        /// <summary>
        /// Key property. Unlike the other scalar setters it never calls RecordOriginalValue, and it
        /// refuses a change once the object is tracked, unless the object is still Added.
        /// </summary>
        [DataMember]
        public long IDArqueoCaja
        {
            get { return _iDArqueoCaja; }
            set
            {
                if (_iDArqueoCaja != value)
                {
                    // Example: after OnDeserializedMethod has turned tracking on, an Unchanged or
                    // Modified object throws here on any new key value. Assigning the value
                    // already stored passes, because the outer comparison skips the whole block.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new InvalidOperationException("The property 'IDArqueoCaja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDArqueoCaja = value;
                    OnPropertyChanged("IDArqueoCaja");
                }
            }
        }
        long _iDArqueoCaja;
    
        /// <summary>
        /// Every scalar setter below keeps the same order. It skips an unchanged value, gives the
        /// old value to RecordOriginalValue while that value still exists, stores the new value,
        /// and then calls OnPropertyChanged. Swapping the first two steps would record the new
        /// value as the original.
        /// </summary>
        [DataMember]
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        System.DateTime _fecha;
    
        /// <summary>
        /// decimal equality ignores trailing zeros, so replacing 10.5m with 10.50m counts as no
        /// change: nothing is recorded and the state stays as it was.
        /// </summary>
        [DataMember]
        public decimal MontoDiferencia
        {
            get { return _montoDiferencia; }
            set
            {
                if (_montoDiferencia != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoDiferencia", _montoDiferencia);
                    _montoDiferencia = value;
                    OnPropertyChanged("MontoDiferencia");
                }
            }
        }
        decimal _montoDiferencia;
    
        /// <summary>
        /// The setter is internal, but the public TipoArqueo property further down writes through
        /// it, so outside code changes this value by way of the enum wrapper.
        /// </summary>
        [DataMember]
        public int tTipoArqueo
        {
            get { return _tTipoArqueo; }
            internal set
            {
                if (_tTipoArqueo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoArqueo", _tTipoArqueo);
                    _tTipoArqueo = value;
                    OnPropertyChanged("tTipoArqueo");
                }
            }
        }
        int _tTipoArqueo;
    
        /// <summary>
        /// Foreign key for Caja. If a loaded Caja has a different IDCaja, that reference is
        /// dropped, so the key and the navigation property cannot disagree.
        /// </summary>
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCaja", _iDCaja);
                    // The check is skipped while IsDeserializing is set, so the serializer can
                    // fill the key and the reference as separate members without one erasing the
                    // other.
                    if (!IsDeserializing)
                    {
                        // Trace: Caja.IDCaja is 3 and IDCaja is set to 5. Caja becomes null, and
                        // FixupCaja removes this object from the old Caja's ArqueosCaja and
                        // records the old reference. The field is then set to 5. Setting 3 instead
                        // would leave Caja in place.
                        if (Caja != null && Caja.IDCaja != value)
                        {
                            Caja = null;
                        }
                    }
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }
        long _iDCaja;
    
        /// <summary>
        /// Strings compare by value, so an equal string from another source does not mark the
        /// object Modified. null and an empty string count as different values.
        /// </summary>
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        string _comentarios;
    
        /// <summary>
        /// Same rule as IDCaja, tied to the Usuario reference: a key that no longer matches
        /// Usuario.IDUsuario detaches that user before the new key is stored.
        /// </summary>
        [DataMember]
        public long IDUsuarioResponsable
        {
            get { return _iDUsuarioResponsable; }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    if (!IsDeserializing)
                    {
                        if (Usuario != null && Usuario.IDUsuario != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }
        long _iDUsuarioResponsable;
    
        /// <summary>
        /// The creation and modification fields are ordinary tracked values here. Nothing in this
        /// class assigns them, and the modification pair is nullable.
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
        long _usrCreacion;
    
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
        System.DateTime _fechaCreacion;
    
        /// <summary>
        /// Lifted comparison on Nullable&lt;long&gt;: null against null is equal and skipped, while
        /// null against any number, 0 included, counts as a change.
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
        Nullable<long> _usrModificacion;
    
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
        Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Nullable&lt;double&gt; follows double rules, so NaN never equals itself. Assigning NaN
        /// when NaN is already stored still records an original value and raises a change.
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
        Nullable<double> _dato1;
    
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
        Nullable<double> _dato2;
    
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
        Nullable<double> _dato3;
    
        /// <summary>
        /// The three string slots behave like Comentarios: they use value comparison, and null
        /// differs from empty.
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
        string _dato4;
    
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
        string _dato5;
    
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
        string _dato6;
    
        /// <summary>
        /// Arrays compare by reference here. Assigning a new array with identical bytes still
        /// records the old array and marks the object Modified, while changing bytes inside the
        /// current array does neither.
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
        byte[] _rowVersion;
    
        /// <summary>
        /// Having any value makes PasadoContabilidad true; that property never looks at the date
        /// itself.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaPasajeContabilidad
        {
            get { return _fechaPasajeContabilidad; }
            set
            {
                if (_fechaPasajeContabilidad != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaPasajeContabilidad", _fechaPasajeContabilidad);
                    _fechaPasajeContabilidad = value;
                    OnPropertyChanged("FechaPasajeContabilidad");
                }
            }
        }
        Nullable<System.DateTime> _fechaPasajeContabilidad;
    
        /// <summary>
        /// Nullable key to another ArqueoCaja, reached through AperturaCaja.
        /// </summary>
        [DataMember]
        public Nullable<long> IDAperturaCaja
        {
            get { return _iDAperturaCaja; }
            set
            {
                if (_iDAperturaCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDAperturaCaja", _iDAperturaCaja);
                    if (!IsDeserializing)
                    {
                        // value may be null. Comparing the long IDArqueoCaja with null is always
                        // unequal, so setting null drops a loaded AperturaCaja.
                        if (AperturaCaja != null && AperturaCaja.IDArqueoCaja != value)
                        {
                            // Trace: the stored key is 3, AperturaCaja has ID 3, and the new value
                            // is 7. Clearing the reference runs FixupAperturaCaja, which sets
                            // IDAperturaCaja to null through this same setter; that nested call
                            // records 3 and stores null. Control then returns here and stores 7,
                            // so the final key is the one requested.
                            AperturaCaja = null;
                        }
                    }
                    _iDAperturaCaja = value;
                    OnPropertyChanged("IDAperturaCaja");
                }
            }
        }
        Nullable<long> _iDAperturaCaja;
    
        [DataMember]
        public Nullable<System.DateTime> FechaEntrega
        {
            get { return _fechaEntrega; }
            set
            {
                if (_fechaEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEntrega", _fechaEntrega);
                    _fechaEntrega = value;
                    OnPropertyChanged("FechaEntrega");
                }
            }
        }
        Nullable<System.DateTime> _fechaEntrega;
    
        [DataMember]
        public string ComentariosEntrega
        {
            get { return _comentariosEntrega; }
            set
            {
                if (_comentariosEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosEntrega", _comentariosEntrega);
                    _comentariosEntrega = value;
                    OnPropertyChanged("ComentariosEntrega");
                }
            }
        }
        string _comentariosEntrega;
    
        /// <summary>
        /// Raw storage for the EstadoAuditoria wrapper. The constructor sets it through that
        /// wrapper.
        /// </summary>
        [DataMember]
        public int tEstadoAuditoria
        {
            get { return _tEstadoAuditoria; }
            set
            {
                if (_tEstadoAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstadoAuditoria", _tEstadoAuditoria);
                    _tEstadoAuditoria = value;
                    OnPropertyChanged("tEstadoAuditoria");
                }
            }
        }
        int _tEstadoAuditoria;
    
        [DataMember]
        public string ComentariosAuditoría
        {
            get { return _comentariosAuditoría; }
            set
            {
                if (_comentariosAuditoría != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosAuditoría", _comentariosAuditoría);
                    _comentariosAuditoría = value;
                    OnPropertyChanged("ComentariosAuditoría");
                }
            }
        }
        string _comentariosAuditoría;
    
        /// <summary>
        /// Same pattern as IDAperturaCaja, tied to UsuarioAuditoria. Clearing that reference runs
        /// FixupUsuarioAuditoria, which nulls this key in a nested call before the outer assignment
        /// stores the requested value.
        /// </summary>
        [DataMember]
        public Nullable<long> IDUsuarioAuditoria
        {
            get { return _iDUsuarioAuditoria; }
            set
            {
                if (_iDUsuarioAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAuditoria", _iDUsuarioAuditoria);
                    if (!IsDeserializing)
                    {
                        if (UsuarioAuditoria != null && UsuarioAuditoria.IDUsuario != value)
                        {
                            UsuarioAuditoria = null;
                        }
                    }
                    _iDUsuarioAuditoria = value;
                    OnPropertyChanged("IDUsuarioAuditoria");
                }
            }
        }
        Nullable<long> _iDUsuarioAuditoria;
    
        /// <summary>
        /// Nullable, so null and 0 are different values, and switching between them counts as a
        /// change.
        /// </summary>
        [DataMember]
        public Nullable<decimal> TotalVentasML
        {
            get { return _totalVentasML; }
            set
            {
                if (_totalVentasML != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalVentasML", _totalVentasML);
                    _totalVentasML = value;
                    OnPropertyChanged("TotalVentasML");
                }
            }
        }
        Nullable<decimal> _totalVentasML;
    
        /// <summary>
        /// The initializer already yields true. The constructor's later assignment of true
        /// therefore finds no difference: it records nothing and leaves the state alone.
        /// </summary>
        private bool _activeForReplication = true;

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

        /// <summary>
        /// Together with NumeroInterno this feeds SerieYNroInterno, which formats both through
        /// Documento.GetSerieYNumero.
        /// </summary>
        [DataMember]
        public string SerieInterna
        {
            get { return _serieInterna; }
            set
            {
                if (_serieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }
        string _serieInterna;
    
        [DataMember]
        public Nullable<long> NumeroInterno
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
        Nullable<long> _numeroInterno;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference to the owning Caja. Outside manual mode, a change runs FixupCaja with the old
        /// reference, which updates both sides and IDCaja. It then raises a navigation change,
        /// which does not touch the object state.
        /// </summary>
        [DataMember]
        public Caja Caja
        {
            get
            {
                return _caja;
            }
            set
            {
                if (!object.ReferenceEquals(_caja, value))
                {
                    // In manual mode previousValue stays null and neither fixup nor notification
                    // runs. Only the field changes; the other end, the key and OriginalValues are
                    // left as they are.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._caja;
                    _caja = value;
                    if (!ChangeTracker.ManualPropertySet) 
                    { 
                        FixupCaja(previousValue);
                        OnNavigationPropertyChanged("Caja"); 
                    }
                }
            }
        }
        private Caja _caja;
    
        /// <summary>
        /// Responsible user. FixupUsuario keeps Usuario.ArqueosCaja and IDUsuarioResponsable in
        /// step with this reference.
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
                if (!object.ReferenceEquals(_usuario, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet) 
                    { 
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario"); 
                    }
                }
            }
        }
        private Usuario _usuario;
    
        /// <summary>
        /// Lazy getter: the first read creates an empty collection and hooks FixupValores, so every
        /// later add or remove flows through that handler. Reading this property never returns
        /// null.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoValorCaja> Valores
        {
            get
            {
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ArqueoValorCaja>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!object.ReferenceEquals(_valores, value))
                {
                    // Replacing a whole collection is allowed only while tracking is off or in
                    // manual mode. With tracking on, members must be added or removed one by one
                    // so that each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_valores != null)
                    {
                        _valores.CollectionChanged -= FixupValores;
                        // Each member's HandleCascadeDelete moves from the outgoing collection to
                        // the incoming one. As a result, only members of the current Valores
                        // follow this object into Deleted.
                        foreach (ArqueoValorCaja x in _valores) ChangeTracker.ObjectStateChanging -= x.HandleCascadeDelete;
                    }
                    _valores = value;
                    if (_valores != null)
                    {
                        _valores.CollectionChanged += FixupValores;
                        foreach (ArqueoValorCaja x in _valores) ChangeTracker.ObjectStateChanging += x.HandleCascadeDelete;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }
        private TrackableCollection<ArqueoValorCaja> _valores;
    
        /// <summary>
        /// Inverse side of AperturaCaja on other ArqueoCaja objects: each item added here gets this
        /// object as its AperturaCaja. Unlike Valores, these members get no cascade-delete handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArqueoCaja> AperturasCajas
        {
            get
            {
                if (_aperturasCajas == null)
                {
                    _aperturasCajas = new TrackableCollection<ArqueoCaja>();
                    _aperturasCajas.CollectionChanged += FixupAperturasCajas;
                }
                return _aperturasCajas;
            }
            set
            {
                if (!object.ReferenceEquals(_aperturasCajas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_aperturasCajas != null)
                    {
                        _aperturasCajas.CollectionChanged -= FixupAperturasCajas;
                    }
                    _aperturasCajas = value;
                    if (_aperturasCajas != null)
                    {
                        _aperturasCajas.CollectionChanged += FixupAperturasCajas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AperturasCajas");
                }
            }
        }
        private TrackableCollection<ArqueoCaja> _aperturasCajas;
    
        /// <summary>
        /// Reference to another ArqueoCaja, the one whose AperturasCajas contains this object.
        /// FixupAperturaCaja keeps both ends and IDAperturaCaja in step.
        /// </summary>
        [DataMember]
        public ArqueoCaja AperturaCaja
        {
            get
            {
                return _aperturaCaja;
            }
            set
            {
                if (!object.ReferenceEquals(_aperturaCaja, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._aperturaCaja;
                    _aperturaCaja = value;
                    if (!ChangeTracker.ManualPropertySet) 
                    { 
                        FixupAperturaCaja(previousValue);
                        OnNavigationPropertyChanged("AperturaCaja"); 
                    }
                }
            }
        }
        private ArqueoCaja _aperturaCaja;
    
        /// <summary>
        /// Auditing user, kept apart from Usuario. Its inverse collection on Usuario is
        /// Arqueo_Caja, not ArqueosCaja.
        /// </summary>
        [DataMember]
        public Usuario UsuarioAuditoria
        {
            get
            {
                return _usuarioAuditoria;
            }
            set
            {
                if (!object.ReferenceEquals(_usuarioAuditoria, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._usuarioAuditoria;
                    _usuarioAuditoria = value;
                    if (!ChangeTracker.ManualPropertySet) 
                    { 
                        FixupUsuarioAuditoria(previousValue);
                        OnNavigationPropertyChanged("UsuarioAuditoria"); 
                    }
                }
            }
        }
        private Usuario _usuarioAuditoria;
    
        /// <summary>
        /// FacturasApertura, MovimientosApertura, RemitosApertura, AnulacionesApertura and
        /// DocumentoFormularioOtros share one shape. Each has lazy creation, a setter that refuses
        /// replacement under tracking, and a handler that writes this object into each item's
        /// ArqueoApertura.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> FacturasApertura
        {
            get
            {
                if (_facturasApertura == null)
                {
                    _facturasApertura = new TrackableCollection<Factura>();
                    _facturasApertura.CollectionChanged += FixupFacturasApertura;
                }
                return _facturasApertura;
            }
            set
            {
                if (!object.ReferenceEquals(_facturasApertura, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_facturasApertura != null)
                    {
                        _facturasApertura.CollectionChanged -= FixupFacturasApertura;
                    }
                    _facturasApertura = value;
                    if (_facturasApertura != null)
                    {
                        _facturasApertura.CollectionChanged += FixupFacturasApertura;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasApertura");
                }
            }
        }
        private TrackableCollection<Factura> _facturasApertura;
    
        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosApertura
        {
            get
            {
                if (_movimientosApertura == null)
                {
                    _movimientosApertura = new TrackableCollection<MovimientoCaja>();
                    _movimientosApertura.CollectionChanged += FixupMovimientosApertura;
                }
                return _movimientosApertura;
            }
            set
            {
                if (!object.ReferenceEquals(_movimientosApertura, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_movimientosApertura != null)
                    {
                        _movimientosApertura.CollectionChanged -= FixupMovimientosApertura;
                    }
                    _movimientosApertura = value;
                    if (_movimientosApertura != null)
                    {
                        _movimientosApertura.CollectionChanged += FixupMovimientosApertura;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosApertura");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientosApertura;
    
        /// <summary>
        /// Same shape as FacturasApertura, holding Remito items.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> RemitosApertura
        {
            get
            {
                if (_remitosApertura == null)
                {
                    _remitosApertura = new TrackableCollection<Remito>();
                    _remitosApertura.CollectionChanged += FixupRemitosApertura;
                }
                return _remitosApertura;
            }
            set
            {
                if (!object.ReferenceEquals(_remitosApertura, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_remitosApertura != null)
                    {
                        _remitosApertura.CollectionChanged -= FixupRemitosApertura;
                    }
                    _remitosApertura = value;
                    if (_remitosApertura != null)
                    {
                        _remitosApertura.CollectionChanged += FixupRemitosApertura;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitosApertura");
                }
            }
        }
        private TrackableCollection<Remito> _remitosApertura;
    
        [DataMember]
        public TrackableCollection<AnulacionFormulario> AnulacionesApertura
        {
            get
            {
                if (_anulacionesApertura == null)
                {
                    _anulacionesApertura = new TrackableCollection<AnulacionFormulario>();
                    _anulacionesApertura.CollectionChanged += FixupAnulacionesApertura;
                }
                return _anulacionesApertura;
            }
            set
            {
                if (!object.ReferenceEquals(_anulacionesApertura, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_anulacionesApertura != null)
                    {
                        _anulacionesApertura.CollectionChanged -= FixupAnulacionesApertura;
                    }
                    _anulacionesApertura = value;
                    if (_anulacionesApertura != null)
                    {
                        _anulacionesApertura.CollectionChanged += FixupAnulacionesApertura;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AnulacionesApertura");
                }
            }
        }
        private TrackableCollection<AnulacionFormulario> _anulacionesApertura;
    
        /// <summary>
        /// Same shape; the property name matches its element type, and that same text is the key
        /// used when recording additions and removals.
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
                if (!object.ReferenceEquals(_documentoFormularioOtros, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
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
        private TrackableCollection<DocumentoFormularioOtros> _documentoFormularioOtros;
    
        /// <summary>
        /// As with Valores, each Recibo is subscribed to this object's ObjectStateChanging, so
        /// marking this object Deleted also reaches every current Recibo. The setter moves those
        /// subscriptions when the collection is swapped.
        /// </summary>
        [DataMember]
        public TrackableCollection<Recibo> Recibos
        {
            get
            {
                if (_recibos == null)
                {
                    _recibos = new TrackableCollection<Recibo>();
                    _recibos.CollectionChanged += FixupRecibos;
                }
                return _recibos;
            }
            set
            {
                if (!object.ReferenceEquals(_recibos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_recibos != null)
                    {
                        _recibos.CollectionChanged -= FixupRecibos;
                        foreach (Recibo x in _recibos) ChangeTracker.ObjectStateChanging -= x.HandleCascadeDelete;
                    }
                    _recibos = value;
                    if (_recibos != null)
                    {
                        _recibos.CollectionChanged += FixupRecibos;
                        foreach (Recibo x in _recibos) ChangeTracker.ObjectStateChanging += x.HandleCascadeDelete;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Recibos");
                }
            }
        }
        private TrackableCollection<Recibo> _recibos;
    
        /// <summary>
        /// The back-reference on FacturaCompra is AperturaCaja, not the ArqueoApertura used by the
        /// other document collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaCompra> FacturasCompra
        {
            get
            {
                if (_facturasCompra == null)
                {
                    _facturasCompra = new TrackableCollection<FacturaCompra>();
                    _facturasCompra.CollectionChanged += FixupFacturasCompra;
                }
                return _facturasCompra;
            }
            set
            {
                if (!object.ReferenceEquals(_facturasCompra, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
            
                    if (_facturasCompra != null)
                    {
                        _facturasCompra.CollectionChanged -= FixupFacturasCompra;
                    }
                    _facturasCompra = value;
                    if (_facturasCompra != null)
                    {
                        _facturasCompra.CollectionChanged += FixupFacturasCompra;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasCompra");
                }
            }
        }
        private TrackableCollection<FacturaCompra> _facturasCompra;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Scalar setters call this method.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified, so an Added object stays
            // Added and a Deleted one is not revived.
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
        /// Navigation changes only notify listeners and leave the state alone. For single
        /// references, what moves the state is the fixup's key assignment, and only when the key
        /// value actually differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: subscribers must go through the INotifyPropertyChanged
        /// interface. The private _propertyChanged event it wraps is what both notify methods
        /// raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region ObjectChangeTracker
    
        /// <summary>
        /// Created on first read, so every setter can use it without a null check. A new tracker is
        /// wired to HandleObjectStateChanging immediately.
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
            // Replacing the tracker moves HandleObjectStateChanging to the new instance, so the
            // old one no longer triggers clearing. Cascade subscriptions of Valores and Recibos
            // members stay on the old instance. Assigning null is accepted, and the next read
            // creates a fresh tracker.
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
        /// Reacts to the tracker's state-changing event. On Deleted it detaches every navigation
        /// property, so the deleted object no longer appears in related entities' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #region Association Fixup
        /// <summary>
        /// Has the shape of an ObjectStateChanging handler, like the ArqueoValorCaja and Recibo
        /// handlers this class attaches to its own tracker. When the observed object goes to
        /// Deleted, this object is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Serialization & Deserialization

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. While it is set, every
        /// fixup returns at once and the foreign-key setters skip their reference checks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before it fills any member, so the fixups are off for the
        /// whole population pass.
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
            // Tracking is switched on after every deserialization. From then on, key changes
            // outside Added throw, and whole collections cannot be replaced.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Setting each reference to null runs its fixup, which removes this object from the other
        /// side's collection, and each collection is emptied. For AperturaCaja and UsuarioAuditoria
        /// the fixup also nulls IDAperturaCaja and IDUsuarioAuditoria. IDCaja and
        /// IDUsuarioResponsable keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Caja = null;
            Usuario = null;
            Valores.Clear();
            AperturasCajas.Clear();
            AperturaCaja = null;
            UsuarioAuditoria = null;
            FacturasApertura.Clear();
            MovimientosApertura.Clear();
            RemitosApertura.Clear();
            AnulacionesApertura.Clear();
            DocumentoFormularioOtros.Clear();
            Recibos.Clear();
            FacturasCompra.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Restores consistency after Caja changes. This object leaves the old Caja's ArqueosCaja,
        /// joins the new one and copies the new key, and then OriginalValues is updated.
        /// </summary>
        private void FixupCaja(Caja previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Contains checks on both sides prevent a repeated add or remove when the other end is
            // already in the right state.
            if (previousValue != null && previousValue.ArqueosCaja.Contains(this))
            {
                previousValue.ArqueosCaja.Remove(this);
            }
    
            if (Caja != null)
            {
                if (!Caja.ArqueosCaja.Contains(this))
                {
                    Caja.ArqueosCaja.Add(this);
                }
                // The key is copied through the IDCaja setter. Because Caja.IDCaja now matches,
                // that setter keeps the reference, and it marks this object Modified only if the
                // key actually changed.
                if (IDCaja != Caja.IDCaja)
                {
                    IDCaja = Caja.IDCaja;
                }
            }
    
            // Trace: Caja A is replaced by B, so A is recorded. When A is set back, the stored
            // entry equals the current Caja and is removed, leaving no pending original value for
            // this link.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Caja")
                    && (ChangeTracker.OriginalValues["Caja"] == Caja))
                {
                    ChangeTracker.OriginalValues.Remove("Caja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Caja", previousValue);
                }
                // A newly linked Caja starts tracking as soon as this object is tracked, so its
                // own later changes are recorded too.
                if (Caja != null && !Caja.ChangeTracker.ChangeTrackingEnabled)
                {
                    Caja.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCaja for the responsible user, with ArqueosCaja as the inverse and
        /// IDUsuarioResponsable as the key. Setting Usuario to null leaves IDUsuarioResponsable
        /// unchanged.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ArqueosCaja.Contains(this))
            {
                previousValue.ArqueosCaja.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.ArqueosCaja.Contains(this))
                {
                    Usuario.ArqueosCaja.Add(this);
                }
                if (IDUsuarioResponsable != Usuario.IDUsuario)
                {
                    IDUsuarioResponsable = Usuario.IDUsuario;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && (ChangeTracker.OriginalValues["Usuario"] == Usuario))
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
        /// skipKeys defaults to false, and the only call in this class uses that default, so
        /// clearing AperturaCaja always nulls IDAperturaCaja. Passing true would keep the key.
        /// </summary>
        private void FixupAperturaCaja(ArqueoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The inverse collection is AperturasCajas on the other ArqueoCaja, so both ends of
            // this link are the same type.
            if (previousValue != null && previousValue.AperturasCajas.Contains(this))
            {
                previousValue.AperturasCajas.Remove(this);
            }
    
            if (AperturaCaja != null)
            {
                if (!AperturaCaja.AperturasCajas.Contains(this))
                {
                    AperturaCaja.AperturasCajas.Add(this);
                }
                if (IDAperturaCaja != AperturaCaja.IDArqueoCaja)
                {
                    IDAperturaCaja = AperturaCaja.IDArqueoCaja;
                }
            }
            else if (!skipKeys)
            {
                // Unlike FixupCaja, an absent reference also clears the key here, which the
                // nullable key allows.
                IDAperturaCaja = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AperturaCaja")
                    && (ChangeTracker.OriginalValues["AperturaCaja"] == AperturaCaja))
                {
                    ChangeTracker.OriginalValues.Remove("AperturaCaja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AperturaCaja", previousValue);
                }
                if (AperturaCaja != null && !AperturaCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    AperturaCaja.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirror of FixupAperturaCaja for the auditing user. It uses Usuario.Arqueo_Caja as the
        /// inverse and nulls IDUsuarioAuditoria when the reference is cleared.
        /// </summary>
        private void FixupUsuarioAuditoria(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Arqueo_Caja.Contains(this))
            {
                previousValue.Arqueo_Caja.Remove(this);
            }
    
            if (UsuarioAuditoria != null)
            {
                if (!UsuarioAuditoria.Arqueo_Caja.Contains(this))
                {
                    UsuarioAuditoria.Arqueo_Caja.Add(this);
                }
                if (IDUsuarioAuditoria != UsuarioAuditoria.IDUsuario)
                {
                    IDUsuarioAuditoria = UsuarioAuditoria.IDUsuario;
                }
            }
            else if (!skipKeys)
            {
                IDUsuarioAuditoria = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAuditoria")
                    && (ChangeTracker.OriginalValues["UsuarioAuditoria"] == UsuarioAuditoria))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAuditoria");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAuditoria", previousValue);
                }
                if (UsuarioAuditoria != null && !UsuarioAuditoria.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAuditoria.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every change to Valores. New members point back to this object, start tracking
        /// if this object tracks, are recorded as additions and join cascade delete; removed
        /// members undo each of those steps.
        /// </summary>
        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    item.ArqueoCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only when this object tracks. The item has just
                        // been told to track as well, so both sides record from the same point.
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                    // The subscription is made whether or not tracking is on, so cascade delete
                    // also reaches members added while tracking was off.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a member that
                    // has already moved to another ArqueoCaja keeps its new owner.
                    if (ReferenceEquals(item.ArqueoCaja, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                    }
                    // Unsubscribing stops a removed member from being marked deleted when this
                    // object is deleted later.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Fills AperturaCaja on each new member and clears it on removed members that still point
        /// here. Additions and removals are recorded only while tracking is on, and no
        /// cascade-delete link is made.
        /// </summary>
        private void FixupAperturasCajas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ArqueoCaja item in e.NewItems)
                {
                    item.AperturaCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AperturasCajas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ArqueoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.AperturaCaja, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.AperturaCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AperturasCajas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same shape as FixupAperturasCajas, writing this object into Factura.ArqueoApertura and
        /// recording changes under the name FacturasApertura.
        /// </summary>
        private void FixupFacturasApertura(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.ArqueoApertura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasApertura", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasApertura", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps for MovimientoCaja members, recorded under MovimientosApertura.
        /// </summary>
        private void FixupMovimientosApertura(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.ArqueoApertura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosApertura", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosApertura", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps for Remito members, recorded under RemitosApertura.
        /// </summary>
        private void FixupRemitosApertura(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.ArqueoApertura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitosApertura", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RemitosApertura", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps for AnulacionFormulario members, recorded under AnulacionesApertura.
        /// </summary>
        private void FixupAnulacionesApertura(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AnulacionFormulario item in e.NewItems)
                {
                    item.ArqueoApertura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AnulacionesApertura", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AnulacionFormulario item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AnulacionesApertura", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps for DocumentoFormularioOtros members, recorded under the collection's own
        /// name.
        /// </summary>
        private void FixupDocumentoFormularioOtros(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.NewItems)
                {
                    item.ArqueoApertura = this;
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
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Like FixupFacturasApertura, but as in FixupValores each Recibo is also subscribed to, or
        /// unsubscribed from, this object's state-changing event for cascade delete.
        /// </summary>
        private void FixupRecibos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Recibo item in e.NewItems)
                {
                    item.ArqueoApertura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recibos", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Recibo item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArqueoApertura, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.ArqueoApertura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibos", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same steps, using FacturaCompra.AperturaCaja as the back-reference.
        /// </summary>
        private void FixupFacturasCompra(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaCompra item in e.NewItems)
                {
                    item.AperturaCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasCompra", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaCompra item in e.OldItems)
                {
                    if (ReferenceEquals(item.AperturaCaja, this))
                    {
                        // This object no longer has a Arqueo reference.
                        item.AperturaCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasCompra", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive key hashes to the key itself, so ID 42 gives 42. Objects with ID 0 or less
        /// use the default identity hash, so the value changes once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            // In an unchecked context the cast keeps the low 32 bits, so ID 4294967297 hashes to 1
            // and distinct keys can share a hash.
            if (ID > 0) return (int)ID; else return base.GetHashCode();
        }

        #endregion

        #region ArqueoCajaTiposPropertiesImplm

        /// <summary>
        /// Casts the stored int straight to the enum without a range check, so an int with no
        /// matching member comes back as an unnamed enum value.
        /// </summary>
        public TipoArqueo TipoArqueo
        {
            get
            {
                return (TipoArqueo)(this.tTipoArqueo);
            }
            set
            {
                this.tTipoArqueo = (int)value;
            }
        }

        /// <summary>
        /// Same cast in both directions over tEstadoAuditoria, which is why writing here is
        /// recorded and raises change notifications like any scalar.
        /// </summary>
        public EstadoAuditoria EstadoAuditoria
        {
            get
            {
                return (EstadoAuditoria)(this.tEstadoAuditoria);
            }
            set
            {
                this.tEstadoAuditoria = (int)value;
            }
        }
        #endregion

        /// <summary>
        /// Gives each new instance EstadoAuditoria.Nuevo through the tracked setter. That value
        /// therefore goes through the same comparison, recording and notification as any later
        /// assignment.
        /// </summary>
        public ArqueoCaja()
        {
            this.EstadoAuditoria = EstadoAuditoria.Nuevo;
            this.ActiveForReplication = true;
        }

        #region IArqueoCaja members

        /// <summary>
        /// Depends only on whether FechaPasajeContabilidad has a value; setting that date back to
        /// null makes this false again.
        /// </summary>
        public bool PasadoContabilidad
        {
            get
            {
                return this.FechaPasajeContabilidad.HasValue;
            }
        }

        #endregion

        /// <summary>
        /// Passes the three comment fields through StringUtils.TrimOrEmpty, then requires a Caja
        /// and a responsible user. Each requirement is met by either a non-zero key or a loaded
        /// reference, and the first one missing throws InvalidPropertyValueException naming the
        /// property.
        /// </summary>
        public void Validate()
        {
            // These assignments go through the tracked setters, so if TrimOrEmpty returns a
            // different string, validation itself marks the object Modified.
            this.Comentarios = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Comentarios);
            this.ComentariosAuditoría = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.ComentariosAuditoría);
            this.ComentariosEntrega = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.ComentariosEntrega);

            // Example: IDCaja 0 with Caja null throws for Caja, while IDCaja 0 with a Caja object
            // set passes, even if that Caja has no key yet.
            if (this.IDCaja == 0 && this.Caja == null)
                throw new InvalidPropertyValueException(this, "Caja");

            // Checked only after the Caja test, so a record missing both reports Caja.
            if (this.IDUsuarioResponsable == 0 && this.Usuario == null)
                throw new InvalidPropertyValueException(this, "Usuario");
        }

        /// <summary>
        /// Returns null rather than an empty list, so this entity declares no unique constraints.
        /// </summary>
        public List<Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }


        /// <summary>
        /// Equality comes from the IsEntityEqual extension, while GetHashCode above depends on ID
        /// alone.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Produces the TipoArqueo member name, then " Caja: ", the IDCaja number and Fecha in the
        /// current culture's default format. An undefined TipoArqueo value prints as its number.
        /// </summary>
        public override string ToString()
        {
            return this.TipoArqueo.ToString() + " Caja: " + this.IDCaja + " " + this.Fecha;
        }

        /// <summary>
        /// Read-only combination of SerieInterna and NumeroInterno. NumeroInterno may be null and
        /// is passed on as it is.
        /// </summary>
        public string SerieYNroInterno
        {
            get
            {
                return Documento.GetSerieYNumero(SerieInterna, NumeroInterno);
            }
        }
    }
}
