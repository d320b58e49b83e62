/*
 * Unidad is a self-tracking entity for data contract serialization, holding a key, code, name,
 * audit fields, generic data slots, a row version and a decimal count, plus three collections
 * linking it to ConversionUnidad and UnidadGestion objects. Every scalar setter records the old
 * value in the shared ObjectChangeTracker before assigning, then calls OnPropertyChanged, which
 * moves the tracker state to Modified unless the entity is Added or Deleted. Collection changes
 * run fixup handlers that set or clear the back-reference on each related item and record
 * additions and removals in the same tracker. Fixups are skipped while deserializing, and tracking
 * is switched on once deserialization completes. Validate, GetUniqueKeyProperties and the equality
 * overrides serve the ISTEntity contract.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using System.ComponentModel;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so a unit reached both
    /// directly and through a related conversion deserializes as one instance.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(ConversionUnidad))]
    public class Unidad : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        [DataMember]
        public long ID
        {
            // ID reads the same field as IDUnidad; values assigned through ID are discarded by the
            // empty setter.
            get { return _iDUnidad; }            
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName { get { return "IDUnidad"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDUnidad"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }


        /// <summary>
        /// The key property is the only scalar that does not call RecordOriginalValue, because key
        /// changes are blocked rather than tracked once the entity is tracked.
        /// </summary>
        [DataMember]
        public long IDUnidad
        {
            get
            {
                return _iDUnidad;
            }
            set
            {
                if (_iDUnidad != value)
                {
                    // A key can change only while tracking is off or the entity is Added; for
                    // example, a unit loaded and tracked in the Unchanged state throws here, while
                    // a newly added unit may still receive its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDUnidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDUnidad = value;
                    OnPropertyChanged("IDUnidad");
                }
            }
        }
        private long _iDUnidad;

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // The same pattern repeats in every scalar setter below: an assignment of an equal
                // value does nothing, otherwise the old value is recorded before the field is
                // overwritten, so the tracker keeps the value from before the first change.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    // Raising the change after the assignment lets handlers read the new value and
                    // moves the tracker state to Modified.
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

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
        /// The creation and modification audit fields follow the same tracked-setter pattern, so
        /// setting them also marks an Unchanged entity as Modified.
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

        /// <summary>
        /// The row version is tracked and serialized like any other scalar, with its previous value
        /// recorded before replacement.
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

        [DataMember]
        public short CantDecimales
        {
            get { return _cantDecimales; }
            set
            {
                // The value is a short; Validate rejects negatives, and Mascara derives its mask
                // from it.
                if (_cantDecimales != value)
                {
                    ChangeTracker.RecordOriginalValue("CantDecimales", _cantDecimales);
                    _cantDecimales = value;
                    OnPropertyChanged("CantDecimales");
                }
            }
        }
        private short _cantDecimales;
    	
        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<ConversionUnidad> ConversionesUnidadesDestino
        {
            // The collection is created on first read and subscribed to its fixup handler, so
            // callers never receive null and every later add or remove is fixed up.
            get
            {
                if (_conversionesUnidadesDestino == null)
                {
                    _conversionesUnidadesDestino = new TrackableCollection<ConversionUnidad>();
                    _conversionesUnidadesDestino.CollectionChanged += FixupConversionesUnidadesDestino;
                }
                return _conversionesUnidadesDestino;
            }
            set
            {
                if (!ReferenceEquals(_conversionesUnidadesDestino, value))
                {
                    // Replacing the whole collection is refused while tracking is enabled unless
                    // the tracker's ManualPropertySet flag is on; adding and removing items is the
                    // tracked path.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one so the discarded
                    // collection no longer fixes up this unit; items already inside the new
                    // collection do not pass through the fixup handler on assignment.
                    if (_conversionesUnidadesDestino != null)
                    {
                        _conversionesUnidadesDestino.CollectionChanged -= FixupConversionesUnidadesDestino;
                    }
                    _conversionesUnidadesDestino = value;
                    if (_conversionesUnidadesDestino != null)
                    {
                        _conversionesUnidadesDestino.CollectionChanged += FixupConversionesUnidadesDestino;
                    }
                    // Navigation changes raise PropertyChanged without touching the tracker state,
                    // and the notification is suppressed when the property is set manually.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConversionesUnidadesDestino");
                }
            }
        }
        private TrackableCollection<ConversionUnidad> _conversionesUnidadesDestino;
    
        /// <summary>
        /// Same lazy creation and replacement rules as ConversionesUnidadesDestino, but items added
        /// here get this unit as their UnidadOrigen.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConversionUnidad> ConversionesUnidadesOrigen
        {
            get
            {
                if (_conversionesUnidadesOrigen == null)
                {
                    _conversionesUnidadesOrigen = new TrackableCollection<ConversionUnidad>();
                    _conversionesUnidadesOrigen.CollectionChanged += FixupConversionesUnidadesOrigen;
                }
                return _conversionesUnidadesOrigen;
            }
            set
            {
                if (!ReferenceEquals(_conversionesUnidadesOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conversionesUnidadesOrigen != null)
                    {
                        _conversionesUnidadesOrigen.CollectionChanged -= FixupConversionesUnidadesOrigen;
                    }
                    _conversionesUnidadesOrigen = value;
                    if (_conversionesUnidadesOrigen != null)
                    {
                        _conversionesUnidadesOrigen.CollectionChanged += FixupConversionesUnidadesOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConversionesUnidadesOrigen");
                }
            }
        }
        private TrackableCollection<ConversionUnidad> _conversionesUnidadesOrigen;
    
        /// <summary>
        /// Same lazy creation and replacement rules; items added here get this unit as their
        /// UnidadMedidaDefault.
        /// </summary>
        [DataMember]
        public TrackableCollection<UnidadGestion> UnidadesGestionDefecto
        {
            get
            {
                if (_unidadesGestionDefecto == null)
                {
                    _unidadesGestionDefecto = new TrackableCollection<UnidadGestion>();
                    _unidadesGestionDefecto.CollectionChanged += FixupUnidadesGestionDefecto;
                }
                return _unidadesGestionDefecto;
            }
            set
            {
                if (!ReferenceEquals(_unidadesGestionDefecto, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_unidadesGestionDefecto != null)
                    {
                        _unidadesGestionDefecto.CollectionChanged -= FixupUnidadesGestionDefecto;
                    }
                    _unidadesGestionDefecto = value;
                    if (_unidadesGestionDefecto != null)
                    {
                        _unidadesGestionDefecto.CollectionChanged += FixupUnidadesGestionDefecto;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesGestionDefecto");
                }
            }
        }
        private TrackableCollection<UnidadGestion> _unidadesGestionDefecto;

        #endregion

        #region ChangeTracking
    
        #region Property Change Notification

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept so a new or removed entity is not downgraded to
            // Modified; for example, Unchanged becomes Modified, while Added stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event is only reachable through the explicit interface below, so subscribers
            // must cast to INotifyPropertyChanged.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raised when a navigation property on this object has a new value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion
        
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised when a property on this object has a new value.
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
    	
        #endregion
    
        #region ChangeTracking Methods

        /// <summary>
        /// ObjectChangeTracker to track and manage changes for this instance.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created lazily and wired to HandleObjectStateChanging, so every path
            // that reads ChangeTracker sees a tracker whose deletion hook is attached.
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
                // Replacing the tracker detaches the hook from the previous one so a discarded
                // tracker cannot clear this unit's collections.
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
        /// Method called when ObjectState is changing for this object.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted empties all three collections, which runs the fixup handlers to
            // clear back-references on the related items and record their removal.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Method to handle cascade deletes triggered from the relationship.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // This handler is internal so other types in the assembly can attach it to a related
            // object's ObjectStateChanging event, deleting this unit when that object moves to
            // Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
#endregion

#region State Management
        
        /// <summary>
        /// Property indicating the System.Data.EntityObject is in the process of deserialization
        /// </summary>
        protected bool IsDeserializing
        {
            // While true, all three fixup handlers return immediately, so collections filled by
            // the serializer neither overwrite back-references nor record additions.
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        private bool _isDeserializing;

        /// <summary>
        /// Method called just before an instance of Unidad is deserialized
        /// </summary>
        [OnDeserializingAttribute]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Runs before any member is read, so fixups are off for the whole deserialization
            // pass.
            IsDeserializing = true;
        }

        /// <summary>
        /// Method called after an instance of Unidad is deserialized
        /// </summary>
        [OnDeserializedAttribute]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fixups are re-enabled first, then tracking is switched on, so changes made after
            // deserialization are recorded but the loaded state is not.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
      
        /// <summary>
        /// Each collection is read through its property getter, so a collection not yet created is
        /// created before Clear and this never meets null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {                  
            ConversionesUnidadesDestino.Clear();                 
            ConversionesUnidadesOrigen.Clear();                 
            UnidadesGestionDefecto.Clear();
        }

#endregion

#region Association Fixup
    
        private void FixupConversionesUnidadesDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returning early while deserializing leaves items exactly as the serializer restored
            // them.
            if (IsDeserializing)
            {
                return;
            }
            
            // New items are processed before old items, so a replace event both links the incoming
            // item and unlinks the outgoing one.
            if (e.NewItems != null)
            {
                foreach (ConversionUnidad item in e.NewItems)
                {
                    // Setting the back-reference keeps both ends of the link in step: an item
                    // added to this collection reports this unit as its UnidadDestino.
                    item.UnidadDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item joining a tracked unit starts tracking so its own
                        // changes are recorded too; the addition is recorded under the
                        // collection's name.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConversionesUnidadesDestino", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ConversionUnidad item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, because an item
                    // moved to another unit may already reference that unit and must keep it.
                    if (ReferenceEquals(item.UnidadDestino, this))
                    {
                        item.UnidadDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is enabled, mirroring how
                        // additions are recorded.
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConversionesUnidadesDestino", item);    
                    }
                }
            }
        }
    
        private void FixupConversionesUnidadesOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ConversionUnidad item in e.NewItems)
                {
                    // Same steps as the destination fixup, applied to the UnidadOrigen link; a
                    // conversion can appear in one unit's origin collection and another's
                    // destination collection at once.
                    item.UnidadOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ConversionesUnidadesOrigen", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ConversionUnidad item in e.OldItems)
                {
                    if (ReferenceEquals(item.UnidadOrigen, this))
                    {
                        item.UnidadOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ConversionesUnidadesOrigen", item);    
                    }
                }
            }
        }
    
        private void FixupUnidadesGestionDefecto(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (UnidadGestion item in e.NewItems)
                {
                    // Same steps for UnidadGestion items, linking them through
                    // UnidadMedidaDefault.
                    item.UnidadMedidaDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesGestionDefecto", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (UnidadGestion item in e.OldItems)
                {
                    // As with conversions, an item already reassigned to a different default unit
                    // is left untouched.
                    if (ReferenceEquals(item.UnidadMedidaDefault, this))
                    {
                        item.UnidadMedidaDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesGestionDefecto", item);    
                    }
                }
            }
        }

#endregion
#endregion
     
        #region ISTEntity
        
        public void Validate()
        {
            // Trimming goes through the setters, so a value TrimOrEmpty changes is recorded as an
            // original value and marks the entity Modified unless it is Added or Deleted; an
            // unchanged value records nothing.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Codigo = StringUtils.TrimOrEmpty(Codigo);
            //validaciones
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            // Checks run in order and stop at the first failure: an empty Nombre is reported
            // before Codigo or CantDecimales are checked.
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            // Zero is accepted; any negative short such as -1 throws with the value and the ">=0"
            // rule.
            if (CantDecimales < 0)
                throw new InvalidPropertyValueException(this, "CantDecimales", CantDecimales, ">=0");
        }


        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // A new list is built on each call with two constraints, one over Codigo and one over
            // Nombre, each created with null as its first argument.
            List<UniqueConstraint> uniqueConstraints = new List<UniqueConstraint>();
            uniqueConstraints.Add(new UniqueConstraint<Unidad>(null, x => x.Codigo));
            uniqueConstraints.Add(new UniqueConstraint<Unidad>(null, x => x.Nombre));
            return uniqueConstraints;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // Returns Nombre as stored, which may be null before Validate has run.
            return Nombre;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated entirely to STEntityExtensions.IsEntityEqual.
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public override int GetHashCode()
        {
            // A positive key is cast to int and used as the hash, so a unit with IDUnidad 42
            // hashes to 42; a unit with key zero or less falls back to the object's default hash.
            if (ID > 0)
               return (int)ID; 
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// The mask is computed on each read from CantDecimales by StringUtils; it has no
        /// DataMember attribute, so the data contract serializer does not write it.
        /// </summary>
        public string Mascara
        {
            get { return StringUtils.GetShortDecimalMask(this.CantDecimales); }
        }

        #endregion
    }
}
