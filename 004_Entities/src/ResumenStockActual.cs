/*
 * Holds the current stock quantity for one pairing of an SKUEmpresa and a Sucursal, keyed by both
 * of their IDs, as a change-tracked entity. Because the key is composite, ID and IDPropertyName
 * throw ErrorDeProgramacionException and HasOnePropertyID is false; callers must check the flag
 * first. Each key setter refuses changes once tracked unless the state is Added, and detaches a
 * navigation reference whose ID no longer matches. Setting SKUEmpresa or Sucursal first enforces
 * the identifying-relationship rule, then a fixup method keeps the principal's
 * ResumenesStockActual collection and the key in step and records the previous reference. Equality
 * and hashing use the pair of IDs, and the tracker, deletion handling and deserialization flag
 * work as on the other entities.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(Sucursal))]
    public partial class ResumenStockActual: IObjectWithChangeTracker, INotifyPropertyChanged,ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Excluded from serialization so the serializer never calls this getter, which always
        /// throws.
        /// </summary>
        [IgnoreDataMember]
        public long ID
        {
        	get { throw new ErrorDeProgramacionException("La entidad 'ResumenStockActual' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");  }
        }
    
        /// <summary>
        /// False because the key has two columns; code that works generically should test this
        /// before reading ID or IDPropertyName.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return false; }
        }
    
        public bool HasOnePropertyID
        {
            get { return false; }
        }
    
        public string IDPropertyName
        {
            get { throw new ErrorDeProgramacionException("La entidad 'ResumenStockActual' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); }
        }                [DataMember]
        public long IDSKUEmpresa
        {
            get
            {
                return _iDSKUEmpresa;
            }
            // IDSKUEmpresa is both part of the key and the foreign key: a different value throws
            // once tracked unless Added, and otherwise detaches an SKUEmpresa with another ID. No
            // original value is recorded for it.
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDSKUEmpresa" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
                [DataMember]
        public double CantActual
        {
            get
            {
                return _cantActual;
            }
            // Exact double comparison: a tiny difference counts as a change, and because NaN never
            // equals itself, assigning NaN always records a change.
            set
            {
                if (_cantActual != value)
                {
                    ChangeTracker.RecordOriginalValue("CantActual", _cantActual);
                    _cantActual = value;
                    OnPropertyChanged("CantActual");
                }
            }
        }
        private double _cantActual;
    
                [DataMember]
        public long IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            // Same rules as IDSKUEmpresa: key change blocked once tracked unless Added, and a
            // Sucursal with a different ID is detached outside deserialization.
            set
            {
                if (_iDSucursal != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDSucursal" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get
            {
                return _sKUEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // Identifying-relationship check: when tracked, not Added and not manual, a
                    // non-null principal must carry the same ID as the current key. With
                    // IDSKUEmpresa 4, assigning an SKUEmpresa with ID 9 throws, while another
                    // instance with ID 4 is accepted. Null always passes and leaves the key
                    // unchanged.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDSKUEmpresa != value.IDSKUEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        [DataMember]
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
                    // Same check for Sucursal: with IDSucursal 4, a Sucursal whose IDSucursal is 9
                    // throws outside the Added state.
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDSucursal != value.IDSucursal)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    Sucursal previousValue = null;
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

        private event PropertyChangedEventHandler _propertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged or Modified becomes Modified; Added and Deleted are preserved. Reached
            // through CantActual and the key setters, including key assignments made during fixup.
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
        /// Leaves the state alone; a navigation change marks the entity Modified only if fixup
        /// rewrites a key value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazily created and wired to HandleObjectStateChanging on first access, which any
            // setter triggers.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Rewires the deletion handler from the old tracker to the new one; null is allowed
            // and the next get creates a new tracker.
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
        /// On a move to Deleted both references are cleared; null skips the identifying check, and
        /// each fixup takes this row out of the principal's collection while the key values stay.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for another object's state change: when the sender moves to Deleted this row is
        /// marked deleted as well.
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
            // Tracking is switched on after loading, so later key changes throw unless the state
            // is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
            Sucursal = null;
        }
    
    	public override int GetHashCode()
    	{
           // Combines both key parts in unchecked arithmetic; for IDSKUEmpresa 1 and IDSucursal 2,
           // long.GetHashCode gives 1 and 2, so the result is 397 ^ 2 = 399. It matches Equals,
           // which uses the same pair.
           unchecked { return (IDSKUEmpresa.GetHashCode() * 397) ^ IDSucursal.GetHashCode(); }
    	}

        public void Validate()
        {
            throw new NotImplementedException();
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            throw new NotImplementedException();
        }

        public override bool Equals(object o)
        {
            // The as cast accepts this type and derived types; any other object or null is
            // unequal. Two unsaved rows with both keys 0 compare equal.
            var other =  o as ResumenStockActual;
            if (other == null) return false;

            return IDSKUEmpresa == other.IDSKUEmpresa &&
                IDSucursal == other.IDSucursal;
        }

        /// <summary>
        /// Returns early while deserializing, then moves this row from the previous SKUEmpresa's
        /// ResumenesStockActual to the new one's, with Contains checks making both steps
        /// idempotent.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ResumenesStockActual.Contains(this))
            {
                previousValue.ResumenesStockActual.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.ResumenesStockActual.Contains(this))
                {
                    SKUEmpresa.ResumenesStockActual.Add(this);
                }
                // Assigned unconditionally; the setter ignores an equal value. While tracked
                // outside Added, the identifying check already guarantees equal IDs, so this only
                // rewrites the key for Added or untracked rows.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            // When the reference returns to the value stored as original, the stored entry is
            // dropped; otherwise the previous reference is recorded.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                // Starts tracking an attached SKUEmpresa that is not yet tracked so its own
                // changes are recorded too.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same fixup for Sucursal: moves this row between ResumenesStockActual collections, copies
        /// IDSucursal when a Sucursal is set and updates the original-value entry.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ResumenesStockActual.Contains(this))
            {
                previousValue.ResumenesStockActual.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.ResumenesStockActual.Contains(this))
                {
                    Sucursal.ResumenesStockActual.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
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
                // Starts tracking the new Sucursal if it is not yet tracked.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    }
}
