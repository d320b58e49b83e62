/*
 * Holds one contact record as a self-tracking entity that can pass through data-contract
 * serialization and still report what changed. Each non-key scalar setter skips equal values,
 * stores the old value in the ObjectChangeTracker, then calls OnPropertyChanged, which moves an
 * unchanged entity to Modified and raises PropertyChanged. The DatosEmpresas collection is wired
 * to FixupDatosEmpresas, which keeps each item's Contacto back reference in step and records
 * additions and removals while tracking is on. A move of the tracker to Deleted clears that
 * collection, and deserialization suspends fixup until OnDeserializedMethod turns tracking on.
 * Identity, equality and hashing all rest on the IDContacto key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference preserves object identity in the serialized graph, so the cycle between a
    /// contact and the DatosEmpresa items pointing back to it through Contacto serializes without
    /// looping, and KnownType lets those items be recognized.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(DatosEmpresa))]
    public class DatosEmpresaContacto : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Mirrors IDContacto; the setter discards its value, so after deserialization ID still
        /// comes from IDContacto.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDContacto; }
            private set { }
        }
    	
            /// <summary>
            /// Returns the key property name as a fixed string, the same value the instance
            /// IDPropertyName returns.
            /// </summary>
            [DataMember]
        public static string StaticIDPropertyName { get { return "IDContacto"; }}
    
            [DataMember]
        public string IDPropertyName { get { return "IDContacto"; } private set { } }
    
            /// <summary>
            /// Reports a single-property key, matching the one IDContacto property.
            /// </summary>
            [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; }}
    
            [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    	
        [DataMember]
        public long IDContacto
        {
            get { return _iDContacto; }
            set
            {
                if (_iDContacto != value)
                {
                    // Key changes are allowed only while tracking is off or the entity is Added;
                    // for a tracked Unchanged or Modified entity, setting 5 to 6 throws and the
                    // value stays 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDContacto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    // Unlike the other scalars, no original value is recorded before the key
                    // changes.
                    _iDContacto = value;
                    OnPropertyChanged("IDContacto");
                }
            }
        }
        private long _iDContacto;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // For a tracked Unchanged entity, changing Nombre from "A" to "B" records "A"
                    // as the original and OnPropertyChanged then moves the state to Modified;
                    // assigning "B" again fails the string value comparison and does nothing.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public string Apellido
        {
            get { return _apellido; }
            set
            {
                if (_apellido != value)
                {
                    ChangeTracker.RecordOriginalValue("Apellido", _apellido);
                    _apellido = value;
                    OnPropertyChanged("Apellido");
                }
            }
        }
        private string _apellido;
    
        [DataMember]
        public string Cargo
        {
            get { return _cargo; }
            set
            {
                if (_cargo != value)
                {
                    ChangeTracker.RecordOriginalValue("Cargo", _cargo);
                    _cargo = value;
                    OnPropertyChanged("Cargo");
                }
            }
        }
        private string _cargo;
    
        [DataMember]
        public string EMail
        {
            get { return _eMail; }
            set
            {
                if (_eMail != value)
                {
                    ChangeTracker.RecordOriginalValue("EMail", _eMail);
                    _eMail = value;
                    OnPropertyChanged("EMail");
                }
            }
        }
        private string _eMail;
    
        [DataMember]
        public string Telefono
        {
            get { return _telefono; }
            set
            {
                if (_telefono != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono", _telefono);
                    _telefono = value;
                    OnPropertyChanged("Telefono");
                }
            }
        }
        private string _telefono;
    
        [DataMember]
        public string Celular
        {
            get { return _celular; }
            set
            {
                if (_celular != value)
                {
                    ChangeTracker.RecordOriginalValue("Celular", _celular);
                    _celular = value;
                    OnPropertyChanged("Celular");
                }
            }
        }
        private string _celular;
    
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
                // Lifted comparison: null over null is no change, while null to 7 or 7 to null
                // counts as one and is recorded.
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
                // With lifted double comparison NaN never equals itself, so assigning NaN over NaN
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
                // Arrays compare by reference here, so assigning a new array with the same bytes
                // still counts as a change and is recorded.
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
        public TrackableCollection<DatosEmpresa> DatosEmpresas
        {
            get
            {
                // Built on first read and hooked to FixupDatosEmpresas, so reading the property
                // never yields null and later additions are fixed up.
                if (_datosEmpresas == null)
                {
                    _datosEmpresas = new TrackableCollection<DatosEmpresa>();
                    _datosEmpresas.CollectionChanged += FixupDatosEmpresas;
                }
                return _datosEmpresas;
            }
            set
            {
                if (!ReferenceEquals(_datosEmpresas, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
        
                    // The handler moves from the old collection to the new one, so the old one
                    // stops triggering fixup; items already inside the new collection are not
                    // fixed up, since no CollectionChanged event fires for them.
                    if (_datosEmpresas != null)
                    {
                        _datosEmpresas.CollectionChanged -= FixupDatosEmpresas;
                    }
                    _datosEmpresas = value;
                    if (_datosEmpresas != null)
                    {
                        _datosEmpresas.CollectionChanged += FixupDatosEmpresas;
                    }
                    // Raises a notification without touching the object state.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DatosEmpresas");
                }
            }
        }
        private TrackableCollection<DatosEmpresa> _datosEmpresas;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so a pending insert or delete is not turned
            // into an update; every other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Unlike OnPropertyChanged, leaves ChangeTracker.State alone, so swapping a navigation
        /// collection does not mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so handlers attach through an INotifyPropertyChanged reference;
        /// both notify methods raise the private event behind it.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, so setters that call ChangeTracker never meet null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the ObjectStateChanging subscription to the new tracker so state changes
                // keep reaching HandleObjectStateChanging; assigning null detaches it, and the
                // next read builds a fresh tracker.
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
            // A move to Deleted empties DatosEmpresas through the collection, so any change events
            // it raises reach FixupDatosEmpresas.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move of the principal to Deleted cascades; its other state changes are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
		
        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod; FixupDatosEmpresas checks
        /// it to skip work while the serializer fills the collection.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after all members are read, so change tracking starts only once the restored
            // graph is complete.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Virtual, so a derived type can extend what is cleared on delete.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            DatosEmpresas.Clear();
        }

        #endregion

        #region Association Fixup
		
        private void FixupDatosEmpresas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, so filling the collection from the stream sets no
            // back references and records nothing.
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (DatosEmpresa item in e.NewItems)
                {
                    // Points each added item back at this contact.
                    item.Contacto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item is started tracking before the addition is recorded,
                        // so its own later changes are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DatosEmpresas", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (DatosEmpresa item in e.OldItems)
                {
                    // Contacto is cleared only when it still points here, so an item already
                    // reassigned to another contact keeps that link.
                    if (ReferenceEquals(item.Contacto, this))
                    {
                        item.Contacto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DatosEmpresas", item);
                    }
                }
            }
        }

        #endregion

        #region Entity Identity

        public override int GetHashCode()
        {
            // A positive ID is used directly, so ID 42 hashes to 42; in an unchecked context
            // larger IDs keep only their low 32 bits, so 4294967297 becomes 1.
            if (ID > 0)
            {
                return (int)ID;
            }
            // IDs of zero or below fall back to the object's default hash.
            return base.GetHashCode();
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must test for null before iterating.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Any ISTEntity with the same ID counts as equal, even one of another type, while null
            // and non-entities never do.
            return this.IsEntityEqual(o);
        }

        #endregion
    }
}
