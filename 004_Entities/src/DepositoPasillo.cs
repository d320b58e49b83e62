/*
 * Represents one tracked row whose scalar values, parent reference and two child collections are
 * kept consistent for change tracking and data-contract serialization. Each scalar setter first
 * hands the old value to the ChangeTracker, then stores the new one, then calls OnPropertyChanged,
 * which marks the object Modified and notifies subscribers. Setting the parent reference or
 * changing either child collection runs a fixup method that updates the other side of the link and
 * records the change. Between OnDeserializingMethod and OnDeserializedMethod the IsDeserializing
 * flag stops that fixup, and the second callback turns tracking on. Moving to the Deleted state
 * clears all links, and the class also supplies validation, a unique-key definition, equality and
 * hashing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer write each object once and refer back
    /// to it, so the cycle between this object, its Deposito and the children whose Pasillo points
    /// back here can be serialized. The KnownType entries list the related types that appear in
    /// that graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(DepositoEstanteria))]
    [KnownType(typeof(DepositoUbicacion))]
    public class DepositoPasillo: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same field as IDDepositoPasillo. The empty private setter gives the data
        /// member a setter while throwing away any incoming value, so the key is only ever set
        /// through IDDepositoPasillo.
        /// </summary>
        [DataMember]
        public Int64 ID
        {
            get
            {
                return _iDDepositoPasillo;
            }
            private set { }
        }

        /// <summary>
        /// Constant key-property name that can be read without an instance. It matches
        /// IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get 
            {
                return "IDDepositoPasillo";
            }
        }

        /// <summary>
        /// Returns the same constant as StaticIDPropertyName. The setter is empty, as on ID.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get 
            {
                return "IDDepositoPasillo";
            }
            private set { }
        }

        /// <summary>
        /// Both this flag and HasOnePropertyID always report a key made of the single property
        /// IDDepositoPasillo.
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
            private set { }
        }

        /// <summary>
        /// Primary-key property. Unlike the other scalar setters it records no original value.
        /// </summary>
        [DataMember]
        public Int64 IDDepositoPasillo
        {
            get
            {
                return _iDDepositoPasillo;
            }
            set
            {
                if (_iDDepositoPasillo != value)
                {
                    // The key can only change while tracking is off (for example during
                    // deserialization, before OnDeserializedMethod runs) or while the state is
                    // Added. For example, an Unchanged object with tracking on throws when its key
                    // goes from 5 to 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDDepositoPasillo" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDepositoPasillo = value;
                    OnPropertyChanged("IDDepositoPasillo");
                }
            }
        }
        private Int64 _iDDepositoPasillo;
    
        [DataMember]
        public String Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                // Assigning the value already held does nothing: nothing is recorded, no event
                // fires and the state does not change. For strings, != compares the text.
                if (_nombre != value)
                {
                    // RecordOriginalValue is called before the field is overwritten, so the
                    // tracker receives the old value.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private String _nombre;
    
        [DataMember]
        public Int32 Orden
        {
            get
            {
                return _orden;
            }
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
        private Int32 _orden;
    
        /// <summary>
        /// Foreign key to the parent. Its setter also clears a loaded Deposito whose key no longer
        /// matches.
        /// </summary>
        [DataMember]
        public Int64 IDDeposito
        {
            get
            {
                return _iDDeposito;
            }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    // During deserialization the parent may not be assigned yet, so the parent
                    // reference is not checked.
                    if (!IsDeserializing)
                    {
                        if (this.Deposito != null && this.Deposito.IDDeposito != value)
                        {
                            // Setting Deposito to null goes through its setter and FixupDeposito,
                            // which detaches this object from the old parent's Pasillos. With
                            // Deposito null, that fixup does not write IDDeposito back. Example:
                            // the parent has IDDeposito 3 and 7 is assigned, so Deposito becomes
                            // null and the field becomes 7.
                            this.Deposito = null;
                        }
                    }
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }
        private Int64 _iDDeposito;
    
        [DataMember]
        public Boolean Activo
        {
            get
            {
                return _activo;
            }
            set
            {
                if (_activo != value)
                {
                    ChangeTracker.RecordOriginalValue("Activo", _activo);
                    _activo = value;
                    OnPropertyChanged("Activo");
                }
            }
        }
        private Boolean _activo;
    
        [DataMember]
        public Int64 UsrCreacion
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
        private Int64 _usrCreacion;
    
        [DataMember]
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;
    
        /// <summary>
        /// != on a nullable treats two nulls as equal and null against any value as different, so
        /// clearing a set value counts as one change. The same holds for the nullable members
        /// below.
        /// </summary>
        [DataMember]
        public Nullable<Int64> UsrModificacion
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
        private Nullable<Int64> _usrModificacion;
    
        [DataMember]
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<Double> Dato1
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
        private Nullable<Double> _dato1;
    
        [DataMember]
        public Nullable<Double> Dato2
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
        private Nullable<Double> _dato2;
    
        [DataMember]
        public Nullable<Double> Dato3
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
        private Nullable<Double> _dato3;
    
        [DataMember]
        public String Dato4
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
        private String _dato4;
    
        [DataMember]
        public String Dato5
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
        private String _dato5;
    
        [DataMember]
        public String Dato6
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
        private String _dato6;
    
        /// <summary>
        /// Arrays are compared by reference, so assigning a new array with the same bytes still
        /// records the old array and raises a change.
        /// </summary>
        [DataMember]
        public Byte[] RowVersion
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
        private Byte[] _rowVersion;
    
        [DataMember]
        public Boolean Borrado
        {
            get
            {
                return _borrado;
            }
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
        private Boolean _borrado;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Parent reference, compared by reference. While ChangeTracker.ManualPropertySet is true
        /// only the field is swapped: no fixup runs and no event fires. Otherwise FixupDeposito
        /// receives the previous parent so it can detach from it.
        /// </summary>
        [DataMember]
        public Deposito Deposito
        {
            get
            {
                return _deposito;
            }
            set
            {
                if (!ReferenceEquals(_deposito, value))
                {
                    var previousValue = _deposito;
                    _deposito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDeposito(previousValue);
                        OnNavigationPropertyChanged("Deposito");
                    }
                }
            }
        }
        private Deposito _deposito;
    
        /// <summary>
        /// Created on first read with FixupEstanterias already subscribed, so items added before
        /// any assignment still get fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<DepositoEstanteria> Estanterias
        {
            get
            {
                if (_estanterias == null)
                {
                    _estanterias = new TrackableCollection<DepositoEstanteria>();
                    _estanterias.CollectionChanged += FixupEstanterias;
                }
                return _estanterias;
            }
            set
            {
                if (!ReferenceEquals(_estanterias, value))
                {
                    // While tracking is on, the collection can only be replaced when
                    // ManualPropertySet is true. The collection must otherwise be edited in place
                    // so the handler keeps seeing its changes.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_estanterias != null)
                    {
                        // The handler is removed from the old collection so later edits to it no
                        // longer affect this object. Assigning null is allowed, and the next read
                        // creates a new empty collection.
                        _estanterias.CollectionChanged -= FixupEstanterias;
                    }
                    _estanterias = value;
                    if (_estanterias != null)
                    {
                        _estanterias.CollectionChanged += FixupEstanterias;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Estanterias");
                }
            }
        }
        private TrackableCollection<DepositoEstanteria> _estanterias;
    
        /// <summary>
        /// Follows the same pattern as Estanterias, with FixupUbicaciones as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<DepositoUbicacion> Ubicaciones
        {
            get
            {
                if (_ubicaciones == null)
                {
                    _ubicaciones = new TrackableCollection<DepositoUbicacion>();
                    _ubicaciones.CollectionChanged += FixupUbicaciones;
                }
                return _ubicaciones;
            }
            set
            {
                if (!ReferenceEquals(_ubicaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged -= FixupUbicaciones;
                    }
                    _ubicaciones = value;
                    if (_ubicaciones != null)
                    {
                        _ubicaciones.CollectionChanged += FixupUbicaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Ubicaciones");
                }
            }
        }
        private TrackableCollection<DepositoUbicacion> _ubicaciones;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted states are kept, so a new object is still treated as an insert and a
        /// deleted one as a delete. Any other state becomes Modified.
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
        /// Notifies subscribers only. The change to the reference is recorded in FixupDeposito
        /// through OriginalValues, not through the object's state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so subscribers must go through INotifyPropertyChanged
        /// to reach the private event.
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created on first read. Whenever the tracker is replaced, including by deserialization,
        /// HandleObjectStateChanging moves from the old tracker to the new one. Assigning null
        /// makes the next read create a fresh tracker.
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

        /// <summary>
        /// Reacts only to a move to Deleted, and clears every link before the new state applies.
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
            // Only a move of the sender to Deleted triggers MarkAsDeleted. All other state changes
            // are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// The NonSerialized field target keeps this flag out of binary serialization. The flag is
        /// true only between the two callbacks below.
        /// </summary>
        [field: NonSerialized]
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
           // Set before any members are filled in, so the IDDeposito setter and the fixup handlers
           // leave relationships alone while the graph is incomplete.
           IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
           // The flag is cleared before tracking is switched on.
           IsDeserializing = false;
           // Tracking is on after every deserialization. From then on, key changes throw unless
           // the state is Added, and assigning a collection throws unless ManualPropertySet is
           // true.
           ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The parent link is cleared through the Deposito setter. The collections are emptied with
        /// Clear rather than replaced, because replacing them throws while tracking is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Deposito = null;
            Estanterias.Clear();
            Ubicaciones.Clear();
        }

        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the parent link in step and records the change. Does nothing during
        /// deserialization.
        /// </summary>
        private void FixupDeposito(Deposito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Pasillos.Contains(this))
            {
                previousValue.Pasillos.Remove(this);
            }
    
            if (Deposito != null)
            {
                // The Contains check stops this object from being added twice when the parent's
                // collection already holds it.
                if (!Deposito.Pasillos.Contains(this))
                {
                    Deposito.Pasillos.Add(this);
                }
                // Copies the parent's key into the foreign key. The IDDeposito setter then sees a
                // matching Deposito and keeps it.
                IDDeposito = Deposito.IDDeposito;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the current parent, the change has been undone and
                // its record is removed. Example: with original parent A, setting B records A;
                // setting A again finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito")
                    && (ChangeTracker.OriginalValues["Deposito"] == Deposito))
                {
                    ChangeTracker.OriginalValues.Remove("Deposito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                }
                // A newly linked parent that is not yet tracked starts tracking, so it joins the
                // same tracked graph.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Deposito.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every change to Estanterias. Added items get their back-reference set, start
        /// tracking if needed and are recorded. Removed items are recorded as removals.
        /// </summary>
        private void FixupEstanterias(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DepositoEstanteria item in e.NewItems)
                {
                    item.Pasillo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Estanterias", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (DepositoEstanteria item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. Example: an item
                    // moved to aisle P2 already has Pasillo set to P2, so removing it from this
                    // collection leaves it attached to P2.
                    if (ReferenceEquals(item.Pasillo, this))
                    {
                        item.Pasillo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Estanterias", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupEstanterias for the Ubicaciones collection, under the key "Ubicaciones".
        /// </summary>
        private void FixupUbicaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DepositoUbicacion item in e.NewItems)
                {
                    item.Pasillo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Ubicaciones", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (DepositoUbicacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Pasillo, this))
                    {
                        item.Pasillo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Ubicaciones", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Methods


        /// <summary>
        /// Obtiene el hash, el cual se usa cuando esta entidad es agregada a un Dictionary u otro tipo de colecciones que usan códigos de hash
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A positive key becomes the hash. Example: ID 42 hashes to 42, and in an unchecked
            // context 4294967338 also hashes to 42, because only the low 32 bits are kept. A zero
            // or negative key falls back to the default object hash, so the hash changes once a
            // positive key is assigned.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }


        /// <summary>
        /// Realiza una validación de la integridad de la entidad
        /// </summary>
        public void Validate()
        {
            // Writes the result of TrimOrEmpty back through the Nombre setter. If the text
            // changes, the original is recorded and the state can become Modified. A null or empty
            // result throws InvalidPropertyValueException for "Nombre".
            Nombre = Nombre.TrimOrEmpty();
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// Obtiene las expresiones que indican cuáles son las propiedades únicas en la entidad de acuerdo con lo establecido en la base de datos.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var list = new List<UniqueConstraint>();
            // Defines one constraint over the combination of Nombre, Orden and Deposito, not three
            // separate ones.
            list.Add(new UniqueConstraint<DepositoPasillo>(null, x => x.Nombre, x => x.Orden, x=> x.Deposito));
            return list;
        }



        /// <summary>
        /// Obtiene si dos entidades son iguales a base de comparar la clave primarias (que además se espera no cambie nunca).
        /// </summary>
        public override bool Equals(object o)
        {
            // Equality is decided entirely by IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Obtiene el nombre de la entidad, en caso de que tenga uno definido.
        /// </summary>
        public override string ToString()
        {
            // Returns Nombre as stored, which can be null.
            return Nombre;
        }




        #endregion
    }
}
