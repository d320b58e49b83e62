/*
 * Holds one promotional coupon record as a self-tracking entity. Each scalar setter skips
 * unchanged values, passes the old value to ChangeTracker.RecordOriginalValue and calls
 * OnPropertyChanged, which moves the state to Modified unless the object is Added or Deleted. Four
 * navigation properties (Cliente, Moneda, Sucursal, Usuario) are kept in step with their key
 * fields in both directions: setting a key drops a mismatched navigation, and setting a navigation
 * runs a Fixup method that copies its key back and records the original reference. While
 * deserializing, IsDeserializing switches these cross-updates off until the object is complete,
 * and tracking is then turned on.
 */
using System;
using System.ComponentModel;

namespace MileLio.Entities
{	
	[System.Runtime.Serialization.DataContract(IsReference = true)]
	[System.Runtime.Serialization.KnownType(typeof(Sucursal))]
	[System.Runtime.Serialization.KnownType(typeof(Cliente))]
	[System.Runtime.Serialization.KnownType(typeof(Moneda))]
	[System.Runtime.Serialization.KnownType(typeof(Usuario))]
	public partial class CuponPromo : IObjectWithChangeTracker, INotifyPropertyChanged, Commons.Interfaces.ISTAuditableEntity, Commons.Interfaces.ISTEntity
	{
		#region Primitive Properties
		
		/// <summary>
		/// Read-only view of the key. The empty private setter lets the serializer assign ID
		/// without any effect, so the key itself travels through IDCuponPromo.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
	 	public long ID
		{
			get { return _iDCuponPromo; }
			private set { }
		}
		
		
		/// <summary>
		/// Static and instance forms give callers the key's property name with or without an
		/// instance, and both return the same name.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
		public static string StaticIDPropertyName { get { return "IDCuponPromo"; } }
		
		[System.Runtime.Serialization.DataMember()]
		public string IDPropertyName { get { return "IDCuponPromo"; } private set { } }
				
		/// <summary>
		/// True in both forms: the key is the single property IDCuponPromo, not a composite.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
		public static bool StaticHasOnePropertyID { get {return true ; } }
		
		[System.Runtime.Serialization.DataMember()]
		public bool HasOnePropertyID { get {return true ; } private set { } }
		

		[System.Runtime.Serialization.DataMember()]
		public long IDCuponPromo
		{
			get
			{
				return _iDCuponPromo;
			}
			set
			{
                 // Key changes are allowed only while tracking is off or the entity is still
                 // Added. For a tracked Unchanged or Modified entity, assigning a different key
                 // throws instead of re-keying it.
                 if(this._iDCuponPromo != value) 
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDCuponPromo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
					}
					
					this._iDCuponPromo = value;
					// Unlike the other scalar setters, no original value is recorded for the key.
					OnPropertyChanged("IDCuponPromo");
				}
				
			}
		}
		private long _iDCuponPromo;
		
		[System.Runtime.Serialization.DataMember()]
		public string MailEnviado
		{
			get
			{
				return _mailEnviado;
			}
			set
			{
				// Same pattern as every scalar below: an equal value returns with no side effects,
				// so reassigning the current value leaves the state unchanged. The old value is
				// recorded before the field is overwritten.
				if (this._mailEnviado != value)
				{
					ChangeTracker.RecordOriginalValue("MailEnviado", this._mailEnviado);
					
					this._mailEnviado = value;
					OnPropertyChanged("MailEnviado");
				}
			}
		}
		private string _mailEnviado;
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDCliente
		{
			get
			{
				return _iDCliente;
			}
			set
			{
				if (this._iDCliente != value)
				{
					ChangeTracker.RecordOriginalValue("IDCliente", this._iDCliente);
					// While deserializing, the Cliente reference and this key may be filled in
					// either order, so the mismatch check is skipped.
					if (!IsDeserializing)
					{
						// A loaded Cliente whose key differs is dropped. Setting Cliente to null
						// runs FixupCliente, which nulls this key through a re-entrant call; the
						// assignment that follows overwrites that null. Example: with
						// Cliente.IDCliente = 5, setting IDCliente = 7 makes Cliente null, the key
						// briefly null, then 7.
						if (this.Cliente != null && this.Cliente.IDCliente != value)
						{
							this.Cliente = null;
						}
					}
					this._iDCliente = value;
					OnPropertyChanged("IDCliente");
				}
			}
		}
		private long? _iDCliente;
		
		[System.Runtime.Serialization.DataMember()]
		public DateTime? Vencimiento
		{
			get
			{
				return _vencimiento;
			}
			set
			{
				if (this._vencimiento != value)
				{
					ChangeTracker.RecordOriginalValue("Vencimiento", this._vencimiento);
					
					this._vencimiento = value;
					OnPropertyChanged("Vencimiento");
				}
			}
		}
		private DateTime? _vencimiento;
		
		[System.Runtime.Serialization.DataMember()]
		public DateTime? FechaUso
		{
			get
			{
				return _fechaUso;
			}
			set
			{
				if (this._fechaUso != value)
				{
					ChangeTracker.RecordOriginalValue("FechaUso", this._fechaUso);
					
					this._fechaUso = value;
					OnPropertyChanged("FechaUso");
				}
			}
		}
		private DateTime? _fechaUso;
		
		[System.Runtime.Serialization.DataMember()]
		public decimal? ValorImporte
		{
			get
			{
				return _valorImporte;
			}
			set
			{
				if (this._valorImporte != value)
				{
					ChangeTracker.RecordOriginalValue("ValorImporte", this._valorImporte);
					
					this._valorImporte = value;
					OnPropertyChanged("ValorImporte");
				}
			}
		}
		private decimal? _valorImporte;
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDMonedaImporte
		{
			get
			{
				return _iDMonedaImporte;
			}
			set
			{
				if (this._iDMonedaImporte != value)
				{
					ChangeTracker.RecordOriginalValue("IDMonedaImporte", this._iDMonedaImporte);
					if (!IsDeserializing)
					{
						// Same rule as IDCliente: a Moneda whose IDMoneda differs from the new
						// value is detached. The assignment below then replaces the null that
						// FixupMoneda wrote.
						if (this.Moneda != null && this.Moneda.IDMoneda != value)
						{
							this.Moneda = null;
						}
					}
					this._iDMonedaImporte = value;
					OnPropertyChanged("IDMonedaImporte");
				}
			}
		}
		private long? _iDMonedaImporte;
		
		[System.Runtime.Serialization.DataMember()]
		public double? ValorDto
		{
			get
			{
				return _valorDto;
			}
			set
			{
				if (this._valorDto != value)
				{
					ChangeTracker.RecordOriginalValue("ValorDto", this._valorDto);
					
					this._valorDto = value;
					OnPropertyChanged("ValorDto");
				}
			}
		}
		private double? _valorDto;
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDSucursalEmision
		{
			get
			{
				return _iDSucursalEmision;
			}
			set
			{
				if (this._iDSucursalEmision != value)
				{
					ChangeTracker.RecordOriginalValue("IDSucursalEmision", this._iDSucursalEmision);
					if (!IsDeserializing)
					{
						// Same rule for the branch: a Sucursal with a different IDSucursal is
						// detached before the new key is stored.
						if (this.Sucursal != null && this.Sucursal.IDSucursal != value)
						{
							this.Sucursal = null;
						}
					}
					this._iDSucursalEmision = value;
					OnPropertyChanged("IDSucursalEmision");
				}
			}
		}
		private long? _iDSucursalEmision;
		
		[System.Runtime.Serialization.DataMember()]
		public bool ActiveForReplication		    	
		{		        	
			// The backing field _activeForReplication is declared in the other part of the class
			// with an initial value of true.
			get { return _activeForReplication; }
		    set				
			{
				if (this._activeForReplication != value)
		        { 
		        	ChangeTracker.RecordOriginalValue("ActiveForReplication", this._activeForReplication);			
		            this._activeForReplication = value;				
					OnPropertyChanged("ActiveForReplication");
				} 
			}
		}
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDReporteLayout
		{
			get
			{
				return _iDReporteLayout;
			}
			set
			{
				if (this._iDReporteLayout != value)
				{
					ChangeTracker.RecordOriginalValue("IDReporteLayout", this._iDReporteLayout);
					
					this._iDReporteLayout = value;
					OnPropertyChanged("IDReporteLayout");
				}
			}
		}
		private long? _iDReporteLayout;
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDDocumentoUso
		{
			get
			{
				return _iDDocumentoUso;
			}
			set
			{
				if (this._iDDocumentoUso != value)
				{
					ChangeTracker.RecordOriginalValue("IDDocumentoUso", this._iDDocumentoUso);
					
					this._iDDocumentoUso = value;
					OnPropertyChanged("IDDocumentoUso");
				}
			}
		}
		private long? _iDDocumentoUso;
		
		[System.Runtime.Serialization.DataMember()]
		public long? IDUsuarioGeneracion
		{
			get
			{
				return _iDUsuarioGeneracion;
			}
			set
			{
				if (this._iDUsuarioGeneracion != value)
				{
					ChangeTracker.RecordOriginalValue("IDUsuarioGeneracion", this._iDUsuarioGeneracion);
					if (!IsDeserializing)
					{
						// Same rule for the generating user: a Usuario with a different IDUsuario
						// is detached before the new key is stored.
						if (this.Usuario != null && this.Usuario.IDUsuario != value)
						{
							this.Usuario = null;
						}
					}
					this._iDUsuarioGeneracion = value;
					OnPropertyChanged("IDUsuarioGeneracion");
				}
			}
		}
		private long? _iDUsuarioGeneracion;
		
		[System.Runtime.Serialization.DataMember()]
		public string TextoCupon
		{
			get
			{
				return _textoCupon;
			}
			set
			{
				if (this._textoCupon != value)
				{
					ChangeTracker.RecordOriginalValue("TextoCupon", this._textoCupon);
					
					this._textoCupon = value;
					OnPropertyChanged("TextoCupon");
				}
			}
		}
		private string _textoCupon;
		
		[System.Runtime.Serialization.DataMember()]
		public long UsrCreacion
		{
			get
			{
				return _usrCreacion;
			}
			set
			{
				if (this._usrCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);
					
					this._usrCreacion = value;
					OnPropertyChanged("UsrCreacion");
				}
			}
		}
		private long _usrCreacion;
		
		[System.Runtime.Serialization.DataMember()]
		public DateTime FechaCreacion
		{
			get
			{
				return _fechaCreacion;
			}
			set
			{
				if (this._fechaCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaCreacion", this._fechaCreacion);
					
					this._fechaCreacion = value;
					OnPropertyChanged("FechaCreacion");
				}
			}
		}
		private DateTime _fechaCreacion;
		
		[System.Runtime.Serialization.DataMember()]
		public long? UsrModificacion
		{
			get
			{
				return _usrModificacion;
			}
			set
			{
				if (this._usrModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
					
					this._usrModificacion = value;
					OnPropertyChanged("UsrModificacion");
				}
			}
		}
		private long? _usrModificacion;
		
		[System.Runtime.Serialization.DataMember()]
		public DateTime? FechaModificacion
		{
			get
			{
				return _fechaModificacion;
			}
			set
			{
				if (this._fechaModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);
					
					this._fechaModificacion = value;
					OnPropertyChanged("FechaModificacion");
				}
			}
		}
		private DateTime? _fechaModificacion;
		
		[System.Runtime.Serialization.DataMember()]
		public byte[] RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				// Arrays compare by reference, so assigning a new array with identical bytes still
				// counts as a change and marks the entity Modified.
				if (this._rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
					
					this._rowVersion = value;
					OnPropertyChanged("RowVersion");
				}
			}
		}
		private byte[] _rowVersion;
		
		[System.Runtime.Serialization.DataMember()]
		public double? Dato1
		{
			get
			{
				return _dato1;
			}
			set
			{
				if (this._dato1 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato1", this._dato1);
					
					this._dato1 = value;
					OnPropertyChanged("Dato1");
				}
			}
		}
		private double? _dato1;
		
		[System.Runtime.Serialization.DataMember()]
		public double? Dato2
		{
			get
			{
				return _dato2;
			}
			set
			{
				if (this._dato2 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato2", this._dato2);
					
					this._dato2 = value;
					OnPropertyChanged("Dato2");
				}
			}
		}
		private double? _dato2;
		
		[System.Runtime.Serialization.DataMember()]
		public double? Dato3
		{
			get
			{
				return _dato3;
			}
			set
			{
				if (this._dato3 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato3", this._dato3);
					
					this._dato3 = value;
					OnPropertyChanged("Dato3");
				}
			}
		}
		private double? _dato3;
		
		[System.Runtime.Serialization.DataMember()]
		public string Dato4
		{
			get
			{
				return _dato4;
			}
			set
			{
				if (this._dato4 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato4", this._dato4);
					
					this._dato4 = value;
					OnPropertyChanged("Dato4");
				}
			}
		}
		private string _dato4;
		
		[System.Runtime.Serialization.DataMember()]
		public string Dato5
		{
			get
			{
				return _dato5;
			}
			set
			{
				if (this._dato5 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato5", this._dato5);
					
					this._dato5 = value;
					OnPropertyChanged("Dato5");
				}
			}
		}
		private string _dato5;
		
		[System.Runtime.Serialization.DataMember()]
		public string Dato6
		{
			get
			{
				return _dato6;
			}
			set
			{
				if (this._dato6 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato6", this._dato6);
					
					this._dato6 = value;
					OnPropertyChanged("Dato6");
				}
			}
		}
		private string _dato6;
		
		[System.Runtime.Serialization.DataMember()]
		public DateTime? FechaEnviado
		{
			get
			{
				return _fechaEnviado;
			}
			set
			{
				if (this._fechaEnviado != value)
				{
					ChangeTracker.RecordOriginalValue("FechaEnviado", this._fechaEnviado);
					
					this._fechaEnviado = value;
					OnPropertyChanged("FechaEnviado");
				}
			}
		}
		private DateTime? _fechaEnviado;
		
		[System.Runtime.Serialization.DataMember()]
		public string PropiedadPromo
		{
			get
			{
				return _propiedadPromo;
			}
			set
			{
				if (this._propiedadPromo != value)
				{
					ChangeTracker.RecordOriginalValue("PropiedadPromo", this._propiedadPromo);
					
					this._propiedadPromo = value;
					OnPropertyChanged("PropiedadPromo");
				}
			}
		}
		private string _propiedadPromo;
		
		#endregion 
		
		
		#region Navigation Properties
		
		[System.Runtime.Serialization.DataMember()]
		public Cliente Cliente
		{
			get
			{
				return _cliente;
			}
			set
			{
				// Reference comparison, not the overridden Equals, decides whether anything
				// changed.
				if (!ReferenceEquals(_cliente, value))
				{
					// When ManualPropertySet is on, only the field is assigned. No fixup,
					// collection update, key copy or notification follows.
					var previousValue = ChangeTracker.ManualPropertySet ? null : this._cliente;
					this._cliente = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						// FixupCliente needs the previous reference to take this coupon out of the
						// old client's CUPON_PROMO collection.
						FixupCliente(previousValue);
						OnNavigationPropertyChanged("Cliente");
					}
				}
			}
		}
		private Cliente _cliente;
		
		[System.Runtime.Serialization.DataMember()]
		public Moneda Moneda
		{
			get
			{
				return _moneda;
			}
			set
			{
				if (!ReferenceEquals(_moneda, value))
				{
					// Moneda, Sucursal and Usuario follow the same pattern. Their fixups only sync
					// the key and the original values, with no back-collection to maintain.
					var previousValue = ChangeTracker.ManualPropertySet ? null : this._moneda;
					this._moneda = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupMoneda(previousValue);
						OnNavigationPropertyChanged("Moneda");
					}
				}
			}
		}
		private Moneda _moneda;
		
		[System.Runtime.Serialization.DataMember()]
		public Sucursal Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				if (!ReferenceEquals(_sucursal, value))
				{
					var previousValue = ChangeTracker.ManualPropertySet ? null : this._sucursal;
					this._sucursal = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupSucursal(previousValue);
						OnNavigationPropertyChanged("Sucursal");
					}
				}
			}
		}
		private Sucursal _sucursal;
		
		[System.Runtime.Serialization.DataMember()]
		public Usuario Usuario
		{
			get
			{
				return _usuario;
			}
			set
			{
				if (!ReferenceEquals(_usuario, value))
				{
					var previousValue = ChangeTracker.ManualPropertySet ? null : this._usuario;
					this._usuario = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUsuario(previousValue);
						OnNavigationPropertyChanged("Usuario");
					}
				}
			}
		}
		private Usuario _usuario;
		#endregion
	
		#region ChangeTracking
		
		#region ObjectState
		
		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted are kept. A new entity edited before saving stays Added, and a
			// deleted one stays Deleted.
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
		/// Navigation changes notify listeners but leave the object state alone. Any resulting key
		/// change goes through OnPropertyChanged from the key setter.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Explicit interface implementation: subscribers must go through INotifyPropertyChanged to
		/// attach.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
		private event PropertyChangedEventHandler _propertyChanged;
		
		#endregion
		
		#region ChangeTracking Methods
				
		/// <summary>
		/// Property where all information about state and original values is maintained
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Created lazily on first access, so every setter can rely on a non-null tracker.
				// The state-changing handler is attached here exactly once.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Detaching from the old tracker first keeps it from still clearing this object's
				// navigations when it later moves to Deleted.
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
		/// Clears the navigation properties when the object is marked as deleted
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Reacts to an entry into Deleted. ClearNavigationProperties nulls each reference, and
			// each fixup then nulls the matching key; for Cliente it also removes this coupon from
			// the client's collection.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// Deletes the current object
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			// Attached as a handler to another object's ObjectStateChanging. When that object
			// enters Deleted, this coupon is marked deleted too.
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		#endregion

		#region Serialization
		
		/// <summary>
		/// A reference to whether this object is being deserialized
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		/// <summary>
		/// Method is called before an object is deserialized
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing()]
		public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
		{
			// While this is true, key setters keep their navigations and every Fixup method
			// returns at once, so members can be filled in any order.
			IsDeserializing = true;
		}

		/// <summary>
		/// Method is called after an object is deserialized
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized()]
		public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
		{
			IsDeserializing = false;
			// Tracking starts only after the whole object has been read, so values assigned during
			// deserialization are not recorded as changes.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		#endregion
		
		protected virtual void ClearNavigationProperties()
		{
			// Each assignment goes through the property setter, so the fixups and key nulling run
			// unless ManualPropertySet is on.
			this.Cliente = null;
			this.Moneda = null;
			this.Sucursal = null;
			this.Usuario = null;
		}
		#endregion
		
		#region Association Fixup
		
		private void FixupCliente(Cliente previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
			
			// Detach from the old client first, so the coupon stays in at most one client's
			// CUPON_PROMO collection.
			if (previousValue != null && previousValue.CUPON_PROMO.Contains(this))
			{
				previousValue.CUPON_PROMO.Remove(this);
			}
							
			if (Cliente != null)
			{
				// The Contains check avoids a duplicate entry if the coupon is already listed.
				if (!Cliente.CUPON_PROMO.Contains(this))
				{
					Cliente.CUPON_PROMO.Add(this);
				}
				// The key is copied from the navigation only when it differs, so no needless
				// change is recorded.
				if (IDCliente != Cliente.IDCliente)
				{
					IDCliente = Cliente.IDCliente;
				}
			}
			else if (!skipKeys)
			{
				// Clearing the reference also clears the key unless skipKeys is set; every call in
				// this class uses the default false.
				IDCliente = null;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the recorded original equals the new reference, the change has been undone (A
				// to B back to A), so the entry is dropped; otherwise the previous reference is
				// recorded.
				if (ChangeTracker.OriginalValues.ContainsKey("Cliente") 
						&& (ChangeTracker.OriginalValues["Cliente"] == Cliente))
				{
					ChangeTracker.OriginalValues.Remove("Cliente");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Cliente", previousValue);
				}
				// A newly attached related entity that is not yet tracked is started, so its later
				// changes are recorded too.
				if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
				{
					((IObjectWithChangeTracker)Cliente).StartTracking();
				}
			}
		}
		
		private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
							
			// There is no collection on Moneda to maintain; only IDMonedaImporte and the original
			// values are synced.
			if (Moneda != null)
			{
				if (IDMonedaImporte != Moneda.IDMoneda)
				{
					IDMonedaImporte = Moneda.IDMoneda;
				}
			}
			else if (!skipKeys)
			{
				IDMonedaImporte = null;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Moneda") 
						&& (ChangeTracker.OriginalValues["Moneda"] == Moneda))
				{
					ChangeTracker.OriginalValues.Remove("Moneda");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Moneda", previousValue);
				}
				if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
				{
					((IObjectWithChangeTracker)Moneda).StartTracking();
				}
			}
		}
		
		private void FixupSucursal(Sucursal previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
							
			// Only IDSucursalEmision and the original values are synced; Sucursal keeps no list of
			// coupons here.
			if (Sucursal != null)
			{
				if (IDSucursalEmision != Sucursal.IDSucursal)
				{
					IDSucursalEmision = Sucursal.IDSucursal;
				}
			}
			else if (!skipKeys)
			{
				IDSucursalEmision = null;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") 
						&& (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
				{
					ChangeTracker.OriginalValues.Remove("Sucursal");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
				}
				if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
				{
					((IObjectWithChangeTracker)Sucursal).StartTracking();
				}
			}
		}
		
		private void FixupUsuario(Usuario previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
							
			// Only IDUsuarioGeneracion and the original values are synced.
			if (Usuario != null)
			{
				if (IDUsuarioGeneracion != Usuario.IDUsuario)
				{
					IDUsuarioGeneracion = Usuario.IDUsuario;
				}
			}
			else if (!skipKeys)
			{
				IDUsuarioGeneracion = null;
			}
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Usuario") 
						&& (ChangeTracker.OriginalValues["Usuario"] == Usuario))
				{
					ChangeTracker.OriginalValues.Remove("Usuario");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Usuario", previousValue);
				}
				if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
				{
					((IObjectWithChangeTracker)Usuario).StartTracking();
				}
			}
		}
		#endregion

		public override int GetHashCode()
		{
			// Positive keys hash to the key cast to int, so saved entities hash by key. Unsaved
			// ones with ID 0 fall back to reference hashing. The unchecked cast keeps only the low
			// 32 bits.
			if (this.ID>0)
				return (int)this.ID;
			return base.GetHashCode();
		}
    }
}
