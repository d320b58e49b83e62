/*
 * Holds one payment line of a purchase invoice as a self-tracking entity serialized by data
 * contract. A line carries an amount, a currency and quote value, a payment type, and cheque or
 * credit-card details, and links to its invoice and to related currency, card, issued-cheque and
 * received-cheque records. Scalar setters record the prior value in the ObjectChangeTracker and
 * raise notifications that move the entity to Modified. Navigation setters run Fixup methods that
 * keep foreign keys and the related side's collections in step, and key setters drop a loaded
 * navigation that no longer matches. Serialization callbacks pause this fixup while a graph is
 * read. Validate checks required links and per-type fields.
 */
namespace MileLio.Entities
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;

    /// <summary>
    /// The KnownType list names the type of each of the six navigation properties below, so the
    /// data contract serializer can handle the whole graph. IsReference keeps shared instances and
    /// cycles as references rather than copies. One such cycle is this line sitting inside its
    /// invoice's MediosPago collection.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(TarjetaCredito))]
    [KnownType(typeof(TipoMedioPago))]
    [KnownType(typeof(ChequeEmitido))]
    public  class FacturaCompraMedioPago : ISTEntity, IFacturaMedioPago, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Throws InvalidPropertyValueException naming the first failing property and returns
        /// normally when every check passes. Checks run in this order: invoice, currency, quote
        /// value, then the rules for the payment type, so only the first problem found is reported.
        /// </summary>
        public void Validate()
        {
            #region Validaciones de Propiedades

            #region FacturaCompra

            // A link counts as present through either the key or the loaded object. A new invoice
            // whose IDDocumento is still 0 passes as long as the FacturaCompra reference is set.
            if (IDFacturaCompra	== 0 && FacturaCompra == null)
                throw new InvalidPropertyValueException(this, "Factura");

            #endregion

            #region Moneda
            // Currency is required unless the loaded payment type is a loyalty card. When no
            // TipoMedioPago is loaded, the currency is still required.
            if (IDMoneda == 0 && Moneda == null && (TipoMedioPago == null || TipoMedioPago.TipoMPago != TipoMPago.TARJETA_FIDELIZACION))
                throw new InvalidPropertyValueException(this, "Moneda");
            #endregion

            #region ValorCotizacion
            // The quote value is checked only once a payment type is loaded. For example,
            // ValorCotizacion 0 with TipoMedioPago set throws for ValorCotizacion, while the same
            // 0 with no type loaded passes.
            if (TipoMedioPago != null && (ValorCotizacion == 0 || ValorCotizacion == null))
                throw new InvalidPropertyValueException(this, "ValorCotizacion");
            #endregion



            #endregion

            #region Validaciones del Entity
            // The type-specific rules run only when the TipoMedioPago navigation is loaded;
            // setting only IDTipoMedioPago skips all of them.
            if (TipoMedioPago != null)
            {
                // Switches on the loaded type's value, not on this entity's TipoMPago property, so
                // an override assigned to that property does not change which rules apply here.
                switch (TipoMedioPago.TipoMPago)
                {
                    case TipoMPago.CHEQUE_RECIBIDO: //Cheque
                        // Both number and series must be non-null and not empty or
                        // whitespace-only; the number is checked first.
                        if (StringUtils.IsNullOrWhiteSpace(ChequeNumero))
                            throw new InvalidPropertyValueException(this, "ChequeNumero");
                        if (StringUtils.IsNullOrWhiteSpace(ChequeSerie))
                            throw new InvalidPropertyValueException(this, "ChequeSerie");

                        break;
                    // Cash in either currency adds no fields to check.
                    case TipoMPago.EFECTIVO: //Efectivo
                        break;
                    case TipoMPago.EFECTIVO_USD: //Efectivo
                        break;
                    case TipoMPago.TARJETA_CREDITO: // TCredito
                        // A null card number passes, because a lifted comparison with null is
                        // false. A negative number fails and reports the [>=0] range.
                        var nro = TarjetaCreditoNumero;
                        if (nro < 0)
                            throw new InvalidPropertyValueException(this, "Numero", TarjetaCreditoNumero, "[>=0]");

                        // The card itself must be linked by key or by object; a missing card is
                        // reported under the name PlanPagos.
                        var idtcredito = IDTarjetaCredito;
                        if (idtcredito == 0 && TarjetaCredito == null)
                            throw new InvalidPropertyValueException(this, "PlanPagos");
                        break;
                    // Loyalty card and voucher types are always rejected for this entity, whatever
                    // their other fields hold.
                    case TipoMPago.TARJETA_FIDELIZACION: //TFidelizacion
                        throw new InvalidPropertyValueException(this, "TarjetaFidFidelizacionCliente");
                    case TipoMPago.CUPON: //Vale
                        throw new InvalidPropertyValueException(this, "Vale");
                    // Any other payment type passes with no further checks.
                    default:
                        break;
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns null instead of a list, so this entity declares no unique-key constraints and
        /// callers must handle a null result.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        #region IFacturaMedioPago Members

        /// <summary>
        /// Optional override of the payment type; null means the value is taken from the linked
        /// TipoMedioPago.
        /// </summary>
        private TipoMPago? _TipoMPago;
        public TipoMPago TipoMPago
        {
            // Falls back to TipoMedioPago.TipoMPago when no override has been set. In that case
            // the TipoMedioPago navigation must be loaded, or the read throws
            // NullReferenceException.
            get { return _TipoMPago ?? TipoMedioPago.TipoMPago; }
            set { _TipoMPago = value; }
        }

        /// <summary>
        /// Exposes the table key under the common interface name. The empty private setter lets the
        /// serializer assign this member without any effect on IDFacturaCMedioPago.
        /// </summary>
        [DataMember]
        public long ID { get { return this.IDFacturaCMedioPago; } private set { } }

        /// <summary>
        /// Both the static and the instance name must match the key property IDFacturaCMedioPago
        /// for code that looks up the key by name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFacturaCMedioPago"; }}
        [DataMember]
        public string IDPropertyName { get { return "IDFacturaCMedioPago"; } private set { } }
        
        /// <summary>
        /// The entity has a single-column key, reported both statically and per instance.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        
    
        public bool EsTarjetaCredito{ get { throw new NotImplementedException(); } }
        /// <summary>
        /// The explicit interface member widens the non-nullable IDMoneda to the interface's long?.
        /// An unset currency therefore reads as 0, never null.
        /// </summary>
        long? IFacturaMedioPago.IDMoneda { get { return IDMoneda; } }
        /// <summary>
        /// Returns Monto negated when the linked invoice's document type is a return, else Monto as
        /// is. For example, Monto 150 on a return invoice gives -150. It gives 150 when the invoice
        /// or its TipoDocumento is not loaded.
        /// </summary>
        public decimal GetMontoSigned() { return Monto * (FacturaCompra != null && FacturaCompra.TipoDocumento != null && FacturaCompra.TipoDocumento.EsDevolucion ? -1 : 1); }
        public bool EsTarjetaFidelizacion{ get { throw new NotImplementedException(); } }
        public string TipoMedioPagoDesc{ get { throw new NotImplementedException(); } }
        public string TipoMedioPagoCodigo { get { throw new NotImplementedException(); } }
        public string MonedaCodigo { get { throw new NotImplementedException(); } }
        public string MonedaSimbolo { get { throw new NotImplementedException(); } }
        public string NroTarjetaCredito { get { throw new NotImplementedException(); } }
        public string TarjetaCreditoCodigo { get { throw new NotImplementedException(); } }
        public bool? TarjetaCreditoAutorizacionExterna { get { throw new NotImplementedException(); } }
        public string NroAutorizacion { get { throw new NotImplementedException(); } }
        public string Lote { get { throw new NotImplementedException(); } }
        public string NroDocumentoIdentidadCliente { get { throw new NotImplementedException(); } }
        public string TitularTarjeta { get { throw new NotImplementedException(); } }
        public string NumeroTicket { get { throw new NotImplementedException(); } }
        public int TarjetaCreditoCuotas { get { throw new NotImplementedException(); } }
        public bool TarjetaCreditoEsDebito { get { throw new NotImplementedException(); } }


        #endregion

        #region Primitive Properties

        /// <summary>
        /// Primary key. Once the tracker is enabled, it may change only while the state is Added;
        /// otherwise the setter throws. Unlike other scalars, no original value is recorded for it.
        /// </summary>
        [DataMember]
        public long IDFacturaCMedioPago
        {
            get { return _iDFacturaCMedioPago; }
            set
            {
                if (_iDFacturaCMedioPago != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFacturaCMedioPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFacturaCMedioPago = value;
                    OnPropertyChanged("IDFacturaCMedioPago");
                }
            }
        }
        private long _iDFacturaCMedioPago;

        /// <summary>
        /// The setter pattern repeated by the scalars below works like this: the equality check
        /// skips identical values. Otherwise the old value is handed to the tracker before
        /// overwriting, and OnPropertyChanged then marks the entity Modified and notifies
        /// listeners.
        /// </summary>
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private decimal _monto;

        /// <summary>
        /// Foreign key to the invoice's IDDocumento. When fixup sets it from the loaded invoice,
        /// the values already match, so the invoice is kept.
        /// </summary>
        [DataMember]
        public long IDFacturaCompra
        {
            get { return _iDFacturaCompra; }
            set
            {
                if (_iDFacturaCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaCompra", _iDFacturaCompra);
                    // While deserializing, key and navigation are filled in separately, so the
                    // mismatch check is skipped to keep one from undoing the other.
                    if (!IsDeserializing)
                    {
                        if (FacturaCompra != null && FacturaCompra.IDDocumento != value)
                        {
                            // Assigning null runs FixupFacturaCompra, which removes this line from
                            // the old invoice's MediosPago without resetting the key. The new key
                            // value is stored just after.
                            FacturaCompra = null;
                        }
                    }
                    _iDFacturaCompra = value;
                    OnPropertyChanged("IDFacturaCompra");
                }
            }
        }
        private long _iDFacturaCompra;

        /// <summary>
        /// Same key-versus-navigation rule as IDFacturaCompra: a loaded Moneda with a different
        /// IDMoneda is dropped.
        /// </summary>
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

        /// <summary>
        /// Required to be non-zero by Validate whenever a payment type is loaded.
        /// </summary>
        [DataMember]
        public decimal ValorCotizacion
        {
            get { return _valorCotizacion; }
            set
            {
                if (_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }
        private decimal _valorCotizacion;

        /// <summary>
        /// Dropping a mismatched TipoMedioPago also removes the source that the TipoMPago property
        /// falls back to.
        /// </summary>
        [DataMember]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    if (!IsDeserializing)
                    {
                        if (TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value)
                        {
                            TipoMedioPago = null;
                        }
                    }
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }
        private long _iDTipoMedioPago;

        /// <summary>
        /// Free-text fields like this one carry no validation in this class.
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
        /// Nullable key where null means no issued cheque. Assigning null compares unequal to a
        /// loaded cheque's key, so any loaded ChequeEmitido is dropped.
        /// </summary>
        [DataMember]
        public long? IDChequeEmitido
        {
            get { return _iDChequeEmitido; }
            set
            {
                if (_iDChequeEmitido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDChequeEmitido", _iDChequeEmitido);
                    if (!IsDeserializing)
                    {
                        if (ChequeEmitido != null && ChequeEmitido.IDChequeEmitido != value)
                        {
                            ChequeEmitido = null;
                        }
                    }
                    _iDChequeEmitido = value;
                    OnPropertyChanged("IDChequeEmitido");
                }
            }
        }
        private long? _iDChequeEmitido;

        [DataMember]
        public long? IDChequeRecibido
        {
            get { return _iDChequeRecibido; }
            set
            {
                if (_iDChequeRecibido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDChequeRecibido", _iDChequeRecibido);
                    if (!IsDeserializing)
                    {
                        // The received cheque is matched through IDFacturaMediopago, the key of
                        // the other payment line this entity points to.
                        if (ChequeRecibido != null && ChequeRecibido.IDFacturaMediopago != value)
                        {
                            ChequeRecibido = null;
                        }
                    }
                    _iDChequeRecibido = value;
                    OnPropertyChanged("IDChequeRecibido");
                }
            }
        }
        private long? _iDChequeRecibido;

        [DataMember]
        public string ChequeTitular
        {
            get { return _chequeTitular; }
            set
            {
                if (_chequeTitular != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeTitular", _chequeTitular);
                    _chequeTitular = value;
                    OnPropertyChanged("ChequeTitular");
                }
            }
        }
        private string _chequeTitular;

        /// <summary>
        /// Validate requires this field, and ChequeSerie below, only for the received-cheque
        /// payment type.
        /// </summary>
        [DataMember]
        public string ChequeNumero
        {
            get { return _chequeNumero; }
            set
            {
                if (_chequeNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeNumero", _chequeNumero);
                    _chequeNumero = value;
                    OnPropertyChanged("ChequeNumero");
                }
            }
        }
        private string _chequeNumero;

        [DataMember]
        public string ChequeSerie
        {
            get { return _chequeSerie; }
            set
            {
                if (_chequeSerie != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeSerie", _chequeSerie);
                    _chequeSerie = value;
                    OnPropertyChanged("ChequeSerie");
                }
            }
        }
        private string _chequeSerie;

        [DataMember]
        public long? ChequeIDBanco
        {
            get { return _chequeIDBanco; }
            set
            {
                if (_chequeIDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeIDBanco", _chequeIDBanco);
                    _chequeIDBanco = value;
                    OnPropertyChanged("ChequeIDBanco");
                }
            }
        }
        private long? _chequeIDBanco;

        [DataMember]
        public DateTime? ChequeFecha
        {
            get { return _chequeFecha; }
            set
            {
                if (_chequeFecha != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeFecha", _chequeFecha);
                    _chequeFecha = value;
                    OnPropertyChanged("ChequeFecha");
                }
            }
        }
        private DateTime? _chequeFecha;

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
        private string _comentarios;

        /// <summary>
        /// Nullable key to the card; Validate accepts either this key or the loaded TarjetaCredito
        /// for credit-card payments.
        /// </summary>
        [DataMember]
        public long? IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value)
                        {
                            TarjetaCredito = null;
                        }
                    }
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }
        private long? _iDTarjetaCredito;

        /// <summary>
        /// Checked by Validate only for credit-card payments, where null or zero and above pass.
        /// </summary>
        [DataMember]
        public long? TarjetaCreditoNumero
        {
            get { return _tarjetaCreditoNumero; }
            set
            {
                if (_tarjetaCreditoNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoNumero", _tarjetaCreditoNumero);
                    _tarjetaCreditoNumero = value;
                    OnPropertyChanged("TarjetaCreditoNumero");
                }
            }
        }
        private long? _tarjetaCreditoNumero;

        [DataMember]
        public string TarjetaCreditoTitular
        {
            get { return _tarjetaCreditoTitular; }
            set
            {
                if (_tarjetaCreditoTitular != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoTitular", _tarjetaCreditoTitular);
                    _tarjetaCreditoTitular = value;
                    OnPropertyChanged("TarjetaCreditoTitular");
                }
            }
        }
        private string _tarjetaCreditoTitular;

        /// <summary>
        /// Audit fields are tracked like any other scalar, so setting them also marks an Unchanged
        /// entity as Modified.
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
        /// Arrays are compared by reference. Assigning a new array with the same bytes still
        /// records an original value and raises a change.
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
        /// Numeric and text values Dato1 to Dato6 have no rules or uses in this class beyond being
        /// tracked and serialized.
        /// </summary>
        [DataMember]
        public double? Dato1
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
        private double? _dato1;

        [DataMember]
        public double? Dato2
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
        private double? _dato2;

        [DataMember]
        public double? Dato3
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
        private double? _dato3;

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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference equality decides whether anything changed. With ManualPropertySet on, only the
        /// field is replaced: no key or inverse-collection fixup runs and no notification is
        /// raised.
        /// </summary>
        [DataMember]
        public ChequeEmitido ChequeEmitido
        {
            get { return _chequeEmitido; }
            set
            {
                if (!ReferenceEquals(_chequeEmitido, value))
                {
                    ChequeEmitido previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _chequeEmitido;
                    _chequeEmitido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupChequeEmitido(previousValue);
                        OnNavigationPropertyChanged("ChequeEmitido");
                    }
                }
            }
        }
        private ChequeEmitido _chequeEmitido;

        /// <summary>
        /// Setting an invoice adds this line to its MediosPago and copies IDDocumento into
        /// IDFacturaCompra. Clearing it removes the line from the old invoice but keeps
        /// IDFacturaCompra.
        /// </summary>
        [DataMember]
        public FacturaCompra FacturaCompra
        {
            get { return _facturaCompra; }
            set
            {
                if (!ReferenceEquals(_facturaCompra, value))
                {
                    FacturaCompra previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _facturaCompra;
                    _facturaCompra = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaCompra(previousValue);
                        OnNavigationPropertyChanged("FacturaCompra");
                    }
                }
            }
        }
        private FacturaCompra _facturaCompra;

        /// <summary>
        /// Points to another payment line (FacturaMedioPago) whose ChequeEnFacturaCompras
        /// collection lists this entity.
        /// </summary>
        [DataMember]
        public FacturaMedioPago ChequeRecibido
        {
            get { return _chequeRecibido; }
            set
            {
                if (!ReferenceEquals(_chequeRecibido, value))
                {
                    FacturaMedioPago previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _chequeRecibido;
                    _chequeRecibido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupChequeRecibido(previousValue);
                        OnNavigationPropertyChanged("ChequeRecibido");
                    }
                }
            }
        }
        private FacturaMedioPago _chequeRecibido;

        /// <summary>
        /// A one-way link: fixup copies the key but touches no collection on the Moneda side.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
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

        /// <summary>
        /// A one-way link whose fixup copies the card's key, or sets IDTarjetaCredito to null when
        /// the card is cleared.
        /// </summary>
        [DataMember]
        public TarjetaCredito TarjetaCredito
        {
            get { return _tarjetaCredito; }
            set
            {
                if (!ReferenceEquals(_tarjetaCredito, value))
                {
                    TarjetaCredito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tarjetaCredito;
                    _tarjetaCredito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCredito(previousValue);
                        OnNavigationPropertyChanged("TarjetaCredito");
                    }
                }
            }
        }
        private TarjetaCredito _tarjetaCredito;

        /// <summary>
        /// A one-way link; clearing it keeps IDTipoMedioPago, but the TipoMPago fallback then has
        /// nothing to read.
        /// </summary>
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    TipoMedioPago previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tipoMedioPago;
                    _tipoMedioPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMedioPago(previousValue);
                        OnNavigationPropertyChanged("TipoMedioPago");
                    }
                }
            }
        }
        private TipoMedioPago _tipoMedioPago;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves an Unchanged or Modified entity to Modified. Added and Deleted
        /// keep their state, so a new row is still inserted and a deleted one still deleted.
        /// Listeners are notified afterwards.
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
        /// Navigation changes only notify listeners. Any state change comes from the key setters
        /// that the fixup methods call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The explicit implementation forwards subscriptions to the private event, so handlers can
        /// be attached only through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read, so the getter never returns null and every scalar setter can use
        /// it directly. Each tracker this entity holds is subscribed to HandleObjectStateChanging.
        /// Assigning null drops the tracker, and the next read creates a fresh one.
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
                // Unsubscribes from the old tracker before the swap, so that tracker's state
                // changes no longer clear this entity's links.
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
        /// When the entity is about to become Deleted, all navigation links are cleared. This
        /// removes it from the inverse collections of its invoice and cheques.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's tracker: when that object is becoming Deleted, this entity
        /// is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. Key setters and every
        /// Fixup method check it so they stay passive while the serializer fills the object.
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
            // Clears the flag so setters resume fixup, then enables change tracking for edits made
            // from here on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each null assignment goes through its navigation setter and fixup, unless
        /// ManualPropertySet is on. ChequeEmitido, ChequeRecibido and TarjetaCredito also null
        /// their foreign keys, while IDFacturaCompra, IDMoneda and IDTipoMedioPago keep their
        /// values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ChequeEmitido = null;
            FacturaCompra = null;
            ChequeRecibido = null;
            Moneda = null;
            TarjetaCredito = null;
            TipoMedioPago = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs after the field has been replaced. The line leaves the previous cheque's
        /// FacturaCompraMPUtilizado, joins the new cheque's collection without duplicates, and
        /// takes its key. With skipKeys true, clearing the link leaves IDChequeEmitido as is; the
        /// setter passes no argument, so it uses false.
        /// </summary>
        private void FixupChequeEmitido(ChequeEmitido previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FacturaCompraMPUtilizado.Contains(this))
            {
                previousValue.FacturaCompraMPUtilizado.Remove(this);
            }

            if (ChequeEmitido != null)
            {
                if (!ChequeEmitido.FacturaCompraMPUtilizado.Contains(this))
                {
                    ChequeEmitido.FacturaCompraMPUtilizado.Add(this);
                }
                IDChequeEmitido = ChequeEmitido.IDChequeEmitido;
            }
            else if (!skipKeys)
            {
                IDChequeEmitido = null;
            }

            // If the link is set back to the value recorded as original, that entry is removed so
            // the link no longer counts as changed; otherwise the previous object is recorded. For
            // example, replacing A with B records A, and switching back to A removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChequeEmitido")
                    && (ChangeTracker.OriginalValues["ChequeEmitido"] == ChequeEmitido))
                {
                    ChangeTracker.OriginalValues.Remove("ChequeEmitido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ChequeEmitido", previousValue);
                }
                // A newly linked cheque that is not tracked yet is started, so its own edits are
                // tracked too; this happens only while this entity is tracking.
                if (ChequeEmitido != null && !ChequeEmitido.ChangeTracker.ChangeTrackingEnabled)
                {
                    ChequeEmitido.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for the invoice link, through MediosPago and IDDocumento. A null invoice
        /// leaves IDFacturaCompra unchanged, since that key is not nullable.
        /// </summary>
        private void FixupFacturaCompra(FacturaCompra previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MediosPago.Contains(this))
            {
                previousValue.MediosPago.Remove(this);
            }

            if (FacturaCompra != null)
            {
                if (!FacturaCompra.MediosPago.Contains(this))
                {
                    FacturaCompra.MediosPago.Add(this);
                }
                // Assigning the key after the field holds the new invoice means the
                // IDFacturaCompra setter sees matching values and does not clear the link it is
                // part of.
                IDFacturaCompra = FacturaCompra.IDDocumento;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaCompra")
                    && (ChangeTracker.OriginalValues["FacturaCompra"] == FacturaCompra))
                {
                    ChangeTracker.OriginalValues.Remove("FacturaCompra");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaCompra", previousValue);
                }
                if (FacturaCompra != null && !FacturaCompra.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaCompra.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for the received-cheque link, through ChequeEnFacturaCompras and
        /// IDFacturaMediopago. Clearing the link nulls IDChequeRecibido unless skipKeys is true.
        /// </summary>
        private void FixupChequeRecibido(FacturaMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ChequeEnFacturaCompras.Contains(this))
            {
                previousValue.ChequeEnFacturaCompras.Remove(this);
            }

            if (ChequeRecibido != null)
            {
                if (!ChequeRecibido.ChequeEnFacturaCompras.Contains(this))
                {
                    ChequeRecibido.ChequeEnFacturaCompras.Add(this);
                }
                IDChequeRecibido = ChequeRecibido.IDFacturaMediopago;
            }
            else if (!skipKeys)
            {
                IDChequeRecibido = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChequeRecibido")
                    && (ChangeTracker.OriginalValues["ChequeRecibido"] == ChequeRecibido))
                {
                    ChangeTracker.OriginalValues.Remove("ChequeRecibido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ChequeRecibido", previousValue);
                }
                if (ChequeRecibido != null && !ChequeRecibido.ChangeTracker.ChangeTrackingEnabled)
                {
                    ChequeRecibido.StartTracking();
                }
            }
        }

        /// <summary>
        /// No inverse collection is kept for currency. Only the key is copied, and a null currency
        /// keeps IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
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
        /// Copies the card's key, or nulls IDTarjetaCredito when the card is cleared and skipKeys
        /// is false. No card-side collection is touched.
        /// </summary>
        private void FixupTarjetaCredito(TarjetaCredito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TarjetaCredito != null)
            {
                IDTarjetaCredito = TarjetaCredito.IDTarjetaCredito;
            }
            else if (!skipKeys)
            {
                IDTarjetaCredito = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito")
                    && (ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCredito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
                }
                if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCredito.StartTracking();
                }
            }
        }

        /// <summary>
        /// Copies the payment type's key; a null type keeps IDTipoMedioPago because that key is not
        /// nullable.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago")
                    && (ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                }
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMedioPago.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saved rows hash by key: ID 42 hashes as 42 for every instance carrying that key. An
        /// entity with ID 0 uses the reference-based hash, so its hash changes once a positive key
        /// is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }
    }
}
