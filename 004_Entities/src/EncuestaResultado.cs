/*
 * Holds one survey result that links a survey, a user, an optional branch and a set of
 * per-question results, and tracks its own changes so they can be sent back and applied. Scalar
 * setters record the old value in ChangeTracker and call OnPropertyChanged, which moves the entity
 * to Modified. Navigation setters call a Fixup method that copies the related key into the
 * matching ID property, keeps the other side's inverse collection in step, and records the
 * original reference. Adding or removing items in ResultadosPreguntas points each child's
 * Resultado at this entity or away from it. While data-contract deserialization runs,
 * IsDeserializing suppresses all fix-up, and tracking is switched on once it ends.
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

    [KnownType(typeof(Encuesta))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(EncuestaResultPreg))]
    [KnownType(typeof(Sucursal))]
    [DataContract(IsReference = true)]
    public partial class EncuestaResultado : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key. The empty private setter discards any serialized value, so
        /// the key is restored only through IDEncResultado.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDEncResultado; }
            private set { }
        }

        /// <summary>
        /// Gives the key property name without needing an instance; it matches IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDEncResultado"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDEncResultado"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Reports a single-column key, which is IDEncResultado.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// The key may change only while tracking is off or the entity is still Added; otherwise
        /// the setter throws. Unlike the other scalars, no original value is recorded for it.
        /// </summary>
        [DataMember]
        public long IDEncResultado
        {
            get { return _iDEncResultado; }
            set
            {
                if (_iDEncResultado != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEncResultado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDEncResultado = value;
                    OnPropertyChanged("IDEncResultado");
                }
            }
        }
        private long _iDEncResultado;

        /// <summary>
        /// Records the old key, then detaches a loaded Encuesta whose own key no longer matches, so
        /// the foreign key and the reference never disagree. For example, with Encuesta.IDEncuesta
        /// = 5, assigning 7 sets Encuesta to null; FixupEncuesta then removes this result from
        /// survey 5's Resultados, and the field finally becomes 7. This is skipped during
        /// deserialization so the incoming graph is left intact.
        /// </summary>
        [DataMember]
        public long IDEncuesta
        {
            get { return _iDEncuesta; }
            set
            {
                if (_iDEncuesta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEncuesta", _iDEncuesta);
                    if (!IsDeserializing)
                    {
                        if (Encuesta != null && Encuesta.IDEncuesta != value)
                        {
                            Encuesta = null;
                        }
                    }
                    _iDEncuesta = value;
                    OnPropertyChanged("IDEncuesta");
                }
            }
        }
        private long _iDEncuesta;

        /// <summary>
        /// Same pattern as IDEncuesta: a loaded Usuario with a different IDUsuario is cleared,
        /// which removes this result from that user's ResultadosEncuesta before the new key is
        /// stored.
        /// </summary>
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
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

        /// <summary>
        /// Clearing a mismatched Sucursal runs FixupSucursal, which itself writes IDSucursal = null
        /// before this setter stores the requested value last. For example, going from 3 to 9
        /// passes briefly through null and ends at 9, and both writes raise change notification.
        /// </summary>
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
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
        private long? _iDSucursal;

        /// <summary>
        /// Audit fields follow the plain scalar pattern: record the original, store the value, and
        /// mark the entity Modified through OnPropertyChanged.
        /// </summary>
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
        /// The != compares array references, not contents, so assigning a new array with identical
        /// bytes still counts as a change and is recorded.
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
        /// When ManualPropertySet is on, only the field is replaced: no fix-up or notification
        /// runs, and previousValue is null. Otherwise FixupEncuesta moves this result between the
        /// old and new surveys' Resultados.
        /// </summary>
        [DataMember]
        public Encuesta Encuesta
        {
            get { return _encuesta; }
            set
            {
                if (!ReferenceEquals(_encuesta, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _encuesta;
                    _encuesta = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEncuesta(previousValue);
                        OnNavigationPropertyChanged("Encuesta");
                    }
                }
            }
        }
        private Encuesta _encuesta;

        /// <summary>
        /// Same reference-based pattern as Encuesta, with the inverse side being
        /// Usuario.ResultadosEncuesta.
        /// </summary>
        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuario;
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

        /// <summary>
        /// Same reference-based pattern as Encuesta; FixupSucursal only syncs IDSucursal, because
        /// no inverse collection is touched.
        /// </summary>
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
        public TrackableCollection<EncuestaResultPreg> ResultadosPreguntas
        {
            // The collection is created lazily, with FixupResultadosPreguntas attached, so every
            // add or remove goes through fix-up.
            get
            {
                if (_resultadosPreguntas == null)
                {
                    _resultadosPreguntas = new TrackableCollection<EncuestaResultPreg>();
                    _resultadosPreguntas.CollectionChanged += FixupResultadosPreguntas;
                }
                return _resultadosPreguntas;
            }
            set
            {
                if (!ReferenceEquals(_resultadosPreguntas, value))
                {
                    // A whole collection can be swapped only while tracking is off or under
                    // ManualPropertySet. The handler is then moved from the old instance to the
                    // new one, so only the live collection drives fix-up.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_resultadosPreguntas != null)
                    {
                        _resultadosPreguntas.CollectionChanged -= FixupResultadosPreguntas;
                    }
                    _resultadosPreguntas = value;
                    if (_resultadosPreguntas != null)
                    {
                        _resultadosPreguntas.CollectionChanged += FixupResultadosPreguntas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ResultadosPreguntas");
                }
            }
        }
        private TrackableCollection<EncuestaResultPreg> _resultadosPreguntas;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged or Modified entities become Modified, but Added and Deleted are kept so a
            // pending insert or delete is not downgraded.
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
        /// Navigation changes only notify listeners; the entity's state is left as it is, and any
        /// key change is handled by the scalar setter.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The interface event is implemented explicitly over the private _propertyChanged delegate
        /// that the On...Changed methods raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created lazily and subscribed so that a move to Deleted clears the
            // navigation properties.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the ObjectStateChanging subscription, so only the
            // current tracker triggers HandleObjectStateChanging.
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
        /// Entering Deleted detaches this entity from its survey, user, branch and child results.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When attached to another object's ObjectStateChanging, this marks the result deleted as
        /// soon as that object moves to Deleted.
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

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After deserialization, fix-up is re-enabled and tracking switched on, so edits made on
        /// the receiving side are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Each assignment goes through its setter, so the Encuesta and Usuario fix-ups remove this
        /// result from their inverse collections, and the branch fix-up nulls IDSucursal.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Encuesta = null;
            Usuario = null;
            ResultadosPreguntas.Clear();
            Sucursal = null;
        }

        /// <summary>
        /// Keeps both sides consistent: this result is removed from the old survey's Resultados,
        /// added once to the new one's, and IDEncuesta is copied from it. Setting null leaves
        /// IDEncuesta unchanged.
        /// </summary>
        private void FixupEncuesta(Encuesta previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Resultados.Contains(this))
            {
                previousValue.Resultados.Remove(this);
            }

            if (Encuesta != null)
            {
                if (!Encuesta.Resultados.Contains(this))
                {
                    Encuesta.Resultados.Add(this);
                }
                IDEncuesta = Encuesta.IDEncuesta;
            }

            // If the new reference equals the recorded original, the change was undone and the
            // record is dropped. For example, going A to B records A, then B back to A removes it.
            // A newly linked survey also starts tracking.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Encuesta")
                    && (ChangeTracker.OriginalValues["Encuesta"] == Encuesta))
                {
                    ChangeTracker.OriginalValues.Remove("Encuesta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Encuesta", previousValue);
                }
                if (Encuesta != null && !Encuesta.ChangeTracker.ChangeTrackingEnabled)
                {
                    Encuesta.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupEncuesta for the user, using Usuario.ResultadosEncuesta and IDUsuario.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ResultadosEncuesta.Contains(this))
            {
                previousValue.ResultadosEncuesta.Remove(this);
            }

            if (Usuario != null)
            {
                if (!Usuario.ResultadosEncuesta.Contains(this))
                {
                    Usuario.ResultadosEncuesta.Add(this);
                }
                IDUsuario = Usuario.IDUsuario;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && (ChangeTracker.OriginalValues["Usuario"] == Usuario))
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles collection events for ResultadosPreguntas; a replace event carries both NewItems
        /// and OldItems, so both blocks run.
        /// </summary>
        private void FixupResultadosPreguntas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added child is pointed back at this result. When tracking, the child starts
                // tracking too, and the addition is recorded.
                foreach (EncuestaResultPreg item in e.NewItems)
                {
                    item.Resultado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ResultadosPreguntas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (EncuestaResultPreg item in e.OldItems)
                {
                    // The back-reference is cleared only if the child still points here, so a
                    // child already moved to another result is not detached from it.
                    if (ReferenceEquals(item.Resultado, this))
                    {
                        item.Resultado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResultadosPreguntas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the survey and user fix-ups, a null Sucursal also sets IDSucursal to null, and no
        /// inverse collection on the branch is updated.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            else
            {
                IDSucursal = null;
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

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// No validation rules are applied to this entity.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Declares no unique-key constraints, so an empty list is returned.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Saved entities hash by key, truncated to int by the cast; unsaved ones (ID 0 or less)
        /// use the reference-based default hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to the IsEntityEqual extension.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
