/*
 * Holds one segment of a barcode layout: the item's type, position, digit window (start and
 * length), padding character and padding mode, plus audit and free data fields, linked to its
 * parent ConfiguracionCodBarras and optionally to a CategoriaProducto. Every scalar setter records
 * the old value in ChangeTracker and calls OnPropertyChanged, which marks the object Modified
 * unless it is Added or Deleted. The navigation setters run fixup methods that move this item
 * between the related objects' collections and copy their keys into the foreign-key fields.
 * Validate uses MaxLargo, read from whichever related object matches TipoItemCodigo, to bound the
 * digit window, so that related object must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Properties;

namespace MileLio.Entities
{
	[KnownType(typeof(CategoriaProducto))]
	[KnownType(typeof(ConfiguracionCodBarras))]
	[DataContract(IsReference = true)]
	public class ConfiguracionCodBarrasItem : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
	{
		/// <summary>
		/// Defaults apply only to instances built through this constructor: a single-space padding
		/// character and a digit window that starts at position 1. DataContractSerializer does not
		/// run constructors, so deserialized items take their serialized values.
		/// </summary>
		public ConfiguracionCodBarrasItem()
		{
			CaracterRelleno = " ";
			DigitosDesde = 1;
		}

		#region Primitive Properties

		/// <summary>
		/// Read-only alias of the key; the empty private setter throws away any value given to it,
		/// so ID always mirrors IDConfigCodBarrasItem.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return _iDConfigCodBarrasItem; }
			private set { }
		}

		/// <summary>
		/// The static and instance members here both name IDConfigCodBarrasItem as the single key
		/// property.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName { get { return "IDConfigCodBarrasItem"; } }

		[DataMember]
		public string IDPropertyName { get { return "IDConfigCodBarrasItem"; } private set { } }

		[DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } }

		[DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }
		
		[DataMember]
		public long IDConfigCodBarrasItem
		{
			get { return _iDConfigCodBarrasItem; }
			set
			{
				if (_iDConfigCodBarrasItem != value)
				{
					// Once tracking is on, the key can only change while the object is Added; in
					// any other state the assignment throws before the field is touched.
					if (ChangeTracker.ChangeTrackingEnabled)
						if (ChangeTracker.State != ObjectState.Added)
							throw new InvalidOperationException("The property 'IDConfigCodBarrasItem' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					_iDConfigCodBarrasItem = value;
					OnPropertyChanged("IDConfigCodBarrasItem");
				}
			}
		}
		private long _iDConfigCodBarrasItem;

		[DataMember]
		public long IDConfigCodBarras
		{
			get { return _iDConfigCodBarras; }
			set
			{
				if (_iDConfigCodBarras != value)
				{
					ChangeTracker.RecordOriginalValue("IDConfigCodBarras", _iDConfigCodBarras);

					// During deserialization the reference and the key arrive in either order, so
					// the consistency check is skipped to keep a just-restored
					// ConfiguracionCodBarras.
					if (!IsDeserializing)
					{
						// A loaded parent whose key differs from the new value is dropped; its
						// fixup removes this item from the parent's Items but leaves the key
						// alone, and the new key is stored just below.
						if (ConfiguracionCodBarras != null && ConfiguracionCodBarras.IDConfigCodBarras != value)
						{
							ConfiguracionCodBarras = null;
						}
					}

					_iDConfigCodBarras = value;
					OnPropertyChanged("IDConfigCodBarras");
				}
			}
		}
		private long _iDConfigCodBarras;

		[DataMember]
		public int Posicion
		{
			get { return _posicion; }
			set
			{
				if (_posicion != value)
				{
					ChangeTracker.RecordOriginalValue("Posicion", _posicion);

					_posicion = value;
					OnPropertyChanged("Posicion");
				}
			}
		}
		private int _posicion;

		[DataMember]
		public int Digitos
		{
			get { return _digitos; }
			set
			{
				if (_digitos != value)
				{
					ChangeTracker.RecordOriginalValue("Digitos", _digitos);

					_digitos = value;
					OnPropertyChanged("Digitos");
				}
			}
		}
		private int _digitos;

		[DataMember]
		public int tTipoItemCodigo
		{
			get { return _tTipoItemCodigo; }
			// Internal setter: outside the assembly this value is set through the public
			// TipoItemCodigo enum wrapper.
			internal set
			{
				if (_tTipoItemCodigo != value)
				{
					ChangeTracker.RecordOriginalValue( "tTipoItemCodigo", _tTipoItemCodigo);

					_tTipoItemCodigo = value;
					OnPropertyChanged("tTipoItemCodigo");
				}
			}
		}
		private int _tTipoItemCodigo;

		[DataMember]
		public long? IDCategoriaProducto
		{
			get { return _iDCategoriaProducto; }
			set
			{
				if (_iDCategoriaProducto != value)
				{
					ChangeTracker.RecordOriginalValue("IDCategoriaProducto", _iDCategoriaProducto);

					if (!IsDeserializing)
					{
						// Clearing Categoria re-enters this setter from FixupCategoria with null.
						// Example: Categoria key 5 is loaded and 8 is assigned, so the nested call
						// stores null, and then this outer call stores 8.
						if (Categoria != null && Categoria.IDCategoriaProducto != value)
						{
							Categoria = null;
						}
					}

					_iDCategoriaProducto = value;
					OnPropertyChanged("IDCategoriaProducto");
				}
			}
		}
		private long? _iDCategoriaProducto;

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
		public long? UsrModificacion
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
		private long? _usrModificacion;

		[DataMember]
		public DateTime? FechaModificacion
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
		private DateTime? _fechaModificacion;

		[DataMember]
		public double? Dato1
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
		private double? _dato1;

		[DataMember]
		public double? Dato2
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
		private double? _dato2;

		[DataMember]
		public double? Dato3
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
		private double? _dato3;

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
		public string CaracterRelleno
		{
			get { return _caracterRelleno; }
			set
			{
				if (_caracterRelleno != value)
				{
					ChangeTracker.RecordOriginalValue("CaracterRelleno", _caracterRelleno);

					_caracterRelleno = value;
					OnPropertyChanged("CaracterRelleno");
				}
			}
		}
		private string _caracterRelleno;

		[DataMember]
		public int tTipoRelleno
		{
			get { return _tTipoRelleno; }
			set
			{
				if (_tTipoRelleno != value)
				{
					ChangeTracker.RecordOriginalValue("tTipoRelleno", _tTipoRelleno);

					_tTipoRelleno = value;
					OnPropertyChanged("tTipoRelleno");
				}
			}
		}
		private int _tTipoRelleno;

		[DataMember]
		public int DigitosDesde
		{
			get { return _digitosDesde; }
			set
			{
				if (_digitosDesde != value)
				{
					ChangeTracker.RecordOriginalValue("DigitosDesde", _digitosDesde);

					_digitosDesde = value;
					OnPropertyChanged("DigitosDesde");
				}
			}
		}
		private int _digitosDesde;

		#endregion

		#region Navigation Properties

		[DataMember]
		public CategoriaProducto Categoria
		{
			get { return _categoria; }
			set
			{
				// Reference comparison, so assigning an equal but separate CategoriaProducto still
				// counts as a change and runs fixup.
				if (!ReferenceEquals(_categoria, value))
				{
					CategoriaProducto previousValue = null;
					// With ManualPropertySet on, only the field is stored: no fixup runs, no
					// collections or keys are updated, and no notification is raised.
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _categoria;
					_categoria = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupCategoria(previousValue);
						OnNavigationPropertyChanged("Categoria");
					}
				}
			}
		}
		private CategoriaProducto _categoria;

		[DataMember]
		public ConfiguracionCodBarras ConfiguracionCodBarras
		{
			get { return _configuracionCodBarras; }
			set
			{
				if (!ReferenceEquals(_configuracionCodBarras, value))
				{
					ConfiguracionCodBarras previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _configuracionCodBarras;
					_configuracionCodBarras = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupConfiguracionCodBarras(previousValue);
						OnNavigationPropertyChanged("ConfiguracionCodBarras");
					}
				}
			}
		}
		private ConfiguracionCodBarras _configuracionCodBarras;

		#endregion

		#region ChangeTracking

		/// <summary>
		/// Any state other than Added or Deleted becomes Modified; an Added object stays Added so
		/// it is still inserted, and a Deleted one stays Deleted.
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
		/// Navigation changes only notify listeners and leave ChangeTracker.State unchanged; the
		/// fixup methods record them in OriginalValues instead.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
		/// reference.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}
		private event PropertyChangedEventHandler _propertyChanged;

		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			// Created on first access, so callers never see null from the getter; the handler is
			// attached at that moment.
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
				// The handler is moved from the old tracker to the new one, so only the current
				// tracker's state changes reach HandleObjectStateChanging. This also covers the
				// tracker assigned during deserialization.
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
		private ObjectChangeTracker _changeTracker;

		/// <summary>
		/// When this object is being deleted, both references are cleared, and their fixups take
		/// the item out of the category's and the parent's collections.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		#pragma warning disable 1591
	
		/// <summary>
		/// When attached to another object's ObjectStateChanging, that object moving to Deleted
		/// marks this item deleted as well.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
	
		#pragma warning restore 1591

		#endregion
	
		#region Association Fixup
	
		private void FixupCategoria(CategoriaProducto previousValue, bool skipKeys = false)
		{
			// Serialized collections and keys are already consistent, so relinking during
			// deserialization is skipped.
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.ConfiguracionesCodBarrasItems.Contains(this))
			{
				previousValue.ConfiguracionesCodBarrasItems.Remove(this);
			}
	
			// The new category gains this item at most once, and its key is copied into
			// IDCategoriaProducto; with no category the key is nulled unless skipKeys is true.
			if (Categoria != null)
			{
				if (!Categoria.ConfiguracionesCodBarrasItems.Contains(this))
				{
					Categoria.ConfiguracionesCodBarrasItems.Add(this);
				}
				IDCategoriaProducto = Categoria.IDCategoriaProducto;
			}
			else if (!skipKeys)
			{
				IDCategoriaProducto = null;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the reference returns to the value recorded as original, the change is undone
				// and the entry is removed; otherwise the previous reference is recorded.
				if (ChangeTracker.OriginalValues.ContainsKey("Categoria")
					&& ChangeTracker.OriginalValues["Categoria"] == Categoria)
				{
					ChangeTracker.OriginalValues.Remove("Categoria");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Categoria", previousValue);
				}
				// A category linked to a tracked item is switched to tracking too, so its later
				// edits are recorded.
				if (Categoria != null && !Categoria.ChangeTracker.ChangeTrackingEnabled)
				{
					Categoria.StartTracking();
				}
			}
		}
	
		private void FixupConfiguracionCodBarras(ConfiguracionCodBarras previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.Items.Contains(this))
			{
				previousValue.Items.Remove(this);
			}
	
			// Unlike FixupCategoria, a null parent leaves IDConfigCodBarras as it is, because the
			// key cannot be null.
			if (ConfiguracionCodBarras != null)
			{
				if (!ConfiguracionCodBarras.Items.Contains(this))
				{
					ConfiguracionCodBarras.Items.Add(this);
				}
				IDConfigCodBarras = ConfiguracionCodBarras.IDConfigCodBarras;
			}
	
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("ConfiguracionCodBarras")
					&& ChangeTracker.OriginalValues["ConfiguracionCodBarras"] == ConfiguracionCodBarras)
				{
					ChangeTracker.OriginalValues.Remove("ConfiguracionCodBarras");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("ConfiguracionCodBarras", previousValue);
				}
				if (ConfiguracionCodBarras != null && !ConfiguracionCodBarras.ChangeTracker.ChangeTrackingEnabled)
				{
					ConfiguracionCodBarras.StartTracking();
				}
			}
		}
	
		#endregion
	
		#region Serialization & Deserialization
	
		protected bool IsDeserializing { get; private set; }
	
		/// <summary>
		/// The flag stays true from the start of deserialization until OnDeserializedMethod, and it
		/// suppresses the key checks and fixups above.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}
	
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			// Every deserialized item comes back with tracking enabled, whatever its state was
			// when it was sent.
			ChangeTracker.ChangeTrackingEnabled = true;
		}
	
		protected virtual void ClearNavigationProperties()
		{
			Categoria = null;
			ConfiguracionCodBarras = null;
		}
	
		#endregion

        public override int GetHashCode()
        {
            // Saved items hash by their key truncated to int; items with ID 0 or below use the
            // default object hash.
            return (this.ID > 0) ? (int)this.ID : base.GetHashCode();
        }



		/// <summary> Convierte Propiedad TipoRelleno int a Enumerador</summary> 
		public ConfigCodBarraTipoRelleno TipoRelleno
		{
			get
			{
				// A plain cast with no range check: any stored int converts, including values the
				// enum does not name.
				return (ConfigCodBarraTipoRelleno)tTipoRelleno;
			}
			set
			{
				tTipoRelleno = (int)value;
			}
		}


		/// <summary> Convierte Propiedad TipoItemCodigo int a Enumerador</summary> 
		public TipoItemCodigo TipoItemCodigo
		{
			get
			{
				return (TipoItemCodigo)tTipoItemCodigo;
			}
			set
			{
				tTipoItemCodigo = (int)value;
			}
		}

		#region ISTEntity Members

		public void Validate()
		{
			// A Categoria item needs either a nonzero IDCategoriaProducto or a loaded Categoria; a
			// null key counts as 0.
			if (TipoItemCodigo == TipoItemCodigo.Categoria && (IDCategoriaProducto ?? 0) == 0 && Categoria == null)
				throw new InvalidPropertyValueException(this, "Categoria");
			if (!(Posicion > 0))
				throw new InvalidPropertyValueException(this, "Posicion", Posicion, "[1..n]");
			if (DigitosDesde < 1)
				throw new InvalidPropertyValueException(this, "DigitosDesde", DigitosDesde, "[1.." + this.MaxLargo + "]");
			// The window DigitosDesde..DigitosDesde+Digitos-1 must fit inside 1..MaxLargo.
			// Example: MaxLargo 6 and DigitosDesde 3 allow Digitos 1 to 4 (3+4 = 7 = 6+1), and the
			// message reports [1..4]. An unknown type gives MaxLargo 0, so every Digitos value
			// fails.
			if (Digitos < 1 || DigitosDesde + Digitos > MaxLargo + 1)
				throw new InvalidPropertyValueException(this, "Digitos", Digitos, "[1.." + (1 + MaxLargo - DigitosDesde)  + "]");
			// CaracterRelleno must not be null here; the constructor default " " passes, and an
			// empty string passes too.
			if (CaracterRelleno.Length > 1)
				throw new InvalidPropertyValueException(this, "CaracterRelleno", CaracterRelleno.Length, 1);
		}

		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			// Returns null rather than an empty list, so callers must check for null.
			return null;
		}

		public override string  ToString()
		{
			// Example: a Categoria item with no Categoria loaded, Posicion 2, DigitosDesde 1 and
			// Digitos 3 gives "-CATEGORIA- [2] (1,3)".
			return StringValue + " [" + this.Posicion + "] (" + this.DigitosDesde + "," + this.Digitos + ")";
		}
		#endregion

		#region EntityChecker
		public override bool Equals(object obj)
		{
			// Equality is delegated to IsEntityEqual, while GetHashCode above is keyed on ID.
			return this.IsEntityEqual(obj);
		}
		#endregion

		public int MaxLargo
		{
			get
			{
				// Reads the navigation property directly: Categoria for the category type, and
				// ConfiguracionCodBarras.UnidadGestion for the other four types. Any other type
				// value falls through to 0.
				switch (TipoItemCodigo)
				{
					case TipoItemCodigo.Categoria: return (Categoria.CantidadDigitos);
					case TipoItemCodigo.CodigoTalle: return (ConfiguracionCodBarras.UnidadGestion.LargoMaxTalle);
					case TipoItemCodigo.CodigoCalidad: return (ConfiguracionCodBarras.UnidadGestion.LargoMaxCalidad);
					case TipoItemCodigo.CodigoArticulo: return (ConfiguracionCodBarras.UnidadGestion.LargoMaxCodProd);
					case TipoItemCodigo.CodigoTemporada: return (ConfiguracionCodBarras.UnidadGestion.LargoMaxCodTemporada);
				}
				return 0;
			}
			
		}

		public string StringValue
		{
			get
			{
				// Category items show the category name, or "-CATEGORIA-" while it is not loaded;
				// the other types use resource labels, and unknown types give an empty string.
				switch (TipoItemCodigo)
				{
					case TipoItemCodigo.Categoria:
						return Categoria != null ? Categoria.Nombre : "-CATEGORIA-";
					case TipoItemCodigo.CodigoTalle: return EntitiesFields.Property_Talle;
					case TipoItemCodigo.CodigoCalidad: return EntitiesFields.Property_Calidad ;
					case TipoItemCodigo.CodigoArticulo: return EntitiesFields.Property_CodigoProducto ;
					case TipoItemCodigo.CodigoTemporada: return EntitiesFields.Entity_Temporada;
				}
				return  "";
			}
		}
	}
}
