/*
 * Funcion is a self-tracking entity. Each primitive setter checks whether the value really
 * changed, records the old value in ChangeTracker, stores the new value and calls
 * OnPropertyChanged, which marks the entity Modified. The FuncionAgrupador reference and the Roles
 * collection run fixup methods that keep the other side's Funciones collection and the
 * IDFuncionAgrupador foreign key in step, and they record these changes while tracking is on. The
 * serialization callbacks set IsDeserializing so that fixup is skipped while the serializer fills
 * in members, then turn tracking on. Hash code, equality and a flattened display path of the
 * parent groupers finish the type.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(FuncionAgrupador))]
    [KnownType(typeof(Rol))]
    public class Funcion : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID reads the same field as IDFuncion. The empty private setter gives the DataMember
        /// property a setter to work with, and any value written through it is discarded.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDFuncion; }
            private set { }
        }
        /// <summary>
        /// Returns the constant name of the key property, which matches the IDFuncion member below,
        /// so callers can find the key by name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFuncion"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDFuncion"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        [DataMember]
        public long IDFuncion
        {
            get { return _iDFuncion; }
            set
            {
                // Unlike the other setters, the key records no original value. A change is allowed
                // only when tracking is off or the state is Added. For example, a tracked
                // Unchanged entity that sets IDFuncion from 5 to 6 throws, while a newly Added one
                // accepts it.
                if (_iDFuncion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFuncion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFuncion = value;
                    OnPropertyChanged("IDFuncion");
                }
            }
        }
        private long _iDFuncion;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value is recorded before the field is overwritten. If the order were
                    // reversed, the tracker would capture the new value as the original.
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
        public int tTipoFuncion
        {
            get { return _tTipoFuncion; }
            // The setter is internal, so outside code changes this value through the TipoFuncion
            // enum wrapper further down, which casts to and from int.
            internal set
            {
                if (_tTipoFuncion != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoFuncion", _tTipoFuncion);
                    _tTipoFuncion = value;
                    OnPropertyChanged("tTipoFuncion");
                }
            }
        }
        private int _tTipoFuncion;
    
        [DataMember]
        public long IDFuncionAgrupador
        {
            get { return _iDFuncionAgrupador; }
            set
            {
                if (_iDFuncionAgrupador != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFuncionAgrupador", _iDFuncionAgrupador);
                    // Outside deserialization, moving the foreign key away from the attached
                    // parent's key drops the reference so the two cannot disagree. For example,
                    // with a parent keyed 3 and the value set to 7, FuncionAgrupador becomes null
                    // through its setter, which runs fixup. While deserializing, the reference may
                    // not be filled in yet, so the check is skipped.
                    if (!IsDeserializing)
                    {
                        if (FuncionAgrupador != null && FuncionAgrupador.IDFuncionAgrupador != value)
                        {
                            FuncionAgrupador = null;
                        }
                    }
                    _iDFuncionAgrupador = value;
                    OnPropertyChanged("IDFuncionAgrupador");
                }
            }
        }
        private long _iDFuncionAgrupador;
    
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
                // For byte[], != compares references. Assigning a new array with the same contents
                // still records an original value and marks the entity Modified.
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
        public FuncionAgrupador FuncionAgrupador
        {
            get { return _funcionAgrupador; }
            set
            {
                // While ManualPropertySet is true, only the field is replaced. There is no fixup,
                // no original-value bookkeeping and no notification.
                if (!ReferenceEquals(_funcionAgrupador, value))
                {
                    FuncionAgrupador previousValue = null;
                    // The previous value is kept only for fixup, which needs it to detach this
                    // entity from the old parent's Funciones.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _funcionAgrupador;
                    _funcionAgrupador = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFuncionAgrupador(previousValue);
                        OnNavigationPropertyChanged("FuncionAgrupador");
                    }
                }
            }
        }
        private FuncionAgrupador _funcionAgrupador;
    
        [DataMember]
        public TrackableCollection<Rol> Roles
        {
            get
            {
                // Created lazily and subscribed at once, so every add or remove on the collection
                // goes through FixupRoles.
                if (_roles == null)
                {
                    _roles = new TrackableCollection<Rol>();
                    _roles.CollectionChanged += FixupRoles;
                }
                return _roles;
            }
            set
            {
                if (!ReferenceEquals(_roles, value))
                {
                    // The whole collection may be swapped only when tracking is off or
                    // ManualPropertySet is on. The handler is moved from the old collection to the
                    // new one, so later edits to the old collection no longer trigger fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_roles != null)
                    {
                        _roles.CollectionChanged -= FixupRoles;
                    }
                    _roles = value;
                    if (_roles != null)
                    {
                        _roles.CollectionChanged += FixupRoles;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Roles");
                }
            }
        }
        private TrackableCollection<Rol> _roles;

        #endregion
        #region ChangeTracking
    
        #region Change Tracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted keep their state, and any other state becomes Modified. RaiseEnRol
            // also comes through here, so raising EnRol marks the entity Modified as well.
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
        /// Reference and collection changes leave the state alone here, because the fixup methods
        /// record them in the tracker instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The interface event is implemented explicitly over a private event, so subscribers must
        /// go through INotifyPropertyChanged.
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
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily with the state handler attached. The setter moves the handler
                // from the old tracker to the new one, so only the current tracker's move to
                // Deleted clears the navigation properties.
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
    
        #endregion
        #region Association Fixup
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the entity is being moved to Deleted, its relations are cleared. Setting the
            // parent to null and emptying Roles runs the same fixup, which detaches this entity
            // from the other sides.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any ObjectStateChanging event that reports Deleted marks this entity deleted too, so
            // this handler can be attached to a related entity's tracker to cascade a deletion.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion
        #region Serialization & Deserialization
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, both fixup methods and the foreign-key check in
            // IDFuncionAgrupador return early or are skipped.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is turned on, so fixup is active again for later
            // changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected bool IsDeserializing { get; private set; }
    
        #endregion
        #region Collection Fixup
    
        protected virtual void ClearNavigationProperties()
        {
            // The parent reference goes first, then the collection. Each change runs through its
            // own setter or collection event, so the other side is updated as well.
            FuncionAgrupador = null;
            Roles.Clear();
        }
    
        private void FixupFuncionAgrupador(FuncionAgrupador previousValue)
        {
            // During deserialization both ends of the relation arrive from the stream, so changing
            // them here would be redundant.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the parent's Funciones free of duplicates and make each
            // step do nothing when that side already matches.
            if (previousValue != null && previousValue.Funciones.Contains(this))
            {
                previousValue.Funciones.Remove(this);
            }
    
            if (FuncionAgrupador != null)
            {
                if (!FuncionAgrupador.Funciones.Contains(this))
                {
                    FuncionAgrupador.Funciones.Add(this);
                }
                // The foreign key is written through its setter. Because the value now equals the
                // parent's key, the setter keeps the reference it was just given.
                if (IDFuncionAgrupador != FuncionAgrupador.IDFuncionAgrupador)
                {
                    IDFuncionAgrupador = FuncionAgrupador.IDFuncionAgrupador;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value bookkeeping for the reference works like this. Going back to the
                // recorded original removes the entry, and any other change records the previous
                // parent. For example, a change from A to B records A, and a later change from B
                // back to A removes that record.
                if (ChangeTracker.OriginalValues.ContainsKey("FuncionAgrupador")
                    && (ChangeTracker.OriginalValues["FuncionAgrupador"] == FuncionAgrupador))
                {
                    ChangeTracker.OriginalValues.Remove("FuncionAgrupador");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FuncionAgrupador", previousValue);
                }
                // A newly attached parent that is not yet tracked has tracking started, so its own
                // later changes are recorded too.
                if (FuncionAgrupador != null && !FuncionAgrupador.ChangeTracker.ChangeTrackingEnabled)
                {
                    FuncionAgrupador.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Roles is many-to-many. Each added Rol gets this entity in its Funciones, and each
        /// removed Rol loses it. When tracking is on, each addition or removal is recorded under
        /// the name "Roles".
        /// </summary>
        private void FixupRoles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Rol item in e.NewItems)
                {
                    if (!item.Funciones.Contains(this))
                    {
                        item.Funciones.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A Rol added while this entity is tracked has its own tracking started
                        // first, so both sides record the change.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Roles", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Rol item in e.OldItems)
                {
                    if (item.Funciones.Contains(this))
                    {
                        item.Funciones.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Roles", item);
                    }
                }
            }
        }
    
        #endregion

        #endregion

        public override int GetHashCode()
        {
            // A saved entity with a positive ID hashes to the ID cast to int, which keeps only its
            // low 32 bits. For example, ID 4294967297 hashes to 1. Entities with an ID of 0 or
            // less fall back to object identity.
            if (this.ID > 0) return (int) this.ID;

            return base.GetHashCode();
        }

        /// <summary>
        /// EnRol is a plain field with no DataMember and no original-value recording. A change is
        /// reported only when RaiseEnRol is called.
        /// </summary>
        private bool? _enRol = null;

        public Commons.Utils.TipoFuncion TipoFuncion
        {
            get { return (Commons.Utils.TipoFuncion)this.tTipoFuncion; }
            set { this.tTipoFuncion = (int)value; }
        }

        public IList Hijos
        {
            // Hijos has no backing data and always returns null.
            get { return null; }
        }

        public bool? EnRol
        {
            get { return _enRol; }
            set { _enRol = value; }
        }

        public void RaiseEnRol()
        {
            this.OnPropertyChanged("EnRol");
        }

        #region ISTEntity
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, which lets Equals and GetHashCode be judged
            // together when entities are compared.
            return this.IsEntityEqual(o);
        }

        void ISTEntity.Validate()
        {
        }

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            // Returns null instead of a list of constraints.
            return null;
        }
        #endregion

        public string FuncionAgrupadorAplanado
        {
            // Builds the parent path by walking up FuncionAgrupadorPadre and putting each name in
            // front of the text gathered so far.
            get
            {
                string pathAgrupador = "";
                FuncionAgrupador f = this.FuncionAgrupador;

                while (f != null)
                {
                    // With parent "B" whose own parent is "A", the loop gives "B - " and then "A -
                    // B - ". The separator always follows a name, so the last '-' is the trailing
                    // one even when a name itself contains a dash.
                    pathAgrupador = f.Nombre + " - " + pathAgrupador;
                    f = f.FuncionAgrupadorPadre;
                }

                // Removing that final dash turns "A - B - " into "A - B" followed by two spaces.
                // With no parent, the text stays empty and is returned at once.
                int lastDash = pathAgrupador.LastIndexOf('-');
                if (lastDash < 0) return pathAgrupador;
                return pathAgrupador.Remove(lastDash, 1);
            }
        }
    }
}
