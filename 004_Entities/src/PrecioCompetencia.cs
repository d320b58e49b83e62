/*
 * Holds one price record with a company string, a currency, an optional SKU link, a product link,
 * audit fields and six free data slots, and tracks its own changes through an ObjectChangeTracker.
 * Scalar setters record the old value and mark the entity Modified. Reference setters run a fixup
 * that keeps the related entity's collection and the matching key property in step. A tracker
 * state change to Deleted clears the references. While deserialization runs, fixups are skipped;
 * once it ends, tracking is switched on. Validate normalizes Empresa and rejects records missing
 * required values.
 */
namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
	using MileLio.Commons.Utils;
	using MileLio.Commons.Interfaces;
	using MileLio.Commons.Exceptions.Validation;

    /// <summary>
    /// IsReference=true makes the DataContractSerializer keep object identity, so the cycles formed
    /// by this entity and the collections of its related entities serialize each object once. The
    /// KnownType entries let it handle the related types.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(ProductoEmpresa))]
    public class PrecioCompetencia: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Single backing field behind both ID and IDPrecioCompetencia, so the two always return
        /// the same key.
        /// </summary>
        private  long _iDPrecioCompetencia;

        [DataMember]
        public  long ID
        {
            get { return _iDPrecioCompetencia; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPrecioCompetencia"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDPrecioCompetencia"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDPrecioCompetencia
        {
            get
            {
                return _iDPrecioCompetencia;
            }
            set
            {
                // Unlike the other scalars, the key records no original value. It may change only
                // while tracking is off or the entity is Added; otherwise the setter throws before
                // assigning.
                if (_iDPrecioCompetencia != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPrecioCompetencia' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPrecioCompetencia = value;
        	        OnPropertyChanged("IDPrecioCompetencia");
                }
            }
        }
        private  string _empresa;
    	[DataMember]
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                // Shared setter pattern: an equal value is a no-op, so reassigning the same text
                // does not mark the entity Modified. Otherwise the old value is recorded before
                // the overwrite, and OnPropertyChanged then updates the state.
                if (_empresa != value)
                {
                    ChangeTracker.RecordOriginalValue("Empresa", _empresa);
                    _empresa = value;
                    OnPropertyChanged("Empresa");
                }
            }
        }
        private  decimal _precio;
    	[DataMember]
        public decimal Precio
        {
            get
            {
                return _precio;
            }
            set
            {
                if (_precio != value)
                {
                    ChangeTracker.RecordOriginalValue("Precio", _precio);
                    _precio = value;
                    OnPropertyChanged("Precio");
                }
            }
        }
        private  long? _iDSKUEmpresa;
    	[DataMember]
        public long? IDSKUEmpresa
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
                    // During deserialization the key and the reference are restored separately, so
                    // neither may clear the other.
                    if (!IsDeserializing)
                    {
                        // Drops a loaded SKUEmpresa whose key no longer matches. Trace: key 5 with
                        // SKUEmpresa 5, then set to 7. Clearing the reference runs
                        // FixupSKUEmpresa, which briefly writes null to this key through a nested
                        // setter call. This outer call then assigns 7, so the final value is the
                        // one requested.
                        if (this.SKUEmpresa != null && this.SKUEmpresa.IDSKUEmpresa != value)
                        {
                            this.SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private  DateTime? _fechaRelevado;
    	[DataMember]
        public DateTime? FechaRelevado
        {
            get
            {
                return _fechaRelevado;
            }
            set
            {
                if (_fechaRelevado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaRelevado", _fechaRelevado);
                    _fechaRelevado = value;
                    OnPropertyChanged("FechaRelevado");
                }
            }
        }
        private  long _iDMoneda;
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
                        // Same mismatch rule as for SKUEmpresa, but FixupMoneda leaves the key
                        // alone when the reference becomes null, so no nested key write happens
                        // here.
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
        private  long _usrCreacion;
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
        private  DateTime _fechaCreacion;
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
        private  long? _usrModificacion;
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
        private  DateTime? _fechaModificacion;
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
        private  double? _dato1;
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
        private  double? _dato2;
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
        private  double? _dato3;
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
        private  string _dato4;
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
        private  string _dato5;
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
        private  string _dato6;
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
        private  byte[] _rowVersion;
    	[DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // records an original value and marks the entity Modified.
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
        /// Required product key, kept in step with ProductoEmpresa the same way as IDMoneda.
        /// Clearing the reference leaves this key unchanged.
        /// </summary>
        private long _iDProductoEmpresa;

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

        private Moneda _moneda;

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // Only a different instance counts as a change. When ManualPropertySet is on, the
                // field is stored without fixup or event, and previousValue is null so no old
                // collection is touched.
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup must run before the event so that listeners see the collection and
                        // IDMoneda already updated.
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
    
        private SKUEmpresa _sKUEmpresa;

        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                // Same flow as Moneda. Setting null here also resets IDSKUEmpresa to null through
                // the fixup.
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
    
        private ProductoEmpresa _productoEmpresa;

        [DataMember]
        public ProductoEmpresa ProductoEmpresa
        {
            get { return _productoEmpresa; }
            set
            {
                // Same flow as Moneda. Setting null leaves IDProductoEmpresa at its old value.
                if (!ReferenceEquals(_productoEmpresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _productoEmpresa;
                    _productoEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProductoEmpresa(previousValue);
                        OnNavigationPropertyChanged("ProductoEmpresa");
                    }
                }
            }
        }

        #endregion

        #region ChangeTracking
    
        #region Change Tracking Methods
    	
        /// <summary>
        /// Added and Deleted are kept as they are, so that editing a new or deleted entity does not
        /// turn its pending insert or delete into an update. Any other state becomes Modified
        /// before listeners are notified.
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
        /// Raises the event without touching the state. Reference changes are recorded through
        /// original values in the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    
        #region INotifyPropertyChanged
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference.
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

        #endregion

		#region ObjectChangeTracker
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Created lazily and hooked on first access. Since every setter reads
				// ChangeTracker, a tracker exists as soon as any property is written.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// The old tracker is unhooked first, so a replaced tracker can no longer clear
				// this entity's references when its state changes.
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

        private bool _isDeserializing;

		protected bool IsDeserializing 
		{ 
			get { return _isDeserializing; }
			private set { _isDeserializing = value; }
		}

		/// <summary>
		/// The serializer calls this before restoring members. The flag suppresses fixups and the
		/// key-mismatch clearing in the setters.
		/// </summary>
		[OnDeserializing()]
		public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
	
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is enabled only after all members are restored, so the restore itself
            // records no original values.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
		
		/// <summary>
		/// Each assignment goes through its setter, so the fixups remove this entity from every
		/// related collection. Only IDSKUEmpresa is reset to null; IDMoneda and IDProductoEmpresa
		/// keep their values.
		/// </summary>
		protected virtual void ClearNavigationProperties()
        {
            Moneda = null;
            SKUEmpresa = null;
            ProductoEmpresa = null;
        }
		
		#region Complex types
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts to a transition into Deleted by detaching from all related entities.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Intended to be attached to another entity's tracker. When that entity moves to Deleted,
        /// this one is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
		#endregion
		
		#region Association Fixup
    
        /// <summary>
        /// Order matters: leave the old currency's collection, join the new one, copy its key, and
        /// only then update the tracking records.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks make add and remove idempotent, so fixups triggered from either
            // side of the link do not duplicate or fail.
            if (previousValue != null && previousValue.PreciosCompetenciaSKUs.Contains(this))
            {
                previousValue.PreciosCompetenciaSKUs.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.PreciosCompetenciaSKUs.Contains(this))
                {
                    Moneda.PreciosCompetenciaSKUs.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Handles a change that reverts. Trace A to B to A: the first change records A;
                // the second finds the recorded A equal to the current A and removes the entry, so
                // no reference change remains to save.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                // A newly linked currency starts tracking too, so its side of the link is also
                // recorded.
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// skipKeys defaults to false, and no call here passes it, so clearing the reference also
        /// nulls IDSKUEmpresa. Passing true keeps the key.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PreciosCompetencia.Contains(this))
            {
                previousValue.PreciosCompetencia.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.PreciosCompetencia.Contains(this))
                {
                    SKUEmpresa.PreciosCompetencia.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            else if (!skipKeys)
            {
                IDSKUEmpresa = null;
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
    
        /// <summary>
        /// Same steps as FixupMoneda for the product link. A null product leaves the key as it was.
        /// </summary>
        private void FixupProductoEmpresa(ProductoEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PreciosCompetencia.Contains(this))
            {
                previousValue.PreciosCompetencia.Remove(this);
            }
    
            if (ProductoEmpresa != null)
            {
                if (!ProductoEmpresa.PreciosCompetencia.Contains(this))
                {
                    ProductoEmpresa.PreciosCompetencia.Add(this);
                }
                IDProductoEmpresa = ProductoEmpresa.IDProductoEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa")
                    && ChangeTracker.OriginalValues["ProductoEmpresa"] == ProductoEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
                }
                if (ProductoEmpresa != null && !ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProductoEmpresa.StartTracking();
                }
            }
        }

        #endregion

		#endregion ChangeTracking

#endregion

        #region STAuditableEntity

        public override int GetHashCode()
        {
            // A saved entity hashes by its key; one with key 0 uses the object hash, so the hash
            // changes once a positive key is assigned. Keys above int.MaxValue wrap in the default
            // unchecked cast, e.g. 4294967297 gives 1.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must handle null as meaning no
            // unique constraints.
            return null;
        }

        public void Validate()
        {
            // Goes through the Empresa setter, so if trimming changes the text the entity is
            // marked Modified as part of validation.
            Empresa = StringUtils.TrimOrEmpty(Empresa);

            if (String.IsNullOrEmpty(Empresa))
                throw new InvalidPropertyValueException(this, "Empresa");

            // Only exactly zero is rejected; negative prices pass.
            if (Precio == 0)
                throw new InvalidPropertyValueException(this, "Nombre");

            // A currency counts as present if either the key or the reference is set. Checks run
            // in order, and the first failure is thrown.
            if (IDMoneda == 0 && Moneda == null)
                throw new InvalidPropertyValueException(this, "Moneda");
        }

        public override bool Equals(object o)
        {
            // Delegates to the IsEntityEqual helper, which gives equality semantics that differ
            // from plain reference equality.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Prefixes the currency symbol only when Moneda is loaded. For example, Simbolo "$"
            // and Precio 12.50 give "$ 12.50"; without Moneda the result is just "12.50". The
            // decimal format follows the current culture.
            return (Moneda != null ? Moneda.Simbolo + " " : String.Empty) + Precio.ToString();
        }

        #endregion

    }
}
