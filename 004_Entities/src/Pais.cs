/*
 * Self-tracking entity for a country record that carries a numeric key, a name, creation and
 * modification audit fields, six generic data fields, a row version and three child collections.
 * Every non-key scalar setter passes the old value to the ChangeTracker, then assigns and calls
 * OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted. The
 * collections are created lazily and wired to fixup handlers that set each child's Pais
 * back-reference and record additions and removals while tracking is on. Serialization callbacks
 * pause fixup and turn tracking on afterwards. A move to the Deleted state empties the
 * collections, and Validate trims and requires Nombre.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Metadata.Edm;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;


namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so the cycle between this entity and
    /// the children pointing back through Pais is written once, not endlessly; the KnownType
    /// entries name the child types reachable through the collections.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof (Empresa))]
    [KnownType(typeof (IdentificacionTarjetaBanco))]
    [KnownType(typeof (Banco))]
    public class Pais : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same field as IDPais; the empty private setter discards any value supplied for
        /// ID, so the key is only ever taken from IDPais.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPais; }
            private set { }
        }

        /// <summary>
        /// Static form of IDPropertyName, usable without an instance; both return the key
        /// property's name and must stay equal to the IDPais property name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDPais"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDPais"; }
            private set { }
        } 

        /// <summary>
        /// True because the key is the single column IDPais.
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
    
        [DataMember]
        public long IDPais
        {
            get { return _iDPais; }
            set
            {
                // Assigning the current value does nothing, so the state is not changed and no
                // event is raised.
                if (_iDPais != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; for
                    // example, a loaded entity in state Unchanged throws here. Unlike the other
                    // setters, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPais' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPais = value;
                    OnPropertyChanged("IDPais");
                }
            }
        }
        private long _iDPais;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value goes to the tracker before the field is overwritten, so the
                    // tracker sees what the entity held before this change.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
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
                // Lifted comparison on the nullable: null against null counts as equal and null
                // against a value as different, so clearing an already empty field records
                // nothing.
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
                // NaN never equals itself, so assigning NaN to a field that already holds NaN
                // still records an original value and raises a change.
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
                // Arrays are compared by reference: a new array with the same bytes counts as a
                // change, while bytes edited in place inside the current array are never seen.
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
        public TrackableCollection<Banco> Bancos
        {
            get
            {
                // The getter never returns null; a new empty collection is created and hooked to
                // FixupBancos on first access.
                if (_bancos == null)
                {
                    _bancos = new TrackableCollection<Banco>();
                    _bancos.CollectionChanged += FixupBancos;
                }
                return _bancos;
            }
            set
            {
                if (!ReferenceEquals(_bancos, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // while ManualPropertySet is set on the tracker; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked so later edits to it no longer fix up this
                    // entity. Hooking the new one does not run fixup for items already inside it,
                    // because only CollectionChanged events trigger FixupBancos.
                    if (_bancos != null)
                    {
                        _bancos.CollectionChanged -= FixupBancos;
                    }
                    _bancos = value;
                    if (_bancos != null)
                    {
                        _bancos.CollectionChanged += FixupBancos;
                    }
                    // Raises PropertyChanged without touching the state, so swapping a collection
                    // alone does not mark the entity Modified.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Bancos"); 
                }
            }
        }
        private TrackableCollection<Banco> _bancos;
    
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                // Same replacement rules as Bancos, with FixupEmpresas as the handler.
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas"); 
                }
            }
        }
        private TrackableCollection<Empresa> _empresas;
    
        [DataMember]
        public TrackableCollection<IdentificacionTarjetaBanco> IdentificacionesTarjetaBanco
        {
            get
            {
                if (_identificacionesTarjetaBanco == null)
                {
                    _identificacionesTarjetaBanco = new TrackableCollection<IdentificacionTarjetaBanco>();
                    _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                }
                return _identificacionesTarjetaBanco;
            }
            set
            {
                // Same replacement rules as Bancos, with FixupIdentificacionesTarjetaBanco as the
                // handler.
                if (!ReferenceEquals(_identificacionesTarjetaBanco, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged -= FixupIdentificacionesTarjetaBanco;
                    }
                    _identificacionesTarjetaBanco = value;
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("IdentificacionesTarjetaBanco"); 
                }
            }
        }
        private TrackableCollection<IdentificacionTarjetaBanco> _identificacionesTarjetaBanco;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// State rule: Unchanged or Modified becomes Modified, while Added and Deleted are kept.
        /// For example, setting Nombre on a newly added entity leaves it Added, so it is still
        /// inserted rather than updated. Reading ChangeTracker creates a tracker if none exists.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Used for collection replacement; it notifies listeners but leaves the state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation: subscribers must go through an INotifyPropertyChanged
        /// reference to attach.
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
            get
            {
                // Lazy creation also subscribes HandleObjectStateChanging, so a fresh tracker
                // already reacts to deletion.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A replaced tracker, such as one set by the serializer, is unhooked and the new
                // one hooked, so exactly one tracker drives HandleObjectStateChanging. Setting
                // null is accepted, and the next read creates a new tracker.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted reacts; it empties all three collections, which sends each
            // removal through the fixup handlers.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        //Check for navigation properties that are configured with cascade deletes in the database.
        //These should be deleted when the user calls MarkAsDeleted.
        //a.k.a. Independent Association with the database.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Meant to be subscribed to another entity's state changes; when that entity becomes
            // Deleted, this one marks itself deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks below; the fixup handlers check it and
        /// do nothing while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are filled in, so collections populated by the serializer do not
            // rewrite back-references or record additions as new.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // After deserialization tracking is on. From then on, key changes throw unless the
            // entity is Added, and the collection setters throw unless ManualPropertySet is used.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the getters creates any missing collection, so Clear never runs on
            // null.
            Bancos.Clear();
            Empresas.Clear();
            IdentificacionesTarjetaBanco.Clear();
        }

        #endregion
        #region Association Fixup
    
        private void FixupBancos(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, when the serialized graph already carries its
            // references.
            if (IsDeserializing) return;

            if (e.NewItems != null)
            {
                foreach (Banco item in e.NewItems)
                {
                    // The back-reference is set for every added child, whether or not tracking is
                    // on.
                    item.Pais = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child added to a tracked parent is made to track as well before the
                        // addition is recorded, so both sides of the relationship are tracked.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Bancos", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Banco item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A child already
                    // moved to another Pais keeps its new parent, but its removal from this
                    // collection is still recorded.
                    if (ReferenceEquals(item.Pais, this))
                    {
                        item.Pais = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Bancos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same fixup as FixupBancos, applied to Empresa items and recorded under "Empresas".
        /// </summary>
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;

            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.Pais = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Pais, this))
                    {
                        item.Pais = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same fixup as FixupBancos, applied to IdentificacionTarjetaBanco items and recorded
        /// under "IdentificacionesTarjetaBanco".
        /// </summary>
        private void FixupIdentificacionesTarjetaBanco(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;

            if (e.NewItems != null)
            {
                foreach (IdentificacionTarjetaBanco item in e.NewItems)
                {
                    item.Pais = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IdentificacionesTarjetaBanco", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (IdentificacionTarjetaBanco item in e.OldItems)
                {
                    if (ReferenceEquals(item.Pais, this))
                    {
                        item.Pais = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IdentificacionesTarjetaBanco", item);
                    }
                }
            }
        }

        #endregion

        public void Validate()
        {
            // The trimmed name is written back through the setter, so when trimming changes the
            // text the old value is recorded and the entity is marked Modified like any other
            // edit.
            Nombre = Nombre.TrimOrEmpty();

            // An empty or whitespace-only name throws InvalidPropertyValueException naming this
            // entity and the "Nombre" property; a valid name returns without a result.
            if (StringUtils.IsNullOrWhiteSpace(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// Declares Nombre as the only unique key of a country. A new list holding one constraint
        /// is built on every call.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return
            new List<UniqueConstraint> { new UniqueConstraint<Pais>(null, p => p.Nombre) };
        }

        
        public override int GetHashCode()
        {
            // A saved entity hashes to its ID cast to int, so ID 42 gives 42; IDs of 0 or less
            // fall back to the object's own hash. The hash therefore changes when a new entity
            // gets its key, so it should not be held in a hash-based set or dictionary across that
            // moment.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
    }
}
