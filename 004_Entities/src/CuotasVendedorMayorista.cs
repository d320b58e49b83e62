/*
 * An entity whose scalar fields each record their prior value in an ObjectChangeTracker and raise
 * a change notification when set. That notification also moves the tracker's state to Modified,
 * unless the state is Added or Deleted. It has two object references, SKUEmpresa and
 * VendedorMayorista, each paired with a long foreign key. Setting a reference runs a fixup that
 * moves this entity between the referenced objects' collections, copies the key and keeps the
 * reference's original value. The serialization callbacks suspend fixup while the object is read
 * back, then turn tracking on.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    
    /// <summary>
    /// The KnownType entries let the data contract serializer resolve the referenced entity types.
    /// IsReference=true keeps object identity, so the collections on those objects can point back
    /// to this entity without serializing it twice.
    /// </summary>
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(VendedorMayorista))]
    [DataContract(IsReference=true)]
    public class CuotaVendedorMayorista: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Mirrors the key. The empty private setter lets the property be a data member while
        /// ignoring any value written to it.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return IDCuotaVendedorMayorista; }
            private set { }
        }
    
        /// <summary>
        /// Exposes the key property's name as text, in both a static and an instance form; both
        /// return the same string as the actual key property.
        /// </summary>
        [DataMember]
        public static String StaticIDPropertyName { get { return "IDCuotaVendedorMayorista"; } }
        [DataMember]
        public String IDPropertyName { get { return "IDCuotaVendedorMayorista"; } private set { } }
        /// <summary>
        /// Reports that the key is a single property, again in both a static and an instance form.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        private long _iDCuotaVendedorMayorista;
        [DataMember]
        public long IDCuotaVendedorMayorista
        {
            get
            {
                return _iDCuotaVendedorMayorista;
            }
            set
            {
                // The key is the only scalar that records no original value. Instead it can change
                // only while tracking is off or the object is Added. For example, a tracked
                // Unchanged object throws here when given a new ID.
                if (_iDCuotaVendedorMayorista != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDCuotaVendedorMayorista" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCuotaVendedorMayorista = value;
                    OnPropertyChanged("IDCuotaVendedorMayorista");
                }
            }
        }
        private Nullable<DateTime> _anoMes;
        [DataMember]
        public Nullable<DateTime> AnoMes
        {
            get
            {
                return _anoMes;
            }
            set
            {
                // Nullable comparison treats null and any value as unequal, so clearing a set
                // value is recorded. Reassigning the current value does nothing, so it cannot mark
                // the object Modified by itself.
                if (_anoMes != value)
                {
                    ChangeTracker.RecordOriginalValue("AnoMes", _anoMes);
                    _anoMes = value;
                    OnPropertyChanged("AnoMes");
                }
            }
        }
        private Nullable<double> _cantidad;
        [DataMember]
        public Nullable<double> Cantidad
        {
            get
            {
                return _cantidad;
            }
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
        private long _iDVendedorMayorista;
        [DataMember]
        public long IDVendedorMayorista
        {
            get
            {
                return _iDVendedorMayorista;
            }
            set
            {
                if (_iDVendedorMayorista != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedorMayorista", _iDVendedorMayorista);
                    // If a loaded reference disagrees with the new key, the reference is dropped
                    // so key and object never point at different rows. For example, with
                    // VendedorMayorista.IDVendedorMayorista at 5, assigning 7 nulls the reference,
                    // whose fixup removes this entity from that object's Cuotas. This step is
                    // skipped during deserialization, because the reference and key may arrive in
                    // either order.
                    if (!IsDeserializing)
                    {
                        if (VendedorMayorista != null && VendedorMayorista.IDVendedorMayorista != value)
                        {
                            VendedorMayorista = null;
                        }
                    }
                    _iDVendedorMayorista = value;
                    OnPropertyChanged("IDVendedorMayorista");
                }
            }
        }
        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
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

        /// <summary>
        /// The audit fields follow the same record-then-notify pattern as the other scalars, so
        /// each edit also marks a tracked Unchanged object as Modified.
        /// </summary>
        private long _usrCreacion;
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
        private DateTime _fechaCreacion;
        [DataMember]
        public DateTime FechaCreacion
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
        private Nullable<long> _usrModificacion;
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
        private Nullable<DateTime> _fechaModificacion;
        [DataMember]
        public Nullable<DateTime> FechaModificacion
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

        /// <summary>
        /// The six generic fields use the same pattern: three nullable doubles and three strings,
        /// compared by value.
        /// </summary>
        private Nullable<double> _dato1;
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
        private Nullable<double> _dato2;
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
        private Nullable<double> _dato3;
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
        private string _dato4;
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
        private string _dato5;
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
        private string _dato6;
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
        private byte[] _rowVersion;
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference here. A new array with the same bytes still
                // counts as a change, records the old array and notifies.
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
    
        private SKUEmpresa _sKUEmpresa;
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get
            {
                return _sKUEmpresa;
            }
            set
            {
                // Reassigning the same instance is a no-op, so no fixup or notification runs.
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // With ManualPropertySet on, only the field is stored. The previous object is
                    // not kept, the collections and key are left alone, and no event is raised.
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
        private VendedorMayorista _vendedorMayorista;
        [DataMember]
        public VendedorMayorista VendedorMayorista
        {
            get
            {
                return _vendedorMayorista;
            }
            set
            {
                if (!ReferenceEquals(_vendedorMayorista, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _vendedorMayorista;
                    _vendedorMayorista = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVendedorMayorista(previousValue);
                        OnNavigationPropertyChanged("VendedorMayorista");
                    }
                }
            }
        }
    
        #endregion
    
        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Scalar changes move Unchanged or Modified objects to Modified. Added and Deleted objects
        /// keep their state, so a new row is still inserted and a deleted one is still removed.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state alone. A reference change still
        /// marks the object Modified through the foreign-key setter that its fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The interface event is implemented explicitly over a private backing event, so
        /// subscribers reach it only through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        #endregion
    
        #region IObjectWithChangeTracker Members
    
       
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily on first access and subscribed to state changes, so deletion clears
            // references even on objects that never had a tracker assigned.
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
                // Unsubscribing from the replaced tracker stops it from clearing this object's
                // references after it has been swapped out.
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
        /// On a move to Deleted, both references are set to null. Their fixups take this entity out
        /// of the SKUEmpresa and VendedorMayorista collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion
        #region Association Fixup
        /// <summary>
        /// When wired to another object's state changes, it marks this entity deleted as soon as
        /// that object becomes Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
        /// <summary>
        /// Set before members are read so that key setters and fixups skip their reference and
        /// collection work while the graph is only partly built.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled after the object is read back, so edits made from then on are
            // recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Each assignment goes through the reference setter, so both fixups run and both
        /// collections lose this entity.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
            VendedorMayorista = null;
        }
    
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check avoids a second removal when the collection's own handling has
            // already taken the entity out.
            if (previousValue != null && previousValue.CuotasVendedoresMayoristas.Contains(this))
            {
                previousValue.CuotasVendedoresMayoristas.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                // The Contains check keeps the entity from being listed twice when the collection
                // side triggered this assignment.
                if (!SKUEmpresa.CuotasVendedoresMayoristas.Contains(this))
                {
                    SKUEmpresa.CuotasVendedoresMayoristas.Add(this);
                }
                // Copying the key through its setter marks the object Modified. Because the IDs
                // already match, the setter's clearing branch does not run.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Keeps only real departures from the original reference. If A was loaded, setting
                // B stores A as the original value. Setting A again finds the stored A equal to
                // the current value, so the entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                // A newly attached object that is not yet tracked starts tracking too, so its
                // later edits are recorded along with this one.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        private void FixupVendedorMayorista(VendedorMayorista previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This follows the same steps as FixupSKUEmpresa, applied to VendedorMayorista.Cuotas
            // and IDVendedorMayorista.
            if (previousValue != null && previousValue.Cuotas.Contains(this))
            {
                previousValue.Cuotas.Remove(this);
            }
    
            if (VendedorMayorista != null)
            {
                if (!VendedorMayorista.Cuotas.Contains(this))
                {
                    VendedorMayorista.Cuotas.Add(this);
                }
                IDVendedorMayorista = VendedorMayorista.IDVendedorMayorista;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Drops the stored original when the reference returns to it, and otherwise keeps
                // the previous object.
                if (ChangeTracker.OriginalValues.ContainsKey("VendedorMayorista")
                    && (ChangeTracker.OriginalValues["VendedorMayorista"] == VendedorMayorista))
                {
                    ChangeTracker.OriginalValues.Remove("VendedorMayorista");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VendedorMayorista", previousValue);
                }
                // Starts tracking on the attached VendedorMayorista when it is not tracking yet.
                if (VendedorMayorista != null && !VendedorMayorista.ChangeTracker.ChangeTrackingEnabled)
                {
                    VendedorMayorista.StartTracking();
                }
            }
        }
    
        #endregion
    
        #endregion

        public override int GetHashCode()
        {
            // A positive ID gives the hash. The cast keeps the low 32 bits, so ID 4294967297
            // hashes to 1. An ID of zero or below falls back to the reference-based hash.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
    }
}
