/*
 * Models one row of the Mailing table as a serializable entity that records its own changes. It
 * has scalar columns, a reference to one CampanaPublicitaria and one Empresa, and collections of
 * Clientes and Productos. Each scalar setter records the old value in the ChangeTracker before it
 * overwrites it, then calls OnPropertyChanged, which can move the entity to Modified. Navigation
 * setters and collection events run Fixup methods that keep the other side's Mailings collection
 * and the foreign-key columns matching the references. While IsDeserializing is set, those fixups
 * are skipped. The lazily created ChangeTracker is subscribed so that a change to Deleted clears
 * every navigation.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MileLio.Entities 
{  
    //Entidad que representa un registro de la tabla Mailing que está siendo tratada por el ObjectContext de Entity Framework para lectura, inserción,
    //modificación o eliminación de datos en la base de datos.
    [DataContract(IsReference = true)]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(CampanaPublicitaria))]
    public partial class Mailing: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        //Encapsulamiento de las columnas de la tabla, con el registro de cambios.

        private long _iDMailing;

        /// <summary>
        /// Reads and writes the same field as IDMailing. Its private setter stores the value
        /// directly, so it skips the key guard, the original-value recording and the change
        /// notification that IDMailing performs. GetHashCode also reads it.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDMailing;
            }
            private set
            {
                _iDMailing = value;
            }
        }

        /// <summary>
        /// Gives the key column name without needing an instance. It always returns the same
        /// literal that IDPropertyName returns.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDMailing";
            }
        }
    
        /// <summary>
        /// Instance form of StaticIDPropertyName. The setter body is empty, so any value assigned,
        /// for example by a serializer, is dropped and the getter keeps returning the literal.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDMailing";
            }
            private set
            {
            }
        }

        /// <summary>
        /// Always true, saying the key is the single IDMailing column. The instance property below
        /// returns the same constant.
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
            get
            {
                return true;
            }
            private set
            {
            }
        }

        [DataMember]
        public long IDMailing
        {
            get
            {
                return _iDMailing;
            }
            set
            {
                // Assigning the current value is a no-op, so it never throws, even on a tracked
                // entity. Only a real change reaches the key guard.
                if (_iDMailing != value)
                {
                    // A key can change only while tracking is off or the entity is still Added.
                    // For example, a tracked entity in Unchanged that gets 5 → 6 throws, while a
                    // new Added entity may take 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMailing' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMailing = value;
                    // No original value is recorded for the key, unlike the other columns. For an
                    // Added entity, OnPropertyChanged leaves the state at Added.
                    OnPropertyChanged("IDMailing");
                }
            }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                // Every scalar setter follows this order: compare, record the old value, assign,
                // notify. Recording must come before the assignment, or the tracker would store
                // the new value as the original. For example, "A" → "B" records "A", stores "B",
                // and marks an Unchanged entity Modified.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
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
        private string _destinatariosAdicionales;
        [DataMember]
        public string DestinatariosAdicionales
        {
            get
            {
                return _destinatariosAdicionales;
            }
            set
            {
                if (_destinatariosAdicionales != value)
                {
                    ChangeTracker.RecordOriginalValue("DestinatariosAdicionales", _destinatariosAdicionales);
                    _destinatariosAdicionales = value;
                    OnPropertyChanged("DestinatariosAdicionales");
                }
            }
        }
        /// <summary>
        /// DateTime is compared by value, so assigning an equal instant records nothing and raises
        /// no event.
        /// </summary>
        private System.DateTime _fecha;
        [DataMember]
        public System.DateTime Fecha
        {
            get
            {
                return _fecha;
            }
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
        private string _mailBody;
        [DataMember]
        public string MailBody
        {
            get
            {
                return _mailBody;
            }
            set
            {
                if (_mailBody != value)
                {
                    ChangeTracker.RecordOriginalValue("MailBody", _mailBody);
                    _mailBody = value;
                    OnPropertyChanged("MailBody");
                }
            }
        }
        /// <summary>
        /// A lifted comparison on nullable values: null versus 5 counts as a change, while null
        /// versus null does not, so clearing an already empty campaign key does nothing.
        /// </summary>
        private Nullable<long> _iDCampanaPublicitaria;
        [DataMember]
        public Nullable<long> IDCampanaPublicitaria
        {
            get
            {
                return _iDCampanaPublicitaria;
            }
            set
            {
                if (_iDCampanaPublicitaria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCampanaPublicitaria", _iDCampanaPublicitaria);
                    // Outside deserialization, a loaded campaign whose key differs from the new
                    // value is detached. Setting the reference to null runs
                    // FixupCampanaPublicitaria, which removes this Mailing from that campaign's
                    // Mailings and re-enters this setter with null. The outer call then assigns
                    // the requested value. Example: key 3 with campaign 3 loaded, set to 7, goes
                    // through a brief nested step to null, then ends at 7 with no campaign
                    // reference.
                    if (!IsDeserializing)
                    {
                        // During deserialization this check is skipped, because the reference and
                        // the key arrive in an arbitrary order and would otherwise clear each
                        // other.
                        if (this.CampanaPublicitaria != null && this.CampanaPublicitaria.IDCampanaPublicitaria != value)
                        {
                            this.CampanaPublicitaria = null;
                        }
                    }
                    _iDCampanaPublicitaria = value;
                    OnPropertyChanged("IDCampanaPublicitaria");
                }
            }
        }
        /// <summary>
        /// The same detach rule as IDCampanaPublicitaria. However, FixupEmpresa never writes a null
        /// key back, so here the nested call leaves the key alone before the new value is stored.
        /// </summary>
        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing)
                    {
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
        private System.DateTime _fechaCreacion;
        [DataMember]
        public System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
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

        private Nullable<long> _usrModificacion;
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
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
        private Nullable<System.DateTime> _fechaModificacion;
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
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
            get
            {
                return _dato1;
            }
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
            get
            {
                return _dato2;
            }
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
            get
            {
                return _dato3;
            }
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
            get
            {
                return _dato4;
            }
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
            get
            {
                return _dato5;
            }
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
            get
            {
                return _dato6;
            }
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
        /// Arrays are compared by reference, so assigning a different array with identical bytes
        /// still records the old array and marks the entity Modified.
        /// </summary>
        private byte[] _rowVersion;
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
        /// <summary>
        /// Reference equality decides whether anything happens. Two distinct campaign objects with
        /// the same key count as a change and run fixup.
        /// </summary>
        private CampanaPublicitaria _campanaPublicitaria;
        [DataMember]
        public CampanaPublicitaria CampanaPublicitaria
        {
            get
            {
                return _campanaPublicitaria;
            }
            set
            {
                if (!ReferenceEquals(_campanaPublicitaria, value))
                {
                    // When ManualPropertySet is on, only the field is stored: no previous value is
                    // kept, no fixup runs and no event is raised. The two sides must then be kept
                    // consistent by whoever set that flag.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _campanaPublicitaria;
                    _campanaPublicitaria = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCampanaPublicitaria(previousValue);
                        OnNavigationPropertyChanged("CampanaPublicitaria");
                    }
                }
            }
        }
        /// <summary>
        /// Works the same way as CampanaPublicitaria but runs FixupEmpresa, which never clears
        /// IDEmpresa when the reference becomes null.
        /// </summary>
        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private TrackableCollection<Cliente> _clientes;
        [DataMember]
        public TrackableCollection<Cliente> Clientes
        {
            // The collection is created on first read and subscribed to FixupClientes, so every
            // add or remove through it updates each Cliente's Mailings and the change records. A
            // getter call is enough to create an empty one.
            get
            {
                if (_clientes == null)
                {
                    _clientes = new TrackableCollection<Cliente>();
                    _clientes.CollectionChanged += FixupClientes;
                }
                return _clientes;
            }
            set
            {
                if (!ReferenceEquals(_clientes, value))
                {
                    // Swapping the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set, because the swap would bypass per-item addition
                    // and removal records.
                    if (ChangeTracker.ChangeTrackingEnabled &&
                        !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    // The handler is detached from the old collection first, so later edits to
                    // that collection no longer touch this entity. It is then attached to the
                    // replacement. Assigning null leaves no subscription until the getter creates
                    // a fresh collection.
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged -= FixupClientes;
                    }
                    _clientes = value;
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged += FixupClientes;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Clientes");
                }
            }
        }
        private TrackableCollection<Producto> _productos;
        [DataMember]
        public TrackableCollection<Producto> Productos
        {
            // Lazy creation and subscription match Clientes, with FixupProductos handling each
            // change to the Productos collection.
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                // The same replacement rules as Clientes: refused while tracking unless
                // ManualPropertySet, and the handler moves from the old collection to the new one.
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled &&
                        !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Productos");
                }
            }
        }
        
        /// <summary>
        /// Moves the state from Unchanged or Modified to Modified. Added stays Added so the row is
        /// still inserted, and Deleted stays Deleted so the row is still removed. The event is
        /// raised after the state change.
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
        /// Navigation changes raise the event but do not touch State. Their effect on the row comes
        /// through the foreign-key setters and the tracker's records.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference. Raising it is null-checked because there may be no
        /// subscribers.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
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

        #endregion

        #region ObjectWithChangeTracker Members

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access and subscribed to HandleObjectStateChanging. Because every
            // setter reads ChangeTracker, the first property assignment creates it.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // There is no reference check. Assigning the current tracker again unsubscribes and
            // resubscribes, leaving exactly one subscription. Assigning null removes the
            // subscription until the getter creates a new tracker.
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

        #region For internal EF code

        /// <summary>
        /// Reacts only to a transition to Deleted, by dropping every navigation link so related
        /// entities no longer list this Mailing.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a Deleted transition of the principal cascades, and it calls this entity's own
            // MarkAsDeleted. That in turn can fire HandleObjectStateChanging and clear its
            // navigations.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get => _isDeserializing;
            private set => _isDeserializing = value;
        }

        /// <summary>
        /// Runs before members are populated, so the key and navigation setters skip fixup and
        /// detach logic while the graph is only partly built.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // After the object is filled, the flag is cleared and tracking is switched on, so
            // edits made after deserialization are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Setting each reference to null runs FixupCampanaPublicitaria and FixupEmpresa, which
        /// remove this Mailing from the former parents' Mailings. The collections are cleared
        /// through their getters, so they are created first if absent.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.CampanaPublicitaria = null;
            this.Empresa = null;
            Clientes.Clear();
            Productos.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// With skipKeys true, a null reference leaves IDCampanaPublicitaria as it was. The
        /// default, false, also clears the key.
        /// </summary>
        private void FixupCampanaPublicitaria(CampanaPublicitaria previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called on each deserialized object with
                // arguments indicating that fixup is necessary. Because the graph
                // can be circular, we need to prevent infinite recursion, and
                // we also need to avoid doing unnecessary work. The first step
                // is to ignore calls made while IsDeserializing is true and let the
                // OnDeserializedAttribute method do an explicit fixup step later
                // once IsDeserializing is reset.
                return;
            }

            // Unlinks this Mailing from the campaign it pointed to before, so the old parent stops
            // listing it.
            if (previousValue != null && previousValue.Mailings.Contains(this))
            {
                previousValue.Mailings.Remove(this);
            }

            if (this.CampanaPublicitaria != null)
            {
                // The Contains check avoids adding a duplicate entry when the campaign already
                // lists this Mailing.
                if (!this.CampanaPublicitaria.Mailings.Contains(this))
                {
                    this.CampanaPublicitaria.Mailings.Add(this);
                }
                // Copies the parent's key into the foreign key. That goes through the
                // IDCampanaPublicitaria setter, which records the original and notifies only if
                // the value differs.
                IDCampanaPublicitaria = this.CampanaPublicitaria.IDCampanaPublicitaria;
            }
            else if (!skipKeys)
            {
                IDCampanaPublicitaria = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has returned to the value first recorded, the record is
                // dropped, as if nothing changed. Otherwise the previous value is recorded.
                // Example: A → B records A, and then B → A removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("CampanaPublicitaria")
                    && (ChangeTracker.OriginalValues["CampanaPublicitaria"] == CampanaPublicitaria))
                {
                    ChangeTracker.OriginalValues.Remove("CampanaPublicitaria");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CampanaPublicitaria", previousValue);
                }
                // A related entity that is not yet tracked starts tracking, so the whole graph
                // reachable from a tracked Mailing is tracked too.
                if (CampanaPublicitaria != null && !CampanaPublicitaria.ChangeTracker.ChangeTrackingEnabled)
                {
                    CampanaPublicitaria.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCampanaPublicitaria, except a null Empresa leaves the non-nullable
        /// IDEmpresa unchanged.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                // This method will be called on each deserialized object with
                // arguments indicating that fixup is necessary. Because the graph
                // can be circular, we need to prevent infinite recursion, and
                // we also need to avoid doing unnecessary work. The first step
                // is to ignore calls made while IsDeserializing is true and let the
                // OnDeserializedAttribute method do an explicit fixup step later
                // once IsDeserializing is reset.
                return;
            }

            if (previousValue != null && previousValue.Mailings.Contains(this))
            {
                previousValue.Mailings.Remove(this);
            }

            if (this.Empresa != null)
            {
                if (!this.Empresa.Mailings.Contains(this))
                {
                    this.Empresa.Mailings.Add(this);
                }
                IDEmpresa = this.Empresa.IDEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Clientes and each Cliente's Mailings are kept as mirror images. Every added item gets
        /// this Mailing in its Mailings, and every removed item loses it.
        /// </summary>
        private void FixupClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called on each deserialized object with
                // arguments indicating that fixup is necessary. Because the graph
                // can be circular, we need to prevent infinite recursion, and
                // we also need to avoid doing unnecessary work. The first step
                // is to ignore calls made while IsDeserializing is true and let the
                // OnDeserializedAttribute method do an explicit fixup step later
                // once IsDeserializing is reset.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cliente item in e.NewItems)
                {
                    if (!item.Mailings.Contains(this))
                    {
                        item.Mailings.Add(this);
                    }

                    // Only a tracked Mailing records membership changes under the "Clientes" key,
                    // and it starts tracking an added Cliente first so both ends are tracked.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Clientes", item);
                    }
                }
            }

            // Removals touch only the other side's Mailings and the removal record. The removed
            // Cliente itself keeps whatever tracking state it had.
            if (e.OldItems != null)
            {
                foreach (Cliente item in e.OldItems)
                {
                    if (item.Mailings.Contains(this))
                    {
                        item.Mailings.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Clientes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors FixupClientes for Productos, recording additions and removals under the
        /// "Productos" key.
        /// </summary>
        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called on each deserialized object with
                // arguments indicating that fixup is necessary. Because the graph
                // can be circular, we need to prevent infinite recursion, and
                // we also need to avoid doing unnecessary work. The first step
                // is to ignore calls made while IsDeserializing is true and let the
                // OnDeserializedAttribute method do an explicit fixup step later
                // once IsDeserializing is reset.
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    if (!item.Mailings.Contains(this))
                    {
                        item.Mailings.Add(this);
                    }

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
                    if (item.Mailings.Contains(this))
                    {
                        item.Mailings.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }

        #endregion
    
        public override int GetHashCode()
        {
            // A positive ID is cast to int in the default unchecked context, so 42 gives 42 and
            // 4294967297 gives 1. An unsaved entity with ID 0 uses the object's identity hash
            // instead.
            if (this.ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
        
    }
}
