/*
 * Keeps an answer record (a string Valor and an int Orden) in step with an ObjectChangeTracker,
 * along with its link to an EncuestaTipoPregunta and its collection of EncuestaResultPreg. Each
 * scalar setter passes the old value to the tracker before overwriting it, then OnPropertyChanged
 * marks the entity Modified and raises PropertyChanged. The navigation setters instead run a fixup
 * that mirrors the link on the other side (TipoPregunta.Respuestas, EncuestaResultPreg.Respuesta)
 * and copies the foreign key. IsDeserializing stays true between the two serialization callbacks
 * and suppresses every fixup while the graph is rebuilt; tracking is switched on afterwards. A
 * change to the Deleted state clears all links.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [KnownTypeAttribute(typeof(MileLio.Entities.EncuestaTipoPregunta))]
    [KnownTypeAttribute(typeof(MileLio.Entities.EncuestaResultPreg))]
    [DataContractAttribute(IsReference=true)]
    public class EncuestaPregRespuesta : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
        
        /// <summary>
        /// Reads the same backing field as IDEncPregRespuesta. The private setter writes that field
        /// directly, skipping the key guard and the change notification.
        /// </summary>
        [DataMemberAttribute()]
        public long ID
        {
            get { return _iDEncPregRespuesta; }
            private set { _iDEncPregRespuesta = value; }
        }
        private long _iDEncPregRespuesta;
        /// <summary>
        /// Returns the same name that the key setter passes to OnPropertyChanged, so the key column
        /// can be looked up without an instance.
        /// </summary>
        [DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get { return "IDEncPregRespuesta"; }
        }
        [DataMemberAttribute()]
        public string IDPropertyName
        {
            get { return "IDEncPregRespuesta"; }
            private set { }
        }
        [DataMemberAttribute()]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
        [DataMemberAttribute()]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        /// <summary>
        /// Primary key. Once tracking is on, it can change only while the state is Added. Writing
        /// the value it already holds is a no-op because the equality test comes first, so it never
        /// throws.
        /// </summary>
        [DataMemberAttribute()]
        public long IDEncPregRespuesta
        {
            get
            {
                return _iDEncPregRespuesta;
            }
            set
            {
                if (_iDEncPregRespuesta != value)
                {
                    // An untracked entity, such as a new one whose tracking hasn't started, may
                    // change its key freely. A tracked Unchanged entity with key 5 throws when set
                    // to 7.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'IDEncPregRespuesta' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _iDEncPregRespuesta = value;
                    // Key changes go through OnPropertyChanged too, so they also update the state.
                    // They are not passed to RecordOriginalValue, unlike the other scalars.
                    OnPropertyChanged("IDEncPregRespuesta");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                if (_valor != value)
                {
                    // The old value is handed over before the field is overwritten, so the tracker
                    // receives the value from before this change.
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
        private string _valor;
        
        [DataMemberAttribute()]
        public int Orden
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
        private int _orden;
        
        [DataMemberAttribute()]
        public long IDTipoPregunta
        {
            get
            {
                return _iDTipoPregunta;
            }
            set
            {
                // The foreign key behind TipoPregunta. This setter and FixupTipoPregunta call each
                // other, but the loop ends because the values match on the second pass.
                if (_iDTipoPregunta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoPregunta", _iDTipoPregunta);
                    // While deserializing, the check is skipped so that restoring the key can't
                    // null out a TipoPregunta the serializer has already set.
                    if (!IsDeserializing)
                    {
                        // If the loaded TipoPregunta has a different key, the reference is
                        // dropped. Setting it to null runs FixupTipoPregunta, which removes this
                        // entity from the old parent's Respuestas. With the parent at key 3,
                        // setting 4 leaves TipoPregunta null and IDTipoPregunta 4.
                        if (TipoPregunta != null && TipoPregunta.IDEncTipoPregunta != value)
                        {
                            TipoPregunta = null;
                        }
                    }
                    _iDTipoPregunta = value;
                    OnPropertyChanged("IDTipoPregunta");
                }
            }
        }
        private long _iDTipoPregunta;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public global::System.Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
            set
            {
                // Nullable comparison uses lifted operators, so a change from null to a value or
                // back counts as a change and is recorded.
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
        public global::System.Nullable<global::System.DateTime> FechaModificacion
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
        private Nullable<global::System.DateTime> _fechaModificacion;
        
        [DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference. Assigning a new array with identical bytes
                // still counts as a change and marks the entity Modified.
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
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Reference to the EncuestaTipoPregunta this entity belongs to. Identity is compared with
        /// ReferenceEquals, so reassigning the same instance does nothing.
        /// </summary>
        [DataMemberAttribute()]
        public EncuestaTipoPregunta TipoPregunta
        {
            get
            {
                return _tipoPregunta;
            }
            set
            {
                if (!ReferenceEquals(_tipoPregunta, value))
                {
                    var previousValue = _tipoPregunta;
                    _tipoPregunta = value;
                    // When ManualPropertySet is on, only the field is written: no fixup runs, the
                    // foreign key isn't copied and no event is raised.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // previousValue is captured before the field changes so the fixup can
                        // detach this entity from the old parent.
                        FixupTipoPregunta(previousValue);
                        OnNavigationPropertyChanged("TipoPregunta");
                    }
                }
            }
        }
        private EncuestaTipoPregunta _tipoPregunta;
        
        /// <summary>
        /// Children that point back through EncuestaResultPreg.Respuesta. The getter creates the
        /// collection on first read and subscribes the fixup, so it never returns null.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<EncuestaResultPreg> ResultadosPreguntas
        {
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
                    // While tracking is on, the collection can only be replaced with
                    // ManualPropertySet. Replacing it otherwise throws, so edits must go through
                    // Add and Remove on the existing instance.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one, so only the
                    // current collection drives fixups. Assigning null is allowed; the next read
                    // then creates a fresh empty collection.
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
                    {
                        OnNavigationPropertyChanged("ResultadosPreguntas");
                    }
                }
            }
        }
        private TrackableCollection<EncuestaResultPreg> _resultadosPreguntas;

        #endregion


        #region ChangeTracking
        
        /// <summary>
        /// Used by scalar setters. Unchanged moves to Modified, while Added and Deleted keep their
        /// state, so a new entity stays Added however often it is edited.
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
        /// Used by navigation setters. It only raises PropertyChanged and never changes the tracker
        /// state; relationship changes are recorded by the fixups instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit interface implementation: handlers attach through the INotifyPropertyChanged
        /// interface and are stored in the private event.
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
        /// The tracker is created on first read, so accessing it (as every setter does) never
        /// yields null. Its ObjectStateChanging event is always wired to HandleObjectStateChanging.
        /// </summary>
        [DataMemberAttribute()]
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
                // When the tracker is replaced, for example by the serializer, the handler is
                // detached from the old one and attached to the new one, so deletion clean-up
                // follows the current tracker.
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
        /// Runs before the state becomes Deleted and severs every navigation link, so the deleted
        /// entity no longer appears in a parent's or child's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        
        #region Association Fixup
        
        /// <summary>
        /// Its signature matches the tracker's ObjectStateChanging event. When subscribed to
        /// another entity's tracker, deleting that entity calls MarkAsDeleted on this one.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        private void FixupTipoPregunta(EncuestaTipoPregunta previousValue)
        {
            // During deserialization both sides of the link are being restored by the serializer,
            // so no mirroring or recording is done.
            if (IsDeserializing)
            {
                return;
            }

            // Detaches from the old parent first. The Contains check keeps the call harmless when
            // the parent has already removed this entity.
            if (previousValue != null && previousValue.Respuestas.Contains(this))
            {
                previousValue.Respuestas.Remove(this);
            }

            if (TipoPregunta != null)
            {
                if (!TipoPregunta.Respuestas.Contains(this))
                {
                    // The Contains check prevents a duplicate entry when the parent's own
                    // collection fixup was what assigned this reference.
                    TipoPregunta.Respuestas.Add(this);
                }
                // Copies the parent key into the foreign key. Setting TipoPregunta to null leaves
                // IDTipoPregunta at its last value.
                IDTipoPregunta = TipoPregunta.IDEncTipoPregunta;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the link goes back to its recorded original, the entry is removed, so no
                // relationship change remains. For example, A to B records A, then B to A finds A
                // equal to the current value and drops it.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoPregunta")
                    && (ChangeTracker.OriginalValues["TipoPregunta"] == TipoPregunta))
                {
                    ChangeTracker.OriginalValues.Remove("TipoPregunta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoPregunta", previousValue);
                }
                // A newly linked parent that isn't tracked yet starts tracking, so later changes
                // on it are recorded too.
                if (TipoPregunta != null && !TipoPregunta.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoPregunta.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles CollectionChanged on ResultadosPreguntas. New items get this entity as their
        /// Respuesta, and removed items lose it.
        /// </summary>
        private void FixupResultadosPreguntas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (EncuestaResultPreg item in e.NewItems)
                {
                    item.Respuesta = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An added child that isn't tracked yet starts tracking before the
                            // addition is recorded on this entity's tracker.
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
                    // The back reference is cleared only if it still points here, so a child
                    // already moved to another answer keeps its new parent.
                    if (ReferenceEquals(item.Respuesta, this))
                    {
                        item.Respuesta = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResultadosPreguntas", item);
                    }
                }
            }
        }

        #endregion
        
        #region Serialization
        
        /// <summary>
        /// Raises IsDeserializing before any data member is set, so the setters skip their
        /// navigation checks and fixups.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Clears the flag and turns tracking on, so a deserialized entity records any change made
        /// after it arrives.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected bool IsDeserializing { get; private set; }

        #endregion
        
        #region Equality
        /// <summary>
        /// Positive keys hash to their own value: ID 42 gives 42. Keys of 0 or less, as on an
        /// entity not yet saved, fall back to the object's default hash. The cast keeps only the
        /// low 32 bits of larger keys.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        #endregion

        #region Extension Methods
        /// <summary>
        /// Method called when the object is being deleted. Can be used with reverse navigation property to set FK properites to null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Setting TipoPregunta to null runs its fixup, which removes this entity from the
            // parent's Respuestas before the child collection is emptied.
            this.TipoPregunta = null;
            this.ResultadosPreguntas.Clear();
        }

        #endregion

    }
}
