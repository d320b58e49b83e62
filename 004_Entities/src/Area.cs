/*
 * Defines the Area entity as a self-tracking object that works with its ObjectChangeTracker.
 * Scalar setters record the old value in the tracker before assigning it, and then mark the entity
 * Modified. The AsuntosClientes, Notificaciones and Empleados collections are created on first
 * read and carry fixup handlers. These handlers keep the other side of each relation in step and
 * record additions and removals while tracking is on. Serialization callbacks turn fixup off while
 * the graph is rebuilt and switch tracking on afterwards, and a move to Deleted empties every
 * collection. Validate trims Nombre and Codigo and requires both; equality and hashing rest on the
 * key.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;

    /// <summary>
    /// IsReference = true makes the data contract serializer write each object once and refer back
    /// to it. Graphs with cycles, such as Area to AsuntoCliente and back to Area, can then
    /// round-trip. The KnownType entries name the related types that appear in those graphs.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(MileLio.Entities.Notificacion))]
    [KnownType(typeof(MileLio.Entities.Empleado))]
    [KnownType(typeof(MileLio.Entities.AsuntoCliente))]
    public class Area: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// ID reads the same backing field as IDArea. The empty private setter lets the property be
        /// a data member while dropping any value given to it, so only IDArea sets the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDArea; }
            private set { }
        }
        
        /// <summary>
        /// Gives the key column name without needing an instance; it must match IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDArea"; }
        }
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDArea"; }
            private set { }
        }
        /// <summary>
        /// True here because the key is the single column IDArea.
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
        /// Shared backing field for both ID and IDArea.
        /// </summary>
        private long _iDArea;
        [DataMember]
        public long IDArea
        {
            get { return _iDArea; }
            set
            {
                // A key change is allowed only when tracking is off or the entity is Added. For
                // example, a tracked Unchanged Area with IDArea 5 set to 6 throws. Unlike the
                // other setters, this one records no original value.
                if (_iDArea != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException(
                                "The property 'IDArea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
                }
            }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // The inequality check keeps an assignment of the same value from recording
                // anything or flagging Modified. The original value is recorded before the field
                // is overwritten, so the tracker gets the value before the change, and
                // OnPropertyChanged then updates the state.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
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
        /// <summary>
        /// Nullable comparison treats null and a value as different, so going from null to 3 or
        /// back counts as a change.
        /// </summary>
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
        /// <summary>
        /// Arrays are compared by reference here, so assigning a new array with the same bytes
        /// still records an original value and marks the entity Modified.
        /// </summary>
        private byte[] _rowVersion;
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
        private bool _borrado;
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
        private TrackableCollection<AsuntoCliente> _asuntosClientes;
        [DataMember]
        public TrackableCollection<AsuntoCliente> AsuntosClientes
        {
            get
            {
                // Creating the collection on first read and hooking FixupAsuntosClientes at once
                // means even the first Add on a new collection goes through fixup.
                if (_asuntosClientes == null)
                {
                    _asuntosClientes = new TrackableCollection<AsuntoCliente>();
                    _asuntosClientes.CollectionChanged += FixupAsuntosClientes;
                }
                return _asuntosClientes;
            }
            set
            {
                if (!ReferenceEquals(_asuntosClientes, value))
                {
                    // Replacing the whole collection is allowed only with tracking off or
                    // ManualPropertySet on. The handler is moved from the old collection to the
                    // new one, so later changes to the old collection no longer touch this Area.
                    // Items already in the assigned collection raise no CollectionChanged, so they
                    // get no fixup here.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_asuntosClientes != null)
                    {
                        _asuntosClientes.CollectionChanged -= FixupAsuntosClientes;
                    }
                    _asuntosClientes = value;
                    if (_asuntosClientes != null)
                    {
                        _asuntosClientes.CollectionChanged += FixupAsuntosClientes;
                    }
                    // Navigation changes only raise PropertyChanged and leave the state alone;
                    // when ManualPropertySet is on, even that notification is skipped.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AsuntosClientes");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificaciones;
        [DataMember]
        public TrackableCollection<Notificacion> Notificaciones
        {
            get
            {
                // Same lazy creation and handler hookup as AsuntosClientes, with
                // FixupNotificaciones.
                if (_notificaciones == null)
                {
                    _notificaciones = new TrackableCollection<Notificacion>();
                    _notificaciones.CollectionChanged += FixupNotificaciones;
                }
                return _notificaciones;
            }
            set
            {
                if (!ReferenceEquals(_notificaciones, value))
                {
                    // Same replacement rules as AsuntosClientes: throws while tracking is on
                    // unless ManualPropertySet, and moves the handler to the new collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_notificaciones != null)
                    {
                        _notificaciones.CollectionChanged -= FixupNotificaciones;
                    }
                    _notificaciones = value;
                    if (_notificaciones != null)
                    {
                        _notificaciones.CollectionChanged += FixupNotificaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Notificaciones");
                }
            }
        }
        private TrackableCollection<Empleado> _empleados;
        [DataMember]
        public TrackableCollection<Empleado> Empleados
        {
            get
            {
                // Same lazy creation and handler hookup, with FixupEmpleados.
                if (_empleados == null)
                {
                    _empleados = new TrackableCollection<Empleado>();
                    _empleados.CollectionChanged += FixupEmpleados;
                }
                return _empleados;
            }
            set
            {
                if (!ReferenceEquals(_empleados, value))
                {
                    // Same replacement rules as the other two collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empleados != null)
                    {
                        _empleados.CollectionChanged -= FixupEmpleados;
                    }
                    _empleados = value;
                    if (_empleados != null)
                    {
                        _empleados.CollectionChanged += FixupEmpleados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empleados");
                }
            }
        }
        /// <summary>
        /// Added and Deleted are left as they are, so a new entity stays Added and a deleted one
        /// stays Deleted after later edits. Any other state, including Unchanged, becomes Modified
        /// before listeners are told.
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
        /// Unlike OnPropertyChanged, this leaves ChangeTracker.State untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The interface event is implemented explicitly and forwards to the private event, so
        /// listeners subscribe through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first use, so reading ChangeTracker never returns null. It
            // is hooked to HandleObjectStateChanging at once so deletion cleanup works from the
            // start.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Assigning a tracker moves the state-change subscription from the old tracker to the
            // new one; assigning null leaves none, and the next read creates a fresh tracker.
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
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Going to Deleted empties all three collections. Each Clear goes through its fixup
            // handler, which detaches the related objects and records the removals while tracking
            // is on.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// When attached to another object's ObjectStateChanging, this cascades that object's move
        /// to Deleted onto this Area by calling MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        private bool _isDeserializing;
        protected bool IsDeserializing
        {
            get
            {
                return _isDeserializing;
            }
            private set
            {
                _isDeserializing = value;
            }
        }
        /// <summary>
        /// Raising the flag before members are filled makes every fixup handler return early. The
        /// serializer can then put items into the collections without setting back-references or
        /// recording additions.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;

        }
        /// <summary>
        /// Clears the flag and then turns tracking on. Edits made after deserialization are
        /// recorded, while the graph as rebuilt is not.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Virtual so a subclass can clear more relations; it reads each property, so missing
        /// collections are created before being cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AsuntosClientes.Clear();
            Notificaciones.Clear();
            Empleados.Clear();
        }
        private void FixupAsuntosClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skips all fixup while deserializing; see OnDeserializingMethod.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (AsuntoCliente item in e.NewItems)
                {
                    // Each added item is pointed back at this Area. When tracking is on, an
                    // untracked item is started first so both ends are tracked, and then the
                    // addition is recorded under "AsuntosClientes".
                    item.Area = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AsuntosClientes", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (AsuntoCliente item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another Area keeps its new owner.
                    if (ReferenceEquals(item.Area, this))
                    {
                        item.Area = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AsuntosClientes", item);
                    }
                }
            }
        }
        private void FixupNotificaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same early return during deserialization as the other handlers.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Notificacion item in e.NewItems)
                {
                    // Same steps as for AsuntosClientes: set the back-reference, start tracking on
                    // an untracked item, then record the addition under "Notificaciones".
                    item.Area = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Notificaciones", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Notificacion item in e.OldItems)
                {
                    // As with AsuntosClientes, an item that already points to another Area is left
                    // alone.
                    if (ReferenceEquals(item.Area, this))
                    {
                        item.Area = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Notificaciones", item);
                    }
                }
            }
        }
        private void FixupEmpleados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Empleado item in e.NewItems)
                {
                    // Empleado links to areas through its own Areas collection, which makes this
                    // relation many-to-many. The Contains check skips the add when the pair is
                    // already linked, so a repeated or mirrored add puts no duplicate into
                    // Empleado.Areas.
                    if (!item.Areas.Contains(this))
                    {
                        item.Areas.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empleados", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Empleado item in e.OldItems)
                {
                    // Unlinks only if the pair is still linked, so a removal that already happened
                    // on the Empleado side is not repeated.
                    if (item.Areas.Contains(this))
                    {
                        item.Areas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empleados", item);
                    }
                }
            }
        }

        public override int GetHashCode()
        {
            // A saved entity hashes by its key. For example, ID 42 gives 42, and an explicit cast
            // keeps only the low 32 bits of larger IDs in an unchecked context. An entity with ID
            // 0 or less falls back to the reference hash, so a new entity's hash changes once its
            // ID becomes positive.
            if (this.ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();

        }

        public void Validate()
        {

            // Both values are written back through their setters. If trimming changes a value,
            // that counts as an edit: the original is recorded and the state may become Modified.
            this.Nombre=MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Nombre);

            this.Codigo=MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Codigo);


            // Nombre is checked before Codigo, so when both are empty only the Nombre exception is
            // thrown. A value that trims to nothing fails here.
            if (string.IsNullOrEmpty(this.Nombre))
                throw new InvalidPropertyValueException((ISTEntity)this, "Nombre");

            if (string.IsNullOrEmpty(this.Codigo))
                throw new InvalidPropertyValueException((ISTEntity)this, "Codigo");

        }

        public override string ToString()
        {

            // Gives "Codigo - Nombre". For example, Codigo "A1" and Nombre "Ventas" give "A1 -
            // Ventas", and a null part concatenates as empty.
            return this.Codigo + " - " + this.Nombre;
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> listKeys = new List<UniqueConstraint>();

            // Codigo and Nombre are two separate constraints, so each must be unique alone, not
            // just as a pair.
            listKeys.Add(new UniqueConstraint<Area>(null,
                               x => x.Codigo));

            listKeys.Add(new UniqueConstraint<Area>(null,
                               x => x.Nombre));



            return listKeys;
        }


        public override bool Equals(object o)
        {

            // Equality is delegated to IsEntityEqual. GetHashCode is overridden beside it so
            // hashed collections use the key as well.
            return this.IsEntityEqual(o);
        }

    }
}
