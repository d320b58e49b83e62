/*
 * Defines the client entity as a self-tracking object that the data-contract serializer can carry.
 * Each scalar setter records the old value in its ObjectChangeTracker and calls OnPropertyChanged,
 * which moves the tracker to Modified unless it is Added or Deleted. Navigation setters and
 * collection handlers keep both ends of every relationship and the foreign-key fields in step.
 * Serialization callbacks raise IsDeserializing so that no fixup runs while the graph is rebuilt,
 * and then turn tracking on. A change of the tracker to Deleted clears every relationship. The
 * rest adds validation, equality, display helpers and an external-property map that is never
 * serialized.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the cycles between a client
    /// and its related entities are written once instead of recursing forever; a Factura pointing
    /// back through its Cliente is one such cycle. The KnownType list names every type that may
    /// appear in a serialized client graph, including the ClienteRetail, ClienteMayorista and
    /// ClienteFinalRetail types that this class tests for with is and as.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(AsuntoCliente))]
    [KnownType(typeof(CuentaCliente))]
    [KnownType(typeof(ClienteSuspenciones))]
    [KnownType(typeof(CategoriaClienteRetail))]
    [KnownType(typeof(ClienteRetail))]
    [KnownType(typeof(ClienteMayorista))]
    [KnownType(typeof(ClienteFinalRetail))]
    [KnownType(typeof(Orden))]
    [KnownType(typeof(CuponPromo))]
    [KnownType(typeof(DocumentoFormularioOtros))]
    [KnownType(typeof(Empleado))]
    [KnownType(typeof(Mailing))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(PrestamoMercaderia))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Recibo))]
    [KnownType(typeof(ReservaMercaderia))]
    public class Cliente : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
        /// <summary>
        /// ID mirrors IDCliente for the generic entity interfaces. Its empty private setter lets
        /// the serializer accept the member while throwing away the incoming value, so the getter
        /// always reads the key field.
        /// </summary>
        [DataMember]
        public long ID { get { return _iDCliente; } private set { } }
    
        /// <summary>
        /// The static and instance forms report the same single key column name, so generic code
        /// can find the key with or without an instance. StaticHasOnePropertyID and
        /// HasOnePropertyID always answer true because the key is one column. Their empty setters
        /// discard deserialized values in the same way as ID.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName{ get { return "IDCliente" ; } }
    
        [DataMember]
        public string IDPropertyName{ get { return "IDCliente" ; } private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true ; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true ; } private set { } }
        /// <summary>
        /// IDCliente is the entity key. Unlike the other scalars, it records no original value.
        /// Instead it refuses a change once the client is tracked and past the Added state, so a
        /// new client can receive its key but a loaded one cannot have it altered.
        /// </summary>
        [DataMember]
        public long IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                if (_iDCliente != value)
                {
                    // With tracking off, or in the Added state, the key may be set freely. Any
                    // other tracked state throws, and the field is left untouched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCliente' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
            
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private long _iDCliente;
    
        /// <summary>
        /// Every scalar setter below follows one pattern. It does nothing if the value is
        /// unchanged; otherwise it records the old value under the property name, stores the new
        /// value, and calls OnPropertyChanged. Strings compare by content, so assigning an equal
        /// string leaves the client's state alone.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                if (_nombre != value)
                {
                    // The recording comes before the field is overwritten so the tracker sees the
                    // value from before the change. RecordOriginalValue is called on every change,
                    // and ObjectChangeTracker decides what it keeps on a second change to the same
                    // property.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    ChangeTracker.RecordOriginalValue("Email", _email);
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }
        private string _email;
    
        [DataMember]
        public string Notas
        {
            get
            {
                return _notas;
            }
            set
            {
                if (_notas != value)
                {
                    ChangeTracker.RecordOriginalValue("Notas", _notas);
                    _notas = value;
                    OnPropertyChanged("Notas");
                }
            }
        }
        private string _notas;
    
        [DataMember]
        public string NumeroRegistroImpositivo
        {
            get
            {
                return _numeroRegistroImpositivo;
            }
            set
            {
                if (_numeroRegistroImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroRegistroImpositivo", _numeroRegistroImpositivo);
                    _numeroRegistroImpositivo = value;
                    OnPropertyChanged("NumeroRegistroImpositivo");
                }
            }
        }
        private string _numeroRegistroImpositivo;
    
        [DataMember]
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
        /// Suspendido is only a stored, tracked flag. SuspendidoString further down turns it into a
        /// display label.
        /// </summary>
        [DataMember]
        public bool Suspendido
        {
            get
            {
                return _suspendido;
            }
            set
            {
                if (_suspendido != value)
                {
                    ChangeTracker.RecordOriginalValue("Suspendido", _suspendido);
                    _suspendido = value;
                    OnPropertyChanged("Suspendido");
                }
            }
        }
        private bool _suspendido;
    
        /// <summary>
        /// Telefono1 and Telefono2 are joined for display by the Telefonos property further down.
        /// </summary>
        [DataMember]
        public string Telefono1
        {
            get
            {
                return _telefono1;
            }
            set
            {
                if (_telefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono1", _telefono1);
                    _telefono1 = value;
                    OnPropertyChanged("Telefono1");
                }
            }
        }
        private string _telefono1;
    
        [DataMember]
        public string Telefono2
        {
            get
            {
                return _telefono2;
            }
            set
            {
                if (_telefono2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono2", _telefono2);
                    _telefono2 = value;
                    OnPropertyChanged("Telefono2");
                }
            }
        }
        private string _telefono2;
    
        [DataMember]
        public string Fax
        {
            get
            {
                return _fax;
            }
            set
            {
                if (_fax != value)
                {
                    ChangeTracker.RecordOriginalValue("Fax", _fax);
                    _fax = value;
                    OnPropertyChanged("Fax");
                }
            }
        }
        private string _fax;
    
        /// <summary>
        /// IDEmpresa is the foreign key to Empresa. Outside deserialization, a key that no longer
        /// matches the loaded Empresa drops that reference first, so the key and the reference
        /// never name different companies. Worked example: IDEmpresa is 5 and Empresa is loaded,
        /// and 7 is assigned. Empresa is set to null, and FixupEmpresa removes this client from the
        /// old company's Clientes. FixupEmpresa also sets IDEmpresa to null through a nested call,
        /// and then this outer call stores 7. The result is IDEmpresa 7 with Empresa null.
        /// </summary>
        [DataMember]
        public Nullable<long> IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing)
                    {
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private Nullable<long> _iDEmpresa;
    
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are the audit fields.
        /// Nothing in this class fills them; they are stored and tracked like any other scalar.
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
        /// Dato1 to Dato6 are three nullable numbers and three strings. This class gives them no
        /// meaning and tracks them like any other scalar.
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
        /// Byte arrays compare by reference here. Assigning a new array with the same bytes still
        /// counts as a change and marks the client Modified.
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
        /// Borrado changes only this field and the tracker state, which becomes Modified. It does
        /// not move the tracker to Deleted and does not clear relationships.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get
            {
                return _borrado;
            }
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
        /// IDCategoriaCliente works like IDEmpresa, but it compares against
        /// CategoriaCliente.IDCategoriaClienteRetail. A key that disagrees with the loaded category
        /// drops the reference before the new key is stored.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCategoriaCliente
        {
            get
            {
                return _iDCategoriaCliente;
            }
            set
            {
                if (_iDCategoriaCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoriaCliente", _iDCategoriaCliente);
                    if (!IsDeserializing)
                    {
                        if (CategoriaCliente != null && CategoriaCliente.IDCategoriaClienteRetail != value)
                        {
                            CategoriaCliente = null;
                        }
                    }
                    _iDCategoriaCliente = value;
                    OnPropertyChanged("IDCategoriaCliente");
                }
            }
        }
        private Nullable<long> _iDCategoriaCliente;
    
        /// <summary>
        /// tCondicionIVA stores the CondicionIVA enum as its integer value. The CondicionIVA
        /// property further down casts both ways, so setting either one goes through this setter
        /// and its tracking.
        /// </summary>
        [DataMember]
        public int tCondicionIVA
        {
            get
            {
                return _tCondicionIVA;
            }
            set
            {
                if (_tCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tCondicionIVA", _tCondicionIVA);
                    _tCondicionIVA = value;
                    OnPropertyChanged("tCondicionIVA");
                }
            }
        }
        private int _tCondicionIVA;
    
        /// <summary>
        /// IDSucursalCreacion works like IDEmpresa, but it compares against
        /// SucursalCreacion.IDSucursal. A mismatching key clears the loaded branch through its
        /// fixup before the new key is stored.
        /// </summary>
        [DataMember]
        public Nullable<long> IDSucursalCreacion
        {
            get
            {
                return _iDSucursalCreacion;
            }
            set
            {
                if (_iDSucursalCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalCreacion", _iDSucursalCreacion);
                    if (!IsDeserializing)
                    {
                        if (SucursalCreacion != null && SucursalCreacion.IDSucursal != value)
                        {
                            SucursalCreacion = null;
                        }
                    }
                    _iDSucursalCreacion = value;
                    OnPropertyChanged("IDSucursalCreacion");
                }
            }
        }
        private Nullable<long> _iDSucursalCreacion;
    
        [DataMember]
        public string DatosEnvio
        {
            get
            {
                return _datosEnvio;
            }
            set
            {
                if (_datosEnvio != value)
                {
                    ChangeTracker.RecordOriginalValue("DatosEnvio", _datosEnvio);
                    _datosEnvio = value;
                    OnPropertyChanged("DatosEnvio");
                }
            }
        }
        private string _datosEnvio;
    
        [DataMember]
        public string CondicionesFacturacion
        {
            get
            {
                return _condicionesFacturacion;
            }
            set
            {
                if (_condicionesFacturacion != value)
                {
                    ChangeTracker.RecordOriginalValue("CondicionesFacturacion", _condicionesFacturacion);
                    _condicionesFacturacion = value;
                    OnPropertyChanged("CondicionesFacturacion");
                }
            }
        }
        private string _condicionesFacturacion;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// Collection navigation properties are created on first read with their fixup handler
        /// attached, so each Add or Remove runs the matching Fixup method. Replacing the whole
        /// collection is allowed only while tracking is off or ManualPropertySet is on. The setter
        /// moves the handler from the old collection to the new one, but it runs no fixup for items
        /// already inside the new collection.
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
                    // Swapping a collection wholesale fires no CollectionChanged, so the per-item
                    // addition and removal records would be skipped. That is why a tracked client
                    // without ManualPropertySet throws here.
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
                    // With ManualPropertySet on, the swap stays silent. Otherwise only
                    // PropertyChanged is raised, and the tracker state stays as it was.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AsuntosCliente");
                }
            }
        }
        private TrackableCollection<AsuntoCliente> _asuntosCliente;
    
        /// <summary>
        /// Unlike most collections, each item here has its HandleCascadeDelete subscribed to this
        /// client's tracker ObjectStateChanging. That happens here for the items of a replacing
        /// collection, and in FixupClientesSuspenciones for items added later.
        /// </summary>
        [DataMember]
        public TrackableCollection<ClienteSuspenciones> ClientesSuspenciones
        {
            get
            {
                if (_clientesSuspenciones == null)
                {
                    _clientesSuspenciones = new TrackableCollection<ClienteSuspenciones>();
                    _clientesSuspenciones.CollectionChanged += FixupClientesSuspenciones;
                }
                return _clientesSuspenciones;
            }
            set
            {
                if (!ReferenceEquals(_clientesSuspenciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientesSuspenciones != null)
                    {
                        _clientesSuspenciones.CollectionChanged -= FixupClientesSuspenciones;
                        // The handlers of the outgoing items are removed before the swap and those
                        // of the incoming items added after it. This keeps the tracker's
                        // subscriber list matching the collection the client actually holds.
                        foreach (var item in _clientesSuspenciones)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _clientesSuspenciones = value;
                    if (_clientesSuspenciones != null)
                    {
                        _clientesSuspenciones.CollectionChanged += FixupClientesSuspenciones;
                        foreach (var item in _clientesSuspenciones)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesSuspenciones");
                }
            }
        }
        private TrackableCollection<ClienteSuspenciones> _clientesSuspenciones;
    
        /// <summary>
        /// Reference navigation setters keep the previous value only when ManualPropertySet is off.
        /// Only then do they call the fixup, which updates the other end and the foreign key, and
        /// raise the notification. With ManualPropertySet on, just the field changes.
        /// </summary>
        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                // This is a reference comparison, not Equals, so assigning a different instance
                // that represents the same company still counts as a change and runs the fixup.
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? this._empresa : null;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
    
        [DataMember]
        public TrackableCollection<Factura> Facturas
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        private TrackableCollection<Factura> _facturas;
    
        [DataMember]
        public TrackableCollection<Pedido> Pedidos
        {
            get
            {
                if (_pedidos == null)
                {
                    _pedidos = new TrackableCollection<Pedido>();
                    _pedidos.CollectionChanged += FixupPedidos;
                }
                return _pedidos;
            }
            set
            {
                if (!ReferenceEquals(_pedidos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged -= FixupPedidos;
                    }
                    _pedidos = value;
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged += FixupPedidos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Pedidos");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidos;
    
        [DataMember]
        public TrackableCollection<PrestamoMercaderia> PrestamosMercaderia
        {
            get
            {
                if (_prestamosMercaderia == null)
                {
                    _prestamosMercaderia = new TrackableCollection<PrestamoMercaderia>();
                    _prestamosMercaderia.CollectionChanged += FixupPrestamosMercaderia;
                }
                return _prestamosMercaderia;
            }
            set
            {
                if (!ReferenceEquals(_prestamosMercaderia, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_prestamosMercaderia != null)
                    {
                        _prestamosMercaderia.CollectionChanged -= FixupPrestamosMercaderia;
                    }
                    _prestamosMercaderia = value;
                    if (_prestamosMercaderia != null)
                    {
                        _prestamosMercaderia.CollectionChanged += FixupPrestamosMercaderia;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PrestamosMercaderia");
                }
            }
        }
        private TrackableCollection<PrestamoMercaderia> _prestamosMercaderia;
    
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
    
        [DataMember]
        public TrackableCollection<ReservaMercaderia> ReservasMercaderia
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        public TrackableCollection<Vale> Vales
        {
            get
            {
                if (_vales == null)
                {
                    _vales = new TrackableCollection<Vale>();
                    _vales.CollectionChanged += FixupVales;
                }
                return _vales;
            }
            set
            {
                if (!ReferenceEquals(_vales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_vales != null)
                    {
                        _vales.CollectionChanged -= FixupVales;
                    }
                    _vales = value;
                    if (_vales != null)
                    {
                        _vales.CollectionChanged += FixupVales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Vales");
                }
            }
        }
        private TrackableCollection<Vale> _vales;
    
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Mailings");
                }
            }
        }
        private TrackableCollection<Mailing> _mailings;
    
        /// <summary>
        /// CategoriaCliente is handled like Empresa through FixupCategoriaCliente.
        /// CategoriaClienteReal further down reads it but hides a category that is not enabled.
        /// </summary>
        [DataMember]
        public CategoriaClienteRetail CategoriaCliente
        {
            get
            {
                return _categoriaCliente;
            }
            set
            {
                if (!ReferenceEquals(_categoriaCliente, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? this._categoriaCliente : null;
                    _categoriaCliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCategoriaCliente(previousValue);
                        OnNavigationPropertyChanged("CategoriaCliente");
                    }
                }
            }
        }
        private CategoriaClienteRetail _categoriaCliente;
    
        /// <summary>
        /// CuentasSistExterno is the list that ConectadoSistema scans to decide whether the client
        /// is linked to a named external system.
        /// </summary>
        [DataMember]
        public TrackableCollection<CuentaCliente> CuentasSistExterno
        {
            get
            {
                if (_cuentasSistExterno == null)
                {
                    _cuentasSistExterno = new TrackableCollection<CuentaCliente>();
                    _cuentasSistExterno.CollectionChanged += FixupCuentasSistExterno;
                }
                return _cuentasSistExterno;
            }
            set
            {
                if (!ReferenceEquals(_cuentasSistExterno, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cuentasSistExterno != null)
                    {
                        _cuentasSistExterno.CollectionChanged -= FixupCuentasSistExterno;
                    }
                    _cuentasSistExterno = value;
                    if (_cuentasSistExterno != null)
                    {
                        _cuentasSistExterno.CollectionChanged += FixupCuentasSistExterno;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CuentasSistExterno");
                }
            }
        }
        private TrackableCollection<CuentaCliente> _cuentasSistExterno;
    
        /// <summary>
        /// SucursalCreacion is handled like Empresa through FixupSucursalCreacion, with
        /// IDSucursalCreacion as its key.
        /// </summary>
        [DataMember]
        public Sucursal SucursalCreacion
        {
            get
            {
                return _sucursalCreacion;
            }
            set
            {
                if (!ReferenceEquals(_sucursalCreacion, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? this._sucursalCreacion : null;
                    _sucursalCreacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalCreacion(previousValue);
                        OnNavigationPropertyChanged("SucursalCreacion");
                    }
                }
            }
        }
        private Sucursal _sucursalCreacion;
    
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
                if (!ReferenceEquals(_documentoFormularioOtros, value))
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
        /// Recibos gets the same cascade wiring as ClientesSuspenciones. Each receipt's
        /// HandleCascadeDelete follows this client's tracker state changes, both when the
        /// collection is replaced and, through FixupRecibos, when items are added.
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
                if (!ReferenceEquals(_recibos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recibos != null)
                    {
                        _recibos.CollectionChanged -= FixupRecibos;
                        foreach (var item in _recibos)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _recibos = value;
                    if (_recibos != null)
                    {
                        _recibos.CollectionChanged += FixupRecibos;
                        foreach (var item in _recibos)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Recibos");
                }
            }
        }
        private TrackableCollection<Recibo> _recibos;
    
        /// <summary>
        /// Orden is a collection like the others, with FixupOrden attached and the same replacement
        /// rules.
        /// </summary>
        [DataMember]
        public TrackableCollection<Orden> Orden
        {
            get
            {
                if (_orden == null)
                {
                    _orden = new TrackableCollection<Orden>();
                    _orden.CollectionChanged += FixupOrden;
                }
                return _orden;
            }
            set
            {
                if (!ReferenceEquals(_orden, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_orden != null)
                    {
                        _orden.CollectionChanged -= FixupOrden;
                    }
                    _orden = value;
                    if (_orden != null)
                    {
                        _orden.CollectionChanged += FixupOrden;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Orden");
                }
            }
        }
        private TrackableCollection<Orden> _orden;
    
        [DataMember]
        public TrackableCollection<CuponPromo> CUPON_PROMO
        {
            get
            {
                if (_cUPON_PROMO == null)
                {
                    _cUPON_PROMO = new TrackableCollection<CuponPromo>();
                    _cUPON_PROMO.CollectionChanged += FixupCUPON_PROMO;
                }
                return _cUPON_PROMO;
            }
            set
            {
                if (!ReferenceEquals(_cUPON_PROMO, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cUPON_PROMO != null)
                    {
                        _cUPON_PROMO.CollectionChanged -= FixupCUPON_PROMO;
                    }
                    _cUPON_PROMO = value;
                    if (_cUPON_PROMO != null)
                    {
                        _cUPON_PROMO.CollectionChanged += FixupCUPON_PROMO;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CUPON_PROMO");
                }
            }
        }
        private TrackableCollection<CuponPromo> _cUPON_PROMO;
    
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
                if (!ReferenceEquals(_facturasCompra, value))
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
        /// <summary>
        /// Scalar changes move the tracker to Modified only when it is neither Added nor Deleted.
        /// Editing a new client therefore keeps it Added, and editing a deleted one keeps it
        /// Deleted. After that, listeners get PropertyChanged with the property name.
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
        /// Navigation changes only notify listeners and leave the tracker state untouched. The
        /// fixup methods record relationship edits through the tracker's original-value and
        /// collection records.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// PropertyChanged is implemented explicitly, so listeners must subscribe through the
        /// INotifyPropertyChanged interface. Both scalar and navigation changes raise the private
        /// backing event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is created on first read, so reading ChangeTracker on a fresh instance
        /// always yields one. Setting it moves the Deleted handler from the old tracker to the new
        /// one. Because it is a DataMember, a deserialized tracker arrives through this setter and
        /// gets the handler there.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing when the tracker is created means the Deleted handling also
                    // works for a tracker nobody assigned explicitly.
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When the tracker signals a change to Deleted, every relationship of this client is
        /// cleared. The deleted client then no longer holds children and no longer sits in its
        /// parents' Clientes lists.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// HandleCascadeDelete is the handler another entity's tracker can subscribe to. When that
        /// entity's state changes to Deleted, this client is passed to MarkAsDeleted as well; any
        /// other new state is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// IsDeserializing is true only between the OnDeserializing and OnDeserialized callbacks.
        /// Every fixup method and foreign-key setter checks it, so restoring fields one by one
        /// neither clears references nor adds entries to the other side.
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
            // The flag is cleared before tracking is enabled, so any set made after
            // deserialization runs its fixups normally.
            IsDeserializing = false;
            // Tracking is switched on after every deserialization, whatever the tracker's flag was
            // when it was serialized. Edits made on the receiving side are therefore recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Setting the three references to null runs their fixups, which take this client out of
        /// each parent's Clientes and null IDEmpresa, IDCategoriaCliente and IDSucursalCreacion.
        /// Clearing each collection runs its Fixup handler for the items that the collection
        /// reports as removed.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AsuntosCliente.Clear();
            ClientesSuspenciones.Clear();
            this.Empresa = null;
            Facturas.Clear();
            Pedidos.Clear();
            PrestamosMercaderia.Clear();
            Remitos.Clear();
            ReservasMercaderia.Clear();
            Vales.Clear();
            Mailings.Clear();
            CategoriaCliente = null;
            CuentasSistExterno.Clear();
            SucursalCreacion = null;
            this.DocumentoFormularioOtros.Clear();
            Recibos.Clear();
            this.Orden.Clear();
            CUPON_PROMO.Clear();
            FacturasCompra.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// FixupEmpresa keeps the Empresa reference, the company's Clientes list and IDEmpresa
        /// consistent after the reference changes. The client leaves the old company's list and
        /// joins the new one's if it is absent there. IDEmpresa then takes the new company's key,
        /// or becomes null when the reference is cleared; every call in this class leaves skipKeys
        /// false.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Clientes.Contains(this))
            {
                previousValue.Clientes.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.Clientes.Contains(this))
                {
                    // If the company's own collection handler assigns the company back to this
                    // client, the setter's ReferenceEquals check makes that a no-op. The two sides
                    // therefore do not loop.
                    Empresa.Clientes.Add(this);
                }
        
                // This goes through the IDEmpresa setter. Empresa already holds the new company,
                // so the key matches and the setter does not clear the reference again.
                IDEmpresa = Empresa.IDEmpresa;
            }
            else if (!skipKeys)
            {
                IDEmpresa = null;
            }
    
            // With tracking on, the old company is recorded as the original value, unless the new
            // company equals the recorded original, in which case the record is dropped. Starting
            // from company A, setting B and then A again leaves no pending change. A new company
            // that is not yet tracked is started, so its own edits are recorded too.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupCategoriaCliente runs the same steps as FixupEmpresa for the category. It uses the
        /// category's Clientes list, copies IDCategoriaClienteRetail into IDCategoriaCliente, and
        /// records the original under "CategoriaCliente".
        /// </summary>
        private void FixupCategoriaCliente(CategoriaClienteRetail previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Clientes.Contains(this))
            {
                previousValue.Clientes.Remove(this);
            }
    
            if (CategoriaCliente != null)
            {
                if (!CategoriaCliente.Clientes.Contains(this))
                {
                    CategoriaCliente.Clientes.Add(this);
                }
        
                IDCategoriaCliente = CategoriaCliente.IDCategoriaClienteRetail;
            }
            else if (!skipKeys)
            {
                IDCategoriaCliente = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaCliente") && ChangeTracker.OriginalValues["CategoriaCliente"] == CategoriaCliente)
                {
                    ChangeTracker.OriginalValues.Remove("CategoriaCliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CategoriaCliente", previousValue);
                }
                if (CategoriaCliente != null && !CategoriaCliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    CategoriaCliente.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupSucursalCreacion runs the same steps as FixupEmpresa for the creating branch. It
        /// uses the branch's Clientes list, copies IDSucursal into IDSucursalCreacion, and records
        /// the original under "SucursalCreacion".
        /// </summary>
        private void FixupSucursalCreacion(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Clientes.Contains(this))
            {
                previousValue.Clientes.Remove(this);
            }
    
            if (SucursalCreacion != null)
            {
                if (!SucursalCreacion.Clientes.Contains(this))
                {
                    SucursalCreacion.Clientes.Add(this);
                }
        
                IDSucursalCreacion = SucursalCreacion.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursalCreacion = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalCreacion") && ChangeTracker.OriginalValues["SucursalCreacion"] == SucursalCreacion)
                {
                    ChangeTracker.OriginalValues.Remove("SucursalCreacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalCreacion", previousValue);
                }
                if (SucursalCreacion != null && !SucursalCreacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalCreacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupAsuntosCliente runs on every change of AsuntosCliente. Each added item gets this
        /// client as its Cliente and, when tracking is on, starts tracking and is recorded as an
        /// addition. Each removed item loses its Cliente only if that still points here, so an item
        /// already moved to another client is not disturbed; the removal is recorded either way
        /// while tracking is on.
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
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The records are kept only while this client is tracking. With tracking
                        // off, the item is still attached, but no addition is logged.
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AsuntoCliente item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupClientesSuspenciones follows FixupAsuntosCliente and also subscribes each added
        /// item's HandleCascadeDelete to this client's tracker, unsubscribing removed ones. The
        /// subscription sits outside the tracking check, so it happens even when tracking is off.
        /// </summary>
        private void FixupClientesSuspenciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ClienteSuspenciones item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesSuspenciones", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ClienteSuspenciones item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesSuspenciones", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// FixupFacturas keeps each Factura's Cliente in step with Facturas in the same way as
        /// FixupAsuntosCliente. No cascade-delete hook is attached for invoices.
        /// </summary>
        private void FixupFacturas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupPedidos applies the one-to-many pattern to Pedidos, recording additions and
        /// removals under the name "Pedidos".
        /// </summary>
        private void FixupPedidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Pedidos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupPrestamosMercaderia applies the one-to-many pattern to PrestamosMercaderia. A
        /// removed loan keeps its Cliente if it has already been assigned elsewhere.
        /// </summary>
        private void FixupPrestamosMercaderia(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PrestamoMercaderia item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PrestamosMercaderia", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PrestamoMercaderia item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PrestamosMercaderia", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupRemitos applies the one-to-many pattern to Remitos; untracked remitos start
        /// tracking when this client is tracking.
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
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupReservasMercaderia applies the one-to-many pattern to ReservasMercaderia, with
        /// records under the name "ReservasMercaderia".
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
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderia", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupVales applies the one-to-many pattern to Vales; each added vale gets this client as
        /// its Cliente.
        /// </summary>
        private void FixupVales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Vale item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Vales", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Vale item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Vales", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Mailings is many-to-many. Instead of setting a single Cliente, the handler adds this
        /// client to the mailing's own Clientes list and removes it again on removal. The Contains
        /// checks mean an entry already present is not added twice and a missing one is not
        /// removed.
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
                    if (!item.Clientes.Contains(this))
                    {
                        item.Clientes.Add(this);
                    }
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
                    if (item.Clientes.Contains(this))
                    {
                        item.Clientes.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Mailings", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupCuentasSistExterno applies the one-to-many pattern to the external-system accounts
        /// that ConectadoSistema reads.
        /// </summary>
        private void FixupCuentasSistExterno(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CuentaCliente item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CuentasSistExterno", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CuentaCliente item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuentasSistExterno", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupDocumentoFormularioOtros applies the one-to-many pattern to
        /// DocumentoFormularioOtros, with records under that same name.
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
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupRecibos works like FixupClientesSuspenciones. Receipts get the cascade-delete
        /// subscription when added and lose it when removed, independent of the tracking flag.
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
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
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
        /// FixupOrden applies the one-to-many pattern to the Orden collection, with records under
        /// the name "Orden".
        /// </summary>
        private void FixupOrden(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Orden item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Orden", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Orden item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Orden", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupCUPON_PROMO applies the one-to-many pattern to CUPON_PROMO, with records under the
        /// name "CUPON_PROMO".
        /// </summary>
        private void FixupCUPON_PROMO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CuponPromo item in e.NewItems)
                {
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CUPON_PROMO", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CuponPromo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CUPON_PROMO", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// FixupFacturasCompra applies the one-to-many pattern to FacturasCompra, with records
        /// under the name "FacturasCompra".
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
                    item.Cliente = this;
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
                    if (ReferenceEquals(item.Cliente, this))
                    {
                        item.Cliente = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasCompra", item);
                    }
                }
            }
        }

    /// <summary>
    /// Saved clients hash by their key, so ID 42 hashes to 42, and an ID above int.MaxValue is
    /// narrowed by the unchecked cast. Clients with ID 0 or less fall back to the default object
    /// hash.
    /// </summary>
    public override int GetHashCode()
    {
        if (ID > 0)
            return (int)ID;
        else
            return base.GetHashCode();
    }

    #endregion
    #region EntityProperties

    /// <summary>
    /// CondicionIVA is the typed view of tCondicionIVA. Enum casts do not check membership, so an
    /// unknown stored integer comes back as an undefined CondicionIVA value.
    /// </summary>
    public CondicionIVA CondicionIVA
    {
        get { return (CondicionIVA)tCondicionIVA; }
        set { tCondicionIVA = (int)value; }
    }

    #endregion
    
        #region ISTEntity Members

        /// <summary>
        /// Validate normalizes text before checking it. Nombre, Notas and EmpresaCliente go through
        /// TrimOrEmpty and FixTildesInvertidos, while NumeroRegistroImpositivo only goes through
        /// TrimOrEmpty. Every assignment uses the tracked setter, so only a value that actually
        /// changes marks the client Modified.
        /// </summary>
        public virtual void Validate()
        {
            Nombre = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(Nombre));
            Notas = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(Notas));
            NumeroRegistroImpositivo = StringUtils.TrimOrEmpty(NumeroRegistroImpositivo);
            EmpresaCliente = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(EmpresaCliente));

            // Blank optional text is stored as null rather than as an empty string. This applies
            // to EmpresaCliente and NumeroRegistroImpositivo, but not to Notas.
            if (StringUtils.IsNullOrWhiteSpace(EmpresaCliente))
                EmpresaCliente = null;

            if (StringUtils.IsNullOrWhiteSpace(NumeroRegistroImpositivo))
                NumeroRegistroImpositivo = null;

            // An empty Nombre after normalization throws InvalidPropertyValueException naming that
            // property. The earlier normalizing assignments have already been applied by then.
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }
        /// <summary>
        /// No unique constraints beyond the key are declared, and each call returns a new empty
        /// list. The method is virtual, so a derived type can return its own list.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>();
        }

        #endregion

        #region Herencia object
        /// <summary>
        /// Equality is delegated to IsEntityEqual, while GetHashCode above hashes saved clients by
        /// their key.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// ToString returns Nombre as stored, which can be null until a name is assigned.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        #endregion
        #region Propiedades Calculadas

        /// <summary>
        /// FullNombre picks the display name by runtime type. A ClienteRetail shows NombreApellido,
        /// a ClienteMayorista shows EmpresaCliente (which Validate may have set to null), and any
        /// other client shows Nombre.
        /// </summary>
        public string FullNombre
        {
            get
            {
                if (this is ClienteRetail) return (this as ClienteRetail).NombreApellido;
                else if (this is ClienteMayorista) return EmpresaCliente;
                else
                    return Nombre;
            }
        }

        public CategoriaClienteRetail CategoriaClienteReal
        {
            get
            {
                //Se ignora la categoria de cliente que no este Habilitada
                if (CategoriaCliente == null) return null;
                // IDCategoriaCliente is not consulted here. A key whose category object is not
                // loaded also yields null.
                if (!CategoriaCliente.Habilitado) return null;
                return CategoriaCliente;
            }
        }


        /// <summary>
        /// Telefonos gives Telefono1 alone, or both numbers joined by a slash when Telefono2 is not
        /// blank. "111" and "222" give "111/222". A null Telefono1 with "222" gives "/222", and a
        /// blank Telefono2 is left out entirely.
        /// </summary>
        public string Telefonos
        {
            get
            {
                string result = Telefono1;
                if (!MileLio.Commons.Utils.StringUtils.IsNullOrWhiteSpace(Telefono2))
                    result += "/" + Telefono2;
                return result;
            }
        }

        #endregion
        #region Sistemas Externos
        /// <summary>
        /// _properties is created on first AddPropiedadExterna and keyed by the upper-cased
        /// PropiedadExternaFactura.Key. It is not a DataMember, so it is not serialized with the
        /// client and takes no part in change tracking. Its values are only ever the instances
        /// added through AddPropiedadExterna.
        /// </summary>
        Dictionary<string, object> _properties;

        /// <summary>
        /// ConectadoSistema is true when any linked account's SistemaExterno.Implementacion starts
        /// with the given name; both sides are upper-cased with the current culture. "abc" matches
        /// "ABCDEF" but not "XABC". A null name becomes empty, and every string starts with the
        /// empty string, so null or "" returns true as soon as the client has one account.
        /// </summary>
        public bool ConectadoSistema(string nombreSistema)
        {
            nombreSistema = nombreSistema ?? "";
            nombreSistema = nombreSistema.ToUpper();
            foreach (CuentaCliente c in CuentasSistExterno)
            {
                if (c.SistemaExterno.Implementacion.ToUpper().StartsWith(nombreSistema)) return true;
            }
            return false;
        }

        /// <summary>
        /// Keys are upper-cased, so "Sys.Cod" and "SYS.COD" collide. Adding a second property with
        /// an equal key throws BusinessException and keeps the first one. The capacity of 10 is
        /// only an initial sizing hint.
        /// </summary>
        public void AddPropiedadExterna(PropiedadExternaFactura prop)
        {
            if (_properties == null) _properties = new Dictionary<string, object>(10);
            string key = prop.Key.ToUpper();
            if (!_properties.ContainsKey(key))
                _properties.Add(key, prop);
            else throw new MileLio.Commons.Exceptions.BusinessException("Propiedad " + key + " ya agregada");
        }

        /// <summary>
        /// Indica si ya se agrego la propiedad externa
        /// </summary>
        public bool ContainsPropiedadExterna(PropiedadExternaFactura prop)
        {
            // The lookup uses the same upper-cased key as AddPropiedadExterna, so it answers true
            // for any stored property with an equal key, not only for the same instance.
            if (_properties == null) return false;
            string key = prop.Key.ToUpper();
            return _properties.ContainsKey(key);
        }

        /// <summary>
        /// Borra las propiedades externas
        /// </summary>
        public void ClearPropiedadesExternas()
        {
            // The whole map is dropped rather than emptied. Lookups then return false or null, and
            // the next AddPropiedadExterna creates a new map.
            _properties = null;
        }

        /// <summary>
        /// ValorPropiedadExterna builds the key as system name, a dot and property name,
        /// upper-cased, so ("sys", "cod") looks up "SYS.COD". It only finds properties whose Key
        /// was written in that composite form. A null part concatenates as empty, so (null, "cod")
        /// looks up ".COD". It returns null when nothing was added or the key is absent.
        /// </summary>
        public PropiedadExternaFactura ValorPropiedadExterna(string nombreSistema, string nombrePropiedad)
        {
            if (_properties == null) return null;
            string key = nombreSistema + "." + nombrePropiedad;
            key = key.ToUpper();

            if (_properties.ContainsKey(key))
                return _properties[key] as PropiedadExternaFactura;
            else return null;
        }

        #endregion

        /// <summary>
        /// A suspended client gets the localized label from EntitiesFields; any other client gets
        /// an empty string, never null.
        /// </summary>
        public string SuspendidoString
        {
            get
            {
                if (Suspendido) return MileLio.Commons.Properties.EntitiesFields.Property_Suspendido;
                else return "";
            }
        }

        /// <summary>
        /// GetDireccion returns Direccion for retail clients and FirstDireccionFacturacion for
        /// wholesale clients. A client that is neither gets null.
        /// </summary>
        internal Direccion GetDireccion()
        {
            ClienteRetail cr = this as ClienteRetail;
            if (cr != null)
                return cr.Direccion;
            else
            {
                ClienteMayorista cm = this as ClienteMayorista;
                if (cm != null) return cm.FirstDireccionFacturacion;
                else return null;
            }
        }

        /// <summary>
        /// CategoriaClienteRetailDescuento and CategoriaClienteRetailListaPrecios are plain fields
        /// with no DataMember, no change tracking and no PropertyChanged. They live in memory only,
        /// do not survive serialization, and never mark the client modified.
        /// </summary>
        double _clienteRetailDescuento;
        public double CategoriaClienteRetailDescuento
        {
            get { return _clienteRetailDescuento; }
            set { _clienteRetailDescuento = value; }
        }

        ListaPrecio _categoriaClienteRetailListaPrecios;
        public ListaPrecio CategoriaClienteRetailListaPrecios
        {
            get { return _categoriaClienteRetailListaPrecios; }
            set { _categoriaClienteRetailListaPrecios = value; }
        }
    }
}
