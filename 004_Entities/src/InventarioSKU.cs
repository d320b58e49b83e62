/*
 * Stores one entry of an Inventario: a counted quantity and a theoretical quantity for one
 * SKUEmpresa, along with audit fields, free data slots, a row version and a list of
 * InventarioSKUUnidadFisica children. Every scalar setter ignores assignments that change nothing.
 * Otherwise it hands the old value to the ObjectChangeTracker, stores the new one and calls
 * OnPropertyChanged, which can move the state to Modified. Navigation setters call Fixup methods
 * that keep both ends of each association and the matching foreign-key id in step. The
 * serialization callbacks turn fixups off while IsDeserializing is set. When this entity moves to
 * Deleted, its navigations are cleared and each child is marked deleted through its
 * HandleCascadeDelete subscription.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the cycle this -&gt;
    /// Inventario -&gt; SKUs -&gt; this is written once and not followed forever. The KnownType
    /// attributes list the related types that the graph can contain.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Inventario))]
    [KnownType(typeof(InventarioSKUUnidadFisica))]
    [KnownType(typeof(SKUEmpresa))]
    public class InventarioSKU : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// This is the key. Once tracking is on, the setter accepts a new value only while the
        /// state is Added. For example, a loaded Unchanged entity that is given a new id throws,
        /// while a new entity in the Added state takes it. Unlike the other scalars, the old value
        /// is not sent to RecordOriginalValue.
        /// </summary>
        [DataMember]
        public long IDInventarioSKU
        {
            get { return _iDInventarioSKU; }
            set
            {
                if (_iDInventarioSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDInventarioSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDInventarioSKU = value;
                    OnPropertyChanged("IDInventarioSKU");
                }
            }
        }
        private long _iDInventarioSKU;
    
        /// <summary>
        /// Validate rejects negative values here, and the constructor starts it at 0.
        /// </summary>
        [DataMember]
        public double CantidadContada
        {
            get { return _cantidadContada; }
            set
            {
                // Returning early on an equal value keeps a no-op assignment from turning an
                // Unchanged entity into Modified.
                if (_cantidadContada != value)
                {
                    // The old value has to reach the tracker before the field is overwritten,
                    // because after the assignment it is lost.
                    ChangeTracker.RecordOriginalValue("CantidadContada", _cantidadContada);
                    _cantidadContada = value;
                    OnPropertyChanged("CantidadContada");
                }
            }
        }
        private double _cantidadContada;
    
        [DataMember]
        public double CantidadTeorica
        {
            get { return _cantidadTeorica; }
            set
            {
                if (_cantidadTeorica != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadTeorica", _cantidadTeorica);
                    _cantidadTeorica = value;
                    OnPropertyChanged("CantidadTeorica");
                }
            }
        }
        private double _cantidadTeorica;

        /// <summary>
        /// Foreign key that matches Inventario. If a loaded Inventario carries a different id, the
        /// reference is dropped so the key and the reference cannot disagree. Setting Inventario to
        /// null runs FixupInventario, which removes this entry from the old parent's SKUs. The new
        /// id is then stored at the next step.
        /// </summary>
        [DataMember]
        public long IDInventario
        {
            get { return _iDInventario; }
            set
            {
                if (_iDInventario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDInventario", _iDInventario);
                    // While deserializing, the check is skipped, so the id and the reference are
                    // both kept as they arrived.
                    if (!IsDeserializing)
                    {
                        if (Inventario != null && Inventario.IDInventario != value)
                        {
                            Inventario = null;
                        }
                    }
                    _iDInventario = value;
                    OnPropertyChanged("IDInventario");
                }
            }
        }
        private long _iDInventario;
    
        /// <summary>
        /// Works like IDInventario, but against SKUEmpresa.IDSKUEmpresa. Note that the
        /// capitalisation differs from this property's own name.
        /// </summary>
        [DataMember]
        public long IDSKUempresa
        {
            get { return _iDSKUempresa; }
            set
            {
                if (_iDSKUempresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUempresa", _iDSKUempresa);
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUempresa = value;
                    OnPropertyChanged("IDSKUempresa");
                }
            }
        }
        private long _iDSKUempresa;
    
        /// <summary>
        /// Audit fields are only stored and tracked here. Nothing in this class fills them in.
        /// </summary>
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
                // Nullable comparison uses lifted operators: null against null counts as equal,
                // and null against any value counts as a change.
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
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato6 are stored, tracked and serialized like the other fields, but nothing in
        /// this class reads them.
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
                // String != compares contents, so assigning a different string instance with the
                // same text does nothing.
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
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still counts as a change and is recorded.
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
        /// Kept as one opaque string. This class never parses it.
        /// </summary>
        [DataMember]
        public string CantidadesSectores
        {
            get 
            { 
                return _cantidadesSectores; 
            }
            set
            {
                if (_cantidadesSectores != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadesSectores", _cantidadesSectores);
                    _cantidadesSectores = value;
                    OnPropertyChanged("CantidadesSectores");
                }
            }
        }
        private string _cantidadesSectores;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Many-to-one reference to the owning Inventario. When ManualPropertySet is true, only the
        /// field is assigned: there is no fixup, no original value and no notification.
        /// </summary>
        [DataMember]
        public Inventario Inventario
        {
            get { return _inventario; }
            set
            {
                // Reference equality is used, so when the other side's collection fixup assigns
                // the same object back, the call stops here instead of looping.
                if (!object.ReferenceEquals(_inventario, value))
                {
                    var previousValue = _inventario;
                    _inventario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupInventario(previousValue);
                        OnNavigationPropertyChanged("Inventario");
                    }
                }
            }
        }
        private Inventario _inventario;
    
        /// <summary>
        /// The getter creates the collection lazily and wires FixupUnidadesFisicas the first time,
        /// so it never returns null and every Add or Remove goes through the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<InventarioSKUUnidadFisica> UnidadesFisicas
        {
            get
            {
                if (_unidadesFisicas == null)
                {
                    _unidadesFisicas = new TrackableCollection<InventarioSKUUnidadFisica>();
                    _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                }
                return _unidadesFisicas;
            }
            set
            {
                if (!ReferenceEquals(_unidadesFisicas, value))
                {
                    // The collection can be replaced only when tracking is off, or while
                    // ManualPropertySet is true.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The event and cascade subscriptions move from the old collection to the new
                    // one. Items in the new collection are not passed through
                    // FixupUnidadesFisicas, so their InventarioSKU reference is not set here.
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
                        foreach (var item in _unidadesFisicas)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _unidadesFisicas = value;
                    // If null is assigned, the field stays null until the next get, which builds a
                    // fresh empty collection.
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                        foreach (var item in _unidadesFisicas)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("UnidadesFisicas");
                    }
                }
            }
        }
        private TrackableCollection<InventarioSKUUnidadFisica> _unidadesFisicas;
    
        /// <summary>
        /// Many-to-one reference to SKUEmpresa. It follows the same rules as Inventario, with
        /// FixupSKUEmpresa doing the two-sided update.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!object.ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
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

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted keep their state, since an insert or delete already covers the change.
        /// Any other state becomes Modified. The notification is raised afterwards in every case.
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
        /// Navigation changes only notify listeners and leave the entity state alone. The
        /// foreign-key setters that the fixups call are what mark the entity as Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so subscribers must go through
        /// INotifyPropertyChanged. Handlers are stored in the private _propertyChanged event.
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
        /// Created on first access with HandleObjectStateChanging attached. Because the tracker is
        /// a DataMember, a deserialized tracker arrives through the setter, which moves the handler
        /// from the previous tracker to the new one.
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
        /// Runs before the state changes. Moving to Deleted detaches this entity from its parents
        /// and its children.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Used as a handler on a parent's tracker. When that parent is about to become Deleted,
        /// this entry is marked deleted as well. FixupUnidadesFisicas wires the children's version
        /// of this handler to this entity's tracker.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Stays true from OnDeserializing until OnDeserialized. While it is set, every Fixup
        /// method and both foreign-key reference checks do nothing.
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
            // A deserialized entity therefore tracks changes from that point on, and its key
            // becomes locked unless its state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Setting the two references to null goes through their setters and fixups, so this entry
        /// also leaves Inventario.SKUs and SKUEmpresa.Inventarios. Clear empties UnidadesFisicas,
        /// and any removal events it raises reach FixupUnidadesFisicas.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Inventario = null;
            UnidadesFisicas.Clear();
            SKUEmpresa = null;
        }

        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Example of moving from inventory A to inventory B. This entry is removed from A.SKUs and
        /// added to B.SKUs, and IDInventario is set to B's id. The setter keeps the reference
        /// because the ids now match.
        /// </summary>
        private void FixupInventario(Inventario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
    
            if (Inventario != null)
            {
                // The Contains check keeps the same entry from being added twice when the other
                // side's collection fixup has already added it.
                if (!Inventario.SKUs.Contains(this))
                {
                    Inventario.SKUs.Add(this);
                }
                IDInventario = Inventario.IDInventario;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The comparison is by object reference. If the recorded original is already the
                // new value (moving from A to B and then back to A), the entry is deleted so the
                // reference no longer counts as changed. Otherwise the previous value is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Inventario")
                    && ChangeTracker.OriginalValues["Inventario"] == Inventario)
                {
                    ChangeTracker.OriginalValues.Remove("Inventario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Inventario", previousValue);
                }
                // A newly attached parent starts tracking too, so changes across the graph are
                // recorded in the same way.
                if (Inventario != null && !Inventario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Inventario.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupInventario, using SKUEmpresa.Inventarios as the reverse collection and
        /// IDSKUempresa as the key.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Inventarios.Contains(this))
            {
                previousValue.Inventarios.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.Inventarios.Contains(this))
                {
                    SKUEmpresa.Inventarios.Add(this);
                }
                IDSKUempresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles Add and Remove on UnidadesFisicas. It keeps each child's back-reference, its
        /// tracking and its cascade subscription in step with the collection.
        /// </summary>
        private void FixupUnidadesFisicas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (InventarioSKUUnidadFisica item in e.NewItems)
                {
                    // Assigning the back-reference to a child that came from another entry moves
                    // it here.
                    item.InventarioSKU = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                    }
                    // The cascade handler is attached whether or not tracking is on, so deleting
                    // this entity always reaches its current children.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (InventarioSKUUnidadFisica item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a child that
                    // already belongs to another entry keeps that link.
                    if (ReferenceEquals(item.InventarioSKU, this))
                    {
                        item.InventarioSKU = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                        // A child still in the Added state was never stored, so it is simply
                        // dropped. Any other child is marked deleted so that removing it means
                        // deleting it.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region ISTEntity Overrides

        /// <summary>
        /// ID exposes the key. Its empty private setter satisfies the DataContract serializer, and
        /// any incoming value is ignored.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDInventarioSKU; }
            private set { }
        }

        /// <summary>
        /// Type-level copies of IDPropertyName and HasOnePropertyID, for code that has no instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDInventarioSKU"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDInventarioSKU"; }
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

        #region ISTAuditableEntity Overrides

        /// <summary>
        /// A positive id gives a hash equal to the id cast to int. In the default unchecked
        /// context, 4294967297 gives 1. An id of 0 or less falls back to the default object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
        #endregion

        #region ISTEntity Members

        /// <summary>
        /// Metodo que valida la entidad y lanza una excepcion si la entidad es invalida.
        /// </summary>
        void MileLio.Commons.Interfaces.ISTEntity.Validate()
        {
            // The SKUEmpresa rule is met by either a nonzero id or an attached reference. For
            // example, a new entry whose SKUEmpresa is set but whose IDSKUempresa is still 0
            // passes. CantidadTeorica is not checked.
            if (this.IDSKUempresa == 0 && this.SKUEmpresa == null)
                throw new InvalidPropertyValueException(this, "SKUEmpresa");

            // -1 fails with the value and the rule ">=0" in the exception, and 0 passes.
            if (this.CantidadContada < 0)
                throw new InvalidPropertyValueException(this, "CantidadContada", this.CantidadContada, ">=0");
        }

        /// <summary>
        /// Metodo que retorna las propiedades claves unicas de la entidad.
        /// </summary>
        System.Collections.Generic.List<Commons.Utils.UniqueConstraint> MileLio.Commons.Interfaces.ISTEntity.GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must handle null.
            return null;
        }

        #endregion ISTEntity Members

        #endregion ISTEntity Overrides

        #region Constructor

        /// <summary>
        /// Both values already equal the field defaults, so the setters return at their equality
        /// check: no tracker is created and no event is raised.
        /// </summary>
        public InventarioSKU()
        {
            // Value types.
            this.CantidadContada = 0;
            this.CantidadTeorica = 0;
        }

        #endregion Constructor

        #region Overrides

        /// <summary>
        /// Prefers the barcode from SKUEmpresa.CodigoInterno. If there is no reference, no
        /// CodigoInterno or a null barcode, it falls back to the id.
        /// </summary>
        public override string ToString()
        {
            string skuEmpresaRef = null;

            if (this.SKUEmpresa != null && this.SKUEmpresa.CodigoInterno != null)
                skuEmpresaRef = this.SKUEmpresa.CodigoInterno.CodigoBarras;

            // The parentheses limit ?? to the prefix. For example, id 42, counted 5 and
            // theoretical 7 with no SKUEmpresa gives "[SKU Ref:42]Cont: 5 Stock: 7", with no space
            // before Cont.
            return (skuEmpresaRef ?? "[SKU Ref:" + this.IDSKUempresa + "]") + "Cont: " + this.CantidadContada + " Stock: " + this.CantidadTeorica;
        }

        #endregion Overrides
    }
}
