/*
 * Holds one installment of a document (amount, paid amount, due and settlement dates, issuing
 * branch) as a self-tracking, data-contract-serializable entity. Every scalar setter records the
 * old value in ChangeTracker and then calls OnPropertyChanged, which marks the entity Modified
 * unless it is Added or Deleted. Navigation setters run Fixup methods that keep the foreign-key
 * IDs and the inverse ends (Factura.Vencimientos, each payment's Vencimiento) in step. These
 * fixups are skipped between the OnDeserializing and OnDeserialized callbacks. Validate enforces
 * the amount, installment and reference rules, and the computed properties derive the pending
 * amount and days late from the amounts and dates.
 */
namespace MileLio.Entities
{
	#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
  using MileLio.Commons.Interfaces;
  using MileLio.Commons.Utils;

	#endregion

	/// <summary>
	/// KnownType lists the related types reachable through navigation members so the serializer can
	/// resolve them, and IsReference=true keeps object identity so the cycles with Factura and the
	/// payment items are written once.
	/// </summary>
	[KnownType(typeof(Factura))]
	[KnownType(typeof(ReciboVencimientoPago))]
	[KnownType(typeof(Sucursal))]
	[DataContract(IsReference=true)]
	public class FacturaVencimiento : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{
		#region Primitive Properties
	
		/// <summary>
		/// Returns the key field; the private setter ignores its value, so deserializing this
		/// member never changes the key.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return _iDFacturaVencimiento; }
			private set { }
		}
			
		/// <summary>
		/// The static and instance forms give the same key name, so callers can ask without an
		/// instance.
		/// </summary>
		[DataMember]
		public static string StaticIDPropertyName
		{
			get { return "IDFacturaVencimiento"; }
		}
			
		[DataMember]
		public string IDPropertyName
		{
			get { return "IDFacturaVencimiento"; }
			private set { }
		}
			
		/// <summary>
		/// Both forms report a single-column key.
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
			
	
		private long _iDFacturaVencimiento;
		[DataMember]
		public long IDFacturaVencimiento
		{
			get	{ return _iDFacturaVencimiento; }
			set
			{
				if(_iDFacturaVencimiento != value)
				{
					// Key changes are refused while tracking is on unless the entity is still
					// Added; with tracking off any value is accepted, and no original value is
					// recorded for the key.
					if(ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDFacturaVencimiento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					
					_iDFacturaVencimiento = value;
					OnPropertyChanged("IDFacturaVencimiento");
				}
			}
		}
	
		private long _iDFactura;
		[DataMember]
		public long IDFactura
		{
			get	{ return _iDFactura; }
			set
			{
				if(_iDFactura != value)
				{
					ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // Outside deserialization, a loaded Factura whose IDDocumento differs from the
                    // new key is dropped. For example, with Factura.IDDocumento 7, setting 9 nulls
                    // the reference, and its fixup removes this entity from the old Vencimientos
                    // before the field becomes 9.
                    if (!IsDeserializing)
                    {
					    if (Factura != null && Factura.IDDocumento != value)
					    {
						    Factura = null;
					    }
                    }
				    _iDFactura = value;
					OnPropertyChanged("IDFactura");
				}
			}
		}
			
	
		private int _cuota;
		/// <summary>
		/// Validate requires Cuota not to exceed TotalCuotas.
		/// </summary>
		[DataMember]
		public int Cuota
		{
			get	{ return _cuota; }
			set
			{
				if(_cuota != value)
				{
					ChangeTracker.RecordOriginalValue("Cuota", _cuota);
					_cuota = value;
					OnPropertyChanged("Cuota");
				}
			}
		}
			
	
		private int _totalCuotas;
		[DataMember]
		public int TotalCuotas
		{
			get	{ return _totalCuotas; }
			set
			{
				if(_totalCuotas != value)
				{
					ChangeTracker.RecordOriginalValue("TotalCuotas", _totalCuotas);
					_totalCuotas = value;
					OnPropertyChanged("TotalCuotas");
				}
			}
		}
			
	
		private decimal _monto;
		[DataMember]
		public decimal Monto
		{
			get	{ return _monto; }
			set
			{
				if(_monto != value)
				{
					ChangeTracker.RecordOriginalValue("Monto", _monto);
					_monto = value;
					OnPropertyChanged("Monto");
				}
			}
		}
			
	
		private decimal _montoPago;
		/// <summary>
		/// Validate requires 0 &lt;= MontoPago &lt;= Monto; PendientePago and ImportePendiente are
		/// derived from the two amounts.
		/// </summary>
		[DataMember]
		public decimal MontoPago
		{
			get	{ return _montoPago; }
			set
			{
				if(_montoPago != value)
				{
					ChangeTracker.RecordOriginalValue("MontoPago", _montoPago);
					_montoPago = value;
					OnPropertyChanged("MontoPago");
				}
			}
		}
			
	
		private DateTime _fechaVencimiento;
		[DataMember]
		public DateTime FechaVencimiento
		{
			get	{ return _fechaVencimiento; }
			set
			{
				if(_fechaVencimiento != value)
				{
					ChangeTracker.RecordOriginalValue("FechaVencimiento", _fechaVencimiento);
					_fechaVencimiento = value;
					OnPropertyChanged("FechaVencimiento");
				}
			}
		}
			
	
		private DateTime? _fechaGeneracionDeMora;
		/// <summary>
		/// When set, DiasAtrasadoParaGenerarMora counts from this date instead of FechaVencimiento.
		/// </summary>
		[DataMember]
		public DateTime? FechaGeneracionDeMora
		{
			get	{ return _fechaGeneracionDeMora; }
			set
			{
				if(_fechaGeneracionDeMora != value)
				{
					ChangeTracker.RecordOriginalValue("FechaGeneracionDeMora", _fechaGeneracionDeMora);
					_fechaGeneracionDeMora = value;
					OnPropertyChanged("FechaGeneracionDeMora");
				}
			}
		}
			
	
		private long _iDSucursalEmision;
		[DataMember]
		public long IDSucursalEmision
		{
			get	{ return _iDSucursalEmision; }
			set
			{
				if(_iDSucursalEmision != value)
				{
					ChangeTracker.RecordOriginalValue("IDSucursalEmision", _iDSucursalEmision);
                    // Same rule as IDFactura: a loaded Sucursal with a different IDSucursal is
                    // dropped, except during deserialization.
                    if (!IsDeserializing)
                    {
					    if (Sucursal != null && Sucursal.IDSucursal != value)
					    {
						    Sucursal = null;
					    }
                    }
				    _iDSucursalEmision = value;
					OnPropertyChanged("IDSucursalEmision");
				}
			}
		}
			
	
		private long _usrCreacion;
		[DataMember]
		public long UsrCreacion
		{
			get	{ return _usrCreacion; }
			set
			{
				if(_usrCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
					_usrCreacion = value;
					OnPropertyChanged("UsrCreacion");
				}
			}
		}
			
	
		private DateTime _fechaCreacion;
		[DataMember]
		public DateTime FechaCreacion
		{
			get	{ return _fechaCreacion; }
			set
			{
				if(_fechaCreacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
					_fechaCreacion = value;
					OnPropertyChanged("FechaCreacion");
				}
			}
		}
			
	
		private long? _usrModificacion;
		[DataMember]
		public long? UsrModificacion
		{
			get	{ return _usrModificacion; }
			set
			{
				if(_usrModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
					_usrModificacion = value;
					OnPropertyChanged("UsrModificacion");
				}
			}
		}
			
	
		private DateTime? _fechaModificacion;
		[DataMember]
		public DateTime? FechaModificacion
		{
			get	{ return _fechaModificacion; }
			set
			{
				if(_fechaModificacion != value)
				{
					ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
					_fechaModificacion = value;
					OnPropertyChanged("FechaModificacion");
				}
			}
		}
			
	
		private Byte[] _rowVersion;
		[DataMember]
		public Byte[] RowVersion
		{
			get	{ return _rowVersion; }
			set
			{
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still records an original value and marks the entity Modified.
				if(_rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion = value;
					OnPropertyChanged("RowVersion");
				}
			}
		}
			
	
		private Nullable<double> _dato1;
		[DataMember]
		public Nullable<double> Dato1
		{
			get	{ return _dato1; }
			set
			{
				if(_dato1 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato1", _dato1);
					_dato1 = value;
					OnPropertyChanged("Dato1");
				}
			}
		}
			
	
		private Nullable<double> _dato2;
		[DataMember]
		public Nullable<double> Dato2
		{
			get	{ return _dato2; }
			set
			{
				if(_dato2 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato2", _dato2);
					_dato2 = value;
					OnPropertyChanged("Dato2");
				}
			}
		}
			
	
		private Nullable<double> _dato3;
		[DataMember]
		public Nullable<double> Dato3
		{
			get	{ return _dato3; }
			set
			{
				if(_dato3 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato3", _dato3);
					_dato3 = value;
					OnPropertyChanged("Dato3");
				}
			}
		}
			
	
		private String _dato4;
		[DataMember]
		public String Dato4
		{
			get	{ return _dato4; }
			set
			{
				if(_dato4 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato4", _dato4);
					_dato4 = value;
					OnPropertyChanged("Dato4");
				}
			}
		}
			
	
		private String _dato5;
		[DataMember]
		public String Dato5
		{
			get	{ return _dato5; }
			set
			{
				if(_dato5 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato5", _dato5);
					_dato5 = value;
					OnPropertyChanged("Dato5");
				}
			}
		}
			
	
		private String _dato6;
		[DataMember]
		public String Dato6
		{
			get	{ return _dato6; }
			set
			{
				if(_dato6 != value)
				{
					ChangeTracker.RecordOriginalValue("Dato6", _dato6);
					_dato6 = value;
					OnPropertyChanged("Dato6");
				}
			}
		}
			
	
		private DateTime? _fechaSaldado;
		/// <summary>
		/// Validate rejects a value here while an amount is pending and fills in today once
		/// MontoPago equals Monto; a null value makes DiasPagoAtrasado null.
		/// </summary>
		[DataMember]
		public DateTime? FechaSaldado
		{
			get	{ return _fechaSaldado; }
			set
			{
				if(_fechaSaldado != value)
				{
					ChangeTracker.RecordOriginalValue("FechaSaldado", _fechaSaldado);
					_fechaSaldado = value;
					OnPropertyChanged("FechaSaldado");
				}
			}
		}
			
	
		/// <summary>
		/// The initializer applies to instances built with new; deserialized instances take the
		/// serialized value.
		/// </summary>
		private bool _activeForReplication = true;
		[DataMember]
		public bool ActiveForReplication
		{
			get	{ return _activeForReplication; }
			set
			{
				if(_activeForReplication != value)
				{
					ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
					_activeForReplication = value;
					OnPropertyChanged("ActiveForReplication");
				}
			}
		}
				
		
		#endregion
		#region Navigation Properties
		
    Factura _factura;
    [DataMember]
    public Factura Factura
    {
      get { return _factura; }
      set
      {
        if (!ReferenceEquals(_factura, value))
        {
          // With ManualPropertySet on, only the field changes: no fixup runs and no event is
          // raised. Otherwise the old reference goes to FixupFactura so its inverse collection can
          // be updated.
          var previousValue = !ChangeTracker.ManualPropertySet ? _factura : null;
          _factura = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupFactura(previousValue);
            OnNavigationPropertyChanged("Factura");
          }
        }
      }
    }
				
    Sucursal _sucursal;
    [DataMember]
    public Sucursal Sucursal
    {
      get { return _sucursal; }
      set
      {
        if (!ReferenceEquals(_sucursal, value))
        {
          var previousValue = !ChangeTracker.ManualPropertySet ? _sucursal : null;
          _sucursal = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupSucursal(previousValue);
            OnNavigationPropertyChanged("Sucursal");
          }
        }
      }
    }
				
    /// <summary>
    /// The collection is created on first read with FixupPagoEnRecibo attached, so adding or
    /// removing payments through it sets or clears each item's Vencimiento.
    /// </summary>
    TrackableCollection<ReciboVencimientoPago> _pagoEnRecibo;
    [DataMember]
    public TrackableCollection<ReciboVencimientoPago> PagoEnRecibo
    {
      get
      {
        if (_pagoEnRecibo == null)
        {
          _pagoEnRecibo = new TrackableCollection<ReciboVencimientoPago>();
          _pagoEnRecibo.CollectionChanged += FixupPagoEnRecibo;
        }
        return _pagoEnRecibo;
      }
      set
      {
        if (!ReferenceEquals(_pagoEnRecibo, value))
        {
          // Replacing the whole collection is allowed only with tracking off or ManualPropertySet
          // on. The handler moves from the old collection to the new one, and items already in the
          // new collection are not fixed up.
          if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
          {
            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
          }

          if (_pagoEnRecibo != null)
          {
            _pagoEnRecibo.CollectionChanged -= FixupPagoEnRecibo;
          }
          _pagoEnRecibo = value;
          if (_pagoEnRecibo != null)
          {
            _pagoEnRecibo.CollectionChanged += FixupPagoEnRecibo;
          }
          if (!ChangeTracker.ManualPropertySet)
            OnNavigationPropertyChanged("PagoEnRecibo");
        }
      }
    }
				
		#endregion
		#region Change Tracking
	
		/// <summary>
		/// Unchanged becomes Modified, while Added and Deleted are kept, so an insert stays an
		/// insert and a delete is not undone. Navigation changes use OnNavigationPropertyChanged
		/// instead, which raises the event without touching the state.
		/// </summary>
		protected virtual void OnPropertyChanged(String propertyName)
		{
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}
	
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
		}

        /// <summary>
        /// Handlers are stored in a private event that is not a data member, so subscribers are
        /// never serialized with the entity.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;
	
        /// <summary>
        /// Created on first read; the setter moves the HandleObjectStateChanging subscription, so a
        /// tracker assigned by the serializer or by a caller still clears navigation on delete.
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
	
        /// <summary>
        /// Entering Deleted detaches the references, so this entity leaves its Factura's
        /// Vencimientos and its payments lose their link to it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
            // Any other state transition of the principal is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
		}

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; setters and fixups
        /// check it so that restoring members does not rewrite inverse ends or foreign keys.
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
            // Tracking starts only once the whole object is restored, so changes made afterwards
            // are recorded against the deserialized values.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
	
		protected virtual void ClearNavigationProperties()
		{
			// Each assignment goes through its setter, so the fixups update the inverse ends and
			// the original values.
			Factura = null;
			Sucursal = null;
			PagoEnRecibo.Clear();
		}

		#endregion
		#region Association Fixup
        /// <summary>
        /// Moving from document A to B removes this entity from A.Vencimientos, adds it to
        /// B.Vencimientos unless it is already there, and copies B.IDDocumento into IDFactura.
        /// Setting null leaves IDFactura unchanged.
        /// </summary>
        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Vencimientos.Contains(this))
            {
                previousValue.Vencimientos.Remove(this);
            }

            if (Factura != null)
            {
                if (!Factura.Vencimientos.Contains(this))
                {
                    Factura.Vencimientos.Add(this);
                }
                IDFactura = Factura.IDDocumento;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the object held as its original value, that
                // entry is removed, so a round trip leaves no pending change; otherwise the
                // previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") 
                    && ChangeTracker.OriginalValues["Factura"] == Factura)
                {
                    ChangeTracker.OriginalValues.Remove("Factura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                }
                // A newly attached Factura starts tracking too, so the graph is tracked together.
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled)
                {
                    Factura.StartTracking();
                }
            }
        }
						
        /// <summary>
        /// Works like FixupFactura but has no inverse collection: only IDSucursalEmision is copied,
        /// and a null reference leaves it unchanged.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Sucursal != null)
            {
                IDSucursalEmision = Sucursal.IDSucursal;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") 
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
						
        private void FixupPagoEnRecibo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Each added payment is pointed at this entity and, with tracking on, starts tracking
            // and is recorded as an addition; an event carrying neither list changes nothing.
            if (e.NewItems != null)
            {
                foreach (ReciboVencimientoPago item in e.NewItems)
                {
                    item.Vencimiento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PagoEnRecibo", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboVencimientoPago item in e.OldItems)
                {
                    // A removed item is detached only if it still points here, because it may
                    // already belong to another installment; the removal is recorded either way
                    // while tracking is on.
                    if (ReferenceEquals(item.Vencimiento, this))
                    {
                        item.Vencimiento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PagoEnRecibo", item);
                    }
                }
            }
        }
						
		#endregion

    /// <summary>
    /// Saved rows (ID &gt; 0) hash by key, so two instances of the same row hash alike; unsaved
    /// ones use the reference hash. An unsaved instance's hash therefore changes once its key
    /// becomes positive, and keys above int.MaxValue wrap in the cast.
    /// </summary>
    public override int GetHashCode()
    {
      if (ID > 0)
        return (int)ID;

      return base.GetHashCode();
    }

    /// <summary>
    /// Checks run in order and the first failure throws. For example, Monto 100 with MontoPago 60
    /// and FechaSaldado set fails as pending, while MontoPago 100 with FechaSaldado null passes and
    /// sets FechaSaldado to today. That assignment goes through the setter and marks the entity
    /// Modified.
    /// </summary>
    public void Validate()
    {
      if (IDFactura == 0 && Factura == null)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Factura");

      if (Cuota > TotalCuotas)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Cuota", Cuota, StringUtils.FormatString("< Total Cuotas: {0}", TotalCuotas));

      if (MontoPago > Monto)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "MontoPago", MontoPago, StringUtils.FormatString("<= Monto: {0:C2}", Monto));

      if (MontoPago < 0)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "MontoPago", MontoPago, ">= 0");

      if (IDSucursalEmision == 0 && Sucursal == null)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Sucursal");

      if (FechaSaldado != null && PendientePago)
        throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "FechaSaldado", FechaSaldado, "-- El MontoPago no está actualizado, Vencimiento PENDIENTE --");
      
      // Si el monto de lo pagado es igual al monto y la fecha de saldo no está declarada, entonces asignar fecha de saldo = hoy.
      if (MontoPago == Monto && FechaSaldado == null)
        FechaSaldado = DateTime.Today;
    }

    public List<UniqueConstraint> GetUniqueKeyProperties()
    {
      // No unique constraints are declared beyond the key.
      return new List<UniqueConstraint>() { };
    }

    /// <summary>
    /// Indica si el vencimiento aún tiene algo que está sin pagar
    /// </summary>
    public bool PendientePago
    {
      get { return Monto > MontoPago; }
    }

    public decimal ImportePendiente
    {
      // This can go negative only if MontoPago exceeds Monto, which Validate rejects.
      get { return Monto - MontoPago; }
    }

    /// <summary>
    /// Devuelve la cuota en X/Y
    /// </summary>
    public string NroCuotaString
    {
      // For example, Cuota 2 and TotalCuotas 6 give "2/6".
      get { return StringUtils.FormatString("{0}/{1}", Cuota, TotalCuotas); }
    }

    public static int CalcularDiasAtrasoActual(DateTime?fechaSaldado, DateTime FechaVencimiento)
    {
      if (fechaSaldado == null)
      {
        // Si no esta saldada puede tener días de atraso si está vencida (FechaVencimiento < HOY)
        double diasEnAtraso = (DateTime.Today - FechaVencimiento).TotalDays;
        // A future due date gives a negative span, so it returns 0. Time of day counts: a due time
        // of 18:00 two days before today gives 1.25 days, truncated to 1.
        if (diasEnAtraso < 0)
          return 0;
        else
          return (int)Math.Truncate(diasEnAtraso);
      }
      else
      {
        // Si está saldada, no puede tener atraso actual.
        return 0;
      }
    }

    public int DiasAtrasoActual
    {
      get 
      {
        return CalcularDiasAtrasoActual(this.FechaSaldado, this.FechaVencimiento);
      }
    }

    /// <summary>
    /// Si el vencimiento está saldado:
    ///   DiasPagoAtrasado = FechaSaldado - FechaVencimiento (en días)
    /// 
    /// Si el vencimiento no está saldado:
    ///   DiasPagoAtrasado = null
    /// </summary>
    public int? DiasPagoAtrasado
    {
      get
      {
        if (FechaSaldado == null)
          return null; // Si no está pagada no debe mostrar

        // This is negative when paid early, and truncation goes toward zero, so -1.5 days gives
        // -1.
        double diasEnAtraso = (FechaSaldado.Value - FechaVencimiento).TotalDays;
        return (int)Math.Truncate(diasEnAtraso);
      }
    }

    public int DiasAtrasadoParaGenerarMora
    {
      get
      {
        // Only currently overdue installments count. For example, if the due date is 30 days ago
        // and FechaGeneracionDeMora is 10 days ago, the result is 10.
        if (DiasAtrasoActual > 0)
        {
          DateTime fechaDeComputo = FechaGeneracionDeMora != null ? FechaGeneracionDeMora.Value : FechaVencimiento;
          double diasEnAtraso = (DateTime.Today - fechaDeComputo).TotalDays;
          return (int)Math.Truncate(diasEnAtraso);
        }
        else
          return 0;
      }
    }
    public override string ToString()
    {
      // The numeric IDFactura is used when the reference is not loaded; {0:C2} formats with the
      // current culture's currency.
      return string.Format("{0:C2} Doc: {1}. Cuota {2}", Monto, Factura != null ? Factura.ToString() : IDFactura + "", NroCuotaString);
    }

    public decimal MontoConSigno
    {
      get
      {
        // The amount turns negative when the loaded Factura reports TipoDocumentoEsDevolucion;
        // without a loaded Factura it is always returned as is.
        if (this.Factura != null)
          return Monto * (this.Factura.TipoDocumentoEsDevolucion ? -1 : 1);
        else
          return Monto;
      }
    }
  }
}
