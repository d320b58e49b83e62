/*
 * Defines the SKUEmpresa entity: a serializable record with scalar keys and data, references to
 * single parent entities, and many collections of child entities, each kept consistent in both
 * directions. Every scalar setter hands the old value to the shared ObjectChangeTracker and marks
 * the entity Modified. Reference and collection setters route through Fixup methods that update
 * the inverse side, copy foreign keys and record original values or collection additions and
 * removals. While the serializer is filling the object, IsDeserializing suppresses all fixup, and
 * tracking is switched on once deserialization completes. Names, equality, ordering, validation
 * and unique-key rules for the entity sit at the end.
 */
namespace MileLio.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;

	using MileLio.Commons.Exceptions;
	using MileLio.Commons.Exceptions.Validation;
	using MileLio.Commons.Interfaces;
	using MileLio.Commons.Properties;
	using MileLio.Commons.Utils;

	/// <summary>
	/// IsReference = true makes the data-contract serializer keep object identity, so the cyclic
	/// graph between this entity and its parents and children serializes without duplication or
	/// endless recursion. The KnownType list names every related type that may appear in that
	/// graph.
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Lote))]
	[KnownType(typeof(PedidoSKU))]
	[KnownType(typeof(ProductoEmpresa))]
	[KnownType(typeof(PropiedadProducto))]
	[KnownType(typeof(AsuntoCliente))]
	[KnownType(typeof(Calidad))]
	[KnownType(typeof(CartonSKU))]
	[KnownType(typeof(CodigoBarra))]
	[KnownType(typeof(Costo))]
	[KnownType(typeof(CuotaVendedorMayorista))]
	[KnownType(typeof(Empresa))]
	[KnownType(typeof(FacturaLinea))]
	[KnownType(typeof(InventarioSKU))]
	[KnownType(typeof(LiquidacionSKU))]
	[KnownType(typeof(ModificacionPrecioSKU))]
	[KnownType(typeof(MovimientoStock))]
	[KnownType(typeof(OrdenEntregaParcialSKU))]
	[KnownType(typeof(OrdenInsumo))]
	[KnownType(typeof(OrdenSKU))]
	[KnownType(typeof(PrecioCompetencia))]
	[KnownType(typeof(PrecioProveedor))]
	[KnownType(typeof(PrecioSKU))]
	[KnownType(typeof(PrestamoMercaderiaSKU))]
	[KnownType(typeof(RemitoLinea))]
	[KnownType(typeof(ReservaMercaderiaSKU))]
	[KnownType(typeof(ResumenStockActual))]
	[KnownType(typeof(SKU))]
	[KnownType(typeof(SKUComponente))]
	[KnownType(typeof(SurtidoLinea))]
	[KnownType(typeof(SKUSucursal))]
	[KnownType(typeof(StockCierreSKU))]
	[KnownType(typeof(SKUEmpresaFalla))]
	[KnownType(typeof(SKUEmpresaUbicacion))]
	[KnownType(typeof(Unidad))]
	[KnownType(typeof(UnidadFisica))]
	public class SKUEmpresa : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IComparable
	{
		#region Primitive Properties

		/// <summary>
		/// Read-only alias for the primary key. The empty private setter lets the member take part
		/// in data contracts, but any value written to it is discarded, so ID always equals
		/// IDSKUEmpresa.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return _iDSKUEmpresa; }
			private set { }
		}

		/// <summary>
		/// Key column name, available without an instance. It returns the same text as the instance
		/// member IDPropertyName below.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName
		{
			get { return "IDSKUEmpresa"; }
		}

		/// <summary>
		/// Instance form of the key column name. As with ID, the empty setter ignores whatever the
		/// serializer writes.
		/// </summary>
		[DataMember]
		public string IDPropertyName
		{
			get { return "IDSKUEmpresa"; }
			private set { }
		}

		/// <summary>
		/// Reports a single-column key without needing an instance; HasOnePropertyID below gives
		/// the same answer per instance.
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

		/// <summary>
		/// Primary key. Unlike the other scalar setters, it records no original value: a key is
		/// either still free to change or cannot change at all.
		/// </summary>
		[DataMember]
		public long IDSKUEmpresa
		{
			get { return _iDSKUEmpresa; }
			set
			{
				if (_iDSKUEmpresa != value)
				{
					// Key changes are rejected once tracking is on, unless the entity is still
					// Added. Example: a loaded entity in state Unchanged with tracking enabled
					// throws here when given a new key; a new entity in state Added accepts it.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_iDSKUEmpresa = value;
					OnPropertyChanged("IDSKUEmpresa");
				}
			}
		}
		private long _iDSKUEmpresa;

		/// <summary>
		/// Foreign key to SKU. It must stay consistent with the SKU reference; the setter and
		/// FixupSKU keep the two in step from either side.
		/// </summary>
		[DataMember]
		public long IDSKU
		{
			get { return _iDSKU; }
			set
			{
				if (_iDSKU != value)
				{
					ChangeTracker.RecordOriginalValue("IDSKU", _iDSKU);
					// During deserialization the reference and the key arrive separately and in no
					// fixed order, so dropping the reference here would discard data that was just
					// read.
					if (!IsDeserializing)
					{
						// A loaded SKU whose key differs from the new value is stale, so it is
						// detached. Example: SKU.IDSKU is 5 and IDSKU is set to 7. SKU becomes
						// null and FixupSKU removes this entity from that SKU's SKUsEmpresa,
						// leaving IDSKU alone, and the field then becomes 7.
						if (this.SKU != null && this.SKU.IDSKU != value)
						{
							this.SKU = null;
						}
					}
					_iDSKU = value;
					OnPropertyChanged("IDSKU");
				}
			}
		}
		private long _iDSKU;

		/// <summary>
		/// Flag shown as the " (S)" suffix in Nombre and FullNombre. The constructor leaves it
		/// false.
		/// </summary>
		[DataMember]
		public bool EsSaldo
		{
			get { return _esSaldo; }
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
		/// Raw integer behind EstadoSKU. Its setter is internal, so outside this assembly the value
		/// changes only through EstadoSKU, which still passes through this setter and its change
		/// tracking.
		/// </summary>
		[DataMember]
		public int tEstado
		{
			get { return _tEstado; }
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
		private int _tEstado;

		/// <summary>
		/// Foreign key to Empresa. It follows the same rule as IDSKU: a loaded Empresa with a
		/// different key is detached before the new value is stored.
		/// </summary>
		[DataMember]
		public long IDEmpresa
		{
			get { return _iDEmpresa; }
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
		private long _iDEmpresa;

		/// <summary>
		/// Foreign key to the Unidad used for stock. Unidad keeps no back-collection of SKUEmpresa
		/// here, so detaching UnidadStock only clears the reference and records the original value.
		/// </summary>
		[DataMember]
		public long IDUnidadStock
		{
			get { return _iDUnidadStock; }
			set
			{
				if (_iDUnidadStock != value)
				{
					ChangeTracker.RecordOriginalValue("IDUnidadStock", _iDUnidadStock);
					if (!IsDeserializing)
					{
						if (UnidadStock != null && UnidadStock.IDUnidad != value)
						{
							UnidadStock = null;
						}
					}
					_iDUnidadStock = value;
					OnPropertyChanged("IDUnidadStock");
				}
			}
		}
		private long _iDUnidadStock;

		/// <summary>
		/// Foreign key to the Unidad used for sales. It works the same way as IDUnidadStock but
		/// against UnidadVentas.
		/// </summary>
		[DataMember]
		public long IDUnidadVentas
		{
			get { return _iDUnidadVentas; }
			set
			{
				if (_iDUnidadVentas != value)
				{
					ChangeTracker.RecordOriginalValue("IDUnidadVentas", _iDUnidadVentas);
					if (!IsDeserializing)
					{
						if (UnidadVentas != null && UnidadVentas.IDUnidad != value)
						{
							UnidadVentas = null;
						}
					}
					_iDUnidadVentas = value;
					OnPropertyChanged("IDUnidadVentas");
				}
			}
		}
		private long _iDUnidadVentas;

		/// <summary>
		/// Optional foreign key to Costo. Lifted comparison treats null and null as equal, so
		/// assigning null twice raises no change.
		/// </summary>
		[DataMember]
		public Nullable<long> IDCosto
		{
			get { return _iDCosto; }
			set
			{
				if (_iDCosto != value)
				{
					ChangeTracker.RecordOriginalValue("IDCosto", _iDCosto);
					if (!IsDeserializing)
					{
						// Setting Costo to null here re-enters this setter: FixupCosto sees no
						// Costo and writes IDCosto = null, raising its own change notice, before
						// the outer call stores the requested value. The final value is the one
						// assigned, but listeners see two notifications.
						if (this.Costo != null && this.Costo.IDCosto != value)
						{
							this.Costo = null;
						}
					}
					_iDCosto = value;
					OnPropertyChanged("IDCosto");
				}
			}
		}
		private Nullable<long> _iDCosto;

		/// <summary>
		/// Foreign key to Calidad. Calidad is also one of the three properties in the unique
		/// constraint declared by GetUniqueKeyProperties.
		/// </summary>
		[DataMember]
		public long IDCalidad
		{
			get { return _iDCalidad; }
			set
			{
				if (_iDCalidad != value)
				{
					ChangeTracker.RecordOriginalValue("IDCalidad", _iDCalidad);
					if (!IsDeserializing)
					{
						if (this.Calidad != null && this.Calidad.IDCalidad != value)
						{
							this.Calidad = null;
						}
					}
					_iDCalidad = value;
					OnPropertyChanged("IDCalidad");
				}
			}
		}
		private long _iDCalidad;

		/// <summary>
		/// Optional foreign key to Lote. On detach it follows the same double-setter path as
		/// IDCosto, because FixupLote also clears the key when the reference becomes null.
		/// </summary>
		[DataMember]
		public Nullable<long> IDLote
		{
			get { return _iDLote; }
			set
			{
				if (_iDLote != value)
				{
					ChangeTracker.RecordOriginalValue("IDLote", _iDLote);
					if (!IsDeserializing)
					{
						if (this.Lote != null && this.Lote.IDLote != value)
						{
							this.Lote = null;
						}
					}
					_iDLote = value;
					OnPropertyChanged("IDLote");
				}
			}
		}
		private Nullable<long> _iDLote;

		/// <summary>
		/// Audit user for creation. Like every plain scalar here, the setter records the old value
		/// and then calls OnPropertyChanged, which can move the state to Modified.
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
		/// Creation timestamp. It is stored as given; nothing in this class sets it.
		/// </summary>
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

		/// <summary>
		/// Optional audit user for the last modification.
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
		/// Optional timestamp of the last modification. No code in this class fills it in.
		/// </summary>
		[DataMember]
		public Nullable<DateTime> FechaModificacion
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
		private Nullable<DateTime> _fechaModificacion;

		/// <summary>
		/// Free numeric slot; Dato2 and Dato3 follow the same pattern. Null and null compare equal,
		/// so clearing an already-null value records nothing.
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
		/// Free text slot; Dato5 and Dato6 follow the same pattern. Strings compare by value, so
		/// assigning equal text is a no-op.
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

		/// <summary>
		/// Byte-array version stamp. The != check compares array references, not contents, so a
		/// fresh array with identical bytes still counts as a change and is recorded.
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
		/// Flag stored and tracked like any other scalar. Nothing in this class reads it.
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
		/// Foreign key to ProductoEmpresa. A loaded ProductoEmpresa with a different key is
		/// detached first, which removes this entity from that parent's SKUsEmpresa.
		/// </summary>
		[DataMember]
		public long IDProductoEmpresa
		{
			get { return _iDProductoEmpresa; }
			set
			{
				if (_iDProductoEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDProductoEmpresa", _iDProductoEmpresa);
					if (!IsDeserializing)
					{
						if (this.ProductoEmpresa != null && this.ProductoEmpresa.IDProductoEmpresa != value)
						{
							this.ProductoEmpresa = null;
						}
					}
					_iDProductoEmpresa = value;
					OnPropertyChanged("IDProductoEmpresa");
				}
			}
		}
		private long _iDProductoEmpresa;

		/// <summary>
		/// Optional date stored and tracked as given. Nothing in this class writes it.
		/// </summary>
		[DataMember]
		public Nullable<DateTime> UltimaFechaPasajeASaldo
		{
			get { return _ultimaFechaPasajeASaldo; }
			set
			{
				if (_ultimaFechaPasajeASaldo != value)
				{
					ChangeTracker.RecordOriginalValue("UltimaFechaPasajeASaldo", _ultimaFechaPasajeASaldo);
					_ultimaFechaPasajeASaldo = value;
					OnPropertyChanged("UltimaFechaPasajeASaldo");
				}
			}
		}
		private Nullable<DateTime> _ultimaFechaPasajeASaldo;

		/// <summary>
		/// Free-text reason stored alongside a state change. It is not tied to tEstado by any code
		/// in this class.
		/// </summary>
		[DataMember]
		public string MotivoCambioEstado
		{
			get { return _motivoCambioEstado; }
			set
			{
				if (_motivoCambioEstado != value)
				{
					ChangeTracker.RecordOriginalValue("MotivoCambioEstado", _motivoCambioEstado);
					_motivoCambioEstado = value;
					OnPropertyChanged("MotivoCambioEstado");
				}
			}
		}
		private string _motivoCambioEstado;

		#endregion

		#region Navigation Properties

		/// <summary>
		/// Child collection whose items point back through SKUEmpresa. The getter creates it on
		/// first access and attaches FixupAsuntosCliente, so items added through it are always
		/// wired.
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
					// Swapping the whole collection is refused while tracking is on, because the
					// tracker only sees changes made through the collection. During a manual
					// property set, the swap is allowed.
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
					// During a manual property set, no notification is raised. The caller is
					// expected to be setting several members without side effects.
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("AsuntosCliente");
				}
			}
		}
		private TrackableCollection<AsuntoCliente> _asuntosCliente;

		/// <summary>
		/// Parent reference. Assigning it runs FixupCalidad, which moves this entity between the
		/// parents' SKUsEmpresa collections and copies IDCalidad.
		/// </summary>
		[DataMember]
		public Calidad Calidad
		{
			get { return _calidad; }
			set
			{
				if (!ReferenceEquals(_calidad, value))
				{
					Calidad previousValue = null;
					// During a manual property set, previousValue stays null and neither fixup nor
					// notification runs, so only the field changes.
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _calidad;
					_calidad = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupCalidad(previousValue);
						OnNavigationPropertyChanged("Calidad");
					}
				}
			}
		}
		private Calidad _calidad;

		/// <summary>
		/// Cascade child collection. Besides the fixup handler, every item's HandleCascadeDelete is
		/// attached to this entity's ObjectStateChanging, so deleting this entity marks each carton
		/// row deleted.
		/// </summary>
		[DataMember]
		public TrackableCollection<CartonSKU> CartonsSKUs
		{
			get
			{
				if (_cartonsSKUs == null)
				{
					_cartonsSKUs = new TrackableCollection<CartonSKU>();
					_cartonsSKUs.CollectionChanged += FixupCartonsSKUs;
				}
				return _cartonsSKUs;
			}
			set
			{
				if (!ReferenceEquals(_cartonsSKUs, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_cartonsSKUs != null)
					{
						_cartonsSKUs.CollectionChanged -= FixupCartonsSKUs;
						// Detach cascade handlers from the items of the outgoing collection before
						// replacing it, or deleting this entity would still delete rows that no
						// longer belong to it.
						foreach (CartonSKU item in _cartonsSKUs)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_cartonsSKUs = value;
					if (_cartonsSKUs != null)
					{
						_cartonsSKUs.CollectionChanged += FixupCartonsSKUs;
						// Items already in an assigned collection do not raise CollectionChanged,
						// so their cascade handlers are attached here rather than in
						// FixupCartonsSKUs.
						foreach (CartonSKU item in _cartonsSKUs)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("CartonsSKUs");
				}
			}
		}
		private TrackableCollection<CartonSKU> _cartonsSKUs;

		/// <summary>
		/// Barcode collection, also wired for cascade delete. Unlike CartonsSKUs, removing a
		/// barcode does not mark it deleted. CodigoInterno and Validate both read this collection.
		/// </summary>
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
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_codigosBarras != null)
					{
						_codigosBarras.CollectionChanged -= FixupCodigosBarras;
						foreach (CodigoBarra item in _codigosBarras)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_codigosBarras = value;
					if (_codigosBarras != null)
					{
						_codigosBarras.CollectionChanged += FixupCodigosBarras;
						foreach (CodigoBarra item in _codigosBarras)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("CodigosBarras");
				}
			}
		}
		private TrackableCollection<CodigoBarra> _codigosBarras;

		/// <summary>
		/// Optional parent reference. FixupCosto also clears IDCosto when the reference becomes
		/// null.
		/// </summary>
		[DataMember]
		public Costo Costo
		{
			get { return _costo; }
			set
			{
				if (!ReferenceEquals(_costo, value))
				{
					Costo previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _costo;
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
		/// Child collection linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<CuotaVendedorMayorista> CuotasVendedoresMayoristas
		{
			get
			{
				if (_cuotasVendedoresMayoristas == null)
				{
					_cuotasVendedoresMayoristas = new TrackableCollection<CuotaVendedorMayorista>();
					_cuotasVendedoresMayoristas.CollectionChanged += FixupCuotasVendedoresMayoristas;
				}
				return _cuotasVendedoresMayoristas;
			}
			set
			{
				if (!ReferenceEquals(_cuotasVendedoresMayoristas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_cuotasVendedoresMayoristas != null)
					{
						_cuotasVendedoresMayoristas.CollectionChanged -= FixupCuotasVendedoresMayoristas;
					}
					_cuotasVendedoresMayoristas = value;
					if (_cuotasVendedoresMayoristas != null)
					{
						_cuotasVendedoresMayoristas.CollectionChanged += FixupCuotasVendedoresMayoristas;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("CuotasVendedoresMayoristas");
				}
			}
		}
		private TrackableCollection<CuotaVendedorMayorista> _cuotasVendedoresMayoristas;

		/// <summary>
		/// Parent reference. FixupEmpresa keeps Empresa.SKUsEmpresa and IDEmpresa in step with it.
		/// </summary>
		[DataMember]
		public Empresa Empresa
		{
			get { return _empresa; }
			set
			{
				if (!ReferenceEquals(_empresa, value))
				{
					Empresa previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _empresa;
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

		/// <summary>
		/// Invoice lines linked back through SKUEmpresa. Removing a line only unlinks it and
		/// records the removal.
		/// </summary>
		[DataMember]
		public TrackableCollection<FacturaLinea> FacturasLineas
		{
			get
			{
				if (_facturasLineas == null)
				{
					_facturasLineas = new TrackableCollection<FacturaLinea>();
					_facturasLineas.CollectionChanged += FixupFacturasLineas;
				}
				return _facturasLineas;
			}
			set
			{
				if (!ReferenceEquals(_facturasLineas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_facturasLineas != null)
					{
						_facturasLineas.CollectionChanged -= FixupFacturasLineas;
					}
					_facturasLineas = value;
					if (_facturasLineas != null)
					{
						_facturasLineas.CollectionChanged += FixupFacturasLineas;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("FacturasLineas");
				}
			}
		}
		private TrackableCollection<FacturaLinea> _facturasLineas;

		/// <summary>
		/// Inventory rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<InventarioSKU> Inventarios
		{
			get
			{
				if (_inventarios == null)
				{
					_inventarios = new TrackableCollection<InventarioSKU>();
					_inventarios.CollectionChanged += FixupInventarios;
				}
				return _inventarios;
			}
			set
			{
				if (!ReferenceEquals(_inventarios, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_inventarios != null)
					{
						_inventarios.CollectionChanged -= FixupInventarios;
					}
					_inventarios = value;
					if (_inventarios != null)
					{
						_inventarios.CollectionChanged += FixupInventarios;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Inventarios");
				}
			}
		}
		private TrackableCollection<InventarioSKU> _inventarios;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<LiquidacionSKU> Liquidaciones
		{
			get
			{
				if (_liquidaciones == null)
				{
					_liquidaciones = new TrackableCollection<LiquidacionSKU>();
					_liquidaciones.CollectionChanged += FixupLiquidaciones;
				}
				return _liquidaciones;
			}
			set
			{
				if (!ReferenceEquals(_liquidaciones, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_liquidaciones != null)
					{
						_liquidaciones.CollectionChanged -= FixupLiquidaciones;
					}
					_liquidaciones = value;
					if (_liquidaciones != null)
					{
						_liquidaciones.CollectionChanged += FixupLiquidaciones;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Liquidaciones");
				}
			}
		}
		private TrackableCollection<LiquidacionSKU> _liquidaciones;

		/// <summary>
		/// Optional parent reference. FixupLote clears IDLote when the reference becomes null.
		/// </summary>
		[DataMember]
		public Lote Lote
		{
			get { return _lote; }
			set
			{
				if (!ReferenceEquals(_lote, value))
				{
					Lote previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _lote;
					_lote = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupLote(previousValue);
						OnNavigationPropertyChanged("Lote");
					}
				}
			}
		}
		private Lote _lote;

		/// <summary>
		/// Price-change rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<ModificacionPrecioSKU> ModificacionesPrecios
		{
			get
			{
				if (_modificacionesPrecios == null)
				{
					_modificacionesPrecios = new TrackableCollection<ModificacionPrecioSKU>();
					_modificacionesPrecios.CollectionChanged += FixupModificacionesPrecios;
				}
				return _modificacionesPrecios;
			}
			set
			{
				if (!ReferenceEquals(_modificacionesPrecios, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_modificacionesPrecios != null)
					{
						_modificacionesPrecios.CollectionChanged -= FixupModificacionesPrecios;
					}
					_modificacionesPrecios = value;
					if (_modificacionesPrecios != null)
					{
						_modificacionesPrecios.CollectionChanged += FixupModificacionesPrecios;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("ModificacionesPrecios");
				}
			}
		}
		private TrackableCollection<ModificacionPrecioSKU> _modificacionesPrecios;

		/// <summary>
		/// Stock movements linked back through SKUEmpresa. Removal unlinks the item without
		/// deleting it.
		/// </summary>
		[DataMember]
		public TrackableCollection<MovimientoStock> MovimientosStock
		{
			get
			{
				if (_movimientosStock == null)
				{
					_movimientosStock = new TrackableCollection<MovimientoStock>();
					_movimientosStock.CollectionChanged += FixupMovimientosStock;
				}
				return _movimientosStock;
			}
			set
			{
				if (!ReferenceEquals(_movimientosStock, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_movimientosStock != null)
					{
						_movimientosStock.CollectionChanged -= FixupMovimientosStock;
					}
					_movimientosStock = value;
					if (_movimientosStock != null)
					{
						_movimientosStock.CollectionChanged += FixupMovimientosStock;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("MovimientosStock");
				}
			}
		}
		private TrackableCollection<MovimientoStock> _movimientosStock;

		/// <summary>
		/// Partial-delivery rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<OrdenEntregaParcialSKU> EntregasParciales
		{
			get
			{
				if (_entregasParciales == null)
				{
					_entregasParciales = new TrackableCollection<OrdenEntregaParcialSKU>();
					_entregasParciales.CollectionChanged += FixupEntregasParciales;
				}
				return _entregasParciales;
			}
			set
			{
				if (!ReferenceEquals(_entregasParciales, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_entregasParciales != null)
					{
						_entregasParciales.CollectionChanged -= FixupEntregasParciales;
					}
					_entregasParciales = value;
					if (_entregasParciales != null)
					{
						_entregasParciales.CollectionChanged += FixupEntregasParciales;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("EntregasParciales");
				}
			}
		}
		private TrackableCollection<OrdenEntregaParcialSKU> _entregasParciales;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<OrdenInsumo> InsumosOrden
		{
			get
			{
				if (_insumosOrden == null)
				{
					_insumosOrden = new TrackableCollection<OrdenInsumo>();
					_insumosOrden.CollectionChanged += FixupInsumosOrden;
				}
				return _insumosOrden;
			}
			set
			{
				if (!ReferenceEquals(_insumosOrden, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_insumosOrden != null)
					{
						_insumosOrden.CollectionChanged -= FixupInsumosOrden;
					}
					_insumosOrden = value;
					if (_insumosOrden != null)
					{
						_insumosOrden.CollectionChanged += FixupInsumosOrden;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("InsumosOrden");
				}
			}
		}
		private TrackableCollection<OrdenInsumo> _insumosOrden;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<OrdenSKU> SKUsOrden
		{
			get
			{
				if (_sKUsOrden == null)
				{
					_sKUsOrden = new TrackableCollection<OrdenSKU>();
					_sKUsOrden.CollectionChanged += FixupSKUsOrden;
				}
				return _sKUsOrden;
			}
			set
			{
				if (!ReferenceEquals(_sKUsOrden, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_sKUsOrden != null)
					{
						_sKUsOrden.CollectionChanged -= FixupSKUsOrden;
					}
					_sKUsOrden = value;
					if (_sKUsOrden != null)
					{
						_sKUsOrden.CollectionChanged += FixupSKUsOrden;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("SKUsOrden");
				}
			}
		}
		private TrackableCollection<OrdenSKU> _sKUsOrden;

		/// <summary>
		/// Order rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<PedidoSKU> Pedidos
		{
			get
			{
				if (_pedidos == null)
				{
					_pedidos = new TrackableCollection<PedidoSKU>();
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
		private TrackableCollection<PedidoSKU> _pedidos;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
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
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("PreciosCompetencia");
				}
			}
		}
		private TrackableCollection<PrecioCompetencia> _preciosCompetencia;

		/// <summary>
		/// Supplier price rows linked back through SKUEmpresa, with no cascade.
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
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_preciosProveedores != null)
					{
						_preciosProveedores.CollectionChanged -= FixupPreciosProveedores;
					}
					_preciosProveedores = value;
					if (_preciosProveedores != null)
					{
						_preciosProveedores.CollectionChanged += FixupPreciosProveedores;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("PreciosProveedores");
				}
			}
		}
		private TrackableCollection<PrecioProveedor> _preciosProveedores;

		/// <summary>
		/// Price rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<PrecioSKU> Precios
		{
			get
			{
				if (_precios == null)
				{
					_precios = new TrackableCollection<PrecioSKU>();
					_precios.CollectionChanged += FixupPrecios;
				}
				return _precios;
			}
			set
			{
				if (!ReferenceEquals(_precios, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_precios != null)
					{
						_precios.CollectionChanged -= FixupPrecios;
					}
					_precios = value;
					if (_precios != null)
					{
						_precios.CollectionChanged += FixupPrecios;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Precios");
				}
			}
		}
		private TrackableCollection<PrecioSKU> _precios;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<PrestamoMercaderiaSKU> PrestamosMercaderia
		{
			get
			{
				if (_prestamosMercaderia == null)
				{
					_prestamosMercaderia = new TrackableCollection<PrestamoMercaderiaSKU>();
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
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("PrestamosMercaderia");
				}
			}
		}
		private TrackableCollection<PrestamoMercaderiaSKU> _prestamosMercaderia;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<RemitoLinea> RemitosLineas
		{
			get
			{
				if (_remitosLineas == null)
				{
					_remitosLineas = new TrackableCollection<RemitoLinea>();
					_remitosLineas.CollectionChanged += FixupRemitosLineas;
				}
				return _remitosLineas;
			}
			set
			{
				if (!ReferenceEquals(_remitosLineas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_remitosLineas != null)
					{
						_remitosLineas.CollectionChanged -= FixupRemitosLineas;
					}
					_remitosLineas = value;
					if (_remitosLineas != null)
					{
						_remitosLineas.CollectionChanged += FixupRemitosLineas;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("RemitosLineas");
				}
			}
		}
		private TrackableCollection<RemitoLinea> _remitosLineas;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<ReservaMercaderiaSKU> ReservasMercaderia
		{
			get
			{
				if (_reservasMercaderia == null)
				{
					_reservasMercaderia = new TrackableCollection<ReservaMercaderiaSKU>();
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
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("ReservasMercaderia");
				}
			}
		}
		private TrackableCollection<ReservaMercaderiaSKU> _reservasMercaderia;

		/// <summary>
		/// Cascade collection. Items follow this entity into Deleted, and an item removed from the
		/// collection is marked deleted unless it is still Added.
		/// </summary>
		[DataMember]
		public TrackableCollection<ResumenStockActual> ResumenesStockActual
		{
			get
			{
				if (_resumenesStockActual == null)
				{
					_resumenesStockActual = new TrackableCollection<ResumenStockActual>();
					_resumenesStockActual.CollectionChanged += FixupResumenesStockActual;
				}
				return _resumenesStockActual;
			}
			set
			{
				if (!ReferenceEquals(_resumenesStockActual, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_resumenesStockActual != null)
					{
						_resumenesStockActual.CollectionChanged -= FixupResumenesStockActual;
						foreach (ResumenStockActual item in _resumenesStockActual)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_resumenesStockActual = value;
					if (_resumenesStockActual != null)
					{
						_resumenesStockActual.CollectionChanged += FixupResumenesStockActual;
						foreach (ResumenStockActual item in _resumenesStockActual)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("ResumenesStockActual");
				}
			}
		}
		private TrackableCollection<ResumenStockActual> _resumenesStockActual;

		/// <summary>
		/// Parent reference. FixupSKU keeps SKU.SKUsEmpresa and IDSKU in step. Nombre, FullNombre
		/// and the GetValorCategoria overloads depend on it being set.
		/// </summary>
		[DataMember]
		public SKU SKU
		{
			get { return _sKU; }
			set
			{
				if (!ReferenceEquals(_sKU, value))
				{
					SKU previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _sKU;
					_sKU = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupSKU(previousValue);
						OnNavigationPropertyChanged("SKU");
					}
				}
			}
		}
		private SKU _sKU;

		/// <summary>
		/// SKUComponente rows in which this entity is the Compuesto side. They cascade on delete,
		/// and Validate rejects a row whose Componente equals this entity.
		/// </summary>
		[DataMember]
		public TrackableCollection<SKUComponente> Componentes
		{
			get
			{
				if (_componentes == null)
				{
					_componentes = new TrackableCollection<SKUComponente>();
					_componentes.CollectionChanged += FixupComponentes;
				}
				return _componentes;
			}
			set
			{
				if (!ReferenceEquals(_componentes, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_componentes != null)
					{
						_componentes.CollectionChanged -= FixupComponentes;
						foreach (SKUComponente item in _componentes)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_componentes = value;
					if (_componentes != null)
					{
						_componentes.CollectionChanged += FixupComponentes;
						foreach (SKUComponente item in _componentes)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Componentes");
				}
			}
		}
		private TrackableCollection<SKUComponente> _componentes;

		/// <summary>
		/// The same SKUComponente type seen from the other end: rows in which this entity is the
		/// Componente. These rows do not cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<SKUComponente> Compuestos
		{
			get
			{
				if (_compuestos == null)
				{
					_compuestos = new TrackableCollection<SKUComponente>();
					_compuestos.CollectionChanged += FixupCompuestos;
				}
				return _compuestos;
			}
			set
			{
				if (!ReferenceEquals(_compuestos, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_compuestos != null)
					{
						_compuestos.CollectionChanged -= FixupCompuestos;
					}
					_compuestos = value;
					if (_compuestos != null)
					{
						_compuestos.CollectionChanged += FixupCompuestos;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Compuestos");
				}
			}
		}
		private TrackableCollection<SKUComponente> _compuestos;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<SurtidoLinea> SurtidosLineas
		{
			get
			{
				if (_surtidosLineas == null)
				{
					_surtidosLineas = new TrackableCollection<SurtidoLinea>();
					_surtidosLineas.CollectionChanged += FixupSurtidosLineas;
				}
				return _surtidosLineas;
			}
			set
			{
				if (!ReferenceEquals(_surtidosLineas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_surtidosLineas != null)
					{
						_surtidosLineas.CollectionChanged -= FixupSurtidosLineas;
					}
					_surtidosLineas = value;
					if (_surtidosLineas != null)
					{
						_surtidosLineas.CollectionChanged += FixupSurtidosLineas;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("SurtidosLineas");
				}
			}
		}
		private TrackableCollection<SurtidoLinea> _surtidosLineas;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<SKUSucursal> Sucursales
		{
			get
			{
				if (_sucursales == null)
				{
					_sucursales = new TrackableCollection<SKUSucursal>();
					_sucursales.CollectionChanged += FixupSucursales;
				}
				return _sucursales;
			}
			set
			{
				if (!ReferenceEquals(_sucursales, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_sucursales != null)
					{
						_sucursales.CollectionChanged -= FixupSucursales;
					}
					_sucursales = value;
					if (_sucursales != null)
					{
						_sucursales.CollectionChanged += FixupSucursales;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Sucursales");
				}
			}
		}
		private TrackableCollection<SKUSucursal> _sucursales;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<StockCierreSKU> StockCierres
		{
			get
			{
				if (_stockCierres == null)
				{
					_stockCierres = new TrackableCollection<StockCierreSKU>();
					_stockCierres.CollectionChanged += FixupStockCierres;
				}
				return _stockCierres;
			}
			set
			{
				if (!ReferenceEquals(_stockCierres, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_stockCierres != null)
					{
						_stockCierres.CollectionChanged -= FixupStockCierres;
					}
					_stockCierres = value;
					if (_stockCierres != null)
					{
						_stockCierres.CollectionChanged += FixupStockCierres;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("StockCierres");
				}
			}
		}
		private TrackableCollection<StockCierreSKU> _stockCierres;

		/// <summary>
		/// Cascade collection. Items follow this entity into Deleted, and removing a non-Added item
		/// marks it deleted.
		/// </summary>
		[DataMember]
		public TrackableCollection<SKUEmpresaFalla> Fallas
		{
			get
			{
				if (_fallas == null)
				{
					_fallas = new TrackableCollection<SKUEmpresaFalla>();
					_fallas.CollectionChanged += FixupFallas;
				}
				return _fallas;
			}
			set
			{
				if (!ReferenceEquals(_fallas, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_fallas != null)
					{
						_fallas.CollectionChanged -= FixupFallas;
						foreach (SKUEmpresaFalla item in _fallas)
						{
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_fallas = value;
					if (_fallas != null)
					{
						_fallas.CollectionChanged += FixupFallas;
						foreach (SKUEmpresaFalla item in _fallas)
						{
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Fallas");
				}
			}
		}
		private TrackableCollection<SKUEmpresaFalla> _fallas;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
		[DataMember]
		public TrackableCollection<SKUEmpresaUbicacion> Ubicaciones
		{
			get
			{
				if (_ubicaciones == null)
				{
					_ubicaciones = new TrackableCollection<SKUEmpresaUbicacion>();
					_ubicaciones.CollectionChanged += FixupUbicaciones;
				}
				return _ubicaciones;
			}
			set
			{
				if (!ReferenceEquals(_ubicaciones, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_ubicaciones != null)
					{
						_ubicaciones.CollectionChanged -= FixupUbicaciones;
					}
					_ubicaciones = value;
					if (_ubicaciones != null)
					{
						_ubicaciones.CollectionChanged += FixupUbicaciones;
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Ubicaciones");
				}
			}
		}
		private TrackableCollection<SKUEmpresaUbicacion> _ubicaciones;

		/// <summary>
		/// Reference to the stock Unidad. Its fixup only copies IDUnidad into IDUnidadStock and
		/// records the original value; no inverse collection is touched.
		/// </summary>
		[DataMember]
		public Unidad UnidadStock
		{
			get { return _unidadStock; }
			set
			{
				if (!ReferenceEquals(_unidadStock, value))
				{
					Unidad previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _unidadStock;
					_unidadStock = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUnidadStock(previousValue);
						OnNavigationPropertyChanged("UnidadStock");
					}
				}
			}
		}
		private Unidad _unidadStock;

		/// <summary>
		/// Reference to the sales Unidad. It works the same way as UnidadStock but with
		/// IDUnidadVentas.
		/// </summary>
		[DataMember]
		public Unidad UnidadVentas
		{
			get { return _unidadVentas; }
			set
			{
				if (!ReferenceEquals(_unidadVentas, value))
				{
					Unidad previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _unidadVentas;
					_unidadVentas = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUnidadVentas(previousValue);
						OnNavigationPropertyChanged("UnidadVentas");
					}
				}
			}
		}
		private Unidad _unidadVentas;

		/// <summary>
		/// Rows linked back through SKUEmpresa, with no cascade.
		/// </summary>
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
		private TrackableCollection<UnidadFisica> _unidadesFisicas;

		/// <summary>
		/// Many-to-many side. FixupPropiedades keeps this entity inside each item's own SKUsEmpresa
		/// instead of setting a single back-reference.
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
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("Propiedades");
				}
			}
		}
		private TrackableCollection<PropiedadProducto> _propiedades;

		/// <summary>
		/// Parent reference. FixupProductoEmpresa keeps ProductoEmpresa.SKUsEmpresa and
		/// IDProductoEmpresa in step.
		/// </summary>
		[DataMember]
		public ProductoEmpresa ProductoEmpresa
		{
			get { return _productoEmpresa; }
			set
			{
				if (!ReferenceEquals(_productoEmpresa, value))
				{
					ProductoEmpresa previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _productoEmpresa;
					_productoEmpresa = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupProductoEmpresa(previousValue);
						OnNavigationPropertyChanged("ProductoEmpresa");
					}
				}
			}
		}
		private ProductoEmpresa _productoEmpresa;

		#endregion

		#region ChangeTracking

		/// <summary>
		/// Shared by every scalar setter. An Unchanged entity becomes Modified, but Added and
		/// Deleted are kept, since turning an Added entity into Modified would make it look like it
		/// already existed.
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
		/// Navigation changes only notify listeners. Any state change for them is left to the
		/// tracker's recorded originals and collection entries.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Explicit implementation backed by a private event, so handlers are reached only through
		/// the INotifyPropertyChanged interface.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		/// <summary>
		/// Created lazily by ChangeTracker. Several setters and Fixup methods read it, so even
		/// reading a property may create it.
		/// </summary>
		private ObjectChangeTracker _changeTracker;

		/// <summary>
		/// The getter wires HandleObjectStateChanging on creation. The setter moves that single
		/// handler from the old tracker to the new one. Cascade handlers added for child items
		/// remain on whichever tracker was current when they were attached.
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

		/// <summary>
		/// When this entity is moving to Deleted, all references and collections are cleared before
		/// the state change completes, so parents drop it from their collections.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// Handler that parents attach to their own tracker. It marks this entity deleted whenever
		/// the parent enters Deleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

		/// <summary>
		/// True only between the serializer's OnDeserializing and OnDeserialized callbacks. Every
		/// Fixup method and every key-to-reference check is skipped while it is set.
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
			IsDeserializing = false;
			// Tracking starts only after the whole object is read, so values written by the
			// serializer are not recorded as edits.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Single references go through their setters and therefore through their Fixup methods, so
		/// each parent collection loses this entity and the key is copied or cleared as those
		/// methods decide. Collections are emptied through Clear on the tracked collections.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			AsuntosCliente.Clear();
			this.Calidad = null;
			CartonsSKUs.Clear();
			CodigosBarras.Clear();
			this.Costo = null;
			CuotasVendedoresMayoristas.Clear();
			this.Empresa = null;
			FacturasLineas.Clear();
			Inventarios.Clear();
			Liquidaciones.Clear();
			this.Lote = null;
			ModificacionesPrecios.Clear();
			MovimientosStock.Clear();
			EntregasParciales.Clear();
			InsumosOrden.Clear();
			SKUsOrden.Clear();
			Pedidos.Clear();
			PreciosCompetencia.Clear();
			PreciosProveedores.Clear();
			Precios.Clear();
			PrestamosMercaderia.Clear();
			RemitosLineas.Clear();
			ReservasMercaderia.Clear();
			ResumenesStockActual.Clear();
			this.SKU = null;
			Componentes.Clear();
			Compuestos.Clear();
			SurtidosLineas.Clear();
			Sucursales.Clear();
			StockCierres.Clear();
			Fallas.Clear();
			Ubicaciones.Clear();
			UnidadStock = null;
			UnidadVentas = null;
			UnidadesFisicas.Clear();
			Propiedades.Clear();
			this.ProductoEmpresa = null;
		}

		#endregion

		#region Association Fixup

		/// <summary>
		/// Pattern shared by the reference fixups. Leave the old parent's SKUsEmpresa, join the new
		/// one's without duplicating, copy its key, then update the tracker. A null new value
		/// leaves IDCalidad unchanged.
		/// </summary>
		private void FixupCalidad(Calidad previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.Calidad != null)
			{
				if (!this.Calidad.SKUsEmpresa.Contains(this))
				{
					this.Calidad.SKUsEmpresa.Add(this);
				}
				IDCalidad = this.Calidad.IDCalidad;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// A recorded original equal to the current reference means the edit was undone, so
				// the entry is removed. Example: the original recorded is A, and Calidad goes to
				// B, then back to A. The entry equals A, the current value, and is dropped.
				if (ChangeTracker.OriginalValues.ContainsKey("Calidad")
					&& (ChangeTracker.OriginalValues["Calidad"] == (object)this.Calidad))
				{
					ChangeTracker.OriginalValues.Remove("Calidad");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Calidad", previousValue);
				}
				// A parent attached while untracked starts tracking here, so later edits to it are
				// recorded as well.
				if (this.Calidad != null && !this.Calidad.ChangeTracker.ChangeTrackingEnabled)
				{
					this.Calidad.StartTracking();
				}
			}
		}

		/// <summary>
		/// skipKeys lets a caller keep IDCosto when the reference is cleared. Every call in this
		/// class uses the default false, so clearing Costo also clears IDCosto.
		/// </summary>
		private void FixupCosto(Costo previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.Costo != null)
			{
				if (!this.Costo.SKUsEmpresa.Contains(this))
				{
					this.Costo.SKUsEmpresa.Add(this);
				}
				IDCosto = this.Costo.IDCosto;
			}
			else if (!skipKeys)
			{
				IDCosto = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Costo")
					&& (ChangeTracker.OriginalValues["Costo"] == (object)this.Costo))
				{
					ChangeTracker.OriginalValues.Remove("Costo");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Costo", previousValue);
				}
				if (this.Costo != null && !this.Costo.ChangeTracker.ChangeTrackingEnabled)
				{
					this.Costo.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupCalidad for Empresa. A null Empresa leaves IDEmpresa as it was.
		/// </summary>
		private void FixupEmpresa(Empresa previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.Empresa != null)
			{
				if (!this.Empresa.SKUsEmpresa.Contains(this))
				{
					this.Empresa.SKUsEmpresa.Add(this);
				}
				IDEmpresa = this.Empresa.IDEmpresa;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
					&& (ChangeTracker.OriginalValues["Empresa"] == (object)this.Empresa))
				{
					ChangeTracker.OriginalValues.Remove("Empresa");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Empresa", previousValue);
				}
				if (this.Empresa != null && !this.Empresa.ChangeTracker.ChangeTrackingEnabled)
				{
					this.Empresa.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupCosto: a null Lote also sets IDLote to null unless skipKeys is true.
		/// </summary>
		private void FixupLote(Lote previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.Lote != null)
			{
				if (!this.Lote.SKUsEmpresa.Contains(this))
				{
					this.Lote.SKUsEmpresa.Add(this);
				}
				IDLote = this.Lote.IDLote;
			}
			else if (!skipKeys)
			{
				IDLote = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Lote")
					&& (ChangeTracker.OriginalValues["Lote"] == (object)this.Lote))
				{
					ChangeTracker.OriginalValues.Remove("Lote");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Lote", previousValue);
				}
				if (this.Lote != null && !this.Lote.ChangeTracker.ChangeTrackingEnabled)
				{
					this.Lote.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps for SKU. Since the key is left alone on null, IDSKU can stay set after SKU is
		/// detached, and Validate accepts either one.
		/// </summary>
		private void FixupSKU(SKU previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.SKU != null)
			{
				if (!this.SKU.SKUsEmpresa.Contains(this))
				{
					this.SKU.SKUsEmpresa.Add(this);
				}
				IDSKU = this.SKU.IDSKU;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("SKU")
					&& (ChangeTracker.OriginalValues["SKU"] == (object)this.SKU))
				{
					ChangeTracker.OriginalValues.Remove("SKU");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("SKU", previousValue);
				}
				if (this.SKU != null && !this.SKU.ChangeTracker.ChangeTrackingEnabled)
				{
					this.SKU.StartTracking();
				}
			}
		}

		/// <summary>
		/// Unidad has no SKUEmpresa collection here, so only the key copy and the tracker update
		/// apply.
		/// </summary>
		private void FixupUnidadStock(Unidad previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (UnidadStock != null)
			{
				IDUnidadStock = UnidadStock.IDUnidad;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("UnidadStock")
					&& (ChangeTracker.OriginalValues["UnidadStock"] == (object)UnidadStock))
				{
					ChangeTracker.OriginalValues.Remove("UnidadStock");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("UnidadStock", previousValue);
				}
				if (UnidadStock != null && !UnidadStock.ChangeTracker.ChangeTrackingEnabled)
				{
					UnidadStock.StartTracking();
				}
			}
		}

		/// <summary>
		/// Mirror of FixupUnidadStock for the sales unit.
		/// </summary>
		private void FixupUnidadVentas(Unidad previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (UnidadVentas != null)
			{
				IDUnidadVentas = UnidadVentas.IDUnidad;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("UnidadVentas")
					&& (ChangeTracker.OriginalValues["UnidadVentas"] == (object)UnidadVentas))
				{
					ChangeTracker.OriginalValues.Remove("UnidadVentas");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("UnidadVentas", previousValue);
				}
				if (UnidadVentas != null && !UnidadVentas.ChangeTracker.ChangeTrackingEnabled)
				{
					UnidadVentas.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps for ProductoEmpresa. A null reference leaves IDProductoEmpresa unchanged.
		/// </summary>
		private void FixupProductoEmpresa(ProductoEmpresa previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
			{
				previousValue.SKUsEmpresa.Remove(this);
			}

			if (this.ProductoEmpresa != null)
			{
				if (!this.ProductoEmpresa.SKUsEmpresa.Contains(this))
				{
					this.ProductoEmpresa.SKUsEmpresa.Add(this);
				}
				IDProductoEmpresa = this.ProductoEmpresa.IDProductoEmpresa;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa")
					&& (ChangeTracker.OriginalValues["ProductoEmpresa"] == (object)this.ProductoEmpresa))
				{
					ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
				}
				if (this.ProductoEmpresa != null && !this.ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled)
				{
					this.ProductoEmpresa.StartTracking();
				}
			}
		}

		/// <summary>
		/// Pattern shared by the collection fixups. New items get their back-reference set to this
		/// entity, and removed items have it cleared. With tracking on, new items are put under
		/// tracking and both kinds are recorded on this entity's tracker.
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
					item.SKUEmpresa = this;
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
					// An item may already have moved to another SKUEmpresa before it left this
					// collection, so its back-reference is cleared only if it still points here.
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosCliente", item);
					}
				}
			}
		}

		private void FixupCartonsSKUs(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (CartonSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("CartonsSKUs", item);
					}
					// The cascade hook is attached whether or not tracking is on, so a carton
					// added before tracking still follows this entity into Deleted.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (CartonSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("CartonsSKUs", item);
						// Removing a carton that exists in storage deletes it. An Added carton was
						// never stored, so it is just dropped.
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		private void FixupCodigosBarras(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (CodigoBarra item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("CodigosBarras", item);
					}
					// Barcodes cascade on delete of this entity, but removal from the collection
					// only unlinks them.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (CodigoBarra item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("CodigosBarras", item);
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupCuotasVendedoresMayoristas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (CuotaVendedorMayorista item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("CuotasVendedoresMayoristas", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (CuotaVendedorMayorista item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("CuotasVendedoresMayoristas", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupFacturasLineas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (FacturaLinea item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("FacturasLineas", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (FacturaLinea item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("FacturasLineas", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupInventarios(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (InventarioSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Inventarios", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (InventarioSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Inventarios", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupLiquidaciones(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (LiquidacionSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Liquidaciones", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (LiquidacionSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Liquidaciones", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupModificacionesPrecios(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ModificacionPrecioSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ModificacionesPrecios", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (ModificacionPrecioSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ModificacionesPrecios", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupMovimientosStock(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (MovimientoStock item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("MovimientosStock", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (MovimientoStock item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupEntregasParciales(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (OrdenEntregaParcialSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("EntregasParciales", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (OrdenEntregaParcialSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("EntregasParciales", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupInsumosOrden(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (OrdenInsumo item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("InsumosOrden", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (OrdenInsumo item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("InsumosOrden", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupSKUsOrden(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (OrdenSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("SKUsOrden", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (OrdenSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("SKUsOrden", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupPedidos(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (PedidoSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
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
				foreach (PedidoSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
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
					item.SKUEmpresa = this;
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
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("PreciosCompetencia", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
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
					item.SKUEmpresa = this;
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
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("PreciosProveedores", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupPrecios(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (PrecioSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Precios", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (PrecioSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Precios", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupPrestamosMercaderia(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (PrestamoMercaderiaSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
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
				foreach (PrestamoMercaderiaSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("PrestamosMercaderia", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupRemitosLineas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (RemitoLinea item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("RemitosLineas", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (RemitoLinea item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("RemitosLineas", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupReservasMercaderia(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ReservaMercaderiaSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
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
				foreach (ReservaMercaderiaSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderia", item);
					}
				}
			}
		}

		/// <summary>
		/// Cascade fixup that behaves like FixupCartonsSKUs, including deleting removed items that
		/// are not Added.
		/// </summary>
		private void FixupResumenesStockActual(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ResumenStockActual item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ResumenesStockActual", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (ResumenStockActual item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ResumenesStockActual", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		/// <summary>
		/// The back-reference set here is Compuesto, not SKUEmpresa. Components cascade on delete
		/// but are only unlinked on removal.
		/// </summary>
		private void FixupComponentes(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUComponente item in e.NewItems)
				{
					item.Compuesto = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Componentes", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUComponente item in e.OldItems)
				{
					if (ReferenceEquals(item.Compuesto, this))
					{
						item.Compuesto = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Componentes", item);
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		/// <summary>
		/// The back-reference set here is Componente. Removing a row clears Componente only if it
		/// still points at this entity.
		/// </summary>
		private void FixupCompuestos(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUComponente item in e.NewItems)
				{
					item.Componente = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Compuestos", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUComponente item in e.OldItems)
				{
					if (ReferenceEquals(item.Componente, this))
					{
						item.Componente = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Compuestos", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupSurtidosLineas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SurtidoLinea item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("SurtidosLineas", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (SurtidoLinea item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("SurtidosLineas", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUSucursal item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUSucursal item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupStockCierres(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (StockCierreSKU item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("StockCierres", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (StockCierreSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("StockCierres", item);
					}
				}
			}
		}

		/// <summary>
		/// Cascade fixup that behaves like FixupCartonsSKUs, including deleting removed items that
		/// are not Added.
		/// </summary>
		private void FixupFallas(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUEmpresaFalla item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Fallas", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUEmpresaFalla item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Fallas", item);
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
		private void FixupUbicaciones(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (SKUEmpresaUbicacion item in e.NewItems)
				{
					item.SKUEmpresa = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Ubicaciones", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (SKUEmpresaUbicacion item in e.OldItems)
				{
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Ubicaciones", item);
					}
				}
			}
		}

		/// <summary>
		/// Plain one-to-many fixup with no cascade.
		/// </summary>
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
					item.SKUEmpresa = this;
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
					if (ReferenceEquals(item.SKUEmpresa, this))
					{
						item.SKUEmpresa = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
					}
				}
			}
		}

		/// <summary>
		/// Many-to-many fixup. The Contains checks stop the two sides from adding each other again,
		/// because the item's SKUsEmpresa may run a matching handler on this entity's Propiedades.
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
					if (!item.SKUsEmpresa.Contains(this))
					{
						item.SKUsEmpresa.Add(this);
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
					if (item.SKUsEmpresa.Contains(this))
					{
						item.SKUsEmpresa.Remove(this);
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Propiedades", item);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// A positive key is truncated to int, so IDs above int.MaxValue wrap. Without a key, the
		/// reference-based hash is used, and the result changes once a key is assigned.
		/// </summary>
		public override int GetHashCode()
		{
			if (ID > 0)
				return (int)ID;
			else
				return base.GetHashCode();
		}

		/// <summary>
		/// The quality code, SKU values, size and EsSaldo are passed to GetNombre. Returns null
		/// when SKU is not loaded, which also makes ToString null.
		/// </summary>
		public string Nombre
		{
			get
			{
				return (SKU == null ? null : GetNombre(Calidad != null ? Calidad.Codigo : null, this.SKU.Valores.Select(x => x.Valor), this.SKU.Talle != null ? this.SKU.Talle.ToString() : null, EsSaldo));
			}
		}

		/// <summary>
		/// Same as Nombre but always passes no quality, so the " - " prefix is never added.
		/// </summary>
		public string NombreSinCalidad
		{
			get
			{
				return (SKU == null ? null : GetNombre(null, this.SKU.Valores.Select(x => x.Valor), this.SKU.Talle != null ? this.SKU.Talle.ToString() : null, EsSaldo));
			}
		}

		/// <summary>
		/// Adds the product's category values; these are passed as null when SKU.Producto is not
		/// loaded.
		/// </summary>
		public string FullNombre
		{
			get
			{
				return (SKU == null ? null : GetFullNombre(Calidad != null ? Calidad.Codigo : null, this.SKU.Valores.Select(x => x.Valor), SKU.Producto != null ? SKU.Producto.ValoresCategoria.Select(x => x.Valor) : null, this.SKU.Talle != null ? this.SKU.Talle.ToString() : null, EsSaldo));
			}
		}

		/// <summary>
		/// Delegates directly to SKU, so SKU must be loaded before reading it.
		/// </summary>
		public string CategoriasSKUString
		{
			get { return this.SKU.CategoriasSKUString; }
		}
		/// <summary>
		/// Example: calidad "A" and esSaldo true give "A - " + SKU.GetNombre(valores, talle) + "
		/// (S)". A null calidad adds no prefix at all.
		/// </summary>
		public static string GetNombre(string calidad, IEnumerable<string> valoresSKU, string talle, bool esSaldo)
		{
			if (calidad == null)
				calidad = "";
			else
				calidad += " - ";

			return calidad + SKU.GetNombre(valoresSKU, talle) + (esSaldo ? " (S)" : "");
		}

		/// <summary>
		/// Same prefix and suffix rules as GetNombre around SKU.GetFullNombre, which also receives
		/// the product values.
		/// </summary>
		public static string GetFullNombre(string calidad, IEnumerable<string> valoresSKU, IEnumerable<string> valoresProducto, string talle, bool esSaldo)
		{
			if (calidad == null)
				calidad = "";
			else
				calidad += " - ";

			return calidad + SKU.GetFullNombre(valoresSKU, valoresProducto, talle) + (esSaldo ? " (S)" : "");
		}

		/// <summary>
		/// True only when the state maps to EstadoSKU.BloqueadoVenta.
		/// </summary>
		public bool BloqueadoVenta
		{
			get { return EstadoSKU == EstadoSKU.BloqueadoVenta; }
		}

		/// <summary>
		/// Typed view of tEstado by plain casts. Setting it goes through the tEstado setter, so the
		/// change is tracked like any scalar.
		/// </summary>
		public EstadoSKU EstadoSKU
		{
			get { return (EstadoSKU)tEstado; }
			set { tEstado = (int)value; }
		}

		/// <summary>
		/// Prefers a barcode flagged EsInterno and otherwise falls back to the first barcode of any
		/// kind. Returns null when there are none. Validate allows at most one internal code, so
		/// the choice is unambiguous.
		/// </summary>
		public CodigoBarra CodigoInterno
		{
			get
			{
				var ret = CodigosBarras.FirstOrDefault(x => x.EsInterno);
				if (ret == null)
					ret = CodigosBarras.FirstOrDefault();
				return ret;
			}
		}
		/// <summary>		
		/// Campo que indica si debe ser replicado o no
		/// </summary>
		/// <remarks>Default: true</remarks>
		[DataMember]
		public bool ActiveForReplication 
		{ 
			get { return _activeForReplication; } 
			set 
			{
				// An equal value returns before touching ChangeTracker, so no original is recorded
				// and no notification fires.
				if (_activeForReplication == value)
					return;
			
				ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
                _activeForReplication = value;
                OnPropertyChanged("ActiveForReplication");
			} 
		}
		/// <summary>
		/// Starts true through the initializer, so a new instance replicates unless told otherwise.
		/// </summary>
		private bool _activeForReplication = true;

		/// <summary>
		/// Both assignments match the values the fields already hold, so the setters exit early and
		/// construction does not create the tracker or raise notifications.
		/// </summary>
		public SKUEmpresa()
		{
			EsSaldo = false;
			ActiveForReplication = true;
		}

		/// <summary>
		/// Requires a loaded SKU and throws ErrorDeProgramacionException otherwise; the lookup is
		/// passed to SKU.
		/// </summary>
		public ValorCategoria GetValorCategoria(CategoriaProducto categoria)
		{
			if (this.SKU == null)
				throw new ErrorDeProgramacionException("SKU = null");
			else
				return this.SKU.GetValorCategoria(categoria);
		}

		/// <summary>
		/// Same as the overload above, but takes a category identifier instead of the category
		/// object.
		/// </summary>
		public ValorCategoria GetValorCategoria(EntityID<CategoriaProducto> categoria)
		{
			if (this.SKU == null)
				throw new ErrorDeProgramacionException("SKU = null");
			else
				return this.SKU.GetValorCategoria(categoria);
		}

		/// <summary>
		/// Two entities with positive keys are equal exactly when the keys match. Otherwise
		/// identity falls back to the pair of SKU and Empresa, each taken as a positive key if
		/// present and as the reference if not. Calidad plays no part.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!(o is SKUEmpresa))
				return false;
			if (o == null)
				return false;
			SKUEmpresa sp = (SKUEmpresa)o;
			if (sp.ID > 0 && this.ID > 0)
				return this.ID == sp.ID;
			else
			{
				// Example: this has ID 0, IDSKU 5 and IDEmpresa 2, while the other has ID 10,
				// IDSKU 5 and IDEmpresa 2. Both boxed longs compare equal, so the result is true.
				// A boxed key never equals a SKU object, so mixed forms compare unequal.
				object oidsku = this.IDSKU > 0 ? (object)this.IDSKU : (object)this.SKU;
				object ooidsku = sp.IDSKU > 0 ? (object)sp.IDSKU : (object)sp.SKU;
				object oide = this.IDEmpresa > 0 ? (object)this.IDEmpresa : (object)this.Empresa;
				object ooide = sp.IDEmpresa > 0 ? (object)sp.IDEmpresa : (object)sp.Empresa;

				return (oidsku != null
					&& oidsku.Equals(ooidsku)
					&& oide != null
					&& oide.Equals(ooide));
			}
		}

		#region ISTEntity Members

		/// <summary>
		/// Checks run in order and stop at the first failure. Each required parent passes when
		/// either its key is non-zero or its reference is set.
		/// </summary>
		void ISTEntity.Validate()
		{
			if (IDSKU == 0 && this.SKU == null)
				throw new InvalidPropertyValueException(this, "SKU");
			if (IDEmpresa == 0 && this.Empresa == null)
				throw new InvalidPropertyValueException(this, "Empresa");
			if (IDUnidadStock == 0 && this.UnidadStock == null)
				throw new InvalidPropertyValueException(this, "UnidadStock");
			if (IDUnidadVentas == 0 && this.UnidadVentas == null)
				throw new InvalidPropertyValueException(this, "UnidadVentas");

			//Artículo recursivo!
			var art = Componentes.Where(s => s.Componente.Equals(this)).FirstOrDefault();
			// A component row whose Componente equals this entity, by the Equals rules above,
			// would make the article contain itself.
			if (art != null)
				throw new InvalidPropertyValueException(this, "Componentes", "Artículo Recursivo");

			// Example: two barcodes with EsInterno set count 2, so a ValidationException is
			// raised. Zero or one internal code passes.
			int cntCodInt = 0;
			foreach (var c in CodigosBarras)
				if (c.EsInterno)
					cntCodInt++;
			if (cntCodInt > 1)
				throw new ValidationException(this, Messages.SKUEmpresa_AlreadyHasCodigoInterno);


		}

		/// <summary>
		/// Declares a single uniqueness rule over the combination of SKU, Empresa and Calidad.
		/// </summary>
		List<UniqueConstraint> MileLio.Commons.Interfaces.ISTEntity.GetUniqueKeyProperties()
		{
			return new List<UniqueConstraint>
			{ 
			  new UniqueConstraint<SKUEmpresa>(null, x=>(object)x.SKU, x=>(object)x.Empresa, x=>(object)x.Calidad)
			};
		}

		#endregion

		/// <summary>
		/// Returns Nombre, so the text is null whenever SKU is not loaded.
		/// </summary>
		public override string ToString()
		{
			return Nombre;
		}

		#region IComparable Members

		/// <summary>
		/// Orders by key only, so two unsaved entities, both with key 0, compare as equal. Null or
		/// any object of another type gives -1, which places this entity first.
		/// </summary>
		public int CompareTo(object obj)
		{
			SKUEmpresa se2 = obj as SKUEmpresa;
			if (se2 != null)
				return IDSKUEmpresa.CompareTo(se2.IDSKUEmpresa);
			else
				return -1;

		}

		#endregion
	}
}
