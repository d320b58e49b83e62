/*
 * Holds one reconciliation coupon row, with scalar fields, audit fields and references to a card,
 * a currency, an invoice payment entry and a user, and tracks its own changes. Scalar setters
 * record the old value in ChangeTracker and then call OnPropertyChanged, which moves the object to
 * Modified unless it is Added or Deleted. Foreign-key setters drop a loaded reference whose key no
 * longer matches. Reference setters run the Fixup methods, which keep the other side's
 * CuponesConciliacion collection and the key in step. Deserialization callbacks pause fixup and
 * then turn tracking on, and a move to Deleted clears all references.
 */
namespace MileLio.Entities
{
	#region Custom Using Statements
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Security.Principal;

	using MileLio.Commons.Utils;
	using MileLio.Commons.Interfaces;
	#endregion

	[Serializable]
	[DataContractAttribute(IsReference = true)]
	[KnownType(typeof(Moneda))]
	[KnownType(typeof(Usuario))]
	[KnownType(typeof(TarjetaCredito))]
	[KnownType(typeof(FacturaMedioPago))]
	public class CuponesConciliacion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, ICuponConciliacion
	{
		#region Primitive Properties
	
		/// <summary>
		/// Read-only view of the key: the private setter is empty, so anything written to ID is
		/// discarded and the value always comes from IDCuponesConciliacion.
		/// </summary>
		[DataMemberAttribute()]
		public long ID
		{
			get
			{
				return _iDCuponesConciliacion;
			}
			private set { }
		}
	
		/// <summary>
		/// Expose the key column name and report that the key is a single property; the empty
		/// private setters discard incoming values.
		/// </summary>
		[DataMemberAttribute()]
		public static string StaticIDPropertyName { get { return "IDCuponesConciliacion"; } }	
		[DataMemberAttribute()]
		public string IDPropertyName { get { return "IDCuponesConciliacion"; } private set { } }	
		[DataMemberAttribute()]
		public static bool StaticHasOnePropertyID { get { return true; } }
		[DataMemberAttribute()]
		public bool HasOnePropertyID { get { return true; } private set { } }

		/// <summary>
		/// Key property: once tracking is on, it can change only while the state is Added. For
		/// example, a tracked Unchanged row with key 5 set to 6 throws, while a new Added row can
		/// receive its generated key. Unlike the other setters, it records no original value.
		/// </summary>
		[DataMemberAttribute()]
		public long IDCuponesConciliacion
		{
			get
			{
				return _iDCuponesConciliacion;
			}
			set
			{
				// Assigning the current value does nothing: no original value is recorded, no
				// event is raised and the state is left alone.
				if (_iDCuponesConciliacion != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (ChangeTracker.State != ObjectState.Added)
						{
							throw new InvalidOperationException("The property 'IDCuponesConciliacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
						}
					}
					_iDCuponesConciliacion = value;
					OnPropertyChanged("IDCuponesConciliacion");
				}
			}
		}
		private long _iDCuponesConciliacion;
	
		[DataMemberAttribute()]
		public DateTime? Fecha
		{
			get
			{
				return _fecha;
			}
			set
			{
				if (_fecha != value)
				{
					// The old value is handed to the tracker before the field is overwritten, so
					// the tracker sees the value as it was before this change.
					ChangeTracker.RecordOriginalValue("Fecha", _fecha);
					_fecha = value;
					OnPropertyChanged("Fecha");
				}
			}
		}
		private DateTime? _fecha;
	
		[DataMemberAttribute()]
		public long? IDTarjetaCredito
		{
			get
			{
				return _iDTarjetaCredito;
			}
			set
			{
				if (_iDTarjetaCredito != value)
				{
					ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
					// While deserializing, the check is skipped so that restoring the key does not
					// clear a reference restored alongside it.
					if (!IsDeserializing)
					{
						// Trace: card 7 loaded and key set to 9. The reference is cleared, its
						// fixup briefly sets the key to null through this same setter, and then
						// the assignment below writes 9, so the final key is 9 with no loaded
						// card.
						if (this.TarjetaCredito != null && this.TarjetaCredito.IDTarjetaCredito != value)
						{
							this.TarjetaCredito = null;
						}
					}
					_iDTarjetaCredito = value;
					OnPropertyChanged("IDTarjetaCredito");
				}
			}
		}
		private long? _iDTarjetaCredito;
	
		[DataMemberAttribute()]
		public int? Cuotas
		{
			get
			{
				return _cuotas;
			}
			set
			{
				if (_cuotas != value)
				{
					ChangeTracker.RecordOriginalValue("Cuotas", _cuotas);
					_cuotas = value;
					OnPropertyChanged("Cuotas");
				}
			}
		}
		private int? _cuotas;
	
		[DataMemberAttribute()]
		public string NroCupon
		{
			get
			{
				return _nroCupon;
			}
			set
			{
				if (_nroCupon != value)
				{
					ChangeTracker.RecordOriginalValue("NroCupon", _nroCupon);
					_nroCupon = value;
					OnPropertyChanged("NroCupon");
				}
			}
		}
		private string _nroCupon;
	
		[DataMemberAttribute()]
		public string Autorizacion
		{
			get
			{
				return _autorizacion;
			}
			set
			{
				if (_autorizacion != value)
				{
					ChangeTracker.RecordOriginalValue("Autorizacion", _autorizacion);
					_autorizacion = value;
					OnPropertyChanged("Autorizacion");
				}
			}
		}
		private string _autorizacion;
	
		[DataMemberAttribute()]
		public string NroTarjeta
		{
			get
			{
				return _nroTarjeta;
			}
			set
			{
				if (_nroTarjeta != value)
				{
					ChangeTracker.RecordOriginalValue("NroTarjeta", _nroTarjeta);
					_nroTarjeta = value;
					OnPropertyChanged("NroTarjeta");
				}
			}
		}
		private string _nroTarjeta;
	
		[DataMemberAttribute()]
		public decimal? Monto
		{
			get
			{
				return _monto;
			}
			set
			{
				if (_monto != value)
				{
					ChangeTracker.RecordOriginalValue("Monto", _monto);
					_monto = value;
					OnPropertyChanged("Monto");
				}
			}
		}
		private decimal? _monto;
	
		[DataMemberAttribute()]
		public long? IDMoneda
		{
			get
			{
				return _iDMoneda;
			}
			set
			{
				if (_iDMoneda != value)
				{
					ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
					// Same rule as IDTarjetaCredito: a loaded Moneda with another key is dropped
					// before the new key is stored.
					if (!IsDeserializing)
					{
						if (this.Moneda != null && this.Moneda.IDMoneda != value)
						{
							this.Moneda = null;
						}
					}
					_iDMoneda = value;
					OnPropertyChanged("IDMoneda");
				}
			}
		}
		private long? _iDMoneda;
	
		[DataMemberAttribute()]
		public long? IDFacturaMedioPago
		{
			get
			{
				return _iDFacturaMedioPago;
			}
			set
			{
				if (_iDFacturaMedioPago != value)
				{
					ChangeTracker.RecordOriginalValue("IDFacturaMedioPago", _iDFacturaMedioPago);
					// A loaded FacturaMedioPago is compared through its IDFacturaMediopago key and
					// is dropped when that key differs from the new value.
					if (!IsDeserializing)
					{
						if (this.FacturaMedioPago != null && this.FacturaMedioPago.IDFacturaMediopago != value)
						{
							this.FacturaMedioPago = null;
						}
					}
					_iDFacturaMedioPago = value;
					OnPropertyChanged("IDFacturaMedioPago");
				}
			}
		}
		private long? _iDFacturaMedioPago;
	
		/// <summary>
		/// Raw integer behind the TipoConciliacion enum property; writing either one goes through
		/// this tracked setter.
		/// </summary>
		[DataMemberAttribute()]
		public int tTipoConciliacion
		{
			get
			{
				return _tTipoConciliacion;
			}
			set
			{
				if (_tTipoConciliacion != value)
				{
					ChangeTracker.RecordOriginalValue("tTipoConciliacion", _tTipoConciliacion);
					_tTipoConciliacion = value;
					OnPropertyChanged("tTipoConciliacion");
				}
			}
		}
		private int _tTipoConciliacion;
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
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
		/// Arrays are compared by reference, so assigning a new array with the same bytes still
		/// counts as a change and is recorded.
		/// </summary>
		[DataMemberAttribute()]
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
	
		[DataMemberAttribute()]
		public string Comentarios
		{
			get
			{
				return _comentarios;
			}
			set
			{
				if (_comentarios != value)
				{
					ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
					_comentarios = value;
					OnPropertyChanged("Comentarios");
				}
			}
		}
		private string _comentarios;
	
		[DataMemberAttribute()]
		public long? IDUsuarioConciliacion
		{
			get
			{
				return _iDUsuarioConciliacion;
			}
			set
			{
				if (_iDUsuarioConciliacion != value)
				{
					ChangeTracker.RecordOriginalValue("IDUsuarioConciliacion", _iDUsuarioConciliacion);
					// A loaded UsuarioConciliacion whose IDUsuario differs from the new value is
					// dropped, as with the other keys.
					if (!IsDeserializing)
					{
						if (this.UsuarioConciliacion != null && this.UsuarioConciliacion.IDUsuario != value)
						{
							this.UsuarioConciliacion = null;
						}
					}
					_iDUsuarioConciliacion = value;
					OnPropertyChanged("IDUsuarioConciliacion");
				}
			}
		}
		private long? _iDUsuarioConciliacion;
	
		[DataMemberAttribute()]
		public int tTipoCupon
		{
			get
			{
				return _tTipoCupon;
			}
			set
			{
				if (_tTipoCupon != value)
				{
					ChangeTracker.RecordOriginalValue("tTipoCupon", _tTipoCupon);
					_tTipoCupon = value;
					OnPropertyChanged("tTipoCupon");
				}
			}
		}
		private int _tTipoCupon;
	
		[DataMemberAttribute()]
		public string ArchivoImportacion
		{
			get
			{
				return _archivoImportacion;
			}
			set
			{
				if (_archivoImportacion != value)
				{
					ChangeTracker.RecordOriginalValue("ArchivoImportacion", _archivoImportacion);
					_archivoImportacion = value;
					OnPropertyChanged("ArchivoImportacion");
				}
			}
		}
		private string _archivoImportacion;
	
		[DataMemberAttribute()]
		public string TarjetaCreditoBIN
		{
			get
			{
				return _tarjetaCreditoBIN;
			}
			set
			{
				if (_tarjetaCreditoBIN != value)
				{
					ChangeTracker.RecordOriginalValue("TarjetaCreditoBIN", _tarjetaCreditoBIN);
					_tarjetaCreditoBIN = value;
					OnPropertyChanged("TarjetaCreditoBIN");
				}
			}
		}
		private string _tarjetaCreditoBIN;
	
		[DataMemberAttribute()]
		public DateTime? FechaPago
		{
			get
			{
				return _fechaPago;
			}
			set
			{
				if (_fechaPago != value)
				{
					ChangeTracker.RecordOriginalValue("FechaPago", _fechaPago);
					_fechaPago = value;
					OnPropertyChanged("FechaPago");
				}
			}
		}
		private DateTime? _fechaPago;
	
		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// Reference setter: only a different instance counts as a change. With ManualPropertySet
		/// on, only the field is written, with no fixup, no key copy and no event.
		/// </summary>
		[DataMemberAttribute()]
		public TarjetaCredito TarjetaCredito
		{
			get
			{
				return _tarjetaCredito;
			}
			set
			{
				if (!ReferenceEquals(_tarjetaCredito, value))
				{
					TarjetaCredito previousValue = null;
					// The previous reference is kept only when fixup will run, because fixup needs
					// it to remove this object from the old card's collection.
					if (!ChangeTracker.ManualPropertySet) previousValue = _tarjetaCredito;
					_tarjetaCredito = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupTarjetaCredito(previousValue);
						OnNavigationPropertyChanged("TarjetaCredito");
					}
				}
			}
		}
		private TarjetaCredito _tarjetaCredito;
	
		[DataMemberAttribute()]
		public FacturaMedioPago FacturaMedioPago
		{
			get
			{
				return _facturaMedioPago;
			}
			set
			{
				if (!ReferenceEquals(_facturaMedioPago, value))
				{
					FacturaMedioPago previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _facturaMedioPago;
					_facturaMedioPago = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupFacturaMedioPago(previousValue);
						OnNavigationPropertyChanged("FacturaMedioPago");
					}
				}
			}
		}
		private FacturaMedioPago _facturaMedioPago;
	
		[DataMemberAttribute()]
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
					Moneda previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _moneda;
					_moneda = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupMoneda(previousValue);
						OnNavigationPropertyChanged("Moneda");
					}
				}
			}
		}
		private Moneda _moneda;
	
		[DataMemberAttribute()]
		public Usuario UsuarioConciliacion
		{
			get
			{
				return _usuarioConciliacion;
			}
			set
			{
				if (!ReferenceEquals(_usuarioConciliacion, value))
				{
					Usuario previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = _usuarioConciliacion;
					_usuarioConciliacion = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUsuarioConciliacion(previousValue);
						OnNavigationPropertyChanged("UsuarioConciliacion");
					}
				}
			}
		}
		private Usuario _usuarioConciliacion;

		#endregion
		#region ChangeTracking
	
		/// <summary>
		/// Added and Deleted states are kept as they are, so a new row is not demoted to Modified
		/// and a deleted one is not revived. Any other state becomes Modified before listeners hear
		/// of the change.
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
		/// A reference change raises the event but leaves the state alone; the state changes
		/// through the key setter that fixup calls.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	
		/// <summary>
		/// Exposed only through the INotifyPropertyChanged interface, so handlers must be attached
		/// through a cast to that interface.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value;  } }
		private event PropertyChangedEventHandler _propertyChanged;
		private ObjectChangeTracker _changeTracker;
	
		[DataMemberAttribute()]
		public ObjectChangeTracker ChangeTracker
		{
			// Created on first use and hooked to HandleObjectStateChanging, so a move to Deleted
			// clears the references even when no tracker was ever assigned.
			get
			{
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			// Replacing the tracker unhooks the old one so its state changes no longer reach this
			// object. Null is accepted, and the next read then creates a fresh tracker.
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
	
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Clearing references on delete runs each Fixup, which removes this object from the
			// related collections and nulls the keys.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
	
		/// <summary>
		/// When subscribed to another object's ObjectStateChanging, it marks this entity deleted as
		/// soon as that object turns Deleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
	
		protected bool IsDeserializing { get; private set; }
	
		[OnDeserializing()]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// Raised before members are restored; while set, the Fixup methods and the key-setter
			// checks do nothing.
			IsDeserializing = true;
		}
	
		[OnDeserialized()]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// Fixup is resumed and tracking is switched on, so a received object starts recording
			// changes at once.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
		}
	
		#endregion
		#region Association Fixup
	
		/// <summary>
		/// Each assignment goes through the reference setter, so collections and keys are updated
		/// unless ManualPropertySet is on.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			this.TarjetaCredito = null;
			this.FacturaMedioPago = null;
			this.Moneda = null;
			this.UsuarioConciliacion = null;
		}

		/// <summary>
		/// Keeps both sides of the card link consistent. skipKeys keeps the key when the reference
		/// becomes null; the calls in this class leave it false.
		/// </summary>
		private void FixupTarjetaCredito(TarjetaCredito previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			// Leave the old card's collection first, so the object never sits in two cards'
			// collections at once.
			if (previousValue != null && previousValue.CuponesConciliacion.Contains(this))
			{
				previousValue.CuponesConciliacion.Remove(this);
			}

			if (this.TarjetaCredito != null)
			{
				// The Contains check avoids a duplicate entry when the collection side already
				// added this object.
				if (!this.TarjetaCredito.CuponesConciliacion.Contains(this))
				{
					this.TarjetaCredito.CuponesConciliacion.Add(this);
				}
				// Copies the card's key. The key setter then finds a matching card and keeps the
				// reference.
				this.IDTarjetaCredito = this.TarjetaCredito.IDTarjetaCredito;
			}
			else if (!skipKeys)
			{
				this.IDTarjetaCredito = null;
			}

			// When the reference returns to the recorded original, the entry is dropped. For
			// example, with card A recorded and the reference set back to A, no reference change
			// remains; otherwise the previous card is recorded.
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito") && ChangeTracker.OriginalValues["TarjetaCredito"] == this.TarjetaCredito)
				{
					ChangeTracker.OriginalValues.Remove("TarjetaCredito");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
				}
				// A newly linked card that is not yet tracking is started, so its later changes
				// are recorded as well.
				if (this.TarjetaCredito != null && !this.TarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
				{
					this.TarjetaCredito.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupTarjetaCredito for the FacturaMedioPago link and its
		/// IDFacturaMedioPago key.
		/// </summary>
		private void FixupFacturaMedioPago(FacturaMedioPago previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.CuponesConciliacion.Contains(this))
			{
				previousValue.CuponesConciliacion.Remove(this);
			}

			if (this.FacturaMedioPago != null)
			{
				if (!this.FacturaMedioPago.CuponesConciliacion.Contains(this))
				{
					this.FacturaMedioPago.CuponesConciliacion.Add(this);
				}
				this.IDFacturaMedioPago = this.FacturaMedioPago.IDFacturaMediopago;
			}
			else if (!skipKeys)
			{
				this.IDFacturaMedioPago = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("FacturaMedioPago") && ChangeTracker.OriginalValues["FacturaMedioPago"] == this.FacturaMedioPago)
				{
					ChangeTracker.OriginalValues.Remove("FacturaMedioPago");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("FacturaMedioPago", previousValue);
				}
				if (this.FacturaMedioPago != null && !this.FacturaMedioPago.ChangeTracker.ChangeTrackingEnabled)
				{
					this.FacturaMedioPago.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupTarjetaCredito for the Moneda link and its IDMoneda key.
		/// </summary>
		private void FixupMoneda(Moneda previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.CuponesConciliacion.Contains(this))
			{
				previousValue.CuponesConciliacion.Remove(this);
			}

			if (this.Moneda != null)
			{
				if (!this.Moneda.CuponesConciliacion.Contains(this))
				{
					this.Moneda.CuponesConciliacion.Add(this);
				}
				this.IDMoneda = this.Moneda.IDMoneda;
			}
			else if (!skipKeys)
			{
				this.IDMoneda = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == this.Moneda)
				{
					ChangeTracker.OriginalValues.Remove("Moneda");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("Moneda", previousValue);
				}
				if (this.Moneda != null && !this.Moneda.ChangeTracker.ChangeTrackingEnabled)
				{
					this.Moneda.StartTracking();
				}
			}
		}

		/// <summary>
		/// Same steps as FixupTarjetaCredito for the user link; the key is copied from the user's
		/// IDUsuario.
		/// </summary>
		private void FixupUsuarioConciliacion(Usuario previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}

			if (previousValue != null && previousValue.CuponesConciliacion.Contains(this))
			{
				previousValue.CuponesConciliacion.Remove(this);
			}

			if (this.UsuarioConciliacion != null)
			{
				if (!this.UsuarioConciliacion.CuponesConciliacion.Contains(this))
				{
					this.UsuarioConciliacion.CuponesConciliacion.Add(this);
				}
				this.IDUsuarioConciliacion = this.UsuarioConciliacion.IDUsuario;
			}
			else if (!skipKeys)
			{
				this.IDUsuarioConciliacion = null;
			}

			if (ChangeTracker.ChangeTrackingEnabled)
			{
				if (ChangeTracker.OriginalValues.ContainsKey("UsuarioConciliacion") && ChangeTracker.OriginalValues["UsuarioConciliacion"] == this.UsuarioConciliacion)
				{
					ChangeTracker.OriginalValues.Remove("UsuarioConciliacion");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("UsuarioConciliacion", previousValue);
				}
				if (this.UsuarioConciliacion != null && !this.UsuarioConciliacion.ChangeTracker.ChangeTrackingEnabled)
				{
					this.UsuarioConciliacion.StartTracking();
				}
			}
		}

		#endregion

		/// <summary>
		///  Metodo que obtiene el HashCode del objeto
		/// </summary>
		public override int GetHashCode()
		{
			// Saved rows (ID above zero) hash by their ID, and unsaved ones fall back to the base
			// hash, so the hash of an object changes when its key is assigned.
			if (this.ID > 0)
				return (int)this.ID;
 			else
				return base.GetHashCode();
		}

		#region Propiedades adicionales a mostrar

		/// <summary>
		/// Plain property with no DataMember and no tracking: it is not serialized and changing it
		/// raises no event.
		/// </summary>
		public string TarjetaBin
		{
			get;
			set;
		}

		/// <summary>
		/// Devuelve el tipo de conciliacion
		/// </summary>
		public TipoConciliacion TipoConciliacion
		{
			// The stored integer is cast with no range check, so a number with no enum member
			// yields an unnamed enum value.
			get
			{
				return (TipoConciliacion)this.tTipoConciliacion;
			}
			set
			{
				// Writing goes through tTipoConciliacion, so the change is tracked and raises an
				// event.
				this.tTipoConciliacion = (int)value;
			}
		}

		/// <summary>
		/// Devuelve el tipo del cupon
		/// </summary>
		public TipoCuponCredito TipoCupon
		{
			get
			{
				// Same cast over tTipoCupon, also with no range check.
				return (TipoCuponCredito)this.tTipoCupon;
			}
			set
			{
				this.tTipoCupon = (int)value;
			}
		}
		#endregion

		#region ISTEntity Members

		/// <summary>
		/// No rules are checked, and no unique keys are declared: callers receive null, not an
		/// empty list.
		/// </summary>
		void ISTEntity.Validate()
		{
		}

		List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
		{
			return null;
		}
		#endregion

		#region ISTEntity Members

		public override bool Equals(object o)
		{
			// Equality is decided by the IsEntityEqual helper, not by reference.
			return this.IsEntityEqual(o);
		}

		#endregion

		public override string ToString()
		{
			// Date as day/month/year, then the card's Codigo if a card is loaded or else its raw
			// key, then instalments, coupon, authorisation and card number. The amount uses
			// grouping with two decimals, so 1234.5 becomes 1,234.50 under a comma-group,
			// dot-decimal culture.
			return StringUtils.FormatString("{0:dd/MM/yyyy} - {1} - {2} - {3} - {4} - {5} - {6:0,0.00}",
				this.Fecha,
				this.TarjetaCredito != null ? this.TarjetaCredito.Codigo : StringUtils.ToStringOrEmpty(this.IDTarjetaCredito),
				this.Cuotas,
				this.NroCupon,
				this.Autorizacion,
				this.NroTarjeta,
				this.Monto);
		}

		#region ICuponConciliacion Members

		Nullable<TipoCuponCredito> ICuponConciliacion.TipoCupon
		{
			// The enum is never null here, so users of the interface always receive a value.
			get { return this.TipoCupon; }
		}
		
		/// <summary>
		/// Plain display value; like the other properties below, it is not a data member and is not
		/// tracked.
		/// </summary>
		public string TarjetaCodigo
		{
			get;
			set;
		}

		public string MonedaCodigo
		{
			get;
			set;
		}

		public string Sucursal
		{
			get;
			set;
		}

		public bool Highlight { get; set; }

		/// <summary>
		/// Separate flag from ChangeTracker.State: setting it does not change the tracked state.
		/// </summary>
		public bool Modified { get; set; }

		#endregion

		/// <summary>
		/// Any text that does not parse as a long gives 0, including null, "4509 1234" with a
		/// space, or more digits than a long can hold. Leading zeros are dropped, so "00123" gives
		/// 123.
		/// </summary>
		public long NumTarjetaAsLong { 
			get
			{
				long result = 0;
				long.TryParse(this.NroTarjeta, out result);
				return result;
			}
		}


		/// <summary>
		/// Copies values through the destination's setters, so its tracker records each change and
		/// its state moves to Modified unless it is Added or Deleted. References are not copied,
		/// and a copied key that differs from a reference loaded on the destination clears that
		/// reference. RowVersion, the audit user fields, ArchivoImportacion, TarjetaCreditoBIN and
		/// the display properties are left untouched.
		/// </summary>
		public void CopyTo(CuponesConciliacion destino)
		{
			destino.Autorizacion = this.Autorizacion;
			destino.Comentarios = this.Comentarios;
			destino.Cuotas = this.Cuotas;
			destino.Dato1 = this.Dato1;
			destino.Dato2 = this.Dato2;
			destino.Dato3 = this.Dato3;
			destino.Dato4 = this.Dato4;
			destino.Dato5 = this.Dato5;
			destino.Dato6 = this.Dato6;
			destino.Fecha = this.Fecha;
			destino.FechaCreacion = this.FechaCreacion;
			destino.FechaModificacion = this.FechaModificacion;
			// Copying a different key into a tracked destination throws unless that destination is
			// Added, and the fields already assigned above stay changed.
			destino.IDCuponesConciliacion = this.IDCuponesConciliacion;
			destino.IDFacturaMedioPago = this.IDFacturaMedioPago;
			destino.IDMoneda = this.IDMoneda;
			destino.IDTarjetaCredito = this.IDTarjetaCredito;
			destino.IDUsuarioConciliacion = this.IDUsuarioConciliacion;
			destino.TipoCupon = this.TipoCupon;
			destino.Monto = this.Monto;
			destino.NroCupon = this.NroCupon;
			destino.NroTarjeta = this.NroTarjeta;
			destino.TipoConciliacion = this.TipoConciliacion;
			destino.FechaPago = this.FechaPago;
		}
	}
}
