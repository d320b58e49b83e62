/*
 * Holds one flat row made of SKU, product, category value, size, barcode, tax and season columns
 * as a self-tracking entity with a composite key, so it has no single numeric identity. Each
 * property setter first ignores assignments equal to the current value. Key columns then refuse
 * changes once tracking is on, unless the object is Added, while the few non-key columns pass
 * their old value to ChangeTracker.RecordOriginalValue. Both kinds then call OnPropertyChanged,
 * which marks the tracker Modified and raises PropertyChanged. The tracker is created lazily and
 * keeps this object's state-changing handler attached, and finishing deserialization switches
 * tracking on, which freezes every key column from then on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
	/// <summary>
	/// IsReference = true makes the DataContractSerializer write a repeated instance once and
	/// restore it as a shared reference, which also lets object cycles serialize. Under
	/// DataContract only members marked DataMember are written or read, so undecorated members such
	/// as Costo and the audit properties are lost in a round trip.
	/// </summary>
	[DataContract(IsReference = true)]
	public class ALL_SKU_INFO_CON_CATEGORIAS : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
	{
		/// <summary>
		/// There is no single key column, so this getter always throws instead of returning a
		/// value. Callers should check HasOnePropertyID first and read the key columns directly
		/// when it is false.
		/// </summary>
		[IgnoreDataMember]
		public long ID
		{
			get
			{
				throw new ErrorDeProgramacionException("La entidad 'ALL_SKU_INFO_CON_CATEGORIAS' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
			}
		}
	
		/// <summary>
		/// Gives the same false answer as the instance property below without needing an instance,
		/// so code that only has the type can tell that ID is unusable.
		/// </summary>
		[DataMember]
		public static bool StaticHasOnePropertyID => false;
		/// <summary>
		/// Always false for this entity, matching StaticHasOnePropertyID; generic code can test it
		/// before touching ID or IDPropertyName, both of which throw.
		/// </summary>
		public bool HasOnePropertyID => false;
		/// <summary>
		/// Throws on every read for the same reason as ID, so no caller can obtain a property name
		/// to build a single-key lookup for this entity.
		/// </summary>
		public string IDPropertyName => throw new ErrorDeProgramacionException("La entidad 'ALL_SKU_INFO_CON_CATEGORIAS' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
	

		#region Primitive Properties
	
		/// <summary>
		/// First of the key columns. Every key setter follows the same three steps: skip if
		/// unchanged, refuse the change if the tracked object is not Added, then store and notify.
		/// The key setters never call RecordOriginalValue, so no old key value is kept anywhere.
		/// </summary>
		[DataMember]
		public long ID_SKU_Empresa
		{
			get
			{
				return _iD_SKU_Empresa;
			}
			set
			{
				// An assignment equal to the stored value returns here, which means it never
				// throws, never raises PropertyChanged and never moves the state to Modified. For
				// example, writing 10 over 10 on a tracked Unchanged object is silently accepted.
				if (_iD_SKU_Empresa != value)
				{
					// Reading ChangeTracker creates a tracker when none exists, so this check
					// never meets a null tracker. Example: after deserialization tracking is
					// enabled and the state is Unchanged, so changing 10 to 11 throws; the same
					// change on an Added object, or with tracking disabled, goes through.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_SKU_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					// The field is written before OnPropertyChanged runs, so PropertyChanged
					// handlers that read the property already see the new value.
					_iD_SKU_Empresa = value;
					// The literal must match the property name exactly; bindings and listeners
					// match on this string, so renaming the property without updating it would
					// notify under a name nobody listens for.
					OnPropertyChanged("ID_SKU_Empresa");
				}
			}
		}
		/// <summary>
		/// A new instance starts at 0 here; because equal assignments are skipped, setting 0 on a
		/// fresh object raises no notification.
		/// </summary>
		private long _iD_SKU_Empresa;
	
		[DataMember]
		public long ID_SKU
		{
			get
			{
				return _iD_SKU;
			}
			set
			{
				if (_iD_SKU != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_SKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_SKU = value;
					OnPropertyChanged("ID_SKU");
				}
			}
		}
		private long _iD_SKU;
	
		/// <summary>
		/// Boolean key column; flipping it on a tracked, non-Added object throws just like a
		/// numeric key. Flags such as this one can therefore only be set while the object is new or
		/// untracked.
		/// </summary>
		[DataMember]
		public bool Es_Saldo
		{
			get
			{
				return _es_Saldo;
			}
			set
			{
				if (_es_Saldo != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Es_Saldo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_es_Saldo = value;
					OnPropertyChanged("Es_Saldo");
				}
			}
		}
		private bool _es_Saldo;
	
		/// <summary>
		/// Integer key column with the same freeze rule; since the setter compares with !=, only a
		/// real change of number reaches the tracking check.
		/// </summary>
		[DataMember]
		public int Estado
		{
			get
			{
				return _estado;
			}
			set
			{
				if (_estado != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Estado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_estado = value;
					OnPropertyChanged("Estado");
				}
			}
		}
		private int _estado;
	
		[DataMember]
		public long ID_Producto_Empresa
		{
			get
			{
				return _iD_Producto_Empresa;
			}
			set
			{
				if (_iD_Producto_Empresa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Producto_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Producto_Empresa = value;
					OnPropertyChanged("ID_Producto_Empresa");
				}
			}
		}
		private long _iD_Producto_Empresa;
	
		[DataMember]
		public long ID_Empresa
		{
			get
			{
				return _iD_Empresa;
			}
			set
			{
				if (_iD_Empresa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Empresa = value;
					OnPropertyChanged("ID_Empresa");
				}
			}
		}
		private long _iD_Empresa;
	
		[DataMember]
		public long ID_Unidad_Stock
		{
			get
			{
				return _iD_Unidad_Stock;
			}
			set
			{
				if (_iD_Unidad_Stock != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Unidad_Stock' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Unidad_Stock = value;
					OnPropertyChanged("ID_Unidad_Stock");
				}
			}
		}
		private long _iD_Unidad_Stock;
	
		[DataMember]
		public long ID_Unidad_Venta
		{
			get
			{
				return _iD_Unidad_Venta;
			}
			set
			{
				if (_iD_Unidad_Venta != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Unidad_Venta' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Unidad_Venta = value;
					OnPropertyChanged("ID_Unidad_Venta");
				}
			}
		}
		private long _iD_Unidad_Venta;
	
		[DataMember]
		public long ID_Calidad
		{
			get
			{
				return _iD_Calidad;
			}
			set
			{
				if (_iD_Calidad != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Calidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Calidad = value;
					OnPropertyChanged("ID_Calidad");
				}
			}
		}
		private long _iD_Calidad;
	
		/// <summary>
		/// Non-key column, so there is no freeze check. The lifted != on Nullable&lt;long&gt;
		/// treats null and null as equal and skips them, while null to 7 counts as a change and
		/// hands null to RecordOriginalValue as the old value.
		/// </summary>
		[DataMember]
		public Nullable<long> ID_Lote
		{
			get
			{
				return _iD_Lote;
			}
			set
			{
				if (_iD_Lote != value)
				{
					// RecordOriginalValue runs before the field is overwritten; swapping the two
					// lines would pass the new value instead of the old one.
					ChangeTracker.RecordOriginalValue("ID_Lote", _iD_Lote);
					_iD_Lote = value;
					OnPropertyChanged("ID_Lote");
				}
			}
		}
		/// <summary>
		/// Null by default, so the first assignment of a real value on a fresh instance always
		/// counts as a change.
		/// </summary>
		private Nullable<long> _iD_Lote;
	
		[DataMember]
		public bool Borrado_SKU_EMPRESA
		{
			get
			{
				return _borrado_SKU_EMPRESA;
			}
			set
			{
				if (_borrado_SKU_EMPRESA != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Borrado_SKU_EMPRESA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_borrado_SKU_EMPRESA = value;
					OnPropertyChanged("Borrado_SKU_EMPRESA");
				}
			}
		}
		private bool _borrado_SKU_EMPRESA;
	
		[DataMember]
		public long ID_Producto
		{
			get
			{
				return _iD_Producto;
			}
			set
			{
				if (_iD_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Producto = value;
					OnPropertyChanged("ID_Producto");
				}
			}
		}
		private long _iD_Producto;
	
		/// <summary>
		/// String key column. The != on strings compares content ordinally and case-sensitively, so
		/// changing "ab" to "AB" counts as a change and throws on a tracked, non-Added object; null
		/// and "" also differ.
		/// </summary>
		[DataMember]
		public string Codigo_Interno
		{
			get
			{
				return _codigo_Interno;
			}
			set
			{
				if (_codigo_Interno != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Codigo_Interno' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_codigo_Interno = value;
					OnPropertyChanged("Codigo_Interno");
				}
			}
		}
		private string _codigo_Interno;
	
		[DataMember]
		public string Codigo_Origen
		{
			get
			{
				return _codigo_Origen;
			}
			set
			{
				if (_codigo_Origen != value)
				{
					// Unlike Codigo_Interno, this string is not a key, so it can change at any
					// state; the old text, including null, goes to RecordOriginalValue before the
					// overwrite.
					ChangeTracker.RecordOriginalValue("Codigo_Origen", _codigo_Origen);
					_codigo_Origen = value;
					OnPropertyChanged("Codigo_Origen");
				}
			}
		}
		private string _codigo_Origen;
	
		[DataMember]
		public string Descripcion
		{
			get
			{
				return _descripcion;
			}
			set
			{
				if (_descripcion != value)
				{
					// Each non-key setter passes its own property name here; the name string and
					// the field read must stay paired, or the old value would be filed under the
					// wrong column.
					ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
					_descripcion = value;
					OnPropertyChanged("Descripcion");
				}
			}
		}
		private string _descripcion;
	
		[DataMember]
		public string Descripcion_Origen
		{
			get
			{
				return _descripcion_Origen;
			}
			set
			{
				if (_descripcion_Origen != value)
				{
					ChangeTracker.RecordOriginalValue("Descripcion_Origen", _descripcion_Origen);
					_descripcion_Origen = value;
					OnPropertyChanged("Descripcion_Origen");
				}
			}
		}
		private string _descripcion_Origen;
	
		[DataMember]
		public string Descripcion_Completa
		{
			get
			{
				return _descripcion_Completa;
			}
			set
			{
				if (_descripcion_Completa != value)
				{
					ChangeTracker.RecordOriginalValue("Descripcion_Completa", _descripcion_Completa);
					_descripcion_Completa = value;
					OnPropertyChanged("Descripcion_Completa");
				}
			}
		}
		private string _descripcion_Completa;
	
		[DataMember]
		public string Nombre_Producto
		{
			get
			{
				return _nombre_Producto;
			}
			set
			{
				// Although it reads like descriptive text, this column is handled as a key and
				// frozen once tracking is on, unlike the non-key Descripcion columns above.
				if (_nombre_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Nombre_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_nombre_Producto = value;
					OnPropertyChanged("Nombre_Producto");
				}
			}
		}
		private string _nombre_Producto;
	
		[DataMember]
		public bool Requiere_Talle
		{
			get
			{
				return _requiere_Talle;
			}
			set
			{
				if (_requiere_Talle != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Requiere_Talle' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_requiere_Talle = value;
					OnPropertyChanged("Requiere_Talle");
				}
			}
		}
		private bool _requiere_Talle;
	
		[DataMember]
		public Nullable<long> ID_Talleria_Producto
		{
			get
			{
				return _iD_Talleria_Producto;
			}
			set
			{
				// Nullable key-like identifiers in this class are all non-key columns; this one
				// can be cleared to null or changed after loading without an exception.
				if (_iD_Talleria_Producto != value)
				{
					ChangeTracker.RecordOriginalValue("ID_Talleria_Producto", _iD_Talleria_Producto);
					_iD_Talleria_Producto = value;
					OnPropertyChanged("ID_Talleria_Producto");
				}
			}
		}
		private Nullable<long> _iD_Talleria_Producto;
	
		[DataMember]
		public Nullable<long> ID_Temporada
		{
			get
			{
				return _iD_Temporada;
			}
			set
			{
				if (_iD_Temporada != value)
				{
					ChangeTracker.RecordOriginalValue("ID_Temporada", _iD_Temporada);
					_iD_Temporada = value;
					OnPropertyChanged("ID_Temporada");
				}
			}
		}
		private Nullable<long> _iD_Temporada;
	
		[DataMember]
		public long ID_Tipo_Producto
		{
			get
			{
				return _iD_Tipo_Producto;
			}
			set
			{
				if (_iD_Tipo_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Tipo_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Tipo_Producto = value;
					OnPropertyChanged("ID_Tipo_Producto");
				}
			}
		}
		private long _iD_Tipo_Producto;
	
		[DataMember]
		public long ID_Unidad_Gestion
		{
			get
			{
				return _iD_Unidad_Gestion;
			}
			set
			{
				if (_iD_Unidad_Gestion != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Unidad_Gestion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Unidad_Gestion = value;
					OnPropertyChanged("ID_Unidad_Gestion");
				}
			}
		}
		private long _iD_Unidad_Gestion;
	
		[DataMember]
		public Nullable<long> ID_Imagen_Principal
		{
			get
			{
				return _iD_Imagen_Principal;
			}
			set
			{
				if (_iD_Imagen_Principal != value)
				{
					ChangeTracker.RecordOriginalValue("ID_Imagen_Principal", _iD_Imagen_Principal);
					_iD_Imagen_Principal = value;
					OnPropertyChanged("ID_Imagen_Principal");
				}
			}
		}
		private Nullable<long> _iD_Imagen_Principal;
	
		[DataMember]
		public bool Borrado_Producto
		{
			get
			{
				return _borrado_Producto;
			}
			set
			{
				if (_borrado_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Borrado_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_borrado_Producto = value;
					OnPropertyChanged("Borrado_Producto");
				}
			}
		}
		private bool _borrado_Producto;
	
		/// <summary>
		/// Among the product category columns, the code, ID_CAT_PROD and ID_VAL_CAT setters are
		/// frozen keys while COL_RGB and VALOR record originals, so edits must go through Added
		/// objects for the first group only.
		/// </summary>
		[DataMember]
		public string Val_Cat_PRD_COD
		{
			get
			{
				return _val_Cat_PRD_COD;
			}
			set
			{
				if (_val_Cat_PRD_COD != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Val_Cat_PRD_COD' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_val_Cat_PRD_COD = value;
					OnPropertyChanged("Val_Cat_PRD_COD");
				}
			}
		}
		private string _val_Cat_PRD_COD;
	
		[DataMember]
		public string Val_Cat_PRD_COL_RGB
		{
			get
			{
				return _val_Cat_PRD_COL_RGB;
			}
			set
			{
				if (_val_Cat_PRD_COL_RGB != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_PRD_COL_RGB", _val_Cat_PRD_COL_RGB);
					_val_Cat_PRD_COL_RGB = value;
					OnPropertyChanged("Val_Cat_PRD_COL_RGB");
				}
			}
		}
		private string _val_Cat_PRD_COL_RGB;
	
		[DataMember]
		public long Val_Cat_PRD_ID_CAT_PROD
		{
			get
			{
				return _val_Cat_PRD_ID_CAT_PROD;
			}
			set
			{
				if (_val_Cat_PRD_ID_CAT_PROD != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Val_Cat_PRD_ID_CAT_PROD' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_val_Cat_PRD_ID_CAT_PROD = value;
					OnPropertyChanged("Val_Cat_PRD_ID_CAT_PROD");
				}
			}
		}
		private long _val_Cat_PRD_ID_CAT_PROD;
	
		[DataMember]
		public long Val_Cat_PRD_ID_VAL_CAT
		{
			get
			{
				return _val_Cat_PRD_ID_VAL_CAT;
			}
			set
			{
				if (_val_Cat_PRD_ID_VAL_CAT != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Val_Cat_PRD_ID_VAL_CAT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_val_Cat_PRD_ID_VAL_CAT = value;
					OnPropertyChanged("Val_Cat_PRD_ID_VAL_CAT");
				}
			}
		}
		private long _val_Cat_PRD_ID_VAL_CAT;
	
		[DataMember]
		public string Val_Cat_PRD_VALOR
		{
			get
			{
				return _val_Cat_PRD_VALOR;
			}
			set
			{
				if (_val_Cat_PRD_VALOR != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_PRD_VALOR", _val_Cat_PRD_VALOR);
					_val_Cat_PRD_VALOR = value;
					OnPropertyChanged("Val_Cat_PRD_VALOR");
				}
			}
		}
		private string _val_Cat_PRD_VALOR;
	
		[DataMember]
		public string Val_Cat_SKU_COD
		{
			get
			{
				return _val_Cat_SKU_COD;
			}
			set
			{
				if (_val_Cat_SKU_COD != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_SKU_COD", _val_Cat_SKU_COD);
					_val_Cat_SKU_COD = value;
					OnPropertyChanged("Val_Cat_SKU_COD");
				}
			}
		}
		private string _val_Cat_SKU_COD;
	
		[DataMember]
		public string Val_Cat_SKU_COL_RGB
		{
			get
			{
				return _val_Cat_SKU_COL_RGB;
			}
			set
			{
				if (_val_Cat_SKU_COL_RGB != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_SKU_COL_RGB", _val_Cat_SKU_COL_RGB);
					_val_Cat_SKU_COL_RGB = value;
					OnPropertyChanged("Val_Cat_SKU_COL_RGB");
				}
			}
		}
		private string _val_Cat_SKU_COL_RGB;
	
		/// <summary>
		/// The SKU-level counterpart of Val_Cat_PRD_ID_CAT_PROD is nullable and non-key, so a row
		/// may carry no SKU category at all, and it may be changed freely.
		/// </summary>
		[DataMember]
		public Nullable<long> Val_Cat_SKU_ID_CAT_PROD
		{
			get
			{
				return _val_Cat_SKU_ID_CAT_PROD;
			}
			set
			{
				if (_val_Cat_SKU_ID_CAT_PROD != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_SKU_ID_CAT_PROD", _val_Cat_SKU_ID_CAT_PROD);
					_val_Cat_SKU_ID_CAT_PROD = value;
					OnPropertyChanged("Val_Cat_SKU_ID_CAT_PROD");
				}
			}
		}
		private Nullable<long> _val_Cat_SKU_ID_CAT_PROD;
	
		[DataMember]
		public Nullable<long> Val_Cat_SKU_ID_VAL_CAT
		{
			get
			{
				return _val_Cat_SKU_ID_VAL_CAT;
			}
			set
			{
				if (_val_Cat_SKU_ID_VAL_CAT != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_SKU_ID_VAL_CAT", _val_Cat_SKU_ID_VAL_CAT);
					_val_Cat_SKU_ID_VAL_CAT = value;
					OnPropertyChanged("Val_Cat_SKU_ID_VAL_CAT");
				}
			}
		}
		private Nullable<long> _val_Cat_SKU_ID_VAL_CAT;
	
		[DataMember]
		public string Val_Cat_SKU_VALOR
		{
			get
			{
				return _val_Cat_SKU_VALOR;
			}
			set
			{
				if (_val_Cat_SKU_VALOR != value)
				{
					ChangeTracker.RecordOriginalValue("Val_Cat_SKU_VALOR", _val_Cat_SKU_VALOR);
					_val_Cat_SKU_VALOR = value;
					OnPropertyChanged("Val_Cat_SKU_VALOR");
				}
			}
		}
		private string _val_Cat_SKU_VALOR;
	
		[DataMember]
		public string CALIDAD_COD
		{
			get
			{
				return _cALIDAD_COD;
			}
			set
			{
				if (_cALIDAD_COD != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'CALIDAD_COD' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_cALIDAD_COD = value;
					OnPropertyChanged("CALIDAD_COD");
				}
			}
		}
		private string _cALIDAD_COD;
	
		/// <summary>
		/// The size code and TALLE_VAL1 are frozen key columns, but TALLE_VAL2 and TALLE_VAL3 below
		/// are not, so only those two can be edited on a loaded row.
		/// </summary>
		[DataMember]
		public string TALLE_COD
		{
			get
			{
				return _tALLE_COD;
			}
			set
			{
				if (_tALLE_COD != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'TALLE_COD' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tALLE_COD = value;
					OnPropertyChanged("TALLE_COD");
				}
			}
		}
		private string _tALLE_COD;
	
		[DataMember]
		public string TALLE_VAL1
		{
			get
			{
				return _tALLE_VAL1;
			}
			set
			{
				if (_tALLE_VAL1 != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'TALLE_VAL1' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tALLE_VAL1 = value;
					OnPropertyChanged("TALLE_VAL1");
				}
			}
		}
		private string _tALLE_VAL1;
	
		[DataMember]
		public string TALLE_VAL2
		{
			get
			{
				return _tALLE_VAL2;
			}
			set
			{
				if (_tALLE_VAL2 != value)
				{
					ChangeTracker.RecordOriginalValue("TALLE_VAL2", _tALLE_VAL2);
					_tALLE_VAL2 = value;
					OnPropertyChanged("TALLE_VAL2");
				}
			}
		}
		private string _tALLE_VAL2;
	
		[DataMember]
		public string TALLE_VAL3
		{
			get
			{
				return _tALLE_VAL3;
			}
			set
			{
				if (_tALLE_VAL3 != value)
				{
					ChangeTracker.RecordOriginalValue("TALLE_VAL3", _tALLE_VAL3);
					_tALLE_VAL3 = value;
					OnPropertyChanged("TALLE_VAL3");
				}
			}
		}
		private string _tALLE_VAL3;
	
		[DataMember]
		public long ID_Talle
		{
			get
			{
				return _iD_Talle;
			}
			set
			{
				if (_iD_Talle != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Talle' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Talle = value;
					OnPropertyChanged("ID_Talle");
				}
			}
		}
		private long _iD_Talle;
	
		[DataMember]
		public string Codigo_Barras
		{
			get
			{
				return _codigo_Barras;
			}
			set
			{
				if (_codigo_Barras != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Codigo_Barras' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_codigo_Barras = value;
					OnPropertyChanged("Codigo_Barras");
				}
			}
		}
		private string _codigo_Barras;
	
		[DataMember]
		public bool COD_BARRA_ES_INTERNO
		{
			get
			{
				return _cOD_BARRA_ES_INTERNO;
			}
			set
			{
				if (_cOD_BARRA_ES_INTERNO != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'COD_BARRA_ES_INTERNO' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_cOD_BARRA_ES_INTERNO = value;
					OnPropertyChanged("COD_BARRA_ES_INTERNO");
				}
			}
		}
		private bool _cOD_BARRA_ES_INTERNO;
	
		[DataMember]
		public string TEMPORADA_COD
		{
			get
			{
				return _tEMPORADA_COD;
			}
			set
			{
				if (_tEMPORADA_COD != value)
				{
					ChangeTracker.RecordOriginalValue("TEMPORADA_COD", _tEMPORADA_COD);
					_tEMPORADA_COD = value;
					OnPropertyChanged("TEMPORADA_COD");
				}
			}
		}
		private string _tEMPORADA_COD;
	
		[DataMember]
		public string TEMPORADA_NOMBRE
		{
			get
			{
				return _tEMPORADA_NOMBRE;
			}
			set
			{
				if (_tEMPORADA_NOMBRE != value)
				{
					ChangeTracker.RecordOriginalValue("TEMPORADA_NOMBRE", _tEMPORADA_NOMBRE);
					_tEMPORADA_NOMBRE = value;
					OnPropertyChanged("TEMPORADA_NOMBRE");
				}
			}
		}
		private string _tEMPORADA_NOMBRE;
	
		[DataMember]
		public string Calidad_Nombre
		{
			get
			{
				return _calidad_Nombre;
			}
			set
			{
				if (_calidad_Nombre != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Calidad_Nombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_calidad_Nombre = value;
					OnPropertyChanged("Calidad_Nombre");
				}
			}
		}
		private string _calidad_Nombre;
	
		[DataMember]
		public long ID_Impuesto
		{
			get
			{
				return _iD_Impuesto;
			}
			set
			{
				if (_iD_Impuesto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Impuesto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Impuesto = value;
					OnPropertyChanged("ID_Impuesto");
				}
			}
		}
		private long _iD_Impuesto;
	
		/// <summary>
		/// Double key column compared with exact !=: 0.1 + 0.2 written over a stored 0.3 counts as
		/// a change and throws when tracked. Since NaN != NaN is true, writing NaN over NaN also
		/// enters the change branch.
		/// </summary>
		[DataMember]
		public double Impuesto_Tasa
		{
			get
			{
				return _impuesto_Tasa;
			}
			set
			{
				if (_impuesto_Tasa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Impuesto_Tasa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_impuesto_Tasa = value;
					OnPropertyChanged("Impuesto_Tasa");
				}
			}
		}
		private double _impuesto_Tasa;
	
		[DataMember]
		public string Impuesto_Nombre
		{
			get
			{
				return _impuesto_Nombre;
			}
			set
			{
				if (_impuesto_Nombre != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Impuesto_Nombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_impuesto_Nombre = value;
					OnPropertyChanged("Impuesto_Nombre");
				}
			}
		}
		private string _impuesto_Nombre;
	
		/// <summary>
		/// Boolean key like Es_Saldo; with tracking on, switching it requires the object to be in
		/// the Added state.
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
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Activo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_activo = value;
					OnPropertyChanged("Activo");
				}
			}
		}
		private bool _activo;
	
		[DataMember]
		public long ID_Codigo_Barra
		{
			get
			{
				return _iD_Codigo_Barra;
			}
			set
			{
				if (_iD_Codigo_Barra != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'ID_Codigo_Barra' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_iD_Codigo_Barra = value;
					OnPropertyChanged("ID_Codigo_Barra");
				}
			}
		}
		private long _iD_Codigo_Barra;
	
		[DataMember]
		public bool A_Liquidar
		{
			get
			{
				return _a_Liquidar;
			}
			set
			{
				if (_a_Liquidar != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'A_Liquidar' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_a_Liquidar = value;
					OnPropertyChanged("A_Liquidar");
				}
			}
		}
		private bool _a_Liquidar;
	
		[DataMember]
		public bool Saldo_Nivel_Producto
		{
			get
			{
				return _saldo_Nivel_Producto;
			}
			set
			{
				if (_saldo_Nivel_Producto != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Saldo_Nivel_Producto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_saldo_Nivel_Producto = value;
					OnPropertyChanged("Saldo_Nivel_Producto");
				}
			}
		}
		private bool _saldo_Nivel_Producto;
	
		/// <summary>
		/// Name kept as spelled; it is a frozen string key column, so any rename here must also
		/// update the notification literal and the exception text.
		/// </summary>
		[DataMember]
		public string Unidad_Gesion_Codigo
		{
			get
			{
				return _unidad_Gesion_Codigo;
			}
			set
			{
				if (_unidad_Gesion_Codigo != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Unidad_Gesion_Codigo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_unidad_Gesion_Codigo = value;
					OnPropertyChanged("Unidad_Gesion_Codigo");
				}
			}
		}
		private string _unidad_Gesion_Codigo;
	
		[DataMember]
		public string Descripcion_Abreviada
		{
			get
			{
				return _descripcion_Abreviada;
			}
			set
			{
				if (_descripcion_Abreviada != value)
				{
					ChangeTracker.RecordOriginalValue("Descripcion_Abreviada", _descripcion_Abreviada);
					_descripcion_Abreviada = value;
					OnPropertyChanged("Descripcion_Abreviada");
				}
			}
		}
		private string _descripcion_Abreviada;
	
		[DataMember]
		public bool TAG_ON
		{
			get
			{
				return _tAG_ON;
			}
			set
			{
				if (_tAG_ON != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'TAG_ON' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tAG_ON = value;
					OnPropertyChanged("TAG_ON");
				}
			}
		}
		private bool _tAG_ON;
	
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
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'Importado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_importado = value;
					OnPropertyChanged("Importado");
				}
			}
		}
		private bool _importado;
	
		/// <summary>
		/// Nullable int compared with lifted !=; replacing null with 0 is a change and records null
		/// as the original.
		/// </summary>
		[DataMember]
		public Nullable<int> TALLE_Orden
		{
			get
			{
				return _tALLE_Orden;
			}
			set
			{
				if (_tALLE_Orden != value)
				{
					ChangeTracker.RecordOriginalValue("TALLE_Orden", _tALLE_Orden);
					_tALLE_Orden = value;
					OnPropertyChanged("TALLE_Orden");
				}
			}
		}
		private Nullable<int> _tALLE_Orden;
	
		/// <summary>
		/// Int key column; the default is 0, so a fresh object assigned 0 raises nothing.
		/// </summary>
		[DataMember]
		public int tTemporalidad
		{
			get
			{
				return _tTemporalidad;
			}
			set
			{
				if (_tTemporalidad != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'tTemporalidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
	
					_tTemporalidad = value;
					OnPropertyChanged("tTemporalidad");
				}
			}
		}
		private int _tTemporalidad;
	
		/// <summary>
		/// Last non-key column; like every nullable column in this class it records its previous
		/// value before changing.
		/// </summary>
		[DataMember]
		public Nullable<long> ID_PROVEEDOR
		{
			get
			{
				return _iD_PROVEEDOR;
			}
			set
			{
				if (_iD_PROVEEDOR != value)
				{
					ChangeTracker.RecordOriginalValue("ID_PROVEEDOR", _iD_PROVEEDOR);
					_iD_PROVEEDOR = value;
					OnPropertyChanged("ID_PROVEEDOR");
				}
			}
		}
		private Nullable<long> _iD_PROVEEDOR;

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Every primitive setter ends here. The tracker state moves to Modified first, then the
		/// event fires, so handlers observe the updated state.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Added and Deleted are kept as they are. A new object edited before saving stays
			// Added, and a deleted one stays Deleted; only Unchanged or Modified become Modified.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			// With no subscribers the delegate is null and the method only updates the state.
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises the same PropertyChanged event but never touches the tracker state, so navigation
		/// changes alone do not mark this object Modified.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
		/// interface; add and remove forward to the private event below.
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
		/// Both OnPropertyChanged and OnNavigationPropertyChanged raise this event, which holds
		/// every subscriber added through the interface.
		/// </summary>
		private event PropertyChangedEventHandler _propertyChanged;

		#endregion

		#region ChangeTracking
	
		#region ObjectChangeTracker
	
		/// <summary>
		/// Serialized with the entity, so its state travels with the row; on deserialization the
		/// serializer assigns it through the setter, which hooks the handler.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Lazily created on first read, so any setter or state check reaches a tracker
				// even if none was assigned or deserialized.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					// Hooking here guarantees that a tracker created by this getter still notifies
					// HandleObjectStateChanging.
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
					
				}
				return _changeTracker;
			}
			set
			{
				// Detaching from the old tracker keeps a replaced tracker from still calling into
				// this object when its state changes.
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
				}
				_changeTracker = value;
				// Assigning null leaves no tracker; the next read of the getter then creates a
				// fresh one, which starts with its own default state.
				if(_changeTracker != null)
				{
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
			}
		}
		/// <summary>
		/// Only the ChangeTracker property writes this field, which keeps the subscription to
		/// HandleObjectStateChanging in step with the tracker it holds.
		/// </summary>
		private ObjectChangeTracker _changeTracker;
	
		#endregion
	
		#region Association Fixup
	
		/// <summary>
		/// Runs when the own tracker reports a state change; moving to Deleted triggers
		/// ClearNavigationProperties, other states do nothing.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
	
		/// <summary>
		/// Has the ObjectStateChanging handler signature but is not hooked in this class; when
		/// attached to another object's tracker and that one moves to Deleted, this row is marked
		/// deleted through MarkAsDeleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted<ALL_SKU_INFO_CON_CATEGORIAS>();
			}
		}
		#endregion		
	
		#endregion

		#region Extension Methods
		
		#region Serialization
		
		/// <summary>
		/// True only between the OnDeserializing and OnDeserialized callbacks; derived code can use
		/// it to tell serializer-driven assignments from ordinary ones.
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		/// <summary>
		/// The serializer calls this before any member is read, so the flag is raised before the
		/// first property setter runs.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		/// <summary>
		/// Called after all members are set; during that load tracking has not yet been enabled
		/// here, so key setters accept the incoming values.
		/// </summary>
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			// From this point key columns are frozen for any non-Added state, so a deserialized
			// Unchanged row throws on any key change.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#endregion

		#endregion

		#region Navigation property clearing

		/// <summary>
		/// Empty here, so the Deleted path in HandleObjectStateChanging does nothing for this type;
		/// derived classes can override it.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
		}

	#endregion
		#region Helper Members
		/// <summary>
		/// Returns object's default hash, which is tied to the instance rather than to the key
		/// columns.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Performs no checks, so calling it never rejects any combination of values.
		/// </summary>
		public void Validate()
		{
		}
		/// <summary>
		/// Shows only ID_SKU, not the full composite key; an ID_SKU of 42 prints as "42".
		/// </summary>
		public override string ToString()
		{
			return ID_SKU.ToString();
		}
		/// <summary>
		/// Returns null rather than an empty list, so callers must test for null before iterating.
		/// </summary>
		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			return null;
		}

		/// <summary>
		/// Comparison is delegated to the IsEntityEqual extension; this class adds no column
		/// comparison of its own.
		/// </summary>
		public override bool Equals(object o)
		{
			return this.IsEntityEqual(o);
		}
		
		/// <summary>
		/// Forwards to ID, so reading the audit ID through the interface throws the same
		/// programming-error exception.
		/// </summary>
		long ISTAuditableEntity.ID { get { return ID; } }
		
		/// <summary>
		/// Always null, so no row version is available from this entity for concurrency checks.
		/// </summary>
		byte[] ISTAuditableEntity.RowVersion { get { return null; } }

		/// <summary>
		/// The audit values are plain auto-properties without DataMember, so they are not
		/// serialized, do not notify and never touch the tracker.
		/// </summary>
		long ISTAuditableEntity.UsrCreacion { get; set; }

		long? ISTAuditableEntity.UsrModificacion { get; set; }
		DateTime ISTAuditableEntity.FechaCreacion { get; set; }

		DateTime? ISTAuditableEntity.FechaModificacion { get; set; }

		/// <summary>
		/// Neither serialized nor tracked: setting Costo raises no PropertyChanged and leaves the
		/// tracker state unchanged, and it is lost in a DataContract round trip.
		/// </summary>
		public decimal Costo { get; set; }


		#endregion

	}
}
