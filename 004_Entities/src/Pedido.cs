/*
 * Holds one order (Pedido, a Documento) as a serializable entity that records its own changes and
 * keeps both sides of each relationship consistent. Scalar setters record the old value on
 * ChangeTracker and raise PropertyChanged. Foreign-key setters also drop a loaded related object
 * whose key no longer matches. Reference setters call a Fixup method that moves this Pedido from
 * the old related object's collection to the new one's, copies the key back, and updates the
 * original-value record. Collection properties are created on first read and wired to
 * CollectionChanged handlers that maintain the back-links of added and removed items, while
 * Validate, CopyTo and the computed properties work on top of this state.
 */
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons;
using MileLio.Commons.Exceptions.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    
    /// <summary>
    /// DataContract with IsReference=true makes the data contract serializer keep object identity,
    /// so the two-way links between a Pedido and the objects that list it are written once instead
    /// of recursing. The KnownType list names the related types the serializer must accept for
    /// these members.
    /// </summary>
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(Deposito))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Temporada))]
    [KnownType(typeof(PedidoSKU))]
    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(VendedorMayorista))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Surtido))]
    public class Pedido : Documento, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
            /// <summary>
            /// Backing fields for the scalar columns, written only through the property setters
            /// below so a real change reaches ChangeTracker and OnPropertyChanged. Keys typed long?
            /// can hold null; IDSucursalOrigen and IDDireccion are plain long and cannot.
            /// </summary>
            private string _descripcion;
            private int _tEstado;
            private DateTime? _fechaPedido;
            private long _iDSucursalOrigen;
            private long? _iDSucursalDestino;
            private DateTime? _fechalimite;
            private double? _tPrioridad;
            private long? _iDCliente;
            private long? _iDVendedorMayorista;
            private long _iDDireccion;
            private long? _iDProveedor;
            private string _mailNotificaciones;
            private bool? _creadoEnDestino;
            private long? _iDTemporada;
            private string _nroPedidoExterno;
            private long? _iDDepositoOrigen;
            private long? _iDDepositoDestino;
            /// <summary>
            /// Backing fields for related objects and collections. Each collection field stays null
            /// until its property getter first runs, which creates the collection and attaches its
            /// Fixup handler.
            /// </summary>
            private Cliente _cliente;
            private Direccion _direccion;
            private TrackableCollection<Factura> _facturas;
            private TrackableCollection<PedidoSKU> _sKUs;
            private Proveedor _proveedor;
            private Sucursal _sucursalDestino;
            private Sucursal _sucursalOrigen;
            private VendedorMayorista _vendedorMayorista;
            private TrackableCollection<Remito> _remitos;
            private TrackableCollection<Surtido> _surtidos;
            private Temporada _temporada;
            private Deposito _depositoDestino;
            private Deposito _depositoOrigen;

        #region Primitive Properties
    
            [DataMember]
            public string Descripcion
            {
                get { return _descripcion; }
                set
                {
                    // The inequality check keeps a same-value assignment from recording an
                    // original value or raising PropertyChanged.
                    if (_descripcion != value)
                    {
                        // The original value is recorded before the field is overwritten, so
                        // ChangeTracker receives the old text rather than the new one.
                        ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                        _descripcion = value;
                        OnPropertyChanged("Descripcion");
                    }
                }
            }
    
            [DataMember]
            public int tEstado
            {
                get { return _tEstado; }
                // Internal setter; outside code changes the state through EstadoPedido, which
                // converts the enum and comes back here.
                internal set
                {
                    if (_tEstado != value)
                    {
                        ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                        _tEstado = value;
                        OnPropertyChanged("tEstado");
                    }
                }
            }
    
            [DataMember]
            public DateTime? FechaPedido
            {
                get { return _fechaPedido; }
                set
                {
                    if (_fechaPedido != value)
                    {
                        ChangeTracker.RecordOriginalValue("FechaPedido", _fechaPedido);
                        _fechaPedido = value;
                        OnPropertyChanged("FechaPedido");
                    }
                }
            }
    
            [DataMember]
            public long IDSucursalOrigen
            {
                get { return _iDSucursalOrigen; }
                set
                {
                    if (_iDSucursalOrigen != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                        // Outside deserialization, a loaded SucursalOrigen whose IDSucursal
                        // differs from the new key is dropped so object and key cannot disagree.
                        // Dropping it runs FixupSucursalOrigen, which removes this Pedido from
                        // that Sucursal's PedidosOrigen. While IsDeserializing is true the check
                        // is skipped, so a key and an object restored in either order are both
                        // kept.
                        if (!IsDeserializing)
                        {
                            if (SucursalOrigen != null && SucursalOrigen.IDSucursal != value)
                            {
                                SucursalOrigen = null;
                            }
                        }
                        _iDSucursalOrigen = value;
                        OnPropertyChanged("IDSucursalOrigen");
                    }
                }
            }
    
            [DataMember]
            public long? IDSucursalDestino
            {
                get { return _iDSucursalDestino; }
                set
                {
                    if (_iDSucursalDestino != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                        if (!IsDeserializing)
                        {
                            // Here value is a long?, so a null key counts as different from any
                            // loaded Sucursal's IDSucursal and drops the object. Clearing
                            // SucursalDestino runs FixupSucursalDestino, which sets
                            // IDSucursalDestino to null by re-entering this setter. The outer call
                            // then finishes by writing the requested value, so that value wins.
                            if (SucursalDestino != null && SucursalDestino.IDSucursal != value)
                            {
                                SucursalDestino = null;
                            }
                        }
                        _iDSucursalDestino = value;
                        OnPropertyChanged("IDSucursalDestino");
                    }
                }
            }
    
            [DataMember]
            public DateTime? Fechalimite
            {
                get { return _fechalimite; }
                set
                {
                    if (_fechalimite != value)
                    {
                        ChangeTracker.RecordOriginalValue("Fechalimite", _fechalimite);
                        _fechalimite = value;
                        OnPropertyChanged("Fechalimite");
                    }
                }
            }
    
            [DataMember]
            public double? tPrioridad
            {
                get { return _tPrioridad; }
                // Internal setter reached from Prioridad. The value is stored as a double?, but
                // Prioridad writes only whole-number enum values into it.
                internal set
                {
                    if (_tPrioridad != value)
                    {
                        ChangeTracker.RecordOriginalValue("tPrioridad", _tPrioridad);
                        _tPrioridad = value;
                        OnPropertyChanged("tPrioridad");
                    }
                }
            }
    
            [DataMember]
            public long? IDCliente
            {
                get { return _iDCliente; }
                set
                {
                    if (_iDCliente != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                        // Example: IDCliente is 3 with Cliente 3 loaded, and 5 is assigned.
                        // Cliente is set to null, and FixupCliente removes this Pedido from the
                        // old Cliente.Pedidos. It then sets IDCliente to null through this same
                        // setter, which records and notifies. Control returns here and stores 5,
                        // leaving IDCliente at 5 with no Cliente loaded.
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
    
            [DataMember]
            public long? IDVendedorMayorista
            {
                get { return _iDVendedorMayorista; }
                set
                {
                    if (_iDVendedorMayorista != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDVendedorMayorista", _iDVendedorMayorista);
                        // A loaded VendedorMayorista whose key differs from the new one is
                        // dropped, except during deserialization.
                        if (!IsDeserializing)
                        {
                            if (VendedorMayorista != null && VendedorMayorista.IDVendedorMayorista != value)
                            {
                                VendedorMayorista = null;
                            }
                        }
                        _iDVendedorMayorista = value;
                        OnPropertyChanged("IDVendedorMayorista");
                    }
                }
            }
    
            [DataMember]
            public long IDDireccion
            {
                get { return _iDDireccion; }
                set
                {
                    if (_iDDireccion != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                        // Clearing Direccion does not reset this key, because FixupDireccion
                        // leaves the non-nullable IDDireccion unchanged when Direccion becomes
                        // null.
                        if (!IsDeserializing)
                        {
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
    
            [DataMember]
            public long? IDProveedor
            {
                get { return _iDProveedor; }
                set
                {
                    if (_iDProveedor != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                        // A loaded Proveedor whose IDProveedor differs from the new key is
                        // dropped, which also removes this Pedido from its Pedidos.
                        if (!IsDeserializing)
                        {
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
    
            [DataMember]
            public bool? CreadoEnDestino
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
    
            [DataMember]
            public long? IDTemporada
            {
                get { return _iDTemporada; }
                set
                {
                    if (_iDTemporada != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                        // A loaded Temporada whose key differs is dropped, and FixupTemporada then
                        // removes this Pedido from that Temporada's Pedido collection.
                        if (!IsDeserializing)
                        {
                            if (Temporada != null && Temporada.IDTemporada != value)
                            {
                                Temporada = null;
                            }
                        }
                        _iDTemporada = value;
                        OnPropertyChanged("IDTemporada");
                    }
                }
            }
    
            [DataMember]
            public string NroPedidoExterno
            {
                get { return _nroPedidoExterno; }
                set
                {
                    if (_nroPedidoExterno != value)
                    {
                        ChangeTracker.RecordOriginalValue("NroPedidoExterno", _nroPedidoExterno);
                        _nroPedidoExterno = value;
                        OnPropertyChanged("NroPedidoExterno");
                    }
                }
            }
    
            [DataMember]
            public long? IDDepositoOrigen
            {
                get { return _iDDepositoOrigen; }
                set
                {
                    if (_iDDepositoOrigen != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDDepositoOrigen", _iDDepositoOrigen);
                        // Same key/object rule for the origin Deposito; dropping it takes this
                        // Pedido out of its PedidosDesdeMi.
                        if (!IsDeserializing)
                        {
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
    
            [DataMember]
            public long? IDDepositoDestino
            {
                get { return _iDDepositoDestino; }
                set
                {
                    if (_iDDepositoDestino != value)
                    {
                        ChangeTracker.RecordOriginalValue("IDDepositoDestino", _iDDepositoDestino);
                        // Same key/object rule for the destination Deposito; dropping it takes
                        // this Pedido out of its PedidosHaciaMi.
                        if (!IsDeserializing)
                        {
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

        #endregion

        #region Navigation Properties
    
            [DataMember]
            public Cliente Cliente
            {
                get { return _cliente; }
                set
                {
                    // Change is detected by reference, not Equals, so a different instance
                    // carrying the same key still counts as a change and is fixed up.
                    if (!ReferenceEquals(_cliente, value))
                    {
                        Cliente previousValue = null;
                        // When ManualPropertySet is on, only the field is assigned. No previous
                        // value is kept, no Fixup runs and no notification is raised, so the
                        // Cliente side of the link and IDCliente stay as they were.
                        if (!ChangeTracker.ManualPropertySet) previousValue = _cliente;
                        _cliente = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            // FixupCliente must run after the field holds the new value, because
                            // it reads Cliente to find the new side and previousValue to find the
                            // old one.
                            FixupCliente(previousValue);
                            OnNavigationPropertyChanged("Cliente");
                        }
                    }
                }
            }
    
            [DataMember]
            public Direccion Direccion
            {
                get { return _direccion; }
                set
                {
                    // Same pattern as Cliente. FixupDireccion moves this Pedido between the old
                    // and new Direccion's Pedidos and copies IDDireccion when a Direccion is set.
                    if (!ReferenceEquals(_direccion, value))
                    {
                        Direccion previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _direccion;
                        _direccion = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupDireccion(previousValue);
                            OnNavigationPropertyChanged("Direccion");
                        }
                    }
                }
            }
    
            [DataMember]
            public TrackableCollection<Factura> Facturas
            {
                get
                {
                    // Created on first read with FixupFacturas attached, so reads never return
                    // null and later Add and Remove calls on the collection are routed through the
                    // handler.
                    if (_facturas == null)
                    {
                        _facturas = new TrackableCollection<Factura>();
                        _facturas.CollectionChanged += FixupFacturas;
                    }
                    return _facturas;
                }
                set
                {
                    if (!ReferenceEquals(_facturas, value))
                    {
                        // Replacing the whole collection is refused while tracking is on, unless
                        // ManualPropertySet is set. Assigning a new collection does not run
                        // FixupFacturas for the items it brings in or drops, so no additions or
                        // removals would be recorded for them.
                        if (ChangeTracker.ChangeTrackingEnabled && ! ChangeTracker.ManualPropertySet)
                        {
                            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                        }
                        // The handler is moved from the old collection to the new one, so changes
                        // made to the discarded collection no longer alter this Pedido's links.
                        if (_facturas != null)
                        {
                            _facturas.CollectionChanged -= FixupFacturas;
                        }
                        _facturas = value;
                        if (_facturas != null)
                        {
                            _facturas.CollectionChanged += FixupFacturas;
                        }
                        if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Facturas");
                    }
                }
            }
    
            [DataMember]
            public TrackableCollection<PedidoSKU> SKUs
            {
                get
                {
                    // Same lazy creation as Facturas, with FixupSKUs as the handler.
                    if (_sKUs == null)
                    {
                        _sKUs = new TrackableCollection<PedidoSKU>();
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    return _sKUs;
                }
                set
                {
                    if (!ReferenceEquals(_sKUs, value))
                    {
                        if (ChangeTracker.ChangeTrackingEnabled && ! ChangeTracker.ManualPropertySet)
                        {
                            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                        }
                        if (_sKUs != null)
                        {
                            _sKUs.CollectionChanged -= FixupSKUs;
                    		// Besides the collection handler, each old line's HandleCascadeDelete
                    		// is detached from this Pedido's ObjectStateChanging and each line in
                    		// the new collection is attached. This keeps the same subscriptions
                    		// that FixupSKUs maintains for lines added and removed one by one.
                    		foreach(var item in _sKUs)
						    {
						        ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    		}
                        }
                        _sKUs = value;
                        if (_sKUs != null)
                        {
                            _sKUs.CollectionChanged += FixupSKUs;
                    		foreach(var item in _sKUs)
						    {
						        ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    		}
                        }
                        if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                    }
                }
            }
    
            [DataMember]
            public Proveedor Proveedor
            {
                get { return _proveedor; }
                set
                {
                    // Same pattern as Cliente, fixing up Proveedor.Pedidos and IDProveedor unless
                    // ManualPropertySet is on.
                    if (!ReferenceEquals(_proveedor, value))
                    {
                        Proveedor previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _proveedor;
                        _proveedor = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupProveedor(previousValue);
                            OnNavigationPropertyChanged("Proveedor");
                        }
                    }
                }
            }
    
            [DataMember]
            public Sucursal SucursalDestino
            {
                get { return _sucursalDestino; }
                set
                {
                    // FixupSucursalDestino works on the Sucursal's PedidosDestino list and on
                    // IDSucursalDestino.
                    if (!ReferenceEquals(_sucursalDestino, value))
                    {
                        Sucursal previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _sucursalDestino;
                        _sucursalDestino = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupSucursalDestino(previousValue);
                            OnNavigationPropertyChanged("SucursalDestino");
                        }
                    }
                }
            }
    
            [DataMember]
            public Sucursal SucursalOrigen
            {
                get { return _sucursalOrigen; }
                set
                {
                    // FixupSucursalOrigen works on the Sucursal's PedidosOrigen list, separate
                    // from PedidosDestino, so one Sucursal can be the origin of some orders and
                    // the destination of others.
                    if (!ReferenceEquals(_sucursalOrigen, value))
                    {
                        Sucursal previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _sucursalOrigen;
                        _sucursalOrigen = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupSucursalOrigen(previousValue);
                            OnNavigationPropertyChanged("SucursalOrigen");
                        }
                    }
                }
            }
    
            [DataMember]
            public VendedorMayorista VendedorMayorista
            {
                get { return _vendedorMayorista; }
                set
                {
                    // Same pattern, fixing up VendedorMayorista.Pedidos and IDVendedorMayorista.
                    if (!ReferenceEquals(_vendedorMayorista, value))
                    {
                        VendedorMayorista previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _vendedorMayorista;
                        _vendedorMayorista = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupVendedorMayorista(previousValue);
                            OnNavigationPropertyChanged("VendedorMayorista");
                        }
                    }
                }
            }
    
            [DataMember]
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
                        // Same replacement rule as Facturas. The FixupRemitos handler is moved to
                        // the new collection, and no per-item fixup runs for its contents.
                        if (ChangeTracker.ChangeTrackingEnabled && ! ChangeTracker.ManualPropertySet)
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
    
            [DataMember]
            public TrackableCollection<Surtido> Surtidos
            {
                get
                {
                    if (_surtidos == null)
                    {
                        _surtidos = new TrackableCollection<Surtido>();
                        _surtidos.CollectionChanged += FixupSurtidos;
                    }
                    return _surtidos;
                }
                set
                {
                    if (!ReferenceEquals(_surtidos, value))
                    {
                        // Same replacement rule; FixupSurtidos is moved to the new collection.
                        if (ChangeTracker.ChangeTrackingEnabled && ! ChangeTracker.ManualPropertySet)
                        {
                            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                        }
                        if (_surtidos != null)
                        {
                            _surtidos.CollectionChanged -= FixupSurtidos;
                        }
                        _surtidos = value;
                        if (_surtidos != null)
                        {
                            _surtidos.CollectionChanged += FixupSurtidos;
                        }
                        if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Surtidos");
                    }
                }
            }
    
            [DataMember]
            public Temporada Temporada
            {
                get { return _temporada; }
                set
                {
                    // Same pattern. FixupTemporada updates the Temporada's collection named Pedido
                    // and IDTemporada.
                    if (!ReferenceEquals(_temporada, value))
                    {
                        Temporada previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _temporada;
                        _temporada = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupTemporada(previousValue);
                            OnNavigationPropertyChanged("Temporada");
                        }
                    }
                }
            }
    
            [DataMember]
            public Deposito DepositoDestino
            {
                get { return _depositoDestino; }
                set
                {
                    // Same pattern for the destination Deposito and its PedidosHaciaMi collection.
                    if (!ReferenceEquals(_depositoDestino, value))
                    {
                        Deposito previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _depositoDestino;
                        _depositoDestino = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupDepositoDestino(previousValue);
                            OnNavigationPropertyChanged("DepositoDestino");
                        }
                    }
                }
            }
    
            [DataMember]
            public Deposito DepositoOrigen
            {
                get { return _depositoOrigen; }
                set
                {
                    // Same pattern for the origin Deposito and its PedidosDesdeMi collection.
                    if (!ReferenceEquals(_depositoOrigen, value))
                    {
                        Deposito previousValue = null;
                        if (!ChangeTracker.ManualPropertySet) previousValue = _depositoOrigen;
                        _depositoOrigen = value;
                        if (!ChangeTracker.ManualPropertySet)
                        {
                            FixupDepositoOrigen(previousValue);
                            OnNavigationPropertyChanged("DepositoOrigen");
                        }
                    }
                }
            }
        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Detaches all relationships after the base class clears its own. References are set to
        /// null through their properties, so unless ManualPropertySet is on, each Fixup removes
        /// this Pedido from the other side and nulls the optional key; IDDireccion and
        /// IDSucursalOrigen keep their values. Collections are emptied in place with Clear, so
        /// their handlers stay attached.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            Cliente = null;
            Direccion = null;
            // Reading Facturas creates the collection if it was still null, so Clear never runs on
            // null.
            Facturas.Clear();
            SKUs.Clear();
            Proveedor = null;
            SucursalDestino = null;
            SucursalOrigen = null;
            VendedorMayorista = null;
            Remitos.Clear();
            Surtidos.Clear();
            Temporada = null;
            DepositoDestino = null;
            DepositoOrigen = null;
        }

        /// <summary>
        /// Runs after the Cliente setter has changed the field. It removes this Pedido from the
        /// previous Cliente's Pedidos, adds it to the new one's, copies the key and updates the
        /// original-value record. Passing skipKeys as true would leave IDCliente alone when Cliente
        /// becomes null; the setter uses the default false.
        /// </summary>
        private void FixupCliente(Cliente previousValue, Boolean skipKeys=false)
        {
            // While deserializing, nothing is adjusted, and the key and collections are kept as
            // they arrive.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains guards stop this Pedido from being listed twice in a Cliente's Pedidos
            // and skip the removal when it is not listed.
            if (previousValue != null && previousValue.Pedidos.Contains(this))
            {
                previousValue.Pedidos.Remove(this);
            }
    
            if (Cliente != null)
            {
                if (!Cliente.Pedidos.Contains(this))
                {
                    Cliente.Pedidos.Add(this);
                }
                // The key is copied through the IDCliente setter. The loaded Cliente already has
                // that key, so the setter does not drop it again.
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the original recorded for Cliente is the object now assigned, the property is
                // back where it started and its entry is removed. Otherwise previousValue goes to
                // RecordOriginalValue. Example: the entry holds A and Cliente goes A to B to A; on
                // the return to A the entry matches and is deleted.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                // A newly linked Cliente that is not yet tracking starts tracking, so later
                // changes made on it are recorded too.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente, but without skipKeys. IDDireccion is a non-nullable long, so
        /// when Direccion becomes null the key keeps its last value.
        /// </summary>
        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Pedidos.Contains(this))
            {
                previousValue.Pedidos.Remove(this);
            }
    
            if (Direccion != null)
            {
                if (!Direccion.Pedidos.Contains(this))
                {
                    Direccion.Pedidos.Add(this);
                }
                IDDireccion = Direccion.IDDireccion;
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
                    Direccion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente, applied to Proveedor.Pedidos and IDProveedor.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Pedidos.Contains(this))
            {
                previousValue.Pedidos.Remove(this);
            }
    
            if (Proveedor != null)
            {
                if (!Proveedor.Pedidos.Contains(this))
                {
                    Proveedor.Pedidos.Add(this);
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
                    && (ChangeTracker.OriginalValues["Proveedor"] == Proveedor))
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
        /// Same steps as FixupCliente, using the Sucursal's PedidosDestino list and the nullable
        /// IDSucursalDestino.
        /// </summary>
        private void FixupSucursalDestino(Sucursal previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PedidosDestino.Contains(this))
            {
                previousValue.PedidosDestino.Remove(this);
            }
    
            if (SucursalDestino != null)
            {
                if (!SucursalDestino.PedidosDestino.Contains(this))
                {
                    SucursalDestino.PedidosDestino.Add(this);
                }
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursalDestino = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino")
                    && (ChangeTracker.OriginalValues["SucursalDestino"] == SucursalDestino))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                }
                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalDestino.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Like FixupDireccion, there is no skipKeys and no key reset when SucursalOrigen is null,
        /// because IDSucursalOrigen is a non-nullable long.
        /// </summary>
        private void FixupSucursalOrigen(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PedidosOrigen.Contains(this))
            {
                previousValue.PedidosOrigen.Remove(this);
            }
    
            if (SucursalOrigen != null)
            {
                if (!SucursalOrigen.PedidosOrigen.Contains(this))
                {
                    SucursalOrigen.PedidosOrigen.Add(this);
                }
                IDSucursalOrigen = SucursalOrigen.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen")
                    && (ChangeTracker.OriginalValues["SucursalOrigen"] == SucursalOrigen))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                }
                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalOrigen.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente, applied to VendedorMayorista.Pedidos and
        /// IDVendedorMayorista.
        /// </summary>
        private void FixupVendedorMayorista(VendedorMayorista previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Pedidos.Contains(this))
            {
                previousValue.Pedidos.Remove(this);
            }
    
            if (VendedorMayorista != null)
            {
                if (!VendedorMayorista.Pedidos.Contains(this))
                {
                    VendedorMayorista.Pedidos.Add(this);
                }
                IDVendedorMayorista = VendedorMayorista.IDVendedorMayorista;
            }
            else if (!skipKeys)
            {
                IDVendedorMayorista = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("VendedorMayorista")
                    && (ChangeTracker.OriginalValues["VendedorMayorista"] == VendedorMayorista))
                {
                    ChangeTracker.OriginalValues.Remove("VendedorMayorista");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VendedorMayorista", previousValue);
                }
                if (VendedorMayorista != null && !VendedorMayorista.ChangeTracker.ChangeTrackingEnabled)
                {
                    VendedorMayorista.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCliente. On the Temporada side, the list of orders is the collection
        /// named Pedido.
        /// </summary>
        private void FixupTemporada(Temporada previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Pedido.Contains(this))
            {
                previousValue.Pedido.Remove(this);
            }
    
            if (Temporada != null)
            {
                if (!Temporada.Pedido.Contains(this))
                {
                    Temporada.Pedido.Add(this);
                }
                IDTemporada = Temporada.IDTemporada;
            }
            else if (!skipKeys)
            {
                IDTemporada = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada")
                    && (ChangeTracker.OriginalValues["Temporada"] == Temporada))
                {
                    ChangeTracker.OriginalValues.Remove("Temporada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                }
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled)
                {
                    Temporada.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for the destination Deposito. This Pedido is listed in its PedidosHaciaMi and
        /// its IDDeposito is copied to IDDepositoDestino.
        /// </summary>
        private void FixupDepositoDestino(Deposito previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PedidosHaciaMi.Contains(this))
            {
                previousValue.PedidosHaciaMi.Remove(this);
            }
    
            if (DepositoDestino != null)
            {
                if (!DepositoDestino.PedidosHaciaMi.Contains(this))
                {
                    DepositoDestino.PedidosHaciaMi.Add(this);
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
                    && (ChangeTracker.OriginalValues["DepositoDestino"] == DepositoDestino))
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
        /// Same steps for the origin Deposito. This Pedido is listed in its PedidosDesdeMi and its
        /// IDDeposito is copied to IDDepositoOrigen.
        /// </summary>
        private void FixupDepositoOrigen(Deposito previousValue, Boolean skipKeys=false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PedidosDesdeMi.Contains(this))
            {
                previousValue.PedidosDesdeMi.Remove(this);
            }
    
            if (DepositoOrigen != null)
            {
                if (!DepositoOrigen.PedidosDesdeMi.Contains(this))
                {
                    DepositoOrigen.PedidosDesdeMi.Add(this);
                }
                IDDepositoOrigen = DepositoOrigen.IDDeposito;
            }
            else if (!skipKeys)
            {
                IDDepositoOrigen = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoOrigen")
                    && (ChangeTracker.OriginalValues["DepositoOrigen"] == DepositoOrigen))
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
        /// Handles each change to Facturas. Added items get their Pedido reference pointed here
        /// and, while this Pedido tracks changes, start tracking and are recorded as additions.
        /// Removed items are recorded as removals.
        /// </summary>
        private void FixupFacturas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // An event can carry both NewItems and OldItems, as on a replace. Added items are
            // handled before removed ones.
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.Pedido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Facturas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    // Only an item still pointing at this Pedido has its reference cleared, so an
                    // item already moved to another Pedido keeps that link.
                    if (ReferenceEquals(item.Pedido, this))
                    {
                        item.Pedido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as FixupFacturas, plus cascade-delete wiring: each added PedidoSKU's
        /// HandleCascadeDelete listens to this Pedido's ObjectStateChanging, and each removed one
        /// stops listening. Subscribing and unsubscribing happen whether or not tracking is
        /// enabled.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PedidoSKU item in e.NewItems)
                {
                    item.Pedido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PedidoSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Pedido, this))
                    {
                        item.Pedido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupFacturas, applied to Remito items and the Remitos entry of the change
        /// records.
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
                    item.Pedido = this;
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
                    if (ReferenceEquals(item.Pedido, this))
                    {
                        item.Pedido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Surtidos is a many-to-many link. Instead of setting a single back-reference, this Pedido
        /// is added to or removed from the Surtido's own Pedidos collection, guarded by Contains so
        /// it appears there at most once.
        /// </summary>
        private void FixupSurtidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Surtido item in e.NewItems)
                {
                    if (!item.Pedidos.Contains(this))
                    {
                        item.Pedidos.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Surtidos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Surtido item in e.OldItems)
                {
                    if (item.Pedidos.Contains(this))
                    {
                        item.Pedidos.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Surtidos", item);
                    }
                }
            }
        }

        #endregion
    
        /// <summary>
        /// A saved entity (ID above 0) hashes by its ID, so two instances with the same ID fall in
        /// the same bucket. Example: ID 42 gives 42. An ID of 0 or below falls back to the base
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID; else return base.GetHashCode();
    	}
    
    	/// <summary>
    	/// Enum view over tEstado. The getter casts the stored int, and the setter stores the
    	/// enum's int value through the internal tEstado setter, so change tracking and
    	/// PropertyChanged still fire for tEstado.
    	/// </summary>
    	public MileLio.Commons.Utils.EstadoPedido EstadoPedido
    	{
    		get { return (MileLio.Commons.Utils.EstadoPedido)tEstado; }
    		set { tEstado = (int)value; }
    	}
    	
    	/// <summary>
    	/// Enum view over tPrioridad. The getter reads tPrioridad.Value, which requires a stored
    	/// value; the constructor sets MEDIA, so a new Pedido has one. The setter passes the value
    	/// through int, so a stored 2.0 reads back as the enum member with value 2.
    	/// </summary>
    	public MileLio.Commons.Utils.Prioridad Prioridad
    	{
    		get { return (MileLio.Commons.Utils.Prioridad)tPrioridad.Value; }
    		set { tPrioridad = (int)value; }
    	}
    	
    	/// <summary>
    	/// Every new Pedido starts as PENDIENTE with MEDIA priority. Both are set through the enum
    	/// properties after the base constructor has run.
    	/// </summary>
    	public Pedido()
    		: base()
    	{
    		EstadoPedido = MileLio.Commons.Utils.EstadoPedido.PENDIENTE;
    		Prioridad = MileLio.Commons.Utils.Prioridad.MEDIA;
    	}
    
        /// <summary>
        /// Display name of where the order goes: the Cliente's Nombre when a Cliente is loaded,
        /// otherwise the SucursalDestino's Nombre, otherwise an empty string. Only loaded objects
        /// count, so an IDCliente without a loaded Cliente yields the branch name or the empty
        /// string.
        /// </summary>
        public string Destino
        {
            get
            {
                return (Cliente == null
                    ? (SucursalDestino == null ? "" : SucursalDestino.Nombre)
                    : Cliente.Nombre);
            }
        }
    
        /// <summary>
        /// The line count is the number of SKUs. Reading SKUs creates an empty collection if none
        /// exists, so an order with no lines gives 0.
        /// </summary>
        public override int CantLineas
        {
            get
            {
                return SKUs.Count;
            }
        }
    
        /// <summary>
        /// Runs the base Documento checks first, then normalizes Descripcion. It throws
        /// InvalidPropertyValueException naming the first rule that fails.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            // The assignment goes through the setter, so a normalized value that differs from the
            // stored one is recorded as a change.
            Descripcion = Descripcion.TrimOrEmpty();
            // A required reference passes when either the key is non-zero or the object is loaded,
            // so a new SucursalOrigen whose key is still 0 validates.
            if (IDSucursalOrigen == 0 && SucursalOrigen == null)
                throw new InvalidPropertyValueException(this, "SucursalOrigen");
            if (IDDireccion == 0 && Direccion == null)
                throw new InvalidPropertyValueException(this, "Direccion");
            // Throws when both a SucursalDestino and a Cliente are loaded, or when neither is
            // loaded and both IDSucursalDestino and IDCliente hold 0. Null keys fail the HasValue
            // test. So null and null with nothing loaded passes this rule, while 0 and 0 with
            // nothing loaded throws.
            if (((IDSucursalDestino == 0 && IDSucursalDestino.HasValue &&
                SucursalDestino == null) &&
                (IDCliente == 0 && IDCliente.HasValue && Cliente == null)) ||
                (SucursalDestino != null && Cliente != null))
                throw new InvalidPropertyValueException(this, "ClienteMayorista");
            // Origin and destination must differ, compared by the IDs IDsHelper resolves for each
            // reference. Example: origin 7 and destination 7 throws, with both Sucursales in the
            // message; origin 7 and destination 9 passes. When the destination side is a null
            // long?, lifted equality is false and the rule passes.
            if (IDsHelper.ReferenceID<Pedido, Entities.Sucursal>(this, x => x.SucursalOrigen) ==
                IDsHelper.ReferenceNulleableID<Pedido, Entities.Sucursal>(this, x => x.SucursalDestino))
                throw new InvalidPropertyValueException(this, "SucursalDestino",
                                SucursalDestino, " <> " + SucursalOrigen);
        }
    
        /// <summary>
        /// Copies this order onto destino and reconciles its lines. The returned tuple's first item
        /// lists the PedidoSKU lines created in destino, and its second lists the destino lines
        /// removed with delete.
        /// </summary>
        public Tuple<List<PedidoSKU>, List<PedidoSKU>, Direccion> CopyTo(Pedido destino)
        {
            // A null destino throws ArgumentNullException before anything is changed.
            if (destino == null)
                throw new ArgumentNullException("destino");
            // Tracking starts on destino before any assignment, so its ChangeTracker records each
            // copied value that differs from its current state.
            destino.StartTracking();
            destino.IDDocumento = IDDocumento;
            destino.Borrado = Borrado;
            destino.CreadoEnDestino = CreadoEnDestino;
            destino.Dato1 = Dato1;
            destino.Dato2 = Dato2;
            destino.Dato3 = Dato3;
            destino.Dato4 = Dato4;
            destino.Dato5 = Dato5;
            destino.Dato6 = Dato6;
            destino.Descripcion = Descripcion;
            destino.FechaCreacion = FechaCreacion;
            destino.FechaModificacion = FechaModificacion;
            destino.EstadoPedido = EstadoPedido;
            destino.FechaDocumento = FechaDocumento;
            destino.FechaImpresion = FechaImpresion;
            destino.Fechalimite = Fechalimite;
            destino.FechaPedido = FechaPedido;
            // Only foreign keys are written to destino, each resolved by IDsHelper from the
            // matching reference on this Pedido. ReferenceID is used for the non-nullable keys and
            // ReferenceNulleableID for the optional ones. Writing a key that differs from an
            // object already loaded on destino makes that key setter drop the object.
            destino.IDCliente = IDsHelper.ReferenceNulleableID<Pedido, Entities.Cliente>(this, x => x.Cliente);
            Direccion direccion = null;
            destino.IDDireccion = IDsHelper.ReferenceID<Pedido, Entities.Direccion>(this, x => x.Direccion);
            destino.IDEmpresa = IDsHelper.ReferenceID<Pedido, Entities.Empresa>(this, x => x.Empresa);
            destino.NroPedidoExterno = NroPedidoExterno;
            destino.IDImpuestoIVA = IDsHelper.ReferenceNulleableID<Pedido, Entities.Impuesto>(this, x => x.ImpuestoIVA);
            destino.IDMoneda = IDsHelper.ReferenceNulleableID<Pedido, Entities.Moneda>(this, x => x.Moneda);
            destino.IDPOS = IDsHelper.ReferenceNulleableID<Pedido, Entities.POS>(this, x => x.POS);
            destino.IDProveedor = IDsHelper.ReferenceNulleableID<Pedido, Entities.Proveedor>(this, x => x.Proveedor);
            destino.IDProximaHoja = IDsHelper.ReferenceNulleableID<Pedido, Entities.Documento>(this, x => x.ProximaHoja);
            destino.IDSucursal = IDsHelper.ReferenceID<Pedido, Entities.Sucursal>(this, x => x.Sucursal);
            destino.IDSucursalDestino = IDsHelper.ReferenceNulleableID<Pedido, Entities.Sucursal>(this, x => x.SucursalDestino);
            destino.IDDepositoDestino = IDsHelper.ReferenceNulleableID<Pedido, Entities.Deposito>(this, x => x.DepositoDestino);
            destino.IDDepositoOrigen = IDsHelper.ReferenceNulleableID<Pedido, Entities.Deposito>(this, x => x.DepositoOrigen);
            destino.IDSucursalOrigen = IDsHelper.ReferenceID<Pedido, Entities.Sucursal>(this, x => x.SucursalOrigen);
            destino.IDTipoDocumento = IDsHelper.ReferenceID<Pedido, Entities.TipoDocumento>(this, x => x.TipoDocumento);
            destino.IDVendedorMayorista = IDsHelper.ReferenceNulleableID<Pedido, Entities.VendedorMayorista>(this, x => x.VendedorMayorista);
            destino.Prioridad = Prioridad;
            destino.MailNotificaciones = MailNotificaciones;
            destino.NumeroInterno = NumeroInterno;
            destino.SerieInterna = SerieInterna;
            destino.UltimaReimpresion = UltimaReimpresion;
            // IDTemporada is copied directly from the key property, unlike the other references.
            destino.IDTemporada = IDTemporada;
            // Collects every PedidoSKU this method creates in destino.
            var agregados = new List<PedidoSKU>();
            foreach (var linea in SKUs)
            {
                var nuevaLinea = (PedidoSKU)null;
                // A line that IsNewEntity reports as new always gets a fresh destino line.
                if (linea.IsNewEntity())
                {
                    nuevaLinea = new PedidoSKU();
                    destino.SKUs.Add(nuevaLinea);
                    agregados.Add(nuevaLinea);
                }
                else
                {
                    // A saved line is matched in destino first by ID, then by IDSKUEmpresa.
                    // SingleOrDefault throws InvalidOperationException if destino holds more than
                    // one line with that ID, or, on the fallback, with that IDSKUEmpresa.
                    nuevaLinea = destino.SKUs.SingleOrDefault(x => x.ID == linea.ID) ??
                        destino.SKUs.SingleOrDefault(x => x.IDSKUEmpresa == linea.IDSKUEmpresa);
                }
                // With no match under either key, the line is created as new, the same as an
                // unsaved line.
                if (nuevaLinea == null)
                {
                    nuevaLinea = new PedidoSKU();
                    destino.SKUs.Add(nuevaLinea);
                    agregados.Add(nuevaLinea);
                }
                // New lines are already in destino.SKUs when the source line copies itself into
                // them, so FixupSKUs has already set their Pedido.
                linea.CopyTo(nuevaLinea);
            }
            var borrados = destino.SKUs.Where(x => x.ID != 0 &&
                !SKUs.Select(y => y.ID).Contains(x.ID)).ToList();
            borrados.ForEach(x => destino.SKUs.RemoveWithDelete(x));
            return new Tuple<List<PedidoSKU>, List<PedidoSKU>, Direccion>(agregados, borrados,
                direccion);
        }
    
        /// <summary>
        /// Branch name for the order's address. It is null when there is no Direccion or its
        /// DatosEmpresasDirecciones is empty; otherwise it is the NombreSucursal of the first entry
        /// in that collection's order.
        /// </summary>
        public string ClienteSucursal
        {
            get
            {
                if (Direccion == null)
                    return null;
                if (!Direccion.DatosEmpresasDirecciones.Any())
                    return null;
                return Direccion.DatosEmpresasDirecciones.FirstOrDefault().NombreSucursal;
            }
        }
    }
}
