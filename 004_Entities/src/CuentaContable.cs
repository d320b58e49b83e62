/*
 * Holds one accounting account of an Empresa as a self-tracking entity that can be serialized as a
 * data contract, with thirteen relationship properties. Scalar setters store the old value in the
 * ObjectChangeTracker before overwriting it, then raise PropertyChanged, which also moves the
 * entity to Modified. Relationship collections are created on first read, and their change events
 * run Fixup handlers that set each child's back-reference and log additions and removals. Empresa
 * and IDEmpresa are kept in step from both sides. Fixups pause while the serializer fills the
 * object, tracking starts when deserialization ends, and a Deleted state empties every
 * relationship.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer write each object once and refer back to it
    /// afterwards. The graph needs this because the account sits in Empresa.Cuenta_Contable while
    /// Empresa points back at it, and children point back through their own account properties. The
    /// KnownType list names the related entity types so they can be read when they appear in this
    /// graph.
    /// </summary>
    [DataContract(IsReference = true)]
	[KnownType(typeof(ImpuestoEmpresa))]
	[KnownType(typeof(TipoMedioPagoEmpresa))]
	[KnownType(typeof(ConfiguracionContableVale))]
	[KnownType(typeof(ConfContableEmpresaGen))]
	[KnownType(typeof(ProductoEmpresa))]
	[KnownType(typeof(ConfiguracionContableTarjetaCredito))]
	[KnownType(typeof(ConfiguracionContableUnidadGestion))]
	[KnownType(typeof(TipoMovimientoCajaEmpresa))]
	[KnownType(typeof(Empresa))]
    public class CuentaContable: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
    	/// <summary>
    	/// Read-only alias of the key IDCuentaContable. The empty private setter gives the
    	/// serializer a setter for this data member, but any value it supplies is discarded; the
    	/// real key travels in IDCuentaContable.
    	/// </summary>
    	[DataMember]
        public long ID{	get { return _iDCuentaContable; } private set { }	}

	    #region Primitive Properties
	    /// <summary>
	    /// Name of the key property, readable without an instance; it returns the same text as the
	    /// instance IDPropertyName below.
	    /// </summary>
	    [DataMember]

        public static string StaticIDPropertyName{ get { return "IDCuentaContable"; } }
        /// <summary>
        /// Instance form of the key property name. Like ID, its setter ignores whatever it is
        /// given.
        /// </summary>
        [DataMember]

		public string IDPropertyName{ get { return "IDCuentaContable"; } private set { } }
        /// <summary>
        /// Reports that the key is the single property IDCuentaContable, readable without an
        /// instance.
        /// </summary>
        [DataMember]

        public static bool StaticHasOnePropertyID{ get { return true; } }
        /// <summary>
        /// Instance form of StaticHasOnePropertyID; it is true here.
        /// </summary>
        [DataMember]
	
	    public bool HasOnePropertyID{ get { return true; } private set { } }

	    /// <summary>
	    /// Database key of the account. Once tracking is on, it may only change while the entity is
	    /// in the Added state. Assigning the value it already has does nothing and never reaches
	    /// that check.
	    /// </summary>
	    [DataMember]
	    public long IDCuentaContable
        {
		    get { return _iDCuentaContable; }
            set
            {
                if (_iDCuentaContable != value)
                {
                    // Example: an entity loaded with ID 5 and tracked in any state other than
                    // Added throws here when set to 6. A new entity in Added, or one with tracking
                    // off, takes the value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCuentaContable' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
				// Unlike the other scalars, no original value is logged for the key, so the
				// tracker keeps no record of a previous key.
				_iDCuentaContable = value;
                    // Goes through OnPropertyChanged, so an entity that is neither Added nor
                    // Deleted is moved to Modified by a key change as well.
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }
        private long _iDCuentaContable;
	    /// <summary>
	    /// Account code. Validate requires it to be non-empty after TrimOrEmpty. It leads the first
	    /// group in GetUniqueKeyProperties and the ToString text.
	    /// </summary>
	    [DataMember]
	    public string Codigo
        {
		    get { return _codigo; }
            set
            {
                // The inequality test stops repeated assignments of the same value from logging an
                // original value or raising events.
                if (_codigo != value)
                {
                    // The old value must be logged before the field is overwritten. Swapping these
                    // two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
				_codigo = value;
                    // Marks the entity Modified unless it is Added or Deleted, then notifies any
                    // PropertyChanged subscribers.
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;
	    /// <summary>
	    /// Account name. Validate requires it, and the second group in GetUniqueKeyProperties pairs
	    /// it with Empresa.
	    /// </summary>
	    [DataMember]
	    public string Nombre
        {
		    get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
				_nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
	    /// <summary>
	    /// Free-text description. No rule or check in this class reads it.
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
	    /// Identifier of the creating user, stored as a plain long. Zero is a possible value, and
	    /// nothing here checks it.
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
	    /// Creation time. DateTime is a value type, so the inequality test compares stored ticks
	    /// rather than references.
	    /// </summary>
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
        private System.DateTime _fechaCreacion;
	    /// <summary>
	    /// Modifying user, null until set. Lifted comparison on Nullable&lt;long&gt; treats two
	    /// nulls as equal, so null to null logs nothing, while null to 7 logs null as the original.
	    /// </summary>
	    [DataMember]
	    public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
	    /// <summary>
	    /// Modification time. It is nullable like UsrModificacion and compared the same way, so
	    /// clearing it back to null counts as a change.
	    /// </summary>
	    [DataMember]
	    public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
	    /// <summary>
	    /// Generic numeric slot; no code in this class gives it a meaning. With
	    /// Nullable&lt;double&gt; comparison, null to 1.5 counts as a change and 1.5 to 1.5 does
	    /// not.
	    /// </summary>
	    [DataMember]
	    public Nullable<double> Dato1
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
        private Nullable<double> _dato1;
	    /// <summary>
	    /// Second generic numeric slot, logged and compared the same way as Dato1.
	    /// </summary>
	    [DataMember]
	    public Nullable<double> Dato2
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
        private Nullable<double> _dato2;
	    /// <summary>
	    /// Third generic numeric slot, logged and compared the same way as Dato1.
	    /// </summary>
	    [DataMember]
	    public Nullable<double> Dato3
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
        private Nullable<double> _dato3;
	    /// <summary>
	    /// Generic text slot. String inequality compares contents, so assigning an equal string
	    /// built elsewhere is not a change.
	    /// </summary>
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
	    /// <summary>
	    /// Second generic text slot, handled like Dato4.
	    /// </summary>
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
	    /// <summary>
	    /// Third generic text slot, handled like Dato4.
	    /// </summary>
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
	    /// <summary>
	    /// Row version bytes. Arrays are compared by reference here, so assigning a different array
	    /// instance with identical bytes still logs an original value and marks the entity
	    /// Modified.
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
	    /// Boolean stored with the row. It is separate from ChangeTracker.State: setting it to true
	    /// marks the entity Modified, not Deleted, and does not clear any relationship.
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
	    /// Auxiliary number. Together with Codigo, NumeroCentroCostos and Empresa it forms the
	    /// first group in GetUniqueKeyProperties.
	    /// </summary>
	    [DataMember]
	    public string NumeroAuxiliar
        {
		    get { return _numeroAuxiliar; }
            set
            {
                if (_numeroAuxiliar != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroAuxiliar", _numeroAuxiliar);
				_numeroAuxiliar = value;
                    OnPropertyChanged("NumeroAuxiliar");
                }
            }
        }
        private string _numeroAuxiliar;
	    /// <summary>
	    /// Third member of the first group in GetUniqueKeyProperties, after Codigo and
	    /// NumeroAuxiliar.
	    /// </summary>
	    [DataMember]
	    public string NumeroCentroCostos
        {
		    get { return _numeroCentroCostos; }
            set
            {
                if (_numeroCentroCostos != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroCentroCostos", _numeroCentroCostos);
				_numeroCentroCostos = value;
                    OnPropertyChanged("NumeroCentroCostos");
                }
            }
        }
        private string _numeroCentroCostos;
	    /// <summary>
	    /// Text stored next to NumeroAuxiliar. Unlike the number, it takes part in no constraint
	    /// group or check here.
	    /// </summary>
	    [DataMember]
	    public string NombreAuxiliar
        {
		    get { return _nombreAuxiliar; }
            set
            {
                if (_nombreAuxiliar != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreAuxiliar", _nombreAuxiliar);
				_nombreAuxiliar = value;
                    OnPropertyChanged("NombreAuxiliar");
                }
            }
        }
        private string _nombreAuxiliar;
	    /// <summary>
	    /// Boolean option stored with the account. Nothing in this class branches on it.
	    /// </summary>
	    [DataMember]
	    public bool MuevePorAuxSucursal
        {
		    get { return _muevePorAuxSucursal; }
            set
            {
                if (_muevePorAuxSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("MuevePorAuxSucursal", _muevePorAuxSucursal);
				_muevePorAuxSucursal = value;
                    OnPropertyChanged("MuevePorAuxSucursal");
                }
            }
        }
        private bool _muevePorAuxSucursal;
	    /// <summary>
	    /// Companion boolean to MuevePorAuxSucursal, logged the same way and likewise not read
	    /// elsewhere in this class.
	    /// </summary>
	    [DataMember]
	    public bool MuevePorCCSucursal
        {
		    get { return _muevePorCCSucursal; }
            set
            {
                if (_muevePorCCSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("MuevePorCCSucursal", _muevePorCCSucursal);
				_muevePorCCSucursal = value;
                    OnPropertyChanged("MuevePorCCSucursal");
                }
            }
        }
        private bool _muevePorCCSucursal;
	    /// <summary>
	    /// Foreign key to the owning Empresa, kept consistent with the Empresa reference.
	    /// FixupEmpresa writes it when a company is attached, and this setter drops a loaded
	    /// company whose key disagrees with the new value.
	    /// </summary>
	    [DataMember]
	    public long IDEmpresa
        {
		    get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    // The old key is logged before the reference can be cleared below, so the
                    // tracker holds the previous key even when that clearing also logs an original
                    // Empresa.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
				    // While the serializer is filling members, the Empresa object referenced here
				    // may still be only partly read. Comparing keys at that point could drop a
				    // valid company, so the cross-check waits until deserialization is over.
				    if (!IsDeserializing)
				    {
				        // Example: Empresa is loaded with IDEmpresa 3 and the key is set to 8. The
				        // reference no longer matches, so it is set to null, and the Empresa
				        // setter's fixup takes this account out of company 3's Cuenta_Contable.
				        // When FixupEmpresa itself assigns the key, the values match and the
				        // reference is kept.
				        if (Empresa != null && Empresa.IDEmpresa != value)
				        {
				            Empresa = null;
                        }
                    }
				// The field is written only after the possible clearing, and FixupEmpresa does not
				// write a key when Empresa is null, so the new value is not overwritten by that
				// nested call.
				_iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
	    /// <summary>
	    /// Boolean option stored with the account. No code in this class reads it apart from the
	    /// tracked setter.
	    /// </summary>
	    [DataMember]
	    public bool NetearCuenta
        {
		    get { return _netearCuenta; }
            set
            {
                if (_netearCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("NetearCuenta", _netearCuenta);
				_netearCuenta = value;
                    OnPropertyChanged("NetearCuenta");
                }
            }
        }
        private bool _netearCuenta;
	    #endregion

	    #region Navigation Properties
	    /// <summary>
	    /// Products that name this account through CuentaContableVentas. Reading it never returns
	    /// null, because the collection is built on first access and wired to its fixup handler.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ProductoEmpresa> ProductosEmpresaCuentaVenta
        {
            get
            {
                // Lazy creation means an entity whose collection was never assigned still hands
                // callers an empty collection that is already wired.
                if (_productosEmpresaCuentaVenta == null)
                {
                    _productosEmpresaCuentaVenta = new TrackableCollection<ProductoEmpresa>();
                    // This subscription is what makes Add and Remove on the collection update the
                    // product's back-reference and this entity's change log.
                    _productosEmpresaCuentaVenta.CollectionChanged += FixupProductosEmpresaCuentaVenta;
                }
                return _productosEmpresaCuentaVenta;
            }
            set
            {
                // Only a different collection instance counts as a change. Reassigning the same
                // instance does nothing, whatever its contents.
                if (!ReferenceEquals(_productosEmpresaCuentaVenta, value))
                {
                    // Replacing the whole collection would skip the per-item logging done by the
                    // fixup handler, so it is refused while tracking is on unless
                    // ManualPropertySet is raised on the tracker.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is detached first so later edits to it no longer run this
                    // entity's fixup.
                    if (_productosEmpresaCuentaVenta != null)
                    {
                        _productosEmpresaCuentaVenta.CollectionChanged -= FixupProductosEmpresaCuentaVenta;
                    }
                    _productosEmpresaCuentaVenta = value;
                    // A null value is accepted. The next read through the getter then replaces it
                    // with a new, empty, wired collection.
                    if (_productosEmpresaCuentaVenta != null)
                    {
                        _productosEmpresaCuentaVenta.CollectionChanged += FixupProductosEmpresaCuentaVenta;
                    }
                    // No notification is raised while ManualPropertySet is on. Unlike a scalar
                    // change, replacing a collection never moves the entity to Modified.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosEmpresaCuentaVenta");
                }
            }
        }
        private TrackableCollection<ProductoEmpresa> _productosEmpresaCuentaVenta;
	    /// <summary>
	    /// Products linked through CuentaContableStock, with the same lazy creation and replacement
	    /// rules as ProductosEmpresaCuentaVenta. A product can appear both here and in the sales
	    /// list, because the two back-references are separate properties.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ProductoEmpresa> ProductosEmpresaCuentaStock
        {
            get
            {
                if (_productosEmpresaCuentaStock == null)
                {
                    _productosEmpresaCuentaStock = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresaCuentaStock.CollectionChanged += FixupProductosEmpresaCuentaStock;
                }
                return _productosEmpresaCuentaStock;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresaCuentaStock, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productosEmpresaCuentaStock != null)
                    {
                        _productosEmpresaCuentaStock.CollectionChanged -= FixupProductosEmpresaCuentaStock;
                    }
                    _productosEmpresaCuentaStock = value;
                    if (_productosEmpresaCuentaStock != null)
                    {
                        _productosEmpresaCuentaStock.CollectionChanged += FixupProductosEmpresaCuentaStock;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosEmpresaCuentaStock");
                }
            }
        }
        private TrackableCollection<ProductoEmpresa> _productosEmpresaCuentaStock;
	    /// <summary>
	    /// ConfiguracionContableTarjetaCredito items whose CuentaContable is this account. It
	    /// follows the same lazy creation, replacement and notification rules as the product
	    /// collections.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ConfiguracionContableTarjetaCredito> ConfiguracionesContablesTarjetaCredito
        {
            get
            {
                if (_configuracionesContablesTarjetaCredito == null)
                {
                    _configuracionesContablesTarjetaCredito = new TrackableCollection<ConfiguracionContableTarjetaCredito>();
                    _configuracionesContablesTarjetaCredito.CollectionChanged += FixupConfiguracionesContablesTarjetaCredito;
                }
                return _configuracionesContablesTarjetaCredito;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesContablesTarjetaCredito, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_configuracionesContablesTarjetaCredito != null)
                    {
                        _configuracionesContablesTarjetaCredito.CollectionChanged -= FixupConfiguracionesContablesTarjetaCredito;
                    }
                    _configuracionesContablesTarjetaCredito = value;
                    if (_configuracionesContablesTarjetaCredito != null)
                    {
                        _configuracionesContablesTarjetaCredito.CollectionChanged += FixupConfiguracionesContablesTarjetaCredito;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesContablesTarjetaCredito");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableTarjetaCredito> _configuracionesContablesTarjetaCredito;
	    /// <summary>
	    /// ConfiguracionContableUnidadGestion items linked through their CuentaContable property.
	    /// The same item type also appears in Conf_Contable_UG1, which uses CuentaDescuentos
	    /// instead, so membership in one collection says nothing about the other.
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
                        _configuracionesContablesUnidadGestion.CollectionChanged += FixupConfiguracionesContablesUnidadGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesContablesUnidadGestion");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _configuracionesContablesUnidadGestion;
	    /// <summary>
	    /// ImpuestoEmpresa items linked through CuentaContable. The collection is built lazily and
	    /// wired to FixupImpuestosEmpresa.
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ImpuestosEmpresa");
                }
            }
        }
        private TrackableCollection<ImpuestoEmpresa> _impuestosEmpresa;
	    /// <summary>
	    /// TipoMovimientoCajaEmpresa items linked through CuentaContable. The whole collection can
	    /// only be replaced while tracking is off or ManualPropertySet is on.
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMovimientoCajaEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCajaEmpresa> _tiposMovimientoCajaEmpresa;
	    /// <summary>
	    /// TipoMedioPagoEmpresa items linked through CuentaContable, with the same lazy creation
	    /// and replacement rules as the other collections.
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMedioPagoEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMedioPagoEmpresa> _tiposMedioPagoEmpresa;
	    /// <summary>
	    /// ConfiguracionContableVale items whose CuentaCobro is this account. Three collections
	    /// hold this item type, one per back-reference: this one, Conf_Contable_Vale1 for
	    /// CuentaEmision, and Conf_Contable_Vale11 for CuentaDescuentos.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ConfiguracionContableVale> Conf_Contable_Vale
        {
            get
            {
                if (_conf_Contable_Vale == null)
                {
                    _conf_Contable_Vale = new TrackableCollection<ConfiguracionContableVale>();
                    _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                }
                return _conf_Contable_Vale;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Vale, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged -= FixupConf_Contable_Vale;
                    }
                    _conf_Contable_Vale = value;
                    if (_conf_Contable_Vale != null)
                    {
                        _conf_Contable_Vale.CollectionChanged += FixupConf_Contable_Vale;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Vale");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableVale> _conf_Contable_Vale;
	    /// <summary>
	    /// ConfiguracionContableVale items linked through CuentaEmision. It is kept apart from the
	    /// other two Vale collections by its own fixup handler and log key.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ConfiguracionContableVale> Conf_Contable_Vale1
        {
            get
            {
                if (_conf_Contable_Vale1 == null)
                {
                    _conf_Contable_Vale1 = new TrackableCollection<ConfiguracionContableVale>();
                    _conf_Contable_Vale1.CollectionChanged += FixupConf_Contable_Vale1;
                }
                return _conf_Contable_Vale1;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Vale1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_Vale1 != null)
                    {
                        _conf_Contable_Vale1.CollectionChanged -= FixupConf_Contable_Vale1;
                    }
                    _conf_Contable_Vale1 = value;
                    if (_conf_Contable_Vale1 != null)
                    {
                        _conf_Contable_Vale1.CollectionChanged += FixupConf_Contable_Vale1;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Vale1");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableVale> _conf_Contable_Vale1;
	    /// <summary>
	    /// Owning company. Unlike the collections, it has no lazy default and may be null. Each
	    /// change made without ManualPropertySet runs FixupEmpresa, which moves this account
	    /// between the companies' Cuenta_Contable lists and copies the key.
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
                if (!ReferenceEquals(_empresa, value))
                {
                    // With ManualPropertySet on, the previous company is not captured and neither
                    // fixup nor notification runs. In that case neither company's list nor
                    // IDEmpresa is touched.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners already see the
                        // updated IDEmpresa and Cuenta_Contable lists when they are called.
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
	    /// <summary>
	    /// ConfiguracionContableUnidadGestion items linked through CuentaDescuentos rather than
	    /// CuentaContable.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ConfiguracionContableUnidadGestion> Conf_Contable_UG1
        {
            get
            {
                if (_conf_Contable_UG1 == null)
                {
                    _conf_Contable_UG1 = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _conf_Contable_UG1.CollectionChanged += FixupConf_Contable_UG1;
                }
                return _conf_Contable_UG1;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_UG1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_UG1 != null)
                    {
                        _conf_Contable_UG1.CollectionChanged -= FixupConf_Contable_UG1;
                    }
                    _conf_Contable_UG1 = value;
                    if (_conf_Contable_UG1 != null)
                    {
                        _conf_Contable_UG1.CollectionChanged += FixupConf_Contable_UG1;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_UG1");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _conf_Contable_UG1;
	    /// <summary>
	    /// ConfContableEmpresaGen items linked through CuentaContable, with the same lazy creation
	    /// and replacement rules as the other collections.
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Empresa_Gen");
                }
            }
        }
        private TrackableCollection<ConfContableEmpresaGen> _conf_Contable_Empresa_Gen;
	    /// <summary>
	    /// ConfiguracionContableVale items linked through CuentaDescuentos, the third of the three
	    /// Vale roles against this account.
	    /// </summary>
	    [DataMember]
	    public TrackableCollection<ConfiguracionContableVale> Conf_Contable_Vale11
        {
            get
            {
                if (_conf_Contable_Vale11 == null)
                {
                    _conf_Contable_Vale11 = new TrackableCollection<ConfiguracionContableVale>();
                    _conf_Contable_Vale11.CollectionChanged += FixupConf_Contable_Vale11;
                }
                return _conf_Contable_Vale11;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_Vale11, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_Vale11 != null)
                    {
                        _conf_Contable_Vale11.CollectionChanged -= FixupConf_Contable_Vale11;
                    }
                    _conf_Contable_Vale11 = value;
                    if (_conf_Contable_Vale11 != null)
                    {
                        _conf_Contable_Vale11.CollectionChanged += FixupConf_Contable_Vale11;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Conf_Contable_Vale11");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableVale> _conf_Contable_Vale11;
	    #endregion

	    #region ChangeTracking
    
        #region INotifyPropertyChanged implementation
        /// <summary>
        /// Raised for scalar changes, and the step that turns an edit into the Modified state.
        /// Added and Deleted are left as they are, so editing a new or deleted entity does not
        /// downgrade its state to Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The state is set even when ChangeTrackingEnabled is false, because this test does
            // not look at that flag.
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
        /// Navigation changes only notify. Their trace in the tracker comes from the fixup
        /// handlers' logged additions, removals and original values, not from the entity state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference. The handlers live in a private event, which subclasses
        /// can only raise through the two On methods above.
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
        /// <summary>
        /// Backing delegate. It is null when nobody has subscribed, which is why both raising
        /// methods test it first.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

	    /// <summary>
	    /// Per-entity tracker holding the state, the enabled flag and logged values. It is a data
	    /// member, so the tracker object is serialized together with the entity.
	    /// </summary>
	    [DataMember]
		public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first use, so every setter above can call it without a null check.
                // The state-change handler is attached at that moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves from the old tracker to the new one, so only the current
                // tracker's state changes clear navigation properties. Assigning null leaves no
                // handler, and the next read creates a fresh tracker.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Listens to this entity's own tracker. When it reports a change to Deleted, every
        /// relationship is emptied so that children and the company no longer reference this
        /// account.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Its signature fits an ObjectStateChanging handler, so it can be attached to another
        /// entity's tracker. When that entity reports Deleted, this account is marked deleted too;
        /// any other new state is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

	    #endregion

        #region ISupportInitialize

        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks. The
        /// fixup handlers and the IDEmpresa cross-check return early while it is set.
        /// </summary>
        protected bool IsDeserializing
        { get;
            private set;
        }

        /// <summary>
        /// Called by the serializer before members are assigned, so setters and collection events
        /// fired while reading skip fixup work and logging.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are read. The flag is cleared first so later edits get normal
        /// fixup, and then tracking is switched on.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled here unconditionally, so changes made to the entity after it is
            // received are logged from the start.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region ClearNavigationProperties
    
        /// <summary>
        /// Empties every relationship. Each Clear goes through the collection's change
        /// notification, so whatever removed items it reports reach the matching Fixup handler,
        /// which unlinks their back-reference and logs the removal when tracking is on. A
        /// collection that was never read is created empty first, which makes its Clear a no-op.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ProductosEmpresaCuentaVenta.Clear();
            ProductosEmpresaCuentaStock.Clear();
            ConfiguracionesContablesTarjetaCredito.Clear();
            ConfiguracionesContablesUnidadGestion.Clear();
            ImpuestosEmpresa.Clear();
            TiposMovimientoCajaEmpresa.Clear();
            TiposMedioPagoEmpresa.Clear();
            Conf_Contable_Vale.Clear();
            Conf_Contable_Vale1.Clear();
            // Goes through the Empresa setter. Unless ManualPropertySet is on, FixupEmpresa then
            // takes this account out of the company's Cuenta_Contable and logs that company as the
            // original value.
            Empresa = null;
            Conf_Contable_UG1.Clear();
            Conf_Contable_Empresa_Gen.Clear();
            Conf_Contable_Vale11.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides of the company link consistent after the Empresa reference changes, and
        /// logs the change. previousValue is the company held before the assignment, or null if
        /// there was none.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            // During deserialization nothing is adjusted or logged; the lists and the key are
            // taken as they were read.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains test avoids a second removal when the old company's list no longer
            // holds this account.
            if (previousValue != null && previousValue.Cuenta_Contable.Contains(this))
            {
                previousValue.Cuenta_Contable.Remove(this);
            }

            if (Empresa != null)
            {
                // Adding only when the account is absent keeps the company's list free of
                // duplicates if the account is already listed there.
                if (!Empresa.Cuenta_Contable.Contains(this))
                {
                    Empresa.Cuenta_Contable.Add(this);
                }
                // Copying the key goes through the IDEmpresa setter. Because the values now match,
                // that setter keeps the reference. Example: attaching company 12 sets IDEmpresa to
                // 12, and a company whose IDEmpresa is still 0 passes 0.
                IDEmpresa = Empresa.IDEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the logged original is the very company now set, the change has been undone
                // and the entry is dropped. Example: changing A to B logs A; changing B back to A
                // finds A logged, the same instance as the current value, and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    // Otherwise the previous company is logged. It may be null when the account
                    // had no company before.
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // StartTracking is called on a company whose tracking is off, so a company
                // attached to a tracked account is switched on as well.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) {
                      Empresa.StartTracking();
                }
            }
        }

        
        /// <summary>
        /// Runs on every change to ProductosEmpresaCuentaVenta. Added products get this account as
        /// CuentaContableVentas, and removed products lose it only if they still point here. With
        /// tracking on, added products are switched to tracking, and both additions and removals
        /// are logged in this entity's tracker.
        /// </summary>
        private void FixupProductosEmpresaCuentaVenta(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so items read from the stream keep their
            // back-references as received and produce no log entries.
            if (IsDeserializing)
            {
                return;
            }
        
            // NewItems is null for a pure removal and OldItems is null for a pure addition. A
            // replace sets both, so both loops run.
            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    // The back-reference is set even when tracking is off, so the in-memory graph
                    // stays linked either way.
                    item.CuentaContableVentas = this;
                    // The item is switched to tracking before the addition is logged, so edits
                    // made to it afterwards are recorded as well.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       // The log key is the collection name, which keeps sales-list additions
                       // apart from entries for the stock list.
                       ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresaCuentaVenta", item);
                    }
                }
            }
        
            // A notification without OldItems unlinks nothing here.
            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    // The reference test leaves a product alone when it has already been assigned
                    // to another account, so removing it here does not undo that move.
                    if (ReferenceEquals(item.CuentaContableVentas, this))
                    {
                        item.CuentaContableVentas = null;
                    }
                    // The removal is logged whenever tracking is on, even when the back-reference
                    // already pointed elsewhere.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresaCuentaVenta", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Same flow as FixupProductosEmpresaCuentaVenta, but for the stock list: it sets and
        /// clears CuentaContableStock and logs under "ProductosEmpresaCuentaStock", so the two
        /// product lists are tracked separately.
        /// </summary>
        private void FixupProductosEmpresaCuentaStock(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    // A product added here gets this account as its stock account whatever its
                    // sales account is.
                    item.CuentaContableStock = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresaCuentaStock", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    // Only a product whose stock account is still this instance is unlinked; its
                    // sales account is never touched here.
                    if (ReferenceEquals(item.CuentaContableStock, this))
                    {
                        item.CuentaContableStock = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresaCuentaStock", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on ConfiguracionContableTarjetaCredito items added to or
        /// removed from their collection, and logs under the collection's own name when tracking is
        /// on.
        /// </summary>
        private void FixupConfiguracionesContablesTarjetaCredito(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableTarjetaCredito item in e.NewItems)
                {
                    item.CuentaContable = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesContablesTarjetaCredito", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableTarjetaCredito item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesContablesTarjetaCredito", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on ConfiguracionContableUnidadGestion items in
        /// ConfiguracionesContablesUnidadGestion. Items in Conf_Contable_UG1 are handled by
        /// FixupConf_Contable_UG1 through a different property.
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
                    item.CuentaContable = this;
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
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesContablesUnidadGestion", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on ImpuestoEmpresa items. Removals unlink only items that still
        /// point at this account.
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
                    item.CuentaContable = this;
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
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on TipoMovimientoCajaEmpresa items and logs under
        /// "TiposMovimientoCajaEmpresa" when tracking is on.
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
                    item.CuentaContable = this;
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
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientoCajaEmpresa", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on TipoMedioPagoEmpresa items. Like the other handlers, it does
        /// nothing during deserialization.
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
                    item.CuentaContable = this;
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
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("TiposMedioPagoEmpresa", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaCobro on ConfiguracionContableVale items in Conf_Contable_Vale. Each of
        /// the three Vale collections sets a different property, so one item can sit in all three
        /// collections without conflict, and removing it from one clears only that collection's
        /// property.
        /// </summary>
        private void FixupConf_Contable_Vale(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableVale item in e.NewItems)
                {
                    // Only CuentaCobro is set here; CuentaEmision and CuentaDescuentos on the same
                    // item are left as they are.
                    item.CuentaCobro = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableVale item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaCobro, this))
                    {
                        item.CuentaCobro = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Vale", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaEmision on the items of Conf_Contable_Vale1 and logs under
        /// "Conf_Contable_Vale1".
        /// </summary>
        private void FixupConf_Contable_Vale1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableVale item in e.NewItems)
                {
                    // An item added here becomes linked by CuentaEmision, whatever its CuentaCobro
                    // is.
                    item.CuentaEmision = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Vale1", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableVale item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaEmision, this))
                    {
                        item.CuentaEmision = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Vale1", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaDescuentos on ConfiguracionContableUnidadGestion items in
        /// Conf_Contable_UG1, separate from their CuentaContable link.
        /// </summary>
        private void FixupConf_Contable_UG1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    // The item's CuentaContable link, managed by
                    // FixupConfiguracionesContablesUnidadGestion, is not changed here.
                    item.CuentaDescuentos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_UG1", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaDescuentos, this))
                    {
                        item.CuentaDescuentos = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_UG1", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaContable on ConfContableEmpresaGen items in Conf_Contable_Empresa_Gen
        /// and logs under that collection's name.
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
                    item.CuentaContable = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfContableEmpresaGen item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaContable, this))
                    {
                        item.CuentaContable = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Empresa_Gen", item);
                    }
                }
            }
        }
            
        /// <summary>
        /// Maintains CuentaDescuentos on ConfiguracionContableVale items in Conf_Contable_Vale11,
        /// the third role of that item type against this account.
        /// </summary>
        private void FixupConf_Contable_Vale11(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableVale item in e.NewItems)
                {
                    // Sets the same property name as FixupConf_Contable_UG1, but on
                    // ConfiguracionContableVale items rather than
                    // ConfiguracionContableUnidadGestion items.
                    item.CuentaDescuentos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       if (!item.ChangeTracker.ChangeTrackingEnabled)
                       {
                           item.StartTracking();
                       }
                       ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_Vale11", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableVale item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaDescuentos, this))
                    {
                        item.CuentaDescuentos = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                       ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_Vale11", item);
                    }
                }
            }
        }
            
        #endregion

        /// <summary>
        /// Hashes by key once the account has a positive ID, and by instance otherwise. Example: ID
        /// 42 hashes to 42, while a new account with ID 0 uses the object's default hash. The hash
        /// of one instance therefore changes when its key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0) { return (int)this.ID; }
            else { return base.GetHashCode(); }
        }
        
        #region ISTEntity
        /// <summary>
        /// Normalizes and checks the fields an account must have, throwing
        /// InvalidPropertyValueException that names the first failing property. The checks run in
        /// the order Nombre, Codigo, company, so an account missing all three reports Nombre.
        /// </summary>
        public void Validate()
        {
            // The TrimOrEmpty results are written back through the setters. A changed value is
            // therefore logged as an edit and can move the entity to Modified before any check
            // fails.
            Nombre = Nombre.TrimOrEmpty();
            Codigo = Codigo.TrimOrEmpty();
            if (String.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (String.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            // Either the key or the reference is enough. An account attached to a company whose
            // IDEmpresa is still 0 passes when Empresa is set, and one with IDEmpresa 4 passes
            // without the company object loaded.
            if (IDEmpresa == 0 && Empresa == null)
                throw new InvalidPropertyValueException(this, "Empresa");
        }

        /// <summary>
        /// Returns two UniqueConstraint groups, each built with a null first argument and a list of
        /// property selectors.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var res = new List<UniqueConstraint>();
            // The first group combines Codigo with NumeroAuxiliar, NumeroCentroCostos and Empresa.
            // The company is selected as the navigation object, not as IDEmpresa.
            res.Add(new UniqueConstraint<CuentaContable>((string)null,
                (x => x.Codigo),
                (x => x.NumeroAuxiliar),
                (x => x.NumeroCentroCostos),
                (x => x.Empresa)
            ));
            // The second group pairs Nombre with Empresa alone, without NumeroAuxiliar or
            // NumeroCentroCostos.
            res.Add(new UniqueConstraint<CuentaContable>((string)null,
                (x => x.Nombre),
                (x => x.Empresa)
            ));
            return res;
        }
        #endregion

        /// <summary>
        /// Delegates to IsEntityEqual. GetHashCode keys on ID, so both methods must agree on what
        /// makes two accounts equal.
        /// </summary>
        public override bool Equals(object o)
        {
        	return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Display text in the form "Codigo - Nombre". A null part concatenates as empty, so Codigo
        /// "41" with no name gives "41 - ".
        /// </summary>
        public override string ToString()
        {
            return Codigo + " - " + Nombre;
        }

    }    
}
