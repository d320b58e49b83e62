/*
 * Represents a role entity: a name, a description, creation and modification audit fields, free
 * data slots and a row version, plus four collections of related permissions, cash movement types,
 * functions and SQL queries. Each scalar setter passes the old value to the ObjectChangeTracker
 * before overwriting it, then calls OnPropertyChanged, which moves the state to Modified unless
 * the entity is Added or Deleted. Each collection is created when first read and hooked to a fixup
 * handler. When items are added or removed, that handler updates the other side of the
 * relationship and, while tracking is enabled, records the change. While deserialization runs, the
 * fixup handlers do nothing; tracking is switched on once it completes. A move to the Deleted
 * state empties all four collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MileLio.Commons.Utils;

namespace MileLio.Entities {
    using System;
    using System.Data.Entity;
    using System.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons;
    using MileLio.Commons.Utils;
    using MileLio.Entities;
    using MileLio.Commons.Interfaces;

    /// <summary>
    /// IsReference keeps object identity during serialization, so a Rol reached twice (for example
    /// directly and again through a Funcion's Roles) is written once, and cycles between related
    /// entities don't recurse; the KnownType entries let the serializer accept the four related
    /// types held in the navigation collections.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(MileLio.Entities.PermisoSeguridad))]
    [KnownType(typeof(MileLio.Entities.Funcion))]
    [KnownType(typeof(MileLio.Entities.TipoMovimientoCaja))]
    [KnownType(typeof(MileLio.Entities.ConsultaSQL))]
    public class Rol : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same backing field as IDRol; the setter is empty, so an ID value assigned
        /// during deserialization is discarded and only IDRol actually sets the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDRol; }
            private set { }
        }

        /// <summary>
        /// Gives the key property name without needing an instance; it returns the same text as the
        /// instance property IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDRol";
            }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDRol"; }
            private set { }
        }

        /// <summary>
        /// True because the key is the single property IDRol; the instance property
        /// HasOnePropertyID reports the same value.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        { 
            get
            {
                return true;
            }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        /// <summary>
        /// Primary key. Unlike the other scalars, it records no original value when changed.
        /// </summary>
        [DataMember]
        public long IDRol
        {
            get { return _iDRol; }
            set
            {
                if (_iDRol != value)
                {
                    // Once tracking is on, the key may only change while the entity is still
                    // Added; e.g. a tracked Rol loaded with IDRol 7 in Unchanged state throws when
                    // set to 8, while a new Rol in Added state can receive its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDRol" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Reached only when tracking is off or the state is Added; in the untracked
                    // case OnPropertyChanged can still move an Unchanged entity to Modified.
                    _iDRol = value;
                    OnPropertyChanged("IDRol");
                }
            }
        }
        private long _iDRol;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Assigning the current value is a no-op, so no original value is recorded, no
                // event is raised and the state is left alone. String != compares characters, so a
                // different string instance with the same text is also ignored.
                if (_nombre != value)
                {
                    // The old value must be handed to the tracker before the field is overwritten;
                    // swapping these two lines would record the new value as the original.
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
    
        /// <summary>
        /// The creation pair (UsrCreacion, FechaCreacion) is non-nullable, while the modification
        /// pair is nullable, so only the latter can hold null.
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
                // The lifted != on Nullable<long> is true when exactly one side is null, so
                // changing null to 5 records null as the original; null to null is a no-op.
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
                // Lifted comparison on double: NaN compares unequal to itself, so assigning NaN
                // over NaN still records an original value and raises a change each time.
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, not content, so assigning a new array with
                // identical bytes still records the old array and marks the entity Modified.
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
        /// The getter never returns null: the first read creates an empty collection and subscribes
        /// FixupPermisosSeguridad, so items added afterwards get their Rol back-reference set.
        /// </summary>
        [DataMember]
        public TrackableCollection<PermisoSeguridad> PermisosSeguridad
        {
            get
            {
                if (_permisosSeguridad == null)
                {
                    _permisosSeguridad = new TrackableCollection<PermisoSeguridad>();
                    _permisosSeguridad.CollectionChanged += FixupPermisosSeguridad;
                }
                return _permisosSeguridad;
            }
            set
            {
                if (!ReferenceEquals(_permisosSeguridad, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // ManualPropertySet is true; otherwise it throws. With tracking on, callers
                    // must use Add and Remove on the existing collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unhooking the handler from the old collection keeps edits to the detached
                    // collection from still fixing up this Rol.
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged -= FixupPermisosSeguridad;
                    }
                    _permisosSeguridad = value;
                    if (_permisosSeguridad != null)
                    {
                        _permisosSeguridad.CollectionChanged += FixupPermisosSeguridad;
                    }
                    // Raises PropertyChanged through OnNavigationPropertyChanged, which leaves the
                    // object state untouched; during a manual set no event is raised at all.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PermisosSeguridad");
                }
            }
        }
        private TrackableCollection<PermisoSeguridad> _permisosSeguridad;
    
        /// <summary>
        /// Uses the same lazy creation and guarded replacement as PermisosSeguridad; its fixup
        /// points each item's RolAutoriza at this Rol.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMovimientoCaja> TiposMovimientoCaja
        {
            get
            {
                if (_tiposMovimientoCaja == null)
                {
                    _tiposMovimientoCaja = new TrackableCollection<TipoMovimientoCaja>();
                    _tiposMovimientoCaja.CollectionChanged += FixupTiposMovimientoCaja;
                }
                return _tiposMovimientoCaja;
            }
            set
            {
                if (!ReferenceEquals(_tiposMovimientoCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMovimientoCaja != null)
                    {
                        _tiposMovimientoCaja.CollectionChanged -= FixupTiposMovimientoCaja;
                    }
                    _tiposMovimientoCaja = value;
                    if (_tiposMovimientoCaja != null)
                    {
                        _tiposMovimientoCaja.CollectionChanged += FixupTiposMovimientoCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMovimientoCaja");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCaja> _tiposMovimientoCaja;
    
        /// <summary>
        /// Many-to-many side: its fixup keeps each Funcion's Roles collection in step with this
        /// one.
        /// </summary>
        [DataMember]
        public TrackableCollection<Funcion> Funciones
        {
            get
            {
                if (_funciones == null)
                {
                    _funciones = new TrackableCollection<Funcion>();
                    _funciones.CollectionChanged += FixupFunciones;
                }
                return _funciones;
            }
            set
            {
                if (!ReferenceEquals(_funciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_funciones != null)
                    {
                        _funciones.CollectionChanged -= FixupFunciones;
                    }
                    _funciones = value;
                    if (_funciones != null)
                    {
                        _funciones.CollectionChanged += FixupFunciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Funciones");
                }
            }
        }
        private TrackableCollection<Funcion> _funciones;
    
        /// <summary>
        /// Many-to-many side: its fixup keeps each ConsultaSQL's RolesAutorizados collection in
        /// step with this one.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConsultaSQL> ConsultasSQL
        {
            get
            {
                if (_consultasSQL == null)
                {
                    _consultasSQL = new TrackableCollection<ConsultaSQL>();
                    _consultasSQL.CollectionChanged += FixupConsultasSQL;
                }
                return _consultasSQL;
            }
            set
            {
                if (!ReferenceEquals(_consultasSQL, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_consultasSQL != null)
                    {
                        _consultasSQL.CollectionChanged -= FixupConsultasSQL;
                    }
                    _consultasSQL = value;
                    if (_consultasSQL != null)
                    {
                        _consultasSQL.CollectionChanged += FixupConsultasSQL;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConsultasSQL");
                }
            }
        }
        private TrackableCollection<ConsultaSQL> _consultasSQL;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added stays Added (it is still an insert) and Deleted stays Deleted; Unchanged or
        /// Modified both become Modified. The event is raised afterwards, so handlers already see
        /// the new state.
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
        /// Navigation changes do not alter the object state; the fixup handlers record additions
        /// and removals separately.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is exposed only through explicit interface implementation, so subscribers must
        /// go through an INotifyPropertyChanged reference; it is stored in the private
        /// _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Reading never yields null: the tracker is created on first access, which every scalar
        /// setter triggers. The setter moves the state-change subscription to the new tracker, so
        /// only the current tracker's transitions reach HandleObjectStateChanging.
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
        /// A transition to Deleted empties all four navigation collections through
        /// ClearNavigationProperties.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Takes the same event signature as HandleObjectStateChanging; when the reported new state
        /// is Deleted, it marks this Rol deleted too via MarkAsDeleted, carrying the deletion over
        /// to this entity.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #region Deserialization of Non-Primitive Objects in Silverlight
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. The fixup handlers
        /// return early while it is set, so filling collections from the stream neither rewrites
        /// back-references nor records changes.
        /// </summary>
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        bool _isDeserializing;
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
           IsDeserializing = false;
           // Tracking is switched on after each deserialization. From then on, key changes outside
           // the Added state throw, and so does replacing a whole navigation collection.
           this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Reads each property rather than each field, so a collection that was never read is
        /// created (empty) before it is cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PermisosSeguridad.Clear();
            TiposMovimientoCaja.Clear();
            Funciones.Clear();
            ConsultasSQL.Clear();
        }
    
        /// <summary>
        /// One-to-many fixup. Each added item has its Rol pointed at this entity. When tracking is
        /// on, the item is put under tracking if it isn't already, and the addition is recorded
        /// under "PermisosSeguridad". Removals are recorded under the same name.
        /// </summary>
        private void FixupPermisosSeguridad(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PermisoSeguridad item in e.NewItems)
                {
                    item.Rol = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An item joining a tracked Rol is itself put under tracking before the
                        // addition is recorded, so a tracked Rol does not hold an untracked child.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PermisosSeguridad", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PermisoSeguridad item in e.OldItems)
                {
                    // Clears the back-reference only if it still points here. Example: a
                    // permission P is moved from role A to role B, with B.PermisosSeguridad.Add(P)
                    // setting P.Rol to B. A later removal of P from A then finds P.Rol is B and
                    // leaves it alone.
                    if (ReferenceEquals(item.Rol, this))
                    {
                        item.Rol = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PermisosSeguridad", item);
                    }
                }
            }
        }
    
        private void FixupTiposMovimientoCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (TipoMovimientoCaja item in e.NewItems)
                {
                    // The many side here is RolAutoriza, not Rol; the removal branch below
                    // likewise clears it only when it still refers to this entity.
                    item.RolAutoriza = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMovimientoCaja", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TipoMovimientoCaja item in e.OldItems)
                {
                    if (ReferenceEquals(item.RolAutoriza, this))
                    {
                        item.RolAutoriza = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientoCaja", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Many-to-many fixup: instead of setting a single back-reference, each added Funcion gets
        /// this Rol in its Roles collection, and each removed one loses it.
        /// </summary>
        private void FixupFunciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Funcion item in e.NewItems)
                {
                    // The Contains check makes the link idempotent, so this Rol is never added
                    // twice to the same Funcion's Roles.
                    if (!item.Roles.Contains(this))
                    {
                        item.Roles.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Funciones", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Funcion item in e.OldItems)
                {
                    // Removal is guarded the same way, so a Funcion whose Roles no longer holds
                    // this Rol is left untouched.
                    if (item.Roles.Contains(this))
                    {
                        item.Roles.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Funciones", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupFunciones for ConsultaSQL, using the RolesAutorizados collection on the
        /// other side and the "ConsultasSQL" name in the tracker records.
        /// </summary>
        private void FixupConsultasSQL(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ConsultaSQL item in e.NewItems)
                {
                    if (!item.RolesAutorizados.Contains(this))
                    {
                        item.RolesAutorizados.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConsultasSQL", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ConsultaSQL item in e.OldItems)
                {
                    if (item.RolesAutorizados.Contains(this))
                    {
                        item.RolesAutorizados.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConsultasSQL", item);
                    }
                }
            }
        }
    
        #endregion

        /// <summary>
        /// A positive ID gives the key itself as the hash, e.g. IDRol 42 hashes to 42. ID 0 or
        /// below falls back to the base object hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID > 0 ? (int) ID:base.GetHashCode();
        }     

        /// <summary>
        /// The trimmed value is assigned through the Nombre setter, so if TrimOrEmpty changes the
        /// text, the original is recorded and the entity may become Modified. A name that comes
        /// back null or empty raises InvalidPropertyValueException naming "Nombre".
        /// </summary>
        public void Validate()
        {
            this.Nombre = this.Nombre.TrimOrEmpty();
            if (string.IsNullOrEmpty(this.Nombre)) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");

        }

        /// <summary>
        /// Returns Nombre as is, which is null for a role whose name was never set.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Declares a single uniqueness rule over Nombre. A new list is built on each call, so
        /// changes a caller makes to it do not carry over to later calls.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> props = new List<UniqueConstraint>()
                {
                    new UniqueConstraint<Rol>(null, p => p.Nombre),
                };
            return props;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, while GetHashCode derives from ID; a change to
        /// either must keep equal objects hashing alike.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
