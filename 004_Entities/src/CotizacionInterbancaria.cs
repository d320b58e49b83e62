/*
 * Holds one row keyed by IDCotizacionInterbancaria, with IDPais, IDMoneda, Fecha, a decimal Valor,
 * creation and modification columns, a RowVersion and six Dato fields, as a data contract that
 * tracks its own changes. Every scalar setter ignores an equal value. Otherwise it records the old
 * value in ChangeTracker, stores the new one and calls OnPropertyChanged, which marks the entity
 * Modified and raises PropertyChanged. The key setter instead refuses changes once the entity is
 * tracked and not Added. ChangeTracker is created lazily and subscribes HandleObjectStateChanging,
 * and the serialization callbacks flag deserialization and switch tracking on when it ends.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so an instance reached
    /// twice in a graph is written once and referenced afterwards.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CotizacionInterbancaria : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Single key backing field, read by both ID and IDCotizacionInterbancaria.
        /// </summary>
        private long _iDCotizacionInterbancaria;
    
        /// <summary>
        /// Key alias for generic callers. Its setter stores nothing, so the key is written only
        /// through IDCotizacionInterbancaria and its tracking check.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCotizacionInterbancaria; }
            private set { }
        }
    
        /// <summary>
        /// Key property name as a static value, usable without an instance; it matches the instance
        /// IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCotizacionInterbancaria"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDCotizacionInterbancaria"; } private set { } }

        /// <summary>
        /// True because the key is the single column IDCotizacionInterbancaria, not a composite.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
    	/// <summary>
    	/// Unlike the other setters, this one records no original value: a key change is either
    	/// refused or made while the entity is Added or untracked.
    	/// </summary>
    	[DataMember]
    	public long IDCotizacionInterbancaria
    	{
    	    get
    	    {
    	        return _iDCotizacionInterbancaria;
    	    }
    	    set
    	    {
    	        if (_iDCotizacionInterbancaria != value)
    	        {
    	            // Example: with tracking on and state Unchanged, setting 7 to 8 throws. An
    	            // Added entity takes the new key and keeps its Added state, because
    	            // OnPropertyChanged leaves Added alone.
    	            if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    	            {
    	                throw new InvalidOperationException("The property 'IDCotizacionInterbancaria' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    	            }
    	                _iDCotizacionInterbancaria = value;
    	            OnPropertyChanged("IDCotizacionInterbancaria");
    	        }
    	    }
    	}

        private long _iDPais;
    
    	[DataMember]
    	public long IDPais
    	{
    	    get
    	    {
    	        return _iDPais;
    	    }
    	    set
    	    {
    	        if (_iDPais != value)
    	        {
    	            // The old value is recorded before the field is overwritten so the tracker
    	            // keeps what was there first. Every scalar setter below follows the same
    	            // order.
    	            ChangeTracker.RecordOriginalValue("IDPais", _iDPais);
    	                _iDPais = value;
    	            OnPropertyChanged("IDPais");
    	        }
    	    }
    	}

        private long _iDMoneda;
    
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
    	                _iDMoneda = value;
    	            OnPropertyChanged("IDMoneda");
    	        }
    	    }
    	}

        private DateTime _fecha;
    
    	[DataMember]
    	public DateTime Fecha
    	{
    	    get
    	    {
    	        return _fecha;
    	    }
    	    set
    	    {
    	        // DateTime equality compares ticks only, so the same instant with a different Kind
    	        // counts as unchanged and records nothing.
    	        if (_fecha != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Fecha", _fecha);
    	                _fecha = value;
    	            OnPropertyChanged("Fecha");
    	        }
    	    }
    	}

        private decimal _valor;
    
    	[DataMember]
    	public decimal Valor
    	{
    	    get
    	    {
    	        return _valor;
    	    }
    	    set
    	    {
    	        // Decimal comparison is by value, so replacing 1.0m with 1.00m is treated as no
    	        // change even though the scale differs.
    	        if (_valor != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Valor", _valor);
    	                _valor = value;
    	            OnPropertyChanged("Valor");
    	        }
    	    }
    	}

        private long _usrCreacion;
    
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

        private DateTime _fechaCreacion;
    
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

        /// <summary>
        /// The lifted != treats null and a number as different and two nulls as equal, so clearing
        /// an already null user does nothing.
        /// </summary>
        private long? _usrModificacion;
    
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

        private DateTime? _fechaModificacion;
    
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

        /// <summary>
        /// Arrays compare by reference here, so assigning a new array with the same bytes still
        /// records the old one and marks the entity Modified.
        /// </summary>
        private byte[] _rowVersion;
    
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

        private double? _dato1;
    
    	[DataMember]
    	public double? Dato1
    	{
    	    get
    	    {
    	        return _dato1;
    	    }
    	    set
    	    {
    	        // Because NaN never equals itself, assigning double.NaN when the field already
    	        // holds NaN still records a change and raises PropertyChanged.
    	        if (_dato1 != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato1", _dato1);
    	                _dato1 = value;
    	            OnPropertyChanged("Dato1");
    	        }
    	    }
    	}

        private double? _dato2;
    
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

        private double? _dato3;
    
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

        private string _dato4;
    
    	[DataMember]
    	public string Dato4
    	{
    	    get
    	    {
    	        return _dato4;
    	    }
    	    set
    	    {
    	        // String != compares contents, so an equal string from another instance is not
    	        // recorded as a change.
    	        if (_dato4 != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato4", _dato4);
    	                _dato4 = value;
    	            OnPropertyChanged("Dato4");
    	        }
    	    }
    	}

        private string _dato5;
    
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

        private string _dato6;
    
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


        /// <summary>
        /// Added and Deleted are left alone so a pending insert or delete is not turned into an
        /// update. Any other state becomes Modified; for example, Unchanged becomes Modified after
        /// a Valor edit. Listeners are raised afterwards with the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, for changes to related
        /// objects rather than to this row's own columns.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: handlers attach only through an INotifyPropertyChanged
        /// reference and are kept in the private _propertyChanged delegate.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The getter never returns null. It builds a tracker on first use and subscribes
        /// HandleObjectStateChanging, so setters can call RecordOriginalValue on a brand-new
        /// entity.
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
                // Unsubscribing from the replaced tracker stops it from calling back into this
                // entity. A null value leaves no tracker until the getter creates one.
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
        /// On a move to Deleted it calls ClearNavigationProperties, which does nothing in this
        /// class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Lets this entity follow another object's deletion: when the state change it receives
        /// goes to Deleted, it calls MarkAsDeleted on itself.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are restored. Enabling tracking here means later edits are
        /// recorded and the key check in IDCotizacionInterbancaria applies.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// A saved entity hashes by its key; for example, ID 42 gives 42. An entity with ID 0 or
        /// less falls back to the reference-based hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }
}
