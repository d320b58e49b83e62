/*
 * Defines a self-tracking entity for a stored SQL query: its name, grouping, query text, flags,
 * audit fields and row version, plus three related collections of authorized roles, parameters and
 * views. Scalar setters ignore equal values, hand the replaced value to
 * ChangeTracker.RecordOriginalValue, and then call OnPropertyChanged, which promotes the tracker
 * state to Modified. Each collection's CollectionChanged event runs a fixup handler. That handler
 * mirrors additions and removals onto the other side of the relation and, while tracking is on,
 * records them in ChangeTracker. Deserialization callbacks pause those handlers and switch
 * tracking on once the object graph has been read.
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

    [KnownType(typeof(Rol))]
    [KnownType(typeof(ConsultaSQLParam))]
    [KnownType(typeof(ConsultaSQLView))]
    [DataContract(IsReference = true)]
    public partial class ConsultaSQL : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDConsultaSQL, and its private setter discards its argument, so writing ID
        /// (including during deserialization) never changes the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConsultaSQL; }
            private set { }
        }

        /// <summary>
        /// The static and instance forms return the same key property name, so it can be read with
        /// or without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConsultaSQL"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConsultaSQL"; }
            private set { }
        }

        /// <summary>
        /// Both forms always report true, since the key is the single property IDConsultaSQL.
        /// </summary>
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
        /// The key may change only while tracking is off or the entity is still Added; otherwise
        /// the setter throws before assigning. Unlike the other scalar setters, it does not call
        /// RecordOriginalValue, so no original key is kept.
        /// </summary>
        [DataMember]
        public long IDConsultaSQL
        {
            get { return _iDConsultaSQL; }
            set
            {
                if (_iDConsultaSQL != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConsultaSQL' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConsultaSQL = value;
                    OnPropertyChanged("IDConsultaSQL");
                }
            }
        }
        private long _iDConsultaSQL;

        /// <summary>
        /// Pattern shared by every scalar setter below. An equal value returns with no side
        /// effects. Otherwise the current value goes to RecordOriginalValue before the assignment,
        /// so the tracker receives the value being replaced, and then OnPropertyChanged runs.
        /// Example: changing Nombre from "A" to "B" on an entity that is neither Added nor Deleted
        /// records "A" and sets the state to Modified.
        /// </summary>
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

        [DataMember]
        public string Grupo
        {
            get { return _grupo; }
            set
            {
                if (_grupo != value)
                {
                    ChangeTracker.RecordOriginalValue("Grupo", _grupo);
                    _grupo = value;
                    OnPropertyChanged("Grupo");
                }
            }
        }
        private string _grupo;

        [DataMember]
        public string SubGrupo
        {
            get { return _subGrupo; }
            set
            {
                if (_subGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("SubGrupo", _subGrupo);
                    _subGrupo = value;
                    OnPropertyChanged("SubGrupo");
                }
            }
        }
        private string _subGrupo;

        [DataMember]
        public string Query
        {
            get { return _query; }
            set
            {
                if (_query != value)
                {
                    ChangeTracker.RecordOriginalValue("Query", _query);
                    _query = value;
                    OnPropertyChanged("Query");
                }
            }
        }
        private string _query;

        [DataMember]
        public bool EsPrincipal
        {
            get { return _esPrincipal; }
            set
            {
                if (_esPrincipal != value)
                {
                    ChangeTracker.RecordOriginalValue("EsPrincipal", _esPrincipal);
                    _esPrincipal = value;
                    OnPropertyChanged("EsPrincipal");
                }
            }
        }
        private bool _esPrincipal;

        [DataMember]
        public bool EsReadonly
        {
            get { return _esReadonly; }
            set
            {
                if (_esReadonly != value)
                {
                    ChangeTracker.RecordOriginalValue("EsReadonly", _esReadonly);
                    _esReadonly = value;
                    OnPropertyChanged("EsReadonly");
                }
            }
        }
        private bool _esReadonly;

        [DataMember]
        public bool HabilitadaSales
        {
            get { return _habilitadaSales; }
            set
            {
                if (_habilitadaSales != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadaSales", _habilitadaSales);
                    _habilitadaSales = value;
                    OnPropertyChanged("HabilitadaSales");
                }
            }
        }
        private bool _habilitadaSales;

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
        /// Nullable audit fields compare with lifted operators, so going from null to a value, or
        /// from a value to null, counts as a change.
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

        /// <summary>
        /// byte[] values compare by reference: assigning a new array with identical bytes still
        /// records the old array and marks the entity Modified.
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The collection is created on first read and subscribed to FixupRolesAutorizados, so the
        /// getter never returns null and its result always drives the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<Rol> RolesAutorizados
        {
            get
            {
                if (_rolesAutorizados == null)
                {
                    _rolesAutorizados = new TrackableCollection<Rol>();
                    _rolesAutorizados.CollectionChanged += FixupRolesAutorizados;
                }
                return _rolesAutorizados;
            }
            // Replacing the whole collection is allowed only while tracking is off or
            // ManualPropertySet is on. The handler moves from the old collection to the new one,
            // so edits to the detached collection stop reaching this entity. Items already inside
            // the new collection are not fixed up, because only later CollectionChanged events run
            // the handler.
            set
            {
                if (!ReferenceEquals(_rolesAutorizados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_rolesAutorizados != null)
                    {
                        _rolesAutorizados.CollectionChanged -= FixupRolesAutorizados;
                    }
                    _rolesAutorizados = value;
                    if (_rolesAutorizados != null)
                    {
                        _rolesAutorizados.CollectionChanged += FixupRolesAutorizados;
                    }
                    // With ManualPropertySet on, the swap is silent and no PropertyChanged is
                    // raised.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RolesAutorizados");
                }
            }
        }
        private TrackableCollection<Rol> _rolesAutorizados;

        /// <summary>
        /// Same lazy creation and handler wiring as RolesAutorizados, bound to FixupParametros.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConsultaSQLParam> Parametros
        {
            get
            {
                if (_parametros == null)
                {
                    _parametros = new TrackableCollection<ConsultaSQLParam>();
                    _parametros.CollectionChanged += FixupParametros;
                }
                return _parametros;
            }
            set
            {
                if (!ReferenceEquals(_parametros, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_parametros != null)
                    {
                        _parametros.CollectionChanged -= FixupParametros;
                    }
                    _parametros = value;
                    if (_parametros != null)
                    {
                        _parametros.CollectionChanged += FixupParametros;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Parametros");
                }
            }
        }
        private TrackableCollection<ConsultaSQLParam> _parametros;

        /// <summary>
        /// Same lazy creation and handler wiring as RolesAutorizados, bound to FixupViews.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConsultaSQLView> Views
        {
            get
            {
                if (_views == null)
                {
                    _views = new TrackableCollection<ConsultaSQLView>();
                    _views.CollectionChanged += FixupViews;
                }
                return _views;
            }
            set
            {
                if (!ReferenceEquals(_views, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_views != null)
                    {
                        _views.CollectionChanged -= FixupViews;
                    }
                    _views = value;
                    if (_views != null)
                    {
                        _views.CollectionChanged += FixupViews;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Views");
                }
            }
        }
        private TrackableCollection<ConsultaSQLView> _views;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Added and Deleted are kept, so a new or deleted entity is not turned into Modified by a
        /// later property write; any other state becomes Modified.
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
        /// Raises PropertyChanged without touching ChangeTracker.State; collection changes are
        /// recorded by the fixup handlers instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanged is exposed only through the explicit interface implementation, so
        /// subscribers need an INotifyPropertyChanged reference.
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
        /// Any read of ChangeTracker in this class creates the tracker if none exists. Assigning a
        /// tracker moves the ObjectStateChanging subscription to it, so deletion handling follows
        /// whichever tracker is current. Assigning null leaves nothing subscribed, and the next
        /// read creates a fresh tracker.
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
        /// Moving to Deleted clears all three collections. Clearing goes through the getters, so a
        /// collection never read before is created and then cleared, and any change notification
        /// Clear raises reaches the fixup handlers.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Its signature fits ObjectStateChanging: when the observed state change is to Deleted,
        /// this entity is also marked deleted through MarkAsDeleted.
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
        /// Set before members are read, so the fixup handlers return early while collections are
        /// filled from the stream and relations are taken as serialized.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Ends the suppression and turns tracking on, so an entity that arrives by deserialization
        /// is tracked from then on.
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
        /// Virtual, so a derived class can override what deletion clears.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            RolesAutorizados.Clear();
            Parametros.Clear();
            Views.Clear();
        }

        /// <summary>
        /// Many-to-many fixup: each added role gets this query in its ConsultasSQL, and each
        /// removed role loses it. The Contains checks avoid a duplicate entry on the other side and
        /// skip a removal that has already happened there.
        /// </summary>
        private void FixupRolesAutorizados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Rol item in e.NewItems)
                {
                    if (!item.ConsultasSQL.Contains(this))
                    {
                        item.ConsultasSQL.Add(this);
                    }
                    // With tracking on, a role that is not yet tracked starts tracking before the
                    // addition is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RolesAutorizados", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Rol item in e.OldItems)
                {
                    if (item.ConsultasSQL.Contains(this))
                    {
                        item.ConsultasSQL.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RolesAutorizados", item);
                    }
                }
            }
        }

        /// <summary>
        /// One-to-many fixup. Setting item.ConsultaSQL runs that parameter's FixupConsultaSQL,
        /// which removes it from any previous query's Parametros, finds it already in this
        /// collection, and copies IDConsultaSQL into its foreign key. Example: adding a parameter
        /// to a query with IDConsultaSQL 12 leaves the parameter with IDConsultaSQL 12.
        /// </summary>
        private void FixupParametros(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConsultaSQLParam item in e.NewItems)
                {
                    item.ConsultaSQL = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Parametros", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConsultaSQLParam item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here. A parameter
                    // moved by setting its ConsultaSQL to another query keeps its new parent,
                    // because that setter already changed the reference before this handler ran.
                    if (ReferenceEquals(item.ConsultaSQL, this))
                    {
                        item.ConsultaSQL = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Parametros", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same one-to-many pattern as FixupParametros, applied to views.
        /// </summary>
        private void FixupViews(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ConsultaSQLView item in e.NewItems)
                {
                    item.ConsultaSQL = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Views", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ConsultaSQLView item in e.OldItems)
                {
                    if (ReferenceEquals(item.ConsultaSQL, this))
                    {
                        item.ConsultaSQL = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Views", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Nombre is normalized through its own setter, so a value changed by trimming records the
        /// original and can mark the entity Modified before the emptiness check. The exception
        /// names the failing property.
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// Returns a new empty list on every call: this entity declares no unique constraints.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Saved entities (ID &gt; 0) hash by key, cast to int under the default unchecked context,
        /// so an ID of 4294967298 hashes to 2. Until the key is positive, the default object hash
        /// is used, so the hash changes when a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Returns Nombre as stored, which may be null before Validate runs.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
    }
}
