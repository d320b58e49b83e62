/*
 * Defines a self-tracking entity for one parameter of a stored SQL query: its name, integer type
 * code, nullability, owning query key, audit fields and row version. Scalar setters record the
 * replaced value with ChangeTracker.RecordOriginalValue and call OnPropertyChanged, which promotes
 * the state to Modified. The ConsultaSQL reference and the IDConsultaSQL foreign key are kept in
 * step. Setting the reference runs FixupConsultaSQL, which moves the parameter between the
 * queries' Parametros collections and copies the key; setting a key that no longer matches drops
 * the reference. Deserialization callbacks suppress that fixup until the graph is complete.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(ConsultaSQL))]
    [DataContract(IsReference = true)]
    public partial class ConsultaSQLParam : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDConsultaSQLParam, and its private setter discards its argument.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConsultaSQLParam; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDConsultaSQLParam"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDConsultaSQLParam"; }
            private set { }
        }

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
        /// The key may change only while untracked or in the Added state; otherwise the setter
        /// throws, and no original value is recorded.
        /// </summary>
        [DataMember]
        public long IDConsultaSQLParam
        {
            get { return _iDConsultaSQLParam; }
            set
            {
                if (_iDConsultaSQLParam != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConsultaSQLParam' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConsultaSQLParam = value;
                    OnPropertyChanged("IDConsultaSQLParam");
                }
            }
        }
        private long _iDConsultaSQLParam;

        /// <summary>
        /// Same scalar pattern throughout: equal values return early, the old value is recorded
        /// before assignment, and then OnPropertyChanged runs.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        /// <summary>
        /// Raw int storage for the parameter type; Tipo below reads and writes it as
        /// TipoParametroConsultaSQL.
        /// </summary>
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
        private int _tTipo;

        [DataMember]
        public bool IsNulleable
        {
            get { return _isNulleable; }
            set
            {
                if (_isNulleable != value)
                {
                    ChangeTracker.RecordOriginalValue("IsNulleable", _isNulleable);
                    _isNulleable = value;
                    OnPropertyChanged("IsNulleable");
                }
            }
        }
        private bool _isNulleable;

        /// <summary>
        /// Foreign key to the owning query. Outside deserialization, a value that differs from the
        /// attached query's key detaches that query first, because ConsultaSQL = null runs
        /// FixupConsultaSQL and removes this parameter from the old Parametros. Example: attached
        /// to query 5, setting 7 leaves ConsultaSQL null, query 5's Parametros without this
        /// parameter, and IDConsultaSQL at 7. A value equal to the attached query's key keeps the
        /// reference.
        /// </summary>
        [DataMember]
        public long IDConsultaSQL
        {
            get { return _iDConsultaSQL; }
            set
            {
                if (_iDConsultaSQL != value)
                {
                    ChangeTracker.RecordOriginalValue("IDConsultaSQL", _iDConsultaSQL);
                    if (!IsDeserializing)
                    {
                        if (ConsultaSQL != null && ConsultaSQL.IDConsultaSQL != value)
                        {
                            ConsultaSQL = null;
                        }
                    }
                    _iDConsultaSQL = value;
                    OnPropertyChanged("IDConsultaSQL");
                }
            }
        }
        private long _iDConsultaSQL;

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
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;

        [DataMember]
        public long? UsrModificacion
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
        private long? _usrModificacion;

        [DataMember]
        public DateTime? FechaModificacion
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
        private DateTime? _fechaModificacion;

        /// <summary>
        /// Compared by reference, so a new array with equal bytes still counts as a change.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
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
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Without ManualPropertySet, the previous parent is handed to FixupConsultaSQL and
        /// PropertyChanged is raised. With it set, only the field changes: no collection update,
        /// key copy or notification happens.
        /// </summary>
        [DataMember]
        public ConsultaSQL ConsultaSQL
        {
            get { return _consultaSQL; }
            set
            {
                if (!ReferenceEquals(_consultaSQL, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _consultaSQL;
                    _consultaSQL = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupConsultaSQL(previousValue);
                        OnNavigationPropertyChanged("ConsultaSQL");
                    }
                }
            }
        }
        private ConsultaSQL _consultaSQL;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Added and Deleted are kept; any other state becomes Modified on a scalar change.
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
        /// Raises PropertyChanged for the reference without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created on first read; assigning a tracker moves the ObjectStateChanging subscription to
        /// it.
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

        /// <summary>
        /// On deletion, ClearNavigationProperties sets ConsultaSQL to null, which removes this
        /// parameter from its query's Parametros.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the observed state change is to Deleted, this parameter is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Suppresses FixupConsultaSQL and the key setter's detaching while members are read.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Turns tracking on once deserialization has finished.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            ConsultaSQL = null;
        }

        /// <summary>
        /// Order matters: leave the old parent, join the new one, then copy its key. Adding to the
        /// new parent's Parametros runs that query's FixupParametros, which assigns the same
        /// reference back and so changes nothing. Copying the key goes through the IDConsultaSQL
        /// setter, which keeps the reference because the keys now match; an unsaved parent with key
        /// 0 gives the parameter key 0.
        /// </summary>
        private void FixupConsultaSQL(ConsultaSQL previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Parametros.Contains(this))
            {
                previousValue.Parametros.Remove(this);
            }

            if (ConsultaSQL != null)
            {
                if (!ConsultaSQL.Parametros.Contains(this))
                {
                    ConsultaSQL.Parametros.Add(this);
                }
                IDConsultaSQL = ConsultaSQL.IDConsultaSQL;
            }

            // Returning to the recorded original reference removes the entry, so the reference no
            // longer counts as changed; any other change records the previous parent. Example:
            // changing A to B records A, and changing B back to A finds A stored and removes it.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ConsultaSQL")
                    && (ChangeTracker.OriginalValues["ConsultaSQL"] == ConsultaSQL))
                {
                    ChangeTracker.OriginalValues.Remove("ConsultaSQL");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ConsultaSQL", previousValue);
                }
                // A newly attached parent that is not yet tracked starts tracking.
                if (ConsultaSQL != null && !ConsultaSQL.ChangeTracker.ChangeTrackingEnabled)
                {
                    ConsultaSQL.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// No checks, so every parameter passes validation.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on every call; no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Hashes by key once the key is positive, otherwise by the default object hash, so the
        /// hash changes when a key is assigned. Under the default unchecked context, keys beyond
        /// int range wrap when cast.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Typed view over tTipo. The cast performs no range check, so any stored int reads back as
        /// an enum value even if no member has that value. Writes go through tTipo, so tracking and
        /// a PropertyChanged named "tTipo" follow.
        /// </summary>
        public MileLio.Commons.Utils.TipoParametroConsultaSQL Tipo
        {
            get { return (MileLio.Commons.Utils.TipoParametroConsultaSQL)tTipo; }
            set { tTipo = (int)value; }
        }
    }
}
