/*
 * Represents one payment entry of a Factura as a self-tracking entity that travels through
 * data-contract serialization; its kind comes from TipoMedioPago.TipoMPago (Cheque, Efectivo,
 * MedioExterno, TarjetaCredito, TarjetaFidelizacion or Vale). Scalar setters record the old value
 * in ChangeTracker and call OnPropertyChanged, which moves the entity to Modified. Foreign-key
 * setters drop a loaded reference whose key no longer matches, and reference setters run a Fixup
 * method that keeps the related entity's inverse collection and this entity's key in step.
 * IsDeserializing, raised by the serialization callbacks, switches these fixups off while the
 * serializer fills fields, and tracking is switched on once it finishes. The same object also
 * serves as an invoice line and card-payment view through its interface members, which derive
 * prices, tax and labels from the linked Vale, TipoMedioPago and card plan; Validate checks the
 * data each payment type requires.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Commons.Exceptions;
using System.Data.Objects.SqlClient;
using System.Windows;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Common.Utils;

namespace MileLio.Entities
{


    [DataContract(IsReference = true)]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(MonedaCotizacion))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(Banco))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(FidelizacionCliente))]
    [KnownType(typeof(TipoMedioPago))]
    [KnownType(typeof(PromocionFinanciera))]
    [KnownType(typeof(CuponesConciliacion))]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(FacturaCompraMedioPago))]
    public partial class FacturaMedioPago : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IFacturaLinea, IFacturaMedioPagoTC, IFacturaMedioPago
    {

        #region Primitive Properties
    
        /// <summary>
        /// Mirrors IDFacturaMediopago as the generic key. The empty private setter gives the
        /// data-contract serializer a setter to call while the value itself keeps coming from the
        /// backing field, so a serialized ID can never disagree with the key.
        /// </summary>
        [DataMember]
        public long ID{ get { return IDFacturaMediopago; } private set { } }

        /// <summary>
        /// The static and instance forms return the same column name so callers holding only the
        /// type, or only an instance, can build key lookups; both strings must follow the key
        /// property if it is ever renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFacturaMediopago"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDFacturaMediopago"; } private set { } }

        /// <summary>
        /// Both HasOnePropertyID forms report true because the key is the single long column
        /// IDFacturaMediopago; generic code can then treat ID as the whole key.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Primary key. It can change only while tracking is off or the entity is still Added: with
        /// tracking on and the state Unchanged or Modified, assigning 7 over 5 throws
        /// InvalidOperationException. Unlike the other scalar setters it records no original value,
        /// because a tracked key is not allowed to move.
        /// </summary>
        [DataMember]
        public long IDFacturaMediopago
        {
            get
            {
                return _iDFacturaMediopago;
            }
            set
            {
                if(_iDFacturaMediopago != value)
                {
                    if(ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'IDFacturaMediopago\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    
                    _iDFacturaMediopago = value;
                    OnPropertyChanged("IDFacturaMediopago");
                }
            }
        }
        private long _iDFacturaMediopago;
    
        /// <summary>
        /// Follows the scalar pattern used by every column below: an equal value does nothing, a
        /// different one records the old value under the property name and then calls
        /// OnPropertyChanged. Its sign matters elsewhere: GetMontoSigned negates it for return
        /// documents and Cantidad reads a negative Monto on a Vale payment as 1.
        /// </summary>
        [DataMember]
        public decimal Monto
        {
            get
            {
                return _monto;
            }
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
        /// Key of the owning Factura. Outside deserialization, if a Factura with a different
        /// IDDocumento is loaded it is set to null first; for example, with a Factura of
        /// IDDocumento 10 attached, assigning 11 detaches it and IDFactura ends at 11. FixupFactura
        /// never clears this key, so the null assignment does not interfere with the value being
        /// written.
        /// </summary>
        [DataMember]
        public long IDFactura
        {
            get
            {
                return _iDFactura;
            }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // While deserializing, the key and the reference may arrive in either order,
                    // so the reference is left alone; otherwise a key set after the reference
                    // would throw the reference away.
                    if (!IsDeserializing)
                    {
                        if (Factura != null && Factura.IDDocumento != value)
                        {
                            Factura = null;
                        }
                    }
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }
        private long _iDFactura;
    
        /// <summary>
        /// Nullable key of the MonedaCotizacion. Trace for a change from 3 to 5 with a Cotizacion
        /// of key 3 loaded: the reference is set to null, FixupCotizacion reenters this setter with
        /// null, which records 3 and stores null, then the outer call stores 5. The final value is
        /// 5, and two change notifications are raised on the way.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCotizacion
        {
            get
            {
                return _iDCotizacion;
            }
            set
            {
                if (_iDCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCotizacion", _iDCotizacion);
                    if (!IsDeserializing)
                    {
                        if (Cotizacion != null && Cotizacion.IDMonedaCotizacion != value)
                        {
                            Cotizacion = null;
                        }
                    }
                    _iDCotizacion = value;
                    OnPropertyChanged("IDCotizacion");
                }
            }
        }
        private Nullable<long> _iDCotizacion;
    
        /// <summary>
        /// Same pattern as IDCotizacion, matched against Moneda.IDMoneda. Validate accepts either a
        /// non-zero IDMoneda or a loaded Moneda, and requires neither for TarjetaFidelizacion
        /// payments.
        /// </summary>
        [DataMember]
        public Nullable<long> IDMoneda
        {
            get
            {
                return _iDMoneda;
            }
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
        private Nullable<long> _iDMoneda;
    
        /// <summary>
        /// Audit column. Nothing in this class fills it; Clone copies it together with
        /// FechaCreacion, UsrModificacion and FechaModificacion.
        /// </summary>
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
        private long _usrCreacion;
    
        [DataMember]
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato6 are plain tracked columns with no logic in this class; Clone copies all
        /// six across unchanged.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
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
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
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
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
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
        private Nullable<double> _dato3;
    
        /// <summary>
        /// String columns use the string inequality operator, which compares contents, so assigning
        /// an equal string held in another instance neither records an original value nor marks the
        /// entity Modified.
        /// </summary>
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
        private string _dato4;
    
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
        private string _dato5;
    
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
        private string _dato6;
    
        /// <summary>
        /// Byte arrays are compared by reference here, so assigning a new array with identical
        /// bytes still records the old array and marks the entity Modified. Clone does not copy
        /// this column, so a clone starts without a row version.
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
        private byte[] _rowVersion;
    
        /// <summary>
        /// Exchange rate applied to the payment. Validate throws for a value of zero whenever
        /// TipoMedioPago is loaded, whatever the payment type.
        /// </summary>
        [DataMember]
        public decimal ValorCotizacion
        {
            get
            {
                return _valorCotizacion;
            }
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
        /// Key of the payment type. Most derived members read TipoMedioPago rather than this key,
        /// so the reference must be loaded for them; the explicit IFacturaMedioPago version below
        /// reads Value and throws InvalidOperationException when this is null.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoMedioPago
        {
            get
            {
                return _iDTipoMedioPago;
            }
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
        private Nullable<long> _iDTipoMedioPago;
    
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
        private string _descripcion;
    
        /// <summary>
        /// Required, together with ChequeSerie, to be non-blank for Cheque payments;
        /// CreateDetalleLinea prints them as series, a dash, then number.
        /// </summary>
        [DataMember]
        public string ChequeNumero
        {
            get
            {
                return _chequeNumero;
            }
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
            get
            {
                return _chequeSerie;
            }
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
    
        /// <summary>
        /// Bank of a cheque, matched against ChequeBanco.IDBanco. It targets the same Banco type as
        /// IDTarjetaCreditoBanco but has its own reference and inverse collection
        /// (FacturasMedioPagoCheque), so the two never overwrite each other.
        /// </summary>
        [DataMember]
        public Nullable<long> IDChequeBanco
        {
            get
            {
                return _iDChequeBanco;
            }
            set
            {
                if (_iDChequeBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("IDChequeBanco", _iDChequeBanco);
                    if (!IsDeserializing)
                    {
                        if (ChequeBanco != null && ChequeBanco.IDBanco != value)
                        {
                            ChequeBanco = null;
                        }
                    }
                    _iDChequeBanco = value;
                    OnPropertyChanged("IDChequeBanco");
                }
            }
        }
        private Nullable<long> _iDChequeBanco;
    
        [DataMember]
        public Nullable<System.DateTime> ChequeFecha
        {
            get
            {
                return _chequeFecha;
            }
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
        private Nullable<System.DateTime> _chequeFecha;
    
        [DataMember]
        public string ChequeCodigoAutorizacion
        {
            get
            {
                return _chequeCodigoAutorizacion;
            }
            set
            {
                if (_chequeCodigoAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeCodigoAutorizacion", _chequeCodigoAutorizacion);
                    _chequeCodigoAutorizacion = value;
                    OnPropertyChanged("ChequeCodigoAutorizacion");
                }
            }
        }
        private string _chequeCodigoAutorizacion;
    
        [DataMember]
        public string EfectivoComentarios
        {
            get
            {
                return _efectivoComentarios;
            }
            set
            {
                if (_efectivoComentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("EfectivoComentarios", _efectivoComentarios);
                    _efectivoComentarios = value;
                    OnPropertyChanged("EfectivoComentarios");
                }
            }
        }
        private string _efectivoComentarios;
    
        /// <summary>
        /// For Efectivo payments CreateDetalleLinea builds its text from ExternoComentarios and
        /// ExternoNumero, not from EfectivoComentarios.
        /// </summary>
        [DataMember]
        public string ExternoNumero
        {
            get
            {
                return _externoNumero;
            }
            set
            {
                if (_externoNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("ExternoNumero", _externoNumero);
                    _externoNumero = value;
                    OnPropertyChanged("ExternoNumero");
                }
            }
        }
        private string _externoNumero;
    
        [DataMember]
        public Nullable<System.DateTime> ExternoVencimiento
        {
            get
            {
                return _externoVencimiento;
            }
            set
            {
                if (_externoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("ExternoVencimiento", _externoVencimiento);
                    _externoVencimiento = value;
                    OnPropertyChanged("ExternoVencimiento");
                }
            }
        }
        private Nullable<System.DateTime> _externoVencimiento;
    
        [DataMember]
        public string ExternoComentarios
        {
            get
            {
                return _externoComentarios;
            }
            set
            {
                if (_externoComentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("ExternoComentarios", _externoComentarios);
                    _externoComentarios = value;
                    OnPropertyChanged("ExternoComentarios");
                }
            }
        }
        private string _externoComentarios;
    
        /// <summary>
        /// Key of the card plan. Validate requires it, or a loaded TarjetaCreditoPlanPagos, for
        /// TarjetaCredito payments, and the plan's TarjetaCredito supplies the card name, code,
        /// instalment count and debit flag read further down.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTarjetaCreditoPlanPagos
        {
            get
            {
                return _iDTarjetaCreditoPlanPagos;
            }
            set
            {
                if (_iDTarjetaCreditoPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCreditoPlanPagos", _iDTarjetaCreditoPlanPagos);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoPlanPagos != null && TarjetaCreditoPlanPagos.IDPlanPagos != value)
                        {
                            TarjetaCreditoPlanPagos = null;
                        }
                    }
                    _iDTarjetaCreditoPlanPagos = value;
                    OnPropertyChanged("IDTarjetaCreditoPlanPagos");
                }
            }
        }
        private Nullable<long> _iDTarjetaCreditoPlanPagos;
    
        /// <summary>
        /// Card-issuing bank, kept apart from the cheque bank; its reference adds this entry to
        /// Banco.FacturasMedioPagoTC.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTarjetaCreditoBanco
        {
            get
            {
                return _iDTarjetaCreditoBanco;
            }
            set
            {
                if (_iDTarjetaCreditoBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCreditoBanco", _iDTarjetaCreditoBanco);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoBanco != null && TarjetaCreditoBanco.IDBanco != value)
                        {
                            TarjetaCreditoBanco = null;
                        }
                    }
                    _iDTarjetaCreditoBanco = value;
                    OnPropertyChanged("IDTarjetaCreditoBanco");
                }
            }
        }
        private Nullable<long> _iDTarjetaCreditoBanco;
    
        [DataMember]
        public Nullable<System.DateTime> TarjetaCreditoFechaCobro
        {
            get
            {
                return _tarjetaCreditoFechaCobro;
            }
            set
            {
                if (_tarjetaCreditoFechaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoFechaCobro", _tarjetaCreditoFechaCobro);
                    _tarjetaCreditoFechaCobro = value;
                    OnPropertyChanged("TarjetaCreditoFechaCobro");
                }
            }
        }
        private Nullable<System.DateTime> _tarjetaCreditoFechaCobro;
    
        /// <summary>
        /// Only the digits kept for display. Validate rejects negative values, while null passes
        /// because a lifted comparison with null is false. NroTarjetaCreditoCompleto pads it to
        /// four digits, so 123 is shown as 0123.
        /// </summary>
        [DataMember]
        public Nullable<long> TarjetaCreditoNumero
        {
            get
            {
                return _tarjetaCreditoNumero;
            }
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
        private Nullable<long> _tarjetaCreditoNumero;
    
        /// <summary>
        /// The key is named IDTarjetaCreditoPromocion while its reference is
        /// TarjetaCreditoPromocionFinanciera, matched on IDPromocionFinanciera.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTarjetaCreditoPromocion
        {
            get
            {
                return _iDTarjetaCreditoPromocion;
            }
            set
            {
                if (_iDTarjetaCreditoPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCreditoPromocion", _iDTarjetaCreditoPromocion);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoPromocionFinanciera != null && TarjetaCreditoPromocionFinanciera.IDPromocionFinanciera != value)
                        {
                            TarjetaCreditoPromocionFinanciera = null;
                        }
                    }
                    _iDTarjetaCreditoPromocion = value;
                    OnPropertyChanged("IDTarjetaCreditoPromocion");
                }
            }
        }
        private Nullable<long> _iDTarjetaCreditoPromocion;
    
        /// <summary>
        /// Total card interest. TarjetaCreditoMontoAbsInteresCliente subtracts the bank and company
        /// shares from it, treating each null as zero.
        /// </summary>
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoInteres
        {
            get
            {
                return _tarjetaCreditoMontoInteres;
            }
            set
            {
                if (_tarjetaCreditoMontoInteres != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoInteres", _tarjetaCreditoMontoInteres);
                    _tarjetaCreditoMontoInteres = value;
                    OnPropertyChanged("TarjetaCreditoMontoInteres");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoInteres;
    
        /// <summary>
        /// Lote exposes this through ToString, which gives an empty string when it is null.
        /// </summary>
        [DataMember]
        public Nullable<int> TarjetaCreditoLote
        {
            get
            {
                return _tarjetaCreditoLote;
            }
            set
            {
                if (_tarjetaCreditoLote != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoLote", _tarjetaCreditoLote);
                    _tarjetaCreditoLote = value;
                    OnPropertyChanged("TarjetaCreditoLote");
                }
            }
        }
        private Nullable<int> _tarjetaCreditoLote;
    
        [DataMember]
        public string TarjetaCreditoTitular
        {
            get
            {
                return _tarjetaCreditoTitular;
            }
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
    
        [DataMember]
        public string TarjetaCreditoDocIdentidad
        {
            get
            {
                return _tarjetaCreditoDocIdentidad;
            }
            set
            {
                if (_tarjetaCreditoDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoDocIdentidad", _tarjetaCreditoDocIdentidad);
                    _tarjetaCreditoDocIdentidad = value;
                    OnPropertyChanged("TarjetaCreditoDocIdentidad");
                }
            }
        }
        private string _tarjetaCreditoDocIdentidad;
    
        [DataMember]
        public string TarjetaCreditoNroTicket
        {
            get
            {
                return _tarjetaCreditoNroTicket;
            }
            set
            {
                if (_tarjetaCreditoNroTicket != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoNroTicket", _tarjetaCreditoNroTicket);
                    _tarjetaCreditoNroTicket = value;
                    OnPropertyChanged("TarjetaCreditoNroTicket");
                }
            }
        }
        private string _tarjetaCreditoNroTicket;
    
        [DataMember]
        public Nullable<System.DateTime> TarjetaCreditoFechaDevuelto
        {
            get
            {
                return _tarjetaCreditoFechaDevuelto;
            }
            set
            {
                if (_tarjetaCreditoFechaDevuelto != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoFechaDevuelto", _tarjetaCreditoFechaDevuelto);
                    _tarjetaCreditoFechaDevuelto = value;
                    OnPropertyChanged("TarjetaCreditoFechaDevuelto");
                }
            }
        }
        private Nullable<System.DateTime> _tarjetaCreditoFechaDevuelto;
    
        /// <summary>
        /// Raw integer behind the TarjetaCreditoTipoTarjeta enum property; null reads back as
        /// (TipoTarjeta)0, so code should go through the enum property rather than this field.
        /// </summary>
        [DataMember]
        public Nullable<int> tTarjetaCreditoTipoTarjeta
        {
            get
            {
                return _tTarjetaCreditoTipoTarjeta;
            }
            set
            {
                if (_tTarjetaCreditoTipoTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("tTarjetaCreditoTipoTarjeta", _tTarjetaCreditoTipoTarjeta);
                    _tTarjetaCreditoTipoTarjeta = value;
                    OnPropertyChanged("tTarjetaCreditoTipoTarjeta");
                }
            }
        }
        private Nullable<int> _tTarjetaCreditoTipoTarjeta;
    
        /// <summary>
        /// Read together with TarjetaCreditoAutorizacionExterna by EsVoucherManual and
        /// GetTipoVoucherTC to label how the card payment was authorised.
        /// </summary>
        [DataMember]
        public Nullable<bool> TarjetaCreditoAutorizacionManual
        {
            get
            {
                return _tarjetaCreditoAutorizacionManual;
            }
            set
            {
                if (_tarjetaCreditoAutorizacionManual != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacionManual", _tarjetaCreditoAutorizacionManual);
                    _tarjetaCreditoAutorizacionManual = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacionManual");
                }
            }
        }
        private Nullable<bool> _tarjetaCreditoAutorizacionManual;
    
        [DataMember]
        public Nullable<bool> TarjetaCreditoLecturaManual
        {
            get
            {
                return _tarjetaCreditoLecturaManual;
            }
            set
            {
                if (_tarjetaCreditoLecturaManual != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoLecturaManual", _tarjetaCreditoLecturaManual);
                    _tarjetaCreditoLecturaManual = value;
                    OnPropertyChanged("TarjetaCreditoLecturaManual");
                }
            }
        }
        private Nullable<bool> _tarjetaCreditoLecturaManual;
    
        [DataMember]
        public string TarjetaCreditoVencimiento
        {
            get
            {
                return _tarjetaCreditoVencimiento;
            }
            set
            {
                if (_tarjetaCreditoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoVencimiento", _tarjetaCreditoVencimiento);
                    _tarjetaCreditoVencimiento = value;
                    OnPropertyChanged("TarjetaCreditoVencimiento");
                }
            }
        }
        private string _tarjetaCreditoVencimiento;
    
        [DataMember]
        public string TarjetaCreditoIDTerminal
        {
            get
            {
                return _tarjetaCreditoIDTerminal;
            }
            set
            {
                if (_tarjetaCreditoIDTerminal != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDTerminal", _tarjetaCreditoIDTerminal);
                    _tarjetaCreditoIDTerminal = value;
                    OnPropertyChanged("TarjetaCreditoIDTerminal");
                }
            }
        }
        private string _tarjetaCreditoIDTerminal;
    
        [DataMember]
        public Nullable<bool> TarjetaCreditoEsDevolucion
        {
            get
            {
                return _tarjetaCreditoEsDevolucion;
            }
            set
            {
                if (_tarjetaCreditoEsDevolucion != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoEsDevolucion", _tarjetaCreditoEsDevolucion);
                    _tarjetaCreditoEsDevolucion = value;
                    OnPropertyChanged("TarjetaCreditoEsDevolucion");
                }
            }
        }
        private Nullable<bool> _tarjetaCreditoEsDevolucion;
    
        /// <summary>
        /// Key of the FidelizacionCliente. Validate requires it, or the loaded reference, for
        /// TarjetaFidelizacion payments, the only type for which no Moneda is required.
        /// </summary>
        [DataMember]
        public Nullable<long> TarjetaFidIDFidelizacionCliente
        {
            get
            {
                return _tarjetaFidIDFidelizacionCliente;
            }
            set
            {
                if (_tarjetaFidIDFidelizacionCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidIDFidelizacionCliente", _tarjetaFidIDFidelizacionCliente);
                    if (!IsDeserializing)
                    {
                        if (TarjetaFidFidelizacionCliente != null && TarjetaFidFidelizacionCliente.IDFidelizacionCliente != value)
                        {
                            TarjetaFidFidelizacionCliente = null;
                        }
                    }
                    _tarjetaFidIDFidelizacionCliente = value;
                    OnPropertyChanged("TarjetaFidIDFidelizacionCliente");
                }
            }
        }
        private Nullable<long> _tarjetaFidIDFidelizacionCliente;
    
        /// <summary>
        /// Key of the Vale used as payment, matched against Vale.IDDocumento. Clone copies it for
        /// vouchers that IsNewEntity does not report as new.
        /// </summary>
        [DataMember]
        public Nullable<long> ValeIDDocumento
        {
            get
            {
                return _valeIDDocumento;
            }
            set
            {
                if (_valeIDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeIDDocumento", _valeIDDocumento);
                    if (!IsDeserializing)
                    {
                        if (Vale != null && Vale.IDDocumento != value)
                        {
                            Vale = null;
                        }
                    }
                    _valeIDDocumento = value;
                    OnPropertyChanged("ValeIDDocumento");
                }
            }
        }
        private Nullable<long> _valeIDDocumento;
    
        /// <summary>
        /// Combined with TarjetaCreditoAutorizacionManual: EsVoucherManual needs both to be true,
        /// while GetTipoVoucherTC also treats a null value here as external.
        /// </summary>
        [DataMember]
        public Nullable<bool> TarjetaCreditoAutorizacionExterna
        {
            get
            {
                return _tarjetaCreditoAutorizacionExterna;
            }
            set
            {
                if (_tarjetaCreditoAutorizacionExterna != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacionExterna", _tarjetaCreditoAutorizacionExterna);
                    _tarjetaCreditoAutorizacionExterna = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacionExterna");
                }
            }
        }
        private Nullable<bool> _tarjetaCreditoAutorizacionExterna;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoAbsInteresEmpresa
        {
            get
            {
                return _tarjetaCreditoMontoAbsInteresEmpresa;
            }
            set
            {
                if (_tarjetaCreditoMontoAbsInteresEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoAbsInteresEmpresa", _tarjetaCreditoMontoAbsInteresEmpresa);
                    _tarjetaCreditoMontoAbsInteresEmpresa = value;
                    OnPropertyChanged("TarjetaCreditoMontoAbsInteresEmpresa");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoAbsInteresEmpresa;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoAbsInteresBanco
        {
            get
            {
                return _tarjetaCreditoMontoAbsInteresBanco;
            }
            set
            {
                if (_tarjetaCreditoMontoAbsInteresBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoAbsInteresBanco", _tarjetaCreditoMontoAbsInteresBanco);
                    _tarjetaCreditoMontoAbsInteresBanco = value;
                    OnPropertyChanged("TarjetaCreditoMontoAbsInteresBanco");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoAbsInteresBanco;
    
        [DataMember]
        public string ChequeTitular
        {
            get
            {
                return _chequeTitular;
            }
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
    
        [DataMember]
        public string TarjetaCreditoAutorizacion
        {
            get
            {
                return _tarjetaCreditoAutorizacion;
            }
            set
            {
                if (_tarjetaCreditoAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacion", _tarjetaCreditoAutorizacion);
                    _tarjetaCreditoAutorizacion = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacion");
                }
            }
        }
        private string _tarjetaCreditoAutorizacion;
    
        [DataMember]
        public string TarjetaCreditoCodComercio
        {
            get
            {
                return _tarjetaCreditoCodComercio;
            }
            set
            {
                if (_tarjetaCreditoCodComercio != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoCodComercio", _tarjetaCreditoCodComercio);
                    _tarjetaCreditoCodComercio = value;
                    OnPropertyChanged("TarjetaCreditoCodComercio");
                }
            }
        }
        private string _tarjetaCreditoCodComercio;
    
        [DataMember]
        public string TarjetaCreditoDocTransact
        {
            get
            {
                return _tarjetaCreditoDocTransact;
            }
            set
            {
                if (_tarjetaCreditoDocTransact != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoDocTransact", _tarjetaCreditoDocTransact);
                    _tarjetaCreditoDocTransact = value;
                    OnPropertyChanged("TarjetaCreditoDocTransact");
                }
            }
        }
        private string _tarjetaCreditoDocTransact;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoArancel
        {
            get
            {
                return _tarjetaCreditoMontoArancel;
            }
            set
            {
                if (_tarjetaCreditoMontoArancel != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoArancel", _tarjetaCreditoMontoArancel);
                    _tarjetaCreditoMontoArancel = value;
                    OnPropertyChanged("TarjetaCreditoMontoArancel");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoArancel;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoDtoFactura
        {
            get
            {
                return _tarjetaCreditoMontoDtoFactura;
            }
            set
            {
                if (_tarjetaCreditoMontoDtoFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoDtoFactura", _tarjetaCreditoMontoDtoFactura);
                    _tarjetaCreditoMontoDtoFactura = value;
                    OnPropertyChanged("TarjetaCreditoMontoDtoFactura");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoDtoFactura;
    
        /// <summary>
        /// Leading digits of the masked card number. NroTarjetaCreditoCompleto left-pads it with
        /// zeros to six characters, treating null as empty.
        /// </summary>
        [DataMember]
        public string TarjetaCreditoBIN
        {
            get
            {
                return _tarjetaCreditoBIN;
            }
            set
            {
                if (_tarjetaCreditoBIN != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoBIN", _tarjetaCreditoBIN);
                    _tarjetaCreditoBIN = value;
                    OnPropertyChanged("TarjetaCreditoBIN");
                }
            }
        }
        private string _tarjetaCreditoBIN;
    
        /// <summary>
        /// Links to a second Factura through DocDevolucionIVAPromo. Its inverse collection is
        /// MediosPagoDevuelveIVA, separate from the owning Factura and its MediosPago.
        /// </summary>
        [DataMember]
        public Nullable<long> TarjetaCreditoIDDocDevIVAPromo
        {
            get
            {
                return _tarjetaCreditoIDDocDevIVAPromo;
            }
            set
            {
                if (_tarjetaCreditoIDDocDevIVAPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDDocDevIVAPromo", _tarjetaCreditoIDDocDevIVAPromo);
                    if (!IsDeserializing)
                    {
                        if (DocDevolucionIVAPromo != null && DocDevolucionIVAPromo.IDDocumento != value)
                        {
                            DocDevolucionIVAPromo = null;
                        }
                    }
                    _tarjetaCreditoIDDocDevIVAPromo = value;
                    OnPropertyChanged("TarjetaCreditoIDDocDevIVAPromo");
                }
            }
        }
        private Nullable<long> _tarjetaCreditoIDDocDevIVAPromo;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoDtoEstadoCta
        {
            get
            {
                return _tarjetaCreditoMontoDtoEstadoCta;
            }
            set
            {
                if (_tarjetaCreditoMontoDtoEstadoCta != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoDtoEstadoCta", _tarjetaCreditoMontoDtoEstadoCta);
                    _tarjetaCreditoMontoDtoEstadoCta = value;
                    OnPropertyChanged("TarjetaCreditoMontoDtoEstadoCta");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoDtoEstadoCta;
    
        [DataMember]
        public Nullable<decimal> TarjetaCreditoMontoReintegroImp
        {
            get
            {
                return _tarjetaCreditoMontoReintegroImp;
            }
            set
            {
                if (_tarjetaCreditoMontoReintegroImp != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoReintegroImp", _tarjetaCreditoMontoReintegroImp);
                    _tarjetaCreditoMontoReintegroImp = value;
                    OnPropertyChanged("TarjetaCreditoMontoReintegroImp");
                }
            }
        }
        private Nullable<decimal> _tarjetaCreditoMontoReintegroImp;
    
        [DataMember]
        public string TarjetaCreditoTextoReintegroImp
        {
            get
            {
                return _tarjetaCreditoTextoReintegroImp;
            }
            set
            {
                if (_tarjetaCreditoTextoReintegroImp != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoTextoReintegroImp", _tarjetaCreditoTextoReintegroImp);
                    _tarjetaCreditoTextoReintegroImp = value;
                    OnPropertyChanged("TarjetaCreditoTextoReintegroImp");
                }
            }
        }
        private string _tarjetaCreditoTextoReintegroImp;
    
        [DataMember]
        public string TarjetaCreditoDevIVATexto
        {
            get
            {
                return _tarjetaCreditoDevIVATexto;
            }
            set
            {
                if (_tarjetaCreditoDevIVATexto != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoDevIVATexto", _tarjetaCreditoDevIVATexto);
                    _tarjetaCreditoDevIVATexto = value;
                    OnPropertyChanged("TarjetaCreditoDevIVATexto");
                }
            }
        }
        private string _tarjetaCreditoDevIVATexto;
    
        [DataMember]
        public string TarjetaCreditoTipoCuenta
        {
            get
            {
                return _tarjetaCreditoTipoCuenta;
            }
            set
            {
                if (_tarjetaCreditoTipoCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoTipoCuenta", _tarjetaCreditoTipoCuenta);
                    _tarjetaCreditoTipoCuenta = value;
                    OnPropertyChanged("TarjetaCreditoTipoCuenta");
                }
            }
        }
        private string _tarjetaCreditoTipoCuenta;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reference setter pattern repeated below. The same reference does nothing. The previous
        /// value is captured only when ManualPropertySet is on, yet the fixup runs only when it is
        /// off, so from this setter FixupFactura receives null as the previous value. With
        /// ManualPropertySet on, the field is replaced with no fixup or notification.
        /// </summary>
        [DataMember]
        public Factura Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _factura : null;
                    _factura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFactura(previousValue);
                        OnNavigationPropertyChanged("Factura");
                    }
                }
            }
        }
        private Factura _factura;
    
        /// <summary>
        /// On top of the shared pattern, FixupCotizacion clears IDCotizacion when the reference is
        /// set to null, which FixupFactura does not do for IDFactura.
        /// </summary>
        [DataMember]
        public MonedaCotizacion Cotizacion
        {
            get
            {
                return _cotizacion;
            }
            set
            {
                if (!ReferenceEquals(_cotizacion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _cotizacion : null;
                    _cotizacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCotizacion(previousValue);
                        OnNavigationPropertyChanged("Cotizacion");
                    }
                }
            }
        }
        private MonedaCotizacion _cotizacion;
    
        /// <summary>
        /// Assigning a Moneda adds this entry to Moneda.FacturasMediosPago and copies its IDMoneda
        /// into the key.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _moneda : null;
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
        /// The fixup adds this entry to the bank's FacturasMedioPagoCheque and sets IDChequeBanco.
        /// </summary>
        [DataMember]
        public Banco ChequeBanco
        {
            get
            {
                return _chequeBanco;
            }
            set
            {
                if (!ReferenceEquals(_chequeBanco, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _chequeBanco : null;
                    _chequeBanco = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupChequeBanco(previousValue);
                        OnNavigationPropertyChanged("ChequeBanco");
                    }
                }
            }
        }
        private Banco _chequeBanco;
    
        /// <summary>
        /// The fixup adds this entry to the bank's FacturasMedioPagoTC and sets
        /// IDTarjetaCreditoBanco.
        /// </summary>
        [DataMember]
        public Banco TarjetaCreditoBanco
        {
            get
            {
                return _tarjetaCreditoBanco;
            }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoBanco, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _tarjetaCreditoBanco : null;
                    _tarjetaCreditoBanco = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCreditoBanco(previousValue);
                        OnNavigationPropertyChanged("TarjetaCreditoBanco");
                    }
                }
            }
        }
        private Banco _tarjetaCreditoBanco;
    
        /// <summary>
        /// The fixup adds this entry to FacturasMedioPago on the FidelizacionCliente and sets
        /// TarjetaFidIDFidelizacionCliente.
        /// </summary>
        [DataMember]
        public FidelizacionCliente TarjetaFidFidelizacionCliente
        {
            get
            {
                return _tarjetaFidFidelizacionCliente;
            }
            set
            {
                if (!ReferenceEquals(_tarjetaFidFidelizacionCliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _tarjetaFidFidelizacionCliente : null;
                    _tarjetaFidFidelizacionCliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaFidFidelizacionCliente(previousValue);
                        OnNavigationPropertyChanged("TarjetaFidFidelizacionCliente");
                    }
                }
            }
        }
        private FidelizacionCliente _tarjetaFidFidelizacionCliente;
    
        /// <summary>
        /// Several card properties read TarjetaCreditoPlanPagos.TarjetaCredito directly, so both
        /// must be loaded for TarjetaCredito payments before those properties are read.
        /// </summary>
        [DataMember]
        public PlanPagos TarjetaCreditoPlanPagos
        {
            get
            {
                return _tarjetaCreditoPlanPagos;
            }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoPlanPagos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _tarjetaCreditoPlanPagos : null;
                    _tarjetaCreditoPlanPagos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCreditoPlanPagos(previousValue);
                        OnNavigationPropertyChanged("TarjetaCreditoPlanPagos");
                    }
                }
            }
        }
        private PlanPagos _tarjetaCreditoPlanPagos;
    
        /// <summary>
        /// The fixup adds this entry to PromocionFinanciera.FacturasMedioPago and sets
        /// IDTarjetaCreditoPromocion.
        /// </summary>
        [DataMember]
        public PromocionFinanciera TarjetaCreditoPromocionFinanciera
        {
            get
            {
                return _tarjetaCreditoPromocionFinanciera;
            }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoPromocionFinanciera, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _tarjetaCreditoPromocionFinanciera : null;
                    _tarjetaCreditoPromocionFinanciera = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCreditoPromocionFinanciera(previousValue);
                        OnNavigationPropertyChanged("TarjetaCreditoPromocionFinanciera");
                    }
                }
            }
        }
        private PromocionFinanciera _tarjetaCreditoPromocionFinanciera;
    
        /// <summary>
        /// Unlike the other references, its fixup maintains only the key and touches no collection
        /// on TipoMedioPago. TipoMPago, IsValeMedioPago and most interface members read it without
        /// a null check.
        /// </summary>
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get
            {
                return _tipoMedioPago;
            }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _tipoMedioPago : null;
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
    
        /// <summary>
        /// The voucher consumed by this payment; MedioPagoVale returns it. ValesUso holds Vale
        /// entities whose FacturaMedioPagoUso points here, which is a separate link.
        /// </summary>
        [DataMember]
        public Vale Vale
        {
            get
            {
                return _vale;
            }
            set
            {
                if (!ReferenceEquals(_vale, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _vale : null;
                    _vale = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVale(previousValue);
                        OnNavigationPropertyChanged("Vale");
                    }
                }
            }
        }
        private Vale _vale;
    
        /// <summary>
        /// Created on first read and hooked to FixupValesUso, so adding to or removing from it
        /// updates each Vale's FacturaMedioPagoUso. Replacing the whole collection is allowed only
        /// while tracking is off or ManualPropertySet is on; the handler moves to the new instance,
        /// and assigning null makes the next read create an empty one.
        /// </summary>
        [DataMember]
        public TrackableCollection<Vale> ValesUso
        {
            get
            {
                if (_valesUso == null)
                {
                    _valesUso = new TrackableCollection<Vale>();
                    _valesUso.CollectionChanged += FixupValesUso;
                }
                return _valesUso;
            }
            set
            {
                if (!ReferenceEquals(_valesUso, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        // Swapping collections while tracking would bypass the per-item add and
                        // remove records kept by the fixup handler, hence the exception.
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valesUso != null)
                    {
                        _valesUso.CollectionChanged -= FixupValesUso;
                    }
                    _valesUso = value;
                    if (_valesUso != null)
                    {
                        _valesUso.CollectionChanged += FixupValesUso;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValesUso");
                }
            }
        }
        private TrackableCollection<Vale> _valesUso;
    
        /// <summary>
        /// Same lazy, guarded pattern; items get their FacturaMedioPago set through
        /// FixupCuponesConciliacion.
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
        /// Same lazy, guarded pattern; items get their FacturaMedioPago set through
        /// FixupMovimientoCaja.
        /// </summary>
        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientoCaja
        {
            get
            {
                if (_movimientoCaja == null)
                {
                    _movimientoCaja = new TrackableCollection<MovimientoCaja>();
                    _movimientoCaja.CollectionChanged += FixupMovimientoCaja;
                }
                return _movimientoCaja;
            }
            set
            {
                if (!ReferenceEquals(_movimientoCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_movimientoCaja != null)
                    {
                        _movimientoCaja.CollectionChanged -= FixupMovimientoCaja;
                    }
                    _movimientoCaja = value;
                    if (_movimientoCaja != null)
                    {
                        _movimientoCaja.CollectionChanged += FixupMovimientoCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientoCaja");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientoCaja;
    
        /// <summary>
        /// Changing it runs FixupDocDevolucionIVAPromo, which moves this entry between
        /// MediosPagoDevuelveIVA collections and sets TarjetaCreditoIDDocDevIVAPromo.
        /// </summary>
        [DataMember]
        public Factura DocDevolucionIVAPromo
        {
            get
            {
                return _docDevolucionIVAPromo;
            }
            set
            {
                if (!ReferenceEquals(_docDevolucionIVAPromo, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? _docDevolucionIVAPromo : null;
                    _docDevolucionIVAPromo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDocDevolucionIVAPromo(previousValue);
                        OnNavigationPropertyChanged("DocDevolucionIVAPromo");
                    }
                }
            }
        }
        private Factura _docDevolucionIVAPromo;
    
        /// <summary>
        /// Same lazy, guarded pattern; items get their ChequeRecibido set through
        /// FixupChequeEnFacturaCompras.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaCompraMedioPago> ChequeEnFacturaCompras
        {
            get
            {
                if (_chequeEnFacturaCompras == null)
                {
                    _chequeEnFacturaCompras = new TrackableCollection<FacturaCompraMedioPago>();
                    _chequeEnFacturaCompras.CollectionChanged += FixupChequeEnFacturaCompras;
                }
                return _chequeEnFacturaCompras;
            }
            set
            {
                if (!ReferenceEquals(_chequeEnFacturaCompras, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_chequeEnFacturaCompras != null)
                    {
                        _chequeEnFacturaCompras.CollectionChanged -= FixupChequeEnFacturaCompras;
                    }
                    _chequeEnFacturaCompras = value;
                    if (_chequeEnFacturaCompras != null)
                    {
                        _chequeEnFacturaCompras.CollectionChanged += FixupChequeEnFacturaCompras;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ChequeEnFacturaCompras");
                }
            }
        }
        private TrackableCollection<FacturaCompraMedioPago> _chequeEnFacturaCompras;

        #endregion


        #region ChangeTracking
    
        // Implements INotifyPropertyChanged
        // http://msdn.microsoft.com/en-us/library/system.componentmodel.inotifypropertychanged.aspx
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Called only by scalar setters. Added and Deleted are kept because Added already implies
        /// an insert and a Deleted entity must stay deleted; any other state becomes Modified
        /// before subscribers hear about the change.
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
        /// Reference and collection changes notify listeners without touching the state; their
        /// persistent effect goes through the key setters and the original values kept by the
        /// fixups.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
    	/// <summary>
    	/// Implemented explicitly, so subscribers must hold the entity as INotifyPropertyChanged;
    	/// both notification methods raise through this single delegate.
    	/// </summary>
    	event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
    	{
    		add { _propertyChanged += value; }
    		remove { _propertyChanged -= value; }
    	}
    
        /// <summary>
        /// Created on first read. Assigning a new tracker, which is also how the serializer
        /// restores it, moves the HandleObjectStateChanging subscription, so only the current
        /// tracker's change to Deleted clears the references.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null) {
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
                if(_changeTracker != null) {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Once the entity heads to Deleted, every reference is set to null and every collection
        /// emptied, so related entities no longer hold it in their inverse collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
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
            // Only the principal's move to Deleted cascades; its other state changes leave this
            // entity as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        /// <summary>
        /// True between the two serialization callbacks. The fixups and the key setters check it so
        /// that members filled in arbitrary order do not trigger one another.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// Runs before the serializer assigns any member.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;

        }
        
        /// <summary>
        /// Runs after every member has been assigned, and switches tracking on whatever its
        /// serialized value was, so later edits on the received copy are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Each reference set to null runs its fixup, which also clears the matching key, except
        /// IDFactura, which stays. The collections are emptied through Clear on the instances
        /// hooked to the Fixup handlers.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Factura = null;
            Cotizacion = null;
            Moneda = null;
            ChequeBanco = null;
            TarjetaCreditoBanco = null;
            TarjetaFidFidelizacionCliente = null;
            TarjetaCreditoPlanPagos = null;
            TarjetaCreditoPromocionFinanciera = null;
            TipoMedioPago = null;
            Vale = null;
            ValesUso.Clear();
            this.CuponesConciliacion.Clear();
            this.MovimientoCaja.Clear();
            DocDevolucionIVAPromo = null;
            ChequeEnFacturaCompras.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Removes this entry from the previous Factura's MediosPago if it is there, adds it to the
        /// new one once, and copies IDDocumento into IDFactura. Setting the reference to null
        /// leaves IDFactura unchanged, so Validate still passes for a detached entry with a saved
        /// key.
        /// </summary>
        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.MediosPago.Contains(this))
            {
                previousValue.MediosPago.Remove(this);
            }
      
            if (Factura != null)
            {
                if (!Factura.MediosPago.Contains(this))
                {
                    Factura.MediosPago.Add(this);
                }
                IDFactura = Factura.IDDocumento;
            }
            
            // If the recorded original already equals the current reference, the reference is back
            // where it started and the entry is dropped; otherwise the previous value is recorded.
            // A newly attached Factura starts tracking so its own edits are recorded too.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura")
                    && (ChangeTracker.OriginalValues["Factura"] == Factura))
                {
                    ChangeTracker.OriginalValues.Remove("Factura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                }
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled)
                {
                    Factura.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// With skipKeys left false, a null reference clears IDCotizacion; with true, the key is
        /// left as it was. The inverse collection is MonedaCotizacion.FacturasMediosPago.
        /// </summary>
        private void FixupCotizacion(MonedaCotizacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMediosPago.Contains(this))
            {
                previousValue.FacturasMediosPago.Remove(this);
            }
      
            if (Cotizacion != null)
            {
                if (!Cotizacion.FacturasMediosPago.Contains(this))
                {
                    Cotizacion.FacturasMediosPago.Add(this);
                }
                IDCotizacion = Cotizacion.IDMonedaCotizacion;
            }
            else if (!skipKeys)
            {
                IDCotizacion = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cotizacion")
                    && (ChangeTracker.OriginalValues["Cotizacion"] == Cotizacion))
                {
                    ChangeTracker.OriginalValues.Remove("Cotizacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cotizacion", previousValue);
                }
                if (Cotizacion != null && !Cotizacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cotizacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps Moneda.FacturasMediosPago and IDMoneda in step with the reference, with the same
        /// original-value handling as FixupFactura.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMediosPago.Contains(this))
            {
                previousValue.FacturasMediosPago.Remove(this);
            }
      
            if (Moneda != null)
            {
                if (!Moneda.FacturasMediosPago.Contains(this))
                {
                    Moneda.FacturasMediosPago.Add(this);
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
        /// Uses FacturasMedioPagoCheque on the bank, so the same Banco can hold this entry in its
        /// card collection as well without conflict.
        /// </summary>
        private void FixupChequeBanco(Banco previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMedioPagoCheque.Contains(this))
            {
                previousValue.FacturasMedioPagoCheque.Remove(this);
            }
      
            if (ChequeBanco != null)
            {
                if (!ChequeBanco.FacturasMedioPagoCheque.Contains(this))
                {
                    ChequeBanco.FacturasMedioPagoCheque.Add(this);
                }
                IDChequeBanco = ChequeBanco.IDBanco;
            }
            else if (!skipKeys)
            {
                IDChequeBanco = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChequeBanco")
                    && (ChangeTracker.OriginalValues["ChequeBanco"] == ChequeBanco))
                {
                    ChangeTracker.OriginalValues.Remove("ChequeBanco");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ChequeBanco", previousValue);
                }
                if (ChequeBanco != null && !ChequeBanco.ChangeTracker.ChangeTrackingEnabled)
                {
                    ChequeBanco.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Uses FacturasMedioPagoTC on the bank and clears IDTarjetaCreditoBanco when the reference
        /// is removed and skipKeys is false.
        /// </summary>
        private void FixupTarjetaCreditoBanco(Banco previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMedioPagoTC.Contains(this))
            {
                previousValue.FacturasMedioPagoTC.Remove(this);
            }
      
            if (TarjetaCreditoBanco != null)
            {
                if (!TarjetaCreditoBanco.FacturasMedioPagoTC.Contains(this))
                {
                    TarjetaCreditoBanco.FacturasMedioPagoTC.Add(this);
                }
                IDTarjetaCreditoBanco = TarjetaCreditoBanco.IDBanco;
            }
            else if (!skipKeys)
            {
                IDTarjetaCreditoBanco = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoBanco")
                    && (ChangeTracker.OriginalValues["TarjetaCreditoBanco"] == TarjetaCreditoBanco))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoBanco");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoBanco", previousValue);
                }
                if (TarjetaCreditoBanco != null && !TarjetaCreditoBanco.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCreditoBanco.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps FidelizacionCliente.FacturasMedioPago and TarjetaFidIDFidelizacionCliente in step.
        /// </summary>
        private void FixupTarjetaFidFidelizacionCliente(FidelizacionCliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMedioPago.Contains(this))
            {
                previousValue.FacturasMedioPago.Remove(this);
            }
      
            if (TarjetaFidFidelizacionCliente != null)
            {
                if (!TarjetaFidFidelizacionCliente.FacturasMedioPago.Contains(this))
                {
                    TarjetaFidFidelizacionCliente.FacturasMedioPago.Add(this);
                }
                TarjetaFidIDFidelizacionCliente = TarjetaFidFidelizacionCliente.IDFidelizacionCliente;
            }
            else if (!skipKeys)
            {
                TarjetaFidIDFidelizacionCliente = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaFidFidelizacionCliente")
                    && (ChangeTracker.OriginalValues["TarjetaFidFidelizacionCliente"] == TarjetaFidFidelizacionCliente))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaFidFidelizacionCliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidFidelizacionCliente", previousValue);
                }
                if (TarjetaFidFidelizacionCliente != null && !TarjetaFidFidelizacionCliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaFidFidelizacionCliente.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps PlanPagos.FacturasMediosPago and IDTarjetaCreditoPlanPagos in step.
        /// </summary>
        private void FixupTarjetaCreditoPlanPagos(PlanPagos previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMediosPago.Contains(this))
            {
                previousValue.FacturasMediosPago.Remove(this);
            }
      
            if (TarjetaCreditoPlanPagos != null)
            {
                if (!TarjetaCreditoPlanPagos.FacturasMediosPago.Contains(this))
                {
                    TarjetaCreditoPlanPagos.FacturasMediosPago.Add(this);
                }
                IDTarjetaCreditoPlanPagos = TarjetaCreditoPlanPagos.IDPlanPagos;
            }
            else if (!skipKeys)
            {
                IDTarjetaCreditoPlanPagos = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoPlanPagos")
                    && (ChangeTracker.OriginalValues["TarjetaCreditoPlanPagos"] == TarjetaCreditoPlanPagos))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoPlanPagos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoPlanPagos", previousValue);
                }
                if (TarjetaCreditoPlanPagos != null && !TarjetaCreditoPlanPagos.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCreditoPlanPagos.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps PromocionFinanciera.FacturasMedioPago and IDTarjetaCreditoPromocion in step.
        /// </summary>
        private void FixupTarjetaCreditoPromocionFinanciera(PromocionFinanciera previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturasMedioPago.Contains(this))
            {
                previousValue.FacturasMedioPago.Remove(this);
            }
      
            if (TarjetaCreditoPromocionFinanciera != null)
            {
                if (!TarjetaCreditoPromocionFinanciera.FacturasMedioPago.Contains(this))
                {
                    TarjetaCreditoPromocionFinanciera.FacturasMedioPago.Add(this);
                }
                IDTarjetaCreditoPromocion = TarjetaCreditoPromocionFinanciera.IDPromocionFinanciera;
            }
            else if (!skipKeys)
            {
                IDTarjetaCreditoPromocion = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoPromocionFinanciera")
                    && (ChangeTracker.OriginalValues["TarjetaCreditoPromocionFinanciera"] == TarjetaCreditoPromocionFinanciera))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoPromocionFinanciera");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoPromocionFinanciera", previousValue);
                }
                if (TarjetaCreditoPromocionFinanciera != null && !TarjetaCreditoPromocionFinanciera.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCreditoPromocionFinanciera.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// No inverse collection is maintained here; only IDTipoMedioPago follows the reference,
        /// and the original reference is recorded when tracking.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
            else if (!skipKeys)
            {
                IDTipoMedioPago = null;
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
    
        /// <summary>
        /// Keeps Vale.FacturaMediosPagoUso and ValeIDDocumento in step; this is the voucher used as
        /// payment, not the ValesUso collection.
        /// </summary>
        private void FixupVale(Vale previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.FacturaMediosPagoUso.Contains(this))
            {
                previousValue.FacturaMediosPagoUso.Remove(this);
            }
      
            if (Vale != null)
            {
                if (!Vale.FacturaMediosPagoUso.Contains(this))
                {
                    Vale.FacturaMediosPagoUso.Add(this);
                }
                ValeIDDocumento = Vale.IDDocumento;
            }
            else if (!skipKeys)
            {
                ValeIDDocumento = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vale")
                    && (ChangeTracker.OriginalValues["Vale"] == Vale))
                {
                    ChangeTracker.OriginalValues.Remove("Vale");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Vale", previousValue);
                }
                if (Vale != null && !Vale.ChangeTracker.ChangeTrackingEnabled)
                {
                    Vale.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps the second Factura's MediosPagoDevuelveIVA and TarjetaCreditoIDDocDevIVAPromo in
        /// step.
        /// </summary>
        private void FixupDocDevolucionIVAPromo(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) { return; }

            if (previousValue != null && previousValue.MediosPagoDevuelveIVA.Contains(this))
            {
                previousValue.MediosPagoDevuelveIVA.Remove(this);
            }
      
            if (DocDevolucionIVAPromo != null)
            {
                if (!DocDevolucionIVAPromo.MediosPagoDevuelveIVA.Contains(this))
                {
                    DocDevolucionIVAPromo.MediosPagoDevuelveIVA.Add(this);
                }
                TarjetaCreditoIDDocDevIVAPromo = DocDevolucionIVAPromo.IDDocumento;
            }
            else if (!skipKeys)
            {
                TarjetaCreditoIDDocDevIVAPromo = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DocDevolucionIVAPromo")
                    && (ChangeTracker.OriginalValues["DocDevolucionIVAPromo"] == DocDevolucionIVAPromo))
                {
                    ChangeTracker.OriginalValues.Remove("DocDevolucionIVAPromo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DocDevolucionIVAPromo", previousValue);
                }
                if (DocDevolucionIVAPromo != null && !DocDevolucionIVAPromo.ChangeTracker.ChangeTrackingEnabled)
                {
                    DocDevolucionIVAPromo.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Added vouchers get FacturaMedioPagoUso pointed here and, when tracking, start tracking
        /// and are recorded as added. Removed vouchers have the back reference cleared only if it
        /// still points here, so a voucher already moved to another payment keeps its new owner;
        /// the removal is recorded either way.
        /// </summary>
        private void FixupValesUso(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) { return; }

            if (e.NewItems != null)
            {
                foreach (Vale item in e.NewItems)
                {
                    item.FacturaMedioPagoUso = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValesUso", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (Vale item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaMedioPagoUso, this))
                    {
                        item.FacturaMedioPagoUso = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValesUso", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove handling for CuponesConciliacion through their FacturaMedioPago
        /// reference.
        /// </summary>
        private void FixupCuponesConciliacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) { return; }

            if (e.NewItems != null)
            {
                foreach (CuponesConciliacion item in e.NewItems)
                {
                    item.FacturaMedioPago = this;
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
                    if (ReferenceEquals(item.FacturaMedioPago, this))
                    {
                        item.FacturaMedioPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuponesConciliacion", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove handling for MovimientoCaja through their FacturaMedioPago
        /// reference.
        /// </summary>
        private void FixupMovimientoCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) { return; }

            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    item.FacturaMedioPago = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientoCaja", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaMedioPago, this))
                    {
                        item.FacturaMedioPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientoCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for FacturaCompraMedioPago items, whose back reference is ChequeRecibido.
        /// </summary>
        private void FixupChequeEnFacturaCompras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) { return; }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.NewItems)
                {
                    item.ChequeRecibido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ChequeEnFacturaCompras", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChequeRecibido, this))
                    {
                        item.ChequeRecibido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ChequeEnFacturaCompras", item);
                    }
                }
            }
        }

        #endregion

        #region Overriden Methods
        /// <summary>
        /// A saved entity hashes to its ID cast to Int32, so ID 42 gives 42; an entry with ID 0
        /// uses the reference hash. The hash therefore changes when a new entry receives its key,
        /// which matters for entries held in hash-based collections across a save.
        /// </summary>
        public override Int32 GetHashCode()
        {
            if (ID > 0) return (Int32)ID;
            return base.GetHashCode();
        }


        /// <summary>
        /// Equality is delegated to IsEntityEqual.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Concatenates the Factura and Moneda text, Monto and the type name; null references
        /// contribute empty text, and a missing TipoMedioPago gives an empty name.
        /// </summary>
        public override string ToString()
        {
            return Factura + " " + Moneda + " " + Monto + " - " + (TipoMedioPago != null ? TipoMedioPago.Nombre : "");
        }

        #endregion

        #region VALIDACIONES
        /// <summary>
        /// When non-zero, TarjetaCreditoMontoAbsInteresCliente returns this instead of computing
        /// the client's share.
        /// </summary>
        public decimal MontoInteserClienteTemp { get; set; }
        /// <summary>
        /// Checks run in order and the first failure throws InvalidPropertyValueException naming
        /// the property. For each reference, either a non-zero key or a loaded entity is accepted.
        /// </summary>
        public void Validate()
        {
            if (this.IDFactura == 0 && Factura == null)
                throw new InvalidPropertyValueException(this, "Factura");
            if (this.TipoMedioPago == null && (this.IDTipoMedioPago == null || this.IDTipoMedioPago == 0))
                throw new InvalidPropertyValueException(this, "TipoMedioPago");
            // The Moneda rule reads TipoMedioPago.TipoMPago, so it depends on the reference being
            // loaded whenever the Moneda key and reference are both missing.
            if ((this.IDMoneda == null || this.IDMoneda == 0) && this.Moneda == null && this.TipoMedioPago.TipoMPago != TipoMPago.TarjetaFidelizacion)
                throw new InvalidPropertyValueException(this, "Moneda");
            if (this.TipoMedioPago != null)
            {
                // The condition reduces to ValorCotizacion being non-zero; a zero rate throws.
                if (!(ValorCotizacion != 0 || 0 != 0)) throw new InvalidPropertyValueException(this, "ValorCotizacion");
                // Efectivo and MedioExterno have no extra rules; an unlisted type also passes.
                switch (this.TipoMedioPago.TipoMPago)
                {
                    case TipoMPago.Cheque:
                        if (ChequeNumero.IsNullOrWhiteSpace()) throw new InvalidPropertyValueException(this, "ChequeNumero");
                        if (ChequeSerie.IsNullOrWhiteSpace()) throw new InvalidPropertyValueException(this, "ChequeSerie");

                        break;
                    case TipoMPago.Efectivo:
                        break;
                    case TipoMPago.MedioExterno:
                        break;
                    case TipoMPago.TarjetaCredito:
                        // The bound is reported as [>=0]; a null number is not rejected here.
                        if (TarjetaCreditoNumero < 0) throw new InvalidPropertyValueException(this, "Numero", TarjetaCreditoNumero, "[>=0]");
                        if ((IDTarjetaCreditoPlanPagos == null || IDTarjetaCreditoPlanPagos == 0) && this.TarjetaCreditoPlanPagos == null) throw new InvalidPropertyValueException(this, "PlanPagos");

                        break;
                    case TipoMPago.TarjetaFidelizacion:

                        if ((TarjetaFidIDFidelizacionCliente == null || TarjetaFidIDFidelizacionCliente == 0) && TarjetaFidFidelizacionCliente == null) throw new InvalidPropertyValueException(this, "TarjetaFidFidelizacionCliente");
                        break;
                    case TipoMPago.Vale:
                        if ((ValeIDDocumento == 0 || ValeIDDocumento == null) && this.Vale == null) throw new InvalidPropertyValueException(this, "Vale");

                        break;

                }


            }

        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        #endregion


        #region IFacturaLinea

        #region IDetalleLinea Members

        /// <summary>
        /// Both descriptors read TipoMedioPago directly, so it must be loaded.
        /// </summary>
        public string TipoMedioPagoDesc { get { return TipoMedioPago.Nombre; } }
        public string TipoMedioPagoCodigo { get { return TipoMedioPago.Codigo; } }
        /// <summary>
        /// Both flags go through TipoMPago, which reads TipoMedioPago.
        /// </summary>
        public bool EsTarjetaCredito { get { return TipoMPago == TipoMPago.TarjetaCredito; } }
        public bool EsTarjetaFidelizacion { get { return TipoMPago == TipoMPago.TarjetaFidelizacion; } }

        /// <summary>
        /// Empty for TarjetaFidelizacion; otherwise Moneda.Codigo is read directly, while
        /// MonedaSimbolo also returns empty text for a null Moneda.
        /// </summary>
        public string MonedaCodigo { get { if (TipoMPago == TipoMPago.TarjetaFidelizacion) return ""; else return this.Moneda.Codigo; } }

        public string MonedaSimbolo { get { if (TipoMPago == TipoMPago.TarjetaFidelizacion) return ""; else return this.Moneda == null ? "" : this.Moneda.Simbolo; } }

        /// <summary>
        /// Gives the stored digits as text, empty when the number is null, for card payments; null
        /// for other types.
        /// </summary>
        public string NroTarjetaCredito { get {                
            if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoNumero.ToString() ;
            else return null; } }        
        /// <summary>
        /// Worked example: BIN 4509 and number 123 give 004509 + XXXXXX + 0123, that is
        /// 004509XXXXXX0123; a null BIN gives six zeros and a null number gives 0000.
        /// </summary>
        public string NroTarjetaCreditoCompleto
        {
            get {
                if (TipoMPago == TipoMPago.TarjetaCredito) return (TarjetaCreditoBIN??"").PadLeft(6,'0') + "X".PadLeft(6,'X') + TarjetaCreditoNumero.ToString().PadLeft(4,'0');
                else return null; 
            }
        }

        /// <summary>
        /// Reads and writes TarjetaCreditoAutorizacion for card payments; for other types the
        /// getter returns null and assignments are ignored.
        /// </summary>
        public string NroAutorizacion { get {
            if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoAutorizacion;
            else return null; }
            set
            {
                if (TipoMPago == TipoMPago.TarjetaCredito)
                    this.TarjetaCreditoAutorizacion = value;
            }
        }

        /// <summary>
        /// These card-only accessors return null for any other payment type.
        /// </summary>
        public string Lote { get { if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoLote.ToString()  ; else return null; } }
        public string NroDocumentoIdentidadCliente { get { if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoDocIdentidad ; else return null; } }
        public string TitularTarjeta { get { if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoTitular ; else return null; } }
        public string NumeroTicket { get { if (TipoMPago == TipoMPago.TarjetaCredito) return TarjetaCreditoNroTicket ; else return null; } }

        /// <summary>
        /// Alias through which the line members below read the voucher.
        /// </summary>
        private Vale MedioPagoVale { get { return this.Vale; } }        

        /// <summary>
        /// Line prices come from the voucher's amounts; the setters throw
        /// ErrorDeProgramacionException because a payment entry's line values are derived and
        /// cannot be edited.
        /// </summary>
        public decimal PrecioUnitario { get { return MedioPagoVale.MontoSinIVA; } set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("PrecioUnitario")); } }
        public decimal PrecioUnitarioImpuestoInc { get { return MedioPagoVale.MontoIVAInc; } set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("PrecioUnitarioImpuestoInc")); } }
        /// <summary>
        /// Returns 1 for a Vale payment with negative Monto and -1 for everything else, so on a
        /// line this entry normally subtracts.
        /// </summary>
        public double Cantidad { 
            get { 
                if (this.IsValeMedioPago && Monto < 0)       // Cuando el monto es < 0 significa que el vale es emitido y no se canjeo nada todavia
                    return 1; 
                else return -1; 
            } 
            set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("Cantidad")); } 
        }
        /// <summary>
        /// Fixed at zero; a payment entry carries no discount.
        /// </summary>
        public decimal Descuento { get { return 0; } set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("Descuento")); } }

        /// <summary>
        /// These line totals are the voucher's unit amounts unchanged, since there is no quantity
        /// or discount to apply.
        /// </summary>
        public decimal PrecioLineaImpuestoInc { get { return PrecioUnitarioImpuestoInc; } }
        public decimal ImporteLinea { get { return PrecioUnitario; } }
        public decimal ImporteLineaDescIncludios { get { return ImporteLinea; } }

        /// <summary>
        /// Negated so the voucher reduces the document total: a voucher with MontoIVAInc 122 gives
        /// a TotalLinea of -122.
        /// </summary>
        public decimal TotalLinea { get { return -PrecioUnitarioImpuestoInc; } set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("TotalLinea")); } }        
        /// <summary>
        /// ValeTemp takes precedence when it has a TipoDocumento, then the linked Vale; with
        /// neither the problem is reported and 0 is returned. The rate returned is the voucher's
        /// ImpuestoIVA.Tasa, as used by TotalImpuesto.
        /// </summary>
        public decimal Impuesto
        {
            get
            {
                // When the document type computes taxes but no ImpuestoIVA is set, the problem is
                // reported through BreakIntoDebugger and SendMailToSupport before the exception.
                if (ValeTemp != null && ValeTemp.TipoDocumento != null)
                {
                    if (ValeTemp.TipoDocumento.CalculaImpuestos)
                        if (ValeTemp.ImpuestoIVA == null)
                        {
                            WindowExtensions.BreakIntoDebugger();
                            MailUtils.SendMailToSupport("ValeTemp.ImpuestoIVA == null en FacturaMedioPago ln 263", "", true);

                            throw new ErrorDeProgramacionException("No está asignado el ImpuestoIVA en el ValeTemp");
                        }
                    return (decimal)ValeTemp.ImpuestoIVA.Tasa;
                }
                else if ( MedioPagoVale != null)
                {
                    // A voucher without a TipoDocumento is reported, and its ImpuestoIVA rate is
                    // returned when one exists.
                    if (MedioPagoVale.TipoDocumento == null)
                    {
                        WindowExtensions.BreakIntoDebugger();
                        MailUtils.SendMailToSupport("MedioPagoVale.TipoDocumento = null en FacturaMedioPago ln 267", "", true);
                        if (MedioPagoVale.ImpuestoIVA != null)
                            return (decimal)MedioPagoVale.ImpuestoIVA.Tasa;
                    }
                    if (MedioPagoVale.TipoDocumento.CalculaImpuestos)
                        if (MedioPagoVale.ImpuestoIVA == null)
                        {
                            WindowExtensions.BreakIntoDebugger();
                            MailUtils.SendMailToSupport("MedioPagoVale.ImpuestoIVA == nul en FacturaMedioPago ln 281", "", true);
                            
                            throw new ErrorDeProgramacionException("No está asignado el ImpuestoIVA en el MedioPagoVale");
                        }
                    return (decimal)MedioPagoVale.ImpuestoIVA.Tasa;
                }
                else
                {
                    WindowExtensions.BreakIntoDebugger();
                    MailUtils.SendMailToSupport("Error en FacturaMedioPago ln 287", "", true);
                    return 0;
                }
            }
            
        }
        /// <summary>
        /// A payment entry never originates from another sale, so this is always null and cannot be
        /// assigned.
        /// </summary>
        public long? IDFacturaOrigenVenta { get { return null; } set { throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("IDFacturaOrigenVenta")); } }
        public int Index{ get; set; }


        /// <summary>
        /// Formats the cancellation label, the short reference label, the voucher's IDDocumento and
        /// its SerieYNroInterno into one line; it needs a loaded Vale.
        /// </summary>
        public string TextoLinea
        {
            get
            {
                return "({2}) {4}: {0} Nro.: {1}".FormatWith(MedioPagoVale.IDDocumento, MedioPagoVale.SerieYNroInterno, EntitiesFields.Vale_MedioPago_Cancelacion, MedioPagoVale.SerieYNroInterno, EntitiesFields.Property_ReferenciaShort);
            }
            set
            {
                throw new ErrorDeProgramacionException("No se puede setear el TextoLinea de un vale.");
            }
        }
        

        /// <summary>
        /// Returns the voucher's comment, or null when no Vale is attached.
        /// </summary>
        public string Comentario
        {
            get
            {
                if (MedioPagoVale == null) return null;
                else return MedioPagoVale.Comentario;
            }
        }

        /// <summary>
        /// Payment entries have no batch text, so this is null and cannot be assigned.
        /// </summary>
        public string TextoLote
        {
            get
            {
                return null;
            }
            set
            {
                throw new ErrorDeProgramacionException("No se puede setear el TextoLote de un vale.");
            }
        }
        #endregion


        #region IFacturaLinea Members


        /// <summary>
        /// Both flags read TipoMedioPago.TipoMPago and are true only for Vale payments.
        /// </summary>
        public bool IsVale { get { return IsValeMedioPago; } }
        public bool IsValeMedioPago { get { return this.TipoMedioPago.TipoMPago == TipoMPago.Vale; } }
        public bool IsValeAutoGenerado { get ; set; }

        public bool AllowPrintVoucher { get; set; }

        /// <summary>
        /// The line's price and description are fixed for payment entries.
        /// </summary>
        public bool CambiarPrecio { get { return false; } }
        public bool CambiarDescripcion { get { return false; } }

        /// <summary>
        /// Product fields are empty text because a payment entry refers to no product.
        /// </summary>
        public string Talle { get { return ""; } }
        public string CodigoSKU { get { return ""; } }
        public string CodigoProducto { get { return ""; } }
        public string NombreProducto { get { return ""; } }

        #endregion

        #endregion
        #region IFacturaMedioPagoTC Members

        /// <summary>
        /// True only for card payments whose plan's TarjetaCredito has TipoTarjeta Debito; it reads
        /// the plan without a null check.
        /// </summary>
        public bool TarjetaCreditoEsDebito 
        { 
            get 
            {
                if (EsTarjetaCredito) return this.TarjetaCreditoPlanPagos.TarjetaCredito.TipoTarjeta == TipoTarjeta.Debito;
                return false;
            } 
        }

        /// <summary>
        /// Name, code and instalment count come from the card plan for card payments; other types
        /// give null or 0.
        /// </summary>
        public string TarjetaCreditoNombre { get { if (EsTarjetaCredito) return TarjetaCreditoPlanPagos.TarjetaCredito.Nombre ; else return null; } }
        public string TarjetaCreditoCodigo { get { if (EsTarjetaCredito) return TarjetaCreditoPlanPagos.TarjetaCredito.Codigo ; else return null; } }
        public int TarjetaCreditoCuotas { get { if (EsTarjetaCredito) return this.TarjetaCreditoPlanPagos.Cuotas; else return 0; } }
        /// <summary>
        /// Typed view of tTarjetaCreditoTipoTarjeta; writes store the enum as int, and a null field
        /// reads as (TipoTarjeta)0.
        /// </summary>
        public TipoTarjeta TarjetaCreditoTipoTarjeta
        {
            get { return (TipoTarjeta)(tTarjetaCreditoTipoTarjeta??0); }
            set { tTarjetaCreditoTipoTarjeta = (int)value; }
        }

        /// <summary>
        /// Single switch point for the type-specific members; with TipoMedioPago not loaded,
        /// reading it throws NullReferenceException.
        /// </summary>
        public TipoMPago TipoMPago { get { return this.TipoMedioPago.TipoMPago; } }

        /// <summary>
        /// Not serialized, since it has no DataMember; Impuesto consults it before Vale, and Clone
        /// copies it for Vale payments.
        /// </summary>
        public Vale ValeTemp { get; set; }
        public bool IsValeViaConsulta { get; set; }

        /// <summary>
        /// Clone fills both temporary references from the source's
        /// TarjetaCreditoPromocionFinanciera and TarjetaCreditoPlanPagos even when references are
        /// not cloned.
        /// </summary>
        public PromocionFinanciera PromocionFinancieraTemp { get; set; }
        
        public PlanPagos PlanPagosTemp { get; set; }
        

        #endregion

        #region IDetalleLinea Members


        /// <summary>
        /// Extracts the tax from the tax-inclusive total: with TotalLinea -122 and Impuesto 22,
        /// -122 / 1.22 = -100, so the result is -122 - (-100) = -22.
        /// </summary>
        public decimal TotalImpuesto
        {
            get { return TotalLinea - TotalLinea / (Impuesto / 100 + 1); }
        }

        #endregion

        #region IFacturaMedioPagoTC Members

        /// <summary>
        /// With interest 100, bank share 30 and company share 20, the client's share is 50; nulls
        /// count as zero. A non-zero MontoInteserClienteTemp replaces this result.
        /// </summary>
        public decimal TarjetaCreditoMontoAbsInteresCliente
        {
            get { if(MontoInteserClienteTemp==0 )return (decimal)(TarjetaCreditoMontoInteres ?? 0) - (decimal)(TarjetaCreditoMontoAbsInteresBanco ?? 0) - (decimal)(TarjetaCreditoMontoAbsInteresEmpresa ?? 0); else return MontoInteserClienteTemp; }
        }


        #endregion

        #region IFacturaLinea Members


        /// <summary>
        /// Fixed at zero and read-only, so promotion rules never discount a payment entry.
        /// </summary>
        public double DescuentoPromoReglas
        {
            get
            {
                return 0;
            }
            set
            {
                throw new ErrorDeProgramacionException("No se puede llamar al Set {0} de FacturaMedioPago.".FormatWith("DescuentoPromoReglas"));
            }
        }

        /// <summary>
        /// Combines Descuento and DescuentoPromoReglas, both zero here, through
        /// Factura.MultipicarDescuentos.
        /// </summary>
        public decimal DescuentoUsuarioYPromoReglas
        {
            get { return Factura.MultipicarDescuentos(Descuento,(decimal)DescuentoPromoReglas); }
        }

        /// <summary>
        /// Neutral factor of 1, so payment entries do not scale promotion points.
        /// </summary>
        public double FactorPuntosGeneradosPromociones
        {
            get { return 1; }
        }

        #endregion

        #region IFacturaMedioPagoTC Members

        /// <summary>
        /// True only when both flags are true; a null value in either counts as false.
        /// </summary>
        public bool EsVoucherManual {
            get { return TarjetaCreditoAutorizacionExterna == true && TarjetaCreditoAutorizacionManual == true; }
        }

        public string TipoAutorizacion {
            get { return GetTipoVoucherTC(this.TarjetaCreditoAutorizacionExterna, this.TarjetaCreditoAutorizacionManual); }
        }

        /// <summary>
        /// Truth table: external false with manual true gives Offline, external false otherwise
        /// gives Online; external true or null with manual true gives Voucher Manual, otherwise
        /// Externo. A null external flag therefore takes the external branch.
        /// </summary>
        public static string GetTipoVoucherTC(bool? autorizacionExterna, bool? autorizacionManual)
        {
            if (autorizacionExterna == false)
            {
                if (autorizacionManual == true)
                    return "Offline";
                else
                    return "Online";
            }
            else
            {
                if (autorizacionManual == true)
                    return "Voucher Manual";
                else
                    return "Externo";
            }
        }


        #endregion

        #region IFacturaMedioPagoTC Members


        /// <summary>
        /// Plain in-memory value without DataMember, so it is neither serialized nor
        /// change-tracked.
        /// </summary>
        public string TarjetaCreditoNroDGI
        {
            get;
            set;
        }


        #endregion

        #region IFacturaMedioPagoTC Members


        /// <summary>
        /// In-memory only, like TarjetaCreditoNroDGI; changing it does not mark the entity
        /// Modified.
        /// </summary>
        public decimal TarjetaCreditoPropinaTmp
        {
            get;
            set;
        }

        #endregion

        #region NOSERIALIZABLE FIELDS

        #region MontoWrp
        /// <summary>
        /// Not serialized; the constructor creates one bound to this entry, and Clone copies the
        /// source's instance across.
        /// </summary>
        public FacturaMedioPagoMontoWrapper MontoWrp { get; set; }
        #endregion
        #region Self
        /// <summary>
        /// Returns the entity itself, so bindings can reach the whole object through a property
        /// path.
        /// </summary>
        public FacturaMedioPago Self
        {
            get { return this; }
        }
        #endregion

        #endregion




        #region IFacturaMedioPago Members


        /// <summary>
        /// The parameterless constructor is the only place a wrapper is created for a new entry.
        /// </summary>
        public FacturaMedioPago()
        {
            MontoWrp = new FacturaMedioPagoMontoWrapper(this);
        }

        /// <summary>
        /// Explicit interface view with a non-nullable key; it throws InvalidOperationException
        /// when IDTipoMedioPago is null.
        /// </summary>
        long IFacturaMedioPago.IDTipoMedioPago { get { return IDTipoMedioPago.Value; } }
        /// <summary>
        /// Negates the amount when the owning Factura is a return document: Monto 500 on such a
        /// document gives -500; with no Factura loaded the amount is returned as is.
        /// </summary>
        public decimal GetMontoSigned() { return Monto * (Factura != null && Factura.TipoDocumentoEsDevolucion ? -1 : 1); }

        #endregion
        #region Detalle

        /// <summary>
        /// Linea del detalle para mostrar una descripcion humana sobre el pago
        /// </summary>
        public string Detalle
        {
            // Goes through TipoMPago, so TipoMedioPago must be loaded.
            get
            {
                return FacturaMedioPago.CreateDetalleLinea(TipoMPago, this);
            }
        }



        /// <summary>
        /// MedioExterno yields its label even with a null medioPago; for any other type a null
        /// medioPago yields empty text. Each case reads the references it needs without null
        /// checks.
        /// </summary>
        public static string CreateDetalleLinea(TipoMPago tipo, FacturaMedioPago medioPago)
        {
            if (tipo == TipoMPago.MedioExterno || medioPago != null)
            {
                switch (tipo)
                {
                    case TipoMPago.MedioExterno:
                        // The type labels come from TipoMPagoLabelConverter, called with only the
                        // enum value.
                        return (new TipoMPagoLabelConverter().Convert(TipoMPago.MedioExterno, null, null, null)).ToString();
                    case TipoMPago.Cheque:
                        return (new TipoMPagoLabelConverter().Convert(TipoMPago.Cheque, null, null, null)).ToString() + " " + medioPago.ChequeSerie + " - " + medioPago.ChequeNumero;

                    case TipoMPago.Vale:
                        return (new TipoMPagoLabelConverter().Convert(TipoMPago.Vale, null, null, null)).ToString() + " " + medioPago.Vale.SerieYNroInterno;
                    case TipoMPago.TarjetaCredito:
                        // Card name followed by the instalment count in parentheses, for example a
                        // plan of 3 instalments prints the name then (3).
                        return medioPago.TarjetaCreditoPlanPagos.TarjetaCredito.Nombre + " (" + medioPago.TarjetaCreditoPlanPagos.Cuotas + ")";
                    case TipoMPago.TarjetaFidelizacion:
                        // Loyalty programme name followed by the customer's current points.
                        return medioPago.TarjetaFidFidelizacionCliente.TarjetaFidelizacion.Nombre + " - " + medioPago.TarjetaFidFidelizacionCliente.Puntos;
                    // Efectivo reuses the Externo fields: comments, a dash, then number.
                    case TipoMPago.Efectivo: return medioPago.ExternoComentarios + " - " + medioPago.ExternoNumero;
                    default: break;

                }
            }
            // Reached for a null medioPago or for a type without a case.
            return "";

        }

        #endregion






    }
}
