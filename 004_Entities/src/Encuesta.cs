/*
 * Defines Encuesta, a serializable survey entity that records its own edits and keeps both ends of
 * its relationships in step. Scalar setters pass the old value to the ChangeTracker, and then
 * OnPropertyChanged moves the object to Modified and raises PropertyChanged. Five lazily created
 * collections send their CollectionChanged events to fixup handlers. For Preguntas and Resultados,
 * these handlers set each child's Encuesta back-reference and tie the child's HandleCascadeDelete
 * to this entity's tracker. For Productos, SucursalesDestino and Usuarios, they add or remove this
 * survey in the other side's Encuestas collection. Fixups are skipped during data contract
 * deserialization, and change tracking is switched on once it ends.
 */
namespace MileLio.Entities {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer to it
    /// afterwards. The graph has cycles, such as Preguntas items pointing back through Encuesta, so
    /// this is what lets it round-trip. The KnownType entries name the entity types reachable
    /// through the navigation collections.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(EncuestaPregunta))]
    [KnownType(typeof(EncuestaResultado))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Usuario))]
    public class Encuesta : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity {
        #region Primitive Properties
    
        /// <summary>
        /// ID reads the same backing field as IDEncuesta. Its private setter is empty, so any value
        /// written to ID, including one written by the serializer, is dropped, and the key is only
        /// stored through IDEncuesta.
        /// </summary>
        [DataMember()]
        public long ID {
            get {
                return _iDEncuesta;
            }
            private set { }
        }
        private long _iDEncuesta;
    
        [DataMember()]
        public static System.String StaticIDPropertyName {
            get {
                return "IDEncuesta"; 
            }
        }
        /// <summary>
        /// Instance counterpart of StaticIDPropertyName, returning the same constant. The empty
        /// private setter discards whatever is assigned to it.
        /// </summary>
        [DataMember()]
        public System.String IDPropertyName {
            get {
                return "IDEncuesta"; 
            }
            private set { }
        }
    
        [DataMember()]
        public static bool StaticHasOnePropertyID {
            get {
                return true; 
            }
        }
        /// <summary>
        /// Always true. The empty private setter lets the member carry DataMember while ignoring
        /// assigned values.
        /// </summary>
        [DataMember()]
        public bool HasOnePropertyID {
            get {
                return true; 
            }
            private set { }
        }
    
        [DataMember()]
        public long IDEncuesta {
            get {
                return _iDEncuesta;
            }
            // The equality check comes first, so assigning the current key is a no-op even on a
            // tracked entity. A different key is rejected with InvalidOperationException when
            // tracking is on and the state is anything but Added. For example, an Unchanged
            // tracked survey with key 7 throws when set to 8. Unlike the other scalar setters, no
            // original value is recorded for the key.
            set {
                if(_iDEncuesta != value) 
                {
                    if(ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added) { 
                        throw new System.InvalidOperationException("The property 'IDEncuesta' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
					}
                    _iDEncuesta = value;
                    OnPropertyChanged("IDEncuesta");
                }
            }
        }
        private bool _porProducto;
    
        [DataMember()]
        public bool PorProducto {
            get {
                return _porProducto;
            }
            set {
                if(_porProducto != value) 
                {
                    // The old value has to reach RecordOriginalValue before the field is
                    // overwritten, or the tracker would see the new value as the original.
                    // OnPropertyChanged then marks the entity Modified.
                    ChangeTracker.RecordOriginalValue("PorProducto", _porProducto);
                    _porProducto = value;
                    OnPropertyChanged("PorProducto");
                }
            }
        }
        private string _nombre;
    
        [DataMember()]
        public string Nombre {
            get {
                return _nombre;
            }
            set {
                // String != compares contents, so assigning an equal string held in a different
                // instance records nothing and raises no event.
                if(_nombre != value) 
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _descripcion;
    
        [DataMember()]
        public string Descripcion {
            get {
                return _descripcion;
            }
            set {
                if(_descripcion != value) 
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private System.DateTime _fecha;
    
        [DataMember()]
        public System.DateTime Fecha {
            get {
                return _fecha;
            }
            set {
                if(_fecha != value) 
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMember()]
        public long UsrCreacion {
            get {
                return _usrCreacion;
            }
            set {
                if(_usrCreacion != value) 
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private System.Nullable<long> _usrModificacion;
    
        [DataMember()]
        public System.Nullable<long> UsrModificacion {
            get {
                return _usrModificacion;
            }
            set {
                // Nullable comparison treats null and null as equal, and a value and null as
                // different. Changing null to 3 is recorded with null as the original value.
                if(_usrModificacion != value) 
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private System.Nullable<System.DateTime> _fechaModificacion;
    
        [DataMember()]
        public System.Nullable<System.DateTime> FechaModificacion {
            get {
                return _fechaModificacion;
            }
            set {
                if(_fechaModificacion != value) 
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        /// <summary>
        /// Holds an opaque row-version stamp that is passed through unchanged.
        /// </summary>
        private byte[] _rowVersion;
    
        [DataMember()]
        public byte[] RowVersion {
            get {
                return _rowVersion;
            }
            set {
                // Arrays are compared by reference here. A new array with the same bytes still
                // counts as a change, is recorded, and marks the entity Modified.
                if(_rowVersion != value) 
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
    
        [DataMember()]
        public System.DateTime FechaCreacion {
            get {
                return _fechaCreacion;
            }
            set {
                if(_fechaCreacion != value) 
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        #endregion
    	#region Navigation Properties
        
        [DataMember()]
        public TrackableCollection<EncuestaPregunta> Preguntas {
            // Created on first read and hooked to FixupPreguntas, so callers never see null and
            // every later add or remove is fixed up.
            get {
                if (_preguntas == null)
                {
                    _preguntas = new TrackableCollection<EncuestaPregunta>();
                    _preguntas.CollectionChanged += FixupPreguntas;
                }
                return _preguntas;
            }
            set {
                if(!ReferenceEquals(_preguntas, value)) 
                {
                    // Replacing the whole collection is only allowed when tracking is off or when
                    // ChangeTracker.ManualPropertySet is true. Otherwise it throws, and callers
                    // must edit the existing collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked and each of its items' cascade handlers is
                    // removed from this tracker, so the detached items no longer react to this
                    // survey's deletion.
                    if (_preguntas != null)
                    {
                        _preguntas.CollectionChanged -= FixupPreguntas;
                        foreach (EncuestaPregunta item in _preguntas)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _preguntas = value;
                    if (_preguntas != null)
                    {
                        // Items already in the new collection get their cascade handlers attached
                        // here. They receive no Encuesta back-reference and no recorded addition,
                        // because only later CollectionChanged events reach FixupPreguntas.
                        _preguntas.CollectionChanged += FixupPreguntas;
                        foreach (EncuestaPregunta item in _preguntas)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // No notification is raised while ManualPropertySet is true. Note that
                    // OnNavigationPropertyChanged does not change the object state.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Preguntas");
                }
            }
        }
        private TrackableCollection<EncuestaPregunta> _preguntas;
        
        [DataMember()]
        public TrackableCollection<EncuestaResultado> Resultados {
            get {
                if (_resultados == null)
                {
                    _resultados = new TrackableCollection<EncuestaResultado>();
                    _resultados.CollectionChanged += FixupResultados;
                }
                return _resultados;
            }
            // Follows the same rules as the Preguntas setter: it throws under active tracking
            // unless ManualPropertySet is true, and it moves both the fixup handler and the
            // cascade handlers to the new collection.
            set {
                if(!ReferenceEquals(_resultados, value)) 
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_resultados != null)
                    {
                        _resultados.CollectionChanged -= FixupResultados;
                        foreach (EncuestaResultado item in _resultados)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _resultados = value;
                    if (_resultados != null)
                    {
                        _resultados.CollectionChanged += FixupResultados;
                        foreach (EncuestaResultado item in _resultados)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Resultados");
                }
            }
        }
        private TrackableCollection<EncuestaResultado> _resultados;
        
        [DataMember()]
        public TrackableCollection<Producto> Productos {
            get {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            // Products are linked rather than owned, so only the fixup handler moves between
            // collections and no cascade-delete handlers are involved.
            set {
                if(!ReferenceEquals(_productos, value)) 
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
                }
            }
        }
        private TrackableCollection<Producto> _productos;
        
        [DataMember()]
        public TrackableCollection<Sucursal> SucursalesDestino {
            get {
                if (_sucursalesDestino == null)
                {
                    _sucursalesDestino = new TrackableCollection<Sucursal>();
                    _sucursalesDestino.CollectionChanged += FixupSucursalesDestino;
                }
                return _sucursalesDestino;
            }
            // Same replace rules as Productos. Only the FixupSucursalesDestino subscription moves.
            set {
                if(!ReferenceEquals(_sucursalesDestino, value)) 
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursalesDestino != null)
                    {
                        _sucursalesDestino.CollectionChanged -= FixupSucursalesDestino;
                    }
                    _sucursalesDestino = value;
                    if (_sucursalesDestino != null)
                    {
                        _sucursalesDestino.CollectionChanged += FixupSucursalesDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SucursalesDestino");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursalesDestino;
        
        [DataMember()]
        public TrackableCollection<Usuario> Usuarios {
            get {
                if (_usuarios == null)
                {
                    _usuarios = new TrackableCollection<Usuario>();
                    _usuarios.CollectionChanged += FixupUsuarios;
                }
                return _usuarios;
            }
            // Same replace rules as Productos. Only the FixupUsuarios subscription moves.
            set {
                if(!ReferenceEquals(_usuarios, value)) 
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_usuarios != null)
                    {
                        _usuarios.CollectionChanged -= FixupUsuarios;
                    }
                    _usuarios = value;
                    if (_usuarios != null)
                    {
                        _usuarios.CollectionChanged += FixupUsuarios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Usuarios");
                }
            }
        }
        private TrackableCollection<Usuario> _usuarios;

        #endregion
        /// <summary>
        /// Backing delegate for PropertyChanged. It is updated only through the compare-and-swap
        /// loops below and read directly when raising.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;
    
        /// <summary>
        /// The event is implemented explicitly, so subscribers reach it only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
    
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler oldHandler, currentHandler;
                currentHandler = _propertyChangedHandler;
                // Lock-free subscribe. A combined delegate is built from the value read, and it is
                // stored only if the field still holds that value; otherwise the loop retries with
                // the newer value. Two threads subscribing at once therefore both end up in the
                // invocation list.
                do
                {
                    oldHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChangedHandler, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler oldHandler, currentHandler;
                currentHandler = _propertyChangedHandler;
                // Mirror of the add loop, using Delegate.Remove. Removing a handler that was never
                // added leaves the list unchanged, and the loop ends on the first successful swap.
                do
                {
                    oldHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChangedHandler, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }
    
        /// <summary>
        /// Used by every scalar setter. The state is forced to Modified whenever it is neither
        /// Added nor Deleted, even when change tracking is disabled: Unchanged becomes Modified,
        /// while Added stays Added so the entity is still inserted as new. The event is then raised
        /// with the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChangedHandler != null)
            {
                _propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises only the event, leaving the state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChangedHandler != null)
            {
                _propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        [DataMember()]
        public ObjectChangeTracker ChangeTracker {
            // Created on first access. The deletion handler is attached at creation, which means
            // any code path that first touches ChangeTracker, including a setter or a fixup, wires
            // up HandleObjectStateChanging.
            get {
                if (_changeTracker == null) 
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Swapping trackers moves the HandleObjectStateChanging subscription so that only the
            // current tracker drives clearing on delete. Assigning null removes it, and the next
            // read creates a fresh tracker.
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
        /// Reacts only to a move to Deleted, detaching all relationships by clearing the navigation
        /// collections. Other state changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #region Association Fixup
    
        /// <summary>
        /// Subscribed by a parent entity's fixup to that parent's tracker. When the parent reports
        /// a move to Deleted, this survey is marked deleted too, and the deletion propagates down a
        /// one-to-many chain.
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
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        /// <summary>
        /// The serializer calls this before member data is read. The flag makes every Fixup handler
        /// return early, so collection items restored from the stream are not re-linked or recorded
        /// as new additions.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after the object's data is read. It clears the flag so that later collection edits
        /// are fixed up, and it turns tracking on whatever state the tracker had before
        /// serialization.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Called when the entity moves to Deleted, and virtual so derived types can clear more.
        /// Each getter creates its collection if it is missing, so Clear always has a target.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Preguntas.Clear();
            Resultados.Clear();
            Productos.Clear();
            SucursalesDestino.Clear();
            Usuarios.Clear();
        }
    
        // Preguntas
        private void FixupPreguntas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The same early return appears in every fixup. While deserializing, the serialized
            // graph already carries both ends of each link.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EncuestaPregunta item in e.NewItems)
                {
                    // Adding a question to this survey points its Encuesta back here, so the child
                    // side always matches the collection it sits in.
                    item.Encuesta = this;
                    // A child added to a tracked survey starts tracking too if it was not already.
                    // The addition is then recorded under the property name Preguntas.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Preguntas", item);
                        
                    }
                    // Subscribed whether tracking is on or off, so deleting this survey cascades
                    // to every question it holds.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EncuestaPregunta item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. If a question
                    // was already moved to survey B before being removed from A, its Encuesta
                    // stays B.
                    if (ReferenceEquals(item.Encuesta, this))
                    {
                        item.Encuesta = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Preguntas", item);
                    }
                    // The cascade link is dropped on removal, so a question taken out of the
                    // survey is no longer deleted with it.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        // Resultados
        private void FixupResultados(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Same flow as Preguntas. Each result gets this survey as its Encuesta, starts
            // tracking with the parent, is recorded under Resultados, and joins the cascade
            // delete.
            if (e.NewItems != null)
            {
                foreach (EncuestaResultado item in e.NewItems)
                {
                    item.Encuesta = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Resultados", item);
                        
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EncuestaResultado item in e.OldItems)
                {
                    // Same guard as for questions: only a back-reference still pointing here is
                    // cleared.
                    if (ReferenceEquals(item.Encuesta, this))
                    {
                        item.Encuesta = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Resultados", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        // Productos
        private void FixupProductos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    // Many-to-many link. The Contains check keeps this survey from appearing twice
                    // in the product's Encuestas when the reverse side already holds it. For
                    // example, adding product P twice leaves one entry on P's side.
                    if (!item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Add(this);
                    }
                    // Linked products start tracking along with the survey and are recorded under
                    // Productos. No cascade handler is attached, so deleting the survey does not
                    // delete products.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    // Removal mirrors the add: this survey is taken out of the product's Encuestas
                    // only if present, and the removal is recorded while tracking.
                    if (item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }
        // SucursalesDestino
        private void FixupSucursalesDestino(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // Same guarded reverse link as Productos, applied to the branch's Encuestas
                    // collection.
                    if (!item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Add(this);
                    }
                    // Recorded under SucursalesDestino. Branches are linked, not owned, so there
                    // is no cascade delete.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SucursalesDestino", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    // Unlinks this survey from the branch's side only if the link exists there.
                    if (item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SucursalesDestino", item);
                    }
                }
            }
        }
        // Usuarios
        private void FixupUsuarios(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Usuario item in e.NewItems)
                {
                    // Same guarded reverse link as Productos, applied to the user's Encuestas
                    // collection.
                    if (!item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Add(this);
                    }
                    // Recorded under Usuarios. As with the other linked collections, no cascade
                    // handler is attached.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Usuarios", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Usuario item in e.OldItems)
                {
                    // Unlinks this survey from the user's side only if present, then records the
                    // removal while tracking.
                    if (item.Encuestas.Contains(this))
                    {
                        item.Encuestas.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Usuarios", item);
                    }
                }
            }
        }

        #endregion
        public override int GetHashCode()
        {
            // A saved survey hashes by its key, truncated to int; ID 5 hashes to 5. Unsaved
            // objects with ID 0 or less fall back to the default per-object hash. The hash
            // therefore changes when IDEncuesta goes from 0 to a positive value, so the object
            // should not sit in a hash-based collection across that change.
            if (ID > 0)
            {
                return (int)ID;
            }
            else
            {
                return base.GetHashCode();
            }
        }
        /// <summary>
        /// Does nothing. The tracker and all navigation collections are created lazily on first
        /// access.
        /// </summary>
        public Encuesta()
        {
        }
    
    }
}
