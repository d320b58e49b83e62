/*
 * Defines a self-tracking entity for a document reprint reason with audit, spare data and
 * concurrency fields, serialized as a data contract that keeps object references. Each scalar
 * setter passes the old value to ChangeTracker before overwriting it, then calls
 * OnPropertyChanged, which moves the tracker to Modified unless it is Added or Deleted. Two child
 * collections, ReimpresionesDocumento and AnulacionesFormularios, are created lazily and wired to
 * fixup handlers. These handlers keep each child's back-reference pointing at this entity and
 * record additions and removals while tracking is on. A deserialization flag stops fixups while
 * the graph is rebuilt, and moving to Deleted empties both collections.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    [KnownType(typeof(AnulacionFormulario))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReimpresionDocumento))]
    public partial class MotivoReimpresionDocumento : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// Single backing field for both ID and IDMotivoReimpDoc, so the two properties always
        /// return the same key.
        /// </summary>
        private long _iDMotivoReimpDoc;
        private string _motivo;
        private string _descripcion;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        /// <summary>
        /// A byte array, so the setter below compares references, not contents.
        /// </summary>
        private byte[] _rowVersion;
        private bool _borrado;
        #region ID
        [DataMember]
        public long ID
        {
            // Reading ID returns the key; the empty private setter means a value written to ID,
            // for example by the serializer, is discarded, and the key can only be changed through
            // IDMotivoReimpDoc.
            get {
                return _iDMotivoReimpDoc;
            }
            private set { }
        }
        [DataMember]
        public static string StaticIDPropertyName
        {
            // Must match the key property's name exactly; renaming IDMotivoReimpDoc requires
            // updating this string and the one in IDPropertyName.
            get {
                return "IDMotivoReimpDoc";
            }
        }
        [DataMember]
        public string IDPropertyName
        {
            get {
                return "IDMotivoReimpDoc";
            }
            private set { }
        }
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            // True because the key is the single IDMotivoReimpDoc column.
            get {
                return true;
            }
        }
        [DataMember]
        public bool HasOnePropertyID
        {
            get {
                return true;
            }
            private set { }
        }
        #endregion

        [DataMember]
        public long IDMotivoReimpDoc
        {
            get {
                return _iDMotivoReimpDoc;
            }
            set {
                // Assigning the current value is a no-op: no exception, no event and no state
                // change.
                if (_iDMotivoReimpDoc != value)
                {
                    // The key may only change while tracking is off or the entity is still Added;
                    // for an Unchanged, Modified or Deleted tracked entity this throws. Unlike the
                    // other setters, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMotivoReimpDoc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMotivoReimpDoc = value;
                    OnPropertyChanged("IDMotivoReimpDoc");
                }
            }
        }
        [DataMember]
        public string Motivo
        {
            get {
                return _motivo;
            }
            set {
                // String inequality here compares contents, so assigning an equal string from
                // another instance does nothing.
                if (_motivo != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the pre-change value is what gets captured.
                    ChangeTracker.RecordOriginalValue("Motivo", _motivo);
                    _motivo = value;
                    OnPropertyChanged("Motivo");
                }
            }
        }
        [DataMember]
        public string Descripcion
        {
            get {
                return _descripcion;
            }
            set {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        [DataMember]
        public long UsrCreacion
        {
            get {
                return _usrCreacion;
            }
            set {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        [DataMember]
        public DateTime FechaCreacion
        {
            get {
                return _fechaCreacion;
            }
            set {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        [DataMember]
        public long? UsrModificacion
        {
            get {
                return _usrModificacion;
            }
            set {
                // Lifted nullable comparison: null to 5 or 5 to null counts as a change, null to
                // null does not.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        [DataMember]
        public DateTime? FechaModificacion
        {
            get {
                return _fechaModificacion;
            }
            set {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        [DataMember]
        public double? Dato1
        {
            get {
                return _dato1;
            }
            set {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        [DataMember]
        public double? Dato2
        {
            get {
                return _dato2;
            }
            set {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        [DataMember]
        public double? Dato3
        {
            get {
                return _dato3;
            }
            set {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        [DataMember]
        public string Dato4
        {
            get {
                return _dato4;
            }
            set {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        [DataMember]
        public string Dato5
        {
            get {
                return _dato5;
            }
            set {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        [DataMember]
        public string Dato6
        {
            get {
                return _dato6;
            }
            set {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        [DataMember]
        public byte[] RowVersion
        {
            get {
                return _rowVersion;
            }
            set {
                // Reference comparison: assigning a new array with identical bytes still records
                // the old array and raises a change.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        [DataMember]
        public bool Borrado
        {
            get {
                return _borrado;
            }
            set {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private TrackableCollection<ReimpresionDocumento> _reimpresionesDocumento;

        [DataMember]
        public TrackableCollection<ReimpresionDocumento> ReimpresionesDocumento
        {
            get {
                // Lazy creation also attaches the fixup handler, so a collection obtained through
                // the getter always keeps children's back-references in sync.
                if (_reimpresionesDocumento == null)
                {
                    _reimpresionesDocumento = new TrackableCollection<ReimpresionDocumento>();
                    _reimpresionesDocumento.CollectionChanged += FixupReimpresionesDocumento;
                }
                return _reimpresionesDocumento;
            }
            set {
                if (!ReferenceEquals(_reimpresionesDocumento, value))
                {
                    // Replacing the whole collection is only allowed while tracking is off or
                    // during a manual property set; otherwise tracked additions and removals would
                    // be bypassed.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is detached from the old collection before the swap, so later
                    // edits to the discarded collection no longer touch this entity.
                    if (_reimpresionesDocumento != null)
                    {
                        _reimpresionesDocumento.CollectionChanged -= FixupReimpresionesDocumento;
                    }
                    _reimpresionesDocumento = value;
                    if (_reimpresionesDocumento != null)
                    {
                        _reimpresionesDocumento.CollectionChanged += FixupReimpresionesDocumento;
                    }
                    // Raises only the notification, without marking the entity Modified; during a
                    // manual property set even the notification is skipped.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReimpresionesDocumento");
                }
            }
        }
        private TrackableCollection<AnulacionFormulario> _anulacionesFormularios;

        [DataMember]
        public TrackableCollection<AnulacionFormulario> AnulacionesFormularios
        {
            get {
                if (_anulacionesFormularios == null)
                {
                    _anulacionesFormularios = new TrackableCollection<AnulacionFormulario>();
                    _anulacionesFormularios.CollectionChanged += FixupAnulacionesFormularios;
                }
                return _anulacionesFormularios;
            }
            set {
                if (!ReferenceEquals(_anulacionesFormularios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_anulacionesFormularios != null)
                    {
                        _anulacionesFormularios.CollectionChanged -= FixupAnulacionesFormularios;
                    }
                    _anulacionesFormularios = value;
                    if (_anulacionesFormularios != null)
                    {
                        _anulacionesFormularios.CollectionChanged += FixupAnulacionesFormularios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AnulacionesFormularios");
                }
            }
        }
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept as they are; for example, setting Motivo on a new
            // Added entity leaves it Added, while on an Unchanged one it becomes Modified.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state untouched, since collection
        /// edits are recorded separately by the fixup handlers.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// Private backing event; the public event is implemented explicitly, so subscribers must
        /// go through the INotifyPropertyChanged interface.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add {
                _propertyChanged += value;
            }
            remove {
                _propertyChanged -= value;
            }
        }
        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // A tracker is created on first access and wired to HandleObjectStateChanging, so
            // every entity has one.
            get {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set {
                // Moves the state-change subscription from the old tracker to the new one so only
                // the current tracker can trigger clearing on delete.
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
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On the move to Deleted, both child collections are emptied, and any resulting
            // CollectionChanged events run through the fixup handlers below.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When attached to another object's ObjectStateChanging event, this marks the entity
            // deleted as soon as that event reports the Deleted state.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        private bool _IsDeserializing;
        protected bool IsDeserializing
        {
            get {
                return _IsDeserializing;
            }
            private set {
                _IsDeserializing = value;
            }
        }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While true, both fixup handlers return immediately, so children arriving during
            // deserialization are not re-parented or recorded as new additions.
            this.IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so edits made after deserialization
            // are fixed up and recorded.
            IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            // Empties both collections; reading them through the getters creates them first if
            // they are still null.
            ReimpresionesDocumento.Clear();
            AnulacionesFormularios.Clear();
        }
        private void FixupReimpresionesDocumento(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skips all fixup while deserialization is in progress.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ReimpresionDocumento item in e.NewItems)
                {
                    // Points the added child back at this entity so both ends of the relationship
                    // agree.
                    item.Motivo = this;
                    // A tracked parent starts tracking on any untracked child it receives, then
                    // records the child as added to this collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReimpresionesDocumento", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ReimpresionDocumento item in e.OldItems)
                {
                    // The child's reference is cleared only if it still points here, so a child
                    // already moved to another reason is not detached from it.
                    if (ReferenceEquals(item.Motivo, this))
                    {
                        item.Motivo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReimpresionesDocumento", item);
                    }
                }
            }
        }
        
        private void FixupAnulacionesFormularios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (AnulacionFormulario item in e.NewItems)
                {
                    // Same back-reference fixup as for reprints, using the child's
                    // MotivoReimpresionDocumento property.
                    item.MotivoReimpresionDocumento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Ensures children added to a tracked entity are tracked too before the
                        // addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AnulacionesFormularios", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (AnulacionFormulario item in e.OldItems)
                {
                    // Only clears the link if it still targets this entity.
                    if (ReferenceEquals(item.MotivoReimpresionDocumento, this))
                    {
                        item.MotivoReimpresionDocumento = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AnulacionesFormularios", item);
                    }
                }
            }
        }

        public override int GetHashCode()
        {
            // A positive ID is its own hash, for example ID 42 gives 42; an ID of zero or less
            // falls back to the reference-based hash. The cast keeps the low 32 bits, so
            // 4294967297 hashes to 1.
            if (this.ID > 0) return (int)ID; else return base.GetHashCode();
        }



        public void Validate()
        {
            // Both strings go through their setters, so a value TrimOrEmpty changes is recorded as
            // an edit and can move the entity to Modified.
            Motivo = StringUtils.TrimOrEmpty(Motivo);
            Descripcion = StringUtils.TrimOrEmpty(Descripcion);
            // Motivo is mandatory: if it is null or empty after normalization, validation fails
            // with an exception naming the Motivo property.
            if (String.IsNullOrEmpty(Motivo))
                throw new InvalidPropertyValueException(this, "Motivo");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> uniqueConstraints = new List<UniqueConstraint>();
            // Declares Motivo as a single-property unique key for this entity type; the first
            // argument is passed as null.
            uniqueConstraints.Add(new UniqueConstraint<MotivoReimpresionDocumento>(null, ctrib => ctrib.Motivo));
            return uniqueConstraints;
        }
    }
}
