/*
 * Holds a serializable Calidad record: a long key, Codigo, Nombre, Orden, a Borrado flag, creation
 * and modification audit fields, a RowVersion, and two child collections. Every scalar setter
 * first stores the previous value in the ChangeTracker, then calls OnPropertyChanged, which marks
 * the entity Modified unless it is Added or Deleted. CollectionChanged fixup handlers keep each
 * child's Calidad back-reference in step with the collections, start tracking on new children and
 * record additions and removals. Deserialization suspends that fixup and then switches tracking
 * on. A move to the Deleted state empties both collections.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(ConfiguracionContableUnidadGestion))]
    [KnownType(typeof(SKUEmpresa))]
    [DataContract(IsReference = true)]
    public partial class Calidad : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the key. The setter discards whatever is assigned, so a serializer
        /// writing ID cannot change _iDCalidad; only IDCalidad can.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCalidad; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDCalidad"; }
        }

        /// <summary>
        /// Instance copy of StaticIDPropertyName. The empty setter lets the member round-trip as a
        /// DataMember without ever changing the constant.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCalidad"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Always true, matching StaticHasOnePropertyID. The empty setter ignores assigned values
        /// for the same reason as ID.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Key property. Once tracking is on, it may change only while the entity is Added. For
        /// example, an entity fetched as Unchanged throws when given a new IDCalidad, but a newly
        /// added one with ID 0 may be given 15.
        /// </summary>
        [DataMember]
        public long IDCalidad
        {
            get { return _iDCalidad; }
            set
            {
                // Assigning the current value is a no-op, so it neither throws nor flips the state
                // to Modified.
                if (_iDCalidad != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // Here OnPropertyChanged is called without RecordOriginalValue, because an
                        // original key value is never needed once a key change is only allowed for
                        // Added entities.
                        throw new InvalidOperationException("The property 'IDCalidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCalidad = value;
                    OnPropertyChanged("IDCalidad");
                }
            }
        }
        private long _iDCalidad;

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // Each scalar setter follows the same order: compare, record the old value,
                // assign, notify. Recording must come first or the tracker would store the new
                // value as the original.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set
            {
                if (_orden != value)
                {
                    ChangeTracker.RecordOriginalValue("Orden", _orden);
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }
        private int _orden;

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
        private DateTime _fechaCreacion;

        /// <summary>
        /// For nullable fields the inequality also treats null-to-value and value-to-null as
        /// changes, so clearing UsrModificacion is tracked like any other edit.
        /// </summary>
        [DataMember]
        public long? UsrModificacion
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
        private long? _usrModificacion;

        [DataMember]
        public DateTime? FechaModificacion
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
        private DateTime? _fechaModificacion;

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // This compares array references, not contents, so assigning a new array holding
                // the same bytes still records an original value and marks the entity Modified.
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

        /// <summary>
        /// Lazily created on first read, with the fixup handler attached at once. As a result,
        /// items added through the getter are always fixed up, even if the field began as null
        /// after construction.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableUnidadGestion> Conf_Contable_UG
        {
            get
            {
                if (_conf_Contable_UG == null)
                {
                    _conf_Contable_UG = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                }
                return _conf_Contable_UG;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_UG, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // during a manual property set. Otherwise the swap would bypass the per-item
                    // addition and removal records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_UG != null)
                    {
                        // The handler is detached from the old collection so that later edits to a
                        // discarded collection no longer touch this entity. Items already in the
                        // new collection are not fixed up, because no CollectionChanged event
                        // fires for them.
                        _conf_Contable_UG.CollectionChanged -= FixupConf_Contable_UG;
                    }
                    _conf_Contable_UG = value;
                    if (_conf_Contable_UG != null)
                    {
                        _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                    }
                    // Navigation changes raise PropertyChanged without touching the object state,
                    // unlike scalar changes.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Conf_Contable_UG");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _conf_Contable_UG;

        /// <summary>
        /// Same lifecycle as Conf_Contable_UG: created lazily with its fixup handler, replaceable
        /// only when tracking is off or ManualPropertySet is true.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                    }
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Scalar change notification. Added and Deleted states are kept as they are, so editing a
        /// new entity does not downgrade it to Modified, and editing a deleted one does not revive
        /// it. Any other state becomes Modified.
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so subscribers must go through the INotifyPropertyChanged
        /// interface. Subscriptions are stored in the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created lazily. The setter moves the ObjectStateChanging subscription to the new
        /// tracker, so only the current tracker can trigger ClearNavigationProperties. Assigning
        /// null leaves nothing subscribed until the next read creates a fresh tracker.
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
        /// When this entity is about to become Deleted, both child collections are emptied so it no
        /// longer references its children.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Shaped as an ObjectStateChanging handler for another object's tracker. When that sender
        /// moves to Deleted, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Raised by the serializer before members are read. It switches off collection fixup while
        /// items are being filled in.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are read. Fixup resumes, and tracking is enabled, so every
        /// deserialized instance comes out tracking changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Reading the properties creates the collections if needed, so this never meets a null
        /// collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Conf_Contable_UG.Clear();
            SKUsEmpresa.Clear();
        }

        private void FixupConf_Contable_UG(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization, items arrive with their own state already set. Skipping here
            // avoids rewriting their Calidad and logging them as new additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    // Points each added child back at this entity. This runs whether or not
                    // tracking is enabled.
                    item.Calidad = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked child is started on tracking before its addition is
                        // recorded, so later edits to it are also captured.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A child that has
                    // already been assigned to another Calidad keeps that link.
                    if (ReferenceEquals(item.Calidad, this))
                    {
                        item.Calidad = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of FixupConf_Contable_UG for SKUEmpresa children, recorded under the
        /// "SKUsEmpresa" property name.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SKUEmpresa item in e.NewItems)
                {
                    item.Calidad = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SKUEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Calidad, this))
                    {
                        item.Calidad = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Trims Nombre and writes it back through its setter, so a change from trimming is tracked
        /// like any edit. For example, "  Alta " becomes "Alta". A null or blank name ends up empty
        /// and throws InvalidPropertyValueException for "Nombre".
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// No unique constraints are declared. A new empty list is returned on each call.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A saved entity hashes to its key cast to int; for example, ID 42 gives 42. Keys above
        /// int.MaxValue wrap under the default unchecked cast. An ID of 0 or less falls back to the
        /// reference hash, so the hash changes once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is fully delegated to IsEntityEqual.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Returns Nombre directly, which may be null before Validate has run.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
    }
}
