/*
 * Defines Remito, a serializable document entity that keeps its scalar keys, its reference
 * properties and its child collections in step with each other while recording edits in a
 * ChangeTracker. Each scalar setter records the old value before assigning it and then raises a
 * property change. Each ID setter tied to a reference also drops a loaded reference whose own ID
 * no longer matches. Reference setters call a Fixup method that moves this remito between the
 * related entities' inverse collections, copies the related ID back into the key, and records or
 * discards the original reference. Collection handlers point added children at this remito and
 * detach removed ones. Validate checks deposits and dates, and CopyTo merges this remito and its
 * lines into another instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Entities
{
    /// <summary>
    /// The KnownType list tells the DataContractSerializer which related types may appear in a
    /// serialized graph. IsReference = true on the DataContract keeps object identity, so the
    /// two-way links built by the Fixup methods serialize as shared references instead of recursing
    /// forever. For example, Cliente.Remitos holds this remito while this remito's Cliente points
    /// back.
    /// </summary>
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(RemitoLinea))]
    [KnownType(typeof(Transporte))]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Carton))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(OrdenInsumoConsumido))]
    [KnownType(typeof(PackingListLinea))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(Proveedor))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReservaMercaderia))]
    [KnownType(typeof(Direccion))]
    public class Remito : Documento, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// tEstado stores the state as a raw int. The EstadoRemito property further down is the
        /// typed view and the public way to write it, because this setter is internal to the
        /// assembly.
        /// </summary>
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            internal set
            {
                // The equality guard means that assigning the value already held records nothing
                // and raises no PropertyChanged. Every scalar property below follows the same
                // order: compare, record the original value, assign, then notify.
                if (_tEstado != value)
                {
                    // The original value is recorded before the field is overwritten, so the
                    // tracker receives the value as it was before the edit. Swapping this line
                    // with the assignment would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        /// <summary>
        /// Within this class the field is written only through the setter, so no state change can
        /// bypass recording or notification.
        /// </summary>
        private int _tEstado;
    
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // String != compares content, not references. Assigning an equal string held by a
                // different instance therefore counts as no change.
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
        public Nullable<decimal> ImporteAgencia
        {
            get { return _importeAgencia; }
            set
            {
                // The lifted != on nullable decimals treats null and 0 as different. Going from
                // null to 0 is therefore recorded as a change, while going from 0 to 0.00 is not,
                // because decimal equality ignores scale.
                if (_importeAgencia != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteAgencia", _importeAgencia);
                    _importeAgencia = value;
                    OnPropertyChanged("ImporteAgencia");
                }
            }
        }
        private Nullable<decimal> _importeAgencia;
    
        [DataMember]
        public Nullable<decimal> ImporteFlete
        {
            get { return _importeFlete; }
            set
            {
                if (_importeFlete != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteFlete", _importeFlete);
                    _importeFlete = value;
                    OnPropertyChanged("ImporteFlete");
                }
            }
        }
        private Nullable<decimal> _importeFlete;
    
        [DataMember]
        public Nullable<long> IDTransporte
        {
            get { return _iDTransporte; }
            set
            {
                if (_iDTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTransporte", _iDTransporte);
                    // The IsDeserializing guard leaves Transporte untouched while the object is
                    // being read. This means the key and the reference member can be restored in
                    // either order without the key clearing the reference.
                    if (!IsDeserializing)
                    {
                        // Worked trace: Transporte has IDTransporte 7 and the setter receives 9.
                        // Setting Transporte to null runs FixupTransporte, which removes this
                        // remito from the old Transporte.Remitos and reenters this setter with
                        // null, so the key briefly becomes null. Control then returns here and
                        // stores 9. The result is key 9 with no loaded reference.
                        if (Transporte != null && Transporte.IDTransporte != value)
                        {
                            Transporte = null;
                        }
                    }
                    // When FixupTransporte writes IDTransporte = Transporte.IDTransporte, the
                    // check above finds equal IDs and keeps the reference. This is how the fixup
                    // and this setter avoid undoing each other.
                    _iDTransporte = value;
                    OnPropertyChanged("IDTransporte");
                }
            }
        }
        private Nullable<long> _iDTransporte;
    
        [DataMember]
        public Nullable<long> IDPedido
        {
            get { return _iDPedido; }
            set
            {
                if (_iDPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedido", _iDPedido);
                    if (!IsDeserializing)
                    {
                        // A Pedido is matched by its IDDocumento, not by a property named
                        // IDPedido. The same applies to Factura further down.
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
        /// IDDepositoOrigen is a non-nullable long, so a remito always carries some origin key,
        /// with 0 as the unset default. Validate rejects 0 when no DepositoOrigen object is
        /// attached either.
        /// </summary>
        [DataMember]
        public long IDDepositoOrigen
        {
            get { return _iDDepositoOrigen; }
            set
            {
                if (_iDDepositoOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoOrigen", _iDDepositoOrigen);
                    if (!IsDeserializing)
                    {
                        // The comparison here is a plain long comparison. Any value different from
                        // the loaded deposit's IDDeposito detaches that deposit before the new key
                        // is stored.
                        if (DepositoOrigen != null && DepositoOrigen.IDDeposito != value)
                        {
                            DepositoOrigen = null;
                        }
                    }
                    _iDDepositoOrigen = value;
                    OnPropertyChanged("IDDepositoOrigen");
                }
            }
        }
        private long _iDDepositoOrigen;
    
        [DataMember]
        public Nullable<long> IDDepositoDestino
        {
            get { return _iDDepositoDestino; }
            set
            {
                if (_iDDepositoDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoDestino", _iDDepositoDestino);
                    if (!IsDeserializing)
                    {
                        // Because the key is nullable, assigning null while a DepositoDestino is
                        // loaded also detaches it. That deposit's IDDeposito never equals null in
                        // the lifted comparison.
                        if (DepositoDestino != null && DepositoDestino.IDDeposito != value)
                        {
                            DepositoDestino = null;
                        }
                    }
                    _iDDepositoDestino = value;
                    OnPropertyChanged("IDDepositoDestino");
                }
            }
        }
        private Nullable<long> _iDDepositoDestino;
    
        [DataMember]
        public Nullable<long> IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        // The same detach rule applies to Cliente, compared by Cliente.IDCliente.
                        // Assigning the ID of a different client unlinks the loaded client and
                        // removes this remito from its Remitos collection.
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
    
        [DataMember]
        public Nullable<long> IDUsuarioConfirmacion
        {
            get { return _iDUsuarioConfirmacion; }
            set
            {
                if (_iDUsuarioConfirmacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioConfirmacion", _iDUsuarioConfirmacion);
                    if (!IsDeserializing)
                    {
                        // UsuarioConfirmacion, UsuarioSalida and UsuarioRecepcion all hold Usuario
                        // instances. Each key is checked only against its own reference, so the
                        // three roles stay independent.
                        if (UsuarioConfirmacion != null && UsuarioConfirmacion.IDUsuario != value)
                        {
                            UsuarioConfirmacion = null;
                        }
                    }
                    _iDUsuarioConfirmacion = value;
                    OnPropertyChanged("IDUsuarioConfirmacion");
                }
            }
        }
        private Nullable<long> _iDUsuarioConfirmacion;
    
        [DataMember]
        public Nullable<long> IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        // Assigning a different IDProveedor detaches a loaded Proveedor whose
                        // IDProveedor differs, following the same pattern as the other keys.
                        if (Proveedor != null && Proveedor.IDProveedor != value)
                        {
                            Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private Nullable<long> _iDProveedor;
    
        [DataMember]
        public bool HuboDiferenciasSKU
        {
            // HuboDiferenciasSKU and HuboDiferenciasUF are plain flags. Nothing in this class sets
            // or reads them except CopyTo, which copies both.
            get { return _huboDiferenciasSKU; }
            set
            {
                if (_huboDiferenciasSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("HuboDiferenciasSKU", _huboDiferenciasSKU);
                    _huboDiferenciasSKU = value;
                    OnPropertyChanged("HuboDiferenciasSKU");
                }
            }
        }
        private bool _huboDiferenciasSKU;
    
        [DataMember]
        public bool HuboDiferenciasUF
        {
            get { return _huboDiferenciasUF; }
            set
            {
                if (_huboDiferenciasUF != value)
                {
                    ChangeTracker.RecordOriginalValue("HuboDiferenciasUF", _huboDiferenciasUF);
                    _huboDiferenciasUF = value;
                    OnPropertyChanged("HuboDiferenciasUF");
                }
            }
        }
        private bool _huboDiferenciasUF;
    
        [DataMember]
        public Nullable<long> IDUsuarioSalida
        {
            get { return _iDUsuarioSalida; }
            set
            {
                if (_iDUsuarioSalida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioSalida", _iDUsuarioSalida);
                    if (!IsDeserializing)
                    {
                        if (UsuarioSalida != null && UsuarioSalida.IDUsuario != value)
                        {
                            UsuarioSalida = null;
                        }
                    }
                    _iDUsuarioSalida = value;
                    OnPropertyChanged("IDUsuarioSalida");
                }
            }
        }
        private Nullable<long> _iDUsuarioSalida;
    
        [DataMember]
        public Nullable<decimal> CostosAdicionales
        {
            get { return _costosAdicionales; }
            set
            {
                // CostosAdicionales and DescCostosAdicionales are stored independently. No rule
                // here ties a description to a non-null amount.
                if (_costosAdicionales != value)
                {
                    ChangeTracker.RecordOriginalValue("CostosAdicionales", _costosAdicionales);
                    _costosAdicionales = value;
                    OnPropertyChanged("CostosAdicionales");
                }
            }
        }
        private Nullable<decimal> _costosAdicionales;
    
        [DataMember]
        public string DescCostosAdicionales
        {
            get { return _descCostosAdicionales; }
            set
            {
                if (_descCostosAdicionales != value)
                {
                    ChangeTracker.RecordOriginalValue("DescCostosAdicionales", _descCostosAdicionales);
                    _descCostosAdicionales = value;
                    OnPropertyChanged("DescCostosAdicionales");
                }
            }
        }
        private string _descCostosAdicionales;
    
        [DataMember]
        public bool RequiereSeguro
        {
            get { return _requiereSeguro; }
            set
            {
                if (_requiereSeguro != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereSeguro", _requiereSeguro);
                    _requiereSeguro = value;
                    OnPropertyChanged("RequiereSeguro");
                }
            }
        }
        private bool _requiereSeguro;
    
        [DataMember]
        public bool Revisadoauditoria
        {
            get { return _revisadoauditoria; }
            set
            {
                if (_revisadoauditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("Revisadoauditoria", _revisadoauditoria);
                    _revisadoauditoria = value;
                    OnPropertyChanged("Revisadoauditoria");
                }
            }
        }
        private bool _revisadoauditoria;
    
        /// <summary>
        /// No range or uniqueness is enforced on OrdenEntregaTransporte in this class. Any int, or
        /// null, is accepted and tracked.
        /// </summary>
        [DataMember]
        public Nullable<int> OrdenEntregaTransporte
        {
            get { return _ordenEntregaTransporte; }
            set
            {
                if (_ordenEntregaTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("OrdenEntregaTransporte", _ordenEntregaTransporte);
                    _ordenEntregaTransporte = value;
                    OnPropertyChanged("OrdenEntregaTransporte");
                }
            }
        }
        private Nullable<int> _ordenEntregaTransporte;
    
        [DataMember]
        public Nullable<long> IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    if (!IsDeserializing)
                    {
                        // Factura is compared by IDDocumento. Assigning a key that differs from
                        // the loaded invoice's IDDocumento unlinks that invoice.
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
        private Nullable<long> _iDFactura;
    
        [DataMember]
        public Nullable<System.DateTime> FechaEnviar
        {
            get { return _fechaEnviar; }
            set
            {
                // Lifted DateTime != compares ticks only and ignores DateTimeKind. A value with
                // the same ticks but a different Kind is therefore treated as unchanged and not
                // recorded.
                if (_fechaEnviar != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEnviar", _fechaEnviar);
                    _fechaEnviar = value;
                    OnPropertyChanged("FechaEnviar");
                }
            }
        }
        private Nullable<System.DateTime> _fechaEnviar;
    
        [DataMember]
        public Nullable<System.DateTime> FechaConfirmado
        {
            get { return _fechaConfirmado; }
            set
            {
                if (_fechaConfirmado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaConfirmado", _fechaConfirmado);
                    _fechaConfirmado = value;
                    OnPropertyChanged("FechaConfirmado");
                }
            }
        }
        private Nullable<System.DateTime> _fechaConfirmado;
    
        /// <summary>
        /// MailNotificaciones is stored as given. No format check happens in this setter or in
        /// Validate.
        /// </summary>
        [DataMember]
        public string MailNotificaciones
        {
            get { return _mailNotificaciones; }
            set
            {
                if (_mailNotificaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("MailNotificaciones", _mailNotificaciones);
                    _mailNotificaciones = value;
                    OnPropertyChanged("MailNotificaciones");
                }
            }
        }
        private string _mailNotificaciones;
    
        /// <summary>
        /// Validate rejects a FechaEstimadaArribo earlier than FechaDocumento. The setter itself
        /// accepts any value, so the rule applies only when Validate is called.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaEstimadaArribo
        {
            get { return _fechaEstimadaArribo; }
            set
            {
                if (_fechaEstimadaArribo != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEstimadaArribo", _fechaEstimadaArribo);
                    _fechaEstimadaArribo = value;
                    OnPropertyChanged("FechaEstimadaArribo");
                }
            }
        }
        private Nullable<System.DateTime> _fechaEstimadaArribo;
    
        /// <summary>
        /// CreadoEnDestino is tri-state. CreadoEnOrigen further down inverts it and keeps null as
        /// null.
        /// </summary>
        [DataMember]
        public Nullable<bool> CreadoEnDestino
        {
            get { return _creadoEnDestino; }
            set
            {
                if (_creadoEnDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("CreadoEnDestino", _creadoEnDestino);
                    _creadoEnDestino = value;
                    OnPropertyChanged("CreadoEnDestino");
                }
            }
        }
        private Nullable<bool> _creadoEnDestino;
    
        /// <summary>
        /// CopyTo writes this key on the target remito. For a new DireccionDestino it assigns a
        /// cloned reference instead, whose fixup then sets the key.
        /// </summary>
        [DataMember]
        public Nullable<long> IDDireccionDestino
        {
            get { return _iDDireccionDestino; }
            set
            {
                if (_iDDireccionDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionDestino", _iDDireccionDestino);
                    if (!IsDeserializing)
                    {
                        if (DireccionDestino != null && DireccionDestino.IDDireccion != value)
                        {
                            DireccionDestino = null;
                        }
                    }
                    _iDDireccionDestino = value;
                    OnPropertyChanged("IDDireccionDestino");
                }
            }
        }
        private Nullable<long> _iDDireccionDestino;
    
        [DataMember]
        public Nullable<long> IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        // An ArqueoCaja is matched by IDArqueoCaja. A mismatch detaches the loaded
                        // ArqueoApertura before the new key is stored.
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
        private Nullable<long> _iDArqueoApertura;
    
        /// <summary>
        /// Validate rejects a FechaRecibido earlier than FechaDocumento, the same rule it applies
        /// to FechaEstimadaArribo.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> FechaRecibido
        {
            get { return _fechaRecibido; }
            set
            {
                if (_fechaRecibido != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaRecibido", _fechaRecibido);
                    _fechaRecibido = value;
                    OnPropertyChanged("FechaRecibido");
                }
            }
        }
        private Nullable<System.DateTime> _fechaRecibido;
    
        [DataMember]
        public Nullable<System.DateTime> FechaEntregado
        {
            get { return _fechaEntregado; }
            set
            {
                if (_fechaEntregado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEntregado", _fechaEntregado);
                    _fechaEntregado = value;
                    OnPropertyChanged("FechaEntregado");
                }
            }
        }
        private Nullable<System.DateTime> _fechaEntregado;
    
        [DataMember]
        public Nullable<long> IDUsuarioRecepcion
        {
            get { return _iDUsuarioRecepcion; }
            set
            {
                if (_iDUsuarioRecepcion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioRecepcion", _iDUsuarioRecepcion);
                    if (!IsDeserializing)
                    {
                        // A loaded UsuarioRecepcion whose IDUsuario differs from the new key is
                        // dropped, and the fixup removes this remito from that user's
                        // RemitosRecepcionados.
                        if (UsuarioRecepcion != null && UsuarioRecepcion.IDUsuario != value)
                        {
                            UsuarioRecepcion = null;
                        }
                    }
                    _iDUsuarioRecepcion = value;
                    OnPropertyChanged("IDUsuarioRecepcion");
                }
            }
        }
        private Nullable<long> _iDUsuarioRecepcion;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<Carton> Cartons
        {
            // The collection is created lazily on first read. FixupCartons is attached at
            // creation, so children added to the lazily created collection are still wired back to
            // this remito.
            get
            {
                if (_cartons == null)
                {
                    _cartons = new TrackableCollection<Carton>();
                    _cartons.CollectionChanged += FixupCartons;
                }
                return _cartons;
            }
            set
            {
                if (!ReferenceEquals(_cartons, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. Otherwise the tracker's recorded additions and
                    // removals would refer to a collection the entity no longer holds.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    // The handler is detached from the old collection before the swap. Without
                    // this, later edits to the discarded collection would keep rewriting
                    // children's Remito to point here.
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged -= FixupCartons;
                    }
                    _cartons = value;
                    if (_cartons != null)
                    {
                        _cartons.CollectionChanged += FixupCartons;
                    }
                    // With ManualPropertySet on, the swap raises no navigation change. The handler
                    // is still moved to the new collection.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cartons");
                }
            }
        }
        private TrackableCollection<Carton> _cartons;
    
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // ReferenceEquals is used instead of Equals, so assigning a different instance
                // that represents the same client still runs the fixup.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente; // do not load original property
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners of Cliente already
                        // see IDCliente and both sides' collections updated.
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;
    
        [DataMember]
        public Deposito DepositoDestino
        {
            get { return _depositoDestino; }
            set
            {
                if (!ReferenceEquals(_depositoDestino, value))
                {
                    // As with Cliente, the deposit fixup runs only when ManualPropertySet is off.
                    // With it on, only the field changes and no key or inverse collection is
                    // touched.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _depositoDestino; // do not load original property
                    _depositoDestino = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoDestino(previousValue);
                        OnNavigationPropertyChanged("DepositoDestino");
                    }
                }
            }
        }
        private Deposito _depositoDestino;
    
        [DataMember]
        public Deposito DepositoOrigen
        {
            get { return _depositoOrigen; }
            set
            {
                if (!ReferenceEquals(_depositoOrigen, value))
                {
                    // DepositoOrigen follows the same path. Its fixup never clears
                    // IDDepositoOrigen, because that key is not nullable.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _depositoOrigen; // do not load original property
                    _depositoOrigen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoOrigen(previousValue);
                        OnNavigationPropertyChanged("DepositoOrigen");
                    }
                }
            }
        }
        private Deposito _depositoOrigen;
    
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _factura; // do not load original property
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
    
        [DataMember]
        public TrackableCollection<OrdenInsumoConsumido> InsumosConsumidosOrden
        {
            get
            {
                // InsumosConsumidosOrden is created lazily with its handler attached, the same way
                // as Cartons.
                if (_insumosConsumidosOrden == null)
                {
                    _insumosConsumidosOrden = new TrackableCollection<OrdenInsumoConsumido>();
                    _insumosConsumidosOrden.CollectionChanged += FixupInsumosConsumidosOrden;
                }
                return _insumosConsumidosOrden;
            }
            set
            {
                if (!ReferenceEquals(_insumosConsumidosOrden, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_insumosConsumidosOrden != null)
                    {
                        _insumosConsumidosOrden.CollectionChanged -= FixupInsumosConsumidosOrden;
                    }
                    _insumosConsumidosOrden = value;
                    if (_insumosConsumidosOrden != null)
                    {
                        _insumosConsumidosOrden.CollectionChanged += FixupInsumosConsumidosOrden;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("InsumosConsumidosOrden");
                }
            }
        }
        private TrackableCollection<OrdenInsumoConsumido> _insumosConsumidosOrden;
    
        [DataMember]
        public TrackableCollection<PackingListLinea> PackingListLineas
        {
            get
            {
                // PackingListLineas follows the same lazy creation and handler wiring as the other
                // child collections.
                if (_packingListLineas == null)
                {
                    _packingListLineas = new TrackableCollection<PackingListLinea>();
                    _packingListLineas.CollectionChanged += FixupPackingListLineas;
                }
                return _packingListLineas;
            }
            set
            {
                if (!ReferenceEquals(_packingListLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_packingListLineas != null)
                    {
                        _packingListLineas.CollectionChanged -= FixupPackingListLineas;
                    }
                    _packingListLineas = value;
                    if (_packingListLineas != null)
                    {
                        _packingListLineas.CollectionChanged += FixupPackingListLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PackingListLineas");
                }
            }
        }
        private TrackableCollection<PackingListLinea> _packingListLineas;
    
        /// <summary>
        /// Assigning a Pedido runs FixupPedido, which adds this remito to Pedido.Remitos and sets
        /// IDPedido from the Pedido's IDDocumento.
        /// </summary>
        [DataMember]
        public Pedido Pedido
        {
            get { return _pedido; }
            set
            {
                if (!ReferenceEquals(_pedido, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pedido; // do not load original property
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
    
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor; // do not load original property
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        private Proveedor _proveedor;
    
        [DataMember]
        public TrackableCollection<RemitoLinea> Lineas
        {
            get
            {
                // Lazily creating Lineas attaches FixupLineas. That handler also subscribes each
                // added line to the tracker's ObjectStateChanging event.
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<RemitoLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged -= FixupLineas;
                        // Each line of the outgoing collection is unsubscribed from
                        // ObjectStateChanging, so state changes on this remito no longer reach
                        // lines it no longer holds.
                        _lineas.ForEach(x => ChangeTracker.ObjectStateChanging -= x.HandleCascadeDelete);
                    }
                    _lineas = value;
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged += FixupLineas;
                        // Lines already in the incoming collection are subscribed here, because
                        // FixupLineas only sees items added after the handler is attached.
                        _lineas.ForEach(x => ChangeTracker.ObjectStateChanging += x.HandleCascadeDelete);
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }
        private TrackableCollection<RemitoLinea> _lineas;
    
        [DataMember]
        public Transporte Transporte
        {
            get { return _transporte; }
            set
            {
                if (!ReferenceEquals(_transporte, value))
                {
                    // Transporte follows the same reference pattern. FixupTransporte moves this
                    // remito between Transporte.Remitos collections and syncs IDTransporte.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _transporte; // do not load original property
                    _transporte = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTransporte(previousValue);
                        OnNavigationPropertyChanged("Transporte");
                    }
                }
            }
        }
        private Transporte _transporte;
    
        [DataMember]
        public Usuario UsuarioConfirmacion
        {
            get { return _usuarioConfirmacion; }
            set
            {
                if (!ReferenceEquals(_usuarioConfirmacion, value))
                {
                    // UsuarioConfirmacion's fixup uses Usuario.RemitosConfirmacion. This is a
                    // different inverse collection from the ones used by UsuarioSalida and
                    // UsuarioRecepcion.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioConfirmacion; // do not load original property
                    _usuarioConfirmacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioConfirmacion(previousValue);
                        OnNavigationPropertyChanged("UsuarioConfirmacion");
                    }
                }
            }
        }
        private Usuario _usuarioConfirmacion;
    
        [DataMember]
        public Usuario UsuarioSalida
        {
            get { return _usuarioSalida; }
            set
            {
                if (!ReferenceEquals(_usuarioSalida, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioSalida; // do not load original property
                    _usuarioSalida = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioSalida(previousValue);
                        OnNavigationPropertyChanged("UsuarioSalida");
                    }
                }
            }
        }
        private Usuario _usuarioSalida;
    
        [DataMember]
        public TrackableCollection<ReservaMercaderia> ReservasMercaderia
        {
            get
            {
                // ReservasMercaderia is created lazily and wired to FixupReservasMercaderia, like
                // the other child collections.
                if (_reservasMercaderia == null)
                {
                    _reservasMercaderia = new TrackableCollection<ReservaMercaderia>();
                    _reservasMercaderia.CollectionChanged += FixupReservasMercaderia;
                }
                return _reservasMercaderia;
            }
            set
            {
                if (!ReferenceEquals(_reservasMercaderia, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.ManualPropertySet == false)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_reservasMercaderia != null)
                    {
                        _reservasMercaderia.CollectionChanged -= FixupReservasMercaderia;
                    }
                    _reservasMercaderia = value;
                    if (_reservasMercaderia != null)
                    {
                        _reservasMercaderia.CollectionChanged += FixupReservasMercaderia;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReservasMercaderia");
                }
            }
        }
        private TrackableCollection<ReservaMercaderia> _reservasMercaderia;
    
        [DataMember]
        public Direccion DireccionDestino
        {
            get { return _direccionDestino; }
            set
            {
                if (!ReferenceEquals(_direccionDestino, value))
                {
                    // Assigning DireccionDestino runs FixupDireccionDestino, which uses the
                    // Direccion's Remitoes collection as the inverse side.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _direccionDestino; // do not load original property
                    _direccionDestino = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDireccionDestino(previousValue);
                        OnNavigationPropertyChanged("DireccionDestino");
                    }
                }
            }
        }
        private Direccion _direccionDestino;
    
        [DataMember]
        public ArqueoCaja ArqueoApertura
        {
            get { return _arqueoApertura; }
            set
            {
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    // ArqueoApertura follows the same pattern. Its inverse collection is
                    // ArqueoCaja.RemitosApertura.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _arqueoApertura; // do not load original property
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
    
        [DataMember]
        public Usuario UsuarioRecepcion
        {
            get { return _usuarioRecepcion; }
            set
            {
                if (!ReferenceEquals(_usuarioRecepcion, value))
                {
                    // UsuarioRecepcion's inverse collection is Usuario.RemitosRecepcionados.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioRecepcion; // do not load original property
                    _usuarioRecepcion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioRecepcion(previousValue);
                        OnNavigationPropertyChanged("UsuarioRecepcion");
                    }
                }
            }
        }
        private Usuario _usuarioRecepcion;

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Runs the base clearing first, then empties every child collection and nulls every
        /// reference. The references are cleared through their setters, so each fixup removes this
        /// remito from the other side and clears the nullable keys. IDDepositoOrigen keeps its
        /// value.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            // Reading each collection property here creates it if it was still null, so Clear is
            // never called on a null reference.
            Cartons.Clear();
            Cliente = null;
            DepositoDestino = null;
            DepositoOrigen = null;
            Factura = null;
            InsumosConsumidosOrden.Clear();
            PackingListLineas.Clear();
            Pedido = null;
            Proveedor = null;
            Lineas.Clear();
            Transporte = null;
            UsuarioConfirmacion = null;
            UsuarioSalida = null;
            ReservasMercaderia.Clear();
            DireccionDestino = null;
            ArqueoApertura = null;
            UsuarioRecepcion = null;
        }
    
        /// <summary>
        /// Keeps both sides of the Cliente link consistent after the reference changes. The method
        /// removes this remito from the previous client's Remitos, adds it to the new one, copies
        /// the client's ID into IDCliente, and records the change. Every call in this class passes
        /// only previousValue, so skipKeys is false and a null Cliente clears IDCliente.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // While deserializing, neither collection nor key is touched. The serialized data
                // already carries both sides of the link.
                return;
            }
    
            // The Contains check prevents a removal call when the previous client no longer lists
            // this remito.
            if (previousValue != null && previousValue.Remitos.Contains(this))
            {
                previousValue.Remitos.Remove(this);
            }
    
            if (Cliente != null)
            {
                // The Contains check keeps this remito from appearing twice in Cliente.Remitos
                // when that side has already added it.
                if (!Cliente.Remitos.Contains(this))
                {
                    Cliente.Remitos.Add(this);
                }
                // Writing the key through the setter records it as a tracked change. Because
                // Cliente already has this ID, the setter keeps the reference instead of clearing
                // it.
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the current reference, the edit has been undone,
                // so the entry is dropped and the property no longer counts as changed. Example:
                // Cliente goes from A to B, recording A. Then it goes from B back to A, and the
                // stored A matches, so the entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                // A related entity that is not yet tracking is switched on, so edits made through
                // it are recorded too.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente, applied to Deposito.RemitosDepositoDestino and
        /// IDDepositoDestino. A null DepositoDestino clears the nullable key.
        /// </summary>
        private void FixupDepositoDestino(Deposito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosDepositoDestino.Contains(this))
            {
                previousValue.RemitosDepositoDestino.Remove(this);
            }
    
            if (DepositoDestino != null)
            {
                if (!DepositoDestino.RemitosDepositoDestino.Contains(this))
                {
                    DepositoDestino.RemitosDepositoDestino.Add(this);
                }
                IDDepositoDestino = DepositoDestino.IDDeposito;
            }
            else if (!skipKeys)
            {
                IDDepositoDestino = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoDestino")
                    && ChangeTracker.OriginalValues["DepositoDestino"] == DepositoDestino)
                {
                    ChangeTracker.OriginalValues.Remove("DepositoDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoDestino", previousValue);
                }
                if (DepositoDestino != null && !DepositoDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoDestino.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupDepositoOrigen has no skipKeys parameter and no else branch. Setting DepositoOrigen
        /// to null removes this remito from the old deposit's RemitosDepositoOrigen but leaves
        /// IDDepositoOrigen at its last value.
        /// </summary>
        private void FixupDepositoOrigen(Deposito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosDepositoOrigen.Contains(this))
            {
                previousValue.RemitosDepositoOrigen.Remove(this);
            }
    
            if (DepositoOrigen != null)
            {
                if (!DepositoOrigen.RemitosDepositoOrigen.Contains(this))
                {
                    DepositoOrigen.RemitosDepositoOrigen.Add(this);
                }
                // Example: assigning a Deposito with IDDeposito 4 sets IDDepositoOrigen to 4. The
                // key setter then finds matching IDs and keeps the reference.
                IDDepositoOrigen = DepositoOrigen.IDDeposito;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Tracking for DepositoOrigen follows the same record-or-discard rule as the other
                // references.
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoOrigen")
                    && ChangeTracker.OriginalValues["DepositoOrigen"] == DepositoOrigen)
                {
                    ChangeTracker.OriginalValues.Remove("DepositoOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoOrigen", previousValue);
                }
                if (DepositoOrigen != null && !DepositoOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoOrigen.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente, with Factura.Remitos as the inverse collection. IDFactura is
        /// taken from the invoice's IDDocumento.
        /// </summary>
        private void FixupFactura(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Remitos.Contains(this))
            {
                previousValue.Remitos.Remove(this);
            }
    
            if (Factura != null)
            {
                if (!Factura.Remitos.Contains(this))
                {
                    Factura.Remitos.Add(this);
                }
                IDFactura = Factura.IDDocumento;
            }
            else if (!skipKeys)
            {
                IDFactura = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura")
                    && ChangeTracker.OriginalValues["Factura"] == Factura)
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
        /// Same steps for Pedido. Pedido.Remitos is the inverse collection and IDPedido comes from
        /// the Pedido's IDDocumento.
        /// </summary>
        private void FixupPedido(Pedido previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Remitos.Contains(this))
            {
                previousValue.Remitos.Remove(this);
            }
    
            if (Pedido != null)
            {
                if (!Pedido.Remitos.Contains(this))
                {
                    Pedido.Remitos.Add(this);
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
        /// Same steps for Proveedor, syncing IDProveedor and Proveedor.Remitos.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Remitos.Contains(this))
            {
                previousValue.Remitos.Remove(this);
            }
    
            if (Proveedor != null)
            {
                if (!Proveedor.Remitos.Contains(this))
                {
                    Proveedor.Remitos.Add(this);
                }
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for Transporte. Its key comes from Transporte.IDTransporte.
        /// </summary>
        private void FixupTransporte(Transporte previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Remitos.Contains(this))
            {
                previousValue.Remitos.Remove(this);
            }
    
            if (Transporte != null)
            {
                if (!Transporte.Remitos.Contains(this))
                {
                    Transporte.Remitos.Add(this);
                }
                IDTransporte = Transporte.IDTransporte;
            }
            else if (!skipKeys)
            {
                IDTransporte = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Transporte")
                    && ChangeTracker.OriginalValues["Transporte"] == Transporte)
                {
                    ChangeTracker.OriginalValues.Remove("Transporte");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Transporte", previousValue);
                }
                if (Transporte != null && !Transporte.ChangeTracker.ChangeTrackingEnabled)
                {
                    Transporte.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for UsuarioConfirmacion through Usuario.RemitosConfirmacion. One Usuario can
        /// sit in this collection and in RemitosSalida or RemitosRecepcionados for the same remito.
        /// </summary>
        private void FixupUsuarioConfirmacion(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosConfirmacion.Contains(this))
            {
                previousValue.RemitosConfirmacion.Remove(this);
            }
    
            if (UsuarioConfirmacion != null)
            {
                if (!UsuarioConfirmacion.RemitosConfirmacion.Contains(this))
                {
                    UsuarioConfirmacion.RemitosConfirmacion.Add(this);
                }
                IDUsuarioConfirmacion = UsuarioConfirmacion.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioConfirmacion = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioConfirmacion")
                    && ChangeTracker.OriginalValues["UsuarioConfirmacion"] == UsuarioConfirmacion)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioConfirmacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioConfirmacion", previousValue);
                }
                if (UsuarioConfirmacion != null && !UsuarioConfirmacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioConfirmacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for UsuarioSalida through Usuario.RemitosSalida and IDUsuarioSalida.
        /// </summary>
        private void FixupUsuarioSalida(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosSalida.Contains(this))
            {
                previousValue.RemitosSalida.Remove(this);
            }
    
            if (UsuarioSalida != null)
            {
                if (!UsuarioSalida.RemitosSalida.Contains(this))
                {
                    UsuarioSalida.RemitosSalida.Add(this);
                }
                IDUsuarioSalida = UsuarioSalida.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioSalida = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioSalida")
                    && ChangeTracker.OriginalValues["UsuarioSalida"] == UsuarioSalida)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioSalida");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioSalida", previousValue);
                }
                if (UsuarioSalida != null && !UsuarioSalida.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioSalida.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for DireccionDestino. The inverse collection on Direccion is named Remitoes,
        /// and the key comes from IDDireccion.
        /// </summary>
        private void FixupDireccionDestino(Direccion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Remitoes.Contains(this))
            {
                previousValue.Remitoes.Remove(this);
            }
    
            if (DireccionDestino != null)
            {
                if (!DireccionDestino.Remitoes.Contains(this))
                {
                    DireccionDestino.Remitoes.Add(this);
                }
                IDDireccionDestino = DireccionDestino.IDDireccion;
            }
            else if (!skipKeys)
            {
                IDDireccionDestino = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionDestino")
                    && ChangeTracker.OriginalValues["DireccionDestino"] == DireccionDestino)
                {
                    ChangeTracker.OriginalValues.Remove("DireccionDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DireccionDestino", previousValue);
                }
                if (DireccionDestino != null && !DireccionDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    DireccionDestino.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for ArqueoApertura through ArqueoCaja.RemitosApertura. The key comes from
        /// IDArqueoCaja.
        /// </summary>
        private void FixupArqueoApertura(ArqueoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosApertura.Contains(this))
            {
                previousValue.RemitosApertura.Remove(this);
            }
    
            if (ArqueoApertura != null)
            {
                if (!ArqueoApertura.RemitosApertura.Contains(this))
                {
                    ArqueoApertura.RemitosApertura.Add(this);
                }
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }
            else if (!skipKeys)
            {
                IDArqueoApertura = null;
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
        /// Same steps for UsuarioRecepcion through Usuario.RemitosRecepcionados and
        /// IDUsuarioRecepcion.
        /// </summary>
        private void FixupUsuarioRecepcion(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.RemitosRecepcionados.Contains(this))
            {
                previousValue.RemitosRecepcionados.Remove(this);
            }
    
            if (UsuarioRecepcion != null)
            {
                if (!UsuarioRecepcion.RemitosRecepcionados.Contains(this))
                {
                    UsuarioRecepcion.RemitosRecepcionados.Add(this);
                }
                IDUsuarioRecepcion = UsuarioRecepcion.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioRecepcion = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioRecepcion")
                    && ChangeTracker.OriginalValues["UsuarioRecepcion"] == UsuarioRecepcion)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioRecepcion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioRecepcion", previousValue);
                }
                if (UsuarioRecepcion != null && !UsuarioRecepcion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioRecepcion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles changes to Cartons. Added cartons get this remito as their Remito, and removed
        /// ones are detached. With tracking on, each addition or removal is also recorded under the
        /// "Cartons" key.
        /// </summary>
        private void FixupCartons(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Carton item in e.NewItems)
                {
                    // Setting the child's back reference is what makes adding to Cartons
                    // equivalent to assigning carton.Remito.
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The child's tracking is started before the addition is recorded, so
                        // later edits to that carton are recorded as well.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cartons", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Carton item in e.OldItems)
                {
                    // A removed carton is detached only if it still points here. A carton already
                    // reassigned to another remito therefore keeps its new owner.
                    if (ReferenceEquals(item.Remito, this))
                    {
                        item.Remito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cartons", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove handling as FixupCartons, applied to OrdenInsumoConsumido children
        /// under the "InsumosConsumidosOrden" key.
        /// </summary>
        private void FixupInsumosConsumidosOrden(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.NewItems)
                {
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InsumosConsumidosOrden", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.OldItems)
                {
                    if (ReferenceEquals(item.Remito, this))
                    {
                        item.Remito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InsumosConsumidosOrden", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for PackingListLinea children, recorded under the "PackingListLineas" key.
        /// </summary>
        private void FixupPackingListLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PackingListLinea item in e.NewItems)
                {
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PackingListLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PackingListLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Remito, this))
                    {
                        item.Remito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PackingListLineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Handles changes to Lineas. It also manages each line's HandleCascadeDelete subscription
        /// to this remito's ObjectStateChanging event.
        /// </summary>
        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RemitoLinea item in e.NewItems)
                {
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                    // The subscription happens whether or not tracking is enabled, so every line
                    // added after the handler is attached listens for state changes on this
                    // remito.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RemitoLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Remito, this))
                    {
                        item.Remito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                    }
                    // Unsubscribing removed lines keeps a detached line from reacting to later
                    // state changes of this remito.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same add and remove handling for ReservaMercaderia children, recorded under the
        /// "ReservasMercaderia" key.
        /// </summary>
        private void FixupReservasMercaderia(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReservaMercaderia item in e.NewItems)
                {
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReservasMercaderia", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReservaMercaderia item in e.OldItems)
                {
                    if (ReferenceEquals(item.Remito, this))
                    {
                        item.Remito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderia", item);
                    }
                }
            }
        }

        #endregion

        #region Dynamic

        /// <summary>
        /// Saved remitos hash by their ID, and unsaved ones use the base hash. Example: ID 42
        /// hashes to 42. In the default unchecked context, the cast keeps only the low 32 bits of
        /// an ID above int.MaxValue.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Typed view over tEstado. Casting between int and the enum does no range check, so a
        /// stored number outside the defined states reads back as an undefined EstadoRemito value.
        /// </summary>
        public EstadoRemito EstadoRemito
        {
            get
            {
                return (EstadoRemito) tEstado;
            }
            set
            {
                tEstado = (int) value;
            }
        }

        /// <summary>
        /// A new remito starts in EnPreparacion. The assignment goes through tEstado's setter, so
        /// the tracker receives the change from the default 0 if that differs.
        /// </summary>
        public Remito()
            : base()
        {
            this.EstadoRemito = EstadoRemito.EnPreparacion;
        }

        /// <summary>
        /// Reading Lineas creates an empty collection if none exists yet, so a remito without lines
        /// returns 0.
        /// </summary>
        public override int CantLineas {
            get
            {
                return Lineas.Count;
            }
        }


        #endregion

        /// <summary>
        /// The 'as' casts return null when Cliente is null or is not of the requested subtype.
        /// </summary>
        public ClienteMayorista ClienteMayorista { get { return Cliente as ClienteMayorista; } }
        public ClienteRetail ClienteRetail { get { return Cliente as ClienteRetail; } }

        /// <summary>
        /// Checks run in order, and the first failure throws InvalidPropertyValueException.
        /// Descripcion is normalized before any check, so the trimmed value stays on the entity
        /// even when a later check throws.
        /// </summary>
        public override void Validate()
        {
            // The base document rules are checked before any remito rule.
            base.Validate();

            Descripcion = Descripcion.TrimOrEmpty();

            // An origin deposit is required. The check passes when either a nonzero
            // IDDepositoOrigen or a DepositoOrigen object is present.
            if(IDDepositoOrigen == 0 && DepositoOrigen == null)
                throw new InvalidPropertyValueException(this, "DepositoOrigen");

            // Throws only when IDDepositoDestino holds 0 rather than null, no DepositoDestino or
            // Cliente object is set, and IDCliente also holds 0 rather than null. A null
            // destination key or a null client key passes this check.
            if ((IDDepositoDestino == 0 && IDDepositoDestino != null && DepositoDestino == null && Cliente == null) && (IDCliente == 0 && IDCliente != null))
                throw new InvalidPropertyValueException(this, "DepositoDestino", "Deposito o Cliente");

            // Origin and destination deposit IDs are obtained through IDsHelper from the
            // references. When they are equal, the remito is rejected. Example: both resolve to 3,
            // so the message combines the two deposits' text with " <> ".
            if (IDsHelper.ReferenceNulleableID<Remito, Deposito>(this, x => x.DepositoOrigen) == IDsHelper.ReferenceNulleableID<Remito, Deposito>(this, x => x.DepositoDestino))
                throw new InvalidPropertyValueException(this, "DepositoDestino", DepositoDestino + " <> " + DepositoOrigen);

            // A FechaEstimadaArribo equal to FechaDocumento passes. Example: an arrival one day
            // before the document date throws.
            if (FechaEstimadaArribo != null && FechaEstimadaArribo < FechaDocumento)
                throw new InvalidPropertyValueException(this, "FechaEstimadaArribo", FechaEstimadaArribo, " > " + FechaDocumento);

            // FechaRecibido is held to the same rule, so reception cannot predate the document.
            if (FechaRecibido != null && FechaRecibido < FechaDocumento)
                throw new InvalidPropertyValueException(this, "FechaRecibido", FechaRecibido, " > " + FechaDocumento);
        }

        /// <summary>
        /// Merges this remito into destino. It returns the lines added to destino, the destino
        /// lines removed because they have no counterpart here, and the cloned destination address,
        /// or null if no clone was made. Null destino throws ArgumentNullException before anything
        /// is written.
        /// </summary>
        public Tuple<List<RemitoLinea>, List<RemitoLinea>,Direccion> CopyTo(Remito destino)
        {
            if (destino == null)
                throw new ArgumentNullException("destino");

            //Copiamos todas las propiedades simples
            destino.IDDocumento = IDDocumento;
            // These copies go through destino's setters, so destino's tracker records each value
            // that actually changes.
            destino.Borrado = Borrado;

            destino.CostosAdicionales = CostosAdicionales;
            destino.CreadoEnDestino = CreadoEnDestino;
            destino.Dato1 = Dato1;
            destino.Dato2 = Dato2;
            destino.Dato3 = Dato3;
            destino.Dato4 = Dato4;
            destino.Dato5 = Dato5;
            destino.Dato6 = Dato6;
            destino.DescCostosAdicionales = DescCostosAdicionales;
            destino.Descripcion = Descripcion;
            // Copying through EstadoRemito writes destino's tEstado. Being in the same class, this
            // code may use the internal setter.
            destino.EstadoRemito = EstadoRemito;
            destino.FechaCreacion = FechaCreacion;
            destino.FechaModificacion = FechaModificacion;
            destino.FechaConfirmado = FechaConfirmado;
            destino.FechaEntregado = FechaEntregado;
            destino.FechaDocumento = FechaDocumento;
            destino.FechaEnviar = FechaEnviar;
            destino.FechaEstimadaArribo = FechaEstimadaArribo;
            destino.FechaImpresion = FechaImpresion;
            destino.FechaRecibido = FechaRecibido;
            destino.HuboDiferenciasSKU = HuboDiferenciasSKU;
            destino.HuboDiferenciasUF = HuboDiferenciasUF;
            // Keys are derived through IDsHelper from this remito's references rather than copied
            // from the key fields. Nullable keys use ReferenceNulleableID, and required ones such
            // as the origin deposit, company, branch and document type use ReferenceID.
            destino.IDCliente = IDsHelper.ReferenceNulleableID<Remito, Cliente>(this, x => x.Cliente);
            destino.IDDepositoDestino = IDsHelper.ReferenceNulleableID<Remito, Deposito>(this, x => x.DepositoDestino);
            destino.IDDepositoOrigen = IDsHelper.ReferenceID<Remito, Deposito>(this, x => x.DepositoOrigen);
            destino.IDDireccionDestino = IDsHelper.ReferenceID<Remito, Direccion>(this, x => x.DireccionDestino);

            Direccion da = null;
            if (DireccionDestino != null)
            {
                // A new address is cloned and attached as a reference. destino's
                // FixupDireccionDestino then adds destino to the clone's Remitoes and takes the
                // key from the clone. An existing address is linked only by key.
                if (DireccionDestino.IsNewEntity())
                {
                    da = DireccionDestino.Clone() as Direccion;
                    destino.DireccionDestino = da;
                }
                else
                {
                    // For an existing address, this overwrites the value written a few lines above
                    // with the nullable-ID form.
                    destino.IDDireccionDestino = IDsHelper.ReferenceNulleableID<Remito, Direccion>(this, x => x.DireccionDestino);
                }
            }

            destino.IDEmpresa = IDsHelper.ReferenceID<Remito, Empresa>(this, x => x.Empresa);
            destino.IDFactura = IDsHelper.ReferenceNulleableID<Remito, Factura>(this, x => x.Factura);
            destino.IDImpuestoIVA = IDsHelper.ReferenceNulleableID<Remito, Impuesto>(this, x => x.ImpuestoIVA);
            destino.IDMoneda = IDsHelper.ReferenceNulleableID<Remito, Moneda>(this, x => x.Moneda);
            destino.IDPedido = IDsHelper.ReferenceNulleableID<Remito, Pedido>(this, x => x.Pedido);
            destino.IDPOS = IDsHelper.ReferenceNulleableID<Remito, POS>(this, x => x.POS);
            destino.IDProveedor = IDsHelper.ReferenceNulleableID<Remito, Proveedor>(this, x => x.Proveedor);
            destino.IDProximaHoja = IDsHelper.ReferenceNulleableID<Remito, Documento>(this, x => x.ProximaHoja);
            destino.IDSucursal = IDsHelper.ReferenceID<Remito, Sucursal>(this, x => x.Sucursal);
            destino.IDTipoDocumento = IDsHelper.ReferenceID<Remito, TipoDocumento>(this, x => x.TipoDocumento);
            destino.IDTransporte = IDsHelper.ReferenceNulleableID<Remito, Transporte>(this, x => x.Transporte);
            destino.IDUsuarioConfirmacion = IDsHelper.ReferenceNulleableID<Remito, Usuario>(this, x => x.UsuarioConfirmacion);
            destino.IDUsuarioSalida = IDsHelper.ReferenceNulleableID<Remito, Usuario>(this, x => x.UsuarioSalida);

            destino.ImporteAgencia = ImporteAgencia;
            destino.ImporteFlete = ImporteFlete;
            destino.MailNotificaciones = MailNotificaciones;
            destino.NumeroInterno = NumeroInterno;
            destino.RequiereSeguro = RequiereSeguro;
            destino.Revisadoauditoria = Revisadoauditoria;
            destino.SerieInterna = SerieInterna;
            destino.UltimaReimpresion = UltimaReimpresion;

            // Collects the lines created in destino so the caller can tell them apart from lines
            // that were updated in place.
            var nuevas = new List<RemitoLinea>();
            //Ahora copiamos las lineas.
            foreach (var linea in this.Lineas)
            {
                RemitoLinea nueva = null;

                // A line that is still new here always gets a fresh line in destino, because it
                // has no saved ID to match.
                if (linea.IsNewEntity())
                {
                    nueva = new RemitoLinea();
                    destino.Lineas.Add(nueva);
                    nuevas.Add(nueva);
                }
                else
                {
                    // Saved lines are matched first by ID, then by the first destino line with the
                    // same IDSKUEmpresa. SingleOrDefault throws InvalidOperationException if
                    // destino holds two lines with the same ID. If neither lookup matches, a fresh
                    // line is added.
                    nueva = destino.Lineas.SingleOrDefault(x => x.ID == linea.ID)
                            ?? destino.Lineas.FirstOrDefault(x => x.IDSKUEmpresa == linea.IDSKUEmpresa);
                    if (nueva == null)
                    {
                        nueva = new RemitoLinea();
                        destino.Lineas.Add(nueva);
                        nuevas.Add(nueva);
                    }


                }

                // Each source line copies its own values into the matched or new line. Adding the
                // line to destino.Lineas beforehand has already pointed its Remito at destino.
                linea.CopyTo(nueva);
            }

            var eliminadas =
                destino.Lineas.Where(x => 
                        x.ID != 0 && 
                        !Lineas.Select(y => y.ID).Contains(x.ID))
                        .ToList();

            // Removed lines leave destino through RemoveWithDelete rather than a plain Remove, and
            // the same list is returned to the caller.
            eliminadas.ForEach(x => destino.Lineas.RemoveWithDelete(x));


            // Item1 is the list of lines added, Item2 the list removed, and Item3 the cloned
            // Direccion or null.
            return new Tuple<List<RemitoLinea>, List<RemitoLinea>,Direccion>(nuevas, eliminadas, da); 

        }


        /// <summary>
        /// Inverts CreadoEnDestino and preserves null. Example: true gives false, false gives true,
        /// and null gives null.
        /// </summary>
        public bool? CreadoEnOrigen
        {
            get
            {
                return (CreadoEnDestino.HasValue) ? 
                    (bool?)(!CreadoEnDestino) : null;
            }
        }

        /// <summary>
        /// True for any of three states: Confirmado, PackingListRealizado or Recepcionado. Every
        /// other EstadoRemito gives false.
        /// </summary>
        public bool Recepcionado
        {
            get
            {
                return this.EstadoRemito == EstadoRemito.Confirmado ||
                            this.EstadoRemito == EstadoRemito.PackingListRealizado ||
                            this.EstadoRemito == EstadoRemito.Recepcionado;
            }
        }

        /// <summary>
        /// Carries no DataMember attribute, so under the DataContract opt-in model it is not
        /// serialized. Its setter also records nothing in the ChangeTracker.
        /// </summary>
        public long? ID_LISTA_PRECIO { get; set; }

        /// <summary>
        /// Sums each line's PrecioLineaImpuestoInc through SumIfAny. It is recomputed on every read
        /// from the current Lineas.
        /// </summary>
        public decimal TotalIvaInc {
            get
            {
                return Lineas.SumIfAny(x => x.PrecioLineaImpuestoInc);
            }
        }

        /// <summary>
        /// Sums each line's CantidadEnviar as a double through SumIfAny. Like TotalIvaInc, it is
        /// never stored and follows the current Lineas.
        /// </summary>
        public double TotalArticulosEnviar
        {
            get
            {
                return Lineas.SumIfAny(x => x.CantidadEnviar);
            }
        }

    }
}
