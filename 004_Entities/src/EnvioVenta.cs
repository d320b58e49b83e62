/*
 * Holds a sale shipment record as a serializable, self-tracking entity: its key, state code,
 * delivery and record dates, notes, shipping and billing address keys, audit fields, six generic
 * data slots and a row version. Each scalar setter compares the values, passes the old value to
 * the change tracker, stores the new one and calls OnPropertyChanged, which moves the tracker to
 * Modified unless it is Added or Deleted. The two Direccion references and the Facturas collection
 * are kept in step with the foreign keys and with the inverse collections on the other side by the
 * Fixup methods. While deserializing, IsDeserializing suppresses the fixups and the key-driven
 * reference clearing, and tracking is switched on once the object is complete. A move to Deleted
 * empties all navigation properties.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
namespace MileLio.Entities
{
    /// <summary>
    /// These attributes let DataContractSerializer accept Direccion and Factura instances in the
    /// graph, and IsReference=true keeps object identity so the two-way links between this entity,
    /// its addresses and its invoices serialize as references instead of looping.
    /// </summary>
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(Factura))]
    [DataContract(IsReference=true)]
    public class EnvioVenta: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        public EnvioVenta()
        {
        }
        /// <summary>
        /// Backing field for both ID and IDEnvio.
        /// </summary>
        private long _iDEnvio;
        /// <summary>
        /// Integer form of the EstadoEnvioVenta enum; code outside the assembly changes it through
        /// the EstadoEnvioVenta property because this setter is internal.
        /// </summary>
        private int _tEstado;
        private DateTime _estimadoEntrega;
        private DateTime _fecha;
        private string _notas;
        private long _iDDireccionEnvio;
        /// <summary>
        /// Nullable because a billing address is optional, unlike the non-nullable shipping address
        /// key.
        /// </summary>
        private long? _iDDireccionFacturacion;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        /// <summary>
        /// Read-only alias of IDEnvio; the empty private setter lets the serializer assign it
        /// without effect, so the real key arrives through IDEnvio.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return this._iDEnvio;
            }
            private set { }
        }
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDEnvio";
            }
        }
        /// <summary>
        /// Same key name as StaticIDPropertyName, for callers that only have an instance.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDEnvio";
            }
            private set { }
        }
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// True because the key is the single column IDEnvio.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        [DataMember]
        public long IDEnvio
        {
            get
            {
                return this._iDEnvio;
            }
            set
            {
                if (this._iDEnvio != value)
                {
                    // Key changes are only allowed while tracking is off or the entity is still
                    // Added; for example, a tracked Unchanged entity with IDEnvio 5 throws when
                    // set to 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDEnvio' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    // Unlike the other setters, the key setter records no original value; it only
                    // marks the change through OnPropertyChanged.
                    this._iDEnvio = value;
                    OnPropertyChanged("IDEnvio");
                }
            }
        }

        [DataMember]
        public int tEstado
        {
            get
            {
                return this._tEstado;
            }
            internal set
            {
                if (this._tEstado != value)
                {
                    // The old value must be recorded before the field is overwritten, otherwise
                    // the tracker would receive the new value.
                    ChangeTracker.RecordOriginalValue("tEstado", this._tEstado);
                    this._tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        [DataMember]
        public DateTime EstimadoEntrega
        {
            get
            {
                return this._estimadoEntrega;
            }
            set
            {
                if (this._estimadoEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("EstimadoEntrega", this._estimadoEntrega);
                    this._estimadoEntrega = value;
                    OnPropertyChanged("EstimadoEntrega");
                }
            }
        }
        [DataMember]
        public DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                if (this._fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", this._fecha);
                    this._fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        [DataMember]
        public string Notas
        {
            get
            {
                return this._notas;
            }
            set
            {
                if (this._notas != value)
                {
                    ChangeTracker.RecordOriginalValue("Notas", this._notas);
                    this._notas = value;
                    OnPropertyChanged("Notas");
                }
            }
        }
        [DataMember]
        public long IDDireccionEnvio
        {
            get
            {
                return this._iDDireccionEnvio;
            }
            set
            {
                if (this._iDDireccionEnvio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionEnvio", this._iDDireccionEnvio);
                    // During deserialization the key and the reference can arrive in either order,
                    // so the reference is not cleared here or one member would wipe out the other.
                    if (!IsDeserializing)
                    {
                        // A reference whose IDDireccion disagrees with the new key is dropped;
                        // e.g. DireccionEnvio with IDDireccion 7 and a new key of 9 clears the
                        // reference, and its fixup removes this entity from that address's
                        // EnviosVentas while leaving the key alone.
                        if (this.DireccionEnvio != null && this.DireccionEnvio.IDDireccion != value)
                        {
                            this.DireccionEnvio = null;
                        }
                    }
                    this._iDDireccionEnvio = value;
                    OnPropertyChanged("IDDireccionEnvio");
                }
            }
        }
        [DataMember]
        public long? IDDireccionFacturacion
        {
            get
            {
                return this._iDDireccionFacturacion;
            }
            set
            {
                if (this._iDDireccionFacturacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionFacturacion", this._iDDireccionFacturacion);
                    if (!IsDeserializing)
                    {
                        // Clearing the reference runs FixupDireccionFacturacion, which sets this
                        // key to null through this same setter before the outer call stores the
                        // new value; e.g. going from 7 to 9 passes through null and ends at 9,
                        // with two original-value calls.
                        if (this.DireccionFacturacion != null && this.DireccionFacturacion.IDDireccion != value)
                        {
                            this.DireccionFacturacion = null;
                        }
                    }
                    this._iDDireccionFacturacion = value;
                    OnPropertyChanged("IDDireccionFacturacion");
                }
            }
        }
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return this._usrCreacion;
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
        [DataMember]
        public DateTime FechaCreacion
        {
            get
            {
                return this._fechaCreacion;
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
        [DataMember]
        public long? UsrModificacion
        {
            get
            {
                return this._usrModificacion;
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
        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return this._fechaModificacion;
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
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return this._dato1;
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
        [DataMember]
        public Nullable<double> Dato2
        {
            get
            {
                return this._dato2;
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
        [DataMember]
        public Nullable<double> Dato3
        {
            get
            {
                return this._dato3;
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
        [DataMember]
        public string Dato4
        {
            get
            {
                return this._dato4;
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
        [DataMember]
        public string Dato5
        {
            get
            {
                return this._dato5;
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
        [DataMember]
        public string Dato6
        {
            get
            {
                return this._dato6;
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
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                // The array is compared by reference, so assigning a new array with identical
                // bytes still records an original value and marks the entity Modified.
                if (this._rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
    
        #region Navigation Properties
        private Direccion _direccionFacturacion;
        [DataMember]
        public Direccion DireccionFacturacion
        {
            get
            {
                return this._direccionFacturacion;
            }
            set
            {
                // Reference comparison: assigning a different Direccion object with the same data
                // still counts as a change.
                if (!ReferenceEquals(this._direccionFacturacion, value))
                {
                    // With ManualPropertySet only the field is assigned; no fixup, key sync or
                    // notification runs, so the caller must keep keys and inverse collections
                    // consistent.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._direccionFacturacion;
                    this._direccionFacturacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Runs with skipKeys false, so assigning null here also sets
                        // IDDireccionFacturacion to null.
                        FixupDireccionFacturacion(previousValue);
                        OnNavigationPropertyChanged("DireccionFacturacion");
                    }
                }
            }
        }

        private Direccion _direccionEnvio;
        [DataMember]
        public Direccion DireccionEnvio
        {
            get
            {
                return this._direccionEnvio;
            }
            set
            {
                if (!ReferenceEquals(this._direccionEnvio, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._direccionEnvio;
                    this._direccionEnvio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // FixupDireccionEnvio has no null branch for the key, so clearing this
                        // reference leaves IDDireccionEnvio at its last value.
                        FixupDireccionEnvio(previousValue);
                        OnNavigationPropertyChanged("DireccionEnvio");
                    }
                }
            }
        }

        private TrackableCollection<Factura> _facturas;
        [DataMember]
        public TrackableCollection<Factura> Facturas
        {
             // Created on first read and hooked to FixupFacturas, so every add or remove on the
             // collection updates each invoice's back-reference and the tracker.
             get
            {
                if (this._facturas == null)
                    {
                        this._facturas = new TrackableCollection<Factura>();
                        this._facturas.CollectionChanged += FixupFacturas;
                    }
                    return this._facturas;
            }
            set
            {
                if (!ReferenceEquals(this._facturas, value))
                {
                    // Swapping the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set; items already in the new collection raise no
                    // CollectionChanged, so they get no fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The old collection is unhooked so its later changes no longer touch this
                    // entity.
                    if (this._facturas != null)
                    {
                        this._facturas.CollectionChanged -= FixupFacturas;
                    }
                    this._facturas = value;
                    if (this._facturas != null)
                    {
                        this._facturas.CollectionChanged += FixupFacturas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Facturas");
                }
            }
        }
        #endregion
    
        #region ChangeTracking
        /// <summary>
        /// Added and Deleted are kept as they are; any other state, including Unchanged, becomes
        /// Modified on the first scalar change.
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
        /// Navigation changes leave the state alone; they are captured as original values or
        /// collection changes in the Fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must reach the event through an
        /// INotifyPropertyChanged reference.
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
        /// Serialized with the entity; on deserialization the setter receives the incoming tracker
        /// and moves the ObjectStateChanging subscription to it, and any earlier read creates a
        /// fresh tracker lazily.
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
        /// A move to Deleted unlinks the entity from its addresses and invoices.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Once attached to another entity's ObjectStateChanging event, that entity becoming
        /// Deleted marks this one deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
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
            // Tracking is switched on after every deserialization, so changes made by the receiver
            // are recorded from that point.
            ChangeTracker.ChangeTrackingEnabled = true;
        } 
        /// <summary>
        /// Each step goes through the normal setters and fixups: the billing key becomes null, the
        /// shipping key is kept, and clearing Facturas reaches FixupFacturas through the
        /// collection's change event.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.DireccionFacturacion = null;
            this.DireccionEnvio = null;
            this.Facturas.Clear();
        }
        #endregion
    
        #region Association Fixup
        /// <summary>
        /// Keeps the billing reference, its key and the address's EnviosVentasFacturacion
        /// collection consistent; with skipKeys true a null reference leaves the key unchanged.
        /// </summary>
        private void FixupDireccionFacturacion(Direccion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // Removes this entity from the previous address's inverse collection so it is not
            // listed under two addresses.
            if (previousValue != null && previousValue.EnviosVentasFacturacion.Contains(this))
            {
                previousValue.EnviosVentasFacturacion.Remove(this);
            }
        
            if (DireccionFacturacion != null)
            {
                // The Contains check keeps the inverse collection from holding this entity twice
                // when the link is built from either side.
                if (!DireccionFacturacion.EnviosVentasFacturacion.Contains(this))
                {
                    DireccionFacturacion.EnviosVentasFacturacion.Add(this);
                }
                // Copies the address key; e.g. an address with IDDireccion 12 assigned while the
                // key is 4 sets the key to 12, and the key setter then sees a matching reference
                // and keeps it.
                if (IDDireccionFacturacion != DireccionFacturacion.IDDireccion)
                {
                    IDDireccionFacturacion = DireccionFacturacion.IDDireccion;
                }
            }
            else if (!skipKeys)
            {
                IDDireccionFacturacion = null;
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the originally recorded address removes the original entry, so a
                // round trip A to B to A leaves no pending change; otherwise the previous
                // reference is passed to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionFacturacion")
                    && (ChangeTracker.OriginalValues["DireccionFacturacion"] == DireccionFacturacion))
                {
                    ChangeTracker.OriginalValues.Remove("DireccionFacturacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DireccionFacturacion", previousValue);
                }
                // A newly attached address that is not yet tracked starts tracking so its own
                // changes are recorded too.
                if (DireccionFacturacion != null && !DireccionFacturacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    DireccionFacturacion.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupDireccionFacturacion for the shipping address and EnviosVentas, but a
        /// null reference never touches the non-nullable key.
        /// </summary>
        private void FixupDireccionEnvio(Direccion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.EnviosVentas.Contains(this))
            {
                previousValue.EnviosVentas.Remove(this);
            }
        
            if (DireccionEnvio != null)
            {
                if (!DireccionEnvio.EnviosVentas.Contains(this))
                {
                    DireccionEnvio.EnviosVentas.Add(this);
                }
                if (IDDireccionEnvio != DireccionEnvio.IDDireccion)
                {
                    IDDireccionEnvio = DireccionEnvio.IDDireccion;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionEnvio")
                    && (ChangeTracker.OriginalValues["DireccionEnvio"] == DireccionEnvio))
                {
                    ChangeTracker.OriginalValues.Remove("DireccionEnvio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DireccionEnvio", previousValue);
                }
                if (DireccionEnvio != null && !DireccionEnvio.ChangeTracker.ChangeTrackingEnabled)
                {
                    DireccionEnvio.StartTracking();
                }
            }
        }
        /// <summary>
        /// Keeps each invoice's EnvioVenta back-reference in step with membership of Facturas and
        /// records additions and removals for the tracker.
        /// </summary>
        private void FixupFacturas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    // Sets the back-reference on each added invoice so both sides of the link
                    // agree.
                    item.EnvioVenta = this;
        
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Records the addition only while tracking is on, after the invoice itself
                        // has started tracking.
                        ChangeTracker.RecordAdditionToCollectionProperties("Facturas", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    // An invoice that already points at another EnvioVenta keeps that link; only a
                    // back-reference to this entity is cleared.
                    if (ReferenceEquals(item.EnvioVenta, this))
                    {
                        item.EnvioVenta = null;
                    }
        
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive key casts to int, so 1 and 4294967297 both hash to 1; a new entity with key 0
        /// uses the object hash, so its hash changes once a positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0) return (int)this.ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Plain casts in both directions, so an integer with no matching enum member passes
        /// through unchanged.
        /// </summary>
        public MileLio.Commons.Utils.EstadoEnvioVenta EstadoEnvioVenta
        {
            get
            {
                return (MileLio.Commons.Utils.EstadoEnvioVenta)this.tEstado;
            }
            set
            {
                this.tEstado = (int)value;
            }
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Fails only when neither a shipping key nor a shipping address is set; an attached new
        /// address whose key is still 0 passes, and the billing address is not checked because it
        /// is optional.
        /// </summary>
        void ISTEntity.Validate()
        {
            if (IDDireccionEnvio == 0 && (DireccionEnvio == null))
                throw new InvalidPropertyValueException(this, "DireccionEnvio");
        }

        /// <summary>
        /// Returns null to declare no unique constraints beyond the primary key.
        /// </summary>
        List<Commons.Utils.UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }
    }
}
