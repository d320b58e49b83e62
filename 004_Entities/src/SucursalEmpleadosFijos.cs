/*
 * Holds one link between a Sucursal and an Empleado, with a TipoEmpleado, comments, a start date
 * and audit fields, as a self-tracking entity. Scalar setters pass the old value to the
 * ObjectChangeTracker and raise notifications that move the state to Modified. Navigation setters
 * run fixup methods that keep the related objects' EmpleadosFijos collections and the foreign-key
 * IDs in step. While deserializing, IsDeserializing suppresses fixups until OnDeserializedMethod
 * turns tracking on. Moving to Deleted clears the navigation properties, and the rest of the class
 * covers validation, equality, hashing, display and cloning.
 */
using System;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so the cycle formed by this
    /// entity and the parents' EmpleadosFijos collections that hold it can round-trip; the
    /// KnownType entries allow those related types in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TipoEmpleado))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Empleado))]
    public class SucursalEmpleadosFijos : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, ICloneable
    {
        #region Primitive Properties
        /// <summary>
        /// Read-only alias of IDSucursalEmplFijos; the empty setter lets the member take part in
        /// the data contract while discarding any incoming value.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSucursalEmplFijos; }
            private set { }
        }

        /// <summary>
        /// Fixed key-property name, the same string returned by the instance IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSucursalEmplFijos"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDSucursalEmplFijos"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMemberAttribute()]
        public long IDSucursalEmplFijos
        {
            get { return _iDSucursalEmplFijos; }
            set
            {
                // A key change is refused once tracking is on, unless the entity is still Added;
                // unlike other setters it records no original value.
                if (_iDSucursalEmplFijos != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSucursalEmplFijos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSucursalEmplFijos = value;
                    OnPropertyChanged("IDSucursalEmplFijos");
                }
            }
        }
        private long _iDSucursalEmplFijos;
    
        [DataMemberAttribute()]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // The old value is passed to the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // A loaded Sucursal whose IDSucursal differs from the new key is dropped so
                    // reference and key can't disagree; during deserialization members arrive in
                    // any order, so the check is skipped. Setting Sucursal to null runs
                    // FixupSucursal, which removes this entity from the old branch's
                    // EmpleadosFijos.
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
        [DataMemberAttribute()]
        public long IDEmpleado
        {
            get { return _iDEmpleado; }
            set
            {
                if (_iDEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpleado", _iDEmpleado);
                    if (!IsDeserializing)
                    {
                        // The key is compared with Empleado.IDCliente, the same value
                        // FixupEmpleado copies into IDEmpleado.
                        if (Empleado != null && Empleado.IDCliente != value)
                        {
                            Empleado = null;
                        }
                    }
                    _iDEmpleado = value;
                    OnPropertyChanged("IDEmpleado");
                }
            }
        }
        private long _iDEmpleado;
    
        [DataMemberAttribute()]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        private string _comentarios;
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
                // still records an original value and raises a change.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [DataMemberAttribute()]
        public long IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    if (!IsDeserializing)
                    {
                        if (TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value)
                        {
                            TipoEmpleado = null;
                        }
                    }
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        private long _iDTipoEmpleado;

        [DataMemberAttribute()]
        public Nullable<System.DateTime> FechaComienzoCargo
        {
            get { return _fechaComienzoCargo; }
            set
            {
                if (_fechaComienzoCargo != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaComienzoCargo", _fechaComienzoCargo);
                    _fechaComienzoCargo = value;
                    OnPropertyChanged("FechaComienzoCargo");
                }
            }
        }
        private Nullable<System.DateTime> _fechaComienzoCargo;
        #endregion

        #region Navigation Properties

        [DataMember]
        public Empleado Empleado
        {
            get { return _empleado; }
            set
            {
                if (!ReferenceEquals(_empleado, value))
                {
                    // With ManualPropertySet on, only the field is assigned: no fixup, no
                    // collection update and no notification.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empleado;
                    _empleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpleado(previousValue);
                        OnNavigationPropertyChanged("Empleado");
                    }
                }
            }
        }
        private Empleado _empleado;
    
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;
    
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleado;
                    _tipoEmpleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleado;

        #endregion
		
        #region ChangeTracking

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Added and Deleted are kept as they are; any other state becomes Modified. Example: an
        /// Unchanged entity whose Comentarios is set to a different string becomes Modified.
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
        /// Navigation changes raise the event without touching the state; the fixup methods record
        /// them as original values instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so handlers can only subscribe through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        #endregion

        #region IObjectWithChangeTracker Members
        [DataMember]
        public ObjectChangeTracker ChangeTracker { 
            // Created on first read, so ChangeTracker is never null for callers, and it is
            // subscribed to HandleObjectStateChanging at creation.
            get 
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The old tracker is unsubscribed so it no longer calls into this entity; null is
            // accepted, and the next read creates a fresh tracker.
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

        #region Association Fixup
        /// <summary>
        /// Clearing the references on Deleted runs each fixup, which takes this entity out of the
        /// parents' EmpleadosFijos collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        } 
        /// <summary>
        /// When the sender's state moves to Deleted, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Set before any member is read, so the setters skip reference checks and the fixups
        /// return early.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Once the graph is complete the flag is cleared and tracking is enabled, so a
        /// deserialized entity starts out tracked.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through its setter, so the matching fixup runs unless
        /// ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Empleado = null;
            Sucursal = null;
            TipoEmpleado = null;
        }
    
        private void FixupEmpleado(Empleado previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The entity leaves the previous employee's collection first so it is never listed
            // under two employees.
            if (previousValue != null && previousValue.EmpleadosFijos.Contains(this))
            {
                previousValue.EmpleadosFijos.Remove(this);
            }
    
            if (Empleado != null)
            {
                // The Contains check keeps the entity from being added twice.
                if (!Empleado.EmpleadosFijos.Contains(this))
                {
                    Empleado.EmpleadosFijos.Add(this);
                }
                // The key is copied through the IDEmpleado setter; because it now equals
                // Empleado.IDCliente, that setter records the old key but keeps the reference.
                IDEmpleado = Empleado.IDCliente;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Pointing back to the recorded original reference cancels the change by removing
                // the entry; otherwise the previous reference is recorded. Example: starting from
                // A with no entry, setting B records A; setting A again finds A equal and removes
                // the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empleado")
                    && (ChangeTracker.OriginalValues["Empleado"] == Empleado))
                {
                    ChangeTracker.OriginalValues.Remove("Empleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empleado", previousValue);
                }
                // A newly linked Empleado that is not yet tracked starts tracking, so changes on
                // both sides are captured.
                if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empleado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleado, applied to the Sucursal reference and IDSucursal.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.EmpleadosFijos.Contains(this))
            {
                previousValue.EmpleadosFijos.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.EmpleadosFijos.Contains(this))
                {
                    Sucursal.EmpleadosFijos.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleado, applied to the TipoEmpleado reference and IDTipoEmpleado.
        /// </summary>
        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.EmpleadosFijos.Contains(this))
            {
                previousValue.EmpleadosFijos.Remove(this);
            }
    
            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.EmpleadosFijos.Contains(this))
                {
                    TipoEmpleado.EmpleadosFijos.Add(this);
                }
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && (ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado))
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }
        #endregion
        #endregion		
	    #region Validar

        /// <summary>
        /// A positive ID is cast to int, so keys above int range wrap; an entity without a key (ID
        /// 0) uses the reference hash. Example: ID 42 gives 42.
        /// </summary>
        public override int GetHashCode()
        {
            return (ID > 0) ? (int)ID : base.GetHashCode();
        }

        /// <summary>
        /// Validation writes back the trimmed comments through the setter, which can mark a tracked
        /// entity Modified; it then requires either a key or a reference for the employee.
        /// </summary>
        public void Validate()
        {
	        Comentarios = Comentarios.TrimOrEmpty();

            if (IDEmpleado == 0 && Empleado == null)
                throw new InvalidPropertyValueException(this, "Empleado");
        }

        /// <summary>
        /// One constraint over the Sucursal and the employee's IDCliente, with null as its first
        /// argument.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()
                {
                    new UniqueConstraint<SucursalEmpleadosFijos>(null, x=>x.Sucursal, x => x.Empleado.IDCliente)
                };
        }

        /// <summary>
        /// Equality is delegated entirely to IsEntityEqual.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        #endregion
        
        /// <summary>
        /// Without an employee only the comments are returned; otherwise the result is "comments:
        /// NombreApellido".
        /// </summary>
        public override string ToString()
        {
            if (Empleado == null)
                return Comentarios;
            return string.Format("{0}: {1}", Comentarios, Empleado.NombreApellido);
        }

        #region ICloneable Members

        /// <summary>
        /// Clone shares the same Empleado and TipoEmpleado instances rather than copying them, and
        /// leaves the key, Sucursal, dates and audit users at their defaults. The initializer goes
        /// through the setters, so unless ManualPropertySet is on, the clone is added to those
        /// objects' EmpleadosFijos collections and takes their keys.
        /// </summary>
        public object Clone()
        {
            return new SucursalEmpleadosFijos()
            {
                Comentarios = this.Comentarios,
                Empleado = this.Empleado,
                TipoEmpleado = this.TipoEmpleado
            };
        }

        #endregion
    }
}
