/*
 * Models one company as a self-tracking, DataContract-serializable entity that keeps both ends of
 * its relationships in step. Scalar setters ignore unchanged values, pass the old value to
 * ChangeTracker.RecordOriginalValue and mark the entity Modified. Foreign-key setters also drop a
 * loaded reference whose ID no longer matches. Reference setters call a Fixup method that moves
 * this company between inverse collections, copies the referenced ID into the key and reconciles
 * original values. Child collections run Fixup handlers on CollectionChanged. Every Fixup returns
 * at once while IsDeserializing is set, and deserialization ends by enabling tracking.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Pais))]
    [KnownType(typeof(Impuesto))]
    [KnownType(typeof(GrupoComercial))]
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(TerminoPago))]
    [KnownType(typeof(TipoDocumentoIdentidad))]
    [KnownType(typeof(ConfiguracionContableEmpresa))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(ConfContableEmpresaGen))]
    [KnownType(typeof(ConfiguracionCodBarras))]
    [KnownType(typeof(ConfiguracionContableUnidadGestion))]
    [KnownType(typeof(CuentaContable))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(PromocionesGrupo))]
    [KnownType(typeof(ImpuestoEmpresa))]
    [KnownType(typeof(Liquidacion))]
    [KnownType(typeof(Mailing))]
    [KnownType(typeof(Notificacion))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(ProductoEmpresa))]
    [KnownType(typeof(Promocion))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(SistemaExterno))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TarjetaFidelizacion))]
    [KnownType(typeof(TerminoPagoEmpresa))]
    [KnownType(typeof(TipoMedioPagoEmpresa))]
    [KnownType(typeof(TipoMovimientoCajaEmpresa))]
    [KnownType(typeof(IndiceValor))]
    [KnownType(typeof(VariableNegocio))]
    [DataContract(IsReference = true)]
    public partial class Empresa : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the key. The getter returns the same _iDEmpresa field that IDEmpresa
        /// writes, and the private setter has an empty body, so a value assigned to ID, for example
        /// by the serializer, leaves the key unchanged. The key only moves through IDEmpresa.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDEmpresa; }
            private set { }
        }

        /// <summary>
        /// Type-level name of the key property, returned as a literal. It has to match
        /// IDPropertyName and the real IDEmpresa property, or any lookup by this name finds
        /// nothing.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDEmpresa"; }
        }

        /// <summary>
        /// Instance form of StaticIDPropertyName. The private setter ignores incoming values, so a
        /// deserialized copy still reports "IDEmpresa".
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDEmpresa"; }
            private set { }
        }

        /// <summary>
        /// True because the key is the single long IDEmpresa; there is no second key column to
        /// combine.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Instance counterpart of StaticHasOnePropertyID, fixed at true, with an empty private
        /// setter that discards serialized values.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Primary key, also read through ID. Unlike the other scalars it records no original
        /// value, and any change is guarded by the tracker state below.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    // Key changes are allowed only while tracking is off or the entity is Added.
                    // Example: an Unchanged entity loaded with IDEmpresa 12, with tracking on,
                    // throws InvalidOperationException when 13 is assigned, while a newly Added
                    // one takes 13. Assigning 12 again returns before this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Written directly, without RecordOriginalValue. OnPropertyChanged then moves
                    // an Unchanged or Modified entity to Modified and leaves an Added one as
                    // Added.
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        /// <summary>
        /// Single backing field for both ID and IDEmpresa, so the two can never disagree.
        /// </summary>
        private long _iDEmpresa;

        /// <summary>
        /// Required name: Validate trims it and throws if the result is null or empty, and ToString
        /// returns it unchanged.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // string != compares text, so assigning equal content in a different string
                // instance records nothing and leaves the state unchanged.
                if (_nombre != value)
                {
                    // The old value has to be captured before the field is overwritten; swapping
                    // these two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        /// <summary>
        /// Same tracked-scalar pattern as Nombre but without validation, so null or empty text is
        /// stored as is.
        /// </summary>
        [DataMember]
        public string NroRegImpositivo
        {
            get { return _nroRegImpositivo; }
            set
            {
                if (_nroRegImpositivo != value)
                {
                    // Old value first, then the write, then the state change in OnPropertyChanged;
                    // every scalar setter in this class keeps that order.
                    ChangeTracker.RecordOriginalValue("NroRegImpositivo", _nroRegImpositivo);
                    _nroRegImpositivo = value;
                    OnPropertyChanged("NroRegImpositivo");
                }
            }
        }
        private string _nroRegImpositivo;

        /// <summary>
        /// Another free-text tracked scalar that nothing in this class trims, checks or derives
        /// from other fields.
        /// </summary>
        [DataMember]
        public string CodigoValidacionTC
        {
            get { return _codigoValidacionTC; }
            set
            {
                if (_codigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoValidacionTC", _codigoValidacionTC);
                    _codigoValidacionTC = value;
                    OnPropertyChanged("CodigoValidacionTC");
                }
            }
        }
        private string _codigoValidacionTC;

        /// <summary>
        /// Nullable key of the Moneda reference. Trace: Moneda is loaded with IDMoneda 5 and 7 is
        /// assigned. The old 5 is recorded and Moneda is set to null. FixupMoneda writes null back
        /// through this same setter, and only then is 7 stored. The result is IDMonedaLocal 7 with
        /// no loaded Moneda.
        /// </summary>
        [DataMember]
        public long? IDMonedaLocal
        {
            get { return _iDMonedaLocal; }
            set
            {
                if (_iDMonedaLocal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMonedaLocal", _iDMonedaLocal);
                    // During deserialization members arrive one at a time, so a reference may not
                    // yet agree with its key. Skipping the check keeps a restored Moneda from
                    // being cleared before its key is read.
                    if (!IsDeserializing)
                    {
                        // Only a loaded reference with a different ID is dropped. A null Moneda,
                        // or one whose IDMoneda equals the new value, is kept, which is why
                        // FixupMoneda can write this key without undoing its own link.
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    // This assignment has to follow Moneda = null, because that call's fixup sets
                    // the key to null; storing value here afterwards restores the requested key.
                    _iDMonedaLocal = value;
                    OnPropertyChanged("IDMonedaLocal");
                }
            }
        }
        private long? _iDMonedaLocal;

        /// <summary>
        /// Non-nullable key of the Pais reference, so it holds 0 until assigned and can never be
        /// cleared to null. FixupPais has no branch that resets it.
        /// </summary>
        [DataMember]
        public long IDPais
        {
            get { return _iDPais; }
            set
            {
                if (_iDPais != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPais", _iDPais);
                    if (!IsDeserializing)
                    {
                        // A new ID that differs from the loaded Pais unloads it. FixupPais then
                        // finds Pais null and, having no else branch, leaves the key alone, so the
                        // requested number is stored by the write below without being overwritten
                        // first.
                        if (Pais != null && Pais.IDPais != value)
                        {
                            Pais = null;
                        }
                    }
                    // Stored after the reference check, so listeners notified while Pais is being
                    // cleared still see the previous key.
                    _iDPais = value;
                    OnPropertyChanged("IDPais");
                }
            }
        }
        private long _iDPais;

        /// <summary>
        /// Non-nullable key of the ImpuestoIVA reference, matched against Impuesto.IDImpuesto
        /// rather than a property named after this key.
        /// </summary>
        [DataMember]
        public long IDImpuestoIVA
        {
            get { return _iDImpuestoIVA; }
            set
            {
                if (_iDImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
                    if (!IsDeserializing)
                    {
                        // Same mismatch rule as IDPais: a loaded Impuesto with another IDImpuesto
                        // is unloaded. Since FixupImpuestoIVA never nulls this key, the new value
                        // stands.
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
        private long _iDImpuestoIVA;

        /// <summary>
        /// Nullable long with no reference property behind it, so changing it unloads nothing. Null
        /// and any number pass through the plain tracked-scalar path.
        /// </summary>
        [DataMember]
        public long? ImplGadgetCotizaciones
        {
            get { return _implGadgetCotizaciones; }
            set
            {
                if (_implGadgetCotizaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("ImplGadgetCotizaciones", _implGadgetCotizaciones);
                    _implGadgetCotizaciones = value;
                    OnPropertyChanged("ImplGadgetCotizaciones");
                }
            }
        }
        private long? _implGadgetCotizaciones;

        /// <summary>
        /// Optional key of GrupoComercial. Null means no group is linked, and clearing the
        /// GrupoComercial reference through its setter also nulls this key.
        /// </summary>
        [DataMember]
        public long? IDGrupoComercial
        {
            get { return _iDGrupoComercial; }
            set
            {
                if (_iDGrupoComercial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDGrupoComercial", _iDGrupoComercial);
                    if (!IsDeserializing)
                    {
                        // Setting this key to another group's ID unloads the current
                        // GrupoComercial. The fixup's null write is then overwritten by the
                        // assignment below, as traced for IDMonedaLocal.
                        if (GrupoComercial != null && GrupoComercial.IDGrupoComercial != value)
                        {
                            GrupoComercial = null;
                        }
                    }
                    _iDGrupoComercial = value;
                    OnPropertyChanged("IDGrupoComercial");
                }
            }
        }
        private long? _iDGrupoComercial;

        /// <summary>
        /// Optional key of the Direccion reference. It follows the same rules as IDMonedaLocal,
        /// with Direccion.IDDireccion as the compared ID.
        /// </summary>
        [DataMember]
        public long? IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                    if (!IsDeserializing)
                    {
                        // A Direccion loaded for another ID is released here. Its fixup also
                        // removes this company from that address's Empresas collection.
                        if (Direccion != null && Direccion.IDDireccion != value)
                        {
                            Direccion = null;
                        }
                    }
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }
        private long? _iDDireccion;

        /// <summary>
        /// Optional key of the Imagen reference, null when no image is linked.
        /// </summary>
        [DataMember]
        public long? IDImagen
        {
            get { return _iDImagen; }
            set
            {
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    if (!IsDeserializing)
                    {
                        // Releasing a mismatched Imagen runs FixupImagen, which takes this company
                        // out of Imagen.Empresas and, if tracking is on, records the old
                        // reference.
                        if (Imagen != null && Imagen.IDImagen != value)
                        {
                            Imagen = null;
                        }
                    }
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }
        private long? _iDImagen;

        /// <summary>
        /// Optional key of the single ListaPrecioValuacionSaldos reference. It is independent of
        /// the Lista_Precio1 and Lista_Precio2 collections, which also hold ListaPrecio items.
        /// </summary>
        [DataMember]
        public long? IDListaPrecioValuacionSaldos
        {
            get { return _iDListaPrecioValuacionSaldos; }
            set
            {
                if (_iDListaPrecioValuacionSaldos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecioValuacionSaldos", _iDListaPrecioValuacionSaldos);
                    if (!IsDeserializing)
                    {
                        // Compared with ListaPrecio.IDListaPrecio. A mismatch unloads the price
                        // list, so outside deserialization the reference and key do not point at
                        // different rows.
                        if (ListaPrecioValuacionSaldos != null && ListaPrecioValuacionSaldos.IDListaPrecio != value)
                        {
                            ListaPrecioValuacionSaldos = null;
                        }
                    }
                    _iDListaPrecioValuacionSaldos = value;
                    OnPropertyChanged("IDListaPrecioValuacionSaldos");
                }
            }
        }
        private long? _iDListaPrecioValuacionSaldos;

        /// <summary>
        /// Optional key of TerminoPagoDefault; its inverse on TerminoPago is the EmpresasDefault
        /// collection, not Empresas.
        /// </summary>
        [DataMember]
        public long? IDTerminoPagoDefault
        {
            get { return _iDTerminoPagoDefault; }
            set
            {
                if (_iDTerminoPagoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTerminoPagoDefault", _iDTerminoPagoDefault);
                    if (!IsDeserializing)
                    {
                        // A mismatched default payment term is released, which takes this company
                        // out of that term's EmpresasDefault list.
                        if (TerminoPagoDefault != null && TerminoPagoDefault.IDTerminoPago != value)
                        {
                            TerminoPagoDefault = null;
                        }
                    }
                    _iDTerminoPagoDefault = value;
                    OnPropertyChanged("IDTerminoPagoDefault");
                }
            }
        }
        private long? _iDTerminoPagoDefault;

        /// <summary>
        /// Optional key of TipoDocumentoIdentidadDefault, compared with the referenced object's
        /// IDTipoDocumentoIdentidad.
        /// </summary>
        [DataMember]
        public long? IDTipoDocumentoIdentidadDefault
        {
            get { return _iDTipoDocumentoIdentidadDefault; }
            set
            {
                if (_iDTipoDocumentoIdentidadDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumentoIdentidadDefault", _iDTipoDocumentoIdentidadDefault);
                    if (!IsDeserializing)
                    {
                        // Same release rule as the other optional keys; restoring the requested
                        // value depends on the assignment that follows this block.
                        if (TipoDocumentoIdentidadDefault != null && TipoDocumentoIdentidadDefault.IDTipoDocumentoIdentidad != value)
                        {
                            TipoDocumentoIdentidadDefault = null;
                        }
                    }
                    _iDTipoDocumentoIdentidadDefault = value;
                    OnPropertyChanged("IDTipoDocumentoIdentidadDefault");
                }
            }
        }
        private long? _iDTipoDocumentoIdentidadDefault;

        /// <summary>
        /// Tracked like any scalar. Setting it marks the entity Modified, but it neither calls
        /// MarkAsDeleted nor moves the tracker to Deleted, so no navigation properties are cleared.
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
        /// Audit field using the same tracked setter. Nothing in this class fills it, so whichever
        /// code writes it also marks the entity Modified.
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
        /// DateTime is a value type, so an unset creation date is DateTime.MinValue rather than
        /// null. Its equality compares ticks only, so two values that differ only in Kind count as
        /// unchanged.
        /// </summary>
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
        private DateTime _fechaCreacion;

        /// <summary>
        /// Nullable, unlike UsrCreacion, so an entity can carry no modifier ID at all.
        /// </summary>
        [DataMember]
        public long? UsrModificacion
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
        private long? _usrModificacion;

        /// <summary>
        /// The != on DateTime? is lifted: null against null is equal and returns early, while null
        /// against any date counts as a change.
        /// </summary>
        [DataMember]
        public DateTime? FechaModificacion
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
        private DateTime? _fechaModificacion;

        /// <summary>
        /// Arrays are compared by reference here. A new array with identical bytes still records
        /// the old array and marks the entity Modified, while assigning the same array instance
        /// does nothing.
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Local currency reference. A normal set runs FixupMoneda, which puts this company into
        /// Moneda.Empresas and copies IDMoneda into IDMonedaLocal, then raises PropertyChanged.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // ReferenceEquals is used, so another instance representing the same currency row
                // still counts as a change and re-runs the fixup.
                if (!ReferenceEquals(_moneda, value))
                {
                    // Under ManualPropertySet only the field is written: no previous value is
                    // kept, no inverse collection or key is touched and no event is raised.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs after the field is written, because it reads Moneda to
                        // decide what to link and which key to copy.
                        FixupMoneda(previousValue);
                        // OnNavigationPropertyChanged leaves State untouched. A Modified state
                        // here comes from the key written by the fixup, and only when that ID
                        // actually differs.
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;

        /// <summary>
        /// Country reference; FixupPais keeps IDPais equal to Pais.IDPais while a country is
        /// loaded.
        /// </summary>
        [DataMember]
        public Pais Pais
        {
            get { return _pais; }
            set
            {
                if (!ReferenceEquals(_pais, value))
                {
                    // The previous value is captured before the field changes so FixupPais can
                    // take this company out of the old country's Empresas.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pais;
                    _pais = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPais(previousValue);
                        OnNavigationPropertyChanged("Pais");
                    }
                }
            }
        }
        private Pais _pais;

        /// <summary>
        /// Reference of type Impuesto whose key property is IDImpuestoIVA; FixupImpuestoIVA links
        /// through Impuesto.Empresas.
        /// </summary>
        [DataMember]
        public Impuesto ImpuestoIVA
        {
            get { return _impuestoIVA; }
            set
            {
                if (!ReferenceEquals(_impuestoIVA, value))
                {
                    // Same capture rule: without the previous value the old tax would keep listing
                    // this company.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _impuestoIVA;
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

        /// <summary>
        /// Optional commercial group. Setting it to null through here also nulls IDGrupoComercial
        /// through FixupGrupoComercial.
        /// </summary>
        [DataMember]
        public GrupoComercial GrupoComercial
        {
            get { return _grupoComercial; }
            set
            {
                if (!ReferenceEquals(_grupoComercial, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _grupoComercial;
                    _grupoComercial = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupGrupoComercial(previousValue);
                        OnNavigationPropertyChanged("GrupoComercial");
                    }
                }
            }
        }
        private GrupoComercial _grupoComercial;

        /// <summary>
        /// Address reference. A new Direccion is added to its Empresas and, when this company is
        /// tracked, starts being tracked as well.
        /// </summary>
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _direccion;
                    _direccion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDireccion(previousValue);
                        OnNavigationPropertyChanged("Direccion");
                    }
                }
            }
        }
        private Direccion _direccion;

        /// <summary>
        /// Image reference with the same fixup flow, linking through Imagen.Empresas and IDImagen.
        /// </summary>
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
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
        /// Single price-list reference used for balance valuation. In this code it is unrelated to
        /// the items held in Lista_Precio1 or Lista_Precio2.
        /// </summary>
        [DataMember]
        public ListaPrecio ListaPrecioValuacionSaldos
        {
            get { return _listaPrecioValuacionSaldos; }
            set
            {
                if (!ReferenceEquals(_listaPrecioValuacionSaldos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecioValuacionSaldos;
                    _listaPrecioValuacionSaldos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecioValuacionSaldos(previousValue);
                        OnNavigationPropertyChanged("ListaPrecioValuacionSaldos");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecioValuacionSaldos;

        /// <summary>
        /// Default payment term; its fixup uses TerminoPago.EmpresasDefault as the inverse list.
        /// </summary>
        [DataMember]
        public TerminoPago TerminoPagoDefault
        {
            get { return _terminoPagoDefault; }
            set
            {
                if (!ReferenceEquals(_terminoPagoDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _terminoPagoDefault;
                    _terminoPagoDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTerminoPagoDefault(previousValue);
                        OnNavigationPropertyChanged("TerminoPagoDefault");
                    }
                }
            }
        }
        private TerminoPago _terminoPagoDefault;

        /// <summary>
        /// Default identity-document type, linked through TipoDocumentoIdentidad.Empresas and
        /// IDTipoDocumentoIdentidadDefault.
        /// </summary>
        [DataMember]
        public TipoDocumentoIdentidad TipoDocumentoIdentidadDefault
        {
            get { return _tipoDocumentoIdentidadDefault; }
            set
            {
                if (!ReferenceEquals(_tipoDocumentoIdentidadDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocumentoIdentidadDefault;
                    _tipoDocumentoIdentidadDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumentoIdentidadDefault(previousValue);
                        OnNavigationPropertyChanged("TipoDocumentoIdentidadDefault");
                    }
                }
            }
        }
        private TipoDocumentoIdentidad _tipoDocumentoIdentidadDefault;

        /// <summary>
        /// One-to-one style link with no key property on this side. FixupConfiguracionContable sets
        /// the configuration's own Empresa to this company instead of adding it to a collection.
        /// </summary>
        [DataMember]
        public ConfiguracionContableEmpresa ConfiguracionContable
        {
            get { return _configuracionContable; }
            set
            {
                if (!ReferenceEquals(_configuracionContable, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _configuracionContable;
                    _configuracionContable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupConfiguracionContable(previousValue);
                        OnNavigationPropertyChanged("ConfiguracionContable");
                    }
                }
            }
        }
        private ConfiguracionContableEmpresa _configuracionContable;

        /// <summary>
        /// Child collection of Cliente. The getter creates it on first access and subscribes
        /// FixupClientes, so it is never null and each Add or Remove updates the child's Empresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<Cliente> Clientes
        {
            get
            {
                if (_clientes == null)
                {
                    _clientes = new TrackableCollection<Cliente>();
                    // Subscribing at creation is what makes adding a Cliente set its Empresa;
                    // without it the collection would hold children with no link back.
                    _clientes.CollectionChanged += FixupClientes;
                }
                return _clientes;
            }
            set
            {
                if (!ReferenceEquals(_clientes, value))
                {
                    // Replacing the collection while tracking is on is refused unless
                    // ManualPropertySet is set. Items already inside would never pass through
                    // FixupClientes or the tracker's addition records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientes != null)
                    {
                        // The handler is moved from the old collection to the new one, so later
                        // changes to a discarded collection no longer affect this company.
                        _clientes.CollectionChanged -= FixupClientes;
                    }
                    _clientes = value;
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged += FixupClientes;
                    }
                    // Assigning a collection raises PropertyChanged but does not run FixupClientes
                    // for the items it already holds.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Clientes");
                }
            }
        }
        private TrackableCollection<Cliente> _clientes;

        /// <summary>
        /// Children of type ConfContableEmpresaGen, with the same lazy creation and handler wiring
        /// as Clientes; adding one sets its Empresa to this company.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfContableEmpresaGen> Conf_Contable_Empresa_Gen
        {
            get
            {
                if (_conf_Contable_Empresa_Gen == null)
                {
                    _conf_Contable_Empresa_Gen = new TrackableCollection<ConfContableEmpresaGen>();
                    _conf_Contable_Empresa_Gen.CollectionChanged += FixupConf_Contable_Empresa_Gen;
                }
                return _conf_Contable_Empresa_Gen;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Empresa_Gen, value))
                {
                    // Same guard as Clientes: a tracked company refuses a wholesale replacement
                    // outside ManualPropertySet, throwing the shared FixupChangeTrackingCollection
                    // message.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_Empresa_Gen != null)
                    {
                        _conf_Contable_Empresa_Gen.CollectionChanged -= FixupConf_Contable_Empresa_Gen;
                    }
                    _conf_Contable_Empresa_Gen = value;
                    if (_conf_Contable_Empresa_Gen != null)
                    {
                        _conf_Contable_Empresa_Gen.CollectionChanged += FixupConf_Contable_Empresa_Gen;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Conf_Contable_Empresa_Gen");
                }
            }
        }
        private TrackableCollection<ConfContableEmpresaGen> _conf_Contable_Empresa_Gen;

        /// <summary>
        /// Barcode-configuration children. The getter never returns null, so callers can Add
        /// immediately and FixupConfiguracionesCodigosBarras links each item.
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_configuracionesCodigosBarras != null)
                    {
                        // Unsubscribing from the previous collection before the swap keeps the old
                        // list from pushing later changes into this company.
                        _configuracionesCodigosBarras.CollectionChanged -= FixupConfiguracionesCodigosBarras;
                    }
                    _configuracionesCodigosBarras = value;
                    if (_configuracionesCodigosBarras != null)
                    {
                        _configuracionesCodigosBarras.CollectionChanged += FixupConfiguracionesCodigosBarras;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ConfiguracionesCodigosBarras");
                }
            }
        }
        private TrackableCollection<ConfiguracionCodBarras> _configuracionesCodigosBarras;

        /// <summary>
        /// Children of type ConfiguracionContableUnidadGestion, linked back through their Empresa
        /// property by FixupConfiguracionesContablesUnidadGestion.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableUnidadGestion> ConfiguracionesContablesUnidadGestion
        {
            get
            {
                if (_configuracionesContablesUnidadGestion == null)
                {
                    _configuracionesContablesUnidadGestion = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _configuracionesContablesUnidadGestion.CollectionChanged += FixupConfiguracionesContablesUnidadGestion;
                }
                return _configuracionesContablesUnidadGestion;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesContablesUnidadGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_configuracionesContablesUnidadGestion != null)
                    {
                        _configuracionesContablesUnidadGestion.CollectionChanged -= FixupConfiguracionesContablesUnidadGestion;
                    }
                    _configuracionesContablesUnidadGestion = value;
                    if (_configuracionesContablesUnidadGestion != null)
                    {
                        // Only a non-null replacement is subscribed; assigning null leaves the
                        // field null until the getter next creates a fresh, subscribed collection.
                        _configuracionesContablesUnidadGestion.CollectionChanged += FixupConfiguracionesContablesUnidadGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ConfiguracionesContablesUnidadGestion");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _configuracionesContablesUnidadGestion;

        /// <summary>
        /// CuentaContable children under the property name Cuenta_Contable; the tracker records
        /// additions and removals under that same name.
        /// </summary>
        [DataMember]
        public TrackableCollection<CuentaContable> Cuenta_Contable
        {
            get
            {
                if (_cuenta_Contable == null)
                {
                    _cuenta_Contable = new TrackableCollection<CuentaContable>();
                    _cuenta_Contable.CollectionChanged += FixupCuenta_Contable;
                }
                return _cuenta_Contable;
            }
            set
            {
                if (!ReferenceEquals(_cuenta_Contable, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cuenta_Contable != null)
                    {
                        _cuenta_Contable.CollectionChanged -= FixupCuenta_Contable;
                    }
                    _cuenta_Contable = value;
                    if (_cuenta_Contable != null)
                    {
                        _cuenta_Contable.CollectionChanged += FixupCuenta_Contable;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Cuenta_Contable");
                }
            }
        }
        private TrackableCollection<CuentaContable> _cuenta_Contable;

        /// <summary>
        /// Documento children. Each added Documento gets this company as Empresa, and removing one
        /// clears that link only if it still points here.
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged -= FixupDocumentos;
                    }
                    _documentos = value;
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged += FixupDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Documentos");
                }
            }
        }
        private TrackableCollection<Documento> _documentos;

        /// <summary>
        /// PromocionesGrupo children exposed as GruposPromociones; the tracker key is the property
        /// name, not the item type.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionesGrupo> GruposPromociones
        {
            get
            {
                if (_gruposPromociones == null)
                {
                    _gruposPromociones = new TrackableCollection<PromocionesGrupo>();
                    _gruposPromociones.CollectionChanged += FixupGruposPromociones;
                }
                return _gruposPromociones;
            }
            set
            {
                if (!ReferenceEquals(_gruposPromociones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gruposPromociones != null)
                    {
                        _gruposPromociones.CollectionChanged -= FixupGruposPromociones;
                    }
                    _gruposPromociones = value;
                    if (_gruposPromociones != null)
                    {
                        _gruposPromociones.CollectionChanged += FixupGruposPromociones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("GruposPromociones");
                }
            }
        }
        private TrackableCollection<PromocionesGrupo> _gruposPromociones;

        /// <summary>
        /// ImpuestoEmpresa children, separate from the single ImpuestoIVA reference, which links
        /// through Impuesto.Empresas instead.
        /// </summary>
        [DataMember]
        public TrackableCollection<ImpuestoEmpresa> ImpuestosEmpresa
        {
            get
            {
                if (_impuestosEmpresa == null)
                {
                    _impuestosEmpresa = new TrackableCollection<ImpuestoEmpresa>();
                    _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                }
                return _impuestosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_impuestosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged -= FixupImpuestosEmpresa;
                    }
                    _impuestosEmpresa = value;
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ImpuestosEmpresa");
                }
            }
        }
        private TrackableCollection<ImpuestoEmpresa> _impuestosEmpresa;

        /// <summary>
        /// Liquidacion children with the standard lazy collection and the FixupLiquidaciones
        /// handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Liquidacion> Liquidaciones
        {
            get
            {
                if (_liquidaciones == null)
                {
                    _liquidaciones = new TrackableCollection<Liquidacion>();
                    _liquidaciones.CollectionChanged += FixupLiquidaciones;
                }
                return _liquidaciones;
            }
            set
            {
                if (!ReferenceEquals(_liquidaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_liquidaciones != null)
                    {
                        _liquidaciones.CollectionChanged -= FixupLiquidaciones;
                    }
                    _liquidaciones = value;
                    if (_liquidaciones != null)
                    {
                        _liquidaciones.CollectionChanged += FixupLiquidaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Liquidaciones");
                }
            }
        }
        private TrackableCollection<Liquidacion> _liquidaciones;

        /// <summary>
        /// ListaPrecio children owned through ListaPrecio.Empresa: adding one sets that single
        /// reference to this company.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecio> Lista_Precio1
        {
            get
            {
                if (_lista_Precio1 == null)
                {
                    _lista_Precio1 = new TrackableCollection<ListaPrecio>();
                    _lista_Precio1.CollectionChanged += FixupLista_Precio1;
                }
                return _lista_Precio1;
            }
            set
            {
                if (!ReferenceEquals(_lista_Precio1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lista_Precio1 != null)
                    {
                        _lista_Precio1.CollectionChanged -= FixupLista_Precio1;
                    }
                    _lista_Precio1 = value;
                    if (_lista_Precio1 != null)
                    {
                        _lista_Precio1.CollectionChanged += FixupLista_Precio1;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Lista_Precio1");
                }
            }
        }
        private TrackableCollection<ListaPrecio> _lista_Precio1;

        /// <summary>
        /// A second ListaPrecio collection that links differently. FixupLista_Precio2 adds this
        /// company to each list's Empresas1 collection instead of setting a single owner.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecio> Lista_Precio2
        {
            get
            {
                if (_lista_Precio2 == null)
                {
                    _lista_Precio2 = new TrackableCollection<ListaPrecio>();
                    _lista_Precio2.CollectionChanged += FixupLista_Precio2;
                }
                return _lista_Precio2;
            }
            set
            {
                if (!ReferenceEquals(_lista_Precio2, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        // The same replacement guard applies, even though this handler manages a
                        // shared link rather than ownership.
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lista_Precio2 != null)
                    {
                        _lista_Precio2.CollectionChanged -= FixupLista_Precio2;
                    }
                    _lista_Precio2 = value;
                    if (_lista_Precio2 != null)
                    {
                        _lista_Precio2.CollectionChanged += FixupLista_Precio2;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Lista_Precio2");
                }
            }
        }
        private TrackableCollection<ListaPrecio> _lista_Precio2;

        /// <summary>
        /// Mailing children, each pointed back here through Mailing.Empresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<Mailing> Mailings
        {
            get
            {
                if (_mailings == null)
                {
                    _mailings = new TrackableCollection<Mailing>();
                    _mailings.CollectionChanged += FixupMailings;
                }
                return _mailings;
            }
            set
            {
                if (!ReferenceEquals(_mailings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mailings != null)
                    {
                        _mailings.CollectionChanged -= FixupMailings;
                    }
                    _mailings = value;
                    if (_mailings != null)
                    {
                        _mailings.CollectionChanged += FixupMailings;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Mailings");
                }
            }
        }
        private TrackableCollection<Mailing> _mailings;

        /// <summary>
        /// Notificacion children. The handler follows the collection object, so notifications added
        /// to a collection assigned through the setter are linked as well.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Notificaciones");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificaciones;

        /// <summary>
        /// PlanPagos children exposed as PlanesPagos.
        /// </summary>
        [DataMember]
        public TrackableCollection<PlanPagos> PlanesPagos
        {
            get
            {
                if (_planesPagos == null)
                {
                    _planesPagos = new TrackableCollection<PlanPagos>();
                    _planesPagos.CollectionChanged += FixupPlanesPagos;
                }
                return _planesPagos;
            }
            set
            {
                if (!ReferenceEquals(_planesPagos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged -= FixupPlanesPagos;
                    }
                    _planesPagos = value;
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged += FixupPlanesPagos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PlanesPagos");
                }
            }
        }
        private TrackableCollection<PlanPagos> _planesPagos;

        /// <summary>
        /// ProductoEmpresa children. Adding one to a tracked company also starts tracking the
        /// product entry if it was not yet tracked.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoEmpresa> ProductosEmpresa
        {
            get
            {
                if (_productosEmpresa == null)
                {
                    _productosEmpresa = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                }
                return _productosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
                    }
                    _productosEmpresa = value;
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ProductosEmpresa");
                }
            }
        }
        private TrackableCollection<ProductoEmpresa> _productosEmpresa;

        /// <summary>
        /// Promocion children, separate from GruposPromociones, which holds PromocionesGrupo items.
        /// </summary>
        [DataMember]
        public TrackableCollection<Promocion> Promociones
        {
            get
            {
                if (_promociones == null)
                {
                    _promociones = new TrackableCollection<Promocion>();
                    _promociones.CollectionChanged += FixupPromociones;
                }
                return _promociones;
            }
            set
            {
                if (!ReferenceEquals(_promociones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promociones != null)
                    {
                        _promociones.CollectionChanged -= FixupPromociones;
                    }
                    _promociones = value;
                    if (_promociones != null)
                    {
                        _promociones.CollectionChanged += FixupPromociones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Promociones");
                }
            }
        }
        private TrackableCollection<Promocion> _promociones;

        /// <summary>
        /// SKUEmpresa children exposed as SKUsEmpresa and backed by the field _sKUsEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;

        /// <summary>
        /// SistemaExterno children. Removing one whose Empresa already points to another company
        /// leaves that other link in place.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SistemasExternos");
                }
            }
        }
        private TrackableCollection<SistemaExterno> _sistemasExternos;

        /// <summary>
        /// Sucursal children; each added branch receives this company as its Empresa.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;

        /// <summary>
        /// TarjetaFidelizacion children with the standard lazy collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<TarjetaFidelizacion> TarjetasFidelizacion
        {
            get
            {
                if (_tarjetasFidelizacion == null)
                {
                    _tarjetasFidelizacion = new TrackableCollection<TarjetaFidelizacion>();
                    _tarjetasFidelizacion.CollectionChanged += FixupTarjetasFidelizacion;
                }
                return _tarjetasFidelizacion;
            }
            set
            {
                if (!ReferenceEquals(_tarjetasFidelizacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tarjetasFidelizacion != null)
                    {
                        _tarjetasFidelizacion.CollectionChanged -= FixupTarjetasFidelizacion;
                    }
                    _tarjetasFidelizacion = value;
                    if (_tarjetasFidelizacion != null)
                    {
                        _tarjetasFidelizacion.CollectionChanged += FixupTarjetasFidelizacion;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TarjetasFidelizacion");
                }
            }
        }
        private TrackableCollection<TarjetaFidelizacion> _tarjetasFidelizacion;

        /// <summary>
        /// TerminoPagoEmpresa children, separate from TerminoPagoDefault, which links a TerminoPago
        /// through EmpresasDefault.
        /// </summary>
        [DataMember]
        public TrackableCollection<TerminoPagoEmpresa> TerminosPagos
        {
            get
            {
                if (_terminosPagos == null)
                {
                    _terminosPagos = new TrackableCollection<TerminoPagoEmpresa>();
                    _terminosPagos.CollectionChanged += FixupTerminosPagos;
                }
                return _terminosPagos;
            }
            set
            {
                if (!ReferenceEquals(_terminosPagos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_terminosPagos != null)
                    {
                        _terminosPagos.CollectionChanged -= FixupTerminosPagos;
                    }
                    _terminosPagos = value;
                    if (_terminosPagos != null)
                    {
                        _terminosPagos.CollectionChanged += FixupTerminosPagos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TerminosPagos");
                }
            }
        }
        private TrackableCollection<TerminoPagoEmpresa> _terminosPagos;

        /// <summary>
        /// TipoMedioPagoEmpresa children exposed as TiposMedioPagoEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMedioPagoEmpresa> TiposMedioPagoEmpresa
        {
            get
            {
                if (_tiposMedioPagoEmpresa == null)
                {
                    _tiposMedioPagoEmpresa = new TrackableCollection<TipoMedioPagoEmpresa>();
                    _tiposMedioPagoEmpresa.CollectionChanged += FixupTiposMedioPagoEmpresa;
                }
                return _tiposMedioPagoEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMedioPagoEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMedioPagoEmpresa != null)
                    {
                        _tiposMedioPagoEmpresa.CollectionChanged -= FixupTiposMedioPagoEmpresa;
                    }
                    _tiposMedioPagoEmpresa = value;
                    if (_tiposMedioPagoEmpresa != null)
                    {
                        _tiposMedioPagoEmpresa.CollectionChanged += FixupTiposMedioPagoEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TiposMedioPagoEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMedioPagoEmpresa> _tiposMedioPagoEmpresa;

        /// <summary>
        /// TipoMovimientoCajaEmpresa children exposed as TiposMovimientoCajaEmpresa.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMovimientoCajaEmpresa> TiposMovimientoCajaEmpresa
        {
            get
            {
                if (_tiposMovimientoCajaEmpresa == null)
                {
                    _tiposMovimientoCajaEmpresa = new TrackableCollection<TipoMovimientoCajaEmpresa>();
                    _tiposMovimientoCajaEmpresa.CollectionChanged += FixupTiposMovimientoCajaEmpresa;
                }
                return _tiposMovimientoCajaEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMovimientoCajaEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMovimientoCajaEmpresa != null)
                    {
                        _tiposMovimientoCajaEmpresa.CollectionChanged -= FixupTiposMovimientoCajaEmpresa;
                    }
                    _tiposMovimientoCajaEmpresa = value;
                    if (_tiposMovimientoCajaEmpresa != null)
                    {
                        _tiposMovimientoCajaEmpresa.CollectionChanged += FixupTiposMovimientoCajaEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TiposMovimientoCajaEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCajaEmpresa> _tiposMovimientoCajaEmpresa;

        /// <summary>
        /// IndiceValor children exposed as ValoresIndice.
        /// </summary>
        [DataMember]
        public TrackableCollection<IndiceValor> ValoresIndice
        {
            get
            {
                if (_valoresIndice == null)
                {
                    _valoresIndice = new TrackableCollection<IndiceValor>();
                    _valoresIndice.CollectionChanged += FixupValoresIndice;
                }
                return _valoresIndice;
            }
            set
            {
                if (!ReferenceEquals(_valoresIndice, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valoresIndice != null)
                    {
                        _valoresIndice.CollectionChanged -= FixupValoresIndice;
                    }
                    _valoresIndice = value;
                    if (_valoresIndice != null)
                    {
                        _valoresIndice.CollectionChanged += FixupValoresIndice;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ValoresIndice");
                }
            }
        }
        private TrackableCollection<IndiceValor> _valoresIndice;

        /// <summary>
        /// VariableNegocio children, the last collection cleared by ClearNavigationProperties.
        /// </summary>
        [DataMember]
        public TrackableCollection<VariableNegocio> VariablesNegocio
        {
            get
            {
                if (_variablesNegocio == null)
                {
                    _variablesNegocio = new TrackableCollection<VariableNegocio>();
                    _variablesNegocio.CollectionChanged += FixupVariablesNegocio;
                }
                return _variablesNegocio;
            }
            set
            {
                if (!ReferenceEquals(_variablesNegocio, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_variablesNegocio != null)
                    {
                        _variablesNegocio.CollectionChanged -= FixupVariablesNegocio;
                    }
                    _variablesNegocio = value;
                    if (_variablesNegocio != null)
                    {
                        _variablesNegocio.CollectionChanged += FixupVariablesNegocio;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("VariablesNegocio");
                }
            }
        }
        private TrackableCollection<VariableNegocio> _variablesNegocio;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Called by every scalar setter after the field changes. An Unchanged or Modified entity
        /// becomes Modified. Added stays Added, so it is still inserted as new, and Deleted stays
        /// Deleted, so a late field write cannot bring it back. The state is updated before
        /// listeners run, so a handler already sees Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // Listeners are optional; with none attached, only the state change above takes
            // effect.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used for references and collections. It only raises PropertyChanged and never sets
        /// State, so replacing a reference alone does not make the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers have to go through an INotifyPropertyChanged
        /// reference; add and remove forward to the private delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Backing delegate, null when nobody listens, which both raise methods check before
        /// invoking it.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created on first read and itself a DataMember, so state and original values travel with
        /// the entity. All code in this class reads it through this getter and so never sees null.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here makes a freshly created tracker report a move to Deleted,
                    // which clears this company's links.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // A replaced tracker is unsubscribed first, so if it changes state later it
                    // cannot clear this entity's navigation properties.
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
        /// Reacts only to a pending Deleted state. Every reference and child collection is then
        /// cleared, so parents drop this company and children lose their link as soon as the
        /// tracker reports the change.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the sender reports a change to Deleted, this company is marked deleted too through
        /// MarkAsDeleted. Other states are ignored, and nothing else on the sender is read.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before the serializer reads any member. With the flag set, every Fixup method
        /// returns at once and the key setters skip the reference mismatch check.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are read: fixups are re-enabled and tracking is switched on, so
        /// later edits by the receiver are recorded. Links restored during deserialization are not
        /// re-checked here.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled after the flag is cleared, so the first change on a freshly
            // received entity already goes through both fixup and recording.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs when the entity is about to become Deleted. Each reference goes through its setter,
        /// so fixups remove this company from parent collections and null the nullable keys. IDPais
        /// and IDImpuestoIVA keep their last numbers. Reading each collection creates an empty one
        /// if needed, so Clear never meets null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Moneda = null;
            Pais = null;
            ImpuestoIVA = null;
            GrupoComercial = null;
            Direccion = null;
            Imagen = null;
            ListaPrecioValuacionSaldos = null;
            TerminoPagoDefault = null;
            TipoDocumentoIdentidadDefault = null;
            // Nulled through the property, so FixupConfiguracionContable removes the
            // configuration's back link if it pointed here.
            ConfiguracionContable = null;
            Clientes.Clear();
            Conf_Contable_Empresa_Gen.Clear();
            ConfiguracionesCodigosBarras.Clear();
            ConfiguracionesContablesUnidadGestion.Clear();
            Cuenta_Contable.Clear();
            Documentos.Clear();
            GruposPromociones.Clear();
            ImpuestosEmpresa.Clear();
            Liquidaciones.Clear();
            Lista_Precio1.Clear();
            Lista_Precio2.Clear();
            Mailings.Clear();
            Notificaciones.Clear();
            PlanesPagos.Clear();
            ProductosEmpresa.Clear();
            Promociones.Clear();
            SKUsEmpresa.Clear();
            SistemasExternos.Clear();
            Sucursales.Clear();
            TarjetasFidelizacion.Clear();
            TerminosPagos.Clear();
            TiposMedioPagoEmpresa.Clear();
            TiposMovimientoCajaEmpresa.Clear();
            ValoresIndice.Clear();
            VariablesNegocio.Clear();
        }

        /// <summary>
        /// Called with the reference Moneda held before the assignment. It unlinks this company
        /// from the old currency's Empresas, links it into the new one and copies IDMoneda into
        /// IDMonedaLocal. It then reconciles the tracker's "Moneda" entry and starts tracking the
        /// new currency when needed. skipKeys, false by default, only affects the null case.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            // Returning here keeps the fixup from editing inverse collections or keys while the
            // serializer is still filling members.
            if (IsDeserializing)
            {
                return;
            }

            // Contains is checked before Remove and Add, so running the fixup from both ends of a
            // link cannot remove a missing entry or add a duplicate.
            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.Empresas.Contains(this))
                {
                    Moneda.Empresas.Add(this);
                }
                // Written through the property so its setter records the old key and marks the
                // entity Modified. Because the value equals Moneda.IDMoneda, that setter keeps
                // Moneda loaded.
                IDMonedaLocal = Moneda.IDMoneda;
            }
            else if (!skipKeys)
            {
                // Clearing the reference clears the key too unless skipKeys is true. The Moneda
                // setter always passes false, so only a direct call with true keeps the old key.
                IDMonedaLocal = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The dictionary value is typed object, so == here compares references: the entry
                // is removed only when the stored original is the very instance now assigned.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    // Removing the entry marks the reference as back at its original. Example: A
                    // is replaced by B, then by A again; if "Moneda" holds A, this second fixup
                    // removes the entry.
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    // Otherwise the reference held before this assignment is passed to
                    // RecordOriginalValue.
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A currency linked to a tracked company starts tracking too, so its own edits
                    // are recorded.
                    Moneda.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like FixupMoneda but with no skipKeys parameter and no null branch. IDPais is
        /// non-nullable, so setting Pais with IDPais 3 to null leaves IDPais at 3.
        /// </summary>
        private void FixupPais(Pais previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                // Removes this company from the old country's Empresas only when it is actually
                // listed there.
                previousValue.Empresas.Remove(this);
            }

            if (Pais != null)
            {
                if (!Pais.Empresas.Contains(this))
                {
                    Pais.Empresas.Add(this);
                }
                // Copying the loaded country's ID keeps IDPais in step; the IDPais setter then
                // sees a match and keeps Pais.
                IDPais = Pais.IDPais;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo detection as for Moneda, keyed by "Pais".
                if (ChangeTracker.OriginalValues.ContainsKey("Pais")
                    && (ChangeTracker.OriginalValues["Pais"] == Pais))
                {
                    ChangeTracker.OriginalValues.Remove("Pais");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pais", previousValue);
                }
                if (Pais != null && !Pais.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Starts tracking a country that was attached while it was untracked.
                    Pais.StartTracking();
                }
            }
        }

        /// <summary>
        /// Links through Impuesto.Empresas and copies IDImpuesto into IDImpuestoIVA. Like
        /// FixupPais, it leaves the non-nullable key untouched when the reference is cleared.
        /// </summary>
        private void FixupImpuestoIVA(Impuesto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (ImpuestoIVA != null)
            {
                if (!ImpuestoIVA.Empresas.Contains(this))
                {
                    ImpuestoIVA.Empresas.Add(this);
                }
                // The tax's IDImpuesto becomes this company's IDImpuestoIVA, so an Impuesto with
                // IDImpuesto 9 sets the key to 9.
                IDImpuestoIVA = ImpuestoIVA.IDImpuesto;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIVA")
                    && (ChangeTracker.OriginalValues["ImpuestoIVA"] == ImpuestoIVA))
                {
                    ChangeTracker.OriginalValues.Remove("ImpuestoIVA");
                }
                else
                {
                    // The undo check and recording work as for Moneda, under the key
                    // "ImpuestoIVA".
                    ChangeTracker.RecordOriginalValue("ImpuestoIVA", previousValue);
                }
                if (ImpuestoIVA != null && !ImpuestoIVA.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImpuestoIVA.StartTracking();
                }
            }
        }

        /// <summary>
        /// Optional-link fixup with the same steps as FixupMoneda, using GrupoComercial.Empresas
        /// and IDGrupoComercial.
        /// </summary>
        private void FixupGrupoComercial(GrupoComercial previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (GrupoComercial != null)
            {
                if (!GrupoComercial.Empresas.Contains(this))
                {
                    GrupoComercial.Empresas.Add(this);
                }
                // Copies IDGrupoComercial so the key setter's mismatch check finds a match and
                // keeps the group loaded.
                IDGrupoComercial = GrupoComercial.IDGrupoComercial;
            }
            else if (!skipKeys)
            {
                // A cleared group also nulls IDGrupoComercial unless skipKeys is true.
                IDGrupoComercial = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GrupoComercial")
                    && (ChangeTracker.OriginalValues["GrupoComercial"] == GrupoComercial))
                {
                    ChangeTracker.OriginalValues.Remove("GrupoComercial");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GrupoComercial", previousValue);
                }
                if (GrupoComercial != null && !GrupoComercial.ChangeTracker.ChangeTrackingEnabled)
                {
                    GrupoComercial.StartTracking();
                }
            }
        }

        /// <summary>
        /// Address fixup. Example: a Direccion with IDDireccion 40 replaced by null removes this
        /// company from that address's Empresas and sets IDDireccion to null. If tracking is on, it
        /// also records the old address under "Direccion".
        /// </summary>
        private void FixupDireccion(Direccion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (Direccion != null)
            {
                if (!Direccion.Empresas.Contains(this))
                {
                    Direccion.Empresas.Add(this);
                }
                // Copying IDDireccion into this company's key keeps the reference and key in step
                // while an address is loaded.
                IDDireccion = Direccion.IDDireccion;
            }
            else if (!skipKeys)
            {
                IDDireccion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion")
                    && (ChangeTracker.OriginalValues["Direccion"] == Direccion))
                {
                    ChangeTracker.OriginalValues.Remove("Direccion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                }
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Starts tracking a newly attached address.
                    Direccion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Image fixup, linking through Imagen.Empresas and IDImagen.
        /// </summary>
        private void FixupImagen(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (Imagen != null)
            {
                if (!Imagen.Empresas.Contains(this))
                {
                    Imagen.Empresas.Add(this);
                }
                IDImagen = Imagen.IDImagen;
            }
            else if (!skipKeys)
            {
                // A null reference gives a null key: clearing Imagen empties IDImagen unless
                // skipKeys is true.
                IDImagen = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen")
                    && (ChangeTracker.OriginalValues["Imagen"] == Imagen))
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
        /// Uses ListaPrecio.Empresas as the inverse list, a different collection from Empresas1,
        /// which FixupLista_Precio2 maintains.
        /// </summary>
        private void FixupListaPrecioValuacionSaldos(ListaPrecio previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (ListaPrecioValuacionSaldos != null)
            {
                if (!ListaPrecioValuacionSaldos.Empresas.Contains(this))
                {
                    ListaPrecioValuacionSaldos.Empresas.Add(this);
                }
                // The list's IDListaPrecio becomes IDListaPrecioValuacionSaldos.
                IDListaPrecioValuacionSaldos = ListaPrecioValuacionSaldos.IDListaPrecio;
            }
            else if (!skipKeys)
            {
                IDListaPrecioValuacionSaldos = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecioValuacionSaldos")
                    && (ChangeTracker.OriginalValues["ListaPrecioValuacionSaldos"] == ListaPrecioValuacionSaldos))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecioValuacionSaldos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecioValuacionSaldos", previousValue);
                }
                if (ListaPrecioValuacionSaldos != null && !ListaPrecioValuacionSaldos.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecioValuacionSaldos.StartTracking();
                }
            }
        }

        /// <summary>
        /// Default payment-term fixup; its inverse list on TerminoPago is EmpresasDefault.
        /// </summary>
        private void FixupTerminoPagoDefault(TerminoPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.EmpresasDefault.Contains(this))
            {
                previousValue.EmpresasDefault.Remove(this);
            }

            if (TerminoPagoDefault != null)
            {
                if (!TerminoPagoDefault.EmpresasDefault.Contains(this))
                {
                    TerminoPagoDefault.EmpresasDefault.Add(this);
                }
                // Copies IDTerminoPago into IDTerminoPagoDefault.
                IDTerminoPagoDefault = TerminoPagoDefault.IDTerminoPago;
            }
            else if (!skipKeys)
            {
                IDTerminoPagoDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPagoDefault")
                    && (ChangeTracker.OriginalValues["TerminoPagoDefault"] == TerminoPagoDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TerminoPagoDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoDefault", previousValue);
                }
                if (TerminoPagoDefault != null && !TerminoPagoDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TerminoPagoDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// Fixup for the default identity-document type, linked through
        /// TipoDocumentoIdentidad.Empresas.
        /// </summary>
        private void FixupTipoDocumentoIdentidadDefault(TipoDocumentoIdentidad previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Empresas.Contains(this))
            {
                previousValue.Empresas.Remove(this);
            }

            if (TipoDocumentoIdentidadDefault != null)
            {
                if (!TipoDocumentoIdentidadDefault.Empresas.Contains(this))
                {
                    TipoDocumentoIdentidadDefault.Empresas.Add(this);
                }
                // Copies IDTipoDocumentoIdentidad into IDTipoDocumentoIdentidadDefault.
                IDTipoDocumentoIdentidadDefault = TipoDocumentoIdentidadDefault.IDTipoDocumentoIdentidad;
            }
            else if (!skipKeys)
            {
                IDTipoDocumentoIdentidadDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumentoIdentidadDefault")
                    && (ChangeTracker.OriginalValues["TipoDocumentoIdentidadDefault"] == TipoDocumentoIdentidadDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumentoIdentidadDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoIdentidadDefault", previousValue);
                }
                if (TipoDocumentoIdentidadDefault != null && !TipoDocumentoIdentidadDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumentoIdentidadDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// One-to-one style fixup with no key on this side. The old configuration loses its Empresa
        /// only if it still points here, and the new one is pointed at this company.
        /// </summary>
        private void FixupConfiguracionContable(ConfiguracionContableEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // A previous configuration already reassigned to another company keeps that link.
            if (previousValue != null && ReferenceEquals(previousValue.Empresa, this))
            {
                previousValue.Empresa = null;
            }

            if (ConfiguracionContable != null)
            {
                // Assigned unconditionally, so a configuration taken from another company now
                // points here.
                ConfiguracionContable.Empresa = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ConfiguracionContable")
                    && (ChangeTracker.OriginalValues["ConfiguracionContable"] == ConfiguracionContable))
                {
                    ChangeTracker.OriginalValues.Remove("ConfiguracionContable");
                }
                else
                {
                    // Original-value handling is the same as for the keyed references, under
                    // "ConfiguracionContable".
                    ChangeTracker.RecordOriginalValue("ConfiguracionContable", previousValue);
                }
                if (ConfiguracionContable != null && !ConfiguracionContable.ChangeTracker.ChangeTrackingEnabled)
                {
                    ConfiguracionContable.StartTracking();
                }
            }
        }

        /// <summary>
        /// CollectionChanged handler for Clientes. Added clients get this company as Empresa and,
        /// if this company is tracked, start tracking and are recorded as additions. Removed
        /// clients lose Empresa only if it still points here and are recorded as removals. A
        /// replace event fills both lists, so both loops run.
        /// </summary>
        private void FixupClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cliente item in e.NewItems)
                {
                    // Set unconditionally, so a Cliente moved in from another company takes this
                    // one as its owner.
                    item.Empresa = this;
                    // An untracked company still links the child but keeps no addition record.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Clientes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cliente item in e.OldItems)
                {
                    // ReferenceEquals keeps this handler from detaching a client already handed to
                    // another company.
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Clientes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Conf_Contable_Empresa_Gen, with the same add and remove flow as
        /// FixupClientes.
        /// </summary>
        private void FixupConf_Contable_Empresa_Gen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfContableEmpresaGen item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The string key is the property name, so renaming the property without
                        // this literal would record changes under the old name.
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfContableEmpresaGen item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for ConfiguracionesCodigosBarras. Added configurations start tracking only when
        /// this company is tracked and they are not.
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
                    item.Empresa = this;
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
                    // Clears the back link only when it still refers to this company.
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCodigosBarras", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for ConfiguracionesContablesUnidadGestion; each added item's Empresa is set
        /// before any tracking step runs.
        /// </summary>
        private void FixupConfiguracionesContablesUnidadGestion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesContablesUnidadGestion", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesContablesUnidadGestion", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Cuenta_Contable; accounts added to the list are owned by this company
        /// through CuentaContable.Empresa.
        /// </summary>
        private void FixupCuenta_Contable(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CuentaContable item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cuenta_Contable", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CuentaContable item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cuenta_Contable", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Documentos, following the same add-then-remove order as the other child
        /// handlers.
        /// </summary>
        private void FixupDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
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
                    // A Documento moved to another company before leaving this list keeps its new
                    // owner.
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documentos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for GruposPromociones; the recorded name is "GruposPromociones", not the item
        /// type.
        /// </summary>
        private void FixupGruposPromociones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionesGrupo item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GruposPromociones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionesGrupo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GruposPromociones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for ImpuestosEmpresa, independent of the ImpuestoIVA reference fixup.
        /// </summary>
        private void FixupImpuestosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ImpuestoEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ImpuestoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Liquidaciones.
        /// </summary>
        private void FixupLiquidaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Liquidacion item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Liquidaciones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Liquidacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Liquidaciones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Lista_Precio1. It sets each added list's single Empresa, unlike
        /// FixupLista_Precio2.
        /// </summary>
        private void FixupLista_Precio1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ListaPrecio item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lista_Precio1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ListaPrecio item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lista_Precio1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Lista_Precio2. It sets no Empresa on the list. Instead it adds this company
        /// to each added list's Empresas1 and removes it from each removed list's Empresas1, so one
        /// list can be linked to several companies.
        /// </summary>
        private void FixupLista_Precio2(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ListaPrecio item in e.NewItems)
                {
                    // The Contains check keeps this company from appearing twice in a list's
                    // Empresas1.
                    if (!item.Empresas1.Contains(this))
                    {
                        item.Empresas1.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lista_Precio2", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ListaPrecio item in e.OldItems)
                {
                    // Removal does not depend on ownership: the company is taken out of Empresas1
                    // whenever it is listed there.
                    if (item.Empresas1.Contains(this))
                    {
                        item.Empresas1.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lista_Precio2", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Mailings.
        /// </summary>
        private void FixupMailings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Mailing item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Mailings", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Mailing item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Mailings", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Notificaciones.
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
                    item.Empresa = this;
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
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Notificaciones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for PlanesPagos.
        /// </summary>
        private void FixupPlanesPagos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PlanPagos item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PlanPagos item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for ProductosEmpresa.
        /// </summary>
        private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Promociones; separate from FixupGruposPromociones, which handles
        /// PromocionesGrupo items.
        /// </summary>
        private void FixupPromociones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Promocion item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Promociones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Promocion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Promociones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for SKUsEmpresa.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SKUEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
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
                foreach (SKUEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for SistemasExternos.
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
                    item.Empresa = this;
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
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SistemasExternos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for Sucursales; each added Sucursal has its Empresa overwritten with this
        /// company.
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
                    item.Empresa = this;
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
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for TarjetasFidelizacion.
        /// </summary>
        private void FixupTarjetasFidelizacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TarjetaFidelizacion item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TarjetasFidelizacion", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TarjetaFidelizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TarjetasFidelizacion", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for TerminosPagos, unrelated to the TerminoPagoDefault reference.
        /// </summary>
        private void FixupTerminosPagos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TerminoPagoEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TerminosPagos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TerminoPagoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TerminosPagos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for TiposMedioPagoEmpresa.
        /// </summary>
        private void FixupTiposMedioPagoEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMedioPagoEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoMedioPagoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMedioPagoEmpresa", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for TiposMovimientoCajaEmpresa.
        /// </summary>
        private void FixupTiposMovimientoCajaEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMovimientoCajaEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientoCajaEmpresa", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for ValoresIndice.
        /// </summary>
        private void FixupValoresIndice(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IndiceValor item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValoresIndice", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (IndiceValor item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValoresIndice", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for VariablesNegocio.
        /// </summary>
        private void FixupVariablesNegocio(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VariableNegocio item in e.NewItems)
                {
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VariablesNegocio", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (VariableNegocio item in e.OldItems)
                {
                    if (ReferenceEquals(item.Empresa, this))
                    {
                        item.Empresa = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VariablesNegocio", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Trims Nombre through the property, so a value that changes when trimmed, such as "
        /// Norte  " becoming "Norte", is recorded as an edit and marks the entity Modified. If the
        /// result is null or empty, it throws InvalidPropertyValueException naming "Nombre". No
        /// other property is checked.
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// Returns a new empty list on each call, so this entity declares no unique constraints
        /// beyond its key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Saved entities hash by ID, so ID 42 gives 42. An ID of 0 or less falls back to the
        /// default object hash, so two unsaved entities hash differently. The unchecked cast keeps
        /// the low 32 bits, so 4294967338 also gives 42.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Delegates to IsEntityEqual; GetHashCode above has to give equal hashes to any two
        /// objects that call treats as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Returns Nombre as is, which is null for an entity whose name was never set.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
    }
}
