/*
 * Keeps a question entity (text in Pregunta) in step with an ObjectChangeTracker. It belongs to
 * both an Encuesta and an EncuestaTipoPregunta and owns a collection of EncuestaResultPreg. Scalar
 * setters give the old value to the tracker, then OnPropertyChanged moves the state to Modified
 * and notifies listeners. Each of the two reference setters runs its own fixup, which updates the
 * parent's Preguntas collection and copies that parent's key into IDEncuesta or IDTipoPregunta.
 * Adding to or removing from Resultados sets or clears EncuestaResultPreg.Pregunta. All fixups are
 * skipped while IsDeserializing is true, and tracking starts once deserialization completes;
 * moving to the Deleted state clears all three links.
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
    [KnownTypeAttribute(typeof(MileLio.Entities.Encuesta))]
    [KnownTypeAttribute(typeof(MileLio.Entities.EncuestaTipoPregunta))]
    [KnownTypeAttribute(typeof(MileLio.Entities.EncuestaResultPreg))]
    [DataContractAttribute(IsReference=true)]
    public class EncuestaPregunta : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
        
        /// <summary>
        /// Reads the key field shared with IDEncPregunta. The private setter discards its value, so
        /// the key is written only through IDEncPregunta.
        /// </summary>
        [DataMemberAttribute()]
        public long ID
        {
            get { return _iDEncPregunta; }
            private set { }
        }
        private long _iDEncPregunta;
        /// <summary>
        /// Gives the name the key setter reports to OnPropertyChanged, available without an
        /// instance.
        /// </summary>
        [DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get { return "IDEncPregunta"; }
        }
        [DataMemberAttribute()]
        public string IDPropertyName
        {
            get { return "IDEncPregunta"; }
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
        /// Primary key. While tracking is on and the state is anything but Added, assigning a
        /// different value throws. Assigning the current value passes the equality test and does
        /// nothing.
        /// </summary>
        [DataMemberAttribute()]
        public long IDEncPregunta
        {
            get
            {
                return _iDEncPregunta;
            }
            set
            {
                if (_iDEncPregunta != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'IDEncPregunta' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _iDEncPregunta = value;
                    // Unlike the other scalars, the key isn't handed to RecordOriginalValue, but
                    // it still goes through OnPropertyChanged and so can mark the entity Modified.
                    OnPropertyChanged("IDEncPregunta");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Pregunta
        {
            get
            {
                return _pregunta;
            }
            set
            {
                if (_pregunta != value)
                {
                    // Recording happens before the write, so the tracker receives the text that
                    // was there before this edit.
                    ChangeTracker.RecordOriginalValue("Pregunta", _pregunta);
                    _pregunta = value;
                    OnPropertyChanged("Pregunta");
                }
            }
        }
        private string _pregunta;
        
        /// <summary>
        /// Foreign key for TipoPregunta. FixupTipoPregunta writes back into this setter, but by
        /// then the keys match, so the reference isn't cleared again.
        /// </summary>
        [DataMemberAttribute()]
        public long IDTipoPregunta
        {
            get
            {
                return _iDTipoPregunta;
            }
            set
            {
                if (_iDTipoPregunta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoPregunta", _iDTipoPregunta);
                    if (!IsDeserializing)
                    {
                        // A mismatch drops the loaded TipoPregunta; its fixup then removes this
                        // question from that parent's Preguntas. With the parent at key 2,
                        // assigning 9 leaves TipoPregunta null and IDTipoPregunta 9.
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
        
        /// <summary>
        /// Foreign key for Encuesta. It follows the same pattern as IDTipoPregunta: old value
        /// recorded, then the reference dropped if it points at a different key.
        /// </summary>
        [DataMemberAttribute()]
        public long IDEncuesta
        {
            get
            {
                return _iDEncuesta;
            }
            set
            {
                if (_iDEncuesta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEncuesta", _iDEncuesta);
                    // The serializer may restore this key and the Encuesta reference in either
                    // order, so the consistency check is skipped while IsDeserializing is true.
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
                // Lifted comparison: null to 5 or 5 to null is treated as a change and recorded.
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
                // A byte array is compared by reference, so a fresh array with the same contents
                // still triggers recording and a Modified state.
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
        /// Owning Encuesta. Reassigning the same instance is ignored because ReferenceEquals is
        /// tested first.
        /// </summary>
        [DataMemberAttribute()]
        public Encuesta Encuesta
        {
            get
            {
                return _encuesta;
            }
            set
            {
                if (!ReferenceEquals(_encuesta, value))
                {
                    var previousValue = _encuesta;
                    _encuesta = value;
                    // With ManualPropertySet on, only the field is written: no fixup, no foreign
                    // key copy and no event.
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
        /// Question type reference. It is handled exactly like Encuesta but fixed up through
        /// FixupTipoPregunta and the type's Preguntas collection.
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
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoPregunta(previousValue);
                        OnNavigationPropertyChanged("TipoPregunta");
                    }
                }
            }
        }
        private EncuestaTipoPregunta _tipoPregunta;
        
        /// <summary>
        /// Results for this question. The collection is created on first read with FixupResultados
        /// attached, so the getter never returns null.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<EncuestaResultPreg> Resultados
        {
            get
            {
                if (_resultados == null)
                {
                    _resultados = new TrackableCollection<EncuestaResultPreg>();
                    _resultados.CollectionChanged += FixupResultados;
                }
                return _resultados;
            }
            set
            {
                if (!ReferenceEquals(_resultados, value))
                {
                    // With tracking on, the collection can't be replaced unless ManualPropertySet
                    // is on; otherwise an exception is thrown. Callers should edit the existing
                    // collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moves the CollectionChanged subscription to the new collection. A null value
                    // is accepted, and the next read replaces it with an empty collection.
                    if (_resultados != null)
                    {
                        _resultados.CollectionChanged -= FixupResultados;
                    }
                    _resultados = value;
                    if (_resultados != null)
                    {
                        _resultados.CollectionChanged += FixupResultados;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        OnNavigationPropertyChanged("Resultados");
                    }
                }
            }
        }
        private TrackableCollection<EncuestaResultPreg> _resultados;

        #endregion


        #region ChangeTracking
        
        /// <summary>
        /// Scalar changes move an Unchanged entity to Modified. Added and Deleted keep their state,
        /// so edits to a new or deleted entity don't change how it is saved.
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
        /// Reference and collection changes only notify listeners; the fixup methods update the
        /// tracker directly.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Only callers using the INotifyPropertyChanged interface can subscribe; handlers are
        /// stored in the private event.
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
        /// Created lazily on first read, so the setters can call it unconditionally. Whichever
        /// tracker is current always has HandleObjectStateChanging attached.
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
                // Detaching from the old tracker before attaching to the new one keeps deletion
                // handling tied to a single tracker.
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
        /// A change to the Deleted state clears every link first, so the deleted question drops out
        /// of its survey's and its type's Preguntas.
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
        /// Matches the ObjectStateChanging signature. When subscribed to another entity's tracker,
        /// that entity's deletion cascades to this question through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Mirrors a change of Encuesta onto the surveys' Preguntas collections and into
        /// IDEncuesta, then records the relationship change.
        /// </summary>
        private void FixupEncuesta(Encuesta previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removing from the old survey first keeps this question from being listed under two
            // surveys. The Contains check makes it safe to call when it was already removed.
            if (previousValue != null && previousValue.Preguntas.Contains(this))
            {
                previousValue.Preguntas.Remove(this);
            }

            if (Encuesta != null)
            {
                // The check avoids adding twice when the survey's own collection fixup set this
                // reference.
                if (!Encuesta.Preguntas.Contains(this))
                {
                    Encuesta.Preguntas.Add(this);
                }
                // Only a non-null Encuesta updates the key; clearing the reference keeps
                // IDEncuesta unchanged.
                IDEncuesta = Encuesta.IDEncuesta;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A return to the original survey cancels the recorded change. For example, X to Y
                // records X, and Y back to X removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Encuesta")
                    && (ChangeTracker.OriginalValues["Encuesta"] == Encuesta))
                {
                    ChangeTracker.OriginalValues.Remove("Encuesta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Encuesta", previousValue);
                }
                // The linked survey starts tracking if it hasn't already, so its later edits are
                // recorded too.
                if (Encuesta != null && !Encuesta.ChangeTracker.ChangeTrackingEnabled)
                {
                    Encuesta.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors a TipoPregunta change onto the types' Preguntas collections and into
        /// IDTipoPregunta, using the same remove, add, copy and record steps as FixupEncuesta.
        /// </summary>
        private void FixupTipoPregunta(EncuestaTipoPregunta previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Preguntas.Contains(this))
            {
                previousValue.Preguntas.Remove(this);
            }

            if (TipoPregunta != null)
            {
                if (!TipoPregunta.Preguntas.Contains(this))
                {
                    TipoPregunta.Preguntas.Add(this);
                }
                IDTipoPregunta = TipoPregunta.IDEncTipoPregunta;
            }

            // Original-value bookkeeping: a revert to the first type removes the entry, and any
            // other change records the previous type.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoPregunta")
                    && (ChangeTracker.OriginalValues["TipoPregunta"] == TipoPregunta))
                {
                    ChangeTracker.OriginalValues.Remove("TipoPregunta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoPregunta", previousValue);
                }
                if (TipoPregunta != null && !TipoPregunta.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoPregunta.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps each EncuestaResultPreg.Pregunta pointing at the collection that holds it, and
        /// records additions and removals when tracking is on.
        /// </summary>
        private void FixupResultados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (EncuestaResultPreg item in e.NewItems)
                {
                    // Assigning the back reference runs the child's own setter, which can detach
                    // the child from its previous question.
                    item.Pregunta = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // A child that isn't tracked yet starts tracking before it is recorded
                            // as added.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Resultados", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (EncuestaResultPreg item in e.OldItems)
                {
                    // Only a back reference that still points here is cleared, so a child already
                    // moved to another question isn't detached from it.
                    if (ReferenceEquals(item.Pregunta, this))
                    {
                        item.Pregunta = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Resultados", item);
                    }
                }
            }
        }

        #endregion
        
        #region Serialization
        
        /// <summary>
        /// Sets IsDeserializing before members are populated, turning off foreign key checks and
        /// fixups in the setters.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Ends the deserializing phase and enables tracking, so changes made after deserialization
        /// are recorded.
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
        /// A saved question with ID 17 hashes to 17. ID 0 or less uses the default object hash.
        /// Keys above the int range are truncated by the cast.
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
            // Each reference set to null runs its fixup, removing this question from the survey's
            // and the type's Preguntas. Resultados is then emptied.
            this.Encuesta = null;
            this.TipoPregunta = null;
            this.Resultados.Clear();
        }

        #endregion

    }
}
