/*
 * Holds one OrdenInsumoConsumido row as a serializable data contract: its key, three foreign keys,
 * audit fields and a RowVersion, plus references to the MovimientoStock, OrdenInsumo and Remito it
 * belongs to. Scalar setters record the old value in an ObjectChangeTracker and raise
 * OnPropertyChanged, which also turns an unchanged entity into a Modified one. Reference setters
 * call a Fixup method that moves this entity between the parents' collections, copies the parent's
 * key into the matching foreign key and records the old reference. Foreign-key setters in turn
 * drop a reference whose key no longer matches, so both sides stay in step. Serialization
 * callbacks suspend fixup while a graph is read and switch tracking on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using MileLio.Commons.Interfaces;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    #region OrdenInsumoConsumido entity
    [KnownType(typeof(Remito))]
    [KnownType(typeof(MovimientoStock))]
    [KnownType(typeof(OrdenInsumo))]
    [DataContract(IsReference = true)]
    public partial class OrdenInsumoConsumido : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key; the empty setter lets the member be a DataMember, and any
        /// value written to it is discarded.
        /// </summary>
        [DataMember]
        public long ID {get { return _iDOrdenInsumoConsumido; } private set { }}
        
        /// <summary>
        /// The static and instance forms both report the key property's name and that the key is a
        /// single property, so callers can ask with or without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName {get { return "IDOrdenInsumoConsumido"; }}
        [DataMember]
        public string IDPropertyName {get { return "IDOrdenInsumoConsumido"; } private set { }}
        [DataMember]
        public static bool StaticHasOnePropertyID {get { return true; }}
        [DataMember]
        public bool HasOnePropertyID {get { return true; } private set { }}
	
    
        [DataMember]
        public long IDOrdenInsumoConsumido
        {
            get { return _iDOrdenInsumoConsumido; }
            set
            {
                // Equal values return early, so reassigning the current key neither throws nor
                // marks the entity Modified.
                if (_iDOrdenInsumoConsumido != value)
                {
                    // With tracking on, the key may only change while the entity is Added; in any
                    // other state the write throws before the field changes.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'IDOrdenInsumoConsumido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _iDOrdenInsumoConsumido = value;
                    OnPropertyChanged("IDOrdenInsumoConsumido");
                }
            }
        }
        private long _iDOrdenInsumoConsumido;
    
        [DataMember]
        public long IDInsumo
        {
            get { return _iDInsumo; }
            set
            {
                if (_iDInsumo != value)
                {
                    // The old key is recorded before anything else changes.
                    ChangeTracker.RecordOriginalValue("IDInsumo", _iDInsumo);
                    if (!IsDeserializing)
                    {
                        // A loaded Insumo whose IDOrdenInsumo differs from the new key is
                        // detached, and clearing it runs FixupInsumo, which removes this entity
                        // from that parent's InsumosConsumidos. When the values match, as when
                        // FixupInsumo itself copies the key here, the reference is kept. During
                        // deserialization the check is skipped because related objects may not be
                        // filled in yet.
                        if (Insumo != null && Insumo.IDOrdenInsumo != value)
                        {
                            Insumo = null;
                        }
                    }
                    _iDInsumo = value;
                    OnPropertyChanged("IDInsumo");
                }
            }
        }
        private long _iDInsumo;
    
        [DataMember]
        public long IDRemito
        {
            get { return _iDRemito; }
            set
            {
                if (_iDRemito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDInsumo, matched against the Remito's IDDocumento.
                        if (Remito != null && Remito.IDDocumento != value)
                        {
                            Remito = null;
                        }
                    }
                    _iDRemito = value;
                    OnPropertyChanged("IDRemito");
                }
            }
        }
        private long _iDRemito;
    
        [DataMember]
        public long IDMovimientoStock
        {
            get { return _iDMovimientoStock; }
            set
            {
                if (_iDMovimientoStock != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMovimientoStock", _iDMovimientoStock);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDInsumo, matched against
                        // MovimientoStock.IDMovimientoStock.
                        if (MovimientoStock != null && MovimientoStock.IDMovimientoStock != value)
                        {
                            MovimientoStock = null;
                        }
                    }
                    _iDMovimientoStock = value;
                    OnPropertyChanged("IDMovimientoStock");
                }
            }
        }
        private long _iDMovimientoStock;
    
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
                // Nullable comparison treats two nulls as equal, so assigning null to a null field
                // does nothing.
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
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still records the old array and marks the entity Modified.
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
        public MovimientoStock MovimientoStock
        {
            get { return _movimientoStock; }
            set
            {
                if (!ReferenceEquals(_movimientoStock, value))
                {
                    // With ManualPropertySet on, only the field is assigned: no previous value is
                    // kept, no fixup runs and no event fires, so parent collections and
                    // IDMovimientoStock stay as they were.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _movimientoStock : null;
                    _movimientoStock = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs after the field is set because it reads MovimientoStock to
                        // find the new parent and its key.
                        FixupMovimientoStock(previousValue);
                        OnNavigationPropertyChanged("MovimientoStock");
                    }
                }
            }
        }
        private MovimientoStock _movimientoStock;
    
        [DataMember]
        public OrdenInsumo Insumo
        {
            get { return _insumo; }
            set
            {
                if (!ReferenceEquals(_insumo, value))
                {
                    // Same pattern as MovimientoStock, with FixupInsumo keeping the OrdenInsumo
                    // side in step.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _insumo : null;
                    _insumo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupInsumo(previousValue);
                        OnNavigationPropertyChanged("Insumo");
                    }
                }
            }
        }
        private OrdenInsumo _insumo;
    
        [DataMember]
        public Remito Remito
        {
            get { return _remito; }
            set
            {
                if (!ReferenceEquals(_remito, value))
                {
                    // Same pattern as MovimientoStock, with FixupRemito keeping the Remito side in
                    // step.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _remito : null;
                    _remito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemito(previousValue);
                        OnNavigationPropertyChanged("Remito");
                    }
                }
            }
        }
        private Remito _remito;

        #endregion

        #region ChangeTracking

        #region Změna sledování klienta
        /// <summary>
        /// Only scalar setters come here; an Unchanged entity becomes Modified, while Added and
        /// Deleted keep their state so new rows stay inserts and removed rows stay deletes.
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
        /// Reference changes notify listeners but leave the state alone; the foreign key that fixup
        /// copies goes through OnPropertyChanged instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation means subscribers must go through INotifyPropertyChanged to
        /// attach.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region Change Tracking Properties

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access, so the getter never returns null; each new or replaced
                // tracker gets HandleObjectStateChanging attached, and a replaced one is detached
                // so it no longer drives this entity.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted clears all three references, and each setter's fixup removes this
            // entity from its parent's collection and records the old parent.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // A principal moving to Deleted makes this dependent deleted as well by calling
                // MarkAsDeleted on it.
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between the two serialization callbacks; setters and fixups check it to skip
        /// collection updates and key matching while the graph is only partly built.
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
            // Tracking is switched on after every deserialization, so from then on key changes are
            // guarded and original values are collected.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            MovimientoStock = null;
            Insumo = null;
            Remito = null;
        }

        #endregion
    
        #region Associations
    
        /// <summary>
        /// Keeps both sides of the MovimientoStock link in step. Example: moving from parent P to Q
        /// removes this from P.OrdenesInsumosConsumidos, adds it to Q's collection once, and sets
        /// IDMovimientoStock to Q's key; that setter then sees matching keys and keeps Q.
        /// </summary>
        private void FixupMovimientoStock(MovimientoStock previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OrdenesInsumosConsumidos.Contains(this))
            {
                previousValue.OrdenesInsumosConsumidos.Remove(this);
            }
    
            // Setting the reference to null only detaches; IDMovimientoStock keeps its last value.
            if (MovimientoStock != null)
            {
                if (!MovimientoStock.OrdenesInsumosConsumidos.Contains(this))
                {
                    MovimientoStock.OrdenesInsumosConsumidos.Add(this);
                }
                IDMovimientoStock = MovimientoStock.IDMovimientoStock;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original values compare by reference: after P to Q the entry records P, and if
                // the reference later returns to P the entry is removed because the link is back
                // to where it started.
                if (ChangeTracker.OriginalValues.ContainsKey("MovimientoStock")
                    && (ChangeTracker.OriginalValues["MovimientoStock"] == MovimientoStock))
                {
                    ChangeTracker.OriginalValues.Remove("MovimientoStock");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MovimientoStock", previousValue);
                }
                // A parent attached to a tracked entity is put under tracking too, so its own
                // later changes are recorded.
                if (MovimientoStock != null && !MovimientoStock.ChangeTracker.ChangeTrackingEnabled)
                {
                    MovimientoStock.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupMovimientoStock for the OrdenInsumo link, using InsumosConsumidos and
        /// IDOrdenInsumo as the key.
        /// </summary>
        private void FixupInsumo(OrdenInsumo previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.InsumosConsumidos.Contains(this))
            {
                previousValue.InsumosConsumidos.Remove(this);
            }
    
            if (Insumo != null)
            {
                if (!Insumo.InsumosConsumidos.Contains(this))
                {
                    Insumo.InsumosConsumidos.Add(this);
                }
                IDInsumo = Insumo.IDOrdenInsumo;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Insumo")
                    && (ChangeTracker.OriginalValues["Insumo"] == Insumo))
                {
                    ChangeTracker.OriginalValues.Remove("Insumo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Insumo", previousValue);
                }
                if (Insumo != null && !Insumo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Insumo.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupMovimientoStock for the Remito link, using InsumosConsumidosOrden and
        /// IDDocumento as the key.
        /// </summary>
        private void FixupRemito(Remito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.InsumosConsumidosOrden.Contains(this))
            {
                previousValue.InsumosConsumidosOrden.Remove(this);
            }
    
            if (Remito != null)
            {
                if (!Remito.InsumosConsumidosOrden.Contains(this))
                {
                    Remito.InsumosConsumidosOrden.Add(this);
                }
                IDRemito = Remito.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Remito")
                    && (ChangeTracker.OriginalValues["Remito"] == Remito))
                {
                    ChangeTracker.OriginalValues.Remove("Remito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Remito", previousValue);
                }
                if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Remito.StartTracking();
                }
            }
        }

        #endregion
    
        #endregion

        /// <summary>
        /// A positive ID yields the key cast to int, so 42 gives 42; zero or negative IDs fall back
        /// to the reference-based hash. In an unchecked context the cast keeps only the low 32
        /// bits, so 4294967338 also gives 42.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID>0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }

    #endregion

}
