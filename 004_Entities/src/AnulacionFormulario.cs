/*
 * Holds one cancellation record as a change-tracked, data-contract entity: scalar columns, four
 * references to related objects, and the wiring that keeps references and keys consistent. Each
 * scalar setter ignores an unchanged value, passes the old value to the ChangeTracker and then
 * calls OnPropertyChanged, which marks an unchanged entity Modified and raises PropertyChanged. A
 * foreign-key setter drops a loaded related object whose key no longer matches. A reference setter
 * calls a Fixup method that moves this entity between the related objects' collections, copies the
 * related key back and records the old reference. Reaching the Deleted state clears every
 * reference, and while the serializer fills the object IsDeserializing switches all fix-up off
 * until tracking is turned on at the end.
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

    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(FormularioNumerador))]
    [KnownType(typeof(MotivoReimpresionDocumento))]
    [KnownType(typeof(POS))]
    [DataContract(IsReference = true)]
    public partial class AnulacionFormulario : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the key field. The empty setter lets the data contract carry ID, but
        /// any value written to it is discarded, so only IDAnulacionFormulario can change the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDAnulacionFormulario; }
            private set { }
        }

        /// <summary>
        /// The static and instance forms return the same key property name, so code holding only
        /// the type and code holding an instance agree; rename both together with the key.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDAnulacionFormulario"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDAnulacionFormulario"; }
            private set { }
        }

        /// <summary>
        /// Both forms report that the key is a single property, the long exposed through ID.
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
        /// Primary key. Unlike the other scalars it records no original value, and it refuses
        /// changes once the entity is tracked in any state other than Added.
        /// </summary>
        [DataMember]
        public long IDAnulacionFormulario
        {
            get { return _iDAnulacionFormulario; }
            set
            {
                if (_iDAnulacionFormulario != value)
                {
                    // Example: an entity with tracking enabled in state Unchanged or Modified
                    // throws here on any new key, while an entity in Added state, or one whose
                    // tracking is off, accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDAnulacionFormulario' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDAnulacionFormulario = value;
                    OnPropertyChanged("IDAnulacionFormulario");
                }
            }
        }
        private long _iDAnulacionFormulario;

        [DataMember]
        public string Comentario
        {
            get { return _comentario; }
            set
            {
                // Assigning the current value returns early, so it records no original value and
                // does not move the entity to Modified; strings compare by content here.
                if (_comentario != value)
                {
                    // The old value goes to the tracker before the field is overwritten; every
                    // tracked scalar below follows the same record, assign and notify order.
                    ChangeTracker.RecordOriginalValue("Comentario", _comentario);
                    _comentario = value;
                    OnPropertyChanged("Comentario");
                }
            }
        }
        private string _comentario;

        [DataMember]
        public DateTime FechaHora
        {
            get { return _fechaHora; }
            set
            {
                if (_fechaHora != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }
        private DateTime _fechaHora;

        /// <summary>
        /// Nullable foreign key to ArqueoApertura. Because it is nullable, FixupArqueoApertura
        /// writes null here when the reference is cleared, unlike the three non-nullable keys.
        /// </summary>
        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    // The serializer may set this key before or after the ArqueoApertura
                    // reference, so the mismatch check waits until deserialization ends.
                    if (!IsDeserializing)
                    {
                        // A loaded reference whose IDArqueoCaja differs from the new key is
                        // dropped. Trace from 5 to 7: clearing ArqueoApertura runs its fix-up,
                        // which re-enters this setter with null while the field still holds 5, and
                        // the assignment below then stores 7.
                        if (ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value)
                        {
                            ArqueoApertura = null;
                        }
                    }
                    // Assigned after the reference is dropped, so the null written during fix-up
                    // is overwritten and the final value is the requested one.
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long? _iDArqueoApertura;

        /// <summary>
        /// Compared with and filled from Formulario.IDImpresora, here and in FixupFormulario; a
        /// change to one side of that pairing needs the same change on the other.
        /// </summary>
        [DataMember]
        public long IDFormulario
        {
            get { return _iDFormulario; }
            set
            {
                if (_iDFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFormulario", _iDFormulario);
                    if (!IsDeserializing)
                    {
                        if (Formulario != null && Formulario.IDImpresora != value)
                        {
                            // Dropping the reference leaves this non-nullable key as it is,
                            // because FixupFormulario has no branch that resets it.
                            Formulario = null;
                        }
                    }
                    _iDFormulario = value;
                    OnPropertyChanged("IDFormulario");
                }
            }
        }
        private long _iDFormulario;

        [DataMember]
        public long IDMotivoReimpresionDocumento
        {
            get { return _iDMotivoReimpresionDocumento; }
            set
            {
                if (_iDMotivoReimpresionDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMotivoReimpresionDocumento", _iDMotivoReimpresionDocumento);
                    if (!IsDeserializing)
                    {
                        // Matched against IDMotivoReimpDoc, the same property that
                        // FixupMotivoReimpresionDocumento copies into this key.
                        if (MotivoReimpresionDocumento != null && MotivoReimpresionDocumento.IDMotivoReimpDoc != value)
                        {
                            MotivoReimpresionDocumento = null;
                        }
                    }
                    _iDMotivoReimpresionDocumento = value;
                    OnPropertyChanged("IDMotivoReimpresionDocumento");
                }
            }
        }
        private long _iDMotivoReimpresionDocumento;

        [DataMember]
        public long IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    if (!IsDeserializing)
                    {
                        // Matched against POS.IDPOS, the value that FixupPOS copies back into this
                        // key.
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        private long _iDPOS;

        [DataMember]
        public int NumeroPreImpOriginal
        {
            get { return _numeroPreImpOriginal; }
            set
            {
                if (_numeroPreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpOriginal", _numeroPreImpOriginal);
                    _numeroPreImpOriginal = value;
                    OnPropertyChanged("NumeroPreImpOriginal");
                }
            }
        }
        private int _numeroPreImpOriginal;

        [DataMember]
        public string SeriePreImpOriginal
        {
            get { return _seriePreImpOriginal; }
            set
            {
                if (_seriePreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImpOriginal", _seriePreImpOriginal);
                    _seriePreImpOriginal = value;
                    OnPropertyChanged("SeriePreImpOriginal");
                }
            }
        }
        private string _seriePreImpOriginal;

        /// <summary>
        /// Audit values are stored and tracked like any other scalar; nothing in this class fills
        /// them in.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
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

        /// <summary>
        /// The setter keeps this reference, the IDArqueoApertura key and the related
        /// AnulacionesApertura collection in step through FixupArqueoApertura.
        /// </summary>
        [DataMember]
        public ArqueoCaja ArqueoApertura
        {
            get { return _arqueoApertura; }
            set
            {
                // Only a different instance counts as a change; reassigning the same object runs
                // no fix-up and raises no event.
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    // With ManualPropertySet on, only the backing field changes. No previous value
                    // is kept, no fix-up runs and no notification is raised, so the caller must
                    // handle the key and the collections.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _arqueoApertura;
                    _arqueoApertura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fix-up runs before the event, so handlers already see the updated key
                        // and collection membership.
                        FixupArqueoApertura(previousValue);
                        OnNavigationPropertyChanged("ArqueoApertura");
                    }
                }
            }
        }
        private ArqueoCaja _arqueoApertura;

        [DataMember]
        public FormularioNumerador Formulario
        {
            get { return _formulario; }
            set
            {
                if (!ReferenceEquals(_formulario, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _formulario;
                    _formulario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFormulario(previousValue);
                        OnNavigationPropertyChanged("Formulario");
                    }
                }
            }
        }
        private FormularioNumerador _formulario;

        [DataMember]
        public MotivoReimpresionDocumento MotivoReimpresionDocumento
        {
            get { return _motivoReimpresionDocumento; }
            set
            {
                if (!ReferenceEquals(_motivoReimpresionDocumento, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _motivoReimpresionDocumento;
                    _motivoReimpresionDocumento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMotivoReimpresionDocumento(previousValue);
                        OnNavigationPropertyChanged("MotivoReimpresionDocumento");
                    }
                }
            }
        }
        private MotivoReimpresionDocumento _motivoReimpresionDocumento;

        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pOS;
                    _pOS = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Called by scalar setters only. It updates the state before notifying, so a listener that
        /// reads ChangeTracker.State sees the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified. A Deleted entity
            // therefore stays Deleted when ClearNavigationProperties later resets its keys.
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
        /// Does not touch the state. A reference change makes the entity Modified only when its
        /// fix-up writes a key value that differs from the old one.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers attach through an INotifyPropertyChanged
        /// reference rather than through a public member of this class.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created on first read and subscribed to this entity's state-change handler, so the
        /// deleted-state cleanup works even if no tracker was ever assigned.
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
                // Unsubscribing the old tracker keeps a replaced tracker from clearing this
                // entity's references later. After a null is assigned, the getter creates and
                // subscribes a new tracker on the next read.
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
        /// When the tracker moves to Deleted, every reference is released, and the fix-up methods
        /// remove this entity from each related collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state-change event: when that object turns Deleted, this
        /// entity is marked deleted as well.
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
        /// Set before any member is read from the stream; the key setters and fix-ups check this
        /// flag so that members can arrive in any order.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After all members are set, fix-up is enabled again and tracking is switched on, so a
        /// deserialized entity's key setter refuses changes unless its state is Added.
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
        /// Each assignment runs its fix-up. This entity leaves the four related collections,
        /// IDArqueoApertura becomes null, and the three non-nullable keys keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ArqueoApertura = null;
            Formulario = null;
            MotivoReimpresionDocumento = null;
            POS = null;
        }

        /// <summary>
        /// When skipKeys is true, a null reference leaves IDArqueoApertura unchanged; the
        /// ArqueoApertura setter calls this method with the default false.
        /// </summary>
        private void FixupArqueoApertura(ArqueoCaja previousValue, bool skipKeys = false)
        {
            // During deserialization it returns at once, leaving collections, keys and original
            // values as the serializer builds them.
            if (IsDeserializing)
            {
                return;
            }

            // The previous ArqueoCaja stops listing this entity, so the entity never sits in two
            // of these collections at once.
            if (previousValue != null && previousValue.AnulacionesApertura.Contains(this))
            {
                previousValue.AnulacionesApertura.Remove(this);
            }

            if (ArqueoApertura != null)
            {
                // The Contains check keeps duplicates out when the ArqueoCaja side has already
                // added this entity.
                if (!ArqueoApertura.AnulacionesApertura.Contains(this))
                {
                    ArqueoApertura.AnulacionesApertura.Add(this);
                }
                // Copying the key re-enters the IDArqueoApertura setter. The reference already
                // matches the new key, so the setter keeps it and only records and notifies if the
                // number changes.
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }
            else if (!skipKeys)
            {
                // A cleared reference also clears the key, so the record no longer points to any
                // ArqueoCaja.
                IDArqueoApertura = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the current instance, the change has been undone and
                // the entry is removed. Example: A to B records A; going from B back to A finds A
                // and removes the entry, so no change is pending.
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura")
                    && (ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura))
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                }
                // A related object attached while this entity is tracked starts tracking too, so
                // its later edits are recorded as well.
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArqueoApertura.StartTracking();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FixupArqueoApertura for the Anulaciones collection, but has no
        /// null branch, so clearing Formulario leaves IDFormulario as it was.
        /// </summary>
        private void FixupFormulario(FormularioNumerador previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Anulaciones.Contains(this))
            {
                previousValue.Anulaciones.Remove(this);
            }

            if (Formulario != null)
            {
                if (!Formulario.Anulaciones.Contains(this))
                {
                    Formulario.Anulaciones.Add(this);
                }
                // The key is taken from IDImpresora, the same property the IDFormulario setter
                // compares against.
                IDFormulario = Formulario.IDImpresora;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Formulario")
                    && (ChangeTracker.OriginalValues["Formulario"] == Formulario))
                {
                    ChangeTracker.OriginalValues.Remove("Formulario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Formulario", previousValue);
                }
                if (Formulario != null && !Formulario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Formulario.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps the AnulacionesFormularios collections of the old and new
        /// MotivoReimpresionDocumento in step and copies IDMotivoReimpDoc; a null reference leaves
        /// the key unchanged.
        /// </summary>
        private void FixupMotivoReimpresionDocumento(MotivoReimpresionDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AnulacionesFormularios.Contains(this))
            {
                previousValue.AnulacionesFormularios.Remove(this);
            }

            if (MotivoReimpresionDocumento != null)
            {
                if (!MotivoReimpresionDocumento.AnulacionesFormularios.Contains(this))
                {
                    MotivoReimpresionDocumento.AnulacionesFormularios.Add(this);
                }
                IDMotivoReimpresionDocumento = MotivoReimpresionDocumento.IDMotivoReimpDoc;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MotivoReimpresionDocumento")
                    && (ChangeTracker.OriginalValues["MotivoReimpresionDocumento"] == MotivoReimpresionDocumento))
                {
                    ChangeTracker.OriginalValues.Remove("MotivoReimpresionDocumento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MotivoReimpresionDocumento", previousValue);
                }
                if (MotivoReimpresionDocumento != null && !MotivoReimpresionDocumento.ChangeTracker.ChangeTrackingEnabled)
                {
                    MotivoReimpresionDocumento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Moves this entity between the POS objects' AnulacionesFormularios collections and copies
        /// POS.IDPOS into IDPOS; a null reference leaves IDPOS as it was.
        /// </summary>
        private void FixupPOS(POS previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AnulacionesFormularios.Contains(this))
            {
                previousValue.AnulacionesFormularios.Remove(this);
            }

            if (POS != null)
            {
                if (!POS.AnulacionesFormularios.Contains(this))
                {
                    POS.AnulacionesFormularios.Add(this);
                }
                IDPOS = POS.IDPOS;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS")
                    && (ChangeTracker.OriginalValues["POS"] == POS))
                {
                    ChangeTracker.OriginalValues.Remove("POS");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                }
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled)
                {
                    POS.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Performs no checks, so calling it never fails for this entity.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call; this entity declares no unique constraints.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A saved entity hashes to its key, so ID 42 gives 42. With ID 0 or less the default
        /// object hash is used, so an unsaved entity's hash changes once it gets a key.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual; keep it consistent with GetHashCode when changing
        /// either one.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
