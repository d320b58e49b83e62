/*
 * Holds a self-tracking entity that hangs one set of counters and free data fields off a
 * ListaPrecio and keeps both sides of that link consistent. Each scalar setter records the old
 * value in the ObjectChangeTracker before storing the new one, then raises OnPropertyChanged,
 * which moves an unchanged entity to Modified. Setting the ListaPrecio reference runs
 * FixupListaPrecio, which moves this object between the ListasHijas collections and copies the
 * foreign key. The ListasPrecioHijas collection runs its own fixup that points each child's
 * ListaBase back here. While DataContract deserialization is under way, fixups are skipped, and
 * tracking is switched on once it finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Entities;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true keeps object identity in the serialized graph, so the cycle between this
    /// object and its ListaPrecio (whose ListasHijas holds it) is written once rather than
    /// recursing.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ListaPrecio))]
    public class ListaPrecioBase: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of IDListaPrecioBase; the empty private setter discards any value
        /// assigned to it, including one read during deserialization.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return IDListaPrecioBase; }
            private set { }
        }
        long _iDListaPrecioBase;
        [DataMember()]
        public long IDListaPrecioBase
        {
            get { return _iDListaPrecioBase; }
            set
            {
                if (_iDListaPrecioBase != value)
                {
                    // The key may change only while tracking is off or the object is still Added;
                    // once tracked as Unchanged or Modified, assigning a different key throws
                    // instead of corrupting the identity.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDListaPrecioBase' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalars, no original value is recorded for the key.
                    _iDListaPrecioBase = value;
                    OnPropertyChanged("IDListaPrecioBase");
                }
            }
        }
    
        /// <summary>
        /// Static and instance forms return the same constant name of the single key property.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDListaPrecioBase"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDListaPrecioBase"; } private set { } }
        
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        long _iDListaPrecio;
        [DataMember()]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    // The old value is recorded before it is overwritten, so the tracker keeps
                    // what the field held previously.
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // During deserialization this check is skipped, so the stored key and
                    // reference are restored as-is whatever order the members arrive in.
                    if (!IsDeserializing)
                    {
                        // A loaded reference whose own key no longer matches is dropped: e.g.
                        // ListaPrecio with IDListaPrecio 5 and a new value 7 sets ListaPrecio to
                        // null, whose fixup also removes this object from that list's ListasHijas.
                        if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
                        {
                            ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        /// <summary>
        /// Stored count rather than a computed one; CalcularYEstablecerTotalSKUS is the code here
        /// that fills it.
        /// </summary>
        [DataMember]
        public int TotalSKUS
        {
            get { return _totalSKUS; }
            set
            {
                if (_totalSKUS != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalSKUS", _totalSKUS);
                    _totalSKUS = value;
                    OnPropertyChanged("TotalSKUS");
                }
            }
        }
        private int _totalSKUS;

        long _usrCreacion;
        [DataMember()]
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
        DateTime _fechaCreacion;
        [DataMember()]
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
        Nullable<long> _usrModificacion;
        [DataMember()]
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
        Nullable<System.DateTime> _fechaModificacion;
        [DataMember()]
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
        /// <summary>
        /// Nullable comparison treats two nulls as equal, while null versus any number counts as a
        /// change.
        /// </summary>
        Nullable<double> _dato1;
        [DataMember()]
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
        Nullable<double> _dato2;
        [DataMember()]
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
        Nullable<double> _dato3;
        [DataMember()]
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
        /// <summary>
        /// String != compares contents, so assigning an equal string raises no change.
        /// </summary>
        string _dato4;
        [DataMember()]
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
        string _dato5;
        [DataMember()]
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
        string _dato6;
        [DataMember()]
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
        byte[] _rowVersion;
        [DataMember()]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
                // still records an original value and raises a change.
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
        ListaPrecio _listaPrecio;
        [DataMember()]
        public  ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                // Reference comparison is used, so replacing the list with a different instance
                // that Equals would call equal still triggers fixup.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    // With ManualPropertySet the field is only stored; no previous value is kept,
                    // no fixup runs and no notification is raised.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecio;
                    _listaPrecio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        // Navigation changes notify listeners but, unlike scalar changes, do not
                        // mark the entity Modified.
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
        TrackableCollection<ListaPrecio> _listasPrecioHijas;
        [DataMember()]
        public  TrackableCollection<ListaPrecio> ListasPrecioHijas
        {
            get
            {
                // Created lazily on first read, with the fixup handler attached, so the getter
                // never returns null.
                if (_listasPrecioHijas == null)
                {
                    _listasPrecioHijas = new TrackableCollection<ListaPrecio>();
                    _listasPrecioHijas.CollectionChanged += FixupListasPrecioHijas;
                }
                return _listasPrecioHijas;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecioHijas, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in manual-set mode.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one so changes to the
                    // discarded list no longer touch its items.
                    if (_listasPrecioHijas != null)
                    {
                        _listasPrecioHijas.CollectionChanged -= FixupListasPrecioHijas;
                    }
                    _listasPrecioHijas = value;
                    if (_listasPrecioHijas != null)
                    {
                        _listasPrecioHijas.CollectionChanged += FixupListasPrecioHijas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ListasPrecioHijas");
                }
            }
        }

        #endregion

    
        #region ChangeTracking
        #region INotifyPropertyChanged Members
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Only Unchanged becomes Modified; Added and Deleted are kept so a new or deleted
            // entity is not downgraded by a later edit.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) 
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region IObjectWithChangeTracker Members
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily and always subscribed to state changes, so
                // deletion handling works even if no tracker was assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the subscription; assigning null leaves none, and the
                // next read of the getter creates a fresh tracker.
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
    
        #region ChangeTracking Methods
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches the entity from its parent list and its children via
            // ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion
        #endregion
        #region Cascade Delete
        /// <summary>
        /// Has the state-changing handler signature, so it can be attached to another object's
        /// tracker; when that object becomes Deleted this one is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #region Deserialization Methods

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag set here makes the key setter and both fixup methods skip relationship work
            // while members are being restored.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after every member has been read, so deserialized values are
            // not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }
        #endregion
    
        #region Association Fixup
        protected virtual void ClearNavigationProperties()
        {
                    // Assigning null goes through the ListaPrecio setter, so this object is also
                    // removed from the former parent's ListasHijas.
                    ListaPrecio = null;
            this.ListasPrecioHijas.Clear();
    
        }
    
        /// <summary>
        /// Keeps both ends in sync: e.g. moving from list A (key 5) to list B (key 7) removes this
        /// from A.ListasHijas, adds it to B.ListasHijas and sets IDListaPrecio to 7, whose setter
        /// leaves ListaPrecio alone because the keys now match.
        /// </summary>
        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ListasHijas.Contains(this))
            {
                previousValue.ListasHijas.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.ListasHijas.Contains(this))
                {
                    ListaPrecio.ListasHijas.Add(this);
                }
    
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the originally recorded reference deletes the entry, so A, then B,
                // then A again leaves no recorded change; any other move records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                // A newly attached ListaPrecio is brought under tracking so its own changes are
                // recorded from here on.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
    
        private void FixupListasPrecioHijas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ListaPrecio item in e.NewItems)
                {
                    // Each added child gets this object as its ListaBase; added items are also put
                    // under tracking and recorded as additions when tracking is on.
                    item.ListaBase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecioHijas", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ListaPrecio item in e.OldItems)
                {
                    // ListaBase is cleared only if it still points here, so a child that was
                    // already reassigned to another base keeps its new link.
                    if (ReferenceEquals(item.ListaBase, this))
                    {
                        item.ListaBase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecioHijas", item);
                    }
                }
            }
        }
        #endregion

        #region STObject Methods

        /// <summary>
        /// Calcula la cantidad de SKUs con precio en la lista y en las listas de las que hereda, y la guarda en TotalSKUS
        /// </summary>
        public void CalcularYEstablecerTotalSKUS()
        {
            // Counts distinct IDSKUEmpresa values over the price entries of every list in
            // SecuenciaPadres: lists priced for SKUs {1,2} and {2,3} give 3. Without a ListaPrecio
            // the total is 0.
            TotalSKUS = ListaPrecio == null ? 0
                : ListaPrecio.SecuenciaPadres.SelectMany(x => x.PreciosSKUs).Select(x => x.IDSKUEmpresa).Distinct().Count();
        }

        /// <summary>
        /// A positive ID serves as the hash, wrapping if it exceeds int.MaxValue; with ID 0 the
        /// reference hash is used, so the hash differs before and after a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public void Validate()
        {
            // Passes if either the foreign key or the reference is set; a new object linked only
            // by reference is accepted.
            if (this.IDListaPrecio == 0 && this.ListaPrecio == null)
                throw new InvalidPropertyValueException(this, "ListaPrecio");

        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers see no unique constraints
            // declared.
            return null;
        }
		
        public override bool Equals(object obj)
        {
            // Equality is delegated to IsEntityEqual, so it may differ from the reference
            // comparison used in the ListaPrecio setter.
            return this.IsEntityEqual(obj);
        }

        public override string ToString()
        {
            // Shows the linked ListaPrecio's text, or an empty string when none is attached.
            return this.ListaPrecio == null ? "" : this.ListaPrecio.ToString();
        }

        
        #endregion


    }
}
