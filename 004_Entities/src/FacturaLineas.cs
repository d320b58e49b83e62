/*
 * An invoice line entity that tracks its own changes. It holds Cantidad, prices, discount and
 * Impuesto percentages and lot text, and links to its Factura, SKUEmpresa, UnidadVenta,
 * ImpuestoIVA, UnidadesFisicas and PromocionesAplicadas. Most scalar setters pass the old value to
 * the ObjectChangeTracker and mark the line Modified. Reference setters and collection events run
 * Fixup methods that keep the other side's collections and the foreign-key fields in step. While
 * the serializer is filling the object, IsDeserializing suppresses all of that, and tracking is
 * switched on once it finishes. Computed members derive prices with Impuesto added, discounted
 * amounts, UI values and rule-engine properties, and convert lot text to and from LoteCantidad
 * lists.
 */
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities.PresentationModelDefinitions;
using Brilania.PromocionesCommons.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace MileLio.Entities
{
	/// <summary>
	/// IsReference keeps object identity during serialization, so a line and its Factura, which
	/// point at each other, travel as one graph instead of looping. The KnownType list lets the
	/// serializer accept those related entity types inside the graph.
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Unidad))]
	[KnownType(typeof(UnidadFisica))]
	[KnownType(typeof(Impuesto))]
	[KnownType(typeof(SKUEmpresa))]
	[KnownType(typeof(PromocionAplicada))]
	[KnownType(typeof(Factura))]
	public class FacturaLinea: IObjectWithChangeTracker
		,INotifyPropertyChanged,ISTAuditableEntity,ISTEntity,Commons.Interfaces.IFacturaLinea,IInvoiceArticle,IRuleBusinessObject,IFacturaLineaUI {
		#region Primitive Properties
		#region ID
		/// <summary>
		/// ID mirrors _iDFacturaLinea for the generic entity interfaces. Its private setter is
		/// empty, so a value arriving for ID during deserialization is dropped, and the key is
		/// filled only through IDFacturaLinea.
		/// </summary>
		[DataMember]		public long ID{ get { return _iDFacturaLinea; } private set { } }		[DataMember]		public static string StaticIDPropertyName { get { return "IDFacturaLinea"; } }		[DataMember]		public string IDPropertyName { get { return "IDFacturaLinea"; } private set { } }		[DataMember]		public static bool StaticHasOnePropertyID { get { return true; } }		[DataMember]		public bool HasOnePropertyID { get { return true; } private set { } }
		#endregion
		#region ST Audit Properties
		/// <summary>
		/// Audit and extra fields share one setter pattern. An equal value is ignored. Otherwise
		/// the old value goes to ChangeTracker.RecordOriginalValue, the new one is stored, and
		/// OnPropertyChanged moves the tracker to Modified unless the line is Added or Deleted.
		/// </summary>
		[DataMember]		public long UsrCreacion		{			get { return _usrCreacion; }			set			{				if (_usrCreacion != value)				{					ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);					_usrCreacion = value;					OnPropertyChanged("UsrCreacion");				}			}		}		private long _usrCreacion;
						[DataMember]		public System.DateTime FechaCreacion		{			get { return _fechaCreacion; }			set			{				if (_fechaCreacion != value)				{					ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);					_fechaCreacion = value;					OnPropertyChanged("FechaCreacion");				}			}		}		private System.DateTime _fechaCreacion;
						[DataMember]		public System.Nullable<long> UsrModificacion		{			get { return _usrModificacion; }			set			{				if (_usrModificacion != value)				{					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);					_usrModificacion = value;					OnPropertyChanged("UsrModificacion");				}			}		}		private System.Nullable<long> _usrModificacion;
						[DataMember]		public System.Nullable<System.DateTime> FechaModificacion		{			get { return _fechaModificacion; }			set			{				if (_fechaModificacion != value)				{					ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);					_fechaModificacion = value;					OnPropertyChanged("FechaModificacion");				}			}		}		private System.Nullable<System.DateTime> _fechaModificacion;
						/// <summary>
						/// Dato1 to Dato6 carry no logic in this class; they are stored, tracked
						/// and serialized exactly like the audit fields.
						/// </summary>
						[DataMember]		public System.Nullable<double> Dato1		{			get { return _dato1; }			set			{				if (_dato1 != value)				{					ChangeTracker.RecordOriginalValue("Dato1", _dato1);					_dato1 = value;					OnPropertyChanged("Dato1");				}			}		}		private System.Nullable<double> _dato1;
						[DataMember]		public System.Nullable<double> Dato2		{			get { return _dato2; }			set			{				if (_dato2 != value)				{					ChangeTracker.RecordOriginalValue("Dato2", _dato2);					_dato2 = value;					OnPropertyChanged("Dato2");				}			}		}		private System.Nullable<double> _dato2;
						[DataMember]		public System.Nullable<double> Dato3		{			get { return _dato3; }			set			{				if (_dato3 != value)				{					ChangeTracker.RecordOriginalValue("Dato3", _dato3);					_dato3 = value;					OnPropertyChanged("Dato3");				}			}		}		private System.Nullable<double> _dato3;
						[DataMember]		public string Dato4		{			get { return _dato4; }			set			{				if (_dato4 != value)				{					ChangeTracker.RecordOriginalValue("Dato4", _dato4);					_dato4 = value;					OnPropertyChanged("Dato4");				}			}		}		private string _dato4;
						[DataMember]		public string Dato5		{			get { return _dato5; }			set			{				if (_dato5 != value)				{					ChangeTracker.RecordOriginalValue("Dato5", _dato5);					_dato5 = value;					OnPropertyChanged("Dato5");				}			}		}		private string _dato5;
						[DataMember]		public string Dato6		{			get { return _dato6; }			set			{				if (_dato6 != value)				{					ChangeTracker.RecordOriginalValue("Dato6", _dato6);					_dato6 = value;					OnPropertyChanged("Dato6");				}			}		}		private string _dato6;
		#endregion
				/// <summary>
				/// The != test on a byte array compares references, so assigning a new array with
				/// the same bytes still counts as a change and is recorded.
				/// </summary>
				[DataMember]		public byte[] RowVersion		{			get { return _rowVersion; }			set			{				if (_rowVersion != value)				{					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);					_rowVersion = value;					OnPropertyChanged("RowVersion");				}			}		}		private byte[] _rowVersion;
		#endregion
		private long _iDFacturaLinea;
		[DataMember]
		public long IDFacturaLinea
		{
			get
			{
				return _iDFacturaLinea;
			}
			set
			{
				if (_iDFacturaLinea != value)
				{
					// Once tracking is on, the key may only change while the state is Added; in
					// any other state the setter throws. Unlike the other scalars, the old key is
					// not passed to RecordOriginalValue.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDFacturaLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					
					_iDFacturaLinea = value;
					OnPropertyChanged("IDFacturaLinea");
				}
			}
		}
		private long _iDFacura;
		[DataMember]
		public long IDFacura
		{
			get
			{
				return _iDFacura;
			}
			set
			{
				if (_iDFacura != value)
				{
					ChangeTracker.RecordOriginalValue("IDFacura", _iDFacura);
					// When the new key no longer matches the loaded Factura's IDDocumento, the
					// reference is dropped so key and reference cannot disagree. Setting Factura
					// to null runs FixupFactura, which takes this line out of the previous
					// Factura's Lineas. The check is skipped while deserializing, so values read
					// from the stream are stored as they come.
					if (!IsDeserializing)
					{
						if (Factura != null && Factura.IDDocumento != value)
						{
							Factura = null;
						}
					}
					_iDFacura = value;
					OnPropertyChanged("IDFacura");
				}
			}
		}
		private System.Nullable<long> _iDFacturaOrigenVenta;
		[DataMember]
		public System.Nullable<long> IDFacturaOrigenVenta
		{
			get
			{
				return _iDFacturaOrigenVenta;
			}
			set
			{
				if (_iDFacturaOrigenVenta != value)
				{
					ChangeTracker.RecordOriginalValue("IDFacturaOrigenVenta", _iDFacturaOrigenVenta);
					_iDFacturaOrigenVenta = value;
					OnPropertyChanged("IDFacturaOrigenVenta");
				}
			}
		}
		private long _iDSKUEmpresa;
		[DataMember]
		public long IDSKUEmpresa
		{
			get
			{
				return _iDSKUEmpresa;
			}
			set
			{
				if (_iDSKUEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
					if (!IsDeserializing)
					{
						// Same rule as IDFacura: a mismatching key drops the loaded SKUEmpresa,
						// and its fixup removes this line from that object's FacturasLineas.
						if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
						{
							SKUEmpresa = null;
						}
					}
					_iDSKUEmpresa = value;
					OnPropertyChanged("IDSKUEmpresa");
				}
			}
		}
		/// <summary>
		/// Cantidad is a double. Validate rejects zero, a negative value makes IsReturnItem true,
		/// and the price properties cast it to decimal.
		/// </summary>
		private double _cantidad;
		[DataMember]
		public double Cantidad
		{
			get
			{
				return _cantidad;
			}
			set
			{
				if (_cantidad != value)
				{
					ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
					_cantidad = value;
					OnPropertyChanged("Cantidad");
				}
			}
		}
		/// <summary>
		/// Descuento is a percentage: Validate only accepts 0 to 100 inclusive, and every price
		/// formula divides it by 100.
		/// </summary>
		private decimal _descuento;
		[DataMember]
		public decimal Descuento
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
		private decimal _precioUnitario;
		[DataMember]
		public decimal PrecioUnitario
		{
			get
			{
				return _precioUnitario;
			}
			set
			{
				if (_precioUnitario != value)
				{
					ChangeTracker.RecordOriginalValue("PrecioUnitario", _precioUnitario);
					_precioUnitario = value;
					OnPropertyChanged("PrecioUnitario");
				}
			}
		}
		/// <summary>
		/// Impuesto is a percentage of PrecioUnitario, not an amount; with 21 the formulas below
		/// multiply by 1.21.
		/// </summary>
		private decimal _impuesto;
		[DataMember]
		public decimal Impuesto
		{
			get
			{
				return _impuesto;
			}
			set
			{
				if (_impuesto != value)
				{
					ChangeTracker.RecordOriginalValue("Impuesto", _impuesto);
					_impuesto = value;
					OnPropertyChanged("Impuesto");
				}
			}
		}
		private string _comentario;
		[DataMember]
		public string Comentario
		{
			get
			{
				return _comentario;
			}
			set
			{
				if (_comentario != value)
				{
					ChangeTracker.RecordOriginalValue("Comentario", _comentario);
					_comentario = value;
					OnPropertyChanged("Comentario");
				}
			}
		}
		private string _textoLinea;
		[DataMember]
		public string TextoLinea
		{
			get
			{
				return _textoLinea;
			}
			set
			{
				if (_textoLinea != value)
				{
					ChangeTracker.RecordOriginalValue("TextoLinea", _textoLinea);
					_textoLinea = value;
					OnPropertyChanged("TextoLinea");
				}
			}
		}
		/// <summary>
		/// TotalLinea is stored, not computed here; TotalImpuesto treats it as an amount that
		/// already includes Impuesto.
		/// </summary>
		private decimal _totalLinea;
		[DataMember]
		public decimal TotalLinea
		{
			get
			{
				return _totalLinea;
			}
			set
			{
				if (_totalLinea != value)
				{
					ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
					_totalLinea = value;
					OnPropertyChanged("TotalLinea");
				}
			}
		}
		private long _iDUnidadVenta;
		[DataMember]
		public long IDUnidadVenta
		{
			get
			{
				return _iDUnidadVenta;
			}
			set
			{
				if (_iDUnidadVenta != value)
				{
					ChangeTracker.RecordOriginalValue("IDUnidadVenta", _iDUnidadVenta);
					if (!IsDeserializing)
					{
						// Unidad keeps no list of lines, so dropping a mismatching UnidadVenta
						// only clears the link.
						if (UnidadVenta != null && UnidadVenta.IDUnidad != value)
						{
							UnidadVenta = null;
						}
					}
					_iDUnidadVenta = value;
					OnPropertyChanged("IDUnidadVenta");
				}
			}
		}
		/// <summary>
		/// PrecioManual decides in SetPrecioUnitario whether a new list price also overwrites
		/// PrecioUnitario.
		/// </summary>
		private bool _precioManual;
		[DataMember]
		public bool PrecioManual
		{
			get
			{
				return _precioManual;
			}
			set
			{
				if (_precioManual != value)
				{
					ChangeTracker.RecordOriginalValue("PrecioManual", _precioManual);
					_precioManual = value;
					OnPropertyChanged("PrecioManual");
				}
			}
		}
		private bool _esSaldo;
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
		private System.Nullable<decimal> _costoSKU;
		[DataMember]
		public System.Nullable<decimal> CostoSKU
		{
			get
			{
				return _costoSKU;
			}
			set
			{
				if (_costoSKU != value)
				{
					ChangeTracker.RecordOriginalValue("CostoSKU", _costoSKU);
					_costoSKU = value;
					OnPropertyChanged("CostoSKU");
				}
			}
		}
		/// <summary>
		/// PrecioUnitarioLista is always written by SetPrecioUnitario, even when PrecioManual keeps
		/// PrecioUnitario unchanged.
		/// </summary>
		private decimal _precioUnitarioLista;
		[DataMember]
		public decimal PrecioUnitarioLista
		{
			get
			{
				return _precioUnitarioLista;
			}
			set
			{
				if (_precioUnitarioLista != value)
				{
					ChangeTracker.RecordOriginalValue("PrecioUnitarioLista", _precioUnitarioLista);
					_precioUnitarioLista = value;
					OnPropertyChanged("PrecioUnitarioLista");
				}
			}
		}
		private System.Nullable<long> _iDImpuestoIVA;
		[DataMember]
		public System.Nullable<long> IDImpuestoIVA
		{
			get
			{
				return _iDImpuestoIVA;
			}
			set
			{
				if (_iDImpuestoIVA != value)
				{
					ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
					if (!IsDeserializing)
					{
						// A mismatching key drops ImpuestoIVA, and its fixup sets IDImpuestoIVA to
						// null through this same setter. The outer call then stores the new key,
						// so for example changing 5 to 7 ends with 7.
						if (ImpuestoIVA != null && ImpuestoIVA.IDImpuesto != value)
						{
							ImpuestoIVA = null;
						}
					}
					_iDImpuestoIVA = value;
					OnPropertyChanged("IDImpuestoIVA");
				}
			}
		}
		/// <summary>
		/// DescuentoPromoReglas is combined with Descuento by Factura.MultipicarDescuentos in
		/// DescuentoUsuarioYPromoReglas, and any value above zero makes IsPromocion true.
		/// </summary>
		private double _descuentoPromoReglas;
		[DataMember]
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
		/// <summary>
		/// The constructor starts this factor at 1, and IsPromocion only counts values above 1.
		/// </summary>
		private double _factorPuntosGeneradosPromociones;
		[DataMember]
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
		private string _productoPropiedades;
		[DataMember]
		public string ProductoPropiedades
		{
			get
			{
				return _productoPropiedades;
			}
			set
			{
				if (_productoPropiedades != value)
				{
					ChangeTracker.RecordOriginalValue("ProductoPropiedades", _productoPropiedades);
					_productoPropiedades = value;
					OnPropertyChanged("ProductoPropiedades");
				}
			}
		}
		private System.Nullable<double> _stockActual;
		[DataMember]
		public System.Nullable<double> StockActual
		{
			get
			{
				return _stockActual;
			}
			set
			{
				if (_stockActual != value)
				{
					ChangeTracker.RecordOriginalValue("StockActual", _stockActual);
					_stockActual = value;
					OnPropertyChanged("StockActual");
				}
			}
		}
		/// <summary>
		/// TextoLote holds lots as text in the form written by GetTextoLoteFromListAsString and
		/// read back by GetTextoLoteAsList.
		/// </summary>
		private string _textoLote;
		[DataMember]
		public string TextoLote
		{
			get
			{
				return _textoLote;
			}
			set
			{
				if (_textoLote != value)
				{
					ChangeTracker.RecordOriginalValue("TextoLote", _textoLote);
					_textoLote = value;
					OnPropertyChanged("TextoLote");
				}
			}
		}
		private string _codigoEscaneado;
		[DataMember]
		public string CodigoEscaneado
		{
			get
			{
				return _codigoEscaneado;
			}
			set
			{
				if (_codigoEscaneado != value)
				{
					ChangeTracker.RecordOriginalValue("CodigoEscaneado", _codigoEscaneado);
					_codigoEscaneado = value;
					OnPropertyChanged("CodigoEscaneado");
				}
			}
		}
		#region Navigation Properties
		private Factura _factura;
		[DataMember]
		public Factura Factura
		{
			get
			{
				return _factura;
			}
			set
			{
				// With ChangeTracker.ManualPropertySet on, only the field is written, with no
				// fixup and no notification. Otherwise the old value is kept so FixupFactura can
				// detach this line from it.
				if (!ReferenceEquals(_factura, value))
				{
					Factura previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
					previousValue = _factura;
					_factura = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupFactura(previousValue);
						OnNavigationPropertyChanged("Factura");
					}
				}
			}
		}
		
		private SKUEmpresa _sKUEmpresa;
		[DataMember]
		public SKUEmpresa SKUEmpresa
		{
			get
			{
				return _sKUEmpresa;
			}
			set
			{
				// Same pattern as Factura; FixupSKUEmpresa receives the old SKUEmpresa to take
				// this line out of its FacturasLineas.
				if (!ReferenceEquals(_sKUEmpresa, value))
				{
					SKUEmpresa previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
					previousValue = _sKUEmpresa;
					_sKUEmpresa = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupSKUEmpresa(previousValue);
						OnNavigationPropertyChanged("SKUEmpresa");
					}
				}
			}
		}
		
		private Unidad _unidadVenta;
		[DataMember]
		public Unidad UnidadVenta
		{
			get
			{
				return _unidadVenta;
			}
			set
			{
				if (!ReferenceEquals(_unidadVenta, value))
				{
					Unidad previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
					previousValue = _unidadVenta;
					_unidadVenta = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUnidadVenta(previousValue);
						OnNavigationPropertyChanged("UnidadVenta");
					}
				}
			}
		}
		
		private TrackableCollection<UnidadFisica> _unidadesFisicas;
		[DataMember]
		public TrackableCollection<UnidadFisica> UnidadesFisicas
		{
			get
			{
				// The collection is created lazily with its fixup handler attached, so reading
				// UnidadesFisicas never returns null and every add or remove reaches
				// FixupUnidadesFisicas.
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
					// Replacing the whole collection is refused while tracking is on, unless
					// ManualPropertySet is set, because a swap bypasses the per-item fixups and
					// recorded additions. The handler moves from the old collection to the new
					// one, so only the current collection drives fixups.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_unidadesFisicas != null)
					{
						_unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
					}					_unidadesFisicas = value;					if (_unidadesFisicas != null)
					{
						_unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesFisicas");
				}
			}
		}
		private Impuesto _impuestoIVA;
		[DataMember]
		public Impuesto ImpuestoIVA
		{
			get
			{
				return _impuestoIVA;
			}
			set
			{
				if (!ReferenceEquals(_impuestoIVA, value))
				{
					Impuesto previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
					previousValue = _impuestoIVA;
					_impuestoIVA = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupImpuestoIVA(previousValue);
						OnNavigationPropertyChanged("ImpuestoIVA");
					}
				}
			}
		}
		
		private TrackableCollection<PromocionAplicada> _promocionesAplicadas;
		[DataMember]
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
					// Besides the fixup handler, the cascade-delete subscriptions of the old items
					// are dropped and those of the new items are added. Deleting this line then
					// cascades to exactly the promotions in the current collection.
					if (_promocionesAplicadas != null)
					{
						_promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
						foreach (var item in _promocionesAplicadas)
						{
							// This is the principal end in an association that performs cascade deletes.
							// Update the event listener to refer to the new object.
							ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
						}
					}
					_promocionesAplicadas = value;
					if (_promocionesAplicadas != null)
					{
						_promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
						foreach (var item in _promocionesAplicadas)
						{
							// This is the principal end in an association that performs cascade deletes.
							// Update the event listener to refer to the new object.
							ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesAplicadas");
				}
			}
		}
		#endregion
		protected virtual void OnPropertyChanged(string propertyName)
		{
		    // Any scalar change turns the state into Modified, while Added and Deleted are kept so
		    // a new line stays an insert and a removed one stays a delete.
		    if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
		    {
		        ChangeTracker.State = ObjectState.Modified;
		    }
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
		    // Navigation changes only notify listeners and leave the state alone. Any state change
		    // comes from the foreign-key property that the Fixup method assigns.
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}
		/// <summary>
		/// Subscribers attach through the explicit INotifyPropertyChanged event, and both notify
		/// methods raise the private _propertyChanged delegate behind it.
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
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// The tracker is created on first access with HandleObjectStateChanging attached.
				// Even the constructor's first setter call, which reaches RecordOriginalValue,
				// gets a tracker this way.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Assigning a tracker, as the serializer does for this DataMember, moves the
				// handler off the previous one so the line reacts only to its current tracker.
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
		    // When this line is about to become Deleted, its references are set to null, so the
		    // fixups take it out of Factura.Lineas and the FacturasLineas of SKUEmpresa and
		    // ImpuestoIVA. Both collections are emptied with Clear.
		    if (e.NewState == ObjectState.Deleted)
		    {
		        ClearNavigationProperties();
		    }
		}
		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
		    // Other state transitions of the principal are ignored; only a move to Deleted marks
		    // this line deleted through MarkAsDeleted.
		    if (e.NewState == ObjectState.Deleted)
		    {
		        this.MarkAsDeleted();
		    }
		}
		/// <summary>
		/// IsDeserializing is true between OnDeserializing and OnDeserialized. Every foreign-key
		/// check and Fixup method returns early while it is set, so a half-filled object is not
		/// wired into related collections.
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
		    // Tracking is switched on after every deserialization, so changes made to a received
		    // line are recorded from then on.
		    ChangeTracker.ChangeTrackingEnabled = true;
		}		protected virtual void ClearNavigationProperties()
		{
		    // Each null goes through the property setter, so unless ManualPropertySet is on, the
		    // matching Fixup detaches this line from the previous object.
		    Factura = null;
		    SKUEmpresa = null;
		    UnidadVenta = null;
		    UnidadesFisicas.Clear();
		    ImpuestoIVA = null;
		    PromocionesAplicadas.Clear();
		}
		private void FixupFactura(Factura previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    // Detach from the old Factura and attach to the new one without duplicates, then copy
		    // its IDDocumento into IDFacura. When the new Factura is null, IDFacura keeps its old
		    // value.
		    if (previousValue != null && previousValue.Lineas.Contains(this))
		    {
		        previousValue.Lineas.Remove(this);
		    }
		    if (Factura != null)
		    {
		        if (!Factura.Lineas.Contains(this))
		        {
		            Factura.Lineas.Add(this);
		        }
		        IDFacura = Factura.IDDocumento;
		    }
		    // If the reference has returned to its recorded original, the entry is removed;
		    // otherwise previousValue is recorded. Changing A to B records A, and changing back to
		    // A finds A and removes the entry. The new Factura is also started tracking.
		    if (ChangeTracker.ChangeTrackingEnabled)
		    {
		        if (ChangeTracker.OriginalValues.ContainsKey("Factura")
		            && (ChangeTracker.OriginalValues["Factura"] == Factura))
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
		private void FixupSKUEmpresa(SKUEmpresa previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    // Same steps as FixupFactura, applied to SKUEmpresa.FacturasLineas and IDSKUEmpresa; a
		    // null SKUEmpresa leaves IDSKUEmpresa as it was.
		    if (previousValue != null && previousValue.FacturasLineas.Contains(this))
		    {
		        previousValue.FacturasLineas.Remove(this);
		    }
		    if (SKUEmpresa != null)
		    {
		        if (!SKUEmpresa.FacturasLineas.Contains(this))
		        {
		            SKUEmpresa.FacturasLineas.Add(this);
		        }
		        IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled)
		    {
		        if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
		            && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
		        {
		            ChangeTracker.OriginalValues.Remove("SKUEmpresa");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
		        }
		        if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
		        {
		            SKUEmpresa.StartTracking();
		        }
		    }
		}
		private void FixupUnidadVenta(Unidad previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    // Only the key is copied here, because Unidad has no collection of lines; a null
		    // UnidadVenta leaves IDUnidadVenta unchanged.
		    if (UnidadVenta != null)
		    {
		        IDUnidadVenta = UnidadVenta.IDUnidad;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled)
		    {
		        if (ChangeTracker.OriginalValues.ContainsKey("UnidadVenta")
		            && (ChangeTracker.OriginalValues["UnidadVenta"] == UnidadVenta))
		        {
		            ChangeTracker.OriginalValues.Remove("UnidadVenta");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("UnidadVenta", previousValue);
		        }
		        if (UnidadVenta != null && !UnidadVenta.ChangeTracker.ChangeTrackingEnabled)
		        {
		            UnidadVenta.StartTracking();
		        }
		    }
		}
		private void FixupImpuestoIVA(Impuesto previousValue, bool skipKeys = false)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    if (previousValue != null && previousValue.FacturasLineas.Contains(this))
		    {
		        previousValue.FacturasLineas.Remove(this);
		    }
		    if (ImpuestoIVA != null)
		    {
		        if (!ImpuestoIVA.FacturasLineas.Contains(this))
		        {
		            ImpuestoIVA.FacturasLineas.Add(this);
		        }
		        IDImpuestoIVA = ImpuestoIVA.IDImpuesto;
		    }
		    else if (!skipKeys)
		    {
		        // Unlike the other references, clearing ImpuestoIVA also clears the nullable
		        // IDImpuestoIVA. skipKeys would keep the key instead, but the only call in this
		        // class passes the default false.
		        IDImpuestoIVA = null;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled)
		    {
		        if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIVA")
		            && (ChangeTracker.OriginalValues["ImpuestoIVA"] == ImpuestoIVA))
		        {
		            ChangeTracker.OriginalValues.Remove("ImpuestoIVA");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("ImpuestoIVA", previousValue);
		        }
		        if (ImpuestoIVA != null && !ImpuestoIVA.ChangeTracker.ChangeTrackingEnabled)
		        {
		            ImpuestoIVA.StartTracking();
		        }
		    }
		}
		private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    // Each added UnidadFisica gets this line in its FacturasLineas and each removed one
		    // loses it, so both sides of the link stay in step. The Contains checks prevent
		    // duplicate entries.
		    if (e.NewItems != null)
		    {
		        foreach (UnidadFisica item in e.NewItems)
		        {
		            if (!item.FacturasLineas.Contains(this))
		            {
		                item.FacturasLineas.Add(this);
		            }
		            // With tracking on, the new item is started tracking before its addition is
		            // recorded, so both ends are tracked.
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
		            if (item.FacturasLineas.Contains(this))
		            {
		                item.FacturasLineas.Remove(this);
		            }
		            if (ChangeTracker.ChangeTrackingEnabled)
		            {
		                ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
		            }
		        }
		    }
		}
		private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    // Each added promotion gets this line as its FacturaLinea and has its
		    // HandleCascadeDelete subscribed to this tracker, whether or not tracking is on.
		    // Removal undoes both, but clears FacturaLinea only when it still points here, so a
		    // promotion already moved to another line stays there.
		    if (e.NewItems != null)
		    {
		        foreach (PromocionAplicada item in e.NewItems)
		        {
		            item.FacturaLinea = this;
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
		            if (ReferenceEquals(item.FacturaLinea, this))
		            {
		                item.FacturaLinea = null;
		            }
		            if (ChangeTracker.ChangeTrackingEnabled)
		            {
		                ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
		            }
		            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
		        }
		    }
		}

		public override int GetHashCode()
		{
			// Saved lines hash by their key, so ID 42 gives 42. Lines without a positive ID fall
			// back to the object's reference-based hash.
			if (ID > 0) return (int)ID;
			else
				return base.GetHashCode();
		}
		
		#region Validation
		public void Validate()
		{
			// Both texts are normalized through their setters first. The TextoLinea check below
			// therefore sees the normalized value, and a real change marks the line Modified.
			Comentario = StringUtils.TrimOrEmpty(Comentario);
			TextoLinea = StringUtils.TrimOrEmpty(TextoLinea);
			
			// A reference counts as present through either its key or its object, so a new line
			// may carry only Factura while IDFacura is still 0.
			if (IDFacura == 0 && Factura == null) throw new InvalidPropertyValueException(this, "Factura");			if (IDSKUEmpresa == 0 && SKUEmpresa == null) throw new InvalidPropertyValueException(this, "SKUEmpresa");			if (IDUnidadVenta == 0 && UnidadVenta == null) throw new InvalidPropertyValueException(this, "UnidadVenta");			
			// Cantidad may be negative but not zero. Descuento must be 0 to 100 inclusive, so
			// 100.5 fails. TextoLinea must be non-empty after normalizing. The first failing rule
			// throws, and the rest are not checked.
			if (Cantidad == 0) throw new InvalidPropertyValueException(this, "Cantidad", Cantidad, "[!=0]");			if (Descuento < 0 || Descuento > 100) throw new InvalidPropertyValueException(this, "Descuento", Descuento, "[0..100]");			if (string.IsNullOrEmpty(TextoLinea)) throw new InvalidPropertyValueException(this, "TextoLinea");
		}
		public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
		{
		    // Returns null, so this entity declares no unique key groups; callers get null rather
		    // than an empty list.
		    return null;
		}
		#endregion
		public override bool Equals(object obj)
		{
		    // Equality goes through the IsEntityEqual extension.
		    return this.IsEntityEqual(obj);
		}
		public override string ToString()
        {
            // Shows quantity, TextoLinea and the unit price with Impuesto rounded to four
            // decimals. A discount suffix appears only when Descuento is above zero, so Cantidad
            // 2, TextoLinea X and Descuento 10 yield 2 x X@price (10 % ).
            return string.Format("{0} x {1}@{2}{3}", this.Cantidad, TextoLinea, Math.Round(PrecioUnitarioImpuestoInc, 4), (Descuento > 0) ? " (" + Descuento + " % )" : "");
        }
		public decimal ImporteLineaDescIncludios
		{
			get			{
				// This is ImporteLinea after the combined user and promo-rule discount: 300 with a
				// combined 10 gives 300 × 0.9 = 270. It reads Factura through
				// DescuentoUsuarioYPromoReglas, so the line needs a Factura.
				return ImporteLinea * (1 - DescuentoUsuarioYPromoReglas / 100);
			}
		}
		#region Precios
		public decimal PrecioUnitarioListaImpuestoInc
		{
			get
			{
				// List price plus the Impuesto percentage: 50 with Impuesto 21 gives 60.5.
				return PrecioUnitarioLista * (1 + Impuesto / 100);
			}
		}
		public decimal PrecioUnitarioImpuestoInc
		{
			get
			{
				// The getter adds MontoImpuestoUnitario, so PrecioUnitario 100 with Impuesto 21
				// gives 121. The setter divides instead, storing 121 / 1.21 = 100 into
				// PrecioUnitario.
				return PrecioUnitario + MontoImpuestoUnitario;
			}
			set
			{
				PrecioUnitario = value / (1 + Impuesto / 100);
			}
		}
		public decimal PrecioUnitarioMasDescuentos
		{
			get
			{
				// The line Descuento and then Factura.Descuento are applied one after the other:
				// 100 with 10 and 5 gives 90, then 85.5. This requires a Factura.
				decimal tmp = PrecioUnitario * (1 - Descuento / 100);
				decimal res = tmp * (1 - (decimal)this.Factura.Descuento / 100);
				return res;
			}
		}
		private decimal MontoImpuestoUnitario
		{
			get
			{
				return PrecioUnitario * (Impuesto / 100);
			}
		}
		public decimal PrecioLineaImpuestoInc
		{
			get
			{
				// Unit price with Impuesto times Cantidad: (100 + 21) × 3 = 363; a negative
				// Cantidad gives a negative amount.
				return (PrecioUnitario + MontoImpuestoUnitario) * (decimal)Cantidad;
			}
		}
		public decimal ImporteLinea
		{
			get
			{
				// Amount before any discount and without Impuesto: 100 × 3 = 300.
				return PrecioUnitario * (decimal)Cantidad;
			}
		}
		#endregion
        #region ISIngleFacturaLineaUI
		public bool IsVale
		{
			get			{
				// The three Vale flags are constant false for this class.
				return false;
			}
		}
		public bool IsValeMedioPago
		{
			get			{
				return false;
			}
		}
		public bool IsValeAutoGenerado
		{
			get			{
				return false;
			}
		}
		public bool CambiarPrecio
		{
			get			{
				// Follows Producto, which reads SKUEmpresa.ProductoEmpresa.Producto, and is false
				// when any link in that chain is missing.
				if (Producto != null) return Producto.CambiarPrecio; else return  false;
			}
		}
		public bool CambiarDescripcion
		{
			get			{
				if (SKUEmpresa != null && SKUEmpresa.ProductoEmpresa != null && SKUEmpresa.ProductoEmpresa.Producto != null)
				return SKUEmpresa.ProductoEmpresa.Producto.CambiarDescripcion; 
				else
				    return false;
			}
		}
		public string Talle
		{
			// Empty text when SKUEmpresa or its SKU is missing; otherwise Talle goes through
			// ToStringOrEmpty.
			get { return (SKUEmpresa == null || SKUEmpresa.SKU == null) ? "" : SKUEmpresa.SKU.Talle.ToStringOrEmpty();}
		}		public string MonedaSimbolo
		{
			// The symbol comes from Factura.Moneda, and the result is empty text when either is
			// missing.
			get { if (Factura != null && Factura.Moneda != null) return Factura.Moneda.Simbolo; else return "";}
		}
		public string CodigoSKU
		{
			get { 
				// CodigoSKU is the CodigoBarras of SKUEmpresa.CodigoInterno, which differs from
				// the CodigoInterno string of the product that CodigoProducto returns.
				if (SKUEmpresa == null || SKUEmpresa.CodigoInterno == null)
				return ""; else return SKUEmpresa.CodigoInterno.CodigoBarras;
			}
		}
		public string NombreProducto
		{
			get
			{
				if (SKUEmpresa == null || SKUEmpresa.ProductoEmpresa == null || SKUEmpresa.ProductoEmpresa.Producto == null)
				return ""; else return SKUEmpresa.ProductoEmpresa.Producto.Nombre;
			}
		}
		public decimal TotalImpuesto
		{
			// Extracts the Impuesto part from TotalLinea: 121 with Impuesto 21 gives 121 − 121 /
			// 1.21 = 21.
			get { return TotalLinea - (TotalLinea / (1 + Impuesto / 100)); }
		}
		public decimal DescuentoUsuarioYPromoReglas
		{
			// Passes the user Descuento and DescuentoPromoReglas to Factura.MultipicarDescuentos,
			// so a Factura must be set before reading it.
			get { return Factura.MultipicarDescuentos(Descuento, (decimal)DescuentoPromoReglas); }
		}
		#endregion
		#region IInvoiceArticle members
		/// <summary>
		/// InvoiceArticleID has no DataMember, and neither do Properties, Index,
		/// PrecioOriginalTemp, TextoLineaOriginal, AutorizacionesPendientes, DescuentoAutorizado
		/// and ManuallySplitted. None of them travels when the line is serialized.
		/// </summary>
		public string InvoiceArticleID { get; set; }
		public decimal ItemUnitPrice
		{
			get			{
                // IInvoiceArticle sees the unit price with Impuesto included, and CodigoSKU serves
                // as its article code.
                return PrecioUnitarioImpuestoInc;
			}
		}
		public string ArticleCode
		{
			get			{
				return CodigoSKU;
			}
		}
		#endregion

		public string CodigoProducto
		{
			get
			{
				// Empty text unless SKUEmpresa, its ProductoEmpresa and Producto are all present.
				if (SKUEmpresa != null && SKUEmpresa.ProductoEmpresa != null && SKUEmpresa.ProductoEmpresa.Producto != null)
				    return SKUEmpresa.ProductoEmpresa.Producto.CodigoInterno; else
				        return "";
			}
		}
		#region IRuleBusinessObject members
		/// <summary>
		/// The two methods below fill this name/value bag for rules, creating it on demand with
		/// initial capacity 10.
		/// </summary>
		public Dictionary<string, object> Properties { get; set; }
		
		public void SetValorCategoriaPropertiesForRules(CategoriaProducto cat)
		{
			// The dictionary exists before cat is checked, so even a null cat leaves Properties
			// non-null. A missing SKUEmpresa throws ErrorDeProgramacionException. Keys are
			// cat.NombreWithoutSpaces plus _Codigo and _Valor, existing entries are overwritten,
			// and a SKU with no value for the category writes empty strings.
			if (Properties == null) Properties = new Dictionary<string, object>(10);
			if (cat == null)
			    return;
			if (SKUEmpresa == null)
			    throw new ErrorDeProgramacionException("SKUEmpresa = null");
			ValorCategoria valorCategoria = SKUEmpresa.GetValorCategoria(cat);
			Properties[cat.NombreWithoutSpaces + "_Codigo"] = (valorCategoria != null) ? valorCategoria.Codigo : "";
			Properties[cat.NombreWithoutSpaces + "_Valor"] = (valorCategoria != null) ? valorCategoria.Valor : "";
		}
		public void AddPropiedadesProductoPropertiesForRules()
		{
			// Without SKUEmpresa it returns before creating Properties. SKU properties go in
			// first, and ProductoEmpresa properties only fill names not yet present, so for the
			// same name after QuitSpaces_Dots_Dash the SKU value wins and earlier entries are
			// kept. SKUEmpresa.ProductoEmpresa must not be null.
			if (SKUEmpresa == null) return;
			if (Properties == null) Properties = new Dictionary<string, object>(10);
			// PropiedadProducto del SKU
			foreach (var propiedadProducto in SKUEmpresa.Propiedades)
			{
				if (!Properties.ContainsKey(propiedadProducto.Nombre.QuitSpaces_Dots_Dash()))
				Properties.Add(propiedadProducto.Nombre.QuitSpaces_Dots_Dash(), propiedadProducto.Valor);
			}
			// PropiedadProducto del Producto
			foreach (var propiedadProducto in SKUEmpresa.ProductoEmpresa.Propiedades)
			{
				if (!Properties.ContainsKey(propiedadProducto.Nombre.QuitSpaces_Dots_Dash()))
				Properties.Add(propiedadProducto.Nombre.QuitSpaces_Dots_Dash(), propiedadProducto.Valor);
			}
		}
		#endregion
		#region Lista Precio
		public bool DescripcionModificada
		{
			get 
			{
				// True when TextoLinea differs from TextoLineaOriginal after trimming, ignoring
				// case; TextoLineaOriginal is a plain property that is neither tracked nor
				// serialized.
				return !StringUtils.EqualsIgnoreCaseTrimmed(TextoLinea, TextoLineaOriginal); 
			}
		}
		
		public string TextoLineaOriginal { get; set; }
        #endregion
        #region Lote
        public static string GetTextoLoteFromListAsString(List<LoteCantidad> LoteCantidad)
		{
			string res = "";
			// Each entry adds cantidad L: lote | and the last two characters are then cut. For (2,
			// A1) and (3, B2) the text grows to 2 L: A1 | 3 L: B2 | and ends as 2 L: A1 | 3 L: B2
			// with one trailing space. Null or empty input returns an empty string.
			if (LoteCantidad != null && LoteCantidad.Count > 0)
			{
				foreach (var loteCant in LoteCantidad)
				    res += string.Format("{0} L: {1} | ", loteCant.Cantidad, loteCant.Lote.Trim());
				if (!res.IsNullOrWhiteSpace())
				    res = res.Remove(res.Count() - 2);
			}
			return res;
		}
        public void SetTextoLoteFromList(List<LoteCantidad> LoteCantidad)
        {
            TextoLote = GetTextoLoteFromListAsString(LoteCantidad);
            // This raises TextoLote again and marks the line Modified even when the text was
            // unchanged and the setter did nothing.
            OnPropertyChanged("TextoLote");
        }

		public string TextoLote_LoteCantidad
		{
			get			{
				return null;
			}
		}
		public static List<LoteCantidad> GetTextoLoteAsList(string TextoLote)
		{
			try
			{
				List<LoteCantidad> loteCantidad = null;
				// Blank text gives null. The text is split on " | ", then each piece on " L: ",
				// and pieces without exactly one separator are skipped. If int.Parse fails on any
				// quantity, the catch returns null for the whole text. The text 2 L: A1 | 3 L: B2
				// followed by one space yields (2, A1) and (3, B2 with that space).
				if (TextoLote.IsNullOrWhiteSpace()) return loteCantidad;
				string[] arrLoteCant = TextoLote.Split(new string[] { " | " }, StringSplitOptions.None);
				if (arrLoteCant != null && arrLoteCant.Count() > 0)
				    loteCantidad = new List<LoteCantidad>();
				for (int i = 0; i < arrLoteCant.Count(); i++)
				{
					LoteCantidad lc = new LoteCantidad();
					string[] cantYLote = arrLoteCant[i].Split(new string[] { " L: " }, StringSplitOptions.None);
					if (cantYLote != null && cantYLote.Count() == 2)
					{
						lc.Cantidad = int.Parse(cantYLote[0]);
						lc.Lote = cantYLote[1];
						loteCantidad.Add(lc);
					}
				}
				
				return loteCantidad;
			}
			catch { return null; }
		}
		#endregion
		#region Obetener promociones
		public void RemoveAllPromociones(TipoPromocionComision tipoPromocionComision)
		{
			// The matches are copied with ToList before removing, because removing from
			// PromocionesAplicadas while enumerating it would invalidate the enumerator. Each
			// Remove runs FixupPromocionesAplicadas, which detaches the promotion and its
			// cascade-delete handler.
			var lstPromAplicadas = PromocionesAplicadas.Where(x => x.GetTipoPromocionComision() == tipoPromocionComision).ToList();
			foreach (var item in lstPromAplicadas) PromocionesAplicadas.Remove(item);
			lstPromAplicadas = null;
		}
		#endregion
		#region Otros Campos
		public int Index { get; set; }
		public decimal PrecioOriginalTemp { get; set; }
		public void SetPrecioUnitario(decimal precio, bool changeIfPrecioManual = false)
		{
			// PrecioUnitarioLista always takes the new price. PrecioUnitario and
			// PrecioOriginalTemp change only when the price is not manual or the caller forces it,
			// so with PrecioManual true and precio 50 only the list price becomes 50.
			PrecioUnitarioLista = precio;
			if (changeIfPrecioManual || !PrecioManual)
			{
				PrecioUnitario = precio;
				PrecioOriginalTemp = precio;
			}
		}
		#endregion

		#region Constructores
		public FacturaLinea()
		{
			// This goes through the tracked setter, which creates the ChangeTracker on first use.
			// DataContractSerializer does not run constructors, so a deserialized line takes the
			// factor from the stream and AutorizacionesPendientes stays null.
			FactorPuntosGeneradosPromociones = 1;
			AutorizacionesPendientes = new List<Autorizacion>();
		}
		#endregion

		public List<Autorizacion> AutorizacionesPendientes { get; set; }

		public decimal DescuentoAutorizado { get; set; }

        public bool IsPromocion
        {
            get
            {
                // True when a rule discount exists or the points factor exceeds its default of 1,
                // so DescuentoPromoReglas 0 with factor 2 still counts.
                return DescuentoPromoReglas > 0 || FactorPuntosGeneradosPromociones > 1;
            }
        }

        public bool ManuallySplitted { get; set; }

        public bool IsReturnItem
        {
            get
            {
                // A return line is any line whose Cantidad is negative.
                return Cantidad < 0;
            }
        }

        public bool ReturnItemAux
        {
            get
            {
                return IsReturnItem;
            }
            set
            {
                // Setting the flag replaces Cantidad with -1 or 1 regardless of magnitude, so a
                // quantity of 5 becomes -1 when marked as a return, not -5.
                if(value)
                    Cantidad = -1;
                else
                    Cantidad = 1;
            }
        }

        public int CantLineasInternas
        {
            get
            {
                    // This class always reports a single internal line.
                    return 1;
            }
        }
        
        public Imagen ImagenPrincipal        {
            get
            {
                // Reached through SKUEmpresa.SKU.Producto, a different path from the Producto
                // property, which goes through SKUEmpresa.ProductoEmpresa.
                if (SKUEmpresa != null && SKUEmpresa.SKU != null && SKUEmpresa.SKU.Producto != null)
                    return SKUEmpresa.SKU.Producto.ImagenPrincipal;
                else
                    return null;
            }
        }

        public Producto Producto
        {
            get {
                // Null when SKUEmpresa or its ProductoEmpresa is missing; CambiarPrecio relies on
                // this to return false.
                if (SKUEmpresa == null || SKUEmpresa.ProductoEmpresa == null)
                    return null;
                else return SKUEmpresa.ProductoEmpresa.Producto;
            }
        }
    }
}
