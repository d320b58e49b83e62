/*
 * Defines the purchase-invoice entity as a data-contract type whose nullable key properties,
 * single references and child collections are kept consistent with each other while a change
 * tracker records edits. Each key setter drops a loaded reference whose own key no longer matches.
 * Each reference setter calls a matching Fixup method that copies the related key back, updates
 * the related FacturasCompra collection where one is handled, and records or cancels the original
 * value. Child collections raise CollectionChanged into Fixup handlers that set each child's
 * back-reference and log additions and removals. While IsDeserializing is true, the reference
 * clearing and every fixup are skipped, so incoming data is kept as received.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;

    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Orden))]
    [KnownType(typeof(Proveedor))]
    [KnownType(typeof(FacturaCompraLinea))]
    [KnownType(typeof(FacturaCompraMedioPago))]
    [KnownType(typeof(FacturaCompraVencimiento))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(TerminoPago))]
    [KnownType(typeof(Documento))]
    [DataContract(IsReference = true)]
    public partial class FacturaCompra : Documento, IFactura
    {
        #region Primitive Properties

        /// <summary>
        /// Key of the AperturaCaja reference; FixupAperturaCaja writes it whenever that reference
        /// is assigned, and the key setters below all follow this same pattern.
        /// </summary>
        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                // An equal value returns without doing anything, so assigning the same key again
                // records nothing and raises no PropertyChanged.
                if (_iDArqueoApertura != value)
                {
                    // The old key goes to the change tracker before the field is overwritten, so
                    // the tracker receives the value as it stood before this edit.
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        // A loaded ArqueoCaja whose IDArqueoCaja differs from the new key is
                        // detached, so the reference and the key never disagree. Example: the
                        // reference has IDArqueoCaja 7 and the key is set to 9, so AperturaCaja
                        // becomes null.
                        if (AperturaCaja != null && AperturaCaja.IDArqueoCaja != value)
                        {
                            AperturaCaja = null;
                        }
                    }
                    // The field is written only after the reference is cleared, because clearing
                    // runs FixupAperturaCaja, which sets this property to null through the setter.
                    // Writing afterwards makes the requested value stick: setting 9 passes briefly
                    // through null and ends at 9.
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long? _iDArqueoApertura;

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                // Plain tracked text with no related reference, so only the original value and the
                // change notification are handled.
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        private string _observaciones;

        [DataMember]
        public long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                // Same steps as IDArqueoApertura: the previous key is recorded, and a loaded
                // Proveedor whose IDProveedor differs is dropped before the new key is stored.
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        // Skipped while deserializing, because the reference and key arrive
                        // separately and may briefly disagree.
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
        private long? _iDProveedor;

        [DataMember]
        public long? IDCliente
        {
            get { return _iDCliente; }
            set
            {
                // Only a real change records the original value and notifies.
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        // A Cliente with a different IDCliente is detached. Its fixup nulls this
                        // key, and that null is overwritten by the assignment that follows.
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
        private long? _iDCliente;

        [DataMember]
        public long? IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
                    if (!IsDeserializing)
                    {
                        // Orden is matched on IDOrden; a mismatch clears the reference before the
                        // new key is stored.
                        if (Orden != null && Orden.IDOrden != value)
                        {
                            Orden = null;
                        }
                    }
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }
        private long? _iDOrden;

        [DataMember]
        public long? IDSucursalImputacion
        {
            get { return _iDSucursalImputacion; }
            set
            {
                if (_iDSucursalImputacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalImputacion", _iDSucursalImputacion);
                    if (!IsDeserializing)
                    {
                        // SucursalImputacion is compared on IDSucursal, so the key and reference
                        // property names differ here.
                        if (SucursalImputacion != null && SucursalImputacion.IDSucursal != value)
                        {
                            SucursalImputacion = null;
                        }
                    }
                    _iDSucursalImputacion = value;
                    OnPropertyChanged("IDSucursalImputacion");
                }
            }
        }
        private long? _iDSucursalImputacion;

        [DataMember]
        public long? IDUsuarioCajero
        {
            get { return _iDUsuarioCajero; }
            set
            {
                if (_iDUsuarioCajero != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioCajero", _iDUsuarioCajero);
                    if (!IsDeserializing)
                    {
                        // Cajero and UsuarioRecepcion are both Usuario references and are compared
                        // on IDUsuario, but each one is tied only to its own key.
                        if (Cajero != null && Cajero.IDUsuario != value)
                        {
                            Cajero = null;
                        }
                    }
                    _iDUsuarioCajero = value;
                    OnPropertyChanged("IDUsuarioCajero");
                }
            }
        }
        private long? _iDUsuarioCajero;

        [DataMember]
        public long? IDUsuarioRecepcion
        {
            get { return _iDUsuarioRecepcion; }
            set
            {
                if (_iDUsuarioRecepcion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioRecepcion", _iDUsuarioRecepcion);
                    if (!IsDeserializing)
                    {
                        // A loaded UsuarioRecepcion for another user is dropped, which leaves
                        // IDUsuarioRecepcion as the value being set.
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
        private long? _iDUsuarioRecepcion;

        [DataMember]
        public long? IDTerminoPago
        {
            get { return _iDTerminoPago; }
            set
            {
                if (_iDTerminoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTerminoPago", _iDTerminoPago);
                    if (!IsDeserializing)
                    {
                        // Termino_Pago is cleared when its IDTerminoPago no longer matches the new
                        // key.
                        if (Termino_Pago != null && Termino_Pago.IDTerminoPago != value)
                        {
                            Termino_Pago = null;
                        }
                    }
                    _iDTerminoPago = value;
                    OnPropertyChanged("IDTerminoPago");
                }
            }
        }
        private long? _iDTerminoPago;

        [DataMember]
        public long? IDOrdenCompra
        {
            get { return _iDOrdenCompra; }
            set
            {
                if (_iDOrdenCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrdenCompra", _iDOrdenCompra);
                    if (!IsDeserializing)
                    {
                        // IDOrdenCompra is checked against the Documento reference's IDDocumento.
                        // A mismatch clears Documento, whose fixup writes null here before the new
                        // value is assigned.
                        if (Documento != null && Documento.IDDocumento != value)
                        {
                            Documento = null;
                        }
                    }
                    _iDOrdenCompra = value;
                    OnPropertyChanged("IDOrdenCompra");
                }
            }
        }
        private long? _iDOrdenCompra;

        #endregion

        #region Navigation Properties

        [DataMember]
        public ArqueoCaja AperturaCaja
        {
            get { return _aperturaCaja; }
            set
            {
                // Comparison is by reference, so assigning a different object with the same key
                // still runs the fixup and the notification.
                if (!ReferenceEquals(_aperturaCaja, value))
                {
                    // With ManualPropertySet on, no previous value is kept and only the field is
                    // written. No fixup, key copy or notification happens, so the keys, the
                    // related collections and the tracker stay untouched.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _aperturaCaja;
                    _aperturaCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners to the navigation
                        // change already see the updated key and the related FacturasCompra
                        // collection.
                        FixupAperturaCaja(previousValue);
                        OnNavigationPropertyChanged("AperturaCaja");
                    }
                }
            }
        }
        private ArqueoCaja _aperturaCaja;

        /// <summary>
        /// The related side is Cliente.FacturasCompra; FixupCliente removes this invoice from the
        /// old client's collection, adds it to the new one's and copies IDCliente.
        /// </summary>
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    // Under ManualPropertySet the old Cliente is not passed on, so it keeps this
                    // invoice in its FacturasCompra.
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
        /// The Orden reference is kept in step with IDOrden and Orden.FacturasCompra through
        /// FixupOrden.
        /// </summary>
        [DataMember]
        public Orden Orden
        {
            get { return _orden; }
            set
            {
                if (!ReferenceEquals(_orden, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _orden;
                    _orden = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupOrden(previousValue);
                        OnNavigationPropertyChanged("Orden");
                    }
                }
            }
        }
        private Orden _orden;

        /// <summary>
        /// The Proveedor reference: FixupProveedor moves this invoice between the suppliers'
        /// FacturasCompra collections and copies IDProveedor.
        /// </summary>
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor;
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

        /// <summary>
        /// Only the key is maintained for SucursalImputacion; its fixup touches no collection on
        /// the Sucursal side.
        /// </summary>
        [DataMember]
        public Sucursal SucursalImputacion
        {
            get { return _sucursalImputacion; }
            set
            {
                if (!ReferenceEquals(_sucursalImputacion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalImputacion;
                    _sucursalImputacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalImputacion(previousValue);
                        OnNavigationPropertyChanged("SucursalImputacion");
                    }
                }
            }
        }
        private Sucursal _sucursalImputacion;

        /// <summary>
        /// Cajero holds a Usuario whose IDUsuario is copied into IDUsuarioCajero by FixupCajero.
        /// </summary>
        [DataMember]
        public Usuario Cajero
        {
            get { return _cajero; }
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
        /// A second Usuario reference, independent of Cajero; assigning one never changes the
        /// other's key.
        /// </summary>
        [DataMember]
        public Usuario UsuarioRecepcion
        {
            get { return _usuarioRecepcion; }
            set
            {
                if (!ReferenceEquals(_usuarioRecepcion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioRecepcion;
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

        /// <summary>
        /// Termino_Pago maps to IDTerminoPago; FixupTermino_Pago copies the key and records the
        /// change.
        /// </summary>
        [DataMember]
        public TerminoPago Termino_Pago
        {
            get { return _termino_Pago; }
            set
            {
                if (!ReferenceEquals(_termino_Pago, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _termino_Pago;
                    _termino_Pago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTermino_Pago(previousValue);
                        OnNavigationPropertyChanged("Termino_Pago");
                    }
                }
            }
        }
        private TerminoPago _termino_Pago;

        /// <summary>
        /// A Documento reference held by an entity that itself derives from Documento; its
        /// IDDocumento is stored in IDOrdenCompra.
        /// </summary>
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                if (!ReferenceEquals(_documento, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _documento;
                    _documento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDocumento(previousValue);
                        OnNavigationPropertyChanged("Documento");
                    }
                }
            }
        }
        private Documento _documento;

        [DataMember]
        public TrackableCollection<FacturaCompraLinea> Lineas
        {
            get
            {
                // Created on first read, so the getter never returns null. The handler is attached
                // at creation, so every item added from then on goes through FixupLineas.
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<FacturaCompraLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set; otherwise lines must be added and removed one by
                    // one, so each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lineas != null)
                    {
                        // The handler is moved from the old collection to the new one, so the
                        // replaced collection no longer changes this invoice's lines.
                        _lineas.CollectionChanged -= FixupLineas;
                    }
                    _lineas = value;
                    // Null is accepted here; the next read of Lineas then creates a fresh empty
                    // collection with the handler attached.
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged += FixupLineas;
                    }
                    // As with the reference setters, no navigation notification is raised under
                    // ManualPropertySet.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Lineas");
                }
            }
        }
        private TrackableCollection<FacturaCompraLinea> _lineas;

        [DataMember]
        public TrackableCollection<FacturaCompraMedioPago> MediosPago
        {
            get
            {
                // Lazily created like Lineas, with FixupMediosPago attached before the collection
                // is returned.
                if (_mediosPago == null)
                {
                    _mediosPago = new TrackableCollection<FacturaCompraMedioPago>();
                    _mediosPago.CollectionChanged += FixupMediosPago;
                }
                return _mediosPago;
            }
            set
            {
                if (!ReferenceEquals(_mediosPago, value))
                {
                    // Replacing the payment collection follows the same rule as Lineas: it throws
                    // while tracking is on, unless ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mediosPago != null)
                    {
                        // Detaching the handler before the swap stops later edits to the discarded
                        // collection from reaching FixupMediosPago.
                        _mediosPago.CollectionChanged -= FixupMediosPago;
                    }
                    _mediosPago = value;
                    if (_mediosPago != null)
                    {
                        _mediosPago.CollectionChanged += FixupMediosPago;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("MediosPago");
                }
            }
        }
        private TrackableCollection<FacturaCompraMedioPago> _mediosPago;

        [DataMember]
        public TrackableCollection<FacturaCompraVencimiento> Vencimientos
        {
            get
            {
                // Created on first read with FixupVencimientos attached, so Vencimientos is never
                // null to callers.
                if (_vencimientos == null)
                {
                    _vencimientos = new TrackableCollection<FacturaCompraVencimiento>();
                    _vencimientos.CollectionChanged += FixupVencimientos;
                }
                return _vencimientos;
            }
            set
            {
                if (!ReferenceEquals(_vencimientos, value))
                {
                    // Swapping the due-date collection throws under active tracking unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_vencimientos != null)
                    {
                        // The old collection loses the handler before the new one gains it, so
                        // only one collection is ever wired to this invoice.
                        _vencimientos.CollectionChanged -= FixupVencimientos;
                    }
                    _vencimientos = value;
                    if (_vencimientos != null)
                    {
                        _vencimientos.CollectionChanged += FixupVencimientos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Vencimientos");
                }
            }
        }
        private TrackableCollection<FacturaCompraVencimiento> _vencimientos;

        #endregion

        #region Association Fixup

        /// <summary>
        /// The base references are cleared first. Each reference set to null here goes through its
        /// setter, so unless ManualPropertySet is set, the fixups remove this invoice from the
        /// related FacturasCompra collections and null the matching keys.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            AperturaCaja = null;
            Cliente = null;
            Orden = null;
            Proveedor = null;
            // The collections are emptied through their getters, which create an empty collection
            // first if one was never read.
            Lineas.Clear();
            MediosPago.Clear();
            Vencimientos.Clear();
            SucursalImputacion = null;
            Cajero = null;
            UsuarioRecepcion = null;
            Termino_Pago = null;
            Documento = null;
        }

        private void FixupAperturaCaja(ArqueoCaja previousValue, bool skipKeys = false)
        {
            // During deserialization the key and the related collections are left as received.
            if (IsDeserializing)
            {
                return;
            }

            // Checking Contains before Remove makes the call harmless when the old cash count no
            // longer lists this invoice.
            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (AperturaCaja != null)
            {
                // Adding only when absent avoids a duplicate entry when the related side has
                // already added this invoice.
                if (!AperturaCaja.FacturasCompra.Contains(this))
                {
                    AperturaCaja.FacturasCompra.Add(this);
                }
                // Copying the key goes through the IDArqueoApertura setter, which finds the
                // reference matching and so keeps it.
                IDArqueoApertura = AperturaCaja.IDArqueoCaja;
            }
            else if (!skipKeys)
            {
                // With skipKeys true, a null reference leaves the key as it is. Every call in this
                // class passes the default false, so clearing the reference also clears the key.
                IDArqueoApertura = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The stored original is compared with == to the current reference; if they are
                // equal, the edit has been undone and the entry is dropped. Example: A to B
                // records A, then B back to A finds A and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("AperturaCaja")
                    && (ChangeTracker.OriginalValues["AperturaCaja"] == AperturaCaja))
                {
                    ChangeTracker.OriginalValues.Remove("AperturaCaja");
                }
                else
                {
                    // Otherwise previousValue, the reference this assignment replaced, is handed
                    // to the tracker as the original.
                    ChangeTracker.RecordOriginalValue("AperturaCaja", previousValue);
                }
                if (AperturaCaja != null && !AperturaCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Tracking spreads to the newly attached cash count by calling StartTracking
                    // when its own tracker is off.
                    AperturaCaja.StartTracking();
                }
            }
        }

        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Same steps as FixupAperturaCaja, against Cliente.FacturasCompra and IDCliente.
            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Cliente != null)
            {
                if (!Cliente.FacturasCompra.Contains(this))
                {
                    Cliente.FacturasCompra.Add(this);
                }
                // The key write is accepted by the IDCliente setter, because the reference already
                // carries this IDCliente.
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the original client removes the tracker entry rather than recording
                // the change twice.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }

        private void FixupOrden(Orden previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The previous Orden loses this invoice only when its collection still contains it.
            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Orden != null)
            {
                if (!Orden.FacturasCompra.Contains(this))
                {
                    Orden.FacturasCompra.Add(this);
                }
                // IDOrden is taken from the attached Orden; a null Orden nulls the key, since
                // skipKeys is false for every caller.
                IDOrden = Orden.IDOrden;
            }
            else if (!skipKeys)
            {
                IDOrden = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Orden")
                    && (ChangeTracker.OriginalValues["Orden"] == Orden))
                {
                    ChangeTracker.OriginalValues.Remove("Orden");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                }
                // A related Orden that is not tracking is started once this invoice is tracking.
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled)
                {
                    Orden.StartTracking();
                }
            }
        }

        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Moves this invoice out of the former supplier's FacturasCompra before attaching it
            // to the new one.
            if (previousValue != null && previousValue.FacturasCompra.Contains(this))
            {
                previousValue.FacturasCompra.Remove(this);
            }

            if (Proveedor != null)
            {
                if (!Proveedor.FacturasCompra.Contains(this))
                {
                    Proveedor.FacturasCompra.Add(this);
                }
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // An entry whose stored original matches the current Proveedor means no net
                // change, so it is removed.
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

        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Lines added during deserialization keep their back-reference as serialized and are
            // not recorded.
            if (IsDeserializing)
            {
                return;
            }

            // A Replace event carries both lists; the new items are processed first, then the old
            // ones.
            if (e.NewItems != null)
            {
                foreach (FacturaCompraLinea item in e.NewItems)
                {
                    // Each added line is pointed at this invoice, whatever FacturaCompra it held
                    // before.
                    item.FacturaCompra = this;
                    // A line's tracking is started only while this invoice is tracking, and the
                    // addition is then recorded under "Lineas".
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaCompraLinea item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a line
                    // already moved to another invoice keeps its new owner.
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even when the line's back-reference pointed
                        // elsewhere.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                    }
                }
            }
        }

        private void FixupMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraMedioPago item in e.NewItems)
                {
                    // Each payment added to MediosPago gets this invoice as its FacturaCompra.
                    item.FacturaCompra = this;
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
                foreach (FacturaCompraMedioPago item in e.OldItems)
                {
                    // Only payments still pointing at this invoice lose their back-reference on
                    // removal.
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MediosPago", item);
                    }
                }
            }
        }

        private void FixupVencimientos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaCompraVencimiento item in e.NewItems)
                {
                    // Each added due date is bound to this invoice, and it is recorded under
                    // "Vencimientos" only when tracking is on.
                    item.FacturaCompra = this;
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
                foreach (FacturaCompraVencimiento item in e.OldItems)
                {
                    // A removed due date that now points at another invoice keeps that link.
                    if (ReferenceEquals(item.FacturaCompra, this))
                    {
                        item.FacturaCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Vencimientos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the four fixups above, this one updates no related collection; it copies the key
        /// and handles tracking.
        /// </summary>
        private void FixupSucursalImputacion(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (SucursalImputacion != null)
            {
                // IDSucursal of the attached branch becomes IDSucursalImputacion; the setter sees
                // the match and keeps the reference.
                IDSucursalImputacion = SucursalImputacion.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursalImputacion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The usual undo check: the entry is removed when the stored original equals the
                // current branch.
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalImputacion")
                    && (ChangeTracker.OriginalValues["SucursalImputacion"] == SucursalImputacion))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalImputacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalImputacion", previousValue);
                }
                if (SucursalImputacion != null && !SucursalImputacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalImputacion.StartTracking();
                }
            }
        }

        private void FixupCajero(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Copies IDUsuario into IDUsuarioCajero only; UsuarioRecepcion and its key are not
            // touched.
            if (Cajero != null)
            {
                IDUsuarioCajero = Cajero.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioCajero = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the original cashier cancels the recorded change instead of adding
                // one.
                if (ChangeTracker.OriginalValues.ContainsKey("Cajero")
                    && (ChangeTracker.OriginalValues["Cajero"] == Cajero))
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

        private void FixupUsuarioRecepcion(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Same handling as FixupCajero, applied to IDUsuarioRecepcion.
            if (UsuarioRecepcion != null)
            {
                IDUsuarioRecepcion = UsuarioRecepcion.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioRecepcion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioRecepcion")
                    && (ChangeTracker.OriginalValues["UsuarioRecepcion"] == UsuarioRecepcion))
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

        private void FixupTermino_Pago(TerminoPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Copies IDTerminoPago from the attached payment term, or nulls it when the reference
            // is cleared.
            if (Termino_Pago != null)
            {
                IDTerminoPago = Termino_Pago.IDTerminoPago;
            }
            else if (!skipKeys)
            {
                IDTerminoPago = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Termino_Pago")
                    && (ChangeTracker.OriginalValues["Termino_Pago"] == Termino_Pago))
                {
                    ChangeTracker.OriginalValues.Remove("Termino_Pago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Termino_Pago", previousValue);
                }
                // StartTracking is called on the payment term only when this invoice tracks and
                // the term does not.
                if (Termino_Pago != null && !Termino_Pago.ChangeTracker.ChangeTrackingEnabled)
                {
                    Termino_Pago.StartTracking();
                }
            }
        }

        private void FixupDocumento(Documento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Documento != null)
            {
                // The referenced document's IDDocumento is stored as IDOrdenCompra; the setter's
                // check against Documento then passes, so the reference stays.
                IDOrdenCompra = Documento.IDDocumento;
            }
            else if (!skipKeys)
            {
                IDOrdenCompra = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Documento")
                    && (ChangeTracker.OriginalValues["Documento"] == Documento))
                {
                    ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                // Tracking is extended to the referenced Documento in the same way as the other
                // references.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Documento.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive ID is cast to int and used as the hash, so ID 42 gives 42. An ID of 0 or less
        /// falls back to base.GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Reads through the Lineas getter, so an invoice that was never given lines returns 0 and
        /// gets an empty collection created on the way.
        /// </summary>
        public override int CantLineas
        {
            get { return Lineas.Count; }
        }
    }
}
