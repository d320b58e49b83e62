/*
 * Holds one payment-term row of an invoice: it links a Factura, a TerminoPago and a Moneda, and
 * stores an amount, an exchange-rate value, audit fields, six generic Dato slots and a row
 * version. The entity tracks its own changes. Each scalar setter records the old value in the
 * ChangeTracker and raises PropertyChanged, which also moves the tracker state to Modified. Each
 * navigation setter calls a Fixup method. That method moves this row between the related entities'
 * collections, copies the related key into the matching foreign-key property, and records the
 * original reference. Deserialization turns fixups off until it ends, then turns change tracking
 * on.
 */
namespace MileLio.Entities
{
    using System;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Metadata.Edm;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so a related
    /// entity shared by many rows, or a cycle through its own collection back to this row, is
    /// written once.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(TerminoPago))]
    public class FacturaTerminoPago : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IFacturaTerminoPago
    {   
        /// <summary>
        /// These fields are written only through the public setters, except during deserialization,
        /// when the setters still run but skip navigation fixup.
        /// </summary>
        private long _iDFacturaTerminoPago;
        private long _iDFactura;
        private long _iDTerminoPago;
        private decimal _monto;
        private long _iDMoneda;
        private string _descripcion;
        private decimal _valorCotizacion;
        private long _usrCreacion;
        private System.DateTime _fechaCreacion;
        private long? _usrModificacion;
        private System.DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        /// <summary>
        /// The row version is a byte array, so the setter's != compares references: assigning a new
        /// array with the same bytes still counts as a change.
        /// </summary>
        private byte[] _rowVersion;
        private Factura _factura;
        private Moneda _moneda;
        private TerminoPago _terminoPago;

		#region Primitive Properties
    
        /// <summary>
        /// The setter is empty and private, so any value written to ID, for example by the
        /// serializer, is discarded and ID always returns the current IDFacturaTerminoPago.
        /// </summary>
        [DataMember]
        public long ID
        {
            private set { }
            get { return _iDFacturaTerminoPago; }      
        }
    
        /// <summary>
        /// Gives the key property's name without an instance; it must match the
        /// IDFacturaTerminoPago property exactly.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDFacturaTerminoPago"; }            
        }
    
        [DataMember]
        public string IDPropertyName
        {
            private set { }
            get { return "IDFacturaTerminoPago"; }  
        }
    
        /// <summary>
        /// Both HasOnePropertyID members report a single-column key, which lets callers compare
        /// keys through ID alone.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }            
        }
    
        [DataMember]
        public bool HasOnePropertyID
        {
            private set { }
            get { return true; }  
        }
    
        /// <summary>
        /// Primary key. Unlike the other setters, it records no original value.
        /// </summary>
        [DataMember]
        public long IDFacturaTerminoPago
        {
            get { return _iDFacturaTerminoPago; }
            set
            {
                if (_iDFacturaTerminoPago != value)
                {
                    // Changing the key is allowed only while tracking is off or the row is still
                    // Added. For a tracked row in Unchanged or Modified, the setter throws before
                    // any field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFacturaTerminoPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFacturaTerminoPago = value;
                    OnPropertyChanged("IDFacturaTerminoPago");
                }
            }
        }

        /// <summary>
        /// Foreign key to Factura. It is kept in step with the Factura navigation property in both
        /// directions.
        /// </summary>
        [DataMember]
        public long IDFactura
        {
            get
            {
                return _iDFactura;
            }
            set
            {
                if (_iDFactura != value)
                {
                	// The original value is recorded before the field changes, so the tracker
                	// keeps the value that was there before this edit.
                	ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    
        			// While deserializing, the navigation property may not be set yet, so it is
        			// not cleared.
        			if (!IsDeserializing)
        			{		
                        // Example: Factura has IDDocumento 7 and IDFactura is set to 9. The stale
                        // Factura is set to null, which removes this row from its TerminosPago
                        // collection, and then 9 is stored.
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

        [DataMember]
        public long IDTerminoPago
        {
            get
            {
                return _iDTerminoPago;
            }
            set
            {
                if (_iDTerminoPago != value)
                {
                	ChangeTracker.RecordOriginalValue("IDTerminoPago", _iDTerminoPago);
                    
        			if (!IsDeserializing)
        			{		
                        if (TerminoPago != null && TerminoPago.IDTerminoPago != value)
                        {
                            TerminoPago = null;
                        }
                    }
                    _iDTerminoPago = value;
                    OnPropertyChanged("IDTerminoPago");
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value, so setting 1.00 over 1.0 is not treated as a change
        /// and records nothing.
        /// </summary>
        [DataMember]
        public decimal Monto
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

        [DataMember]
        public long IDMoneda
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
                    
        			if (!IsDeserializing)
        			{		
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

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
                	ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        [DataMember]
        public decimal ValorCotizacion
        {
            get
            {
                return _valorCotizacion;
            }
            set
            {
                if (_valorCotizacion != value)
                {
                	ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }

        /// <summary>
        /// The audit fields are plain tracked properties. Nothing in this class fills them in
        /// automatically.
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

        [DataMember]
        public System.DateTime FechaCreacion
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

        [DataMember]
        public System.DateTime? FechaModificacion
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

        /// <summary>
        /// Nullable doubles compare with lifted !=, so null over null is no change, while null over
        /// 0 is a change.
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

        /// <summary>
        /// String != compares contents, so assigning an equal string from another instance does
        /// nothing.
        /// </summary>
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
        #endregion

    

        #region Navigation Properties

        /// <summary>
        /// Setting this runs FixupFactura, which updates both Factura.TerminosPago and IDFactura.
        /// </summary>
        [DataMember]
        public Factura Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                	// With ManualPropertySet on, the old value is not kept, because neither fixup
                	// nor notification will run.
                	var previousValue = ChangeTracker.ManualPropertySet ? null : _factura;
                    
                    // The field is assigned before fixup. When FixupFactura then sets IDFactura,
                    // the key check in that setter sees the new Factura, whose IDDocumento
                    // matches, so it does not null it again.
                    _factura = value;
                    // Navigation changes raise only OnNavigationPropertyChanged, so by themselves
                    // they never switch the tracker state to Modified. The IDFactura write inside
                    // the fixup does that when the key actually changes.
                    if (!ChangeTracker.ManualPropertySet)
                    {           
                        FixupFactura(previousValue);
                        OnNavigationPropertyChanged("Factura");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Factura, through FixupMoneda and IDMoneda.
        /// </summary>
        [DataMember]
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
                	var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {           
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Factura, through FixupTerminoPago and IDTerminoPago.
        /// </summary>
        [DataMember]
        public TerminoPago TerminoPago
        {
            get
            {
                return _terminoPago;
            }
            set
            {
                if (!ReferenceEquals(_terminoPago, value))
                {
                	var previousValue = ChangeTracker.ManualPropertySet ? null : _terminoPago;
                    
                    _terminoPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {           
                        FixupTerminoPago(previousValue);
                        OnNavigationPropertyChanged("TerminoPago");
                    }
                }
            }
        }
        #endregion

        
        /// <summary>
        /// Called by every scalar setter after the new value is stored.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified. Added stays Added, so the row is still inserted rather
            // than updated, and Deleted stays Deleted.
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
        /// Notifies listeners only and leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so listeners subscribe through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the entity, so original values and state travel with it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
        		    // Created on first access, so ChangeTracker is never null when read, and its
        		    // state-change event is hooked at once.
        		    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the old tracker before hooking the new one, so a replaced tracker can no
                // longer clear this row's navigation properties.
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
        /// When the row is about to become Deleted, its links to Factura, Moneda and TerminoPago
        /// are cleared, which also removes it from their collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that
        // performs cascade deletes. This event handler will process notifications
        // that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Marks this row deleted when the principal it is attached to as a handler goes to
            // Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Setters and fixups
        /// check it to skip graph work.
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
            // After deserialization, tracking is always switched on, whatever state was
            // serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
    
        }

        /// <summary>
        /// Each assignment goes through the navigation setter, so the fixups run unless
        /// ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Factura = null;
            Moneda = null;
            TerminoPago = null;
        }

        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides of the Factura link consistent. The steps run in order: detach from the
        /// old Factura, attach to the new one and copy its key, then update the original values.
        /// </summary>
        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing)
           	{
                // This is to avoid creating the full graph of an entity when it is deserialized.
           	    return;
           	}
            
            // Contains is checked first so that removing a row that is not in the collection is
            // never attempted.
            if (previousValue != null && previousValue.TerminosPago.Contains(this))
            {
                previousValue.TerminosPago.Remove(this);
            }
    
            if (Factura != null)
            {
                if (!Factura.TerminosPago.Contains(this))
                {
                    Factura.TerminosPago.Add(this);
                }
                // Copies IDDocumento, not an ID named after Factura. When Factura is set to null,
                // IDFactura keeps its last value.
                IDFactura = Factura.IDDocumento;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original value holds Factura A and the current is B. Setting back
                // to A finds the stored A equal to the current Factura and drops the entry, so the
                // link reads as unchanged. Any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Factura")
                    && (ChangeTracker.OriginalValues["Factura"] == Factura))
                {
                    ChangeTracker.OriginalValues.Remove("Factura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                }
                // A newly attached Factura that is not yet tracked starts tracking, so its later
                // edits are recorded too.
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled)
                {
                    Factura.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupFactura. The row is added to and removed from the collection named
        /// TerminosPago on Moneda, and IDMoneda is copied from Moneda.IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
           	{
                // This is to avoid creating the full graph of an entity when it is deserialized.
           	    return;
           	}
            
            if (previousValue != null && previousValue.TerminosPago.Contains(this))
            {
                previousValue.TerminosPago.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.TerminosPago.Contains(this))
                {
                    Moneda.TerminosPago.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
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
                    Moneda.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupFactura, using TerminoPago.FacturaTerminosPagos as the collection and
        /// copying TerminoPago.IDTerminoPago.
        /// </summary>
        private void FixupTerminoPago(TerminoPago previousValue)
        {
            if (IsDeserializing)
           	{
                // This is to avoid creating the full graph of an entity when it is deserialized.
           	    return;
           	}
            
            if (previousValue != null && previousValue.FacturaTerminosPagos.Contains(this))
            {
                previousValue.FacturaTerminosPagos.Remove(this);
            }
    
            if (TerminoPago != null)
            {
                if (!TerminoPago.FacturaTerminosPagos.Contains(this))
                {
                    TerminoPago.FacturaTerminosPagos.Add(this);
                }
                IDTerminoPago = TerminoPago.IDTerminoPago;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPago")
                    && (ChangeTracker.OriginalValues["TerminoPago"] == TerminoPago))
                {
                    ChangeTracker.OriginalValues.Remove("TerminoPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TerminoPago", previousValue);
                }
                if (TerminoPago != null && !TerminoPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    TerminoPago.StartTracking();
                }
            }
        }

        #endregion

        #region Interface 

        // Returns default identity hash
        public override int GetHashCode() 
        { 
            // A saved row hashes by its key. For example, ID 42 hashes to 42. Before a key is
            // assigned, the object's default hash is used, so the hash changes once the key is
            // set.
            if (ID > 0)
                return (int) ID;

            return base.GetHashCode(); 
        }


        /// <summary>
        /// No validation rules; this always succeeds.
        /// </summary>
        void ISTEntity.Validate()
        {
        }
        /// <summary>
        /// Returns null rather than an empty list, so callers must handle null.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }

        // Returns true if these objects have the same identity (equal PKs and types).
        public override bool Equals(object o)
        {
            // Equality is decided by IsEntityEqual, which GetHashCode mirrors by hashing on ID.
            return this.IsEntityEqual(o);

        }
        #endregion

        #region Methods
        public override string ToString()
        {
            // Produces symbol, grouped amount with two decimals, and TerminoPago's own text. For
            // example, symbol "$", Monto 1234.5, in a culture with comma grouping and a dot for
            // decimals, gives "$ 1,234.50 - " followed by TerminoPago. A null Moneda leaves the
            // symbol blank.
            return string.Format("{0} {1:0,0.00} - {2}", MonedaSimbolo, Monto, TerminoPago);
        }
        #endregion

        #region Facades

        public string TerminoPagoCodigo
        {
            // TerminoPagoCodigo, TerminoPagoNombre and MonedaNombre read the related entity with
            // no null check, so TerminoPago or Moneda must be loaded first.
            get { return TerminoPago.Codigo; }
        }

        public string TerminoPagoNombre
        {
            get { return TerminoPago.Nombre; }
        }

        public string MonedaNombre
        {
            get { return Moneda.Nombre; }
        }

        public string MonedaSimbolo
        {
            // Unlike the other facades, this one checks for null and returns an empty string when
            // Moneda is not loaded.
            get { return (Moneda != null) ? Moneda.Simbolo : ""; }
        }

        #endregion
    }
}
