/*
 * Holds one dated pair of decimal values, Compra and Venta, tied to a Moneda and a Sucursal by
 * foreign keys, plus audit fields and a RowVersion, as a self-tracking entity that records its own
 * edits. Each scalar setter stores the old value in the ChangeTracker and then calls
 * OnPropertyChanged, which moves the state to Modified. The Moneda and Sucursal setters run fixup
 * methods that keep the parent's MonedasCotizaciones collection and the matching ID in step, and
 * record relationship changes. Edits to the FacturasMediosPago collection reach
 * FixupFacturasMediosPago through CollectionChanged, which points each item's Cotizacion at this
 * entity. While IsDeserializing is true, fixups and foreign-key clearing are skipped; tracking is
 * turned on once deserialization ends, and a move to Deleted clears every navigation property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof (Moneda))]
    [KnownType(typeof (Sucursal))]
    [KnownType(typeof(FacturaMedioPago))]
    public partial class MonedaCotizacion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID is a read-only mirror of IDMonedaCotizacion. The empty private setter lets the member
        /// be serialized without a deserialized ID ever changing the key, which comes only from the
        /// IDMonedaCotizacion member.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDMonedaCotizacion; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDMonedaCotizacion"; }}
    
        [DataMember]
        public string IDPropertyName { get { return "IDMonedaCotizacion"; } private set { }}
    
        /// <summary>
        /// Reports a single-column key whose name is the string returned by the IDPropertyName
        /// members above.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; }}
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { }}
    
        [DataMember]
        public long IDMonedaCotizacion
        {
            get { return _iDMonedaCotizacion; }
            set
            {
                // Setting the same value is a no-op. This also keeps assignments that don't change
                // the key from throwing while tracking is on.
                if (_iDMonedaCotizacion != value)
                {
                    // The key may change only when tracking is off or the entity is Added, for
                    // example to receive a generated ID after insert. An Unchanged or Modified
                    // tracked entity throws here, and no original value is ever recorded for the
                    // key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMonedaCotizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMonedaCotizacion = value;
                    OnPropertyChanged("IDMonedaCotizacion");
                }
            }
        }
        private long _iDMonedaCotizacion;
    
        [DataMember]
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    // The old value is captured before the field is overwritten. OnPropertyChanged
                    // then moves an Unchanged entity to Modified, but leaves Added and Deleted as
                    // they are.
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private System.DateTime _fecha;
    
        [DataMember]
        public decimal Compra
        {
            get { return _compra; }
            set
            {
                // Decimals compare by value, so assigning the same Compra again records nothing
                // and raises no event.
                if (_compra != value)
                {
                    ChangeTracker.RecordOriginalValue("Compra", _compra);
                    _compra = value;
                    OnPropertyChanged("Compra");
                }
            }
        }
        private decimal _compra;
    
        [DataMember]
        public decimal Venta
        {
            get { return _venta; }
            set
            {
                if (_venta != value)
                {
                    ChangeTracker.RecordOriginalValue("Venta", _venta);
                    _venta = value;
                    OnPropertyChanged("Venta");
                }
            }
        }
        private decimal _venta;
    
        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    // The original ID is recorded before the navigation check, so it is kept even
                    // when the loaded Moneda is then dropped.
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        // If the loaded Moneda has a different ID from the new key, the reference
                        // is cleared so the key and the object never disagree. Clearing it runs
                        // FixupMoneda, which removes this entity from the old Moneda's collection.
                        // During deserialization, members may arrive in any order, so the check is
                        // skipped. Example: with Moneda.IDMoneda = 1, setting IDMoneda = 2 nulls
                        // Moneda, while setting IDMoneda = 1 keeps it.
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
        private long _iDMoneda;
    
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Same rule as for IDMoneda: a Sucursal whose IDSucursal differs from the new
                    // value is detached, except while deserializing.
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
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
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Lifted nullable comparison: null to null counts as unchanged, and null to any
                // value counts as a change.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<double> Dato1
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
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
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
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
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
        private Nullable<double> _dato3;
    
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
                // Byte arrays compare by reference, so assigning a new array with the same bytes
                // still records an original value and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMediosPago
        {
            get
            {
                // The collection is created lazily with the fixup handler already attached, so
                // items added to a fresh collection are linked back to this entity too.
                if (_facturasMediosPago == null)
                {
                    _facturasMediosPago = new TrackableCollection<FacturaMedioPago>();
                    _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                }
                return _facturasMediosPago;
            }
            set
            {
                if (!ReferenceEquals(_facturasMediosPago, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in manual-set mode.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    			
                    // The handler is moved from the old collection to the new one, so later edits
                    // to the discarded collection no longer change this entity or its tracker.
                    if (_facturasMediosPago != null)
                    {
                        _facturasMediosPago.CollectionChanged -= FixupFacturasMediosPago;
                    }
                    _facturasMediosPago = value;
                    if (_facturasMediosPago != null)
                    {
                        _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                    }
                    // A navigation change raises PropertyChanged but leaves the entity state
                    // untouched; relationship changes are tracked through the tracker's collection
                    // records instead.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasMediosPago"); 
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _facturasMediosPago;
    
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    Moneda previousValue = null;
                    // In manual-set mode only the field is assigned: no previous value is kept,
                    // and neither fixup nor notification runs.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs after the field is assigned because it reads the new Moneda
                        // through the property.
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;
    
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    // Mirrors the Moneda setter: the previous Sucursal is kept only when fixup
                    // will run.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // State rule: Unchanged and Modified become Modified, while Added stays Added and
            // Deleted stays Deleted. For example, editing Venta on a deleted entity does not bring
            // it back to Modified.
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
        /// Unlike OnPropertyChanged, this never changes the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation: callers subscribe only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

    
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so every setter can use ChangeTracker
                // without a null check.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The state-change subscription moves with the tracker, so only the current
                // tracker can trigger ClearNavigationProperties.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Any other new state is ignored. A move to Deleted detaches the entity from its
            // parents and payment items.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a principal moving to Deleted cascades; other state changes leave this entity
            // as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Set by the two serialization callbacks below. While it is true, the ID setters keep
        /// their navigation references and all three fixup methods return at once.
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
            // Tracking is switched on only after the whole object is read. From then on, edits are
            // recorded, and changing IDMonedaCotizacion throws unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // The collection is cleared before the references are nulled. Each null assignment
            // then runs its fixup, removing this entity from the previous Moneda and Sucursal
            // collections. IDMoneda and IDSucursal keep their values, because fixup copies IDs
            // only from a non-null parent.
            FacturasMediosPago.Clear();
            Moneda = null;
            Sucursal = null;
        }

        #endregion
        #region Association Fixup
    
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The entity leaves the old parent's collection before joining the new one, so it
            // never sits in both.
            if (previousValue != null && previousValue.MonedasCotizaciones.Contains(this))
            {
                previousValue.MonedasCotizaciones.Remove(this);
            }
    
            if (Moneda != null)
            {
                // The Contains check keeps the entity from being added twice when the parent's
                // collection already holds it.
                if (!Moneda.MonedasCotizaciones.Contains(this))
                {
                    Moneda.MonedasCotizaciones.Add(this);
                }
    			// The key follows the object. Example: switching from Moneda A (ID 1) to B (ID 2)
    			// sets IDMoneda to 2 and records 1 as its original. Because B's ID matches, the
    			// IDMoneda setter leaves Moneda as B.
    			if (IDMoneda != Moneda.IDMoneda)
                {
                    IDMoneda = Moneda.IDMoneda;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A return to the recorded original reference cancels the change. Example: A→B
                // records A, then B→A finds A as original and current and removes the entry, while
                // any other change records the previous value.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                // A newly attached Moneda starts tracking when this entity tracks, so tracking
                // spreads across the graph.
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupMoneda, applied to Sucursal, IDSucursal and
        /// Sucursal.MonedasCotizaciones.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MonedasCotizaciones.Contains(this))
            {
                previousValue.MonedasCotizaciones.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.MonedasCotizaciones.Contains(this))
                {
                    Sucursal.MonedasCotizaciones.Add(this);
                }
    			if (IDSucursal != Sucursal.IDSucursal)
                {
                    IDSucursal = Sucursal.IDSucursal;
                }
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
                    Sucursal.StartTracking();
                }
            }
        }
    
        private void FixupFacturasMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Each added item is pointed at this entity. When tracking is on, the item is also
            // made to track and the addition is recorded under FacturasMediosPago.
            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.Cotizacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMediosPago", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    // An item's Cotizacion is cleared only if it still points here. An item
                    // already moved to another MonedaCotizacion keeps its new link.
                    if (ReferenceEquals(item.Cotizacion, this))
                    {
                        item.Cotizacion = null;
                    }
                    // Removals are recorded whether or not the item's link was cleared.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMediosPago", item);
                    }
                }
            }
        }

        #endregion
    }
}
