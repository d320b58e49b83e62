/*
 * Holds one stock-limit record that links an origin Sucursal, a destination Sucursal and an
 * optional Deposito, with a quantity limit and a percentage limit, and supports data-contract
 * serialization and change tracking. Scalar setters record the old value in the
 * ObjectChangeTracker and call OnPropertyChanged, which moves any state other than Added or
 * Deleted to Modified. Navigation setters instead run a Fixup method that keeps the related
 * entity's collection and the matching foreign-key scalar in step with the reference. Foreign-key
 * setters drop a reference whose key no longer matches, so key and reference agree whichever side
 * is set. This cross-syncing is suspended while deserializing, and tracking is switched on once
 * deserialization ends.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using System.Linq;
using System.Linq.Expressions;
using System;
using MileLio.Commons;

namespace MileLio.Entities
{
    /// <summary>
    /// The KnownType attributes let the serializer accept the Sucursal and Deposito instances held
    /// in the navigation properties. IsReference=true keeps shared references in the object graph,
    /// so the cycle back through each parent's collection serializes without looping.
    /// </summary>
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Deposito))]
    [DataContract(IsReference=true)]
    public class StockSucursalLimite: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID mirrors the key column. The empty private setter gives the serializer something to
        /// write to on deserialization, but the value is discarded; the real key arrives through
        /// IDStockSucursalLimite.
        /// </summary>
        [DataMember]
        public long ID
        {
            get  
            { 	
                return IDStockSucursalLimite;	
            }
            private set { }
        }
        
        /// <summary>
        /// The static and instance name properties both return the key property's name, so code can
        /// find the key by name with or without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDStockSucursalLimite"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDStockSucursalLimite"; }
            private set { }
        }
    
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
    
    
        /// <summary>
        /// Primary key. It can be changed freely before tracking starts or while the entity is
        /// Added. Once a tracked entity is Unchanged, Modified or Deleted, assigning a different
        /// value throws instead of silently rekeying it.
        /// </summary>
        [DataMember]
        public long IDStockSucursalLimite
        {
            get { return _iDStockSucursalLimite; }
            set
            {
                // Assigning the same value is a no-op, so it neither throws nor marks the entity
                // Modified.
                if (_iDStockSucursalLimite != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDStockSucursalLimite' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDStockSucursalLimite = value;
                    OnPropertyChanged("IDStockSucursalLimite");
                }
            }
        }
        private long _iDStockSucursalLimite;
    
        /// <summary>
        /// Foreign key to the origin Sucursal. The old value is recorded before the write, so the
        /// tracker can report the pre-change key.
        /// </summary>
        [DataMember]
        public long IDSucursalOrigen
        {
            get { return _iDSucursalOrigen; }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    // During deserialization the navigation property may not be populated yet, so
                    // the mismatch check is skipped to avoid clearing a reference that is still
                    // being restored.
                    if (!IsDeserializing)
                    {
                    // If the attached SucursalOrigen has a different IDSucursal, the reference is
                    // cleared. For example, with SucursalOrigen.IDSucursal = 3, setting
                    // IDSucursalOrigen = 7 nulls the reference, and its fixup removes this entity
                    // from that Sucursal's LimitesStockOrigen.
                    if (SucursalOrigen != null && SucursalOrigen.IDSucursal != value)
                    {
                        SucursalOrigen = null;
                    }
                    }
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }
        private long _iDSucursalOrigen;
    
        /// <summary>
        /// Same pattern as IDSucursalOrigen, for the destination Sucursal and its
        /// LimitesStockDestino collection.
        /// </summary>
        [DataMember]
        public long IDSucursalDestino
        {
            get { return _iDSucursalDestino; }
            set
            {
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    if (!IsDeserializing)
                    {
                    if (SucursalDestino != null && SucursalDestino.IDSucursal != value)
                    {
                        SucursalDestino = null;
                    }
                    }
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }
        private long _iDSucursalDestino;
    
        /// <summary>
        /// Nullable foreign key to Deposito. Comparing it against Deposito.IDDeposito uses lifted
        /// nullable equality, so null against any existing Deposito counts as a mismatch and clears
        /// the reference.
        /// </summary>
        [DataMember]
        public Nullable<long> IDDepositoDetino
        {
            get { return _iDDepositoDetino; }
            set
            {
                if (_iDDepositoDetino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoDetino", _iDDepositoDetino);
                    if (!IsDeserializing)
                    {
                    if (Deposito != null && Deposito.IDDeposito != value)
                    {
                        Deposito = null;
                    }
                    }
                    _iDDepositoDetino = value;
                    OnPropertyChanged("IDDepositoDetino");
                }
            }
        }
        private Nullable<long> _iDDepositoDetino;
    
        /// <summary>
        /// Optional unit limit. Null means no quantity limit is set; Validate only rejects negative
        /// values.
        /// </summary>
        [DataMember]
        public Nullable<int> LimiteCantidad
        {
            get { return _limiteCantidad; }
            set
            {
                if (_limiteCantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteCantidad", _limiteCantidad);
                    _limiteCantidad = value;
                    OnPropertyChanged("LimiteCantidad");
                }
            }
        }
        private Nullable<int> _limiteCantidad;
    
        /// <summary>
        /// Percentage limit, which Validate requires to be between 0 and 100 inclusive.
        /// </summary>
        [DataMember]
        public double LimitePtaje
        {
            get { return _limitePtaje; }
            set
            {
                if (_limitePtaje != value)
                {
                    ChangeTracker.RecordOriginalValue("LimitePtaje", _limitePtaje);
                    _limitePtaje = value;
                    OnPropertyChanged("LimitePtaje");
                }
            }
        }
        private double _limitePtaje;
    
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
    
        /// <summary>
        /// Concurrency token. The != check compares array references, not contents, so assigning a
        /// new array with equal bytes still counts as a change and marks the entity Modified.
        /// </summary>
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
    
        /// <summary>
        /// Dato1 through Dato6 are plain tracked scalars with no cross-property logic.
        /// </summary>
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Deposito Deposito
        {
            get { return _deposito; }
            set
            {
                // Reference comparison means that reassigning the same instance does nothing,
                // while a different instance with equal data triggers a full fixup.
                if (!ReferenceEquals(_deposito, value))
                {
                    // When ManualPropertySet is on, the tracker is filling in references itself,
                    // so no previous value is captured and the collection and key fixup below is
                    // skipped.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _deposito;
                    _deposito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDeposito(previousValue);
                        OnNavigationPropertyChanged("Deposito");
                    }
                }
            }
        }
        private Deposito _deposito;
    
        [DataMember]
        public Sucursal SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                if (!ReferenceEquals(_sucursalDestino, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalDestino;
                    _sucursalDestino = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalDestino(previousValue);
                        OnNavigationPropertyChanged("SucursalDestino");
                    }
                }
            }
        }
        private Sucursal _sucursalDestino;
    
        [DataMember]
        public Sucursal SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set
            {
                if (!ReferenceEquals(_sucursalOrigen, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalOrigen;
                    _sucursalOrigen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalOrigen(previousValue);
                        OnNavigationPropertyChanged("SucursalOrigen");
                    }
                }
            }
        }
        private Sucursal _sucursalOrigen;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Raised for scalar changes. Added and Deleted are kept as they are, so a new entity stays
        /// an insert and a deleted one stays a delete after later edits.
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
        /// Navigation changes only notify listeners and leave ChangeTracker.State alone. The change
        /// is instead captured in OriginalValues by the Fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly over a private field, so subscribers must go through
        /// INotifyPropertyChanged, while the On...Changed methods can check the field for null and
        /// raise it directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
    
        #endregion

        #region ObjectState Management
    
        /// <summary>
        /// The getter creates a tracker on first access and subscribes to its state changes. The
        /// setter moves that subscription from the old tracker to the new one, so only the current
        /// tracker's Deleted transitions clear the navigation properties.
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Moving to Deleted detaches the entity from its Sucursals and Deposito, which removes it
        /// from their collections through the navigation setters' fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be attached to a principal's tracker: when the principal moves to Deleted, this
        /// entity is marked deleted as well.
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
        /// Syncs the Deposito side after the reference changes. The entity is moved between the old
        /// and new Deposito's STOCK_SUCURSAL_LIMITE collections, the foreign key is copied, and the
        /// change is recorded. With skipKeys set, clearing the reference keeps IDDepositoDetino as
        /// it is.
        /// </summary>
        private void FixupDeposito(Deposito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks make the fixup idempotent, because the collection's own handlers
            // may call back into this setter and would otherwise add or remove the entity twice.
            if (previousValue != null && previousValue.STOCK_SUCURSAL_LIMITE.Contains(this))
            {
                previousValue.STOCK_SUCURSAL_LIMITE.Remove(this);
            }
    
            if (Deposito != null)
            {
                if (!Deposito.STOCK_SUCURSAL_LIMITE.Contains(this))
                {
                    Deposito.STOCK_SUCURSAL_LIMITE.Add(this);
                }
                // Copying the key here re-enters the IDDepositoDetino setter. The ID now matches
                // the new Deposito, so that setter does not clear the reference again.
                IDDepositoDetino = Deposito.IDDeposito;
            }
            else if(!skipKeys)
            {
                // Clearing the reference nulls the nullable key too, unless skipKeys asks to keep
                // it.
                IDDepositoDetino = null;
            }
    
            // If the reference returns to the value first recorded, the entry is removed, so a
            // change followed by an undo leaves no pending navigation change. Otherwise the
            // previous reference is stored as the original.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito")
                    && (ChangeTracker.OriginalValues["Deposito"] == Deposito))
                {
                    ChangeTracker.OriginalValues.Remove("Deposito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                }
                // A newly attached, untracked Deposito is put under tracking, so edits to the
                // related graph are also recorded.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Deposito.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same sequence as FixupDeposito, for LimitesStockDestino. Because IDSucursalDestino is a
        /// non-nullable long, clearing the reference leaves the old key value in place rather than
        /// nulling it.
        /// </summary>
        private void FixupSucursalDestino(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.LimitesStockDestino.Contains(this))
            {
                previousValue.LimitesStockDestino.Remove(this);
            }
    
            if (SucursalDestino != null)
            {
                if (!SucursalDestino.LimitesStockDestino.Contains(this))
                {
                    SucursalDestino.LimitesStockDestino.Add(this);
                }
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino")
                    && (ChangeTracker.OriginalValues["SucursalDestino"] == SucursalDestino))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                }
                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalDestino.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same as FixupSucursalDestino, for SucursalOrigen and LimitesStockOrigen; a null
        /// reference also leaves IDSucursalOrigen unchanged.
        /// </summary>
        private void FixupSucursalOrigen(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.LimitesStockOrigen.Contains(this))
            {
                previousValue.LimitesStockOrigen.Remove(this);
            }
    
            if (SucursalOrigen != null)
            {
                if (!SucursalOrigen.LimitesStockOrigen.Contains(this))
                {
                    SucursalOrigen.LimitesStockOrigen.Add(this);
                }
                IDSucursalOrigen = SucursalOrigen.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen")
                    && (ChangeTracker.OriginalValues["SucursalOrigen"] == SucursalOrigen))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                }
                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalOrigen.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region Deserialization

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// fixups and the foreign-key mismatch checks return early, so member-by-member restoration
        /// does not rewrite keys or collections.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializingAttribute]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once every member is restored, tracking is enabled, so only edits made after
            // deserialization are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    
        #region Helpers
    
        /// <summary>
        /// Each assignment goes through the navigation setter, so each parent collection drops this
        /// entity and the change is recorded; IDDepositoDetino becomes null, while the two Sucursal
        /// keys keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Deposito = null;
            SucursalDestino = null;
            SucursalOrigen = null;
        }

        #endregion

        /// <summary>
        /// A positive ID is used as the hash, truncated to int. Unsaved entities with ID 0 fall
        /// back to the reference-based hash, so two new instances hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Throws on the first rule that fails. LimitePtaje 100 passes and 100.5 throws. A null
        /// LimiteCantidad passes, because lifted comparison of null with 0 is false.
        /// </summary>
        public void Validate()
        {
            if (LimitePtaje > 100 || LimitePtaje < 0) { throw new InvalidPropertyValueException(this, "LimitePtaje", "[0..100]"); }
            if (LimiteCantidad < 0) { throw new InvalidPropertyValueException(this, "LimiteCantidad", ">=0"); }

        }

        // Valido unique constraints
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // A single constraint declares the origin and destination Sucursal pair as unique, so
            // at most one limit may exist for each ordered pair.
            return new List<UniqueConstraint>()
                {
                    new UniqueConstraint<StockSucursalLimite>(null, x => x.SucursalOrigen, x => x.SucursalDestino),
                };
        }

        /// <summary>
        /// Equality is delegated to the shared IsEntityEqual helper, and GetHashCode above is keyed
        /// on ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Null navigation properties and a null LimiteCantidad are rendered as empty text by
            // string concatenation, so an unlinked limit of 50 percent prints as " -->  u 50%".
            return SucursalOrigen + " -->  " + SucursalDestino + LimiteCantidad + "u " + LimitePtaje + "%";
        }
    }
}
