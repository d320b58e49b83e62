/*
 * Defines a serializable entity that links a Producto to an Empresa and carries per-company sale
 * flags, notes, dates, free Dato fields and audit fields, all reported to an ObjectChangeTracker.
 * Scalar setters record the old value with the tracker and then call OnPropertyChanged, which
 * marks the entity Modified unless it is Added or Deleted. Reference setters call a Fixup method
 * that moves this entity between the old and new parent's collections, copies the parent's key and
 * records the previous reference. Collection properties route CollectionChanged to Fixup handlers
 * that set or clear each child's side of the link. While DataContract deserialization runs,
 * IsDeserializing stops all of this relationship work, and tracking is switched on once
 * deserialization ends.
 */
namespace MileLio.Entities

{
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Data.Objects.DataClasses;
  using System.Data.Objects;
  using System.Linq;
  using System.Runtime.Serialization;
  using MileLio.Commons.Utils;
  using MileLio.Commons.Interfaces;
  using MileLio.Commons.Exceptions.Validation;
  
  /// <summary>
  /// KnownType names every related type the DataContractSerializer may meet through the navigation
  /// properties, and IsReference=true on the DataContract keeps object identity, so the cycles
  /// formed between this entity and the parent collections that hold it serialize as references
  /// instead of repeating objects.
  /// </summary>
  [KnownType(typeof(Impuesto))]
    
  [KnownType(typeof(Proveedor))]
    
  [KnownType(typeof(PrecioProveedor))]
  [DataContract(IsReference=true)]
  [KnownType(typeof(CuentaContable))]
  [KnownType(typeof(Empresa))]
  [KnownType(typeof(PropiedadProducto))]
  [KnownType(typeof(Producto))]
  [KnownType(typeof(SKUEmpresa))]
  [KnownType(typeof(Costo))]
  [KnownType(typeof(PrecioCompetencia))]
  public class ProductoEmpresa: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
  {
    #region Primitive Properties
    /// <summary>
    /// Read-only alias for IDProductoEmpresa. The private setter discards whatever it is given, so
    /// a serialized ID value has no effect and the key is restored only through IDProductoEmpresa.
    /// </summary>
    [DataMember] 
    public long ID { get { return _iDProductoEmpresa; } private set { } }
    /// <summary>
    /// Static and instance forms return the same literal name of the key property, so callers can
    /// find the key by name with or without an instance.
    /// </summary>
    [DataMember] 
    public static string StaticIDPropertyName { get { return "IDProductoEmpresa"; } }
    [DataMember] 
    public string IDPropertyName { get { return "IDProductoEmpresa"; } private set { } }
    /// <summary>
    /// Both forms always return true: the key is the single column IDProductoEmpresa.
    /// </summary>
    [DataMember] 
    public static bool StaticHasOnePropertyID { get { return true; } }
    [DataMember] 
    public bool HasOnePropertyID { get { return true; } private set { } }
    /// <summary>
    /// Key property. Unlike every other scalar here it records no original value with the tracker,
    /// and once tracking is on it only accepts a new value while the entity is in the Added state.
    /// </summary>
    [DataMember]
    public long IDProductoEmpresa
    {
      get
      {
        return _iDProductoEmpresa;
      }
      set
      {
        if (_iDProductoEmpresa != value)
        {
          // Example: an entity that is tracked and Unchanged throws when the key goes from 5 to 6;
          // the same assignment on an untracked entity or one in the Added state is stored and
          // notified.
          if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
          {
            throw new InvalidOperationException("The property 'IDProductoEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
          }
          _iDProductoEmpresa = value;
          // OnPropertyChanged raises PropertyChanged and also moves the tracker to Modified unless
          // the entity is Added or Deleted.
          OnPropertyChanged("IDProductoEmpresa");
        }
      }
    }
    /// <summary>
    /// Backing field shared by ID and IDProductoEmpresa.
    /// </summary>
    private long _iDProductoEmpresa;

    /// <summary>
    /// Every scalar setter below keeps the same order: compare with the stored value and stop if
    /// equal, hand the old value to ChangeTracker, store the new one, then call OnPropertyChanged.
    /// Assigning an equal value neither records nor notifies.
    /// </summary>
    [DataMember]
    public bool ALiquidar
    {
      get
      {
        return _aLiquidar;
      }
      set
      {
        if (_aLiquidar != value)
        {
          // The old value must reach the tracker before the field is overwritten; in the reverse
          // order the new value would be recorded as the original.
          ChangeTracker.RecordOriginalValue("ALiquidar", _aLiquidar);
          _aLiquidar = value;
          OnPropertyChanged("ALiquidar");
        }
      }
    }
    private bool _aLiquidar;

    /// <summary>
    /// The constructor sets 0; the setter applies no range check, so any int, negative included, is
    /// stored as given.
    /// </summary>
    [DataMember]
    public int EdadRequeridaVTA
    {
      get
      {
        return _edadRequeridaVTA;
      }
      set
      {
        if (_edadRequeridaVTA != value)
        {
          ChangeTracker.RecordOriginalValue("EdadRequeridaVTA", _edadRequeridaVTA);
          _edadRequeridaVTA = value;
          OnPropertyChanged("EdadRequeridaVTA");
        }
      }
    }
    private int _edadRequeridaVTA;

    /// <summary>
    /// One of four NivelProducto flags (Saldo, Costo, PrecioCompetencia, PrecioProveedor). The
    /// constructor sets the first three to true and leaves PrecioProveedorNivelProducto at its
    /// field default of false.
    /// </summary>
    [DataMember]
    public bool SaldoNivelProducto
    {
      get
      {
        return _saldoNivelProducto;
      }
      set
      {
        if (_saldoNivelProducto != value)
        {
          ChangeTracker.RecordOriginalValue("SaldoNivelProducto", _saldoNivelProducto);
          _saldoNivelProducto = value;
          OnPropertyChanged("SaldoNivelProducto");
        }
      }
    }
    private bool _saldoNivelProducto;

    /// <summary>
    /// Set to true by the constructor, so a new instance starts with HabilitadoVenta on.
    /// </summary>
    [DataMember]
    public bool HabilitadoVenta
    {
      get
      {
        return _habilitadoVenta;
      }
      set
      {
        if (_habilitadoVenta != value)
        {
          ChangeTracker.RecordOriginalValue("HabilitadoVenta", _habilitadoVenta);
          _habilitadoVenta = value;
          OnPropertyChanged("HabilitadoVenta");
        }
      }
    }
    private bool _habilitadoVenta;

    [DataMember]
    public bool Importado
    {
      get
      {
        return _importado;
      }
      set
      {
        if (_importado != value)
        {
          ChangeTracker.RecordOriginalValue("Importado", _importado);
          _importado = value;
          OnPropertyChanged("Importado");
        }
      }
    }
    private bool _importado;

    /// <summary>
    /// The string != operator compares contents, so assigning an equal string held in another
    /// instance is ignored; null and an empty string count as different values and a switch between
    /// them is recorded.
    /// </summary>
    [DataMember]
    public string NotaVendedor
    {
      get
      {
        return _notaVendedor;
      }
      set
      {
        if (_notaVendedor != value)
        {
          ChangeTracker.RecordOriginalValue("NotaVendedor", _notaVendedor);
          _notaVendedor = value;
          OnPropertyChanged("NotaVendedor");
        }
      }
    }
    private string _notaVendedor;

    [DataMember]
    public string NotaCliente
    {
      get
      {
        return _notaCliente;
      }
      set
      {
        if (_notaCliente != value)
        {
          ChangeTracker.RecordOriginalValue("NotaCliente", _notaCliente);
          _notaCliente = value;
          OnPropertyChanged("NotaCliente");
        }
      }
    }
    private string _notaCliente;

    [DataMember]
    public bool CostoNivelProducto
    {
      get
      {
        return _costoNivelProducto;
      }
      set
      {
        if (_costoNivelProducto != value)
        {
          ChangeTracker.RecordOriginalValue("CostoNivelProducto", _costoNivelProducto);
          _costoNivelProducto = value;
          OnPropertyChanged("CostoNivelProducto");
        }
      }
    }
    private bool _costoNivelProducto;

    [DataMember]
    public bool PrecioCompetenciaNivelProducto
    {
      get
      {
        return _precioCompetenciaNivelProducto;
      }
      set
      {
        if (_precioCompetenciaNivelProducto != value)
        {
          ChangeTracker.RecordOriginalValue("PrecioCompetenciaNivelProducto", _precioCompetenciaNivelProducto);
          _precioCompetenciaNivelProducto = value;
          OnPropertyChanged("PrecioCompetenciaNivelProducto");
        }
      }
    }
    private bool _precioCompetenciaNivelProducto;

    [DataMember]
    public bool PrecioProveedorNivelProducto
    {
      get
      {
        return _precioProveedorNivelProducto;
      }
      set
      {
        if (_precioProveedorNivelProducto != value)
        {
          ChangeTracker.RecordOriginalValue("PrecioProveedorNivelProducto", _precioProveedorNivelProducto);
          _precioProveedorNivelProducto = value;
          OnPropertyChanged("PrecioProveedorNivelProducto");
        }
      }
    }
    private bool _precioProveedorNivelProducto;

    /// <summary>
    /// Starts at 0 from the constructor; no range check is applied.
    /// </summary>
    [DataMember]
    public int GarantiaDias
    {
      get
      {
        return _garantiaDias;
      }
      set
      {
        if (_garantiaDias != value)
        {
          ChangeTracker.RecordOriginalValue("GarantiaDias", _garantiaDias);
          _garantiaDias = value;
          OnPropertyChanged("GarantiaDias");
        }
      }
    }
    private int _garantiaDias;

    /// <summary>
    /// Foreign-key setter. Besides recording and notifying, it drops the Producto reference when
    /// that reference carries a different IDProducto, so the key and the loaded reference never
    /// point at different products.
    /// </summary>
    [DataMember]
    public long IDProducto
    {
      get
      {
        return _iDProducto;
      }
      set
      {
        if (_iDProducto != value)
        {
          ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
          // While IsDeserializing is true the reference is left as read, so the serialized key and
          // reference both survive whatever order the members arrive in.
          if (!IsDeserializing)
          {
            // Example: Producto has IDProducto 7 and the key is set to 9; Producto becomes null,
            // whose setter runs FixupProducto and removes this entity from product 7's
            // ProductosEmpresa, and then 9 is stored. Setting 7 again keeps the reference.
            if (Producto != null && Producto.IDProducto != value)
            {
              Producto = null;
            }
          }
          _iDProducto = value;
          OnPropertyChanged("IDProducto");
        }
      }
    }
    private long _iDProducto;

    /// <summary>
    /// Nullable key. Setting it to null clears a loaded CuentaContableStock whose IDCuentaContable
    /// has a value, because a value never equals null in the lifted comparison.
    /// </summary>
    [DataMember]
    public long? IDCuentaContableStock
    {
      get
      {
        return _iDCuentaContableStock;
      }
      set
      {
        if (_iDCuentaContableStock != value)
        {
          ChangeTracker.RecordOriginalValue("IDCuentaContableStock", _iDCuentaContableStock);
          if (!IsDeserializing)
          {
            if (CuentaContableStock != null && CuentaContableStock.IDCuentaContable != value)
            {
              CuentaContableStock = null;
            }
          }
          _iDCuentaContableStock = value;
          OnPropertyChanged("IDCuentaContableStock");
        }
      }
    }
    private long? _iDCuentaContableStock;

    /// <summary>
    /// Same rule as IDCuentaContableStock, applied to the CuentaContableVentas reference.
    /// </summary>
    [DataMember]
    public long? IDCuentaContableVentas
    {
      get
      {
        return _iDCuentaContableVentas;
      }
      set
      {
        if (_iDCuentaContableVentas != value)
        {
          ChangeTracker.RecordOriginalValue("IDCuentaContableVentas", _iDCuentaContableVentas);
          if (!IsDeserializing)
          {
            if (CuentaContableVentas != null && CuentaContableVentas.IDCuentaContable != value)
            {
              CuentaContableVentas = null;
            }
          }
          _iDCuentaContableVentas = value;
          OnPropertyChanged("IDCuentaContableVentas");
        }
      }
    }
    private long? _iDCuentaContableVentas;

    /// <summary>
    /// Non-nullable key to Empresa; a loaded Empresa with a different IDEmpresa is dropped outside
    /// deserialization before the new key is stored.
    /// </summary>
    [DataMember]
    public long IDEmpresa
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
            if (Empresa != null && Empresa.IDEmpresa != value)
            {
              Empresa = null;
            }
          }
          _iDEmpresa = value;
          OnPropertyChanged("IDEmpresa");
        }
      }
    }
    private long _iDEmpresa;

    /// <summary>
    /// Non-nullable key to Impuesto, kept in step with the Impuesto reference in the same way as
    /// IDEmpresa.
    /// </summary>
    [DataMember]
    public long IDImpuesto
    {
      get
      {
        return _iDImpuesto;
      }
      set
      {
        if (_iDImpuesto != value)
        {
          ChangeTracker.RecordOriginalValue("IDImpuesto", _iDImpuesto);
          if (!IsDeserializing)
          {
            if (Impuesto != null && Impuesto.IDImpuesto != value)
            {
              Impuesto = null;
            }
          }
          _iDImpuesto = value;
          OnPropertyChanged("IDImpuesto");
        }
      }
    }
    private long _iDImpuesto;

    /// <summary>
    /// Nullable DateTime uses lifted comparison, so going from null to a date or from a date back
    /// to null counts as a change and is recorded.
    /// </summary>
    [DataMember]
    public DateTime? FechaInicialPedidos
    {
      get
      {
        return _fechaInicialPedidos;
      }
      set
      {
        if (_fechaInicialPedidos != value)
        {
          ChangeTracker.RecordOriginalValue("FechaInicialPedidos", _fechaInicialPedidos);
          _fechaInicialPedidos = value;
          OnPropertyChanged("FechaInicialPedidos");
        }
      }
    }
    private DateTime? _fechaInicialPedidos;

    [DataMember]
    public DateTime? FechaFinalPedidos
    {
      get
      {
        return _fechaFinalPedidos;
      }
      set
      {
        if (_fechaFinalPedidos != value)
        {
          ChangeTracker.RecordOriginalValue("FechaFinalPedidos", _fechaFinalPedidos);
          _fechaFinalPedidos = value;
          OnPropertyChanged("FechaFinalPedidos");
        }
      }
    }
    private DateTime? _fechaFinalPedidos;

    /// <summary>
    /// UsrCreacion and FechaCreacion are non-nullable while UsrModificacion and FechaModificacion
    /// are nullable; nothing in this class assigns any of the four.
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

    /// <summary>
    /// A default DateTime and a date set later differ, so the first real assignment is always
    /// recorded as a change.
    /// </summary>
    [DataMember]
    public DateTime FechaCreacion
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
    private DateTime _fechaCreacion;

    [DataMember]
    public long? UsrModificacion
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
    private long? _usrModificacion;

    [DataMember]
    public DateTime? FechaModificacion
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
    private DateTime? _fechaModificacion;

    /// <summary>
    /// Dato1 to Dato3 hold nullable doubles and Dato4 to Dato6 strings. Assigning double.NaN when
    /// NaN is already stored still counts as a change, since NaN never equals itself.
    /// </summary>
    [DataMember]
    public double? Dato1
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
    private double? _dato1;

    [DataMember]
    public double? Dato2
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
    private double? _dato2;

    [DataMember]
    public double? Dato3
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
    private double? _dato3;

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
    /// Arrays compare by reference here, so assigning a new array holding the same bytes still
    /// records the old array and marks the entity Modified.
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
    /// A plain flag: setting it goes through OnPropertyChanged like any scalar and marks the entity
    /// Modified; it does not put the tracker in the Deleted state.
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
    /// Nullable key to Costo; a loaded Costo with a different IDCosto is dropped outside
    /// deserialization, and setting null drops any Costo whose IDCosto has a value.
    /// </summary>
    [DataMember]
    public long? IDCosto
    {
      get
      {
        return _iDCosto;
      }
      set
      {
        if (_iDCosto != value)
        {
          ChangeTracker.RecordOriginalValue("IDCosto", _iDCosto);
          if (!IsDeserializing)
          {
            if (Costo != null && Costo.IDCosto != value)
            {
              Costo = null;
            }
          }
          _iDCosto = value;
          OnPropertyChanged("IDCosto");
        }
      }
    }
    private long? _iDCosto;

    /// <summary>
    /// Set to true by the constructor.
    /// </summary>
    [DataMember]
    public bool Activo
    {
      get
      {
        return _activo;
      }
      set
      {
        if (_activo != value)
        {
          ChangeTracker.RecordOriginalValue("Activo", _activo);
          _activo = value;
          OnPropertyChanged("Activo");
        }
      }
    }
    private bool _activo;

    /// <summary>
    /// The field initializer already holds true, so the constructor's assignment of true hits the
    /// equality check and neither records nor notifies.
    /// </summary>
    [DataMember]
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
    private bool _activeForReplication = true;

    [DataMember]
    public bool TagOn
    {
      get
      {
        return _tagOn;
      }
      set
      {
        if (_tagOn != value)
        {
          ChangeTracker.RecordOriginalValue("TagOn", _tagOn);
          _tagOn = value;
          OnPropertyChanged("TagOn");
        }
      }
    }
    private bool _tagOn;

    /// <summary>
    /// Nullable double; like Dato1 it treats NaN as differing from a stored NaN.
    /// </summary>
    [DataMember]
    public double? MarkupObjetivo
    {
      get
      {
        return _markupObjetivo;
      }
      set
      {
        if (_markupObjetivo != value)
        {
          ChangeTracker.RecordOriginalValue("MarkupObjetivo", _markupObjetivo);
          _markupObjetivo = value;
          OnPropertyChanged("MarkupObjetivo");
        }
      }
    }
    private double? _markupObjetivo;

    [DataMember]
    public bool EsSaldo
    {
      get
      {
        return _esSaldo;
      }
      set
      {
        if (_esSaldo != value)
        {
          ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
          _esSaldo = value;
          OnPropertyChanged("EsSaldo");
        }
      }
    }
    private bool _esSaldo;

    /// <summary>
    /// Nullable key to Proveedor, kept in step with the Proveedor reference in the same way as
    /// IDCosto.
    /// </summary>
    [DataMember]
    public long? IDProveedor
    {
      get
      {
        return _iDProveedor;
      }
      set
      {
        if (_iDProveedor != value)
        {
          ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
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
    private long? _iDProveedor;

    [DataMember]
    public DateTime? FechaInicioVenta
    {
      get
      {
        return _fechaInicioVenta;
      }
      set
      {
        if (_fechaInicioVenta != value)
        {
          ChangeTracker.RecordOriginalValue("FechaInicioVenta", _fechaInicioVenta);
          _fechaInicioVenta = value;
          OnPropertyChanged("FechaInicioVenta");
        }
      }
    }
    private DateTime? _fechaInicioVenta;
    #endregion
    #region Navigation Properties
    
    /// <summary>
    /// Reference setter. It compares by reference, not Equals, so another instance with the same
    /// key still triggers fixup. When ChangeTracker.ManualPropertySet is true only the field is
    /// replaced, with no fixup, key copy or notification.
    /// </summary>
    [DataMember]
    public CuentaContable CuentaContableVentas
    {
      get
      {
        return _cuentaContableVentas;
      }
      set
      {
        if (!ReferenceEquals(_cuentaContableVentas, value))
        {
          // previousValue is only read by the fixup, which is skipped in manual mode, so null is
          // taken there.
          var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaContableVentas;
          _cuentaContableVentas = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            // Fixup runs before the notification, so listeners already see the copied key and the
            // updated parent collections. OnNavigationPropertyChanged does not touch the state;
            // the entity becomes Modified through the key setter the fixup calls, when the key
            // actually changes.
            FixupCuentaContableVentas(previousValue);
            OnNavigationPropertyChanged("CuentaContableVentas");
          }
        }
      }
    }
    private CuentaContable _cuentaContableVentas;
    
    [DataMember]
    public CuentaContable CuentaContableStock
    {
      get
      {
        return _cuentaContableStock;
      }
      set
      {
        if (!ReferenceEquals(_cuentaContableStock, value))
        {
          var previousValue = ChangeTracker.ManualPropertySet ? null : _cuentaContableStock;
          _cuentaContableStock = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupCuentaContableStock(previousValue);
            OnNavigationPropertyChanged("CuentaContableStock");
          }
        }
      }
    }
    private CuentaContable _cuentaContableStock;
    
    /// <summary>
    /// Same pattern as CuentaContableVentas; FixupEmpresa moves this entity between the
    /// ProductosEmpresa collections of the old and new Empresa.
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
          var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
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
    public Impuesto Impuesto
    {
      get
      {
        return _impuesto;
      }
      set
      {
        if (!ReferenceEquals(_impuesto, value))
        {
          var previousValue = ChangeTracker.ManualPropertySet ? null : _impuesto;
          _impuesto = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupImpuesto(previousValue);
            OnNavigationPropertyChanged("Impuesto");
          }
        }
      }
    }
    private Impuesto _impuesto;
    
    /// <summary>
    /// Created on first read with FixupPreciosProveedores attached, so reading never returns null.
    /// After the setter stores null, the next read creates a fresh empty collection.
    /// </summary>
    [DataMember]
    public TrackableCollection<PrecioProveedor> PreciosProveedores
    {
      get
      {
        if (_preciosProveedores == null)
        {
          _preciosProveedores = new TrackableCollection<PrecioProveedor>();
          _preciosProveedores.CollectionChanged += FixupPreciosProveedores;
        }
        return _preciosProveedores;
      }
      set
      {
        if (!ReferenceEquals(_preciosProveedores, value))
        {
          // Replacing the whole collection is allowed only while tracking is off or
          // ManualPropertySet is on; otherwise it throws, since swapping the instance changes the
          // items without raising CollectionChanged and no addition or removal would be recorded.
          if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
          {
            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
          }
          // The handler moves from the old instance to the new one, so the discarded collection no
          // longer fixes up this entity. Items already inside the assigned collection are not
          // fixed up; only later changes reach the handler.
          if (_preciosProveedores != null)
          {
            _preciosProveedores.CollectionChanged -= FixupPreciosProveedores;
          }
          _preciosProveedores = value;
          if (_preciosProveedores != null)
          {
            _preciosProveedores.CollectionChanged += FixupPreciosProveedores;
          }
          if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosProveedores");
        }
      }
    }
    private TrackableCollection<PrecioProveedor> _preciosProveedores;
    
    /// <summary>
    /// Same pattern as Empresa; FixupProducto copies IDProducto from the new Producto and updates
    /// both products' ProductosEmpresa.
    /// </summary>
    [DataMember]
    public Producto Producto
    {
      get
      {
        return _producto;
      }
      set
      {
        if (!ReferenceEquals(_producto, value))
        {
          var previousValue = ChangeTracker.ManualPropertySet ? null : _producto;
          _producto = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupProducto(previousValue);
            OnNavigationPropertyChanged("Producto");
          }
        }
      }
    }
    private Producto _producto;
    
    /// <summary>
    /// Same lazy creation and replacement rules as PreciosProveedores, wired to FixupPropiedades.
    /// </summary>
    [DataMember]
    public TrackableCollection<PropiedadProducto> Propiedades
    {
      get
      {
        if (_propiedades == null)
        {
          _propiedades = new TrackableCollection<PropiedadProducto>();
          _propiedades.CollectionChanged += FixupPropiedades;
        }
        return _propiedades;
      }
      set
      {
        if (!ReferenceEquals(_propiedades, value))
        {
          if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
          {
            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
          }
          if (_propiedades != null)
          {
            _propiedades.CollectionChanged -= FixupPropiedades;
          }
          _propiedades = value;
          if (_propiedades != null)
          {
            _propiedades.CollectionChanged += FixupPropiedades;
          }
          if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Propiedades");
        }
      }
    }
    private TrackableCollection<PropiedadProducto> _propiedades;
    
    /// <summary>
    /// Same lazy creation and replacement rules as PreciosProveedores, wired to FixupSKUsEmpresa.
    /// </summary>
    [DataMember]
    public TrackableCollection<SKUEmpresa> SKUsEmpresa
    {
      get
      {
        if (_sKUsEmpresa == null)
        {
          _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
          _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
        }
        return _sKUsEmpresa;
      }
      set
      {
        if (!ReferenceEquals(_sKUsEmpresa, value))
        {
          if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
          {
            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
          }
          if (_sKUsEmpresa != null)
          {
            _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
          }
          _sKUsEmpresa = value;
          if (_sKUsEmpresa != null)
          {
            _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
          }
          if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresa");
        }
      }
    }
    private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
    
    /// <summary>
    /// Same pattern as the other references; FixupCosto copies IDCosto or nulls it when Costo is
    /// cleared.
    /// </summary>
    [DataMember]
    public Costo Costo
    {
      get
      {
        return _costo;
      }
      set
      {
        if (!ReferenceEquals(_costo, value))
        {
          var previousValue = ChangeTracker.ManualPropertySet ? null : _costo;
          _costo = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupCosto(previousValue);
            OnNavigationPropertyChanged("Costo");
          }
        }
      }
    }
    private Costo _costo;
    
    /// <summary>
    /// Same lazy creation and replacement rules as PreciosProveedores, wired to
    /// FixupPreciosCompetencia.
    /// </summary>
    [DataMember]
    public TrackableCollection<PrecioCompetencia> PreciosCompetencia
    {
      get
      {
        if (_preciosCompetencia == null)
        {
          _preciosCompetencia = new TrackableCollection<PrecioCompetencia>();
          _preciosCompetencia.CollectionChanged += FixupPreciosCompetencia;
        }
        return _preciosCompetencia;
      }
      set
      {
        if (!ReferenceEquals(_preciosCompetencia, value))
        {
          if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
          {
            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
          }
          if (_preciosCompetencia != null)
          {
            _preciosCompetencia.CollectionChanged -= FixupPreciosCompetencia;
          }
          _preciosCompetencia = value;
          if (_preciosCompetencia != null)
          {
            _preciosCompetencia.CollectionChanged += FixupPreciosCompetencia;
          }
          if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosCompetencia");
        }
      }
    }
    private TrackableCollection<PrecioCompetencia> _preciosCompetencia;
    
    /// <summary>
    /// Same pattern as Costo; FixupProveedor copies IDProveedor or nulls it when Proveedor is
    /// cleared.
    /// </summary>
    [DataMember]
    public Proveedor Proveedor
    {
      get
      {
        return _proveedor;
      }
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
    #endregion
    #region ChangeTracking
    /// <summary>
    /// Called by every scalar setter. Example: an Unchanged entity becomes Modified on its first
    /// scalar change, while Added stays Added and Deleted stays Deleted. The event is raised after
    /// the state update, so handlers already see Modified.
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
    /// Raises PropertyChanged only; unlike OnPropertyChanged it leaves the tracker state as it is.
    /// </summary>
    protected virtual void OnNavigationPropertyChanged(String propertyName)
    {
      if (_propertyChanged != null)
      {
        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// PropertyChanged is reachable only through the INotifyPropertyChanged interface; handlers go
    /// to the private _propertyChanged event, which both raise methods check for null before
    /// invoking.
    /// </summary>
    event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
    private event PropertyChangedEventHandler _propertyChanged;
    /// <summary>
    /// Created on first access with HandleObjectStateChanging attached. The setter moves that
    /// handler from the old tracker to the new one, and when deserialization assigns the tracker
    /// through this setter the handler follows it. After null is stored, the next read creates a
    /// new tracker.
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
    /// When the tracker reports a change to Deleted, every relationship is cut before the deletion
    /// goes ahead.
    /// </summary>
    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
    {
      if (e.NewState == ObjectState.Deleted)
      {
        // Clearing the references and collections runs the fixups, so parents drop this entity and
        // children lose their link to it.
        ClearNavigationProperties();
      }
    }
    

    /// <summary>
    /// Has the ObjectStateChanging handler signature; when the entity raising the event turns
    /// Deleted, this entity is marked deleted as well, carrying the deletion from that object to
    /// this one.
    /// </summary>
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {
      if (e.NewState == ObjectState.Deleted)
      {
        this.MarkAsDeleted();
      }
    }
    /// <summary>
    /// True between the OnDeserializing and OnDeserialized callbacks; every key setter and Fixup
    /// method checks it and skips relationship work, so references arrive exactly as serialized.
    /// </summary>
    protected bool IsDeserializing { get; private set; }
      
    [OnDeserializing]
    public void OnDeserializingMethod(StreamingContext context)
    {
      // Set before any member is read, so none of the setters run fixup while the object graph is
      // being rebuilt.
      IsDeserializing = true;
    }
      
    /// <summary>
    /// Ends the deserialization window, then turns tracking on, so every change made after the
    /// object arrives is recorded. The DataContractSerializer runs neither the constructor nor
    /// field initializers, so deserialized values come only from the stream.
    /// </summary>
    [OnDeserialized]
    public void OnDeserializedMethod(StreamingContext context)
    {
      IsDeserializing = false;
      ChangeTracker.ChangeTrackingEnabled = true;
    }

    /// <summary>
    /// Setting each reference to null runs its fixup and removes this entity from that parent's
    /// collection. Reading each collection property creates it if needed, so Clear always has an
    /// instance, and any removal it reports through OldItems reaches the fixup handler that clears
    /// the child's side.
    /// </summary>
    protected virtual void ClearNavigationProperties()
    {
      CuentaContableVentas = null;
      CuentaContableStock = null;
      Empresa = null;
      Impuesto = null;
      PreciosProveedores.Clear();
      Producto = null;
      Propiedades.Clear();
      SKUsEmpresa.Clear();
      Costo = null;
      PreciosCompetencia.Clear();
      Proveedor = null;
    
      
    }
    #endregion
    #region Association Fixup
    
    /// <summary>
    /// Keeps both sides in step after CuentaContableVentas changes: leaves the old account's
    /// ProductosEmpresaCuentaVenta, joins the new one's, copies its key, records the old reference
    /// and starts tracking the new account if needed. The Contains checks stop the link from being
    /// removed or added twice when the other side has already done it.
    /// </summary>
    private void FixupCuentaContableVentas(CuentaContable previousValue, bool skipKeys = false)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresaCuentaVenta.Contains(this))
      {
        previousValue.ProductosEmpresaCuentaVenta.Remove(this);
      }

      if (CuentaContableVentas != null)
      {
        if (!CuentaContableVentas.ProductosEmpresaCuentaVenta.Contains(this))
        {
          CuentaContableVentas.ProductosEmpresaCuentaVenta.Add(this);
        }
        // The key goes through the IDCuentaContableVentas setter, which finds the reference
        // already matching the key and so keeps it.
        IDCuentaContableVentas = CuentaContableVentas.IDCuentaContable;
      }
      else if (!skipKeys)
      {
        // The setter always calls with skipKeys false, so clearing the reference also nulls the
        // key; with skipKeys true the key would survive while the reference is removed.
        IDCuentaContableVentas = null;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        // If the reference returns to the value stored as original, the entry is dropped, so the
        // reference no longer counts as changed; otherwise the previous reference is recorded.
        // Example: A to B records A, and B back to A finds A stored and removes the entry.
        if (ChangeTracker.OriginalValues.ContainsKey("CuentaContableVentas") && (ChangeTracker.OriginalValues["CuentaContableVentas"] == CuentaContableVentas))
        {
          ChangeTracker.OriginalValues.Remove("CuentaContableVentas");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("CuentaContableVentas", previousValue);
        }
        // An account that is not tracking yet starts tracking once it is attached, so later
        // changes made to it are recorded too.
        if (CuentaContableVentas != null && !CuentaContableVentas.ChangeTracker.ChangeTrackingEnabled)
        {
          CuentaContableVentas.StartTracking();
        }
      }
    }
    
    /// <summary>
    /// Same steps as FixupCuentaContableVentas, applied to CuentaContableStock, its
    /// ProductosEmpresaCuentaStock collection and the IDCuentaContableStock key.
    /// </summary>
    private void FixupCuentaContableStock(CuentaContable previousValue, bool skipKeys = false)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresaCuentaStock.Contains(this))
      {
        previousValue.ProductosEmpresaCuentaStock.Remove(this);
      }
      if (CuentaContableStock != null)
      {
        if (!CuentaContableStock.ProductosEmpresaCuentaStock.Contains(this))
        {
          CuentaContableStock.ProductosEmpresaCuentaStock.Add(this);
        }
        IDCuentaContableStock = CuentaContableStock.IDCuentaContable;
      }
      else if (!skipKeys)
      {
        IDCuentaContableStock = null;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("CuentaContableStock") && (ChangeTracker.OriginalValues["CuentaContableStock"] == CuentaContableStock))
        {
          ChangeTracker.OriginalValues.Remove("CuentaContableStock");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("CuentaContableStock", previousValue);
        }
        if (CuentaContableStock != null && !CuentaContableStock.ChangeTracker.ChangeTrackingEnabled)
        {
          CuentaContableStock.StartTracking();
        }
      }
    }
    
    /// <summary>
    /// Moves this entity between the ProductosEmpresa collections of the old and new Empresa,
    /// copies the key, records the previous reference and starts tracking the new Empresa if
    /// needed.
    /// </summary>
    private void FixupEmpresa(Empresa previousValue)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresa.Contains(this))
      {
        previousValue.ProductosEmpresa.Remove(this);
      }

      // There is no branch for a null Empresa: IDEmpresa is a non-nullable long and keeps its last
      // value when the reference is cleared. Example: with IDEmpresa 5, setting Empresa to null
      // leaves 5, so Validate still passes.
      if (Empresa != null)
      {
        if (!Empresa.ProductosEmpresa.Contains(this))
        {
          Empresa.ProductosEmpresa.Add(this);
        }
        IDEmpresa = Empresa.IDEmpresa;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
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
    /// Same steps as FixupEmpresa for Impuesto; clearing Impuesto leaves IDImpuesto at its last
    /// value because the key is non-nullable.
    /// </summary>
    private void FixupImpuesto(Impuesto previousValue)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresa.Contains(this))
      {
        previousValue.ProductosEmpresa.Remove(this);
      }

      if (Impuesto != null)
      {
        if (!Impuesto.ProductosEmpresa.Contains(this))
        {
          Impuesto.ProductosEmpresa.Add(this);
        }
        IDImpuesto = Impuesto.IDImpuesto;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("Impuesto") && (ChangeTracker.OriginalValues["Impuesto"] == Impuesto))
        {
          ChangeTracker.OriginalValues.Remove("Impuesto");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("Impuesto", previousValue);
        }
        if (Impuesto != null && !Impuesto.ChangeTracker.ChangeTrackingEnabled)
        {
          Impuesto.StartTracking();
        }
      }
    }
    
    /// <summary>
    /// Same steps as FixupEmpresa for Producto; clearing Producto leaves IDProducto unchanged, so
    /// Validate keeps passing while the key is non-zero.
    /// </summary>
    private void FixupProducto(Producto previousValue)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresa.Contains(this))
      {
        previousValue.ProductosEmpresa.Remove(this);
      }

      if (Producto != null)
      {
        if (!Producto.ProductosEmpresa.Contains(this))
        {
          Producto.ProductosEmpresa.Add(this);
        }
        IDProducto = Producto.IDProducto;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("Producto") && (ChangeTracker.OriginalValues["Producto"] == Producto))
        {
          ChangeTracker.OriginalValues.Remove("Producto");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("Producto", previousValue);
        }
        if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled)
        {
          Producto.StartTracking();
        }
      }
    }
    
    /// <summary>
    /// Same steps as FixupCuentaContableVentas for Costo; since IDCosto is nullable, clearing Costo
    /// also nulls the key unless skipKeys is true.
    /// </summary>
    private void FixupCosto(Costo previousValue, bool skipKeys = false)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresa.Contains(this))
      {
        previousValue.ProductosEmpresa.Remove(this);
      }
      if (Costo != null)
      {
        if (!Costo.ProductosEmpresa.Contains(this))
        {
          Costo.ProductosEmpresa.Add(this);
        }
        IDCosto = Costo.IDCosto;
      }
      else if (!skipKeys)
      {
        IDCosto = null;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("Costo") && (ChangeTracker.OriginalValues["Costo"] == Costo))
        {
          ChangeTracker.OriginalValues.Remove("Costo");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("Costo", previousValue);
        }
        if (Costo != null && !Costo.ChangeTracker.ChangeTrackingEnabled)
        {
          Costo.StartTracking();
        }
      }
    }
    
    /// <summary>
    /// Same steps as FixupCosto for Proveedor and the nullable IDProveedor key.
    /// </summary>
    private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (previousValue != null && previousValue.ProductosEmpresa.Contains(this))
      {
        previousValue.ProductosEmpresa.Remove(this);
      }
      if (Proveedor != null)
      {
        if (!Proveedor.ProductosEmpresa.Contains(this))
        {
          Proveedor.ProductosEmpresa.Add(this);
        }
        IDProveedor = Proveedor.IDProveedor;
      }
      else if (!skipKeys)
      {
        IDProveedor = null;
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") && (ChangeTracker.OriginalValues["Proveedor"] == Proveedor))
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
    /// Each added PrecioProveedor gets this entity as its ProductoEmpresa; with tracking on, the
    /// item starts tracking if needed and the addition is recorded. Each removed item loses its
    /// back-reference and the removal is recorded.
    /// </summary>
    private void FixupPreciosProveedores(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (e.NewItems != null)
      {
        foreach (PrecioProveedor item in e.NewItems)
        {
          item.ProductoEmpresa = this;
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            if (!item.ChangeTracker.ChangeTrackingEnabled)
            {
              item.StartTracking();
            }
            ChangeTracker.RecordAdditionToCollectionProperties("PreciosProveedores", item);
          }
        }
      }
      
      if (e.OldItems != null)
      {
        foreach (PrecioProveedor item in e.OldItems)
        {
          // The back-reference is cleared only if it still points here, so an item already moved
          // to another ProductoEmpresa before leaving this collection keeps its new parent.
          if (ReferenceEquals(item.ProductoEmpresa, this))
          {
            item.ProductoEmpresa = null;
          }
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            ChangeTracker.RecordRemovalFromCollectionProperties("PreciosProveedores", item);
          }
        }
      }
    }
    
    /// <summary>
    /// Propiedades is one side of a many-to-many link: instead of a single back-reference, this
    /// entity is added to or removed from each item's ProductosEmpresa collection, and the Contains
    /// guards stop double entries when the other side has already made the change.
    /// </summary>
    private void FixupPropiedades(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (e.NewItems != null)
      {
        foreach (PropiedadProducto item in e.NewItems)
        {
          if (!item.ProductosEmpresa.Contains(this))
          {
            item.ProductosEmpresa.Add(this);
          }
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            if (!item.ChangeTracker.ChangeTrackingEnabled)
            {
              item.StartTracking();
            }
            ChangeTracker.RecordAdditionToCollectionProperties("Propiedades", item);
          }
        }
      }
      
      if (e.OldItems != null)
      {
        foreach (PropiedadProducto item in e.OldItems)
        {
          if (item.ProductosEmpresa.Contains(this))
          {
            item.ProductosEmpresa.Remove(this);
          }
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            ChangeTracker.RecordRemovalFromCollectionProperties("Propiedades", item);
          }
        }
      }
    }
    
    /// <summary>
    /// Same handling as FixupPreciosProveedores for SKUEmpresa items: added items point back here,
    /// removed items are released only while they still point here, and both are recorded when
    /// tracking is on.
    /// </summary>
    private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (e.NewItems != null)
      {
        foreach (SKUEmpresa item in e.NewItems)
        {
          item.ProductoEmpresa = this;
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            if (!item.ChangeTracker.ChangeTrackingEnabled)
            {
              item.StartTracking();
            }
            ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
          }
        }
      }
      
      if (e.OldItems != null)
      {
        foreach (SKUEmpresa item in e.OldItems)
        {
          if (ReferenceEquals(item.ProductoEmpresa, this))
          {
            item.ProductoEmpresa = null;
          }
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
          }
        }
      }
    }
    
    /// <summary>
    /// Same handling as FixupPreciosProveedores for PrecioCompetencia items and the
    /// PreciosCompetencia collection.
    /// </summary>
    private void FixupPreciosCompetencia(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (IsDeserializing)
      {
        return;
      }
      
      if (e.NewItems != null)
      {
        foreach (PrecioCompetencia item in e.NewItems)
        {
          item.ProductoEmpresa = this;
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            if (!item.ChangeTracker.ChangeTrackingEnabled)
            {
              item.StartTracking();
            }
            ChangeTracker.RecordAdditionToCollectionProperties("PreciosCompetencia", item);
          }
        }
      }
      
      if (e.OldItems != null)
      {
        foreach (PrecioCompetencia item in e.OldItems)
        {
          if (ReferenceEquals(item.ProductoEmpresa, this))
          {
            item.ProductoEmpresa = null;
          }
          if (ChangeTracker.ChangeTrackingEnabled)
          {
            ChangeTracker.RecordRemovalFromCollectionProperties("PreciosCompetencia", item);
          }
        }
      }
    }
    #endregion
    #region Interface Methods

  /// <summary>
  /// Implements a fast Hashcode function for MileLioERP objects. Return the ID if >0, else the base implementation 
  /// </summary>
  public override int GetHashCode()
  {
      
      // Example: ID 42 hashes to 42, while an entity with ID 0 or below uses the default object
      // hash. A key above int.MaxValue is truncated by the unchecked cast, so distinct IDs can
      // share a hash. The hash follows the key, so it changes when the key goes from 0 to a
      // positive value.
      if (ID > 0) return (int)ID;
      else return base.GetHashCode();
      
  }

  
  /// <summary>
  /// Retrieves the properties that must be unique in the table
  /// </summary>
  public List<UniqueConstraint> GetUniqueKeyProperties()
  {
      
      // Declares a single constraint over the pair Producto and Empresa, given as property
      // selectors; the first argument is passed as null.
      return new List<UniqueConstraint> { new UniqueConstraint<ProductoEmpresa>(null, x => x.Producto , x => x.Empresa)  };
      
  }

  /// <summary>
  /// Validate required properties. Throws InvalidPropertyValueException type exception on error  
  /// </summary>
  public void Validate()
  {
      
      // Either the key or the reference satisfies each check: IDProducto 0 with Producto set
      // passes, as does IDProducto 12 with Producto null. Only when both are missing does it
      // throw, naming the property.
      if (IDProducto == 0 && Producto == null)
          throw new InvalidPropertyValueException(this, "Producto");
      if (IDEmpresa == 0 && Empresa == null)
          throw new InvalidPropertyValueException(this, "Empresa");
      
  }

  /// <summary>
  /// Extension method to implement base equals method. 
  /// </summary>
  public override bool Equals(object o)
  {
      
      // Equality is delegated to the IsEntityEqual extension; any change there has to stay
      // consistent with GetHashCode above.
      return this.IsEntityEqual(o);
      
  }

  /// <summary>
  /// Retrieve a human redeable representation for the object. Overrides Object.ToString()
  /// </summary>
  /// <returns>The human redeable representation for the object</returns>
  public override string ToString()
  {

      // String concatenation turns a null Producto or Empresa into an empty string, so an unlinked
      // entity renders as " : " instead of throwing.
      return this.Producto + " : " + this.Empresa;

  }

  #endregion
  #region Constructor


  /// <summary>
  /// Only assignments that differ from the field value run the setter body: HabilitadoVenta,
  /// PrecioCompetenciaNivelProducto, SaldoNivelProducto, CostoNivelProducto and Activo go through
  /// RecordOriginalValue and OnPropertyChanged, and the first of them creates the ChangeTracker.
  /// ALiquidar, EdadRequeridaVTA, GarantiaDias, Importado and ActiveForReplication already hold
  /// these values and do nothing.
  /// </summary>
  public ProductoEmpresa()
  {
    ALiquidar = false;
    EdadRequeridaVTA = 0;
    GarantiaDias = 0;
    HabilitadoVenta = true;
    Importado = false;
    PrecioCompetenciaNivelProducto = true;
    SaldoNivelProducto = true;
    CostoNivelProducto = true;
    Activo = true;
    ActiveForReplication = true;
  }


  #endregion

  }

}
