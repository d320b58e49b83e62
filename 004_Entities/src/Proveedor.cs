/*
 * Holds the tracked data for a Proveedor row: primitive columns, one reference to DatosEmpresa and
 * twelve child collections, all marked for data-contract serialization. Each non-key primitive
 * setter hands the old value to the ChangeTracker, stores the new one and calls OnPropertyChanged,
 * which moves an entity that is not Added or Deleted to Modified and raises PropertyChanged. Each
 * collection is created on first read and wired to its own fixup handler, which sets every child's
 * Proveedor back-reference and records additions and removals while tracking is enabled. The
 * DatosEmpresa setter runs FixupDatosEmpresa to keep the company's Proveedores list and
 * IDDatosEmpresa in step. Deserialization callbacks turn fixup off while members load and turn
 * tracking on afterwards, and a change to the Deleted state empties every navigation property.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    #region Enumerations
    #endregion
    // The KnownType list names every related entity type the serializer may meet in a Proveedor
    // graph. IsReference=true makes it keep object identity, so a child whose Proveedor points
    // back at this instance serializes as a reference rather than looping.
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Recibo))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Transporte))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.UnidadFisica))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.FacturaCompra))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.CodigoBarra))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.DatosEmpresa))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Orden))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.OrdenEntregaParcial))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Pedido))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.PrecioProveedor))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Remito))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.ProductoEmpresa))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.ChequeEmitido))]
    public partial class Proveedor : global::MileLio.Commons.Interfaces.ISTEntity, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, global::MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        // Primary key value; its setter is the only primitive setter that does not record an
        // original value and that can throw.
        private long _iDProveedor;
        private string _nombre;
        private string _codigo;
        // Nullable, so null and a value compare as different in the setter, and clearing it is
        // recorded as a change.
        private System.Nullable<long> _numRegImpositivo;
        private long _iDDatosEmpresa;
        // Creation and modification user and time; creation fields are non-nullable, the
        // modification pair is nullable so it can stay empty until a first change.
        private long _usrCreacion;
        private System.DateTime _fechaCreacion;
        private System.Nullable<long> _usrModificacion;
        private System.Nullable<System.DateTime> _fechaModificacion;
        // Generic extra columns, three numeric and three text; they are tracked exactly like the
        // named columns.
        private System.Nullable<double> _dato1;
        private System.Nullable<double> _dato2;
        private System.Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        // Concurrency token column; compared by reference in its setter, not by content.
        private byte[] _rowVersion;
        private bool _borrado;
        private string _email;
        private string _notas;
        private string _razonSocial;
        private string _telefono1;
        private string _telefono2;
        private string _fax;
        private string _nroContabilidad;
        // Child collections start null and are created by their getters, which also attach the
        // matching fixup handler.
        private TrackableCollection<global::MileLio.Entities.CodigoBarra> _codigosBarras;
        // Single parent reference; kept in step with _iDDatosEmpresa by FixupDatosEmpresa and by
        // the IDDatosEmpresa setter.
        private global::MileLio.Entities.DatosEmpresa _datosEmpresa;
        private TrackableCollection<global::MileLio.Entities.Orden> _ordenes;
        private TrackableCollection<global::MileLio.Entities.OrdenEntregaParcial> _entregasParcialesOrden;
        private TrackableCollection<global::MileLio.Entities.Pedido> _pedidos;
        private TrackableCollection<global::MileLio.Entities.PrecioProveedor> _preciosProveedoresSKUs;
        private TrackableCollection<global::MileLio.Entities.Remito> _remitos;
        private TrackableCollection<global::MileLio.Entities.Transporte> _transportes;
        private TrackableCollection<global::MileLio.Entities.UnidadFisica> _unidadesFisicas;
        private TrackableCollection<global::MileLio.Entities.ProductoEmpresa> _productosEmpresa;
        private TrackableCollection<global::MileLio.Entities.ChequeEmitido> _chequesEmitidos;
        private TrackableCollection<global::MileLio.Entities.FacturaCompra> _facturasCompra;
        private TrackableCollection<global::MileLio.Entities.Recibo> _rECIBO;
        // Created lazily by the ChangeTracker getter; every setter reads that getter, so the first
        // assignment creates it.
        private ObjectChangeTracker _changeTracker;

        #region Primitive Properties

        // The key may change only while tracking is off or the entity is in the Added state.
        // Example: a tracked, Unchanged entity with IDProveedor 5 throws when set to 6, while
        // setting 5 again does nothing because the equality check skips it.
        [DataMember]
        public long IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    // Added entities are exempt because their key is not yet fixed in the store;
                    // any other tracked state throws before the field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDProveedor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }

        // Pattern shared by the non-key columns: skip equal values, give the tracker the old
        // value, store the new one, then notify. Recording first matters, because after the
        // assignment the old value is gone.
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // String inequality here is by value, so assigning an equal string built elsewhere
                // records nothing and raises nothing.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        // Validate writes this property after trimming, so a Codigo with surrounding spaces
        // becomes a recorded change.
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        // NumRegImpositivoStr writes through this setter, so parsing from text is tracked the same
        // as a direct assignment.
        [DataMember]
        public System.Nullable<long> NumRegImpositivo
        {
            get { return _numRegImpositivo; }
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

        // Besides tracking, this setter keeps the foreign key and the DatosEmpresa reference
        // consistent: if an attached company has a different key, the reference is dropped.
        [DataMember]
        public long IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDatosEmpresa", _iDDatosEmpresa);
                    // While deserializing, the reference is left as loaded, so the key and the
                    // reference keep whatever values arrive in the payload.
                    if (!IsDeserializing)
                    {
                        // Example: DatosEmpresa with IDDatosEmpresa 3 is attached and the key is
                        // set to 7; the reference is set to null, which runs FixupDatosEmpresa and
                        // removes this Proveedor from the old company's Proveedores. Setting 3
                        // keeps the reference.
                        if (DatosEmpresa != null && DatosEmpresa.IDDatosEmpresa != value)
                        {
                            DatosEmpresa = null;
                        }
                    }
                    // The field is written after the reference is cleared; FixupDatosEmpresa does
                    // not copy a key back when DatosEmpresa is null, so the new value stands.
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }

        // Creation user id; non-nullable, so a new entity starts with 0 until assigned.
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

        // DateTime is a value type, so an unset creation time is DateTime.MinValue rather than
        // null.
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

        // Nullable audit user; a transition between null and a value counts as a change.
        [DataMember]
        public System.Nullable<long> UsrModificacion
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

        // Nullable audit time; lifted comparison treats null and any date as different.
        [DataMember]
        public System.Nullable<System.DateTime> FechaModificacion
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

        // Nullable double compared with lifted !=, so a null field never equals a number and two
        // nulls are equal.
        [DataMember]
        public System.Nullable<double> Dato1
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

        [DataMember]
        public System.Nullable<double> Dato2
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

        [DataMember]
        public System.Nullable<double> Dato3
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

        // Text extra column; same value comparison as the other string columns.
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

        // Arrays are compared by reference, so assigning a new array with identical bytes still
        // records a change and marks the entity Modified.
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

        // A plain flag column; a change from false to true goes through the same tracking path as
        // any other column.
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

        // Contact and descriptive text columns; none of them are checked by Validate.
        [DataMember]
        public string Email
        {
            get { return _email; }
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

        [DataMember]
        public string Notas
        {
            get { return _notas; }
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

        [DataMember]
        public string RazonSocial
        {
            get { return _razonSocial; }
            set
            {
                if (_razonSocial != value)
                {
                    ChangeTracker.RecordOriginalValue("RazonSocial", _razonSocial);
                    _razonSocial = value;
                    OnPropertyChanged("RazonSocial");
                }
            }
        }

        [DataMember]
        public string Telefono1
        {
            get { return _telefono1; }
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

        [DataMember]
        public string Telefono2
        {
            get { return _telefono2; }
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

        [DataMember]
        public string Fax
        {
            get { return _fax; }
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

        // Last primitive column; like the others, setting it on an Unchanged tracked entity moves
        // it to Modified through OnPropertyChanged.
        [DataMember]
        public string NroContabilidad
        {
            get { return _nroContabilidad; }
            set
            {
                if (_nroContabilidad != value)
                {
                    ChangeTracker.RecordOriginalValue("NroContabilidad", _nroContabilidad);
                    _nroContabilidad = value;
                    OnPropertyChanged("NroContabilidad");
                }
            }
        }

        #endregion

        #region Navigation Properties

        // The getter never returns null: on first read it creates an empty collection and attaches
        // FixupCodigosBarras, so adding items through this property always sets their
        // back-reference.
        [DataMember]
        public TrackableCollection<CodigoBarra> CodigosBarras
        {
            get
            {
                if (_codigosBarras == null)
                {
                    _codigosBarras = new TrackableCollection<CodigoBarra>();
                    _codigosBarras.CollectionChanged += FixupCodigosBarras;
                }
                return _codigosBarras;
            }
            set
            {
                if (!ReferenceEquals(_codigosBarras, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet allows it; with tracking on, changes must go through Add
                    // and Remove so they are recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is detached from the old collection so later edits to it no
                    // longer rewrite children's Proveedor or touch this tracker.
                    if (_codigosBarras != null)
                    {
                        _codigosBarras.CollectionChanged -= FixupCodigosBarras;
                    }
                    _codigosBarras = value;
                    if (_codigosBarras != null)
                    {
                        // Only subsequent edits raise fixup; items already inside the assigned
                        // collection are not given a back-reference or recorded by this setter.
                        _codigosBarras.CollectionChanged += FixupCodigosBarras;
                    }
                    // With ManualPropertySet the swap is silent; otherwise listeners get a
                    // PropertyChanged, without the Modified state change that primitive properties
                    // cause.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("CodigosBarras");
                }
            }
        }

        // Unlike the collections, the parent reference may be replaced while tracking is on; fixup
        // and notification run unless ManualPropertySet is set.
        [DataMember]
        public DatosEmpresa DatosEmpresa
        {
            get { return _datosEmpresa; }
            set
            {
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    // previousValue stays null under ManualPropertySet, and in that case
                    // FixupDatosEmpresa is not called at all.
                    DatosEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _datosEmpresa;
                    _datosEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs after the field is written, because it reads the new
                        // DatosEmpresa to add this entity to its Proveedores and copy its key.
                        FixupDatosEmpresa(previousValue);
                        OnNavigationPropertyChanged("DatosEmpresa");
                    }
                }
            }
        }

        // Same lazy creation and guarded replacement as CodigosBarras, with FixupOrdenes keeping
        // each Orden's Proveedor pointed at this entity.
        [DataMember]
        public TrackableCollection<Orden> Ordenes
        {
            get
            {
                if (_ordenes == null)
                {
                    _ordenes = new TrackableCollection<Orden>();
                    _ordenes.CollectionChanged += FixupOrdenes;
                }
                return _ordenes;
            }
            set
            {
                if (!ReferenceEquals(_ordenes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ordenes != null)
                    {
                        _ordenes.CollectionChanged -= FixupOrdenes;
                    }
                    _ordenes = value;
                    if (_ordenes != null)
                    {
                        _ordenes.CollectionChanged += FixupOrdenes;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Ordenes");
                }
            }
        }

        // Lazily created, never null from the getter; FixupEntregasParcialesOrden links each added
        // OrdenEntregaParcial back to this Proveedor.
        [DataMember]
        public TrackableCollection<OrdenEntregaParcial> EntregasParcialesOrden
        {
            get
            {
                if (_entregasParcialesOrden == null)
                {
                    _entregasParcialesOrden = new TrackableCollection<OrdenEntregaParcial>();
                    _entregasParcialesOrden.CollectionChanged += FixupEntregasParcialesOrden;
                }
                return _entregasParcialesOrden;
            }
            set
            {
                if (!ReferenceEquals(_entregasParcialesOrden, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entregasParcialesOrden != null)
                    {
                        _entregasParcialesOrden.CollectionChanged -= FixupEntregasParcialesOrden;
                    }
                    _entregasParcialesOrden = value;
                    if (_entregasParcialesOrden != null)
                    {
                        _entregasParcialesOrden.CollectionChanged += FixupEntregasParcialesOrden;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("EntregasParcialesOrden");
                }
            }
        }

        // Pedidos follow the same rules: replacement is refused while tracking is on, and only
        // edits after assignment trigger FixupPedidos.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Pedidos");
                }
            }
        }

        // Supplier price rows; FixupPreciosProveedoresSKUs sets each PrecioProveedor's Proveedor
        // when added and clears it on removal if it still points here.
        [DataMember]
        public TrackableCollection<PrecioProveedor> PreciosProveedoresSKUs
        {
            get
            {
                if (_preciosProveedoresSKUs == null)
                {
                    _preciosProveedoresSKUs = new TrackableCollection<PrecioProveedor>();
                    _preciosProveedoresSKUs.CollectionChanged += FixupPreciosProveedoresSKUs;
                }
                return _preciosProveedoresSKUs;
            }
            set
            {
                if (!ReferenceEquals(_preciosProveedoresSKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_preciosProveedoresSKUs != null)
                    {
                        _preciosProveedoresSKUs.CollectionChanged -= FixupPreciosProveedoresSKUs;
                    }
                    _preciosProveedoresSKUs = value;
                    if (_preciosProveedoresSKUs != null)
                    {
                        _preciosProveedoresSKUs.CollectionChanged += FixupPreciosProveedoresSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PreciosProveedoresSKUs");
                }
            }
        }

        // Same guarded collection pattern; the old collection's handler is removed before the new
        // one is hooked so only one collection drives FixupRemitos.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Remitos");
                }
            }
        }

        // Lazily created Transporte collection wired to FixupTransportes; replacement follows the
        // same ManualPropertySet rule.
        [DataMember]
        public TrackableCollection<Transporte> Transportes
        {
            get
            {
                if (_transportes == null)
                {
                    _transportes = new TrackableCollection<Transporte>();
                    _transportes.CollectionChanged += FixupTransportes;
                }
                return _transportes;
            }
            set
            {
                if (!ReferenceEquals(_transportes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_transportes != null)
                    {
                        _transportes.CollectionChanged -= FixupTransportes;
                    }
                    _transportes = value;
                    if (_transportes != null)
                    {
                        _transportes.CollectionChanged += FixupTransportes;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Transportes");
                }
            }
        }

        // UnidadFisica children; the getter attaches FixupUnidadesFisicas on creation, the setter
        // moves it to any replacement collection.
        [DataMember]
        public TrackableCollection<UnidadFisica> UnidadesFisicas
        {
            get
            {
                if (_unidadesFisicas == null)
                {
                    _unidadesFisicas = new TrackableCollection<UnidadFisica>();
                    _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                }
                return _unidadesFisicas;
            }
            set
            {
                if (!ReferenceEquals(_unidadesFisicas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
                    }
                    _unidadesFisicas = value;
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("UnidadesFisicas");
                }
            }
        }

        // ProductoEmpresa children, managed by FixupProductosEmpresa with the same add and remove
        // bookkeeping.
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

        // ChequeEmitido children; replacement while tracking throws the same
        // InvalidOperationException as the other collections.
        [DataMember]
        public TrackableCollection<ChequeEmitido> ChequesEmitidos
        {
            get
            {
                if (_chequesEmitidos == null)
                {
                    _chequesEmitidos = new TrackableCollection<ChequeEmitido>();
                    _chequesEmitidos.CollectionChanged += FixupChequesEmitidos;
                }
                return _chequesEmitidos;
            }
            set
            {
                if (!ReferenceEquals(_chequesEmitidos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_chequesEmitidos != null)
                    {
                        _chequesEmitidos.CollectionChanged -= FixupChequesEmitidos;
                    }
                    _chequesEmitidos = value;
                    if (_chequesEmitidos != null)
                    {
                        _chequesEmitidos.CollectionChanged += FixupChequesEmitidos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ChequesEmitidos");
                }
            }
        }

        // FacturaCompra children, wired to FixupFacturasCompra on creation or replacement.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasCompra");
                }
            }
        }

        // Recibo children under the name RECIBO; that name is also the key used when recording
        // collection changes in FixupRECIBO.
        [DataMember]
        public TrackableCollection<Recibo> RECIBO
        {
            get
            {
                if (_rECIBO == null)
                {
                    _rECIBO = new TrackableCollection<Recibo>();
                    _rECIBO.CollectionChanged += FixupRECIBO;
                }
                return _rECIBO;
            }
            set
            {
                if (!ReferenceEquals(_rECIBO, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_rECIBO != null)
                    {
                        _rECIBO.CollectionChanged -= FixupRECIBO;
                    }
                    _rECIBO = value;
                    if (_rECIBO != null)
                    {
                        _rECIBO.CollectionChanged += FixupRECIBO;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RECIBO");
                }
            }
        }

        #endregion

        #region ChangeTracking

        // Called by primitive setters: Unchanged and Modified entities become Modified; Added
        // stays Added so it is still inserted, and Deleted stays Deleted.
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event is raised after the state change, so a handler already sees the Modified
            // state.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Navigation changes only notify listeners; they do not set the entity's own state.
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        // reference; the private _propertyChanged event holds the handlers.
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        // Created on first read with HandleObjectStateChanging attached; a replacement tracker
        // gets the handler moved to it, so only the current tracker can trigger clearing on
        // delete.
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
                // Detaching first keeps a discarded tracker from clearing this entity's navigation
                // properties if its state later changes.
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

        // When this entity is about to become Deleted, its links to the company and all children
        // are removed through ClearNavigationProperties.
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // Shaped as an ObjectStateChanging handler: when the reported new state is Deleted, this
        // entity is marked deleted too through MarkAsDeleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // True only between the OnDeserializing and OnDeserialized callbacks; the fixup methods
        // and the IDDatosEmpresa setter skip their cross-linking while it is set.
        protected bool IsDeserializing { get; private set; }

        // The serializer calls this before it assigns any member, so property setters that run
        // during loading see IsDeserializing as true.
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        // Called after all members are loaded; it clears the flag first and then turns tracking
        // on, so any change made after loading is recorded.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        // Goes through the getters, so collections that were never read are created empty before
        // Clear. DatosEmpresa is set through its setter, so the company's Proveedores list also
        // loses this entity.
        protected virtual void ClearNavigationProperties()
        {
            CodigosBarras.Clear();
            DatosEmpresa = null;
            Ordenes.Clear();
            EntregasParcialesOrden.Clear();
            Pedidos.Clear();
            PreciosProveedoresSKUs.Clear();
            Remitos.Clear();
            Transportes.Clear();
            UnidadesFisicas.Clear();
            ProductosEmpresa.Clear();
            ChequesEmitidos.Clear();
            FacturasCompra.Clear();
            RECIBO.Clear();
        }

        #endregion

        #region Association Fixup

        // Keeps both sides of the company link in step after DatosEmpresa changes. Example moving
        // from company A to B: this entity is removed from A.Proveedores, added to B.Proveedores
        // if absent, and IDDatosEmpresa takes B's key, which leaves the B reference in place
        // because the keys now match.
        private void FixupDatosEmpresa(DatosEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Contains checks make the list edits repeatable: running fixup again with the same
            // state adds or removes nothing.
            if (previousValue != null && previousValue.Proveedores.Contains(this))
            {
                previousValue.Proveedores.Remove(this);
            }

            // With a null company the key is left as it was, so clearing the reference does not by
            // itself reset IDDatosEmpresa.
            if (DatosEmpresa != null)
            {
                if (!DatosEmpresa.Proveedores.Contains(this))
                {
                    DatosEmpresa.Proveedores.Add(this);
                }

                // This assignment goes through the IDDatosEmpresa setter, which records the old
                // key and marks the entity Modified when the key differs.
                IDDatosEmpresa = DatosEmpresa.IDDatosEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original company is the one now set, the change has been undone,
                // so the entry is removed; otherwise the previous company is recorded as the
                // original.
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa")
                    && ReferenceEquals(ChangeTracker.OriginalValues["DatosEmpresa"], DatosEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                }
                // A newly attached company that is not yet tracked starts tracking, so its later
                // changes are recorded alongside this entity's.
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    DatosEmpresa.StartTracking();
                }
            }
        }

        // Handles edits to CodigosBarras: added items get this as their Proveedor, and removed
        // items lose it. While this entity is tracked, each item is made to track too and the
        // addition or removal is recorded under "CodigosBarras".
        private void FixupCodigosBarras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // NewItems or OldItems may be null, depending on the kind of change; each branch runs
            // only when its list is present.
            if (e.NewItems != null)
            {
                foreach (CodigoBarra item in e.NewItems)
                {
                    // The back-reference is set before tracking is checked, so it is kept even
                    // when this entity is not tracked.
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An untracked child is started before the addition is recorded, so
                            // the child's own later changes are also tracked.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CodigosBarras", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CodigoBarra item in e.OldItems)
                {
                    // A removed item keeps its Proveedor if it already points at another supplier,
                    // e.g. after being moved there first, so the removal does not undo that move.
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    // The removal is recorded even when the item's back-reference was left
                    // unchanged.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CodigosBarras", item);
                    }
                }
            }
        }

        // Same fixup as FixupCodigosBarras for Orden items; changes are recorded under the key
        // "Ordenes", which must match the property name.
        private void FixupOrdenes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Orden item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Ordenes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Orden item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Ordenes", item);
                    }
                }
            }
        }

        // Links OrdenEntregaParcial items to this Proveedor and records changes under
        // "EntregasParcialesOrden" while tracking is enabled.
        private void FixupEntregasParcialesOrden(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (OrdenEntregaParcial item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntregasParcialesOrden", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (OrdenEntregaParcial item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntregasParcialesOrden", item);
                    }
                }
            }
        }

        // Pedido fixup: sets or clears the back-reference and records under "Pedidos"; it does
        // nothing at all while deserializing.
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
                    item.Proveedor = this;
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
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
                    }
                }
            }
        }

        // PrecioProveedor fixup with the key "PreciosProveedoresSKUs"; added items that are not
        // tracked start tracking only when this entity is tracked.
        private void FixupPreciosProveedoresSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PrecioProveedor item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosProveedoresSKUs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PrecioProveedor item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PreciosProveedoresSKUs", item);
                    }
                }
            }
        }

        // Remito fixup; a removed Remito keeps its Proveedor if it already belongs to another
        // supplier.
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
                    item.Proveedor = this;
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
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                    }
                }
            }
        }

        // Transporte fixup recorded under "Transportes"; skipped entirely while IsDeserializing is
        // set.
        private void FixupTransportes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Transporte item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Transportes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Transporte item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Transportes", item);
                    }
                }
            }
        }

        // UnidadFisica fixup; additions and removals are recorded under "UnidadesFisicas" only
        // while this entity's tracking is enabled.
        private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (UnidadFisica item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UnidadFisica item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
        }

        // ProductoEmpresa fixup with the same back-reference and recording steps, keyed
        // "ProductosEmpresa".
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
                    item.Proveedor = this;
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
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
        }

        // ChequeEmitido fixup keyed "ChequesEmitidos"; new cheques get this as Proveedor even when
        // tracking is off.
        private void FixupChequesEmitidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ChequeEmitido item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ChequesEmitidos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ChequeEmitido item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ChequesEmitidos", item);
                    }
                }
            }
        }

        // FacturaCompra fixup keyed "FacturasCompra", following the same add-then-remove order as
        // the other collections.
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
                    item.Proveedor = this;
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
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasCompra", item);
                    }
                }
            }
        }

        // Recibo fixup keyed "RECIBO", matching the property name; like the others, it sets the
        // back-reference on add and clears it on removal only when it still points here.
        private void FixupRECIBO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Recibo item in e.NewItems)
                {
                    item.Proveedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RECIBO", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Recibo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Proveedor, this))
                    {
                        item.Proveedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RECIBO", item);
                    }
                }
            }
        }

        #endregion
    }
}
