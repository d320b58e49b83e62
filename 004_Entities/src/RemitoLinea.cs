/*
 * Holds one line of a Remito as a self-tracking entity. It stores the quantities sent, received
 * and not found, the prices, tax rate and discounts, and computes rounded net and tax-inclusive
 * totals from them. Scalar setters record the old value in ChangeTracker and then call
 * OnPropertyChanged, which marks the object Modified and raises PropertyChanged. Navigation
 * setters call a Fixup method, which keeps the inverse collection or reference and the matching
 * foreign key in step and records the previous related object. During data contract
 * deserialization the IsDeserializing flag suppresses that syncing, and tracking is switched on
 * once deserialization ends.
 */
namespace MileLio.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using MileLio.Commons.Interfaces;
	using MileLio.Commons.Utils;
	using MileLio.Commons.Exceptions;
	using MileLio.Commons.Exceptions.Validation;
	
	
	/// <summary>
	/// IsReference=true makes the data contract serializer keep object identity, so the cyclic
	/// graph of line, Remito and Lineas serializes without endless recursion. The KnownType list
	/// names the related types reachable through the navigation properties.
	/// </summary>
	[DataContract(IsReference=true)]
  [KnownType(typeof(Remito))]
	[KnownType(typeof(PedidoSKU))]
	[KnownType(typeof(RemitoLineaUF))]
	[KnownType(typeof(SKUEmpresa))]
	[KnownType(typeof(Usuario))]
	[KnownType(typeof(ReservaMercaderiaSKU))]
	[KnownType(typeof(MovimientoStock))]
    public class RemitoLinea: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    { 
		#region Constantes
		/// <summary>
		/// Decimal places used by every Math.Round in the price and total properties below.
		/// </summary>
		private const int CIFRAS_REDONDEO = 2;
		#endregion

		#region Primitive Properties
      	/// <summary>
      	/// Read-only alias of IDRemitoLinea. The empty private setter lets the serializer accept
      	/// the member while discarding any incoming value.
      	/// </summary>
      	[DataMember]
		public long ID
		{
		    get { return _iDRemitoLinea; }
		    private set { }
		}

		/// <summary>
		/// These report the key property name and that the key is a single property. All return
		/// constants, and the instance setters ignore writes.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName {get { return "IDRemitoLinea"; } }

		[DataMember]
		public string IDPropertyName {get { return "IDRemitoLinea"; } private set { } }

		[DataMember]
		public static bool StaticHasOnePropertyID {get { return true; } }

		[DataMember]
		public bool HasOnePropertyID {get { return true; } private set { } }

		/// <summary>
		/// Primary key. When tracking is enabled and the state is anything but Added, a different
		/// value throws. For example, a loaded Unchanged line rejects any new ID. Unlike the other
		/// scalar setters, this one records no original value.
		/// </summary>
		[DataMember]
		public long IDRemitoLinea
		{
			get { return _iDRemitoLinea; }
			set
			{
				if (_iDRemitoLinea != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDRemitoLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_iDRemitoLinea = value;
					OnPropertyChanged("IDRemitoLinea");
				}
			}
		}
		private long _iDRemitoLinea;

		/// <summary>
		/// Foreign key to Remito. If the attached Remito has a different IDDocumento, the reference
		/// is dropped so the key and the reference cannot disagree. Dropping it runs FixupRemito,
		/// which removes this line from the old Lineas but leaves this key alone. The check is
		/// skipped while deserializing, so the order in which members arrive cannot clear
		/// references.
		/// </summary>
		[DataMember]
		public long IDRemito
		{
			get { return _iDRemito; }
			set
			{
				if (_iDRemito != value)
				{
                     ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);

					if (!IsDeserializing)
					{
						if (Remito != null && Remito.IDDocumento != value)
						{
							Remito = null;
						}
					}
					_iDRemito = value;
					OnPropertyChanged("IDRemito");
				}
			}
		}
		private long _iDRemito;

		/// <summary>
		/// Same pattern as IDRemito: a value that differs from the attached SKUEmpresa.IDSKUEmpresa
		/// detaches that reference before the new key is stored.
		/// </summary>
		[DataMember]
		public long IDSKUEmpresa
		{
			get { return _iDSKUEmpresa; }
			set
			{
				if (_iDSKUEmpresa != value)
				{
                     ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);

					if (!IsDeserializing)
					{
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
		private long _iDSKUEmpresa;

		/// <summary>
		/// Raw quantity to send. The derived quantities below subtract CantidadNoEncontrada from
		/// it.
		/// </summary>
		[DataMember]
		public double CantidadEnviar
		{
			get { return _cantidadEnviar; }
			set
			{
				if (_cantidadEnviar != value)
				{
                     ChangeTracker.RecordOriginalValue("CantidadEnviar", _cantidadEnviar);

					_cantidadEnviar = value;
					OnPropertyChanged("CantidadEnviar");
				}
			}
		}
		private double _cantidadEnviar;
		
		/// <summary>
		/// Computed, not serialized, and raises no change event. For example, 10 to send with 2 not
		/// found gives 8. It goes negative if CantidadNoEncontrada exceeds CantidadEnviar.
		/// </summary>
		public double CantidadEnviada
		{
			get { return CantidadEnviar - CantidadNoEncontrada; }
		}
      	
		[DataMember]
		public double CantidadRecibida
		{
			get { return _cantidadRecibida; }
			set
			{
				if (_cantidadRecibida != value)
				{
                     ChangeTracker.RecordOriginalValue("CantidadRecibida", _cantidadRecibida);

					_cantidadRecibida = value;
					OnPropertyChanged("CantidadRecibida");
				}
			}
		}
		private double _cantidadRecibida;

		[DataMember]
		public double CantidadNoEncontrada
		{
			get { return _cantidadNoEncontrada; }
			set
			{
				if (_cantidadNoEncontrada != value)
				{
                     ChangeTracker.RecordOriginalValue("CantidadNoEncontrada", _cantidadNoEncontrada);

					_cantidadNoEncontrada = value;
					OnPropertyChanged("CantidadNoEncontrada");
				}
			}
		}
		private double _cantidadNoEncontrada;
      	
		/// <summary>
		/// Received minus effectively sent. For example, 7 received against 8 sent gives -1, and a
		/// positive value means more arrived than was sent.
		/// </summary>
		public double Diferencia
		{
			get { return CantidadRecibida - CantidadEnviada; }
		}

		/// <summary>
		/// Nullable key. The comparison is lifted, so null to 5 counts as a change. Clearing a
		/// mismatched UsuarioConfirmacion runs FixupUsuarioConfirmacion, which writes null through
		/// this same setter. The outer call then stores the new value, so observers see two change
		/// events.
		/// </summary>
		[DataMember]
		public System.Nullable<long> IDUsuarioConfirmacion
		{
			get { return _iDUsuarioConfirmacion; }
			set
			{
				if (_iDUsuarioConfirmacion != value)
				{
                     ChangeTracker.RecordOriginalValue("IDUsuarioConfirmacion", _iDUsuarioConfirmacion);

					if (!IsDeserializing)
					{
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
		private System.Nullable<long> _iDUsuarioConfirmacion;

		/// <summary>
		/// Same pattern as IDUsuarioConfirmacion, matched against
		/// PedidoSKUAbastece.IDPedidoProducto. Clearing the reference nests a write of null before
		/// the new value is stored.
		/// </summary>
		[DataMember]
		public System.Nullable<long> IDPedidoSKUAbastece
		{
			get { return _iDPedidoSKUAbastece; }
			set
			{
				if (_iDPedidoSKUAbastece != value)
				{
                     ChangeTracker.RecordOriginalValue("IDPedidoSKUAbastece", _iDPedidoSKUAbastece);

					if (!IsDeserializing)
					{
						if (PedidoSKUAbastece != null && PedidoSKUAbastece.IDPedidoProducto != value)
						{
							PedidoSKUAbastece = null;
						}
					}
					_iDPedidoSKUAbastece = value;
					OnPropertyChanged("IDPedidoSKUAbastece");
				}
			}
		}
		private System.Nullable<long> _iDPedidoSKUAbastece;

		/// <summary>
		/// Audit fields follow the same pattern of recording the original value and then notifying.
		/// Nothing in this class fills them automatically.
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
		private System.Nullable<long> _usrModificacion;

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
		private System.Nullable<System.DateTime> _fechaModificacion;

		/// <summary>
		/// Dato1 to Dato3 are nullable numbers and Dato4 to Dato6 are strings. All follow the same
		/// record-then-notify pattern and are copied by CopyTo.
		/// </summary>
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
		private System.Nullable<double> _dato1;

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
		private System.Nullable<double> _dato2;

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
		private System.Nullable<double> _dato3;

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
		/// Arrays compare by reference. Assigning a new array with identical bytes still records a
		/// change and marks the line Modified.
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
		/// Stored and tracked only. Nothing here reads it, and CopyTo does not copy it.
		/// </summary>
		[DataMember]
		public System.Nullable<decimal> CostoSKU
		{
			get { return _costoSKU; }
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
		private System.Nullable<decimal> _costoSKU;

        /// <summary>
        /// Unit price before tax. The tax-inclusive properties derive from it together with
        /// Impuestos.
        /// </summary>
        [DataMember]
		public decimal PrecioUnitario
		{
			get { return _precioUnitario; }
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
        /// Get adds the rounded unit tax and then rounds again. Set divides by 1 + Impuestos/100
        /// without rounding. Example at 21: setting 10 stores 8.2644628..., tax rounds to 1.74, and
        /// get returns 10.00. An Impuestos of -100 makes the divisor zero and the setter throws
        /// DivideByZeroException.
        /// </summary>
        public decimal PrecioUnitarioImpuestoInc 
        {   
            get { return Math.Round((this.PrecioUnitario + this.MontoImpuestoUnitario), CIFRAS_REDONDEO); }
            set { this.PrecioUnitario = value / (1 + (this.Impuestos/100)) ; }
        }
        private decimal _precioUnitario;

        /// <summary>
        /// Tax per unit, rounded to two places. For example, 8.2644628 at 21 gives 1.7355... and
        /// rounds to 1.74.
        /// </summary>
        private decimal MontoImpuestoUnitario
        {
            get { return Math.Round((this.PrecioUnitario * (this.Impuestos / 100)), CIFRAS_REDONDEO); ; }
        }

        /// <summary>
        /// Uses CantidadEnviada (sent minus not found), not CantidadEnviar. For example, 100 × 8
        /// gives 800.00. Casting a double that is NaN, infinite or out of range to decimal throws
        /// OverflowException.
        /// </summary>
        public decimal ImporteLinea
        {
            get { return Math.Round(this.PrecioUnitario * (decimal)this.CantidadEnviada, CIFRAS_REDONDEO); }
        }
 
        /// <summary>
        /// Multiplies the already rounded tax-inclusive unit price. For example, 10.00 × 3 gives
        /// 30.00, whereas PrecioLineaImpuestoInc gives 30.01 for the same line.
        /// </summary>
        public decimal TotalLinea
        {
            get { return Math.Round(this.PrecioUnitarioImpuestoInc * (decimal)this.CantidadEnviada, CIFRAS_REDONDEO); }
        }

        /// <summary>
        /// Backs the tax out of the rounded TotalLinea instead of summing the unit taxes. For
        /// example, 121.00 at 21 gives 121 − 100 = 21.00, and 30.00 gives 30 − 24.7934 = 5.21.
        /// </summary>
        public decimal TotalImpuesto
        {
            get { return Math.Round(this.TotalLinea - this.TotalLinea / (1 + (this.Impuestos/100)), CIFRAS_REDONDEO); }
        }

		/// <summary>
		/// Tax rate as a percentage: every formula divides it by 100 and adds 1, so 21 means 21%.
		/// </summary>
		[DataMember]
		public decimal Impuestos
		{
			get { return _impuestos; }
			set
			{
				if (_impuestos != value)
				{
					ChangeTracker.RecordOriginalValue("Impuestos", _impuestos);
					_impuestos = value;
					OnPropertyChanged("Impuestos");
				}
			}
		}
		private decimal _impuestos;

		[DataMember]
		public string Comentario
		{
			get { return _comentario; }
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
		private string _comentario;

        
        /// <summary>
        /// Like TotalLinea, but the per-unit sum is not rounded before multiplying. For example,
        /// (8.2644628 + 1.74) × 3 = 30.0133884 gives 30.01, against 30.00 from TotalLinea.
        /// </summary>
        public decimal PrecioLineaImpuestoInc
        {
            get { return Math.Round((this.PrecioUnitario + MontoImpuestoUnitario) * (decimal)this.CantidadEnviada, CIFRAS_REDONDEO); }
        }

		/// <summary>
		/// Stored, tracked and copied only. No logic in this class reads it.
		/// </summary>
		[DataMember]
		public bool PrecioManual
		{
			get { return _precioManual; }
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
		private bool _precioManual;
      	
		[DataMember]
		public decimal PrecioUnitarioLista
		{
			get { return _precioUnitarioLista; }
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
		private decimal _precioUnitarioLista;
      	
        /// <summary>
        /// Multiplies by 1 + rate directly instead of adding a separately rounded tax. For example,
        /// list price 100 at 21 gives 121.00.
        /// </summary>
        public decimal PrecioUnitarioListaImpuestoInc
        {
            get { return Math.Round(this.PrecioUnitarioLista * (1 + (this.Impuestos/100)), CIFRAS_REDONDEO); }
        }
		[DataMember]
		public string TextoLote
		{
			get { return _textoLote; }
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
		private string _textoLote;


		/// <summary>
		/// The two discounts are stored, tracked and copied. None of the computed totals here
		/// applies them.
		/// </summary>
		[DataMember]
		public decimal Descuento1
		{
			get { return _descuento1; }
			set
			{
				if (_descuento1 != value)
				{
					ChangeTracker.RecordOriginalValue("Descuento1", _descuento1);
					_descuento1 = value;
					OnPropertyChanged("Descuento1");
				}
			}
		}
		private decimal _descuento1;
      	
		[DataMember]
		public decimal Descuento2
		{
			get { return _descuento2; }
			set
			{
				if (_descuento2 != value)
				{
					ChangeTracker.RecordOriginalValue("Descuento2", _descuento2);
					_descuento2 = value;
					OnPropertyChanged("Descuento2");
				}
			}
		}
		private decimal _descuento2;
		#endregion

		#region Navigation Properties
      
		/// <summary>
		/// Created lazily with FixupMovimientosStock attached. Replacing the collection throws
		/// while tracking is enabled, unless ManualPropertySet is on. The handler moves from the
		/// old collection to the new one, and replacing the collection does not mark the line
		/// Modified.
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
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosStock");
				}
			}
		}
		private TrackableCollection<MovimientoStock> _movimientosStock;
      	
		/// <summary>
		/// When ManualPropertySet is on, only the field changes: no fixup, no key sync and no
		/// event. Otherwise FixupPedidoSKUAbastece updates the inverse collection and
		/// IDPedidoSKUAbastece.
		/// </summary>
		[DataMember]
		public PedidoSKU PedidoSKUAbastece
		{
			get { return _pedidoSKUAbastece; }
			set
			{
				if (!ReferenceEquals(_pedidoSKUAbastece, value))
				{
					var previousValue = _pedidoSKUAbastece;
					_pedidoSKUAbastece = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupPedidoSKUAbastece(previousValue);
						OnNavigationPropertyChanged("PedidoSKUAbastece");
					}
				}
			}
		}
		private PedidoSKU _pedidoSKUAbastece;
      	
		/// <summary>
		/// Assigning a Remito adds this line to its Lineas and copies IDDocumento into IDRemito
		/// through FixupRemito. Setting null leaves IDRemito unchanged.
		/// </summary>
		[DataMember]
		public Remito Remito
		{
			get { return _remito; }
			set
			{
				if (!ReferenceEquals(_remito, value))
				{
					var previousValue = _remito;
					_remito = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupRemito(previousValue);
						OnNavigationPropertyChanged("Remito");
					}
				}
			}
		}
		private Remito _remito;
      	
		/// <summary>
		/// FixupRemitoLineaUnidadFisica sets the back reference and rewires cascade delete. With
		/// tracking on, a replaced previous value that is not in the Added state is marked deleted.
		/// </summary>
		[DataMember]
		public RemitoLineaUF RemitoLineaUnidadFisica
		{
			get { return _remitoLineaUnidadFisica; }
			set
			{
				if (!ReferenceEquals(_remitoLineaUnidadFisica, value))
				{
					var previousValue = _remitoLineaUnidadFisica;
					_remitoLineaUnidadFisica = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupRemitoLineaUnidadFisica(previousValue);
						OnNavigationPropertyChanged("RemitoLineaUnidadFisica");
					}
				}
			}
		}
		private RemitoLineaUF _remitoLineaUnidadFisica;
      	
		/// <summary>
		/// FixupSKUEmpresa adds this line to SKUEmpresa.RemitosLineas and copies its IDSKUEmpresa.
		/// Setting null keeps the key.
		/// </summary>
		[DataMember]
		public SKUEmpresa SKUEmpresa
		{
			get { return _sKUEmpresa; }
			set
			{
				if (!ReferenceEquals(_sKUEmpresa, value))
				{
					var previousValue = _sKUEmpresa;
					_sKUEmpresa = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupSKUEmpresa(previousValue);
						OnNavigationPropertyChanged("SKUEmpresa");
					}
				}
			}
		}
		private SKUEmpresa _sKUEmpresa;
      	
		/// <summary>
		/// Follows the PedidoSKUAbastece pattern: assigning syncs Usuario.RemitosLineas and
		/// IDUsuarioConfirmacion, and null clears the key.
		/// </summary>
		[DataMember]
		public Usuario UsuarioConfirmacion
		{
			get { return _usuarioConfirmacion; }
			set
			{
				if (!ReferenceEquals(_usuarioConfirmacion, value))
				{
					var previousValue = _usuarioConfirmacion;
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
      
		/// <summary>
		/// Same lazy creation and replacement rules as MovimientosStock, using
		/// FixupReservasMercaderiaSKUs.
		/// </summary>
		[DataMember]
		public TrackableCollection<ReservaMercaderiaSKU> ReservasMercaderiaSKUs
		{
			get
			{
				if (_reservasMercaderiaSKUs == null)
				{
					_reservasMercaderiaSKUs = new TrackableCollection<ReservaMercaderiaSKU>();
					_reservasMercaderiaSKUs.CollectionChanged += FixupReservasMercaderiaSKUs;
				}
				return _reservasMercaderiaSKUs;
			}
			set
			{
				if (!ReferenceEquals(_reservasMercaderiaSKUs, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
					{
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					}
					if (_reservasMercaderiaSKUs != null)
					{
						_reservasMercaderiaSKUs.CollectionChanged -= FixupReservasMercaderiaSKUs;
					}
					_reservasMercaderiaSKUs = value;
					if (_reservasMercaderiaSKUs != null)
					{
						_reservasMercaderiaSKUs.CollectionChanged += FixupReservasMercaderiaSKUs;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReservasMercaderiaSKUs");
				}
			}
		}
		private TrackableCollection<ReservaMercaderiaSKU> _reservasMercaderiaSKUs;

		#endregion


		#region ChangeTracking
    
		/// <summary>
		/// Moves the line to Modified unless it is Added or Deleted, so new lines stay Added and
		/// deleted lines stay Deleted. Then it raises PropertyChanged.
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
		/// Raises the event only. Navigation changes leave ObjectState untouched here.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Implemented explicitly, so subscribers must go through INotifyPropertyChanged. The
		/// backing event is not a data member, so subscribers are not serialized.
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
		/// <summary>
		/// Created lazily and always wired to HandleObjectStateChanging. Assigning a new tracker
		/// moves only that handler. Cascade-delete handlers added by FixupRemitoLineaUnidadFisica
		/// stay on the old tracker.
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
		/// On a move to Deleted, clears every navigation property. The fixups then detach this line
		/// from the related objects' collections.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
		/// <summary>
		/// Deletes this line when the tracker it is attached to moves to Deleted.
		/// FixupRemitoLineaUnidadFisica attaches the same handler of a RemitoLineaUF to this line's
		/// tracker.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		/// <summary>
		/// True only between OnDeserializingMethod and OnDeserializedMethod. Setters and fixups
		/// check it to skip relationship syncing.
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		/// <summary>
		/// Clears the flag and turns tracking on, so every deserialized line starts out tracked.
		/// </summary>
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		/// <summary>
		/// Clearing the references runs their fixups. The nullable keys IDPedidoSKUAbastece and
		/// IDUsuarioConfirmacion become null, while IDRemito and IDSKUEmpresa keep their values.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
            MovimientosStock.Clear();
            PedidoSKUAbastece = null;
            Remito = null;
            RemitoLineaUnidadFisica = null;
            SKUEmpresa = null;
            UsuarioConfirmacion = null;
            ReservasMercaderiaSKUs.Clear();
		}
		#endregion

		// Many to 0..1 navigation property PedidoSKUAbastece to RemitoLinea
		private void FixupPedidoSKUAbastece(PedidoSKU previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.RemitoLineasAbastecidas.Contains(this))
			{
				previousValue.RemitoLineasAbastecidas.Remove(this);
			}

			if (PedidoSKUAbastece != null)
			{
				if (!PedidoSKUAbastece.RemitoLineasAbastecidas.Contains(this))
				{
					PedidoSKUAbastece.RemitoLineasAbastecidas.Add(this);
				}
				IDPedidoSKUAbastece = PedidoSKUAbastece.IDPedidoProducto;
			}
			else if (!skipKeys)
			{
				IDPedidoSKUAbastece = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("PedidoSKUAbastece")
					&& ChangeTracker.OriginalValues["PedidoSKUAbastece"] == PedidoSKUAbastece)
				{
					ChangeTracker.OriginalValues.Remove("PedidoSKUAbastece");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("PedidoSKUAbastece", previousValue);
				}
				if (PedidoSKUAbastece != null && !PedidoSKUAbastece.ChangeTracker.ChangeTrackingEnabled)
				{
					PedidoSKUAbastece.StartTracking();
				}
			}
		}

		// One to many navigation property Lineas to Remito
		private void FixupRemito(Remito previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.Lineas.Contains(this))
			{
				previousValue.Lineas.Remove(this);
			}

			if (Remito != null)
			{
				if (!Remito.Lineas.Contains(this))
				{
					Remito.Lineas.Add(this);
				}
				IDRemito = Remito.IDDocumento;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Remito")
					&& ChangeTracker.OriginalValues["Remito"] == Remito)
				{
					ChangeTracker.OriginalValues.Remove("Remito");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Remito", previousValue);
				}
				if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled)
				{
					Remito.StartTracking();
				}
			}
		}

		// Required to Optional navigation property RemitoLinea to RemitoLineaUnidadFisica
		private void FixupRemitoLineaUnidadFisica(RemitoLineaUF previousValue)
		{
			if (previousValue != null)
			{
				this.ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
			}

			if (RemitoLineaUnidadFisica != null)
			{
				this.ChangeTracker.ObjectStateChanging += RemitoLineaUnidadFisica.HandleCascadeDelete;
			}

			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && ReferenceEquals(previousValue.RemitoLinea, this))
			{
				previousValue.RemitoLinea = null;
			}

			if (RemitoLineaUnidadFisica != null)
			{
				RemitoLineaUnidadFisica.RemitoLinea = this;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("RemitoLineaUnidadFisica")
					&& ChangeTracker.OriginalValues["RemitoLineaUnidadFisica"] == RemitoLineaUnidadFisica)
				{
					ChangeTracker.OriginalValues.Remove("RemitoLineaUnidadFisica");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("RemitoLineaUnidadFisica", previousValue);
					if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
					{
						previousValue.MarkAsDeleted();
					}
				}
				if (RemitoLineaUnidadFisica != null && !RemitoLineaUnidadFisica.ChangeTracker.ChangeTrackingEnabled)
				{
					RemitoLineaUnidadFisica.StartTracking();
				}
			}
		}

		// One to many navigation property RemitosLineas to SKUEmpresa
		private void FixupSKUEmpresa(SKUEmpresa previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.RemitosLineas.Contains(this))
			{
				previousValue.RemitosLineas.Remove(this);
			}

			if (SKUEmpresa != null)
			{
				if (!SKUEmpresa.RemitosLineas.Contains(this))
				{
					SKUEmpresa.RemitosLineas.Add(this);
				}
				IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
					&& ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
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

		// Many to 0..1 navigation property RemitosLineas to Usuario
		private void FixupUsuarioConfirmacion(Usuario previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.RemitosLineas.Contains(this))
			{
				previousValue.RemitosLineas.Remove(this);
			}

			if (UsuarioConfirmacion != null)
			{
				if (!UsuarioConfirmacion.RemitosLineas.Contains(this))
				{
					UsuarioConfirmacion.RemitosLineas.Add(this);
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
		/// Added items get their RemitoLinea set to this line and are made tracked. Removed items
		/// are detached only if they still point at this line, so an item already moved to another
		/// line keeps its new owner.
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
					item.RemitoLinea = this;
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
					if (ReferenceEquals(item.RemitoLinea, this))
					{
						item.RemitoLinea = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
					}
				}
			}
		}

		/// <summary>
		/// Same add and remove handling as FixupMovimientosStock, for ReservaMercaderiaSKU items.
		/// </summary>
		private void FixupReservasMercaderiaSKUs(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (e.NewItems != null)
			{
				foreach (ReservaMercaderiaSKU item in e.NewItems)
				{
					item.RemitoLinea = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("ReservasMercaderiaSKUs", item);
					}
				}
			}

			if (e.OldItems != null)
			{
				foreach (ReservaMercaderiaSKU item in e.OldItems)
				{
					if (ReferenceEquals(item.RemitoLinea, this))
					{
						item.RemitoLinea = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderiaSKUs", item);
					}
				}
			}
		}

        /// <summary>
        /// A positive ID gives the truncated ID, so 4294967297 wraps to 1 in an unchecked context.
        /// Otherwise the hash is the object's base hash. The hash changes when a line with ID 0
        /// later gets a positive ID.
        /// </summary>
        public override int GetHashCode()
        {

            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// The fields already default to 0, so these setters see no change: nothing is recorded and
        /// the state is not touched.
        /// </summary>
        public RemitoLinea()
        {
            this.CantidadEnviar = 0;
            this.CantidadRecibida = 0;
            this.CantidadNoEncontrada = 0;
        }

        /// <summary>
        /// Either a key or a reference satisfies each check. For example, IDSKUEmpresa 0 with
        /// SKUEmpresa assigned passes. The SKU is checked before the Remito, and the first failure
        /// throws.
        /// </summary>
        public void Validate()
        {
            //Se valida el producto
            if (this.IDSKUEmpresa == 0 && this.SKUEmpresa == null)
                throw new InvalidPropertyValueException(this, "SKUEmpresa");

            //Se valida el remito
            if (this.IDRemito == 0 && this.Remito == null)
                throw new InvalidPropertyValueException(this, "Remito");
        }

        /// <summary>
        /// Returns null rather than an empty list when no unique constraint is declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Copies the scalars and the four foreign keys, which IDsHelper derives from this line and
        /// its references. UsrCreacion, UsrModificacion, RowVersion, CostoSKU and the navigation
        /// objects are not copied. A tracked destination that is not in the Added state throws when
        /// given a different IDRemitoLinea.
        /// </summary>
        public void CopyTo(RemitoLinea destino)
        {
            if (destino == null)
                throw new ArgumentNullException("destino");

            destino.IDRemitoLinea = this.IDRemitoLinea;
            destino.CantidadEnviar = this.CantidadEnviar;
            destino.CantidadNoEncontrada = this.CantidadNoEncontrada;
            destino.CantidadRecibida = this.CantidadRecibida;
            destino.Dato1 = this.Dato1;
            destino.Dato2 = this.Dato2;
            destino.Dato3 = this.Dato3;
            destino.Dato4 = this.Dato4;
            destino.Dato5 = this.Dato5;
            destino.Dato6 = this.Dato6;
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaModificacion = this.FechaModificacion;
            destino.EsSaldo = this.EsSaldo;

            destino.IDPedidoSKUAbastece = IDsHelper.ReferenceNulleableID<RemitoLinea, PedidoSKU>
                                                (this, x => x.PedidoSKUAbastece);
            destino.IDRemito = IDsHelper.ReferenceID<RemitoLinea, Remito>
                                                (this, x => x.Remito);
            destino.IDSKUEmpresa = IDsHelper.ReferenceID<RemitoLinea, SKUEmpresa>
                                                (this, x => x.SKUEmpresa);
            destino.IDUsuarioConfirmacion = IDsHelper.ReferenceNulleableID<RemitoLinea, Usuario>
                                                (this, x => x.UsuarioConfirmacion);

            destino.PrecioUnitario = this.PrecioUnitario;
            destino.Impuestos = this.Impuestos;
            destino.Comentario = this.Comentario;
            destino.PrecioManual = this.PrecioManual;
            destino.PrecioUnitarioLista = this.PrecioUnitarioLista;
            destino.TextoLote = this.TextoLote;
            destino.Descuento1 = this.Descuento1;
            destino.Descuento2 = this.Descuento2;
        }

        /// <summary>
        /// Builds the text with FacturaLinea's helper. The explicit OnPropertyChanged marks the
        /// line Modified even when the text is unchanged, and raises a second event when it did
        /// change.
        /// </summary>
        public void SetTextoLoteFromList(List<LoteCantidad> LoteCantidad)
        {
            this.TextoLote = FacturaLinea.GetTextoLoteFromListAsString(LoteCantidad);
            OnPropertyChanged("TextoLote");
        }
    }
}
