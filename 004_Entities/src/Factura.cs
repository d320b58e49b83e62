/*
 * Represents a sales invoice as a serializable, change-tracked entity derived from Documento.
 * Scalar setters report each real change to the ChangeTracker and raise PropertyChanged.
 * Foreign-key setters drop a loaded navigation whose key no longer matches. Navigation setters
 * call a Fixup method that moves the invoice between the related objects' inverse collections and
 * copies the key. Child collections are created lazily, and their CollectionChanged handlers point
 * each added child back at this invoice and record the change. The business part derives per-rate
 * tax and taxable totals, combines discount percentages, normalizes and checks fields in Validate,
 * clones the invoice, and exposes read-only projections for printing, promotions and the rule
 * engine.
 */
namespace MileLio.Entities
{
    
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using MileLio.CommisionsEngine;
    using MileLio.ParserReglas;
    using System.Linq.Expressions;
    using Brilania.PromocionesCommons.Interfaces;

    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the cycles
    /// this type forms serialize as references instead of recursing; examples are an invoice inside
    /// its customer's Facturas and lines pointing back at their invoice. The KnownType list names
    /// the related types that may appear in its members.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(AsuntoCliente))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(EnvioVenta))]
    [KnownType(typeof(FidelizacionCliente))]
    [KnownType(typeof(FacturaLinea))]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(TipoEmpleado))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(PromocionAplicada))]
    [KnownType(typeof(FacturaTerminoPago))]
    [KnownType(typeof(FacturaVencimiento))]
    [KnownType(typeof(RecalculoComision))]
    [KnownType(typeof(ReciboMedioPago))]
    public class Factura : Documento, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, IFactura, ISTEntity, IInvoice, IRuleBusinessObject
    {
        /// <summary>
        /// Decimal places passed to Math.Round by GetTotalIVA, GetTotalMontoGravado and
        /// DtoTarjetas. Math.Round on decimals rounds midpoints to even by default, so with 2 a
        /// computed 12.345 becomes 12.34 and 12.355 becomes 12.36.
        /// </summary>
        const int CIFRAS_REDONDEO = 2;


        /// <summary>
        /// Every scalar property below has this shape. Assigning a value equal to the current one
        /// does nothing, so repeated assignments neither record an original value nor raise
        /// PropertyChanged. When the value differs, the old value is handed to
        /// ChangeTracker.RecordOriginalValue before the field is overwritten. Swapping those two
        /// lines would make the tracker receive the new value as the original.
        /// </summary>
        [DataMember()]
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
        /// Stored tax total. GetTotalIVA returns this stored value instead of its own computation
        /// when every real line shares the requested rate, and MontoGravado subtracts it from
        /// TotalFinalIVAIncl.
        /// </summary>
        [DataMember()]
        public decimal TotalImpuestos
        {
            get
            {
                return _totalImpuestos;
            }
            set
            {
                if (_totalImpuestos != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalImpuestos", _totalImpuestos);
                    _totalImpuestos = value;
                    OnPropertyChanged("TotalImpuestos");
                }
            }
        }
        private decimal _totalImpuestos;
    
        /// <summary>
        /// Stored discount total. In this class only Clone reads it, so its value comes entirely
        /// from whoever fills the invoice.
        /// </summary>
        [DataMember()]
        public decimal TotalDescuentos
        {
            get
            {
                return _totalDescuentos;
            }
            set
            {
                if (_totalDescuentos != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalDescuentos", _totalDescuentos);
                    _totalDescuentos = value;
                    OnPropertyChanged("TotalDescuentos");
                }
            }
        }
        private decimal _totalDescuentos;
    
        /// <summary>
        /// Rounding adjustment already contained in TotalFinalIVAIncl. TotalSinRedondear subtracts
        /// it back out. GetTotalIVA and GetTotalMontoGravado split it into a tax part and a net
        /// part, but only for the company tax rate.
        /// </summary>
        [DataMember()]
        public decimal Redondeo
        {
            get
            {
                return _redondeo;
            }
            set
            {
                if (_redondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("Redondeo", _redondeo);
                    _redondeo = value;
                    OnPropertyChanged("Redondeo");
                }
            }
        }
        private decimal _redondeo;
    
        /// <summary>
        /// User discount as a percentage, held in a double while the money amounts are decimals.
        /// Validate rejects values outside 0 to 100. DescuentoUsuarioYPromoReglas casts it to
        /// decimal before combining it with DescuentoPromoReglas.
        /// </summary>
        [DataMember()]
        public double Descuento
        {
            get
            {
                return _descuento;
            }
            set
            {
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }
        private double _descuento;
    
        /// <summary>
        /// Flag copied by Clone; nothing else in this class reads it.
        /// </summary>
        [DataMember()]
        public bool Extornada
        {
            get
            {
                return _extornada;
            }
            set
            {
                if (_extornada != value)
                {
                    ChangeTracker.RecordOriginalValue("Extornada", _extornada);
                    _extornada = value;
                    OnPropertyChanged("Extornada");
                }
            }
        }
        private bool _extornada;
    
        /// <summary>
        /// Copied by Clone and otherwise only stored here.
        /// </summary>
        [DataMember()]
        public bool IngresoManual
        {
            get
            {
                return _ingresoManual;
            }
            set
            {
                if (_ingresoManual != value)
                {
                    ChangeTracker.RecordOriginalValue("IngresoManual", _ingresoManual);
                    _ingresoManual = value;
                    OnPropertyChanged("IngresoManual");
                }
            }
        }
        private bool _ingresoManual;
    
        /// <summary>
        /// Buyer's tax registration number. Validate trims it and turns a blank value into null.
        /// When a number is present, Validate requires EmpresaCliente, and for a non-suspended
        /// invoice with content it also requires Direccion.
        /// </summary>
        [DataMember()]
        public string NumRegImpositivo
        {
            get
            {
                return _numRegImpositivo;
            }
            set
            {
                if (_numRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumRegImpositivo", _numRegImpositivo);
                    _numRegImpositivo = value;
                    OnPropertyChanged("NumRegImpositivo");
                }
            }
        }
        private string _numRegImpositivo;
    
        /// <summary>
        /// Buyer company name. Validate normalizes it like NumRegImpositivo, turns blank into null,
        /// and throws when a registration number is given but this is empty.
        /// </summary>
        [DataMember()]
        public string EmpresaCliente
        {
            get
            {
                return _empresaCliente;
            }
            set
            {
                if (_empresaCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpresaCliente", _empresaCliente);
                    _empresaCliente = value;
                    OnPropertyChanged("EmpresaCliente");
                }
            }
        }
        private string _empresaCliente;
    
        /// <summary>
        /// Free text that Validate trims and passes through StringUtils.FixTildesInvertidos. Unlike
        /// EmpresaCliente, a blank result is not replaced by null.
        /// </summary>
        [DataMember()]
        public string Mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }
        private string _mensaje;
    
        /// <summary>
        /// Normalized by Validate the same way as Mensaje.
        /// </summary>
        [DataMember()]
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        private string _observaciones;
    
        /// <summary>
        /// When true, Validate skips the address requirement and the check that payments add up to
        /// the total. A suspended invoice therefore passes with incomplete payments.
        /// </summary>
        [DataMember()]
        public bool Suspendida
        {
            get
            {
                return _suspendida;
            }
            set
            {
                if (_suspendida != value)
                {
                    ChangeTracker.RecordOriginalValue("Suspendida", _suspendida);
                    _suspendida = value;
                    OnPropertyChanged("Suspendida");
                }
            }
        }
        private bool _suspendida;
    
        /// <summary>
        /// Normalized in Validate like Mensaje and copied by Clone.
        /// </summary>
        [DataMember()]
        public string CometariosPendiente
        {
            get
            {
                return _cometariosPendiente;
            }
            set
            {
                if (_cometariosPendiente != value)
                {
                    ChangeTracker.RecordOriginalValue("CometariosPendiente", _cometariosPendiente);
                    _cometariosPendiente = value;
                    OnPropertyChanged("CometariosPendiente");
                }
            }
        }
        private string _cometariosPendiente;
    
        /// <summary>
        /// Nullable long copied by Clone. The setter treats null and a value as different, so
        /// clearing it records an original value like any other change.
        /// </summary>
        [DataMember()]
        public Nullable<long> TeimpoOperativo
        {
            get
            {
                return _teimpoOperativo;
            }
            set
            {
                if (_teimpoOperativo != value)
                {
                    ChangeTracker.RecordOriginalValue("TeimpoOperativo", _teimpoOperativo);
                    _teimpoOperativo = value;
                    OnPropertyChanged("TeimpoOperativo");
                }
            }
        }
        private Nullable<long> _teimpoOperativo;
    
        /// <summary>
        /// Raw integer behind TipoFactura. The setter is internal, so outside the assembly it is
        /// changed through TipoFactura, whose cast still runs this tracked setter.
        /// </summary>
        [DataMember()]
        public int tTipo
        {
            get
            {
                return _tTipo;
            }
            internal set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
        private int _tTipo;
    
        /// <summary>
        /// Due date. DateTime compares by value, so assigning the same instant again is a no-op.
        /// </summary>
        [DataMember()]
        public DateTime FechaVencimiento
        {
            get
            {
                return _fechaVencimiento;
            }
            set
            {
                if (_fechaVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaVencimiento", _fechaVencimiento);
                    _fechaVencimiento = value;
                    OnPropertyChanged("FechaVencimiento");
                }
            }
        }
        private DateTime _fechaVencimiento;
    
        /// <summary>
        /// Keys paired with a navigation add one step. When a different key arrives and the loaded
        /// Cajero carries another IDUsuario, the navigation is dropped so key and object never
        /// disagree. The step is skipped while IsDeserializing is set, so restoring the key does
        /// not discard a Cajero restored alongside it.
        /// </summary>
        [DataMember()]
        public long IDCajero
        {
            get
            {
                return _iDCajero;
            }
            set
            {
                if (_iDCajero != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajero", _iDCajero);
                    if (!IsDeserializing)
                    {
                        if (Cajero != null && Cajero.IDUsuario != value)
                        {
                            // Clearing Cajero runs FixupCajero with the old user, which removes
                            // this invoice from that user's FacturasCajero. FixupCajero has no
                            // branch for a null Cajero, so it leaves IDCajero alone, and the next
                            // lines store the requested key.
                            Cajero = null;
                        }
                    }
                    _iDCajero = value;
                    OnPropertyChanged("IDCajero");
                }
            }
        }
        private long _iDCajero;
    
        /// <summary>
        /// Same key and navigation rule as IDCajero, checked against Vendedor.IDUsuario.
        /// FixupVendedor likewise leaves this key untouched when Vendedor becomes null.
        /// </summary>
        [DataMember()]
        public long IDVendedor
        {
            get
            {
                return _iDVendedor;
            }
            set
            {
                if (_iDVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedor", _iDVendedor);
                    if (!IsDeserializing)
                    {
                        if (Vendedor != null && Vendedor.IDUsuario != value)
                        {
                            Vendedor = null;
                        }
                    }
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
        }
        private long _iDVendedor;
    
        /// <summary>
        /// Nullable key compared with EnvioVenta.IDEnvio. Unlike the cashier key, clearing the
        /// navigation here re-enters this setter. FixupEnvioVenta runs with skipKeys false and
        /// assigns IDEnvioVenta = null, which records and raises a change to null; this outer call
        /// then stores the requested value and raises again. Changing 5 to 7 while a shipment with
        /// id 5 is loaded therefore passes through 5, null, 7.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDEnvioVenta
        {
            get
            {
                return _iDEnvioVenta;
            }
            set
            {
                if (_iDEnvioVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEnvioVenta", _iDEnvioVenta);
                    if (!IsDeserializing)
                    {
                        if (EnvioVenta != null && EnvioVenta.IDEnvio != value)
                        {
                            EnvioVenta = null;
                        }
                    }
                    _iDEnvioVenta = value;
                    OnPropertyChanged("IDEnvioVenta");
                }
            }
        }
        private Nullable<long> _iDEnvioVenta;
    
        /// <summary>
        /// Nullable key checked against Cliente.IDCliente. Dropping a mismatched Cliente goes
        /// through FixupCliente, which briefly sets this key to null before the requested value is
        /// stored, as traced for IDEnvioVenta.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private Nullable<long> _iDCliente;
    
        /// <summary>
        /// Compared with Pedido.IDDocumento, so the order is matched by its document id.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDPedido
        {
            get
            {
                return _iDPedido;
            }
            set
            {
                if (_iDPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedido", _iDPedido);
                    if (!IsDeserializing)
                    {
                        if (Pedido != null && Pedido.IDDocumento != value)
                        {
                            Pedido = null;
                        }
                    }
                    _iDPedido = value;
                    OnPropertyChanged("IDPedido");
                }
            }
        }
        private Nullable<long> _iDPedido;
    
        /// <summary>
        /// Price list key. A mismatched ListaPrecio is dropped, and FixupListaPrecio takes this
        /// invoice out of that list's Facturas.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDListaPrecio
        {
            get
            {
                return _iDListaPrecio;
            }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    if (!IsDeserializing)
                    {
                        if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
                        {
                            ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private Nullable<long> _iDListaPrecio;
    
        /// <summary>
        /// Loyalty record key with the same drop-and-fixup sequence. HasTarjetaFidelizacion tests
        /// the navigation, not this key, so a key with no loaded record reads as false.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDFidelizacionCliente
        {
            get
            {
                return _iDFidelizacionCliente;
            }
            set
            {
                if (_iDFidelizacionCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFidelizacionCliente", _iDFidelizacionCliente);
                    if (!IsDeserializing)
                    {
                        if (FidelizacionCliente != null && FidelizacionCliente.IDFidelizacionCliente != value)
                        {
                            FidelizacionCliente = null;
                        }
                    }
                    _iDFidelizacionCliente = value;
                    OnPropertyChanged("IDFidelizacionCliente");
                }
            }
        }
        private Nullable<long> _iDFidelizacionCliente;
    
        /// <summary>
        /// Final total with tax included. MontoGravado, TotalSinRedondear, DtoTarjetas,
        /// TotalFinalIVAIncConSigno, Total and the payment-sum check in Validate all read it, so
        /// changing it shifts every one of those results.
        /// </summary>
        [DataMember()]
        public decimal TotalFinalIVAIncl
        {
            get
            {
                return _totalFinalIVAIncl;
            }
            set
            {
                if (_totalFinalIVAIncl != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalFinalIVAIncl", _totalFinalIVAIncl);
                    _totalFinalIVAIncl = value;
                    OnPropertyChanged("TotalFinalIVAIncl");
                }
            }
        }
        private decimal _totalFinalIVAIncl;
    
        /// <summary>
        /// Discount total without tax. It is stored here but Clone does not copy it.
        /// </summary>
        [DataMember()]
        public decimal TotalDescuentosSinIVA
        {
            get
            {
                return _totalDescuentosSinIVA;
            }
            set
            {
                if (_totalDescuentosSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalDescuentosSinIVA", _totalDescuentosSinIVA);
                    _totalDescuentosSinIVA = value;
                    OnPropertyChanged("TotalDescuentosSinIVA");
                }
            }
        }
        private decimal _totalDescuentosSinIVA;
    
        /// <summary>
        /// Tax-inclusive surcharge amount. GetTotalIVA and GetTotalMontoGravado split it into tax
        /// and net only when the requested rate equals ImpuestoEmpresaTasa. DtoTarjetas subtracts
        /// it from the base before computing the card discount percentage.
        /// </summary>
        [DataMember()]
        public decimal Recargo
        {
            get
            {
                return _recargo;
            }
            set
            {
                if (_recargo != value)
                {
                    ChangeTracker.RecordOriginalValue("Recargo", _recargo);
                    _recargo = value;
                    OnPropertyChanged("Recargo");
                }
            }
        }
        private decimal _recargo;
    
        /// <summary>
        /// Key of the invoice this one annuls, compared with FacturaAnulacion.IDDocumento. Dropping
        /// the navigation also removes this invoice from the other invoice's
        /// FacturasContraDocumento.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDFacturaAnulacion
        {
            get
            {
                return _iDFacturaAnulacion;
            }
            set
            {
                if (_iDFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaAnulacion", _iDFacturaAnulacion);
                    if (!IsDeserializing)
                    {
                        if (FacturaAnulacion != null && FacturaAnulacion.IDDocumento != value)
                        {
                            FacturaAnulacion = null;
                        }
                    }
                    _iDFacturaAnulacion = value;
                    OnPropertyChanged("IDFacturaAnulacion");
                }
            }
        }
        private Nullable<long> _iDFacturaAnulacion;
    
        /// <summary>
        /// Exchange rate of the invoice currency. Validate multiplies TotalFinalIVAIncl by it and
        /// compares the product with the payments, each converted by its own ValorCotizacion.
        /// </summary>
        [DataMember()]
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
        /// Non-nullable cash count key. FixupArqueoApertura copies IDArqueoCaja into it, but has no
        /// null branch, so clearing ArqueoApertura leaves the last key in place.
        /// </summary>
        [DataMember()]
        public long IDArqueoApertura
        {
            get
            {
                return _iDArqueoApertura;
            }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        if (ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value)
                        {
                            ArqueoApertura = null;
                        }
                    }
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long _iDArqueoApertura;
    
        /// <summary>
        /// Key of the voucher produced by this invoice, compared with ValeAutoGenerado.IDDocumento.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDValeAutoGenerado
        {
            get
            {
                return _iDValeAutoGenerado;
            }
            set
            {
                if (_iDValeAutoGenerado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeAutoGenerado", _iDValeAutoGenerado);
                    if (!IsDeserializing)
                    {
                        if (ValeAutoGenerado != null && ValeAutoGenerado.IDDocumento != value)
                        {
                            ValeAutoGenerado = null;
                        }
                    }
                    _iDValeAutoGenerado = value;
                    OnPropertyChanged("IDValeAutoGenerado");
                }
            }
        }
        private Nullable<long> _iDValeAutoGenerado;
    
        /// <summary>
        /// Key of the voucher sold on this invoice. Clone copies this key only when the sold
        /// voucher is already saved; otherwise it clones the voucher object itself.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDValeVendido
        {
            get
            {
                return _iDValeVendido;
            }
            set
            {
                if (_iDValeVendido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeVendido", _iDValeVendido);
                    if (!IsDeserializing)
                    {
                        if (ValeVendido != null && ValeVendido.IDDocumento != value)
                        {
                            ValeVendido = null;
                        }
                    }
                    _iDValeVendido = value;
                    OnPropertyChanged("IDValeVendido");
                }
            }
        }
        private Nullable<long> _iDValeVendido;
    
        /// <summary>
        /// Net total; MontoMenosTotalNeto subtracts it from Monto.
        /// </summary>
        [DataMember()]
        public decimal TotalNeto
        {
            get
            {
                return _totalNeto;
            }
            set
            {
                if (_totalNeto != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalNeto", _totalNeto);
                    _totalNeto = value;
                    OnPropertyChanged("TotalNeto");
                }
            }
        }
        private decimal _totalNeto;
    
        /// <summary>
        /// Buyer address text, returned as-is by ClienteDireccion. Validate requires it when a
        /// registration number is present on a non-suspended invoice that has lines, payments or
        /// payment terms.
        /// </summary>
        [DataMember()]
        public string Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                if (_direccion != value)
                {
                    ChangeTracker.RecordOriginalValue("Direccion", _direccion);
                    _direccion = value;
                    OnPropertyChanged("Direccion");
                }
            }
        }
        private string _direccion;
    
        /// <summary>
        /// Series of the annulled invoice, stored as a plain value. SerieYNumeroFacturaAnulacion
        /// formats it together with NumeroFacturaAnulacion, independently of the FacturaAnulacion
        /// navigation.
        /// </summary>
        [DataMember()]
        public string SerieFacturaAnulacion
        {
            get
            {
                return _serieFacturaAnulacion;
            }
            set
            {
                if (_serieFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieFacturaAnulacion", _serieFacturaAnulacion);
                    _serieFacturaAnulacion = value;
                    OnPropertyChanged("SerieFacturaAnulacion");
                }
            }
        }
        private string _serieFacturaAnulacion;
    
        /// <summary>
        /// While this number is null, SerieYNumeroFacturaAnulacion returns an empty string even if
        /// a series is set.
        /// </summary>
        [DataMember()]
        public Nullable<long> NumeroFacturaAnulacion
        {
            get
            {
                return _numeroFacturaAnulacion;
            }
            set
            {
                if (_numeroFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroFacturaAnulacion", _numeroFacturaAnulacion);
                    _numeroFacturaAnulacion = value;
                    OnPropertyChanged("NumeroFacturaAnulacion");
                }
            }
        }
        private Nullable<long> _numeroFacturaAnulacion;
    
        /// <summary>
        /// Amount of the user discount without tax. It is copied by Clone and otherwise only
        /// stored.
        /// </summary>
        [DataMember()]
        public decimal DescuentoTotalUsuarioSinIVA
        {
            get
            {
                return _descuentoTotalUsuarioSinIVA;
            }
            set
            {
                if (_descuentoTotalUsuarioSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalUsuarioSinIVA", _descuentoTotalUsuarioSinIVA);
                    _descuentoTotalUsuarioSinIVA = value;
                    OnPropertyChanged("DescuentoTotalUsuarioSinIVA");
                }
            }
        }
        private decimal _descuentoTotalUsuarioSinIVA;
    
        /// <summary>
        /// Tax-inclusive card promotion discount. Validate rejects negative values, and DtoTarjetas
        /// expresses it as a percentage of the total before that discount.
        /// </summary>
        [DataMember()]
        public decimal DescuentoTotalPromoFinancierasIVAInc
        {
            get
            {
                return _descuentoTotalPromoFinancierasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoFinancierasIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoFinancierasIVAInc", _descuentoTotalPromoFinancierasIVAInc);
                    _descuentoTotalPromoFinancierasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoFinancierasIVAInc");
                }
            }
        }
        private decimal _descuentoTotalPromoFinancierasIVAInc;
    
        /// <summary>
        /// Rule-promotion discount amounts without and with tax; Clone copies both.
        /// </summary>
        [DataMember()]
        public decimal DescuentoTotalPromoReglasSinIVA
        {
            get
            {
                return _descuentoTotalPromoReglasSinIVA;
            }
            set
            {
                if (_descuentoTotalPromoReglasSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoReglasSinIVA", _descuentoTotalPromoReglasSinIVA);
                    _descuentoTotalPromoReglasSinIVA = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasSinIVA");
                }
            }
        }
        private decimal _descuentoTotalPromoReglasSinIVA;
    
        [DataMember()]
        public decimal DescuentoTotalPromoReglasIVAInc
        {
            get
            {
                return _descuentoTotalPromoReglasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoReglasIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoReglasIVAInc", _descuentoTotalPromoReglasIVAInc);
                    _descuentoTotalPromoReglasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasIVAInc");
                }
            }
        }
        private decimal _descuentoTotalPromoReglasIVAInc;
    
        /// <summary>
        /// Rule-promotion discount as a percentage in a double. Validate keeps it within 0 to 100,
        /// and DescuentoUsuarioYPromoReglas combines it with Descuento.
        /// </summary>
        [DataMember()]
        public double DescuentoPromoReglas
        {
            get
            {
                return _descuentoPromoReglas;
            }
            set
            {
                if (_descuentoPromoReglas != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoPromoReglas", _descuentoPromoReglas);
                    _descuentoPromoReglas = value;
                    OnPropertyChanged("DescuentoPromoReglas");
                }
            }
        }
        private double _descuentoPromoReglas;
    
        /// <summary>
        /// Overall discount percentage applied to the per-rate sums. GetTotalIVA and
        /// GetTotalMontoGravado multiply each sum by (1 - this/100), so 10 turns 200 into 180.
        /// Validate keeps it within 0 to 100.
        /// </summary>
        [DataMember()]
        public double DescuentoTotalPorcentaje
        {
            get
            {
                return _descuentoTotalPorcentaje;
            }
            set
            {
                if (_descuentoTotalPorcentaje != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPorcentaje", _descuentoTotalPorcentaje);
                    _descuentoTotalPorcentaje = value;
                    OnPropertyChanged("DescuentoTotalPorcentaje");
                }
            }
        }
        private double _descuentoTotalPorcentaje;
    
        /// <summary>
        /// The constructor starts this at 1 instead of the default 0.
        /// </summary>
        [DataMember()]
        public double FactorPuntosGeneradosPromociones
        {
            get
            {
                return _factorPuntosGeneradosPromociones;
            }
            set
            {
                if (_factorPuntosGeneradosPromociones != value)
                {
                    ChangeTracker.RecordOriginalValue("FactorPuntosGeneradosPromociones", _factorPuntosGeneradosPromociones);
                    _factorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("FactorPuntosGeneradosPromociones");
                }
            }
        }
        private double _factorPuntosGeneradosPromociones;
    
        /// <summary>
        /// Seller commission value, copied by Clone.
        /// </summary>
        [DataMember()]
        public double ComisionVendedor
        {
            get
            {
                return _comisionVendedor;
            }
            set
            {
                if (_comisionVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("ComisionVendedor", _comisionVendedor);
                    _comisionVendedor = value;
                    OnPropertyChanged("ComisionVendedor");
                }
            }
        }
        private double _comisionVendedor;
    
        /// <summary>
        /// Color text that ComisionVendedorColorReal parses as three or four byte values separated
        /// by semicolons.
        /// </summary>
        [DataMember()]
        public string ComisionVendedorColor
        {
            get
            {
                return _comisionVendedorColor;
            }
            set
            {
                if (_comisionVendedorColor != value)
                {
                    ChangeTracker.RecordOriginalValue("ComisionVendedorColor", _comisionVendedorColor);
                    _comisionVendedorColor = value;
                    OnPropertyChanged("ComisionVendedorColor");
                }
            }
        }
        private string _comisionVendedorColor;
    
        /// <summary>
        /// Key of the user who audited the discount, compared with UsuarioDtoAuditado.IDUsuario.
        /// That user's FacturasDescuentosAuditados holds the inverse side.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDUsuarioDtoAuditado
        {
            get
            {
                return _iDUsuarioDtoAuditado;
            }
            set
            {
                if (_iDUsuarioDtoAuditado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioDtoAuditado", _iDUsuarioDtoAuditado);
                    if (!IsDeserializing)
                    {
                        if (UsuarioDtoAuditado != null && UsuarioDtoAuditado.IDUsuario != value)
                        {
                            UsuarioDtoAuditado = null;
                        }
                    }
                    _iDUsuarioDtoAuditado = value;
                    OnPropertyChanged("IDUsuarioDtoAuditado");
                }
            }
        }
        private Nullable<long> _iDUsuarioDtoAuditado;
    
        /// <summary>
        /// Branch key kept next to the base document's branch. Validate fills it from Sucursal when
        /// it is 0 and throws ErrorDeProgramacionException if the two differ afterwards.
        /// </summary>
        [DataMember()]
        public long IDSucursalFactura
        {
            get
            {
                return _iDSucursalFactura;
            }
            set
            {
                if (_iDSucursalFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalFactura", _iDSucursalFactura);
                    _iDSucursalFactura = value;
                    OnPropertyChanged("IDSucursalFactura");
                }
            }
        }
        private long _iDSucursalFactura;
    
        /// <summary>
        /// The backing field is declared in the custom region with an initializer of true. A newly
        /// constructed invoice therefore starts active, and the constructor's assignment of true
        /// finds no change.
        /// </summary>
        [DataMember()]
        public bool ActiveForReplication
        {
            get
            {
                return _activeForReplication;
            }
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
        /// Discount code text, copied by Clone.
        /// </summary>
        [DataMember()]
        public string CodigoDescuento
        {
            get
            {
                return _codigoDescuento;
            }
            set
            {
                if (_codigoDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoDescuento", _codigoDescuento);
                    _codigoDescuento = value;
                    OnPropertyChanged("CodigoDescuento");
                }
            }
        }
        private string _codigoDescuento;
    
        /// <summary>
        /// Seller employee type key, compared with TipoEmpleadoVendedor.IDTipoEmpleado. Clone
        /// copies the key derived from the navigation but never the navigation itself, even with
        /// cloneWithNavigations.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDTipoEmpleadoVendedor
        {
            get
            {
                return _iDTipoEmpleadoVendedor;
            }
            set
            {
                if (_iDTipoEmpleadoVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleadoVendedor", _iDTipoEmpleadoVendedor);
                    if (!IsDeserializing)
                    {
                        if (TipoEmpleadoVendedor != null && TipoEmpleadoVendedor.IDTipoEmpleado != value)
                        {
                            TipoEmpleadoVendedor = null;
                        }
                    }
                    _iDTipoEmpleadoVendedor = value;
                    OnPropertyChanged("IDTipoEmpleadoVendedor");
                }
            }
        }
        private Nullable<long> _iDTipoEmpleadoVendedor;
    
        /// <summary>
        /// Commission recalculation key. Clone does not carry it, so a copy starts unlinked from
        /// any recalculation.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDRecalculoComision
        {
            get
            {
                return _iDRecalculoComision;
            }
            set
            {
                if (_iDRecalculoComision != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRecalculoComision", _iDRecalculoComision);
                    if (!IsDeserializing)
                    {
                        if (RecalculoComision != null && RecalculoComision.IDRecalculoComision != value)
                        {
                            RecalculoComision = null;
                        }
                    }
                    _iDRecalculoComision = value;
                    OnPropertyChanged("IDRecalculoComision");
                }
            }
        }
        private Nullable<long> _iDRecalculoComision;
    
        /// <summary>
        /// Nullable pending amount. The change check treats null and 0 as different values.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> ImportePendiente
        {
            get
            {
                return _importePendiente;
            }
            set
            {
                if (_importePendiente != value)
                {
                    ChangeTracker.RecordOriginalValue("ImportePendiente", _importePendiente);
                    _importePendiente = value;
                    OnPropertyChanged("ImportePendiente");
                }
            }
        }
        private Nullable<decimal> _importePendiente;
    
        /// <summary>
        /// Raw integer behind MotivoNoRegistroCliente; null means no reason is recorded.
        /// </summary>
        [DataMember()]
        public Nullable<int> tMotivoNoRegistroCliente
        {
            get
            {
                return _tMotivoNoRegistroCliente;
            }
            set
            {
                if (_tMotivoNoRegistroCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("tMotivoNoRegistroCliente", _tMotivoNoRegistroCliente);
                    _tMotivoNoRegistroCliente = value;
                    OnPropertyChanged("tMotivoNoRegistroCliente");
                }
            }
        }
        private Nullable<int> _tMotivoNoRegistroCliente;
    
        /// <summary>
        /// Export data stored as nullable bytes and text; Clone copies all three export fields.
        /// </summary>
        [DataMember()]
        public Nullable<byte> ExpoModoVenta
        {
            get
            {
                return _expoModoVenta;
            }
            set
            {
                if (_expoModoVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoModoVenta", _expoModoVenta);
                    _expoModoVenta = value;
                    OnPropertyChanged("ExpoModoVenta");
                }
            }
        }
        private Nullable<byte> _expoModoVenta;
    
        [DataMember()]
        public Nullable<byte> ExpoViaTransporte
        {
            get
            {
                return _expoViaTransporte;
            }
            set
            {
                if (_expoViaTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoViaTransporte", _expoViaTransporte);
                    _expoViaTransporte = value;
                    OnPropertyChanged("ExpoViaTransporte");
                }
            }
        }
        private Nullable<byte> _expoViaTransporte;
    
        /// <summary>
        /// When it is not blank, Validate upper-cases and trims it.
        /// </summary>
        [DataMember()]
        public string ExpoClausulaVenta
        {
            get
            {
                return _expoClausulaVenta;
            }
            set
            {
                if (_expoClausulaVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpoClausulaVenta", _expoClausulaVenta);
                    _expoClausulaVenta = value;
                    OnPropertyChanged("ExpoClausulaVenta");
                }
            }
        }
        private string _expoClausulaVenta;
    
        /// <summary>
        /// Nullable dollar rate, copied by Clone.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> CotizacionUSD
        {
            get
            {
                return _cotizacionUSD;
            }
            set
            {
                if (_cotizacionUSD != value)
                {
                    ChangeTracker.RecordOriginalValue("CotizacionUSD", _cotizacionUSD);
                    _cotizacionUSD = value;
                    OnPropertyChanged("CotizacionUSD");
                }
            }
        }
        private Nullable<decimal> _cotizacionUSD;
    
        /// <summary>
        /// Collection navigations have this shape. The getter creates the collection on first use
        /// and hooks its fixup handler, so it never returns null. The setter refuses a replacement
        /// while tracking is on, unless ChangeTracker.ManualPropertySet is set. It then moves the
        /// handler from the old collection to the new one, so only the current collection drives
        /// fixups.
        /// </summary>
        [DataMember()]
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
                    // Swapping the whole collection would skip the per-item addition and removal
                    // records that the handler makes, so it is refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_asuntosCliente != null)
                    {
                        _asuntosCliente.CollectionChanged -= FixupAsuntosCliente;
                    }
                    _asuntosCliente = value;
                    // Items already inside an assigned collection raise no CollectionChanged, so
                    // this assignment does not set their back-reference or record them.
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
        /// Reference navigations have this shape, and the setter acts only when the reference
        /// really changes. With ManualPropertySet on, only the field is replaced. Otherwise the old
        /// value goes to the Fixup method, which updates the inverse collections, the key and the
        /// tracker, and then the navigation change is raised.
        /// </summary>
        [DataMember()]
        public Cliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    // previousValue is used only by the fixup, which does not run in manual mode,
                    // so null there loses nothing.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;
    
        /// <summary>
        /// Shipment whose Facturas collection holds the inverse side; assigning it also copies
        /// IDEnvio into IDEnvioVenta.
        /// </summary>
        [DataMember()]
        public EnvioVenta EnvioVenta
        {
            get
            {
                return _envioVenta;
            }
            set
            {
                if (!ReferenceEquals(_envioVenta, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _envioVenta;
                    _envioVenta = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEnvioVenta(previousValue);
                        OnNavigationPropertyChanged("EnvioVenta");
                    }
                }
            }
        }
        private EnvioVenta _envioVenta;
    
        /// <summary>
        /// Loyalty record. TarjetaFidelizacionNombre and TarjetaFidelizacionPuntos read through it
        /// without a null check.
        /// </summary>
        [DataMember()]
        public FidelizacionCliente FidelizacionCliente
        {
            get
            {
                return _fidelizacionCliente;
            }
            set
            {
                if (!ReferenceEquals(_fidelizacionCliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _fidelizacionCliente;
                    _fidelizacionCliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFidelizacionCliente(previousValue);
                        OnNavigationPropertyChanged("FidelizacionCliente");
                    }
                }
            }
        }
        private FidelizacionCliente _fidelizacionCliente;
    
        /// <summary>
        /// Besides the usual collection shape, each line's HandleCascadeDelete is subscribed to
        /// this invoice's ObjectStateChanging. The setter moves those subscriptions from the old
        /// items to the new ones, so lines in a replaced collection stop receiving this invoice's
        /// state changes.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaLinea> Lineas
        {
            get
            {
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<FacturaLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged -= FixupLineas;
                        foreach (var item in _lineas)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _lineas = value;
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged += FixupLineas;
                        foreach (var item in _lineas)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }
        private TrackableCollection<FacturaLinea> _lineas;
    
        /// <summary>
        /// Price list navigation; assigning it copies IDListaPrecio and joins the list's Facturas.
        /// </summary>
        [DataMember()]
        public ListaPrecio ListaPrecio
        {
            get
            {
                return _listaPrecio;
            }
            set
            {
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecio;
                    _listaPrecio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecio;
    
        /// <summary>
        /// Order navigation; its IDDocumento becomes IDPedido when assigned.
        /// </summary>
        [DataMember()]
        public Pedido Pedido
        {
            get
            {
                return _pedido;
            }
            set
            {
                if (!ReferenceEquals(_pedido, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pedido;
                    _pedido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPedido(previousValue);
                        OnNavigationPropertyChanged("Pedido");
                    }
                }
            }
        }
        private Pedido _pedido;
    
        /// <summary>
        /// Cashier user. FixupCajero keeps the user's FacturasCajero in step and copies IDUsuario,
        /// but never clears IDCajero.
        /// </summary>
        [DataMember()]
        public Usuario Cajero
        {
            get
            {
                return _cajero;
            }
            set
            {
                if (!ReferenceEquals(_cajero, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cajero;
                    _cajero = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCajero(previousValue);
                        OnNavigationPropertyChanged("Cajero");
                    }
                }
            }
        }
        private Usuario _cajero;
    
        /// <summary>
        /// Seller user. SellerID, VendedorNumero and VendedorNombreUsuario read through it, and the
        /// last two need it loaded.
        /// </summary>
        [DataMember()]
        public Usuario Vendedor
        {
            get
            {
                return _vendedor;
            }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _vendedor;
                    _vendedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVendedor(previousValue);
                        OnNavigationPropertyChanged("Vendedor");
                    }
                }
            }
        }
        private Usuario _vendedor;
    
        /// <summary>
        /// Voucher produced by this invoice. LineasReales adds it as a line and marks it
        /// IsValeAutoGenerado on every read.
        /// </summary>
        [DataMember()]
        public Vale ValeAutoGenerado
        {
            get
            {
                return _valeAutoGenerado;
            }
            set
            {
                if (!ReferenceEquals(_valeAutoGenerado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _valeAutoGenerado;
                    _valeAutoGenerado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupValeAutoGenerado(previousValue);
                        OnNavigationPropertyChanged("ValeAutoGenerado");
                    }
                }
            }
        }
        private Vale _valeAutoGenerado;
    
        /// <summary>
        /// Voucher sold on this invoice. LineasReales adds it as a line after setting its
        /// TotalLinea to its MontoIVAInc.
        /// </summary>
        [DataMember()]
        public Vale ValeVendido
        {
            get
            {
                return _valeVendido;
            }
            set
            {
                if (!ReferenceEquals(_valeVendido, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _valeVendido;
                    _valeVendido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupValeVendido(previousValue);
                        OnNavigationPropertyChanged("ValeVendido");
                    }
                }
            }
        }
        private Vale _valeVendido;
    
        /// <summary>
        /// Payments of the invoice. Vale payments also count as lines in LineasReales, and
        /// MediosPagoSinVale leaves them out of the payment sum in Validate.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaMedioPago> MediosPago
        {
            get
            {
                if (_mediosPago == null)
                {
                    _mediosPago = new TrackableCollection<FacturaMedioPago>();
                    _mediosPago.CollectionChanged += FixupMediosPago;
                }
                return _mediosPago;
            }
            set
            {
                if (!ReferenceEquals(_mediosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mediosPago != null)
                    {
                        _mediosPago.CollectionChanged -= FixupMediosPago;
                    }
                    _mediosPago = value;
                    if (_mediosPago != null)
                    {
                        _mediosPago.CollectionChanged += FixupMediosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MediosPago");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _mediosPago;
    
        /// <summary>
        /// Delivery notes; adding one sets its Factura to this invoice.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Remito> Remitos
        {
            get
            {
                if (_remitos == null)
                {
                    _remitos = new TrackableCollection<Remito>();
                    _remitos.CollectionChanged += FixupRemitos;
                }
                return _remitos;
            }
            set
            {
                if (!ReferenceEquals(_remitos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitos != null)
                    {
                        _remitos.CollectionChanged -= FixupRemitos;
                    }
                    _remitos = value;
                    if (_remitos != null)
                    {
                        _remitos.CollectionChanged += FixupRemitos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Remitos");
                }
            }
        }
        private TrackableCollection<Remito> _remitos;
    
        /// <summary>
        /// Inverse side of FacturaAnulacion. Adding an invoice here sets its FacturaAnulacion to
        /// this one. Removing it clears that reference only if it still points here.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Factura> FacturasContraDocumento
        {
            get
            {
                if (_facturasContraDocumento == null)
                {
                    _facturasContraDocumento = new TrackableCollection<Factura>();
                    _facturasContraDocumento.CollectionChanged += FixupFacturasContraDocumento;
                }
                return _facturasContraDocumento;
            }
            set
            {
                if (!ReferenceEquals(_facturasContraDocumento, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasContraDocumento != null)
                    {
                        _facturasContraDocumento.CollectionChanged -= FixupFacturasContraDocumento;
                    }
                    _facturasContraDocumento = value;
                    if (_facturasContraDocumento != null)
                    {
                        _facturasContraDocumento.CollectionChanged += FixupFacturasContraDocumento;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasContraDocumento");
                }
            }
        }
        private TrackableCollection<Factura> _facturasContraDocumento;
    
        /// <summary>
        /// Invoice annulled by this one; FixupFacturaAnulacion keeps IDFacturaAnulacion and the
        /// other invoice's FacturasContraDocumento in step.
        /// </summary>
        [DataMember()]
        public Factura FacturaAnulacion
        {
            get
            {
                return _facturaAnulacion;
            }
            set
            {
                if (!ReferenceEquals(_facturaAnulacion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _facturaAnulacion;
                    _facturaAnulacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaAnulacion(previousValue);
                        OnNavigationPropertyChanged("FacturaAnulacion");
                    }
                }
            }
        }
        private Factura _facturaAnulacion;
    
        /// <summary>
        /// Cash count navigation; its FacturasApertura collection holds the inverse side.
        /// </summary>
        [DataMember()]
        public ArqueoCaja ArqueoApertura
        {
            get
            {
                return _arqueoApertura;
            }
            set
            {
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _arqueoApertura;
                    _arqueoApertura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupArqueoApertura(previousValue);
                        OnNavigationPropertyChanged("ArqueoApertura");
                    }
                }
            }
        }
        private ArqueoCaja _arqueoApertura;
    
        /// <summary>
        /// Applied promotions, wired like Lineas including the cascade-delete subscriptions.
        /// RemoveAllPromociones removes entries from it by promotion type.
        /// </summary>
        [DataMember()]
        public TrackableCollection<PromocionAplicada> PromocionesAplicadas
        {
            get
            {
                if (_promocionesAplicadas == null)
                {
                    _promocionesAplicadas = new TrackableCollection<PromocionAplicada>();
                    _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                }
                return _promocionesAplicadas;
            }
            set
            {
                if (!ReferenceEquals(_promocionesAplicadas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
                        foreach (var item in _promocionesAplicadas)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _promocionesAplicadas = value;
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                        foreach (var item in _promocionesAplicadas)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesAplicadas");
                }
            }
        }
        private TrackableCollection<PromocionAplicada> _promocionesAplicadas;
    
        /// <summary>
        /// User who audited the discount; kept in step with IDUsuarioDtoAuditado by its Fixup.
        /// </summary>
        [DataMember()]
        public Usuario UsuarioDtoAuditado
        {
            get
            {
                return _usuarioDtoAuditado;
            }
            set
            {
                if (!ReferenceEquals(_usuarioDtoAuditado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioDtoAuditado;
                    _usuarioDtoAuditado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioDtoAuditado(previousValue);
                        OnNavigationPropertyChanged("UsuarioDtoAuditado");
                    }
                }
            }
        }
        private Usuario _usuarioDtoAuditado;
    
        /// <summary>
        /// Payment terms. Their amounts count toward the payment sum in Validate, and their names
        /// fill MediosPagoString when there are no payments.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaTerminoPago> TerminosPago
        {
            get
            {
                if (_terminosPago == null)
                {
                    _terminosPago = new TrackableCollection<FacturaTerminoPago>();
                    _terminosPago.CollectionChanged += FixupTerminosPago;
                }
                return _terminosPago;
            }
            set
            {
                if (!ReferenceEquals(_terminosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_terminosPago != null)
                    {
                        _terminosPago.CollectionChanged -= FixupTerminosPago;
                    }
                    _terminosPago = value;
                    if (_terminosPago != null)
                    {
                        _terminosPago.CollectionChanged += FixupTerminosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TerminosPago");
                }
            }
        }
        private TrackableCollection<FacturaTerminoPago> _terminosPago;
    
        /// <summary>
        /// Holds FacturaMedioPago items like MediosPago, but the back-reference it sets is
        /// DocDevolucionIVAPromo, not Factura. A payment can therefore belong to one invoice and be
        /// listed here by another.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaMedioPago> MediosPagoDevuelveIVA
        {
            get
            {
                if (_mediosPagoDevuelveIVA == null)
                {
                    _mediosPagoDevuelveIVA = new TrackableCollection<FacturaMedioPago>();
                    _mediosPagoDevuelveIVA.CollectionChanged += FixupMediosPagoDevuelveIVA;
                }
                return _mediosPagoDevuelveIVA;
            }
            set
            {
                if (!ReferenceEquals(_mediosPagoDevuelveIVA, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mediosPagoDevuelveIVA != null)
                    {
                        _mediosPagoDevuelveIVA.CollectionChanged -= FixupMediosPagoDevuelveIVA;
                    }
                    _mediosPagoDevuelveIVA = value;
                    if (_mediosPagoDevuelveIVA != null)
                    {
                        _mediosPagoDevuelveIVA.CollectionChanged += FixupMediosPagoDevuelveIVA;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MediosPagoDevuelveIVA");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _mediosPagoDevuelveIVA;
    
        /// <summary>
        /// Employee type of the seller; on TipoEmpleado the inverse collection is named Factura.
        /// </summary>
        [DataMember()]
        public TipoEmpleado TipoEmpleadoVendedor
        {
            get
            {
                return _tipoEmpleadoVendedor;
            }
            set
            {
                if (!ReferenceEquals(_tipoEmpleadoVendedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleadoVendedor;
                    _tipoEmpleadoVendedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleadoVendedor(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleadoVendedor");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleadoVendedor;
    
        /// <summary>
        /// Commission recalculation this invoice belongs to, through its Facturas collection.
        /// </summary>
        [DataMember()]
        public RecalculoComision RecalculoComision
        {
            get
            {
                return _recalculoComision;
            }
            set
            {
                if (!ReferenceEquals(_recalculoComision, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _recalculoComision;
                    _recalculoComision = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRecalculoComision(previousValue);
                        OnNavigationPropertyChanged("RecalculoComision");
                    }
                }
            }
        }
        private RecalculoComision _recalculoComision;
    
        /// <summary>
        /// Receipt payments linked through DocDevolucionIVAPromo, in the same way as
        /// MediosPagoDevuelveIVA.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ReciboMedioPago> RecibosMedioPagoDevIVA
        {
            get
            {
                if (_recibosMedioPagoDevIVA == null)
                {
                    _recibosMedioPagoDevIVA = new TrackableCollection<ReciboMedioPago>();
                    _recibosMedioPagoDevIVA.CollectionChanged += FixupRecibosMedioPagoDevIVA;
                }
                return _recibosMedioPagoDevIVA;
            }
            set
            {
                if (!ReferenceEquals(_recibosMedioPagoDevIVA, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recibosMedioPagoDevIVA != null)
                    {
                        _recibosMedioPagoDevIVA.CollectionChanged -= FixupRecibosMedioPagoDevIVA;
                    }
                    _recibosMedioPagoDevIVA = value;
                    if (_recibosMedioPagoDevIVA != null)
                    {
                        _recibosMedioPagoDevIVA.CollectionChanged += FixupRecibosMedioPagoDevIVA;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RecibosMedioPagoDevIVA");
                }
            }
        }
        private TrackableCollection<ReciboMedioPago> _recibosMedioPagoDevIVA;
    
        /// <summary>
        /// Due-date entries; adding one sets its Factura. Clone does not copy them.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaVencimiento> Vencimientos
        {
            get
            {
                if (_vencimientos == null)
                {
                    _vencimientos = new TrackableCollection<FacturaVencimiento>();
                    _vencimientos.CollectionChanged += FixupVencimientos;
                }
                return _vencimientos;
            }
            set
            {
                if (!ReferenceEquals(_vencimientos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_vencimientos != null)
                    {
                        _vencimientos.CollectionChanged -= FixupVencimientos;
                    }
                    _vencimientos = value;
                    if (_vencimientos != null)
                    {
                        _vencimientos.CollectionChanged += FixupVencimientos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Vencimientos");
                }
            }
        }
        private TrackableCollection<FacturaVencimiento> _vencimientos;
    	
        /// <summary>
        /// Invoices with an ID above 0 hash by that ID cast to int, so separate instances loaded
        /// for the same row hash alike. An invoice without a positive ID falls back to the base
        /// hash, so the hash of one instance changes when it receives its ID.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0) 
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
        
        /// <summary>
        /// Clears the base navigations first. It then sets each reference navigation to null, which
        /// runs its Fixup so the invoice leaves the related object's inverse collection, and
        /// empties each child collection through Clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            AsuntosCliente.Clear();
            this.Cliente = null;
            this.EnvioVenta = null;
            this.FidelizacionCliente = null;
            Lineas.Clear();
            this.ListaPrecio = null;
            this.Pedido = null;
            this.Cajero = null;
            this.Vendedor = null;
            this.ValeAutoGenerado = null;
            this.ValeVendido = null;
            MediosPago.Clear();
            Remitos.Clear();
            FacturasContraDocumento.Clear();
            this.FacturaAnulacion = null;
            this.ArqueoApertura = null;
            PromocionesAplicadas.Clear();
            UsuarioDtoAuditado = null;
            TerminosPago.Clear();
            MediosPagoDevuelveIVA.Clear();
            this.TipoEmpleadoVendedor = null;
            this.RecalculoComision = null;
            RecibosMedioPagoDevIVA.Clear();
            Vencimientos.Clear();
        }
    
        /// <summary>
        /// Each reference Fixup takes three steps. It leaves the old related object's inverse
        /// collection, joins the new one's and copies its key, then updates the tracker's original
        /// values. skipKeys true keeps the key when the new value is null; the setters pass the
        /// default false, so clearing Cliente also nulls IDCliente.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            // While IsDeserializing is set the fixup does nothing, so deserialized keys and
            // collections stay as they arrive.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks make the fixup repeatable. When the change started on the
            // inverse side, this invoice is already in or out of the collection, and no second add
            // or remove happens.
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (Cliente != null)
            {
                if (!Cliente.Facturas.Contains(this))
                {
                    Cliente.Facturas.Add(this);
                }
    							// Assigning the key runs the IDCliente setter. Because the value
    							// equals Cliente.IDCliente, that setter keeps the navigation.
    							IDCliente = Cliente.IDCliente;
            } 
    						else if (!skipKeys)
                        {
                        	IDCliente = null;
            }
    
            // Original-value bookkeeping. The first change records the previous customer, and
            // assigning back the recorded original removes the entry. Example: A to B records A;
            // going from B back to A finds A recorded and equal to Cliente, so the entry is
            // removed and no change remains.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                // A newly attached customer that is not yet tracking starts tracking, so later
                // edits to it are tracked as well.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupCliente, with EnvioVenta.Facturas as the inverse collection and
        /// IDEnvio as the key.
        /// </summary>
        private void FixupEnvioVenta(EnvioVenta previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (EnvioVenta != null)
            {
                if (!EnvioVenta.Facturas.Contains(this))
                {
                    EnvioVenta.Facturas.Add(this);
                }
    							IDEnvioVenta = EnvioVenta.IDEnvio;
            } 
    						else if (!skipKeys)
                        {
                        	IDEnvioVenta = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("EnvioVenta")
                    && ChangeTracker.OriginalValues["EnvioVenta"] == EnvioVenta)
                {
                    ChangeTracker.OriginalValues.Remove("EnvioVenta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("EnvioVenta", previousValue);
                }
                if (EnvioVenta != null && !EnvioVenta.ChangeTracker.ChangeTrackingEnabled)
                {
                    EnvioVenta.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps, with the loyalty record's Facturas and its IDFidelizacionCliente.
        /// </summary>
        private void FixupFidelizacionCliente(FidelizacionCliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (FidelizacionCliente != null)
            {
                if (!FidelizacionCliente.Facturas.Contains(this))
                {
                    FidelizacionCliente.Facturas.Add(this);
                }
    							IDFidelizacionCliente = FidelizacionCliente.IDFidelizacionCliente;
            } 
    						else if (!skipKeys)
                        {
                        	IDFidelizacionCliente = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FidelizacionCliente")
                    && ChangeTracker.OriginalValues["FidelizacionCliente"] == FidelizacionCliente)
                {
                    ChangeTracker.OriginalValues.Remove("FidelizacionCliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FidelizacionCliente", previousValue);
                }
                if (FidelizacionCliente != null && !FidelizacionCliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    FidelizacionCliente.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps, with the price list's Facturas and IDListaPrecio.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.Facturas.Contains(this))
                {
                    ListaPrecio.Facturas.Add(this);
                }
    							IDListaPrecio = ListaPrecio.IDListaPrecio;
            } 
    						else if (!skipKeys)
                        {
                        	IDListaPrecio = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps, with the order's Facturas; the key copied is the order's IDDocumento.
        /// </summary>
        private void FixupPedido(Pedido previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (Pedido != null)
            {
                if (!Pedido.Facturas.Contains(this))
                {
                    Pedido.Facturas.Add(this);
                }
    							IDPedido = Pedido.IDDocumento;
            } 
    						else if (!skipKeys)
                        {
                        	IDPedido = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Pedido")
                    && ChangeTracker.OriginalValues["Pedido"] == Pedido)
                {
                    ChangeTracker.OriginalValues.Remove("Pedido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pedido", previousValue);
                }
                if (Pedido != null && !Pedido.ChangeTracker.ChangeTrackingEnabled)
                {
                    Pedido.StartTracking();
                }
            }
        }
        /// <summary>
        /// Differs from the nullable-key fixups: it has no skipKeys parameter and no else branch.
        /// Setting Cajero to null still removes this invoice from the old user's FacturasCajero,
        /// but IDCajero keeps the last cashier's id.
        /// </summary>
        private void FixupCajero(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasCajero.Contains(this))
            {
                previousValue.FacturasCajero.Remove(this);
            }
    
            if (Cajero != null)
            {
                if (!Cajero.FacturasCajero.Contains(this))
                {
                    Cajero.FacturasCajero.Add(this);
                }
                IDCajero = Cajero.IDUsuario;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cajero")
                    && ChangeTracker.OriginalValues["Cajero"] == Cajero)
                {
                    ChangeTracker.OriginalValues.Remove("Cajero");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cajero", previousValue);
                }
                if (Cajero != null && !Cajero.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cajero.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same shape as FixupCajero, using FacturasVendedor. IDVendedor is only ever overwritten,
        /// never cleared, here.
        /// </summary>
        private void FixupVendedor(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasVendedor.Contains(this))
            {
                previousValue.FacturasVendedor.Remove(this);
            }
    
            if (Vendedor != null)
            {
                if (!Vendedor.FacturasVendedor.Contains(this))
                {
                    Vendedor.FacturasVendedor.Add(this);
                }
                IDVendedor = Vendedor.IDUsuario;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor")
                    && ChangeTracker.OriginalValues["Vendedor"] == Vendedor)
                {
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                }
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Vendedor.StartTracking();
                }
            }
        }
        /// <summary>
        /// The inverse collection is FacturasAutoGenerado on the voucher, and the key is the
        /// voucher's IDDocumento.
        /// </summary>
        private void FixupValeAutoGenerado(Vale previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasAutoGenerado.Contains(this))
            {
                previousValue.FacturasAutoGenerado.Remove(this);
            }
    
            if (ValeAutoGenerado != null)
            {
                if (!ValeAutoGenerado.FacturasAutoGenerado.Contains(this))
                {
                    ValeAutoGenerado.FacturasAutoGenerado.Add(this);
                }
    							IDValeAutoGenerado = ValeAutoGenerado.IDDocumento;
            } 
    						else if (!skipKeys)
                        {
                        	IDValeAutoGenerado = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ValeAutoGenerado")
                    && ChangeTracker.OriginalValues["ValeAutoGenerado"] == ValeAutoGenerado)
                {
                    ChangeTracker.OriginalValues.Remove("ValeAutoGenerado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ValeAutoGenerado", previousValue);
                }
                if (ValeAutoGenerado != null && !ValeAutoGenerado.ChangeTracker.ChangeTrackingEnabled)
                {
                    ValeAutoGenerado.StartTracking();
                }
            }
        }
        /// <summary>
        /// Like FixupValeAutoGenerado, but through the voucher's FacturasVendido.
        /// </summary>
        private void FixupValeVendido(Vale previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasVendido.Contains(this))
            {
                previousValue.FacturasVendido.Remove(this);
            }
    
            if (ValeVendido != null)
            {
                if (!ValeVendido.FacturasVendido.Contains(this))
                {
                    ValeVendido.FacturasVendido.Add(this);
                }
    							IDValeVendido = ValeVendido.IDDocumento;
            } 
    						else if (!skipKeys)
                        {
                        	IDValeVendido = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ValeVendido")
                    && ChangeTracker.OriginalValues["ValeVendido"] == ValeVendido)
                {
                    ChangeTracker.OriginalValues.Remove("ValeVendido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ValeVendido", previousValue);
                }
                if (ValeVendido != null && !ValeVendido.ChangeTracker.ChangeTrackingEnabled)
                {
                    ValeVendido.StartTracking();
                }
            }
        }
        /// <summary>
        /// The inverse collection is FacturasContraDocumento on this same type. Adding invoice X to
        /// Y.FacturasContraDocumento sets X.FacturaAnulacion = Y, which lands here. Y's collection
        /// already contains X, so the Contains check stops a second Add.
        /// </summary>
        private void FixupFacturaAnulacion(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasContraDocumento.Contains(this))
            {
                previousValue.FacturasContraDocumento.Remove(this);
            }
    
            if (FacturaAnulacion != null)
            {
                if (!FacturaAnulacion.FacturasContraDocumento.Contains(this))
                {
                    FacturaAnulacion.FacturasContraDocumento.Add(this);
                }
    							IDFacturaAnulacion = FacturaAnulacion.IDDocumento;
            } 
    						else if (!skipKeys)
                        {
                        	IDFacturaAnulacion = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaAnulacion")
                    && ChangeTracker.OriginalValues["FacturaAnulacion"] == FacturaAnulacion)
                {
                    ChangeTracker.OriginalValues.Remove("FacturaAnulacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacion", previousValue);
                }
                if (FacturaAnulacion != null && !FacturaAnulacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaAnulacion.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same shape as FixupCajero. Clearing ArqueoApertura removes the invoice from
        /// FacturasApertura but keeps IDArqueoApertura.
        /// </summary>
        private void FixupArqueoApertura(ArqueoCaja previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasApertura.Contains(this))
            {
                previousValue.FacturasApertura.Remove(this);
            }
    
            if (ArqueoApertura != null)
            {
                if (!ArqueoApertura.FacturasApertura.Contains(this))
                {
                    ArqueoApertura.FacturasApertura.Add(this);
                }
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura")
                    && ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura)
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                }
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArqueoApertura.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps, with the user's FacturasDescuentosAuditados and IDUsuario.
        /// </summary>
        private void FixupUsuarioDtoAuditado(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.FacturasDescuentosAuditados.Contains(this))
            {
                previousValue.FacturasDescuentosAuditados.Remove(this);
            }
    
            if (UsuarioDtoAuditado != null)
            {
                if (!UsuarioDtoAuditado.FacturasDescuentosAuditados.Contains(this))
                {
                    UsuarioDtoAuditado.FacturasDescuentosAuditados.Add(this);
                }
    							IDUsuarioDtoAuditado = UsuarioDtoAuditado.IDUsuario;
            } 
    						else if (!skipKeys)
                        {
                        	IDUsuarioDtoAuditado = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioDtoAuditado")
                    && ChangeTracker.OriginalValues["UsuarioDtoAuditado"] == UsuarioDtoAuditado)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioDtoAuditado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioDtoAuditado", previousValue);
                }
                if (UsuarioDtoAuditado != null && !UsuarioDtoAuditado.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioDtoAuditado.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps; the inverse collection on TipoEmpleado is named Factura.
        /// </summary>
        private void FixupTipoEmpleadoVendedor(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Factura.Contains(this))
            {
                previousValue.Factura.Remove(this);
            }
    
            if (TipoEmpleadoVendedor != null)
            {
                if (!TipoEmpleadoVendedor.Factura.Contains(this))
                {
                    TipoEmpleadoVendedor.Factura.Add(this);
                }
    							IDTipoEmpleadoVendedor = TipoEmpleadoVendedor.IDTipoEmpleado;
            } 
    						else if (!skipKeys)
                        {
                        	IDTipoEmpleadoVendedor = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleadoVendedor")
                    && ChangeTracker.OriginalValues["TipoEmpleadoVendedor"] == TipoEmpleadoVendedor)
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleadoVendedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleadoVendedor", previousValue);
                }
                if (TipoEmpleadoVendedor != null && !TipoEmpleadoVendedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleadoVendedor.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps, with the recalculation's Facturas and its IDRecalculoComision.
        /// </summary>
        private void FixupRecalculoComision(RecalculoComision previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Facturas.Contains(this))
            {
                previousValue.Facturas.Remove(this);
            }
    
            if (RecalculoComision != null)
            {
                if (!RecalculoComision.Facturas.Contains(this))
                {
                    RecalculoComision.Facturas.Add(this);
                }
    							IDRecalculoComision = RecalculoComision.IDRecalculoComision;
            } 
    						else if (!skipKeys)
                        {
                        	IDRecalculoComision = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RecalculoComision")
                    && ChangeTracker.OriginalValues["RecalculoComision"] == RecalculoComision)
                {
                    ChangeTracker.OriginalValues.Remove("RecalculoComision");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RecalculoComision", previousValue);
                }
                if (RecalculoComision != null && !RecalculoComision.ChangeTracker.ChangeTrackingEnabled)
                {
                    RecalculoComision.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Collection handlers run on every CollectionChanged. Each added item gets its Factura
        /// pointed here; if this invoice is tracking, the item starts tracking and is recorded as
        /// added. Each removed item is recorded as removed while tracking is on.
        /// </summary>
        private void FixupAsuntosCliente(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // NewItems and OldItems are null for actions that carry no items, such as a reset, so
            // both blocks are guarded.
            if (e.NewItems != null)
            {
                foreach (AsuntoCliente item in e.NewItems)
                {
                    item.Factura = this;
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
                    // The reference check leaves an item alone if it already points to another
                    // invoice, so removing it here does not undo a move elsewhere.
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupAsuntosCliente, plus the cascade-delete wiring for each line.
        /// </summary>
        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaLinea item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                    // The subscription is made whether or not tracking is on. It is undone for
                    // each line removed below, so only lines present in the collection stay
                    // subscribed through this path.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same as FixupAsuntosCliente for payments, setting each payment's Factura.
        /// </summary>
        private void FixupMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MediosPago", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MediosPago", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupAsuntosCliente for delivery notes.
        /// </summary>
        private void FixupRemitos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Remitos", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Sets FacturaAnulacion on each added invoice. That in turn runs FixupFacturaAnulacion on
        /// it, which copies this invoice's IDDocumento into its IDFacturaAnulacion.
        /// </summary>
        private void FixupFacturasContraDocumento(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.FacturaAnulacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasContraDocumento", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.FacturaAnulacion, this))
                    {
                        item.FacturaAnulacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasContraDocumento", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupLineas: back-reference, tracking records and the cascade-delete
        /// subscription for each promotion.
        /// </summary>
        private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PromocionAplicada item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesAplicadas", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (PromocionAplicada item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same as FixupAsuntosCliente for payment terms.
        /// </summary>
        private void FixupTerminosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaTerminoPago item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TerminosPago", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaTerminoPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TerminosPago", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Uses DocDevolucionIVAPromo as the back-reference, so adding a payment here does not
        /// change which invoice it belongs to through Factura.
        /// </summary>
        private void FixupMediosPagoDevuelveIVA(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.DocDevolucionIVAPromo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MediosPagoDevuelveIVA", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.DocDevolucionIVAPromo, this))
                    {
                        item.DocDevolucionIVAPromo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MediosPagoDevuelveIVA", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupMediosPagoDevuelveIVA, for receipt payments.
        /// </summary>
        private void FixupRecibosMedioPagoDevIVA(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.DocDevolucionIVAPromo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RecibosMedioPagoDevIVA", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.DocDevolucionIVAPromo, this))
                    {
                        item.DocDevolucionIVAPromo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RecibosMedioPagoDevIVA", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupAsuntosCliente for due-date entries.
        /// </summary>
        private void FixupVencimientos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaVencimiento item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Vencimientos", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (FacturaVencimiento item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this))
                    {
                        item.Factura = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Vencimientos", item);
                    }
                }
            }
        }
        #region Custom code
		/// <summary>
		/// Backing field of ActiveForReplication. Starting it at true means the constructor's
		/// assignment sees no change and records nothing.
		/// </summary>
		private bool _activeForReplication = true;
        /// <summary>
        /// Sets the defaults a new invoice starts with: a points factor of 1 rather than 0, and an
        /// empty AutorizacionesPendientes list.
        /// </summary>
        public Factura()
            : base()
        {
            this.FactorPuntosGeneradosPromociones = 1;
            AutorizacionesPendientes = new List<Autorizacion>();
            ActiveForReplication = true;
        }

        /// <summary>
        /// Not marked DataMember, so the data contract serializer does not carry it. Clone hands
        /// the same list instance to the copy.
        /// </summary>
        public List<Autorizacion> AutorizacionesPendientes { get; set; }


        #region Propiedades Yde  Negocio

        /// <summary>
        /// Enum view over tTipo. Assigning it casts to int and goes through the tracked internal
        /// setter.
        /// </summary>
        public TipoFactura TipoFactura
        {
            get { return (TipoFactura)tTipo; }
            set { tTipo = (int)value; }
        }

        /// <summary>
        /// Maps the nullable integer to the nullable enum and back, keeping null as null.
        /// </summary>
        public MotivoNoRegistroCliente? MotivoNoRegistroCliente
        {
            get { return tMotivoNoRegistroCliente.HasValue ? (MotivoNoRegistroCliente?)tMotivoNoRegistroCliente.Value : null; }
            set { tMotivoNoRegistroCliente = value.HasValue ? (int?)value.Value : null; }
        }

        /// <summary>
        /// The TipoDocumento projections return a fixed default when the document type is not
        /// loaded. The name is null, the flags are false, the mode is ModoTipoDocumento.Original,
        /// and further down the tax condition is CondicionIVA.RI.
        /// </summary>
        public string TipoDocumentoNombre
        {
            get { return TipoDocumento == null ? null : TipoDocumento.Nombre; }
        }

        public bool TipoDocumentoEsManual
        {
            get { return TipoDocumento == null ? false : TipoDocumento.Manual; }
        }

        public bool TipoDocumentoEsDevolucion
        {
            get { return TipoDocumento == null ? false : TipoDocumento.EsDevolucion; }
        }

        public ModoTipoDocumento TipoDocumentoModo
        {
            get { return TipoDocumento == null ? ModoTipoDocumento.Original : TipoDocumento.Modo; }
        }

        /// <summary>
        /// Empty string, not null, when no branch is loaded.
        /// </summary>
        public string SucursalTelefonos
        {
            get { return Sucursal == null ? "" : Sucursal.Telefonos; }
        }

        public string ValeVendidoComentarios
        {
            get { return ValeVendido == null ? null : ValeVendido.Comentarios; }
        }

        /// <summary>
        /// Null when the invoice has no generated voucher; ValeVendidoID below does the same for
        /// the sold voucher.
        /// </summary>
        public long? ValeAutogeneradoID
        {
            get { return ValeAutoGenerado == null ? (long?)null : ValeAutoGenerado.ID; }
        }

        public long? ValeVendidoID
        {
            get { return ValeVendido == null ? (long?)null : ValeVendido.ID; }
        }

       
        /// <summary>
        /// Uses the stored series and number, not the FacturaAnulacion navigation, and returns an
        /// empty string when the number is null.
        /// </summary>
        public string SerieYNumeroFacturaAnulacion
        {
            get
            {
                if (NumeroFacturaAnulacion != null)
                    return GetSerieYNumero(SerieFacturaAnulacion, NumeroFacturaAnulacion);
                return "";
            }
        }

        /// <summary>
        /// 0 when Empresa is not loaded.
        /// </summary>
        public long ImpuestoEmpresaID
        {
            get { return this.Empresa == null ? 0 : this.Empresa.IDImpuestoIVA; }
        }

        /// <summary>
        /// 0 when Empresa or its ImpuestoIVA is missing. In that case only a requested rate of 0
        /// matches in GetTotalIVA and GetTotalMontoGravado, and Recargo then goes entirely to the
        /// taxable amount.
        /// </summary>
        public double ImpuestoEmpresaTasa
        {
            get { return this.Empresa == null || this.Empresa.ImpuestoIVA == null ? 0 : this.Empresa.ImpuestoIVA.Tasa; }
        }

        /// <summary>
        /// Parses ComisionVendedorColor into a brush. "255;0;0" goes through FromRgb and gives
        /// opaque red. "128;0;0;255" goes through FromArgb and gives blue with alpha 128.
        /// </summary>
        public System.Windows.Media.Brush ComisionVendedorColorReal
        {
            get
            {
                if (!ComisionVendedorColor.IsNullOrWhiteSpace())
                {
                    // RemoveEmptyEntries means "255;;0;0" still yields three parts. Any part that
                    // is not a whole number from 0 to 255 makes byte.Parse throw.
                    var ss = ComisionVendedorColor.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ss.Length == 3)
                    {
                        return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.Parse(ss[0]), byte.Parse(ss[1]), byte.Parse(ss[2])));
                    }
                    else if (ss.Length == 4)
                    {
                        return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(byte.Parse(ss[0]), byte.Parse(ss[1]), byte.Parse(ss[2]), byte.Parse(ss[3])));
                    }
                }

                // Blank text, or any count other than three or four parts, falls back to black.
                return System.Windows.Media.Brushes.Black;
            }
        }

        /// <summary>
        /// Tax for one rate. Example: lines at rate 22 whose TotalImpuesto sums to 220, with
        /// DescuentoTotalPorcentaje 10, give 198. If 22 is the company rate and Recargo is 122, the
        /// surcharge adds 22, giving 220.00 after rounding.
        /// </summary>
        public decimal GetTotalIVA(decimal ptajeImpuesto)
        {
            // LineasReales includes vouchers and voucher payments, so their Impuesto and
            // TotalImpuesto take part in the per-rate sum.
            decimal total = LineasReales.Where(x => x.Impuesto == ptajeImpuesto).SumIfAny(x => x.TotalImpuesto);
            decimal totalDto = total * (1 - ((decimal)DescuentoTotalPorcentaje / 100));
            decimal totalFinal = totalDto;
            // Recargo and Redondeo include tax. The tax share of an amount A at rate r is r/100 *
            // A / (1 + r/100), so A = 122 at r = 22 adds 22.
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Recargo != 0)
                totalFinal += ptajeImpuesto / 100 * Recargo / (1 + (ptajeImpuesto / 100));
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Redondeo != 0)
                totalFinal += ptajeImpuesto / 100 * Redondeo / (1 + (ptajeImpuesto / 100));
            totalFinal = Math.Round(totalFinal, CIFRAS_REDONDEO);

            // When no real line has a different rate, including when there are no real lines at
            // all, the stored TotalImpuestos is returned instead of the computed value. A gap
            // above 0.5 only triggers the BreakIntoDebugger call.
            if (!LineasReales.Any(x => x.Impuesto != ptajeImpuesto))
            {
                decimal diff = Math.Abs(totalFinal - this.TotalImpuestos);
                if (diff > 0.5M)
                    System.Windows.WindowExtensions.BreakIntoDebugger();
                totalFinal = this.TotalImpuestos;
            }
            return totalFinal;
        }

        /// <summary>
        /// Mirror of GetTotalIVA for the net amount. Each line contributes TotalLinea minus
        /// TotalImpuesto, and the surcharge and rounding add their net share A / (1 + r/100), so
        /// 122 at rate 22 adds 100.
        /// </summary>
        public decimal GetTotalMontoGravado(decimal ptajeImpuesto)
        {
            decimal total = LineasReales.Where(x => x.Impuesto == ptajeImpuesto).SumIfAny(x => x.TotalLinea - x.TotalImpuesto);
            decimal totalDto = total * (1 - ((decimal)DescuentoTotalPorcentaje / 100));
            decimal totalFinal = totalDto;
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Recargo != 0)
                totalFinal += Recargo / (1 + (ptajeImpuesto / 100));
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Redondeo != 0)
                totalFinal += Redondeo / (1 + (ptajeImpuesto / 100));
            totalFinal = Math.Round(totalFinal, CIFRAS_REDONDEO);

            // In the single-rate case the stored MontoGravado is returned. The comparison uses its
            // absolute value, but the returned value keeps its sign.
            if (!LineasReales.Any(x => x.Impuesto != ptajeImpuesto))
            {
                decimal diff = Math.Abs(totalFinal - Math.Abs(this.MontoGravado));
                if (diff > 0.5M)
                    System.Windows.WindowExtensions.BreakIntoDebugger();
                totalFinal = this.MontoGravado;
            }
            return totalFinal;
        }

        /// <summary>
        /// Returns the first vale payment whose voucher is already marked Utilizado but has no
        /// FacturaMedioPagoUso, or null if there is none. mp.Vale is read without a null check, so
        /// vale payments must have their voucher loaded.
        /// </summary>
        public FacturaMedioPago GetMedioPagoValeManual()
        {
            foreach (FacturaMedioPago mp in MediosPago)
                if( mp.TipoMPago == TipoMPago.Vale)
                    if (mp.Vale.Utilizado && mp.Vale.FacturaMedioPagoUso == null)
                        return mp;

            return null;
        }

        /// <summary>
        /// Sum of the company-side card interest over payments where that amount has a value.
        /// </summary>
        public decimal GetTotalRecargoAbsEmpresa()
        {
            return MediosPago.Where(x => x.TarjetaCreditoMontoAbsInteresEmpresa.HasValue).SumIfAny(x => x.TarjetaCreditoMontoAbsInteresEmpresa.Value);
        }

        /// <summary>
        /// Sum of card plan interest over payments where that amount has a value.
        /// </summary>
        public decimal GetTotalInteresesPlanesPago()
        {
            return MediosPago.Where(x => x.TarjetaCreditoMontoInteres.HasValue).SumIfAny(x => x.TarjetaCreditoMontoInteres.Value);
        }

        /// <summary>
        /// FullNombre works for any kind of customer. The Cliente* projections below go through
        /// ClienteRetail, so they return null or a default for wholesale customers.
        /// </summary>
        public string ClienteString
        {
            get { return Cliente == null ? null : Cliente.FullNombre; }
        }

        public string ClienteNroDocumento
        {
            get { return ClienteRetail == null ? null : ClienteRetail.DocumentoIdentidad; }
        }

        public string ClienteRetailApellido
        {
            get { return ClienteRetail == null ? null : ClienteRetail.Apellido; }
        }

        public long? ClienteIDTipoDocIdentidad
        {
            get { return ClienteRetail == null ? (long?)null : ClienteRetail.IDTipoDocIdentidad; }
        }

        /// <summary>
        /// CondicionIVA.RI when no document type is loaded.
        /// </summary>
        public CondicionIVA TipoDocumentoCondicionIVA
        {
            get { return TipoDocumento == null ? CondicionIVA.RI : TipoDocumento.CondicionIVA; }
        }

        /// <summary>
        /// CondicionIVA.RI when the customer is missing or is not a retail customer.
        /// </summary>
        public CondicionIVA ClienteCondicionIVA
        {
            get { return ClienteRetail == null ? CondicionIVA.RI : ClienteRetail.CondicionIVA; }
        }

        /// <summary>
        /// The branch, company, cashier, seller and POS projections from here on read their
        /// navigation without a null check. The related objects, and for users their Empleado, must
        /// be loaded before these are read.
        /// </summary>
        public string SucursalNombre
        {
            get { return Sucursal.Nombre; }
        }

        public string EmpresaNombre
        {
            get { return Empresa.Nombre; }
        }

        public string NroRegImpositivoSucursal
        {
            get { return Empresa.NroRegImpositivo; }
        }

        /// <summary>
        /// Unlike SucursalNombre, this returns an empty string when no branch is loaded.
        /// </summary>
        public string SucursalDireccion
        {
            get { return Sucursal == null ? "" : Sucursal.Direccion.ToStringOrEmpty(); }
        }

        /// <summary>
        /// Reads the company's registration number, the same value as NroRegImpositivoSucursal.
        /// </summary>
        public string SucursalNroRegistroImpositivo
        {
            get { return Empresa.NroRegImpositivo; }
        }

        public string SucursalCodigoValidacionTC
        {
            get { return Sucursal.CodigoValidacionTC; }
        }

        public long CajeroNumero
        {
            get { return Cajero.Empleado.NumeroEmpleado; }
        }

        public string CajeroNombre
        {
            get { return Cajero.Empleado.FullNombre; }
        }

        public long VendedorNumero
        {
            get { return Vendedor.Empleado.NumeroEmpleado; }
        }

        public string VendedorNombreUsuario
        {
            get { return Vendedor.Empleado.FullNombre; }
        }

        public int POSNumero
        {
            get { return POS.Numero; }
        }

        /// <summary>
        /// First attached form's preprinted series and number, or null when there are no forms.
        /// </summary>
        public string SerieYNroPreimpreso
        {
            get
            {
                if (!Formularios.Any())
                    return null;
                return Formularios.First().SerieYNroPreimpreso;
            }
        }

        /// <summary>
        /// Guard used by the ValeAutogenerado projections below.
        /// </summary>
        public bool HasValeAutoGenerado
        {
            get { return ValeAutoGenerado != null; }
        }

        /// <summary>
        /// Guarded by HasValeAutoGenerado, but the voucher's Moneda must still be loaded.
        /// </summary>
        public string ValeAutogeneradoSimboloMoneda
        {
            get { return HasValeAutoGenerado ? ValeAutoGenerado.Moneda.Simbolo : null; }
        }

        /// <summary>
        /// 0 when there is no generated voucher.
        /// </summary>
        public decimal ValeAutogeneradoMonto
        {
            get { return HasValeAutoGenerado ? ValeAutoGenerado.MontoIVAInc : 0; }
        }

        public bool HasValeVendido
        {
            get { return ValeVendido != null; }
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IFactura reference.
        /// </summary>
        bool IFactura.HasMedioPagoVale
        {
            get { return MediosPago.Where(x => x.TipoMPago == TipoMPago.Vale).Any(); }
        }
        /// <summary>
        /// Guarded by HasValeVendido; the sold voucher's Moneda must be loaded.
        /// </summary>
        public string ValeVendidoSimboloMoneda
        {
            get { return HasValeVendido ? ValeVendido.Moneda.Simbolo : null; }
        }

        public decimal ValeVendidoMonto
        {
            get { return HasValeVendido ? ValeVendido.MontoIVAInc : 0; }
        }

        /// <summary>
        /// Tests the navigation only; the name and points below read it without a null check.
        /// </summary>
        public bool HasTarjetaFidelizacion
        {
            get { return this.FidelizacionCliente != null; }
        }

        public string TarjetaFidelizacionNombre
        {
            get { return this.FidelizacionCliente.TarjetaFidelizacion.Nombre; }
        }

        public decimal TarjetaFidelizacionPuntos
        {
            get { return this.FidelizacionCliente.Puntos; }
        }

        /// <summary>
        /// Returns the invoice's own Direccion text, not an address from the customer record.
        /// </summary>
        public string ClienteDireccion
        {
            get { return this.Direccion; }
        }

        /// <summary>
        /// The currency projections return null when no Moneda is loaded.
        /// </summary>
        public string MonedaCodigo
        {
            get { return this.Moneda != null ? this.Moneda.Codigo : null; }
        }

        public string MonedaNombre
        {
            get { return this.Moneda != null ? this.Moneda.Nombre : null; }
        }

      
        public string MonedaSimbolo
        {
            get { return this.Moneda != null ? this.Moneda.Simbolo : null; }
        }

        /// <summary>
        /// Same text as MediosPagoString.
        /// </summary>
        public string FormaPago
        {
            get { return this.MediosPagoString; }
        }

        /// <summary>
        /// 0 when there is no CFEData.
        /// </summary>
        public int TipoDocCFE
        {
            get { return CFEData == null ? 0 : CFEData.TipoCFE; }
        }

        /// <summary>
        /// True when the invoice produced a voucher or was paid at least partly with one.
        /// </summary>
        public bool HasValeAutogeneradoOrMedioPago
        {
            get { return HasValeAutoGenerado || MediosPago.Any(x => x.TipoMPago == TipoMPago.Vale); }
        }

        public decimal MontoMenosTotalNeto
        {
            get { return Monto - TotalNeto; }
        }

        /// <summary>
        /// Explicit interface member built from the FacturaAnulacion navigation's SerieYNroInterno,
        /// unlike SerieYNumeroFacturaAnulacion, which uses the stored series and number.
        /// </summary>
        string IFactura.NroFacturaAnulacion
        {
            get { return FacturaAnulacion == null ? null : FacturaAnulacion.SerieYNroInterno; }
        }

        /// <summary>
        /// User discount combined with the rule-promotion discount as successive percentages: 10
        /// and 20 give 28, not 30.
        /// </summary>
        public decimal DescuentoUsuarioYPromoReglas
        {
            get { return MultipicarDescuentos((decimal)Descuento, (decimal)DescuentoPromoReglas); }
        }

        /// <summary>
        /// Card promotion discount as a percentage of the total before it was taken. Example: total
        /// 900, no surcharge, card discount 100 gives 100 / 1000 * 100 = 10.00. A base of 0 or less
        /// returns 0 instead of dividing.
        /// </summary>
        public decimal DtoTarjetas
        {
            get
            {
                if (TotalFinalIVAIncl - Recargo + DescuentoTotalPromoFinancierasIVAInc > 0)
                    return Math.Round(DescuentoTotalPromoFinancierasIVAInc / (TotalFinalIVAIncl - Recargo + DescuentoTotalPromoFinancierasIVAInc) * 100, CIFRAS_REDONDEO);
                return 0;
            }
        }

        /// <summary>
        /// Stacks the card percentage onto the combined user and rule discount: 28 and 10 give
        /// 35.2.
        /// </summary>
        public decimal DescuentoUsuarioYPromoReglasYPromosFinancieras
        {
            get { return MultipicarDescuentos(DescuentoUsuarioYPromoReglas, DtoTarjetas); }
        }

        /// <summary>
        /// Explicit interface member returning the stacked percentage as a double.
        /// </summary>
        double IFactura.DescuentoTotalPorcentajeSinConsiderarVales
        {
            get { return (double)this.DescuentoUsuarioYPromoReglasYPromosFinancieras; }
        }

        /// <summary>
        /// Composes two percentage discounts taken one after the other: 1 - (1 - d1)(1 - d2) equals
        /// d1 + d2 - d1*d2. For 10 and 20: 0.1 + 0.2 - 0.02 = 0.28, returned as 28.
        /// </summary>
        public static decimal MultipicarDescuentos(decimal desc1, decimal desc2)
        {
            decimal d1 = desc1 / 100;
            decimal d2 = desc2 / 100;
            return (d1 + d2 - d1 * d2) * 100;
        }

        /// <summary>
        /// Applies the two-argument form twice: 10, 20 and 50 give 28, then 28 and 50 give 64.
        /// </summary>
        public static decimal MultipicarDescuentos(decimal desc1, decimal desc2, decimal desc3)
        {
            decimal dto12 = MultipicarDescuentos(desc1, desc2);
            return MultipicarDescuentos(dto12, desc3);
        }
        /// <summary>
        /// Sum of TotalLinea over LineasReales, so vouchers and voucher payments are included.
        /// </summary>
        public decimal SumaPreciosLineasConDtoIvaInc
        {
            get { return LineasReales.SumIfAny(x => x.TotalLinea); }
        }

        /// <summary>
        /// Unit price times quantity over the real lines; the double quantity is cast to decimal
        /// before multiplying.
        /// </summary>
        public decimal SumaImporteLineasSinDtoSinIVA
        {
            get { return LineasReales.SumIfAny(x => x.PrecioUnitario * (decimal)x.Cantidad); }
        }

        /// <summary>
        /// Sums TarjetaCreditoMontoDtoFactura over card payments. LINQ's Sum over nullable decimals
        /// skips null values.
        /// </summary>
        public decimal SumaMontoDtoPromoFinancierasIVAInc
        {
            get { return GetMediosPagoTarjeta().Sum(x => x.TarjetaCreditoMontoDtoFactura) ?? 0; }
        }

        /// <summary>
        /// Same sum, using the statement-side amount TarjetaCreditoMontoDtoEstadoCta.
        /// </summary>
        public decimal SumaMontoDtoPromoFinancierasIVAIncEnEstadoCuenta
        {
            get { return GetMediosPagoTarjeta().Sum(x => x.TarjetaCreditoMontoDtoEstadoCta) ?? 0; }
        }


        /// <summary>
        /// Plain auto-property: it is not a DataMember and not change-tracked, so it is neither
        /// serialized nor recorded as an original value.
        /// </summary>
        public decimal DescuentoTotalPromoFinancierasSinIVA { get; set; }

        /// <summary>
        /// Total minus tax; GetTotalMontoGravado returns this value in the single-rate case.
        /// </summary>
        public decimal MontoGravado
        {
            get { return TotalFinalIVAIncl - TotalImpuestos; }
        }

        /// <summary>
        /// Builds a new list on each call; MediosPagoTarjeta returns the same selection.
        /// </summary>
        public List<FacturaMedioPago> GetMediosPagoTarjeta()
        {
            return MediosPago.Where(x => x.TipoMPago == TipoMPago.Tarjeta).ToList();
        }

        /// <summary>
        /// Total before rounding: 100.02 with Redondeo -0.02 gives 100.04.
        /// </summary>
        public decimal TotalSinRedondear
        {
            get { return TotalFinalIVAIncl - Redondeo; }
        }

        /// <summary>
        /// Counts only Lineas; the vouchers and voucher payments that LineasReales adds are not
        /// counted.
        /// </summary>
        public override int CantLineas
        {
            get { return Lineas.Count; }
        }

        /// <summary>
        /// Sums Cantidad over Lineas. TotalArticulos below computes the same number with a loop.
        /// </summary>
        public double CantArticulos
        {
            get { return Lineas.Sum(x => x.Cantidad); }
        }

        public double TotalArticulos
        {
            get
            {
                double total = 0;
                foreach (FacturaLinea linea in Lineas)
                    total += linea.Cantidad;
                return total;
            }
        }

        /// <summary>
        /// Sums TotalLinea over Lineas only, whereas SumaPreciosLineasConDtoIvaInc also includes
        /// vouchers and voucher payments.
        /// </summary>
        public decimal SumaArticulos
        {
            get
            {
                decimal total = 0;
                foreach (FacturaLinea linea in Lineas)
                    total += linea.TotalLinea;
                return total;
            }
        }

        /// <summary>
        /// Builds a fresh list on each read, in this order: the invoice lines, the sold voucher,
        /// the generated voucher, then each vale payment. Adding to or removing from the result
        /// does not change the invoice.
        /// </summary>
        public List<IFacturaLinea> LineasReales
        {
            get
            {
                List<IFacturaLinea> _LineasReales = new List<IFacturaLinea>();
                this.Lineas.ToList().ForEach((x) => { _LineasReales.Add(x); });

                // Writing TotalLinea here changes the voucher object on every read, keeping its
                // TotalLinea equal to its MontoIVAInc.
                if (ValeVendido != null)
                {
                    ValeVendido.TotalLinea = ValeVendido.MontoIVAInc;
                    _LineasReales.Add(ValeVendido);
                }

                if (ValeAutoGenerado != null)
                {
                    ValeAutoGenerado.TotalLinea = ValeAutoGenerado.MontoIVAInc;
                    _LineasReales.Add(ValeAutoGenerado);
                    // The flag is set again on every read, after the voucher has already been
                    // added to the list.
                    ValeAutoGenerado.IsValeAutoGenerado = true;
                }

                foreach (FacturaMedioPago mp in MediosPago)
                {
                    if (mp.TipoMPago == TipoMPago.Vale)
                        _LineasReales.Add(mp);
                }
                return _LineasReales;
            }
        }

        /// <summary>
        /// Returns the customer only when it is a ClienteRetail; any other customer type gives
        /// null.
        /// </summary>
        public ClienteRetail ClienteRetail
        {
            get
            {
                if (this.Cliente == null)
                    return null;
                else if (this.Cliente as ClienteRetail != null)
                    return this.Cliente as ClienteRetail;
                return null;
            }
        }

        /// <summary>
        /// Returns the customer only when it is a ClienteMayorista; otherwise null.
        /// </summary>
        public ClienteMayorista ClienteMayorista
        {
            get
            {
                if (this.Cliente == null)
                    return null;
                else if (this.Cliente as ClienteMayorista != null)
                    return this.Cliente as ClienteMayorista;
                return null;
            }
        }

        /// <summary>
        /// Adds one line. If Lines.Contains already finds it, the line is not added again; a
        /// support mail with the line count and the branch name (empty when no branch is loaded) is
        /// sent instead, and no exception reaches the caller.
        /// </summary>
        public void AddLinea(FacturaLinea linea, bool raisePropChanged = true)
        {
            if (Lineas.Contains(linea))
            {
                string caption = StringUtils.FormatString("Se está agregando la misma linea 2 veces. Total Lineas: {0}. CoddeLine: Entities.Factura # {1}",
                    Lineas.Count, 121);

                MileLio.Common.Utils.MailUtils.SendMailToSupport(caption, (this.Sucursal != null ? this.Sucursal.Nombre : ""), true);
            }
            else
            {
                // Adding through Lineas runs FixupLineas, which sets the line's Factura and
                // subscribes its cascade-delete handler.
                Lineas.Add(linea);
                // Raising LineasReales lets bound views refresh. Passing raisePropChanged false
                // lets a caller add many lines and raise once.
                if (raisePropChanged)
                    OnPropertyChanged("LineasReales");
            }
        }



        /// <summary>
        /// Runs the base checks first, then normalizes text, then throws on the first rule that
        /// fails. The text is normalized before any throw, so a failed validation still leaves the
        /// fields trimmed.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            // The five text fields are trimmed and passed through StringUtils.FixTildesInvertidos.
            // Only EmpresaCliente and NumRegImpositivo are then turned into null when blank.
            Mensaje = StringUtils.FixTildesInvertidos(Mensaje.TrimOrEmpty());
            Observaciones = StringUtils.FixTildesInvertidos(Observaciones.TrimOrEmpty());
            CometariosPendiente = StringUtils.FixTildesInvertidos(CometariosPendiente.TrimOrEmpty());
            NumRegImpositivo = StringUtils.FixTildesInvertidos(NumRegImpositivo.TrimOrEmpty());
            EmpresaCliente = StringUtils.FixTildesInvertidos(EmpresaCliente.TrimOrEmpty());

            if (EmpresaCliente.IsNullOrWhiteSpace())
                EmpresaCliente = null;

            if (NumRegImpositivo.IsNullOrWhiteSpace())
                NumRegImpositivo = null;

            // An unset branch key is filled from the document's Sucursal before the consistency
            // check below, so a new invoice passes it.
            if (IDSucursalFactura == 0)
                IDSucursalFactura = IDsHelper.ReferenceID<Factura, Sucursal>(this, x => x.Sucursal);

            if (IDSucursalFactura != IDsHelper.ReferenceID<Factura, Sucursal>(this, x => x.Sucursal))
                throw new ErrorDeProgramacionException("El IDSucursalFactura es distinto a la Sucursal real del Documento");

            // Each required reference may be given either as a key or as a loaded navigation; only
            // when both are missing is the invoice rejected.
            if (IDMoneda == 0 && Moneda == null)
                throw new InvalidPropertyValueException(this, "Moneda");

            if (IDCajero == 0 && Cajero == null)
                throw new InvalidPropertyValueException(this, "Cajero");

            if (IDVendedor == 0 && Vendedor == null)
                throw new InvalidPropertyValueException(this, "Vendedor");

            if (IDPOS == 0 && POS == null)
                throw new InvalidPropertyValueException(this, "POS");

            // The percentage discounts must lie within 0 to 100 inclusive, so 100 passes and 100.5
            // fails.
            if (Descuento < 0 || Descuento > 100)
                throw new InvalidPropertyValueException(this, "Descuento", Descuento, "[0..100]");

            if (DescuentoTotalPorcentaje < 0 || DescuentoTotalPorcentaje > 100)
                throw new InvalidPropertyValueException(this, "DescuentoTotalPorcentaje", DescuentoTotalPorcentaje, "[0..100]");

            if (DescuentoPromoReglas < 0 || DescuentoPromoReglas > 100)
                throw new InvalidPropertyValueException(this, "DescuentoPromoReglas", DescuentoPromoReglas, "[0..100]");

            // The card promotion discount amount may be 0 but not negative.
            if (DescuentoTotalPromoFinancierasIVAInc < 0)
                throw new InvalidPropertyValueException(this, "DescuentoTotalPromoFinancierasIVAInc", DescuentoTotalPromoFinancierasIVAInc, "[>0]");

            // A registration number requires a company name; both were already blank-to-null
            // normalized above.
            if (!string.IsNullOrEmpty(NumRegImpositivo) && string.IsNullOrEmpty(EmpresaCliente))
                throw new InvalidPropertyValueException(this, "EmpresaCliente");

            // POS is checked again through IDsHelper, which must yield a non-null id.
            if(IDsHelper.ReferenceNulleableID<Factura, POS>(this, x => x.POS) == null)
                throw new InvalidPropertyValueException(this, "POS");

            // Export clause upper-cased and trimmed, e.g. " fob " becomes "FOB".
            if (!ExpoClausulaVenta.IsNullOrWhiteSpace())
                ExpoClausulaVenta = ExpoClausulaVenta.ToUpper().Trim();

            // Content checks run only for a non-suspended invoice with at least one line, payment
            // or payment term.
            if (!Suspendida && (Lineas.Count > 0 || MediosPago.Count > 0 || TerminosPago.Count > 0))
            {
                if (!string.IsNullOrEmpty(NumRegImpositivo) && string.IsNullOrEmpty(this.Direccion))
                    throw new InvalidPropertyValueException(this, "Direccion");

                // Vale payments are left out of the sum. Each remaining payment and each payment
                // term is converted with its own ValorCotizacion.
                decimal sumaMediosPago = MediosPagoSinVale.Sum(x => x.Monto * x.ValorCotizacion);
                sumaMediosPago += TerminosPago.Sum(x => x.Monto * x.ValorCotizacion);
                // Tolerance of 1 currency unit. Example: total 100 at rate 1 with cash 60 and card
                // 40.5 sums to 100.5 and passes; 101.5 would fail.
                if (Math.Abs(sumaMediosPago - TotalFinalIVAIncl * this.ValorCotizacion) > 1)
                    throw new InvalidPropertyValueException(this, "SumaMediosPago", sumaMediosPago, "TotalFinal = " + TotalFinalIVAIncl);
            }


        }

        /// <summary>
        /// Builds a new Factura from this one. Keys are copied, and navigations too when
        /// cloneWithNavigations is true. Lines, payment terms, forms and the shipment are rebuilt
        /// as new objects, while payments and promotions use their own Clone. IDDocumento is copied
        /// as well, so the copy carries the source's document id.
        /// </summary>
        public Factura Clone(bool cloneWithNavigations = false)
        {
            Factura fOrig = this;
            Factura f = new Factura();
            f.IDDocumento = fOrig.IDDocumento;
            // Keys come from IDsHelper using the source's navigation. Assigning a shared
            // navigation runs its Fixup, so the copy is also added to the related object's inverse
            // collection, for example ArqueoApertura.FacturasApertura.
            f.IDArqueoApertura = IDsHelper.ReferenceID<Factura, ArqueoCaja>(fOrig, x => x.ArqueoApertura);
            if (cloneWithNavigations) f.ArqueoApertura = fOrig.ArqueoApertura;
            f.Extornada = fOrig.Extornada;
            f.IDCajero = IDsHelper.ReferenceID<Factura, Usuario>(fOrig, x => x.Cajero);
            if (cloneWithNavigations) f.Cajero = fOrig.Cajero;
            f.IDCliente = IDsHelper.ReferenceNulleableID<Factura, Cliente>(fOrig, x => x.Cliente);
            if (cloneWithNavigations) f.Cliente = fOrig.Cliente;
            f.CometariosPendiente = fOrig.CometariosPendiente;
            f.ComienzoFactura = fOrig.ComienzoFactura;
            f.ComisionVendedor = fOrig.ComisionVendedor;
            f.ComisionVendedorColor = fOrig.ComisionVendedorColor;
            f.IDTipoEmpleadoVendedor = IDsHelper.ReferenceNulleableID<Factura, TipoEmpleado>(fOrig, x => x.TipoEmpleadoVendedor);
            f.Dato1 = fOrig.Dato1;
            f.Dato2 = fOrig.Dato2;
            f.Dato3 = fOrig.Dato3;
            f.Dato4 = fOrig.Dato4;
            f.Dato5 = fOrig.Dato5;
            f.Dato6 = fOrig.Dato6;
            f.CodigoDescuento = fOrig.CodigoDescuento;
            f.Descuento = fOrig.Descuento;
            f.DescuentoPromoReglas = fOrig.DescuentoPromoReglas;
            f.DescuentoTotalPorcentaje = fOrig.DescuentoTotalPorcentaje;
            f.DescuentoTotalPromoFinancierasIVAInc = fOrig.DescuentoTotalPromoFinancierasIVAInc;
            f.DescuentoTotalPromoReglasIVAInc = fOrig.DescuentoTotalPromoReglasIVAInc;
            f.DescuentoTotalPromoReglasSinIVA = fOrig.DescuentoTotalPromoReglasSinIVA;
            f.DescuentoTotalUsuarioSinIVA = fOrig.DescuentoTotalUsuarioSinIVA;
            f.Direccion = fOrig.Direccion;
            f.IDEmpresa = IDsHelper.ReferenceID<Factura, Empresa>(fOrig, x => x.Empresa);
            if (cloneWithNavigations) f.Empresa = fOrig.Empresa;
            f.EmpresaCliente = fOrig.EmpresaCliente;
            
            // IDFacturaAnulacion is copied straight from the field rather than through IDsHelper.
            f.IDFacturaAnulacion = fOrig.IDFacturaAnulacion;
            if (cloneWithNavigations) f.FacturaAnulacion = fOrig.FacturaAnulacion;
            f.SerieFacturaAnulacion = fOrig.SerieFacturaAnulacion;
            f.NumeroFacturaAnulacion = fOrig.NumeroFacturaAnulacion;
            f.tMotivoNoRegistroCliente = fOrig.tMotivoNoRegistroCliente;
            f.ExpoClausulaVenta = fOrig.ExpoClausulaVenta;
            f.ExpoViaTransporte = fOrig.ExpoViaTransporte;
            f.ExpoModoVenta = fOrig.ExpoModoVenta;

            // A shipment is always rebuilt as a new EnvioVenta with its data fields copied, so the
            // copy never shares the source's shipment object.
            if (fOrig.EnvioVenta != null)
            {
                f.EnvioVenta = new EnvioVenta();
                f.EnvioVenta.Dato1 = fOrig.EnvioVenta.Dato1;
                f.EnvioVenta.Dato2 = fOrig.EnvioVenta.Dato2;
                f.EnvioVenta.Dato3 = fOrig.EnvioVenta.Dato3;
                f.EnvioVenta.Dato4 = fOrig.EnvioVenta.Dato4;
                f.EnvioVenta.Dato5 = fOrig.EnvioVenta.Dato5;
                f.EnvioVenta.Dato6 = fOrig.EnvioVenta.Dato6;
                f.EnvioVenta.EstadoEnvioVenta = fOrig.EnvioVenta.EstadoEnvioVenta;
                f.EnvioVenta.EstimadoEntrega = fOrig.EnvioVenta.EstimadoEntrega;
                f.EnvioVenta.Fecha = fOrig.EnvioVenta.Fecha;
                f.EnvioVenta.Notas = fOrig.EnvioVenta.Notas;

                if (fOrig.EnvioVenta.DireccionEnvio != null)
                {
                    // An address not yet saved is copied field by field into a new Direccion. A
                    // saved one is referenced by key and, with navigations, by the same object.
                    if (fOrig.EnvioVenta.DireccionEnvio.IsNewEntity())
                    {
                        f.EnvioVenta.DireccionEnvio = new Direccion();
                        f.EnvioVenta.DireccionEnvio.Apartamento = fOrig.EnvioVenta.DireccionEnvio.Apartamento;
                        f.EnvioVenta.DireccionEnvio.Calle = fOrig.EnvioVenta.DireccionEnvio.Calle;
                        f.EnvioVenta.DireccionEnvio.Ciudad = fOrig.EnvioVenta.DireccionEnvio.Ciudad;
                        f.EnvioVenta.DireccionEnvio.CodigoPostal = fOrig.EnvioVenta.DireccionEnvio.CodigoPostal;
                        f.EnvioVenta.DireccionEnvio.Dato1 = fOrig.EnvioVenta.DireccionEnvio.Dato1;
                        f.EnvioVenta.DireccionEnvio.Dato2 = fOrig.EnvioVenta.DireccionEnvio.Dato2;
                        f.EnvioVenta.DireccionEnvio.Dato3 = fOrig.EnvioVenta.DireccionEnvio.Dato3;
                        f.EnvioVenta.DireccionEnvio.Dato4 = fOrig.EnvioVenta.DireccionEnvio.Dato4;
                        f.EnvioVenta.DireccionEnvio.Dato5 = fOrig.EnvioVenta.DireccionEnvio.Dato5;
                        f.EnvioVenta.DireccionEnvio.Dato6 = fOrig.EnvioVenta.DireccionEnvio.Dato6;
                        f.EnvioVenta.DireccionEnvio.Estado = fOrig.EnvioVenta.DireccionEnvio.Estado;
                        f.EnvioVenta.DireccionEnvio.Localidad = fOrig.EnvioVenta.DireccionEnvio.Localidad;
                        f.EnvioVenta.DireccionEnvio.Numero = fOrig.EnvioVenta.DireccionEnvio.Numero;
                        f.EnvioVenta.DireccionEnvio.Pais = fOrig.EnvioVenta.DireccionEnvio.Pais;
                    }
                    else
                    {
                        f.EnvioVenta.IDDireccionEnvio = IDsHelper.ReferenceID<EnvioVenta, Direccion>(fOrig.EnvioVenta, x => x.DireccionEnvio);
                        if (cloneWithNavigations) f.EnvioVenta.DireccionEnvio = fOrig.EnvioVenta.DireccionEnvio;
                    }
                }

                if (fOrig.EnvioVenta.DireccionFacturacion!= null)
                {
                    if (fOrig.EnvioVenta.DireccionFacturacion.IsNewEntity())
                    {
                        f.EnvioVenta.DireccionFacturacion = new Direccion();
                        f.EnvioVenta.DireccionFacturacion.Apartamento = fOrig.EnvioVenta.DireccionFacturacion.Apartamento;
                        f.EnvioVenta.DireccionFacturacion.Calle = fOrig.EnvioVenta.DireccionFacturacion.Calle;
                        f.EnvioVenta.DireccionFacturacion.Ciudad = fOrig.EnvioVenta.DireccionFacturacion.Ciudad;
                        f.EnvioVenta.DireccionFacturacion.CodigoPostal = fOrig.EnvioVenta.DireccionFacturacion.CodigoPostal;
                        f.EnvioVenta.DireccionFacturacion.Dato1 = fOrig.EnvioVenta.DireccionFacturacion.Dato1;
                        f.EnvioVenta.DireccionFacturacion.Dato2 = fOrig.EnvioVenta.DireccionFacturacion.Dato2;
                        f.EnvioVenta.DireccionFacturacion.Dato3 = fOrig.EnvioVenta.DireccionFacturacion.Dato3;
                        f.EnvioVenta.DireccionFacturacion.Dato4 = fOrig.EnvioVenta.DireccionFacturacion.Dato4;
                        f.EnvioVenta.DireccionFacturacion.Dato5 = fOrig.EnvioVenta.DireccionFacturacion.Dato5;
                        f.EnvioVenta.DireccionFacturacion.Dato6 = fOrig.EnvioVenta.DireccionFacturacion.Dato6;
                        f.EnvioVenta.DireccionFacturacion.Estado = fOrig.EnvioVenta.DireccionFacturacion.Estado;
                        f.EnvioVenta.DireccionFacturacion.Localidad = fOrig.EnvioVenta.DireccionFacturacion.Localidad;
                        f.EnvioVenta.DireccionFacturacion.Numero = fOrig.EnvioVenta.DireccionFacturacion.Numero;
                        f.EnvioVenta.DireccionFacturacion.Pais = fOrig.EnvioVenta.DireccionFacturacion.Pais;
                    }
                    else
                    {
                        // The billing address key is nullable, so it uses ReferenceNulleableID
                        // where the delivery address uses ReferenceID.
                        f.EnvioVenta.IDDireccionFacturacion = IDsHelper.ReferenceNulleableID<EnvioVenta, Direccion>(fOrig.EnvioVenta, x => x.DireccionFacturacion);
                        if (cloneWithNavigations) f.EnvioVenta.DireccionFacturacion = fOrig.EnvioVenta.DireccionFacturacion;
                    }
                }
            }
            
            f.FechaDocumento = fOrig.FechaDocumento;
            f.FechaImpresion = fOrig.FechaImpresion;
            f.FechaVencimiento = fOrig.FechaVencimiento;
            f.IDFidelizacionCliente = IDsHelper.ReferenceNulleableID<Factura, FidelizacionCliente>(fOrig, x => x.FidelizacionCliente);
            if (cloneWithNavigations) f.FidelizacionCliente = fOrig.FidelizacionCliente;
            // Forms are copied into new DocumentoFormulario objects that keep the source's
            // IDFormulario.
            foreach (DocumentoFormulario df in fOrig.Formularios)
            {
                DocumentoFormulario docform = new DocumentoFormulario();
                docform.Dato1 = df.Dato1;
                docform.Dato2 = df.Dato2;
                docform.Dato3 = df.Dato3;
                docform.Dato4 = df.Dato4;
                docform.Dato5 = df.Dato5;
                docform.Dato6 = df.Dato6;
                docform.NroHoja = df.NroHoja;
                docform.NroVia = df.NroVia;
                docform.NumeroPreImp = df.NumeroPreImp;
                docform.SeriePreImp = df.SeriePreImp;
                docform.TotalMonto = df.TotalMonto;
                docform.IDFormulario = df.IDFormulario;
                f.Formularios.Add(docform);
            }
            f.IDImpuestoIVA = IDsHelper.ReferenceNulleableID<Factura, Impuesto>(fOrig, x => x.ImpuestoIVA);
            if (cloneWithNavigations) f.ImpuestoIVA = fOrig.ImpuestoIVA;
            f.IngresoManual = fOrig.IngresoManual;
            // Each line is rebuilt field by field into a new FacturaLinea, with its keys derived
            // through IDsHelper.
            foreach (FacturaLinea fila in fOrig.Lineas)
            {
                FacturaLinea l = new FacturaLinea();
                l.Cantidad = fila.Cantidad;
                l.Comentario = fila.Comentario;
                l.Dato1 = fila.Dato1;
                l.Dato2 = fila.Dato2;
                l.Dato3 = fila.Dato3;
                l.Dato4 = fila.Dato4;
                l.Dato5 = fila.Dato5;
                l.Dato6 = fila.Dato6;
                l.Descuento = fila.Descuento;
                l.DescuentoPromoReglas = fila.DescuentoPromoReglas;
                l.EsSaldo = fila.EsSaldo;
                l.IDFacturaOrigenVenta = fila.IDFacturaOrigenVenta;
                l.Impuesto = fila.Impuesto;
                l.IDImpuestoIVA = fila.IDImpuestoIVA;
                if (cloneWithNavigations) l.ImpuestoIVA = fila.ImpuestoIVA;
                l.Index = fila.Index;
                l.PrecioManual = fila.PrecioManual;
                l.PrecioOriginalTemp = fila.PrecioOriginalTemp;
                l.PrecioUnitario = fila.PrecioUnitario;
                l.IDSKUEmpresa = IDsHelper.ReferenceID<FacturaLinea, SKUEmpresa>(fila, x => x.SKUEmpresa);
                if (cloneWithNavigations) l.SKUEmpresa = fila.SKUEmpresa;
                l.TextoLinea = fila.TextoLinea;
                l.TextoLote = fila.TextoLote;
                l.TotalLinea = fila.TotalLinea;
                l.IDUnidadVenta = IDsHelper.ReferenceID<FacturaLinea, Unidad>(fila, x => x.UnidadVenta);
                if (cloneWithNavigations) l.UnidadVenta = fila.UnidadVenta;
                l.CostoSKU = fila.CostoSKU;
                l.PrecioUnitarioLista = fila.PrecioUnitarioLista;
                // The line's AutorizacionesPendientes list is shared with the source line, not
                // copied.
                l.AutorizacionesPendientes = fila.AutorizacionesPendientes;
                // Properties is copied into a new dictionary with the same keys and values, so
                // adding a key on one line does not affect the other.
                if (fila.Properties != null)
                    l.Properties = fila.Properties.ToDictionary(x => x.Key, x => x.Value);
                l.StockActual = fila.StockActual;
                // Each promotion of the line is copied through PromocionAplicada.Clone with the
                // same cloneWithNavigations flag.
                foreach (PromocionAplicada pa in fila.PromocionesAplicadas)
                {
                    PromocionAplicada pa2 = pa;
                    l.PromocionesAplicadas.Add(pa2.Clone(cloneWithNavigations));
                }
                l.ProductoPropiedades = fila.ProductoPropiedades;
                l.CodigoEscaneado = fila.CodigoEscaneado;
                // Adding through f.Lineas runs FixupLineas, which points the line at the copy and
                // subscribes its cascade-delete handler.
                f.Lineas.Add(l);
            }
            f.IDListaPrecio = IDsHelper.ReferenceNulleableID<Factura, ListaPrecio>(fOrig, x => x.ListaPrecio);
            if (cloneWithNavigations) f.ListaPrecio = fOrig.ListaPrecio;
            // Payments are copied with FacturaMedioPago.Clone, and adding them through MediosPago
            // sets their Factura to the copy.
            foreach (FacturaMedioPago fmp in fOrig.MediosPago)
            {
                f.MediosPago.Add(fmp.Clone(cloneWithNavigations));
            }
            f.Mensaje = fOrig.Mensaje;
            f.IDMoneda = IDsHelper.ReferenceNulleableID<Factura, Moneda>(fOrig, x => x.Moneda);
            if (cloneWithNavigations) f.Moneda = fOrig.Moneda;
            f.Monto = fOrig.Monto;
            f.NumeroInterno = fOrig.NumeroInterno;
            f.NumRegImpositivo = fOrig.NumRegImpositivo;
            f.Observaciones = fOrig.Observaciones;
            f.OrdenCompraCliente = fOrig.OrdenCompraCliente;
            f.IDPOS = IDsHelper.ReferenceNulleableID<Factura, POS>(fOrig, x => x.POS);
            if (cloneWithNavigations) f.POS = fOrig.POS;
            f.Redondeo = fOrig.Redondeo;
            f.Recargo = fOrig.Recargo;
            f.SerieInterna = fOrig.SerieInterna;
            f.IDSucursal = IDsHelper.ReferenceID<Factura,Sucursal>(fOrig, x => x.Sucursal);
            f.ActiveForReplication = fOrig.ActiveForReplication;
            f.IDSucursalFactura = fOrig.IDSucursalFactura;
            if (cloneWithNavigations) f.Sucursal = fOrig.Sucursal;
            f.Suspendida = fOrig.Suspendida;
            // Payment terms are rebuilt field by field, keeping the source's audit names and
            // dates.
            foreach (FacturaTerminoPago fmp in fOrig.TerminosPago)
            {
                FacturaTerminoPago copiaFmp = new FacturaTerminoPago();
                copiaFmp.Descripcion = fmp.Descripcion;
                copiaFmp.Dato1 = fmp.Dato1;
                copiaFmp.Dato2 = fmp.Dato2;
                copiaFmp.Dato3 = fmp.Dato3;
                copiaFmp.Dato4 = fmp.Dato4;
                copiaFmp.Dato5 = fmp.Dato5;
                copiaFmp.Dato6 = fmp.Dato6;
                copiaFmp.FechaCreacion = fmp.FechaCreacion;
                copiaFmp.FechaModificacion = fmp.FechaModificacion;
                copiaFmp.IDMoneda = IDsHelper.ReferenceID<FacturaTerminoPago, Moneda>(fmp, x => x.Moneda);
                if (cloneWithNavigations) copiaFmp.Moneda = fmp.Moneda;
                copiaFmp.Monto = fmp.Monto;
                copiaFmp.IDTerminoPago = IDsHelper.ReferenceID<FacturaTerminoPago, TerminoPago>(fmp, x => x.TerminoPago);
                if (cloneWithNavigations) copiaFmp.TerminoPago = fmp.TerminoPago;
                copiaFmp.UsrCreacion = fmp.UsrCreacion;
                copiaFmp.UsrModificacion = fmp.UsrModificacion;
                copiaFmp.ValorCotizacion = fmp.ValorCotizacion;

                f.TerminosPago.Add(copiaFmp);
            }
            f.TeimpoOperativo = fOrig.TeimpoOperativo;
            f.IDTipoDocumento = IDsHelper.ReferenceID<Factura, TipoDocumento>(fOrig, x => x.TipoDocumento);
            if (cloneWithNavigations) f.TipoDocumento = fOrig.TipoDocumento;
            // Copied through TipoFactura, which writes tTipo by way of the internal setter.
            f.TipoFactura = fOrig.TipoFactura;
            f.TotalDescuentos = fOrig.TotalDescuentos;
            f.TotalImpuestos = fOrig.TotalImpuestos;
            f.TotalFinalIVAIncl = fOrig.TotalFinalIVAIncl;
            f.TotalNeto = fOrig.TotalNeto;
            // A sold voucher that is not yet saved is cloned with its own Clone. A saved one is
            // referenced by key and, with navigations, by the same object.
            if (fOrig.ValeVendido != null)
            {
                if (fOrig.ValeVendido.IsNewEntity())
                {
                    Vale v = fOrig.ValeVendido.Clone(cloneWithNavigations);
                    f.ValeVendido = v;
                }
                else
                {
                    f.IDValeVendido = IDsHelper.ReferenceNulleableID<Factura, Vale>(fOrig, x => x.ValeVendido);
                    if (cloneWithNavigations) f.ValeVendido = fOrig.ValeVendido;
                }
            }
            f.IDVendedor = IDsHelper.ReferenceID<Factura, Usuario>(fOrig, x => x.Vendedor);
            if (cloneWithNavigations) f.Vendedor = fOrig.Vendedor;
            f.ValorCotizacion = fOrig.ValorCotizacion;
            f.CotizacionUSD = fOrig.CotizacionUSD;
            // The invoice-level AutorizacionesPendientes list is shared with the source, not
            // copied.
            f.AutorizacionesPendientes = fOrig.AutorizacionesPendientes;
            // Invoice-level promotions are copied through their Clone and attached to the copy by
            // FixupPromocionesAplicadas.
            foreach (PromocionAplicada pa in fOrig.PromocionesAplicadas)
            {
                PromocionAplicada pa2 = pa;
                f.PromocionesAplicadas.Add(pa2.Clone(cloneWithNavigations));
            }
            return f;
        }
        #region IFactura Implementation
        /// <summary>
        /// Reference exposed to the interfaces is the entity ID.
        /// </summary>
        public long Referencia { get { return this.ID; } }

        /// <summary>
        /// Payments other than vouchers, cast to IFacturaMedioPago in a new list.
        /// </summary>
        public List<IFacturaMedioPago> IFacturaMediosPagoSinVales
        {
            get
            {
                return MediosPago.Where(x => x.TipoMPago != TipoMPago.Vale).Cast<IFacturaMedioPago>().ToList();
            }
        }

        /// <summary>
        /// All payment terms, cast to IFacturaTerminoPago in a new list.
        /// </summary>
        public List<IFacturaTerminoPago> IFacturaTerminosPagos
        {
            get
            {
                return TerminosPago.Cast<IFacturaTerminoPago>().ToList();
            }
        }

        #endregion
        /// <summary>
        /// Invoice number for IInvoice, taken from SerieYNroInterno.
        /// </summary>
        public string InvoiceNumber
        {
            get { return this.SerieYNroInterno; }
        }

        /// <summary>
        /// Branch code, or null when no branch is loaded.
        /// </summary>
        public string BranchID
        {
            get { return this.Sucursal == null ? null : this.Sucursal.Codigo; }
        }

        /// <summary>
        /// Employee name and surname when the seller has an Empleado, the user name when it does
        /// not, and null when there is no seller.
        /// </summary>
        public string SellerID
        {
            get { return (this.Vendedor != null ? (this.Vendedor.Empleado != null ? this.Vendedor.Empleado.NombreApellido : this.Vendedor.NombreUsuario) : null) ; }
        }

        /// <summary>
        /// Lines cast to IInvoiceArticle; Cast throws InvalidCastException for any element that
        /// does not implement it.
        /// </summary>
        public List<IInvoiceArticle> Articles
        {
            get { return this.Lineas.Cast<IInvoiceArticle>().ToList(); }
        }

        /// <summary>
        /// Customer full name, or null when there is no customer.
        /// </summary>
        public string Client
        {
            get { return this.Cliente == null ? null : this.Cliente.FullNombre; }
        }

        /// <summary>
        /// Document date reported to IInvoice.
        /// </summary>
        public DateTime Date
        {
            get { return FechaDocumento; }
        }

        /// <summary>
        /// Total reported to IInvoice, the tax-inclusive final total.
        /// </summary>
        public decimal Total
        {
            get { return TotalFinalIVAIncl; }
        }

        /// <summary>
        /// Name of the retail customer's identity document type; null for other customers or when
        /// the type is not loaded.
        /// </summary>
        public string ClienteTipoDocIdentidad
        {
            get
            {
                if (this.ClienteRetail != null && this.ClienteRetail.TipoDocIdentidad != null)
                    return this.ClienteRetail.TipoDocIdentidad.Nombre;
                return null;
            }
        }
        /// <summary>
        /// Holds external properties keyed by name. It is not a DataMember, so it is not
        /// serialized, and it starts null until AddPropiedadExterna creates it.
        /// </summary>
        public Dictionary<string, object> Properties { get; set; }

        /// <summary>
        /// Null when no dictionary exists. Cast throws if a value that is not a
        /// PropiedadExternaFactura was put into Properties directly.
        /// </summary>
        public List<PropiedadExternaFactura> PropiedadesFactura
        {
            get { return Properties == null ? null : Properties.Values.Cast<PropiedadExternaFactura>().ToList(); }
        }

        /// <summary>
        /// Creates the dictionary on first use. Adding a second property with the same Key throws a
        /// BusinessException instead of replacing the first.
        /// </summary>
        public void AddPropiedadExterna(PropiedadExternaFactura prop)
        {
            if (Properties == null)
                Properties = new Dictionary<string, object>(10);

            string key = prop.Key;
            if (!Properties.ContainsKey(key))
                Properties.Add(key, prop);
            else
                throw new BusinessException("Propiedad " + key + " ya agregada", ExceptionType.Specified);
        }

        /// <summary>
        /// Returns silently when no property was ever added, but throws a BusinessException when
        /// the dictionary exists and lacks the key.
        /// </summary>
        public void RemovePropiedadExterna(string key)
        {
            if (Properties == null)
                return;

            if (Properties.ContainsKey(key))
                Properties.Remove(key);
            else
                throw new BusinessException("Propiedad " + key + " no encontrada", ExceptionType.Specified);
        }

        /// <summary>
        /// Looks up the key nombreSistema + "." + nombrePropiedad, so ("Sys", "Prop") finds only a
        /// property whose Key is "Sys.Prop". It returns null when nothing matches.
        /// </summary>
        public PropiedadExternaFactura ValorPropiedadExterna(string nombreSistema, string nombrePropiedad)
        {
            if (Properties == null)
                return null;

            string key = nombreSistema + "." + nombrePropiedad;
            if (Properties.ContainsKey(key))
                return Properties[key] as PropiedadExternaFactura;
            return null;
        }


        /// <summary>
        /// Card payments in a new list, the same selection as GetMediosPagoTarjeta.
        /// </summary>
        public List<FacturaMedioPago> MediosPagoTarjeta
        {
            get { return MediosPago.Where(x => x.TipoMPago == TipoMPago.Tarjeta).ToList(); }
        }

        /// <summary>
        /// Payments other than vouchers, used by the payment-sum check in Validate.
        /// </summary>
        public List<FacturaMedioPago> MediosPagoSinVale
        {
            get { return this.MediosPago.Where(x => x.TipoMPago != TipoMPago.Vale).ToList(); }
        }

        /// <summary>
        /// Sums a rule-engine expression over the real lines that meet a condition, using a fresh
        /// container per line. The line is set under both "Line" and "Linea", so expressions
        /// written with either name resolve.
        /// </summary>
        public decimal SumaLineas(NodoArbol propiedadASumar, NodoArbol condicionLineas)
        {
            decimal total = 0;
            foreach (IFacturaLinea l in this.LineasReales)
            {
                ContenedorObjetos cont = ProcesadorReglas.getInstance().CreateContenedorObjetos(this);
                cont.setProperty("Line",l);
                cont.setProperty("Linea", l);
                NodoArbolExcecutor condicionExec = new NodoArbolExcecutor(condicionLineas, cont);
                if (condicionExec.Excecute())
                {
                    NodoArbolExcecutor totalLinea = new NodoArbolExcecutor(propiedadASumar, cont);
                    // The node value is turned into text and parsed with decimal.Parse under the
                    // current culture. A non-numeric text throws FormatException, and a null value
                    // makes ToString throw.
                    decimal valorNominal = decimal.Parse(totalLinea.GetValorNodoNoPrincipal().ToString());
                    total += valorNominal;
                }
            }

            return total;
        }

        /// <summary>
        /// Same line loop as SumaLineas, but it returns true at the first line whose condition
        /// holds, and false when none do or there are no real lines.
        /// </summary>
        public bool ExisteArticulo(NodoArbol condicionLineas)
        {
            foreach (IFacturaLinea l in this.LineasReales)
            {
                ContenedorObjetos cont = ProcesadorReglas.getInstance().CreateContenedorObjetos(this);
                cont.setProperty("Line", l);
                cont.setProperty("Linea", l);
                NodoArbolExcecutor condicionExec = new NodoArbolExcecutor(condicionLineas, cont);
                if (condicionExec.Excecute())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matching promotions are collected into a list first, because removing from
        /// PromocionesAplicadas while enumerating it would throw. Each Remove runs
        /// FixupPromocionesAplicadas, which clears the back-reference, records the removal and
        /// unsubscribes the cascade-delete handler.
        /// </summary>
        public void RemoveAllPromociones(TipoPromocionComision tipoPromocionComision)
        {
            List<PromocionAplicada> lstPromAplicadas = PromocionesAplicadas.Where(x => x.GetTipoPromocionComision() == tipoPromocionComision).ToList();
            foreach (PromocionAplicada p in lstPromAplicadas)
                PromocionesAplicadas.Remove(p);
            lstPromAplicadas = null;

        }

        /// <summary>
        /// Total with the sign of the document: a return document turns 150 into -150, any other
        /// type keeps 150.
        /// </summary>
        public decimal TotalFinalIVAIncConSigno
        {
            get
            {
                return (this.TotalFinalIVAIncl ) * (this.TipoDocumentoEsDevolucion ? -1 : 1);
            }
        }

        /// <summary>
        /// Builds a payment description by precedence. If every payment is cash, the cash label is
        /// used, even for a single payment. A single card payment shows its card name and
        /// instalments, a credit note its description, and any other single payment its converted
        /// type label. Several payments give the vale label or one of two combined texts.
        /// </summary>
        public string MediosPagoString
        {
            get
            {
                if (MediosPago.Any())
                {
                    if (MediosPago.All(x => x.TipoMPago == TipoMPago.Efectivo))
                        return new TipoMPagoLabelConverter().Convert(TipoMPago.Efectivo, null, null, null).ToString();

                    if (MediosPago.Count == 1)
                    {
                        FacturaMedioPago fmp = MediosPago.First();
                        if (fmp.TipoMPago == TipoMPago.Tarjeta)
                            return fmp.TarjetaCreditoNombre + " " + fmp.TarjetaCreditoCuotas;
                        else if (fmp.TipoMPago == TipoMPago.Nota_de_Credito)
                            return fmp.TipoMedioPagoDesc;
                        else
                            return new TipoMPagoLabelConverter().Convert(fmp.TipoMedioPago, null, null, null).ToString();
                    }
                    else
                    {
                        // Payments of 0.5 or less are ignored in this test. If none exceeds 0.5,
                        // for example 0.3 cash and 0.2 card, All over the empty set is true and
                        // the vale label is returned.
                        if (MediosPago.Where(x => x.Monto > 0.5M).All(x => x.TipoMPago == TipoMPago.Vale))
                            return new TipoMPagoLabelConverter().Convert(TipoMPago.Vale, null, null, null).ToString();
                        // Otherwise, any vale among the payments selects the combined-with-vale
                        // text instead of the plain combined text.
                        if (MediosPago.Select(x => x.TipoMPago).Distinct().Any(x => x == TipoMPago.Vale))
                            return MileLio.Commons.Properties.EntitiesFields.Factura_MedioPagoCombinadoVale;
                        return MileLio.Commons.Properties.EntitiesFields.Factura_MedioPagoCombinado;
                    }
                }
                else if (TerminosPago.Any())
                    return TerminosPago.Select(x => x.TerminoPago.Nombre).Flatten(", ");
                else
                    return "";
            }
        }

        /// <summary>
        /// Start time of the invoice, not a DataMember; Clone copies it.
        /// </summary>
        public DateTime? ComienzoFactura { get; set; }

        /// <summary>
        /// Sum of the amounts of the vale payments.
        /// </summary>
        public decimal TotalPagoVales
        {
            get { return MediosPago.Where(x => x.TipoMPago == TipoMPago.Vale).SumIfAny(x => x.Monto); }
        }
        #endregion
        #endregion
    }
}
