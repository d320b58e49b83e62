/*
 * Defines a data-contract entity for warehouse picks that tracks its own edits. Most scalar
 * setters store the old value in the ChangeTracker, then call OnPropertyChanged, which marks the
 * object Modified unless it is Added or Deleted and raises PropertyChanged. Navigation setters and
 * CollectionChanged handlers run Fixup methods that keep both ends of each relationship in step:
 * they copy a user's IDUsuario into the matching foreign key and add this entity to, or remove it
 * from, the inverse collection on the user or order. Fixups are skipped while deserialization
 * runs, and tracking is switched on when it ends. Moving to the Deleted state clears every
 * reference and collection.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Surtidos a realizar por el personal de almacén
    /// </summary>
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(SurtidoLinea))]
    [KnownType(typeof(Pedido))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(PackingListLinea))]
    public partial class Surtido: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
        /// <summary>
        /// ID shares the _iDSurtido field with IDSurtido. Its private setter writes the field
        /// directly, skipping the key check and the change notification that IDSurtido's setter
        /// performs.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSurtido; }
            private set { _iDSurtido = value; }
        }
        
        /// <summary>
        /// Returns the same name as IDPropertyName, so the key property's name can be read without
        /// an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDSurtido"; }
        }
        
        /// <summary>
        /// The empty private setter discards any value, so the reported name stays "IDSurtido" even
        /// after deserialization.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDSurtido"; }
            private set { }
        }
        
        /// <summary>
        /// Reports a single-property key, agreeing with the instance HasOnePropertyID.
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
        /// The key may change only while tracking is off or the entity is still Added. Unlike the
        /// other scalars, the old key is not recorded as an original value.
        /// </summary>
        [DataMember]
        public long IDSurtido
        {
            get { return _iDSurtido; }
            set { 
                if (_iDSurtido != value)
                {
                    // Example: with tracking enabled and state Unchanged, setting 5 to 6 throws;
                    // with state Added, the same change is stored and marks nothing Modified,
                    // because OnPropertyChanged leaves Added alone.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
	                    throw new InvalidOperationException("The property 'IDSurtido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSurtido = value;
                    OnPropertyChanged("IDSurtido");
                }
            }
        }
        private long _iDSurtido;
    
        [DataMember]
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                // DateTime is compared by value, so assigning the same instant again records
                // nothing and leaves the state unchanged.
                if (_fecha != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // receives the prior date rather than the new one.
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private System.DateTime _fecha;
    
        [DataMember]
        public string Numero
        {
            get { return _numero; }
            set
            {
                // String inequality compares contents, so assigning an equal string built
                // elsewhere is not treated as an edit.
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }
        private string _numero;
    
        [DataMember]
        public long IDUsuarioAsignado
        {
            get { return _iDUsuarioAsignado; }
            set
            {
                // Changing the assigned-user key must not leave a loaded UsuarioAsignado that
                // points at a different user.
                if (_iDUsuarioAsignado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAsignado", _iDUsuarioAsignado);
                    if (!IsDeserializing)
                    {
                        // Example: UsuarioAsignado has IDUsuario 7 and the key is set to 9, so the
                        // reference is cleared. That runs FixupUsuarioAsignado, which removes this
                        // pick from user 7's SurtidosAsignados. Setting the key to 7 leaves the
                        // reference in place.
                        if (UsuarioAsignado != null && UsuarioAsignado.IDUsuario != value)
                        {
                            UsuarioAsignado = null;
                        }
                    }
                    // The key is stored only after the reference is cleared. With UsuarioAsignado
                    // null, the fixup does not write the key, so the new value is not overwritten.
                    _iDUsuarioAsignado = value;
                    OnPropertyChanged("IDUsuarioAsignado");
                }
            }
        }
        private long _iDUsuarioAsignado;
    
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
                // Lifted nullable comparison: null to 3 and 3 to null both count as changes, while
                // null to null does not.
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
                // With the lifted != operator, NaN never equals NaN, so assigning NaN over NaN
                // still records an original value and marks the entity Modified.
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
                // Arrays are compared by reference, so a new array holding the same bytes still
                // counts as a change and is recorded.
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
        public long IDUsuarioControlador1
        {
            get { return _iDUsuarioControlador1; }
            set
            {
                if (_iDUsuarioControlador1 != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioControlador1", _iDUsuarioControlador1);
                    // Follows the same rule as IDUsuarioAsignado: a loaded UsuarioControlador1
                    // whose IDUsuario differs from the new key is dropped. Its fixup then removes
                    // this pick from that user's SurtidosControlador1.
                    if (!IsDeserializing)
                    {
                        if (UsuarioControlador1 != null && UsuarioControlador1.IDUsuario != value)
                        {
                            UsuarioControlador1 = null;
                        }
                    }
                    _iDUsuarioControlador1 = value;
                    OnPropertyChanged("IDUsuarioControlador1");
                }
            }
        }
        private long _iDUsuarioControlador1;
    
        [DataMember]
        public long IDUsuarioControlador2
        {
            get { return _iDUsuarioControlador2; }
            set
            {
                if (_iDUsuarioControlador2 != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioControlador2", _iDUsuarioControlador2);
                    // Applies the same key-versus-reference check to UsuarioControlador2 and its
                    // SurtidosControlador2 collection.
                    if (!IsDeserializing)
                    {
                        if (UsuarioControlador2 != null && UsuarioControlador2.IDUsuario != value)
                        {
                            UsuarioControlador2 = null;
                        }
                    }
                    _iDUsuarioControlador2 = value;
                    OnPropertyChanged("IDUsuarioControlador2");
                }
            }
        }
        private long _iDUsuarioControlador2;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The collection is created on first read, so callers never receive null. Every collection
        /// assigned here has FixupPackingListLineas attached so adds and removals set each line's
        /// Surtido.
        /// </summary>
        [DataMember]
        public TrackableCollection<PackingListLinea> PackingListLineas
        {
            get
            {
                if (_packingListLineas == null)
                {
                    _packingListLineas = new TrackableCollection<PackingListLinea>();
                    _packingListLineas.CollectionChanged += FixupPackingListLineas;
                }
                return _packingListLineas;
            }
            set
            {
                // Replacing the collection is refused while tracking is on, unless the tracker is
                // in ManualPropertySet mode.
                if (!ReferenceEquals(_packingListLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is detached from the outgoing collection so later edits to it no
                    // longer change this entity's lines.
                    if (_packingListLineas != null)
                    {
                        _packingListLineas.CollectionChanged -= FixupPackingListLineas;
                    }
                    _packingListLineas = value;
                    if (_packingListLineas != null)
                    {
                        _packingListLineas.CollectionChanged += FixupPackingListLineas;
                    }
                    // In ManualPropertySet mode only the field and handler change, and no
                    // PropertyChanged is raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PackingListLineas");
                }
            }
        }
        private TrackableCollection<PackingListLinea> _packingListLineas;
    
        /// <summary>
        /// Lineas follows the same lazy-creation and handler-swap rules as PackingListLineas, using
        /// FixupLineas.
        /// </summary>
        [DataMember]
        public TrackableCollection<SurtidoLinea> Lineas
        {
            get
            {
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<SurtidoLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged -= FixupLineas;
                    }
                    _lineas = value;
                    if (_lineas != null)
                    {
                        _lineas.CollectionChanged += FixupLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }
        private TrackableCollection<SurtidoLinea> _lineas;
    
        [DataMember]
        public Usuario UsuarioAsignado
        {
            get { return _usuarioAsignado; }
            set
            {
                if (!ReferenceEquals(_usuarioAsignado, value))
                {
                    // In ManualPropertySet mode the old user is not captured and neither the fixup
                    // nor the notification runs, so only the field changes and inverse collections
                    // and foreign keys are left as they are.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAsignado;
                    _usuarioAsignado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs after the field is assigned because it reads
                        // UsuarioAsignado to find the new user.
                        FixupUsuarioAsignado(previousValue);
                        OnNavigationPropertyChanged("UsuarioAsignado");
                    }
                }
            }
        }
        private Usuario _usuarioAsignado;
    
        [DataMember]
        public Usuario UsuarioControlador1
        {
            get { return _usuarioControlador1; }
            set
            {
                if (!ReferenceEquals(_usuarioControlador1, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioControlador1;
                    _usuarioControlador1 = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioControlador1(previousValue);
                        OnNavigationPropertyChanged("UsuarioControlador1");
                    }
                }
            }
        }
        private Usuario _usuarioControlador1;
    
        [DataMember]
        public Usuario UsuarioControlador2
        {
            get { return _usuarioControlador2; }
            set
            {
                if (!ReferenceEquals(_usuarioControlador2, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioControlador2;
                    _usuarioControlador2 = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioControlador2(previousValue);
                        OnNavigationPropertyChanged("UsuarioControlador2");
                    }
                }
            }
        }
        private Usuario _usuarioControlador2;
    
        /// <summary>
        /// Pedidos is the many-to-many side. FixupPedidos mirrors each change into the order's own
        /// Surtidos collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> Pedidos
        {
            get
            {
                if (_pedidos == null)
                {
                    _pedidos = new TrackableCollection<Pedido>();
                    _pedidos.CollectionChanged += FixupPedidos;
                }
                return _pedidos;
            }
            set
            {
                if (!ReferenceEquals(_pedidos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged -= FixupPedidos;
                    }
                    _pedidos = value;
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged += FixupPedidos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Pedidos");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidos;

        #endregion
        #region Change Tracking
    
        /// <summary>
        /// Example: an Unchanged or Modified entity becomes Modified. An Added entity stays Added,
        /// so it is still inserted rather than updated, and a Deleted entity stays Deleted.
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
        /// Navigation changes only notify listeners. The scalar foreign key, set through its own
        /// setter during fixup, is what moves the state to Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation, so subscribers attach through INotifyPropertyChanged to the
        /// private _propertyChanged event used by both notify methods.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Created on first read and subscribed to state changes, so code reading ChangeTracker
        /// never sees null.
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
                // The state-change handler is moved from the old tracker to the new one, so only
                // the current tracker can trigger ClearNavigationProperties.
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
        /// Entering Deleted detaches this pick from its users, lines, packing-list lines and orders
        /// through the normal setters and fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        } 
        
        
        /// <summary>
        /// Matches the ObjectStateChanging signature. When the subscribed source moves to Deleted,
        /// this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. Fixups and the
        /// key-versus-reference checks test it, so values set by the serializer go into fields and
        /// collections without cross-linking.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Tracking is enabled only after every member has been restored, so restored values are
        /// not recorded as edits.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each reference is set through its setter rather than its field, so the user fixups run
        /// and remove this pick from those users' inverse collections.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PackingListLineas.Clear();
            Lineas.Clear();
            UsuarioAsignado = null;
            UsuarioControlador1 = null;
            UsuarioControlador2 = null;
            Pedidos.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps the assigned-user relationship consistent in both directions and records the old
        /// reference for the tracker.
        /// </summary>
        private void FixupUsuarioAsignado(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check avoids a removal when the old user's collection no longer holds
            // this pick.
            if (previousValue != null && previousValue.SurtidosAsignados.Contains(this))
            {
                previousValue.SurtidosAsignados.Remove(this);
            }
    
            if (UsuarioAsignado != null)
            {
                // Checking Contains first keeps this pick from appearing twice in the user's
                // SurtidosAsignados.
                if (!UsuarioAsignado.SurtidosAsignados.Contains(this))
                {
                    UsuarioAsignado.SurtidosAsignados.Add(this);
                }
                // Example: a user with IDUsuario 4 is assigned while the key is 0, so the key
                // becomes 4. The key setter then finds UsuarioAsignado.IDUsuario equal to 4 and
                // keeps the reference.
                if (IDUsuarioAsignado != UsuarioAsignado.IDUsuario)
                {
                    IDUsuarioAsignado = UsuarioAsignado.IDUsuario;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is being set back to its recorded original, that entry is
                // dropped, so reverting the assignment no longer shows as a change. The comparison
                // is by reference.
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAsignado")
                    && (ChangeTracker.OriginalValues["UsuarioAsignado"] == UsuarioAsignado))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAsignado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAsignado", previousValue);
                }
                // A newly attached user starts tracking too, so later edits on it are also
                // recorded.
                if (UsuarioAsignado != null && !UsuarioAsignado.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAsignado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupUsuarioAsignado, applied to UsuarioControlador1, SurtidosControlador1
        /// and IDUsuarioControlador1.
        /// </summary>
        private void FixupUsuarioControlador1(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SurtidosControlador1.Contains(this))
            {
                previousValue.SurtidosControlador1.Remove(this);
            }
    
            if (UsuarioControlador1 != null)
            {
                if (!UsuarioControlador1.SurtidosControlador1.Contains(this))
                {
                    UsuarioControlador1.SurtidosControlador1.Add(this);
                }
                if (IDUsuarioControlador1 != UsuarioControlador1.IDUsuario)
                {
                    IDUsuarioControlador1 = UsuarioControlador1.IDUsuario;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioControlador1")
                    && (ChangeTracker.OriginalValues["UsuarioControlador1"] == UsuarioControlador1))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioControlador1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioControlador1", previousValue);
                }
                if (UsuarioControlador1 != null && !UsuarioControlador1.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioControlador1.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupUsuarioAsignado, applied to UsuarioControlador2, SurtidosControlador2
        /// and IDUsuarioControlador2.
        /// </summary>
        private void FixupUsuarioControlador2(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SurtidosControlador2.Contains(this))
            {
                previousValue.SurtidosControlador2.Remove(this);
            }
    
            if (UsuarioControlador2 != null)
            {
                if (!UsuarioControlador2.SurtidosControlador2.Contains(this))
                {
                    UsuarioControlador2.SurtidosControlador2.Add(this);
                }
                if (IDUsuarioControlador2 != UsuarioControlador2.IDUsuario)
                {
                    IDUsuarioControlador2 = UsuarioControlador2.IDUsuario;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioControlador2")
                    && (ChangeTracker.OriginalValues["UsuarioControlador2"] == UsuarioControlador2))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioControlador2");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioControlador2", previousValue);
                }
                if (UsuarioControlador2 != null && !UsuarioControlador2.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioControlador2.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every PackingListLineas change. Added and removed items are handled separately
        /// because a replace supplies both NewItems and OldItems.
        /// </summary>
        private void FixupPackingListLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PackingListLinea item in e.NewItems)
                {
                    // Setting the line's Surtido points it at this pick; the line's own logic is
                    // what updates its foreign key.
                    item.Surtido = this;
                    // Added lines start tracking if they were not already, and the addition is
                    // recorded under the "PackingListLineas" name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PackingListLineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PackingListLinea item in e.OldItems)
                {
                    // A removed line's Surtido is cleared only if it still points here. If the
                    // line has already been moved to another pick, that newer link is kept.
                    if (ReferenceEquals(item.Surtido, this))
                    {
                        item.Surtido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PackingListLineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FixupPackingListLineas, for the SurtidoLinea items in Lineas.
        /// </summary>
        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SurtidoLinea item in e.NewItems)
                {
                    item.Surtido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SurtidoLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.Surtido, this))
                    {
                        item.Surtido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Many-to-many fixup: rather than setting a single back-reference, it adds this pick to,
        /// or removes it from, each order's Surtidos collection.
        /// </summary>
        private void FixupPedidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    // The Contains check keeps this pick from being added twice to the order's
                    // Surtidos.
                    if (!item.Surtidos.Contains(this))
                    {
                        item.Surtidos.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Pedidos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    // Removal is guarded the same way, so an order that has already dropped this
                    // pick is left as it is.
                    if (item.Surtidos.Contains(this))
                    {
                        item.Surtidos.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
                    }
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Example: ID 42 hashes to 42. An unsaved entity with ID 0 uses the object's default hash
        /// instead. IDs above int.MaxValue are truncated by the int cast.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

		#endregion
    }
}
