/*
 * Holds one merchandise-loan record as a serializable entity that tracks its own changes. It links
 * to a client, a source depot, a responsible user and a collection of SKU lines. Scalar setters
 * record the old value and mark the entity modified. Navigation setters run fixup methods that
 * keep foreign-key ids, references and the related entities' collections in agreement. Deleting
 * the loan clears its links and cascades deletion to its SKU lines through state-change events.
 * While deserializing, a flag suppresses all fixups; tracking is switched on only once
 * deserialization finishes.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    #region Entities

    /// <summary>
    /// IsReference = true makes the serializer write each object once and refer back to it. That
    /// lets cycles such as loan → client → client's loans, or loan → SKU → loan, serialize without
    /// endless recursion. The KnownType list lets it resolve the related entity types.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(PrestamoMercaderiaSKU))]
    public class PrestamoMercaderia : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key; the empty setter discards any value given, so a serialized ID
        /// is ignored and the key only arrives through IDPrestamoMercaderia.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPrestamoMercaderia; }
            private set { }
        }
    
        /// <summary>
        /// The static and instance forms return the same key property name, so it can be read with
        /// or without an instance; the instance setter is empty, so a deserialized value has no
        /// effect.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPrestamoMercaderia";} }
    
        [DataMember]
        public string IDPropertyName { get { return "IDPrestamoMercaderia";} private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public long IDPrestamoMercaderia
        {
            get { return _iDPrestamoMercaderia; }
            set
            {
                // The equality test comes first, so writing the current key (e.g. 5 over 5) never
                // throws, even on a tracked, unchanged entity.
                if (_iDPrestamoMercaderia != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // For example, a tracked Unchanged loan whose key goes from 5 to 6 throws.
                    // Unlike the other setters, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPrestamoMercaderia' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    
                    _iDPrestamoMercaderia = value;
                    OnPropertyChanged("IDPrestamoMercaderia");
                }
            }
        }
        private long _iDPrestamoMercaderia;
    
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps the value as it was before this change.
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        private string _comentarios;
    
        [DataMember]
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private System.DateTime _fecha;
    
        [DataMember]
        public System.DateTime FechaDevolucion
        {
            get { return _fechaDevolucion; }
            set
            {
                if (_fechaDevolucion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDevolucion", _fechaDevolucion);
                    _fechaDevolucion = value;
                    OnPropertyChanged("FechaDevolucion");
                }
            }
        }
        private System.DateTime _fechaDevolucion;
    
        [DataMember]
        public long IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    // Skipped during deserialization, because the id and the Cliente reference may
                    // arrive in either order and must not clear each other.
                    if (!IsDeserializing)
                    {
                        // Drops a loaded client that no longer matches. Example: Cliente.IDCliente
                        // is 7 and IDCliente is set to 9. Cliente becomes null, and FixupCliente
                        // removes this loan from client 7's collection; then the field becomes 9.
                        // If the ids already match, the reference stays.
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private long _iDCliente;
    
        [DataMember]
        public long IDDepositoOrigen
        {
            get { return _iDDepositoOrigen; }
            set
            {
                if (_iDDepositoOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoOrigen", _iDDepositoOrigen);
                    if (!IsDeserializing)
                    {
                        // Same rule as for the client: a source depot whose IDDeposito differs
                        // from the new id is detached before the id is stored.
                        if (DepositoOrigen != null && DepositoOrigen.IDDeposito != value)
                        {
                            DepositoOrigen = null;
                        }
                    }
                    _iDDepositoOrigen = value;
                    OnPropertyChanged("IDDepositoOrigen");
                }
            }
        }
        private long _iDDepositoOrigen;
    
        [DataMember]
        public long IDUsuarioResponsable
        {
            get { return _iDUsuarioResponsable; }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    if (!IsDeserializing)
                    {
                        // Same rule for the responsible user; a loaded user with a different
                        // IDUsuario is set to null first.
                        if (UsuarioResponsable != null && UsuarioResponsable.IDUsuario != value)
                        {
                            UsuarioResponsable = null;
                        }
                    }
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }
        private long _iDUsuarioResponsable;
    
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            // The setter is internal, so callers outside the assembly change this value through
            // EstadoPrestamo.
            internal set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;
    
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
                // Lifted != on nullable values: two nulls count as equal, while null against any
                // number counts as a change and is recorded.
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
                // Lifted != on double? also treats NaN as unequal to itself, so assigning NaN over
                // NaN records a change and raises the event again.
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
                // Arrays are compared by reference, so a new array with the same bytes still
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // Reference comparison: a different object with the same id still counts as a new
                // client and goes through fixup.
                if (!ReferenceEquals(_cliente, value))
                {
                    Cliente previousValue = null;
                    // With ManualPropertySet on, only the field is replaced. There is no fixup, no
                    // original-value bookkeeping and no notification, so ids and inverse
                    // collections are left untouched.
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification, so listeners already see IDCliente
                        // and the client's collection in agreement with the new reference.
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;
    
        [DataMember]
        public Deposito DepositoOrigen
        {
            get { return _depositoOrigen; }
            set
            {
                // Same pattern as Cliente: the field is replaced, then FixupDepositoOrigen syncs
                // IDDepositoOrigen and the depot's loan collection unless ManualPropertySet is on.
                if (!ReferenceEquals(_depositoOrigen, value))
                {
                    Deposito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _depositoOrigen;
                    _depositoOrigen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoOrigen(previousValue);
                        OnNavigationPropertyChanged("DepositoOrigen");
                    }
                }
            }
        }
        private Deposito _depositoOrigen;
    
        [DataMember]
        public TrackableCollection<PrestamoMercaderiaSKU> SKUs
        {
            get
            {
                // Created on first read and wired to FixupSKUs, so the getter never returns null
                // and items added from then on go through fixup.
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<PrestamoMercaderiaSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. Deserialization can assign it because
                    // OnDeserializedMethod enables tracking only afterwards.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is detached: its items stop following this loan's
                    // deletion, and its later changes no longer reach FixupSKUs.
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                        foreach (var item in _sKUs)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _sKUs = value;
                    // Assignment raises no CollectionChanged for items already in the new
                    // collection. They get cascade-delete subscriptions here, but FixupSKUs does
                    // not set their back-reference.
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                        foreach (var item in _sKUs)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<PrestamoMercaderiaSKU> _sKUs;
    
        [DataMember]
        public Usuario UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set
            {
                // Same pattern as Cliente; FixupUsuarioResponsable syncs IDUsuarioResponsable
                // unless ManualPropertySet is on.
                if (!ReferenceEquals(_usuarioResponsable, value))
                {
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _usuarioResponsable;
                    _usuarioResponsable = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioResponsable(previousValue);
                        OnNavigationPropertyChanged("UsuarioResponsable");
                    }
                }
            }
        }
        private Usuario _usuarioResponsable;

        #endregion

        #region Change Tracking
    
        #region ChangeTracking Methods
        
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted entities keep their state; Unchanged or Modified ones become
            // Modified. A change to a new entity therefore still inserts rather than updates.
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
        /// Navigation changes only notify listeners; they leave ChangeTracker.State as it is, and
        /// fixup handles the tracking.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit implementation, so handlers can subscribe only through an
        /// INotifyPropertyChanged reference; both methods forward to the private event.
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
        #endregion
        
        #region ChangeTracking Properties
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily, so every read returns a tracker that is already wired to
            // HandleObjectStateChanging.
            get  // ctr
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
    
                return _changeTracker;
            }
            // Moves the handler from the old tracker to the new one, so a replaced tracker's state
            // changes no longer clear this entity's links.
            set // deserialization ctr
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this loan moves to Deleted, its links are cleared. That takes it out of the
            // client's and the depot's collections and detaches its SKU lines.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion
        
        #region Cascade Delete
        
        /// <summary>
        /// Subscribed to a parent tracker's ObjectStateChanging; when that parent is about to
        /// become Deleted, this loan is marked deleted as well.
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
            // The flag makes every Fixup method return early and stops the id setters from
            // clearing references while members are being filled in.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so later assignments run the normal
            // fixups and are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        protected bool IsDeserializing { get; private set; }
        
        #endregion
    
        #region Clear Navigation Properties Helpers
    
        protected virtual void ClearNavigationProperties()
        {
            // Setting each reference to null goes through its setter and fixup, so the related
            // entities' collections and recorded original values are updated too.
            Cliente = null;
            DepositoOrigen = null;
            // Clear goes through the collection's change notification, so FixupSKUs handles
            // whatever removed items it reports.
            SKUs.Clear();
            UsuarioResponsable = null;
        }

        #endregion
    
        #endregion

        #region Association Fixup
    
        private void FixupCliente(Cliente previousValue)
        {
            // Returns at once during deserialization, so neither collection is touched nor is
            // IDCliente rewritten while the graph is still incomplete.
            if (IsDeserializing)
            {
                return;
            }
     
            // Removes this loan from the previous client's collection, so it does not stay listed
            // under two clients.
            if (previousValue != null && previousValue.PrestamosMercaderia.Contains(this))
            {
                previousValue.PrestamosMercaderia.Remove(this);
            }
     
            if (Cliente != null)
            {
                if (!Cliente.PrestamosMercaderia.Contains(this))
                {
                    Cliente.PrestamosMercaderia.Add(this);
                }
                // Writing IDCliente here does not clear the reference: the IDCliente setter sees
                // Cliente.IDCliente equal to the new value and keeps it.
                if (IDCliente != Cliente.IDCliente)
                {
                    IDCliente = Cliente.IDCliente;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Undo detection. Example: the original client is A and the reference is set to B,
                // so A is recorded. Setting it back to A finds A stored and removes the entry, so
                // the reference no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                // A newly linked client that is not yet tracked starts tracking, so its own
                // changes are recorded alongside this loan's.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }

        }
    
        private void FixupDepositoOrigen(Deposito previousValue)
        {
            // Same steps as FixupCliente, applied to the source depot, its PrestamosMercaderia
            // collection and IDDepositoOrigen.
            if (IsDeserializing)
            {
                return;
            }
     
            if (previousValue != null && previousValue.PrestamosMercaderia.Contains(this))
            {
                previousValue.PrestamosMercaderia.Remove(this);
            }
     
            if (DepositoOrigen != null)
            {
                if (!DepositoOrigen.PrestamosMercaderia.Contains(this))
                {
                    DepositoOrigen.PrestamosMercaderia.Add(this);
                }
                if (IDDepositoOrigen != DepositoOrigen.IDDeposito)
                {
                    IDDepositoOrigen = DepositoOrigen.IDDeposito;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoOrigen")
                    && ChangeTracker.OriginalValues["DepositoOrigen"] == DepositoOrigen)
                {
                    ChangeTracker.OriginalValues.Remove("DepositoOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoOrigen", previousValue);
                }
                if (DepositoOrigen != null && !DepositoOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoOrigen.StartTracking();
                }
            }

        }
    
        private void FixupUsuarioResponsable(Usuario previousValue)
        {
            // Only this side is updated. Unlike the client and the depot, no collection on the
            // user is touched; only the id and the original value are kept in sync.
            if (IsDeserializing)
            {
                return;
            }
     
            if (UsuarioResponsable != null)
            {
                if (IDUsuarioResponsable != UsuarioResponsable.IDUsuario)
                {
                    IDUsuarioResponsable = UsuarioResponsable.IDUsuario;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo detection as for the client: restoring the recorded user removes the
                // entry, and any other change records the previous user.
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioResponsable")
                    && ChangeTracker.OriginalValues["UsuarioResponsable"] == UsuarioResponsable)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioResponsable");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioResponsable", previousValue);
                }
                if (UsuarioResponsable != null && !UsuarioResponsable.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioResponsable.StartTracking();
                }
            }

        }
    
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added line gets its back-reference to this loan. It starts tracking if this
                // loan is tracked, and the addition is recorded. It is then subscribed so that
                // deleting this loan also deletes it.
                foreach (PrestamoMercaderiaSKU item in e.NewItems)
                {
                    item.PrestamoMercaderia = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                    // The subscription is made even with tracking off, so cascade delete works for
                    // untracked graphs too.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
     
            if (e.OldItems != null)
            {
                foreach (PrestamoMercaderiaSKU item in e.OldItems)
                {
                    // The back-reference is cleared only if the line still points here. A line
                    // moved to another loan already points there and keeps that link.
                    if (ReferenceEquals(item.PrestamoMercaderia, this))
                    {
                        item.PrestamoMercaderia = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                    // Unsubscribing stops a removed line from being deleted when this loan is
                    // deleted later.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }

        }

        #endregion

        /// <summary>
        /// Overridden sobre el getter por perfomance
        /// </summary>
        public override int GetHashCode()
        {
            // A positive key serves as the hash, truncated to its low 32 bits (e.g. ID 4294967297
            // gives 1). An ID of 0 or less, such as a new unsaved loan, uses the reference-based
            // hash.
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }
    
        #region Metodos que se agregaron al entity principal
    
public MileLio.Commons.Utils.EstadoPrestamo EstadoPrestamo
{
    // Plain casts in both directions. An int with no matching enum member still converts without
    // error, and the setter goes through tEstado's tracking.
    get { return (global::MileLio.Commons.Utils.EstadoPrestamo)this.tEstado; }
    set { this.tEstado = ((int)value); }
}
        #endregion
    
        /// <summary>
        /// Overridden to avoid equals with different objectstate
        /// </summary>
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, which GetHashCode above must stay consistent
            // with.
            return this.IsEntityEqual(o);
        }
        /// <summary>
        /// Explicit interface members, reachable only through an ISTEntity reference.
        /// </summary>
        void ISTEntity.Validate()
        {
        }
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }
    }

    #endregion
    
    #region ComplexTypes
    
    
    #endregion
}
