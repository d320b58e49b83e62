/*
 * Holds one SKU's quantity row within a stock closing and links it to a StockCierre and an
 * SKUEmpresa by both foreign-key ids and object references, logging every change in an
 * ObjectChangeTracker. Each scalar setter compares the values, records the old value, stores the
 * new one and calls OnPropertyChanged, which marks the tracker Modified unless the row is Added or
 * Deleted. Setting a navigation property runs a fixup that moves this row between the parents'
 * collections and copies the parent's id into the foreign key. Setting a foreign key to a
 * different id drops a reference that no longer matches. Deserialization callbacks hold off fixups
 * until the graph is read, then turn tracking on.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions.Validation;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true keeps object identity during serialization, so the cycle between this row
    /// and its parents' collections is written as references rather than repeated copies.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(StockCierre))]
    [KnownType(typeof(SKUEmpresa))]
    public class StockCierreSKU : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// The old id is recorded first; if an attached SKUEmpresa carries a different id, the
        /// reference is cleared, which runs FixupSKUEmpresa and takes this row out of that parent's
        /// StockCierres. Example: the reference has id 5 and 7 is assigned, so SKUEmpresa becomes
        /// null and then the field becomes 7; assigning 5 keeps the reference.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // While deserializing, the id and the reference are kept exactly as they
                    // arrive, with no consistency check between them.
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null)
                        {
                            if (SKUEmpresa.IDSKUEmpresa != value)
                            {
                                SKUEmpresa = null;
                            }
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        [DataMember]
        public System.DateTime FechaCierre
        {
            get { return _fechaCierre; }
            set
            {
                if (_fechaCierre != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCierre", _fechaCierre);
                    _fechaCierre = value;
                    OnPropertyChanged("FechaCierre");
                }
            }
        }
        private System.DateTime _fechaCierre;
    
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;
    
        /// <summary>
        /// Same rule as IDSKUEmpresa: a new id that differs from the attached StockCierre's id
        /// clears that reference, which removes this row from its SKUs collection through
        /// FixupStockCierre.
        /// </summary>
        [DataMember]
        public long IDStockCierre
        {
            get { return _iDStockCierre; }
            set
            {
                if (_iDStockCierre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDStockCierre", _iDStockCierre);
                    if (!IsDeserializing)
                    {
                        if (StockCierre != null)
                        {
                            if (StockCierre.IDStockCierre != value)
                            {
                                StockCierre = null;
                            }
                        }
                    }
                    _iDStockCierre = value;
                    OnPropertyChanged("IDStockCierre");
                }
            }
        }
        private long _iDStockCierre;
    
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
    
        /// <summary>
        /// Nullable comparison treats null against null as equal, so assigning null twice records
        /// nothing and leaves the state as it was.
        /// </summary>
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
    
        /// <summary>
        /// String inequality compares contents, so assigning an equal string held in another
        /// instance records no change.
        /// </summary>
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
    
        /// <summary>
        /// Array inequality compares references, so assigning a new array with identical bytes
        /// still records the old array and marks the row Modified.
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
        /// Reads the key from _iDStockCierreSKU; the empty setter ignores any assigned value, so
        /// the key can only be changed through IDStockCierreSKU.
        /// </summary>
        [DataMember]
        public long ID { get { return _iDStockCierreSKU; } private set { } }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDStockCierreSKU"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDStockCierreSKU"; } private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        /// <summary>
        /// Changing the key is allowed only while tracking is off or the row is Added; a tracked
        /// row in any other state throws. Unlike the other setters, the old key is not recorded as
        /// an original value.
        /// </summary>
        [DataMember]
        public long IDStockCierreSKU
        {
            get { return _iDStockCierreSKU; }
            set
            {
                if (_iDStockCierreSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDStockCierreSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDStockCierreSKU = value;
                    OnPropertyChanged("IDStockCierreSKU");
                }
            }
        }
        private long _iDStockCierreSKU;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// References are compared by identity, not by Equals. When ManualPropertySet is on, only
        /// the field changes, with no fixup and no notification, so the collections and the foreign
        /// key are left untouched.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        /// <summary>
        /// Works like SKUEmpresa, but the fixup keeps the StockCierre's SKUs collection and
        /// IDStockCierre in step.
        /// </summary>
        [DataMember]
        public StockCierre StockCierre
        {
            get { return _stockCierre; }
            set
            {
                if (!ReferenceEquals(_stockCierre, value))
                {
                    var previousValue = _stockCierre;
                    _stockCierre = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupStockCierre(previousValue);
                        OnNavigationPropertyChanged("StockCierre");
                    }
                }
            }
        }
        private StockCierre _stockCierre;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Reading ChangeTracker here creates the tracker if none exists. An Added row stays Added
        /// and a Deleted row stays Deleted; any other state becomes Modified before listeners are
        /// told.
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
        /// Navigation changes alone leave the tracker state alone; the row becomes Modified only
        /// when the fixup then changes a foreign-key value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
    
        #region ObjectWithChangeTracker Members
    
        /// <summary>
        /// Created on first read and hooked to HandleObjectStateChanging. The setter unhooks the
        /// old tracker before hooking the new one, so a replaced tracker's later state changes can
        /// no longer clear this row's references.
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

        #endregion
    
        /// <summary>
        /// When the row is about to become Deleted, both references are cleared, and the fixups
        /// take it out of its parents' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity implements a dependent Delete rule.
        // It will be marked for Deletion when the Entity it depends on is deleted.
    
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Order matters: leave the old parent's collection, join the new one, copy its id, then
        /// update original values. The Contains checks stop duplicate entries and keep the steps
        /// from repeating when the collection side also sets this reference.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.StockCierres.Contains(this))
            {
                previousValue.StockCierres.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.StockCierres.Contains(this))
                {
                    SKUEmpresa.StockCierres.Add(this);
                }
                // Because the reference now holds this id, the IDSKUEmpresa setter keeps the
                // reference and only records and notifies if the value really differs.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the reference that was recorded as the original removes the entry,
                // so the change is no longer counted. Example: recorded A, set to B, then back to
                // A; the SKUEmpresa entry is deleted.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") 
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue); 
                }													
                // A parent attached to a tracked row has its own tracking started, so changes made
                // to it from here on are recorded too.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupSKUEmpresa for the StockCierre reference, its SKUs collection and
        /// IDStockCierre, with the same step order and original-value rules.
        /// </summary>
        private void FixupStockCierre(StockCierre previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
    
            if (StockCierre != null)
            {
                if (!StockCierre.SKUs.Contains(this))
                {
                    StockCierre.SKUs.Add(this);
                }
                IDStockCierre = StockCierre.IDStockCierre;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("StockCierre") 
                    && ChangeTracker.OriginalValues["StockCierre"] == StockCierre)
                {
                    ChangeTracker.OriginalValues.Remove("StockCierre");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("StockCierre", previousValue); 
                }													
                if (StockCierre != null && !StockCierre.ChangeTracker.ChangeTrackingEnabled)
                {
                    StockCierre.StartTracking();
                }
            }
        }

        #endregion

        #region Deserialization Methods

        /// <summary>
        /// Raising this flag makes the fixups return early and stops the foreign-key setters from
        /// clearing references while members are read.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Once the graph is complete, fixups run again and tracking starts, so later edits are
        /// recorded.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Methods
    
        /// <summary>
        /// Assigning null goes through the property setters, so unless ManualPropertySet is on,
        /// each fixup removes this row from its parent's collection and records the old reference.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
    		 SKUEmpresa = null;
    		 StockCierre = null;
        }

        #endregion

        /// <summary>
        /// A saved row with a positive key hashes to its key cast to int, so two instances with ID
        /// 42 both hash to 42; rows with key 0 fall back to the object's own hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)this.ID;

            return base.GetHashCode();
        }

        #region ISTEntity Members

        /// <summary>
        /// Each parent must be given either as a nonzero id or as an attached object. Example:
        /// IDStockCierre 0 with a StockCierre reference set passes, while 0 with no reference
        /// throws for "StockCierre".
        /// </summary>
        public void Validate()
        {
            if (IDSKUEmpresa == (long)0 && SKUEmpresa == null)
                throw new InvalidPropertyValueException(this, "SKUEmpresa");
			
            if (IDStockCierre == (long)0 && StockCierre == null)
                throw new InvalidPropertyValueException(this, "StockCierre");
			
        }

        /// <summary>
        /// Returns null instead of an empty list, so callers must check for null before they
        /// enumerate.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Equality is decided by IsEntityEqual, passing the other object unchanged.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    
    }
}
