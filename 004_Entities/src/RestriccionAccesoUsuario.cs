/*
 * Holds one per-user record for a single weekday: an enabled flag, optional entry and exit times,
 * audit fields, free data fields, a row version and a reference to a Usuario, all change-tracked.
 * Each scalar setter skips unchanged values, hands the old value to the tracker, stores the new
 * one and calls OnPropertyChanged, which moves an entity that is neither Added nor Deleted to
 * Modified and raises PropertyChanged. Setting Usuario runs FixupUsuario, which keeps the user's
 * RestriccionesAcceso collection and IDUsuario in step with the reference and records the previous
 * reference. Changing IDUsuario to a different value detaches a Usuario whose ID no longer
 * matches. The tracker is created on first use, and its move to Deleted clears the navigation
 * property; while data-contract deserialization runs, IsDeserializing suppresses fixup, and
 * tracking is switched on when it ends.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Usuario))]
    public partial class RestriccionAccesoUsuario: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key; the private setter discards whatever is assigned, so on
        /// deserialization the key arrives only through IDRestriccionAccesoUsuario.
        /// </summary>
        [DataMember]
        public long ID
        {
        	get { return _iDRestriccionAccesoUsuario; }
        	private set { }
        }
    
        /// <summary>
        /// Gives the key property's name without needing an instance; it returns the same text as
        /// the instance IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDRestriccionAccesoUsuario"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDRestriccionAccesoUsuario"; }
            private set { }
        }
    
        /// <summary>
        /// True because the key is the single column IDRestriccionAccesoUsuario, so ID can be read;
        /// composite-key entities return false here.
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
                /// Key setter: assigning the current value is a no-op and never throws, but a
                /// different value throws once tracking is enabled and the state is not Added.
                /// Unlike the other scalars it records no original value.
                /// </summary>
                [DataMember]
        public long IDRestriccionAccesoUsuario
        {
            get
            {
                return _iDRestriccionAccesoUsuario;
            }
            set
            {
                if (_iDRestriccionAccesoUsuario != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDRestriccionAccesoUsuario" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDRestriccionAccesoUsuario = value;
                    OnPropertyChanged("IDRestriccionAccesoUsuario");
                }
            }
        }
        private long _iDRestriccionAccesoUsuario;
    
                /// <summary>
                /// Stores the weekday as an int; the setter is internal, so code outside the
                /// assembly changes it through Dia.
                /// </summary>
                [DataMember]
        public int tDia
        {
            get
            {
                return _tDia;
            }
            internal set
            {
                if (_tDia != value)
                {
                    ChangeTracker.RecordOriginalValue("tDia", _tDia);
                    _tDia = value;
                    OnPropertyChanged("tDia");
                }
            }
        }
        private int _tDia;
    
                [DataMember]
        public bool Habilitado
        {
            get
            {
                return _habilitado;
            }
            // Same pattern as the scalar setters below: equal values return early, so assigning
            // the same value neither records an original value nor marks the entity Modified.
            set
            {
                if (_habilitado != value)
                {
                    ChangeTracker.RecordOriginalValue("Habilitado", _habilitado);
                    _habilitado = value;
                    OnPropertyChanged("Habilitado");
                }
            }
        }
        private bool _habilitado;
    
                [DataMember]
        public Nullable<System.DateTime> HoraEntrada
        {
            get
            {
                return _horaEntrada;
            }
            set
            {
                // Lifted != on Nullable treats null against a value as a change and null against
                // null as equal, so clearing an already empty time does nothing.
                if (_horaEntrada != value)
                {
                    ChangeTracker.RecordOriginalValue("HoraEntrada", _horaEntrada);
                    _horaEntrada = value;
                    OnPropertyChanged("HoraEntrada");
                }
            }
        }
        private Nullable<System.DateTime> _horaEntrada;
    
                [DataMember]
        public Nullable<System.DateTime> HoraSalida
        {
            get
            {
                return _horaSalida;
            }
            set
            {
                if (_horaSalida != value)
                {
                    ChangeTracker.RecordOriginalValue("HoraSalida", _horaSalida);
                    _horaSalida = value;
                    OnPropertyChanged("HoraSalida");
                }
            }
        }
        private Nullable<System.DateTime> _horaSalida;
    
                [DataMember]
        public long IDUsuario
        {
            get
            {
                return _iDUsuario;
            }
            set
            {
                // The original value is recorded before the reference check, so the tracker keeps
                // the old ID even when a Usuario is detached.
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        // A Usuario with a different ID is dropped, which runs FixupUsuario and
                        // removes this record from that user's collection; for example Usuario
                        // with IDUsuario 5 attached and IDUsuario set to 7 leaves Usuario null and
                        // the field 7. Skipped while deserializing so loaded values are not
                        // disturbed.
                        if (Usuario != null && Usuario.IDUsuario != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }
        private long _iDUsuario;
    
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
        private long _usrCreacion;
    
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
        private System.DateTime _fechaCreacion;
    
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
        private Nullable<long> _usrModificacion;
    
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
        private Nullable<System.DateTime> _fechaModificacion;
    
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
        private Nullable<double> _dato1;
    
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
        private Nullable<double> _dato2;
    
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
        private Nullable<double> _dato3;
    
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
        private string _dato4;
    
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
        private string _dato5;
    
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
        private string _dato6;
    
                [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // records an original value and marks the entity Modified.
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
        public Usuario Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                // Reference comparison: a different Usuario instance with the same IDUsuario still
                // counts as a change and goes through fixup.
                if (!ReferenceEquals(_usuario, value))
                {
                    Usuario previousValue = null;
                    // When ManualPropertySet is on, only the field is stored: no previous value is
                    // kept, no fixup runs and no notification is raised.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario");
                    }
                }
            }
        }
        private Usuario _usuario;

        #endregion

        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Unchanged or Modified becomes Modified; Added and Deleted are kept so a new entity stays
        /// an insert and a deleted one stays a delete. The event is raised in every case.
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
        /// Leaves the state alone; a reference change marks the entity Modified only through the
        /// IDUsuario assignment made in FixupUsuario.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access and wired to HandleObjectStateChanging; every setter touches
            // ChangeTracker, so any property assignment creates it.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the handler from the old tracker to the new one so only the current tracker's
            // state changes clear navigation; assigning null leaves the next get to create a fresh
            // tracker.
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
        /// On a move to Deleted the Usuario reference is dropped, which via fixup takes this record
        /// out of the user's RestriccionesAcceso collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for another object's ObjectStateChanging: when that sender moves to Deleted,
        /// this record is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
           if (e.NewState == ObjectState.Deleted)
           {
               this.MarkAsDeleted();
           }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; setters and fixup read
        /// it to skip relationship work while members are being filled in.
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
            IsDeserializing = false;
            // Tracking is enabled on whatever tracker the object holds after loading, so from then
            // on key changes throw unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Usuario = null;
        }
    
    	public override int GetHashCode()
    	{
    	   // A positive key is cast to int, keeping only its low 32 bits (4294967297 gives 1); a
    	   // zero or negative key falls back to the reference hash, so the hash changes when an
    	   // unsaved entity later receives its key.
    	   if (ID>0) return (int)ID;
           return base.GetHashCode();
    	}


        // Enum para tDia
        public DayOfWeek Dia 
        { 
    	    // Casts tDia straight to DayOfWeek: 0 is Sunday through 6 Saturday; any other stored
    	    // number yields an unnamed enum value without an error.
    	    get
    	    {
    		    return (DayOfWeek)tDia;
    	    }
    	    set
    	    {
    		    tDia = (int)value;
    	    }
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Keeps both ends of the relationship consistent after the reference changes; does nothing
        /// while deserializing. Moving from a user with ID 3 to one with ID 8 removes this record
        /// from the first user's RestriccionesAcceso, adds it to the second's and changes IDUsuario
        /// from 3 to 8.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make removal and addition idempotent, so a collection that
            // already reflects the change is not touched twice.
            if (previousValue != null && previousValue.RestriccionesAcceso.Contains(this))
            {
                previousValue.RestriccionesAcceso.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.RestriccionesAcceso.Contains(this))
                {
                    Usuario.RestriccionesAcceso.Add(this);
                }
                // The ID is assigned only when it differs; with matching values the IDUsuario
                // setter would not detach the Usuario just set.
                if (IDUsuario != Usuario.IDUsuario)
                {
                    IDUsuario = Usuario.IDUsuario;
                }
            }
    
            // Original-value bookkeeping happens only while tracking is enabled; untracked changes
            // leave OriginalValues untouched.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && (ChangeTracker.OriginalValues["Usuario"] == Usuario))
                {
                    // Usuario has already been set and the value is being restored
                    //  so no need to do anything
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    // Track this change to allow restore to original value
                    // and to allow detailed change tracking to understand the change
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                // A newly attached Usuario that is not yet tracked starts tracking, so its own
                // later changes are recorded as well.
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        void ISTEntity.Validate()
        {
            throw new NotImplementedException();
        }

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }
    }
}
