/*
 * Holds the tracked data of a receipt payment line: scalar columns, foreign keys, references to
 * related entities, and the change-tracking state that records edits. The scalar setters ignore
 * equal values; apart from the key, they save the old value in ChangeTracker and then call
 * OnPropertyChanged, which moves an unchanged entity to Modified. Each of the ten navigation
 * properties has a matching key. Setting a navigation runs a Fixup method that keeps the related
 * entity's inverse collection in step where one exists, copies the related ID into the key and
 * records the previous reference, while setting a key to a different ID drops a navigation that no
 * longer matches. During deserialization IsDeserializing suspends both directions of this syncing,
 * and tracking is switched on afterwards. Moving to the Deleted state clears every navigation,
 * which detaches the line from its related entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public partial class ReciboMedioPago : ISTEntity, IFacturaMedioPago, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Key Properties

        /// <summary>
        /// Read-only view of IDReciboMedioPago. The empty private setter discards any value written
        /// to it, so ID always mirrors the key field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDReciboMedioPago; }
            private set { }
        }

        /// <summary>
        /// Name of the key property, reported both statically and for each instance. Both return
        /// the same text, which must stay in step with the IDReciboMedioPago property name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDReciboMedioPago"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDReciboMedioPago"; }
            private set { }
        }

        /// <summary>
        /// The key is a single property, both for the type and for each instance.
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

        #endregion

        #region Primitive Properties

        [DataMember]
        public long IDReciboMedioPago
        {
            get { return _iDReciboMedioPago; }
            // Changing the key throws InvalidOperationException once tracking is on and the entity
            // is in any state other than Added; untracked or Added entities may change it. Unlike
            // the other scalar setters, this one records no original value for the old key.
            set
            {
                if (_iDReciboMedioPago != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDReciboMedioPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDReciboMedioPago = value;
                    OnPropertyChanged("IDReciboMedioPago");
                }
            }
        }
        private long _iDReciboMedioPago;

        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                // Scalar setter pattern repeated below. An equal value is ignored, and the old
                // value is recorded before the field is overwritten so that ChangeTracker keeps
                // the value from before the edit. OnPropertyChanged then flags the entity as
                // Modified and notifies listeners.
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private decimal _monto;

        [DataMember]
        public long IDRecibo
        {
            get { return _iDRecibo; }
            set
            {
                // Foreign-key pattern repeated below: outside deserialization, a loaded Recibo
                // whose IDDocumento differs from the new key is dropped, so the key and the
                // navigation cannot name different receipts. The check is skipped during
                // deserialization, when the key and the navigation are written one at a time and
                // may not match yet.
                if (_iDRecibo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRecibo", _iDRecibo);
                    if (!IsDeserializing)
                    {
                        if (Recibo != null && Recibo.IDDocumento != value)
                        {
                            // Clearing the navigation runs FixupRecibo, which takes this line out
                            // of the old receipt's MediosPago; IDRecibo itself is set by the
                            // assignment that follows.
                            Recibo = null;
                        }
                    }
                    _iDRecibo = value;
                    OnPropertyChanged("IDRecibo");
                }
            }
        }
        private long _iDRecibo;

        [DataMember]
        public long? IDMoneda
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
                            // Clearing Moneda re-enters this setter through FixupMoneda with null.
                            // The assignment that follows then stores the requested value.
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long? _iDMoneda;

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

        [DataMember]
        public long? IDTipoMedioPago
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
        private long? _iDTipoMedioPago;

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
        public long? IDChequeBanco
        {
            get { return _iDChequeBanco; }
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
        private long? _iDChequeBanco;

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
        public string ChequeCodigoAutorizacion
        {
            get { return _chequeCodigoAutorizacion; }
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
            get { return _efectivoComentarios; }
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

        [DataMember]
        public string ExternoNumero
        {
            get { return _externoNumero; }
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
        public DateTime? ExternoVencimiento
        {
            get { return _externoVencimiento; }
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
        private DateTime? _externoVencimiento;

        [DataMember]
        public string ExternoComentarios
        {
            get { return _externoComentarios; }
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

        [DataMember]
        public long? TarjetaCreditoIDPlanPagos
        {
            get { return _tarjetaCreditoIDPlanPagos; }
            set
            {
                if (_tarjetaCreditoIDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDPlanPagos", _tarjetaCreditoIDPlanPagos);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoPlanPagos != null && TarjetaCreditoPlanPagos.IDPlanPagos != value)
                        {
                            TarjetaCreditoPlanPagos = null;
                        }
                    }
                    _tarjetaCreditoIDPlanPagos = value;
                    OnPropertyChanged("TarjetaCreditoIDPlanPagos");
                }
            }
        }
        private long? _tarjetaCreditoIDPlanPagos;

        [DataMember]
        public long? TarjetaCreditoIDBanco
        {
            get { return _tarjetaCreditoIDBanco; }
            set
            {
                if (_tarjetaCreditoIDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDBanco", _tarjetaCreditoIDBanco);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoBanco != null && TarjetaCreditoBanco.IDBanco != value)
                        {
                            TarjetaCreditoBanco = null;
                        }
                    }
                    _tarjetaCreditoIDBanco = value;
                    OnPropertyChanged("TarjetaCreditoIDBanco");
                }
            }
        }
        private long? _tarjetaCreditoIDBanco;

        [DataMember]
        public string TarjetaCreditoAutorizacion
        {
            get { return _tarjetaCreditoAutorizacion; }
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
        public bool? TarjetaCreditoAutorizacionExterna
        {
            get { return _tarjetaCreditoAutorizacionExterna; }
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
        private bool? _tarjetaCreditoAutorizacionExterna;

        [DataMember]
        public DateTime? TarjetaCreditoFechaCobro
        {
            get { return _tarjetaCreditoFechaCobro; }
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
        private DateTime? _tarjetaCreditoFechaCobro;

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
        public string TarjetaCreditoBIN
        {
            get { return _tarjetaCreditoBIN; }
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

        [DataMember]
        public long? TarjetaCreditoIDPromocion
        {
            get { return _tarjetaCreditoIDPromocion; }
            set
            {
                if (_tarjetaCreditoIDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDPromocion", _tarjetaCreditoIDPromocion);
                    if (!IsDeserializing)
                    {
                        if (TarjetaCreditoPromocionFinanciera != null && TarjetaCreditoPromocionFinanciera.IDPromocionFinanciera != value)
                        {
                            TarjetaCreditoPromocionFinanciera = null;
                        }
                    }
                    _tarjetaCreditoIDPromocion = value;
                    OnPropertyChanged("TarjetaCreditoIDPromocion");
                }
            }
        }
        private long? _tarjetaCreditoIDPromocion;

        [DataMember]
        public decimal? TarjetaCreditoMontoInteres
        {
            get { return _tarjetaCreditoMontoInteres; }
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
        private decimal? _tarjetaCreditoMontoInteres;

        [DataMember]
        public decimal? TarjetaCreditoMontoAbsInteresEmpresa
        {
            get { return _tarjetaCreditoMontoAbsInteresEmpresa; }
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
        private decimal? _tarjetaCreditoMontoAbsInteresEmpresa;

        [DataMember]
        public decimal? TarjetaCreditoMontoAbsInteresBanco
        {
            get { return _tarjetaCreditoMontoAbsInteresBanco; }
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
        private decimal? _tarjetaCreditoMontoAbsInteresBanco;

        [DataMember]
        public decimal? TarjetaCreditoMontoDtoFactura
        {
            get { return _tarjetaCreditoMontoDtoFactura; }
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
        private decimal? _tarjetaCreditoMontoDtoFactura;

        [DataMember]
        public decimal? TarjetaCreditoMontoDtoEstadoCta
        {
            get { return _tarjetaCreditoMontoDtoEstadoCta; }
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
        private decimal? _tarjetaCreditoMontoDtoEstadoCta;

        [DataMember]
        public decimal? TarjetaCreditoMontoArancel
        {
            get { return _tarjetaCreditoMontoArancel; }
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
        private decimal? _tarjetaCreditoMontoArancel;

        [DataMember]
        public int? TarjetaCreditoLote
        {
            get { return _tarjetaCreditoLote; }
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
        private int? _tarjetaCreditoLote;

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

        [DataMember]
        public string TarjetaCreditoDocIdentidad
        {
            get { return _tarjetaCreditoDocIdentidad; }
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
            get { return _tarjetaCreditoNroTicket; }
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
        public DateTime? TarjetaCreditoFechaDevuelto
        {
            get { return _tarjetaCreditoFechaDevuelto; }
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
        private DateTime? _tarjetaCreditoFechaDevuelto;

        [DataMember]
        public int? tTarjetaCreditoTipoTarjeta
        {
            get { return _tTarjetaCreditoTipoTarjeta; }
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
        private int? _tTarjetaCreditoTipoTarjeta;

        [DataMember]
        public bool? TarjetaCreditoAutorizacionManual
        {
            get { return _tarjetaCreditoAutorizacionManual; }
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
        private bool? _tarjetaCreditoAutorizacionManual;

        [DataMember]
        public bool? TarjetaCreditoLecturaManual
        {
            get { return _tarjetaCreditoLecturaManual; }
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
        private bool? _tarjetaCreditoLecturaManual;

        [DataMember]
        public string TarjetaCreditoVencimiento
        {
            get { return _tarjetaCreditoVencimiento; }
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
            get { return _tarjetaCreditoIDTerminal; }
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
        public bool? TarjetaCreditoEsDevolucion
        {
            get { return _tarjetaCreditoEsDevolucion; }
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
        private bool? _tarjetaCreditoEsDevolucion;

        [DataMember]
        public string TarjetaCreditoCodComercio
        {
            get { return _tarjetaCreditoCodComercio; }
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
            get { return _tarjetaCreditoDocTransact; }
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
        public long? TarjetaCreditoIDDocDevolucionIVAPromo
        {
            get { return _tarjetaCreditoIDDocDevolucionIVAPromo; }
            set
            {
                if (_tarjetaCreditoIDDocDevolucionIVAPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDDocDevolucionIVAPromo", _tarjetaCreditoIDDocDevolucionIVAPromo);
                    if (!IsDeserializing)
                    {
                        if (DocDevolucionIVAPromo != null && DocDevolucionIVAPromo.IDDocumento != value)
                        {
                            DocDevolucionIVAPromo = null;
                        }
                    }
                    _tarjetaCreditoIDDocDevolucionIVAPromo = value;
                    OnPropertyChanged("TarjetaCreditoIDDocDevolucionIVAPromo");
                }
            }
        }
        private long? _tarjetaCreditoIDDocDevolucionIVAPromo;

        [DataMember]
        public decimal? TarjetaCreditoMontoReintegroImp
        {
            get { return _tarjetaCreditoMontoReintegroImp; }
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
        private decimal? _tarjetaCreditoMontoReintegroImp;

        [DataMember]
        public string TarjetaCreditoTextoReintegroImp
        {
            get { return _tarjetaCreditoTextoReintegroImp; }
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
            get { return _tarjetaCreditoDevIVATexto; }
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
            get { return _tarjetaCreditoTipoCuenta; }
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

        [DataMember]
        public long? TarjetaFidIDFidelizacionCliente
        {
            get { return _tarjetaFidIDFidelizacionCliente; }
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
        private long? _tarjetaFidIDFidelizacionCliente;

        [DataMember]
        public long? ValeIDDocumento
        {
            get { return _valeIDDocumento; }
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
        private long? _valeIDDocumento;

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
        /// Navigation setter pattern repeated below. Assigning the same object again does nothing.
        /// When ChangeTracker.ManualPropertySet is true only the field is written, with no fixup
        /// and no notification; otherwise the previous reference goes to the fixup, which syncs the
        /// inverse collections, the key and the recorded original value.
        /// </summary>
        [DataMember]
        public Banco TarjetaCreditoBanco
        {
            get { return _tarjetaCreditoBanco; }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoBanco, value))
                {
                    Banco previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tarjetaCreditoBanco;
                    _tarjetaCreditoBanco = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTarjetaCreditoBanco(previousValue);
                        // Navigation changes notify listeners but do not flip the entity to
                        // Modified by themselves. When the key actually changes, the key written
                        // by the fixup does that through OnPropertyChanged.
                        OnNavigationPropertyChanged("TarjetaCreditoBanco");
                    }
                }
            }
        }
        private Banco _tarjetaCreditoBanco;

        /// <summary>
        /// Same bank type as TarjetaCreditoBanco but a separate association; its fixup works on
        /// Banco.Recibo_Medio_Pago1.
        /// </summary>
        [DataMember]
        public Banco ChequeBanco
        {
            get { return _chequeBanco; }
            set
            {
                if (!ReferenceEquals(_chequeBanco, value))
                {
                    Banco previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _chequeBanco;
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

        [DataMember]
        public FidelizacionCliente TarjetaFidFidelizacionCliente
        {
            get { return _tarjetaFidFidelizacionCliente; }
            set
            {
                if (!ReferenceEquals(_tarjetaFidFidelizacionCliente, value))
                {
                    FidelizacionCliente previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tarjetaFidFidelizacionCliente;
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

        [DataMember]
        public PlanPagos TarjetaCreditoPlanPagos
        {
            get { return _tarjetaCreditoPlanPagos; }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoPlanPagos, value))
                {
                    PlanPagos previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tarjetaCreditoPlanPagos;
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

        [DataMember]
        public PromocionFinanciera TarjetaCreditoPromocionFinanciera
        {
            get { return _tarjetaCreditoPromocionFinanciera; }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoPromocionFinanciera, value))
                {
                    PromocionFinanciera previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tarjetaCreditoPromocionFinanciera;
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

        [DataMember]
        public Recibo Recibo
        {
            get { return _recibo; }
            set
            {
                if (!ReferenceEquals(_recibo, value))
                {
                    Recibo previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _recibo;
                    _recibo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRecibo(previousValue);
                        OnNavigationPropertyChanged("Recibo");
                    }
                }
            }
        }
        private Recibo _recibo;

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

        [DataMember]
        public Vale Vale
        {
            get { return _vale; }
            set
            {
                if (!ReferenceEquals(_vale, value))
                {
                    Vale previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _vale;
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

        [DataMember]
        public Factura DocDevolucionIVAPromo
        {
            get { return _docDevolucionIVAPromo; }
            set
            {
                if (!ReferenceEquals(_docDevolucionIVAPromo, value))
                {
                    Factura previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _docDevolucionIVAPromo;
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

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted states are kept. Any other state, such as Unchanged, becomes Modified
        /// before listeners are notified, and the event is raised only when a handler is
        /// subscribed.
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
        /// Raises the same event as OnPropertyChanged but leaves the object state untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is exposed only through the INotifyPropertyChanged interface, so subscribers
        /// must go through that interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The getter never returns null: a missing tracker, including one cleared through the
            // setter, is replaced by a new one already wired to HandleObjectStateChanging.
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
                // The old tracker is unhooked before the new one is hooked, so only the current
                // tracker can clear this entity's navigations on deletion.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On the move to Deleted, every navigation is cleared; through the fixups this
            // detaches the line from related collections and nulls the nullable keys, while
            // IDRecibo keeps its value.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Its signature matches ObjectStateChanging, so it can be attached to another entity's
        /// tracker to mark this line deleted when that entity is deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between OnDeserializing and OnDeserialized. While it is set, key setters keep
        /// their navigations and the fixups return at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is written, so the setters run during deserialization neither
            // clear navigations nor touch related collections.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is turned on after every deserialization, so later edits are recorded and
            // the key can change only while the state is Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each assignment goes through its setter and fixup, so the line leaves every inverse
        /// collection that holds it. TipoMedioPago has no such collection, so for it only the key
        /// is cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TarjetaCreditoBanco = null;
            ChequeBanco = null;
            TarjetaFidFidelizacionCliente = null;
            Moneda = null;
            TarjetaCreditoPlanPagos = null;
            TarjetaCreditoPromocionFinanciera = null;
            Recibo = null;
            TipoMedioPago = null;
            Vale = null;
            DocDevolucionIVAPromo = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Fixup pattern shared by the methods below. The previous bank loses this line from its
        /// collection and the new one gains it, with Contains guards that prevent duplicates. The
        /// key takes the new bank's IDBanco, or null when the bank was cleared and skipKeys is
        /// false; with skipKeys true a cleared bank leaves the key untouched.
        /// </summary>
        private void FixupTarjetaCreditoBanco(Banco previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (TarjetaCreditoBanco != null)
            {
                if (!TarjetaCreditoBanco.Recibo_Medio_Pago.Contains(this))
                {
                    TarjetaCreditoBanco.Recibo_Medio_Pago.Add(this);
                }

                // Writing the key runs its setter, which keeps this bank because the IDs match,
                // records the old key and marks the entity Modified when the key changed.
                TarjetaCreditoIDBanco = TarjetaCreditoBanco.IDBanco;
            }
            else if (!skipKeys)
            {
                TarjetaCreditoIDBanco = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A recorded original equal to the current reference means the change was undone,
                // so the entry is removed. For example, with original bank A, setting B records A,
                // and setting A again finds A and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoBanco")
                    && (ChangeTracker.OriginalValues["TarjetaCreditoBanco"] == TarjetaCreditoBanco))
                {
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoBanco");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoBanco", previousValue);
                }
                // A newly attached bank that is not tracking yet is started, so its own later
                // edits are recorded too.
                if (TarjetaCreditoBanco != null && !TarjetaCreditoBanco.ChangeTracker.ChangeTrackingEnabled)
                {
                    TarjetaCreditoBanco.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupTarjetaCreditoBanco, but on Banco.Recibo_Medio_Pago1 and
        /// IDChequeBanco. A bank used for both the card and the cheque lists the line once in each
        /// collection.
        /// </summary>
        private void FixupChequeBanco(Banco previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago1.Contains(this))
            {
                previousValue.Recibo_Medio_Pago1.Remove(this);
            }

            if (ChequeBanco != null)
            {
                if (!ChequeBanco.Recibo_Medio_Pago1.Contains(this))
                {
                    ChequeBanco.Recibo_Medio_Pago1.Add(this);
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
        /// Loyalty-record fixup: same steps, with the key taken from IDFidelizacionCliente and the
        /// line kept in the record's Recibo_Medio_Pago.
        /// </summary>
        private void FixupTarjetaFidFidelizacionCliente(FidelizacionCliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (TarjetaFidFidelizacionCliente != null)
            {
                if (!TarjetaFidFidelizacionCliente.Recibo_Medio_Pago.Contains(this))
                {
                    TarjetaFidFidelizacionCliente.Recibo_Medio_Pago.Add(this);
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
        /// Currency fixup. Clearing Moneda nulls IDMoneda, which Validate accepts only on
        /// loyalty-card lines.
        /// </summary>
        private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.Recibo_Medio_Pago.Contains(this))
                {
                    Moneda.Recibo_Medio_Pago.Add(this);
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
        /// Plan fixup. The card accessors need TarjetaCreditoPlanPagos itself, so attaching the
        /// object matters beyond setting the key.
        /// </summary>
        private void FixupTarjetaCreditoPlanPagos(PlanPagos previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (TarjetaCreditoPlanPagos != null)
            {
                if (!TarjetaCreditoPlanPagos.Recibo_Medio_Pago.Contains(this))
                {
                    TarjetaCreditoPlanPagos.Recibo_Medio_Pago.Add(this);
                }

                TarjetaCreditoIDPlanPagos = TarjetaCreditoPlanPagos.IDPlanPagos;
            }
            else if (!skipKeys)
            {
                TarjetaCreditoIDPlanPagos = null;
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
        /// Promotion fixup; the key is taken from IDPromocionFinanciera.
        /// </summary>
        private void FixupTarjetaCreditoPromocionFinanciera(PromocionFinanciera previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (TarjetaCreditoPromocionFinanciera != null)
            {
                if (!TarjetaCreditoPromocionFinanciera.Recibo_Medio_Pago.Contains(this))
                {
                    TarjetaCreditoPromocionFinanciera.Recibo_Medio_Pago.Add(this);
                }

                TarjetaCreditoIDPromocion = TarjetaCreditoPromocionFinanciera.IDPromocionFinanciera;
            }
            else if (!skipKeys)
            {
                TarjetaCreditoIDPromocion = null;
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
        /// Takes no skipKeys. When Recibo is cleared, IDRecibo, a non-nullable long, is left
        /// unchanged, so the line still names its old receipt by key.
        /// </summary>
        private void FixupRecibo(Recibo previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MediosPago.Contains(this))
            {
                previousValue.MediosPago.Remove(this);
            }

            if (Recibo != null)
            {
                if (!Recibo.MediosPago.Contains(this))
                {
                    Recibo.MediosPago.Add(this);
                }

                // IDRecibo takes the receipt's IDDocumento as it is at this moment.
                IDRecibo = Recibo.IDDocumento;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Recibo")
                    && (ChangeTracker.OriginalValues["Recibo"] == Recibo))
                {
                    ChangeTracker.OriginalValues.Remove("Recibo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Recibo", previousValue);
                }
                if (Recibo != null && !Recibo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Recibo.StartTracking();
                }
            }
        }

        /// <summary>
        /// Only the key and tracking are synced here; the previous value is used just for the
        /// recorded original.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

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
        /// Voucher fixup. ValeIDDocumento takes Vale.IDDocumento, so attaching a cloned unsaved
        /// voucher, as the factory does, sets the key to that voucher's current IDDocumento.
        /// </summary>
        private void FixupVale(Vale previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Recibo_Medio_Pago.Contains(this))
            {
                previousValue.Recibo_Medio_Pago.Remove(this);
            }

            if (Vale != null)
            {
                if (!Vale.Recibo_Medio_Pago.Contains(this))
                {
                    Vale.Recibo_Medio_Pago.Add(this);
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
        /// Fixup for DocDevolucionIVAPromo: the line joins Factura.RecibosMedioPagoDevIVA, and
        /// TarjetaCreditoIDDocDevolucionIVAPromo takes the invoice's IDDocumento.
        /// </summary>
        private void FixupDocDevolucionIVAPromo(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.RecibosMedioPagoDevIVA.Contains(this))
            {
                previousValue.RecibosMedioPagoDevIVA.Remove(this);
            }

            if (DocDevolucionIVAPromo != null)
            {
                if (!DocDevolucionIVAPromo.RecibosMedioPagoDevIVA.Contains(this))
                {
                    DocDevolucionIVAPromo.RecibosMedioPagoDevIVA.Add(this);
                }

                TarjetaCreditoIDDocDevolucionIVAPromo = DocDevolucionIVAPromo.IDDocumento;
            }
            else if (!skipKeys)
            {
                TarjetaCreditoIDDocDevolucionIVAPromo = null;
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
                // Starting tracking on the related invoice lets its own later edits be recorded as
                // well.
                if (DocDevolucionIVAPromo != null && !DocDevolucionIVAPromo.ChangeTracker.ChangeTrackingEnabled)
                {
                    DocDevolucionIVAPromo.StartTracking();
                }
            }
        }

        #endregion
    }
}
