/*
 * Defines a fault record that tracks its own changes and is sent as a serialized data contract.
 * Each scalar setter saves the old value in the shared ObjectChangeTracker and raises a change
 * event, which also moves the entity to Modified. Setting TipoFalla keeps both sides of that link
 * in step, along with the IDTipoFalla key. Adding items to FallasSKUsEmpresa or removing them
 * works the same way for the child records. The serializer callbacks suspend all this fixup while
 * a graph is being rebuilt, then turn tracking on once it is complete.
 */
#pragma warning disable 1591
// Entities
// Generated with POCOs using silverlight template
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Entities;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true keeps object identity when the graph is serialized, so the cycles here
    /// (this entity in its TipoFalla's collection, and children pointing back to it) survive the
    /// round trip. The KnownType entries let the serializer resolve the two related entity types it
    /// finds in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TipoFalla))]
    [KnownType(typeof(SKUEmpresaFalla))]
    public class FallaMercaderia : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Gives shared code a common key accessor that reads the same field as IDFallaSKU. The
        /// empty private setter exists only so the property can carry DataMember, and any value
        /// written during deserialization is thrown away.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDFallaSKU; }
            private set { }
        }
        /// <summary>
        /// The Static and instance variants below give the key's property name, and whether the key
        /// has a single column, both with and without an instance at hand.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFallaSKU"; } }
        
        [DataMember]
        public string IDPropertyName { get { return "IDFallaSKU"; } private set { } }
        
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        
        /// <summary>
        /// Holds the primary key. Unlike the other scalars, its old value is never recorded,
        /// because a key is not supposed to change on a tracked entity.
        /// </summary>
        [DataMember]
        public long IDFallaSKU
        {
            get { return _iDFallaSKU; }
            set
            {
                if (_iDFallaSKU != value)
                {
                    // A key can be reassigned only when tracking is off or the entity is still
                    // Added. Changing it on a tracked Unchanged or Modified entity would leave the
                    // tracker pointing at a row identity that no longer exists, so the setter
                    // throws instead.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFallaSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFallaSKU = value;
                    OnPropertyChanged("IDFallaSKU");
                }
            }
        }
        private long _iDFallaSKU;
    
        /// <summary>
        /// Every scalar setter follows one pattern: it does nothing when the value is equal,
        /// otherwise it records the old value, stores the new one, and calls OnPropertyChanged.
        /// Assigning the same value twice therefore never marks the entity Modified.
        /// </summary>
        [DataMember]
        public string Falla
        {
            get { return _falla; }
            set
            {
                if (_falla != value)
                {
                    // The old value must be recorded before the field is overwritten, or the
                    // tracker would capture the new value as the original.
                    ChangeTracker.RecordOriginalValue("Falla", _falla);
                    _falla = value;
                    OnPropertyChanged("Falla");
                }
            }
        }
        private string _falla;
    
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        /// <summary>
        /// Foreign key to TipoFalla. It is kept consistent with the navigation property in both
        /// directions: FixupTipoFalla writes it when the reference changes, and this setter drops a
        /// reference that no longer matches.
        /// </summary>
        [DataMember]
        public long IDTipoFalla
        {
            get { return _iDTipoFalla; }
            set
            {
                if (_iDTipoFalla != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoFalla", _iDTipoFalla);
                    // While the serializer is filling fields, the TipoFalla reference may arrive
                    // before or after this key. Clearing it here would destroy a valid link that
                    // has only been partly restored.
                    if (!IsDeserializing)
                    {
                        // For example, if TipoFalla has ID 3 and this is set to 5, the navigation
                        // property becomes null. Only the key is kept, and the object for ID 5 is
                        // expected to be loaded or attached separately.
                        if (TipoFalla != null && TipoFalla.IDTipoFalla != value)
                        {
                            TipoFalla = null;
                        }
                    }
                    _iDTipoFalla = value;
                    OnPropertyChanged("IDTipoFalla");
                }
            }
        }
        private long _iDTipoFalla;
    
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
        /// For nullable properties, the equality check treats two nulls as equal, so setting null
        /// over null raises no change.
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
        /// The comparison here is by array reference, so assigning a new array with the same bytes
        /// still counts as a change and is recorded.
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
    
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reference to the parent fault type. Setting it runs FixupTipoFalla, which moves this
        /// entity between the parents' FallasMercaderia collections and copies the key.
        /// </summary>
        [DataMember]
        public TipoFalla TipoFalla
        {
            get { return _tipoFalla; }
            set
            {
                if (!ReferenceEquals(_tipoFalla, value))
                {
                    // In ManualPropertySet mode the reference is stored as it is, with no fixup,
                    // no original value recorded and no notification. This lets tracking code
                    // restore a graph without any side effects.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoFalla;
                    _tipoFalla = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoFalla(previousValue);
                        OnNavigationPropertyChanged("TipoFalla");
                    }
                }
            }
        }
        private TipoFalla _tipoFalla;
    
        /// <summary>
        /// The collection is created on first read and wired to FixupFallasSKUsEmpresa. Callers can
        /// therefore add to it right away, without a null check.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUEmpresaFalla> FallasSKUsEmpresa
        {
            get
            {
                if (_fallasSKUsEmpresa == null)
                {
                    _fallasSKUsEmpresa = new TrackableCollection<SKUEmpresaFalla>();
                    _fallasSKUsEmpresa.CollectionChanged += FixupFallasSKUsEmpresa;
                }
                return _fallasSKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_fallasSKUsEmpresa, value))
                {
                    // Once tracking is on, replacing the whole collection would skip the per-item
                    // add and remove records. It is allowed only in ManualPropertySet mode or
                    // before tracking starts.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaches the old collection's change handler and each old child's
                    // cascade-delete subscription. This stops a deleted parent from still marking
                    // children of the collection it has dropped.
                    if (_fallasSKUsEmpresa != null)
                    {
                        _fallasSKUsEmpresa.CollectionChanged -= FixupFallasSKUsEmpresa;
                        foreach (var item in _fallasSKUsEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _fallasSKUsEmpresa = value;
                    if (_fallasSKUsEmpresa != null)
                    {
                        // Children in the new collection are subscribed to this entity's state
                        // changes, so that marking this entity Deleted also deletes them.
                        _fallasSKUsEmpresa.CollectionChanged += FixupFallasSKUsEmpresa;
                        foreach (var item in _fallasSKUsEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FallasSKUsEmpresa");
                }
            }
        }
        private TrackableCollection<SKUEmpresaFalla> _fallasSKUsEmpresa;

        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Any property change moves an entity to Modified, unless it is Added or Deleted. An Added
        /// entity must stay Added so it is still inserted, and a Deleted one must stay Deleted so
        /// it is still removed.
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
        /// Changes to navigation properties notify listeners without touching the state, because
        /// the change is recorded through original values and collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
                if (_propertyChanged != null)
                {
                    _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
        }
    
            /// <summary>
            /// Implemented explicitly over a private event, so subscribers reach it only through
            /// the INotifyPropertyChanged interface.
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
        /// The tracker is created on first access, so entities built by plain construction always
        /// have one. A new tracker starts with tracking disabled unless the deserialization
        /// callback turns it on.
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
            // When the tracker is replaced, the handler moves to the new tracker, so delete
            // handling keeps following whichever tracker is current.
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
            /// When this entity is about to become Deleted, it drops its links to TipoFalla and to
            /// its children, so the graph holds no live references to a removed row.
            /// </summary>
            private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
            {
                if (e.NewState == ObjectState.Deleted)
                {
                    ClearNavigationProperties();
                }
            }
    

        #region ComplexType Support

            /// <summary>
            /// This handler is meant to be attached to another entity's tracker, and it marks this
            /// entity Deleted when that entity is deleted. This file attaches the children's
            /// version of the handler to its own tracker in the same way.
            /// </summary>
            internal void HandleCascadeDelete(Object sender, ObjectStateChangingEventArgs e)
            {
                if (e.NewState == ObjectState.Deleted)
                {
                    this.MarkAsDeleted();
                }
            }
    
            /// <summary>
            /// True only between the serializer's OnDeserializing and OnDeserialized callbacks.
            /// During that window the setters and fixup methods skip their cross-object work.
            /// </summary>
            protected bool IsDeserializing { get; private set; }
            
            [OnDeserializing]
            public void OnDeserializingMethod(StreamingContext context)
            {
                IsDeserializing = true;
            }
            
            /// <summary>
            /// Tracking is turned on only after the whole object is restored. Otherwise, filling
            /// each field would record original values and mark the entity Modified.
            /// </summary>
            [OnDeserialized]
            public void OnDeserializedMethod(StreamingContext context)
            {
                IsDeserializing = false;
                ChangeTracker.ChangeTrackingEnabled = true;
            }

            /// <summary>
            /// Setting TipoFalla to null goes through the normal setter, so the fixup also removes
            /// this entity from the old parent's collection.
            /// </summary>
            protected virtual void ClearNavigationProperties()
            {
                TipoFalla = null;
                FallasSKUsEmpresa.Clear();
            }
            
            /// <summary>
            /// Called after the field already holds the new reference. previousValue is the
            /// reference it replaced, or null when the setter was in manual mode.
            /// </summary>
            private void FixupTipoFalla(TipoFalla previousValue)
            {
                if (IsDeserializing)
                {
                    return;
                }
    
                // Removing from the old parent first means a moved entity never appears in two
                // parents' collections at once.
                if (previousValue != null && previousValue.FallasMercaderia.Contains(this))
                {
                    previousValue.FallasMercaderia.Remove(this);
                }
    
                if (TipoFalla != null)
                {
                    if (!TipoFalla.FallasMercaderia.Contains(this))
                    {
                        TipoFalla.FallasMercaderia.Add(this);
                    }
                    // Copies the parent's key through the IDTipoFalla setter. Since the IDs now
                    // match, that setter keeps the reference it has just been given.
                    IDTipoFalla = TipoFalla.IDTipoFalla;
                }
    
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // If the reference has gone back to the recorded original, the original entry
                    // is removed, so a change and then an undo leaves nothing pending. For
                    // example, changing A to B records A, and changing back to A removes that
                    // record.
                    if (ChangeTracker.OriginalValues.ContainsKey("TipoFalla")
                        && ((TipoFalla)ChangeTracker.OriginalValues["TipoFalla"]) == TipoFalla)
                    {
                        ChangeTracker.OriginalValues.Remove("TipoFalla");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("TipoFalla", previousValue);
                    }
                    // A related entity pulled into a tracked graph begins tracking too, so its own
                    // later edits are recorded.
                    if (TipoFalla != null && !TipoFalla.ChangeTracker.ChangeTrackingEnabled)
                    {
                        TipoFalla.StartTracking();
                    }
                }
            }
            
            /// <summary>
            /// Keeps the children and their records consistent whenever the collection changes. A
            /// single event can carry both new and old items, as with a replace, and both lists are
            /// handled.
            /// </summary>
            private void FixupFallasSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (IsDeserializing)
                {
                    return;
                }
                if (e.NewItems != null)
                {
                    foreach (SKUEmpresaFalla item in e.NewItems)
                    {
                        // Sets the back reference on the child, so adding to this collection and
                        // setting the child's FallaMercaderia have the same effect.
                        item.FallaMercaderia = this;
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            if (!item.ChangeTracker.ChangeTrackingEnabled)
                            {
                                item.StartTracking();
                            }
                            // Addition records are written only while tracking is on. Items added
                            // before tracking starts are treated as part of the original state.
                            ChangeTracker.RecordAdditionToCollectionProperties("FallasSKUsEmpresa", item);
                        }
                        ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }
                if (e.OldItems != null)
                {
                    foreach (SKUEmpresaFalla item in e.OldItems)
                    {
                        // The back reference is cleared only if it still points here. A child that
                        // has already been moved to another parent keeps its new link.
                        if (ReferenceEquals(item.FallaMercaderia, this))
                        {
                            item.FallaMercaderia = null;
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            ChangeTracker.RecordRemovalFromCollectionProperties("FallasSKUsEmpresa", item);
                            // Removing a persisted child from the collection marks it Deleted,
                            // because it cannot exist without its parent. A child that is only
                            // Added is simply dropped, since it was never stored.
                            if (item.ChangeTracker.State != ObjectState.Added)
                            {
                                item.MarkAsDeleted();
                            }
                        }
                        // Unsubscribing stops later deletion of this entity from reaching a child
                        // that no longer belongs to it.
                        ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
            }

        #endregion

        #endregion

        /// <summary>
        /// Entities that have been saved hash by their key. For example, ID 42 hashes to 42, and
        /// values above int.MaxValue are truncated by the cast. Unsaved entities with ID 0 fall
        /// back to the reference hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
            return base.GetHashCode();
        }
    
        /// <summary>
        /// Normalizes Falla by trimming it before checking it, so a value made only of spaces is
        /// rejected as empty, and the trimmed value is written back through the setter. A missing
        /// TipoFalla is also rejected, and both failures name the property that failed.
        /// </summary>
        void ISTEntity.Validate()
        {
            Falla = StringUtils.TrimOrEmpty(Falla);
            if (String.IsNullOrEmpty(Falla))
                throw new InvalidPropertyValueException(this, "Falla");
            if (TipoFalla == null)
                throw new InvalidPropertyValueException(this, "TipoFalla");
        }
        
        /// <summary>
        /// Declares one uniqueness rule over the combination of Falla and TipoFalla. The same Falla
        /// text may therefore repeat under different fault types, but not under the same one.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties() 
        { 
            //Define the key progerties for the uniqueness analisys
            return new List<UniqueConstraint>() { new UniqueConstraint<FallaMercaderia>(null, x => x.Falla, x => x.TipoFalla) };
        }
        
        /// <summary>
        /// Returns the raw Falla text, which may be null before Validate has run.
        /// </summary>
        public override string ToString()
        {
            return Falla;
        }
        
        /// <summary>
        /// Equality is left entirely to the shared IsEntityEqual helper, so it should agree with
        /// the key-based GetHashCode above.
        /// </summary>
        public override bool Equals(object o)
        {
           return this.IsEntityEqual(o);
        }
    
    }
}
