/*
 * Holds a conversion factor between an origin Unidad and a destination Unidad as a self-tracking
 * entity, along with audit fields, auxiliary data fields and a row version. Before storing a new
 * value, the scalar setters hand the old one to the ObjectChangeTracker, and OnPropertyChanged
 * then marks the object Modified and raises PropertyChanged. The two navigation setters run fixup
 * methods that keep both ends of the association in step: they move this object between the units'
 * conversion collections, copy IDUnidad into the foreign key and record the original navigation
 * value. While DataContract deserialization is running, IsDeserializing switches off fixup and
 * foreign-key reconciliation, and tracking is enabled once it finishes. Equality is delegated to
 * ISTEntity.IsEntityEqual, and the hash code uses the key once it is positive.
 */
#pragma warning disable 1591
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;
    using MileLio.Commons;
    /// <summary>
    /// IsReference keeps object identity when serializing, so the cycle between this conversion and
    /// the collections of its Unidad instances is written as references rather than repeated
    /// copies.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Unidad))]
    public class ConversionUnidad : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID always reads the key field; the empty private setter throws away anything written to
        /// it, including values that arrive during deserialization.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDConversionUnidad;}
            private set { }
        }
            
        [DataMember]
        public long IDConversionUnidad
        {
            get { return _iDConversionUnidad; }
            set
            {
                if (_iDConversionUnidad != value)
                {
                    // The key may change only while tracking is off or the object is still Added;
                    // in any other tracked state, assigning a different value throws. No original
                    // value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDConversionUnidad' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDConversionUnidad = value;
                    OnPropertyChanged("IDConversionUnidad");
                }
            }
        }
        private long _iDConversionUnidad;
    
        [DataMember]
        public long IDUnidadOrigen
        {
            get { return _iDUnidadOrigen; }
            set
            {
                if (_iDUnidadOrigen != value)
                {
                    // The tracker receives the value held before the overwrite, so it can report
                    // what this foreign key was before the change.
                    ChangeTracker.RecordOriginalValue("IDUnidadOrigen", _iDUnidadOrigen);
                    if (!IsDeserializing)
                    {
                        // If the loaded origin unit no longer matches the new key, it is dropped.
                        // For example, with UnidadOrigen.IDUnidad 5, setting 7 makes UnidadOrigen
                        // null, and its setter's fixup removes this object from the old unit's
                        // ConversionesUnidadesOrigen. This is skipped during deserialization
                        // because members arrive in serializer order and the navigation may not
                        // agree with the key yet.
                        if (UnidadOrigen != null && UnidadOrigen.IDUnidad != value)
                        {
                            UnidadOrigen = null;
                        }
                    }
                    _iDUnidadOrigen = value;
                    OnPropertyChanged("IDUnidadOrigen");
                }
            }
        }
        private long _iDUnidadOrigen;
    
        [DataMember]
        public long IDUnidadDestino
        {
            get { return _iDUnidadDestino; }
            set
            {
                if (_iDUnidadDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadDestino", _iDUnidadDestino);
                    if (!IsDeserializing)
                    {
                        // Same rule as for the origin: a destination unit whose IDUnidad differs
                        // from the new key is detached, which runs FixupUnidadDestino through the
                        // navigation setter.
                        if (UnidadDestino != null && UnidadDestino.IDUnidad != value)
                        {
                            UnidadDestino = null;
                        }
                    }
                    _iDUnidadDestino = value;
                    OnPropertyChanged("IDUnidadDestino");
                }
            }
        }
        private long _iDUnidadDestino;
    
        [DataMember]
        public double Conversion
        {
            get { return _conversion; }
            set
            {
                // The comparison is exact; because NaN never equals itself, assigning NaN always
                // counts as a change.
                if (_conversion != value)
                {
                    ChangeTracker.RecordOriginalValue("Conversion", _conversion);
                    _conversion = value;
                    OnPropertyChanged("Conversion");
                }
            }
        }
        private double _conversion;
        
        #endregion
        #region Audit Propertties
    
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
                // DateTime equality compares ticks only, so a value that differs only in Kind is
                // not treated as a change.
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
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Lifted comparison on Nullable<long>: null to 0 or 0 to null counts as a change,
                // while null to null does not.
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
    
        #endregion
        #region Datos Auxiliares
    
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
    
        #endregion
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so a new array with identical bytes still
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
    
        #region Navigation Properties
    
        [DataMember]
        public Unidad UnidadDestino
        {
            get { return _unidadDestino; }
            set
            {
                if (!ReferenceEquals(_unidadDestino, value))
                {
                    // When ManualPropertySet is on, only the field is assigned; no fixup, no
                    // original-value recording and no notification take place, and previousValue
                    // is not needed. Otherwise, the old unit is passed to the fixup so this object
                    // can be detached from it.
                    var previousValue = ChangeTracker.ManualPropertySet?null:_unidadDestino;
                    _unidadDestino = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadDestino(previousValue);
                        OnNavigationPropertyChanged("UnidadDestino");
                    }
                }
            }
        }
        private Unidad _unidadDestino;
    
        [DataMember]
        public Unidad UnidadOrigen
        {
            get { return _unidadOrigen; }
            set
            {
                if (!ReferenceEquals(_unidadOrigen, value))
                {
                    // Mirrors UnidadDestino: the previous origin unit is kept only when fixup will
                    // run.
                    var previousValue = ChangeTracker.ManualPropertySet?null:_unidadOrigen;
                    _unidadOrigen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadOrigen(previousValue);
                        OnNavigationPropertyChanged("UnidadOrigen");
                    }
                }
            }
        }
        private Unidad _unidadOrigen;

        #endregion
        #region ChangeTracking
        
        /// <summary>
        /// Added and Deleted are left as they are; any other state becomes Modified. This happens
        /// whether or not ChangeTrackingEnabled is set, so scalar setters move the state even when
        /// tracking is off.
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
        /// Navigation changes only notify; their original values are handled by the fixup methods
        /// instead of through a state change here.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The event is implemented explicitly, so handlers can subscribe only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #region IObjectWithChangeTracker Members
        
        private ObjectChangeTracker _changeTracker;
        
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created lazily on first access, so every setter that touches
            // ChangeTracker creates one if it is missing. It is always wired to
            // HandleObjectStateChanging so that deletion clears the navigations.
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
                // The old tracker is unhooked so its state changes no longer reach this object.
                // Assigning null is allowed, and the next read creates a fresh tracker.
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
            // When the object is marked Deleted, ClearNavigationProperties nulls both units, and
            // their setters' fixups remove this object from each unit's collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Used as a handler on another object's state-change event: when that object moves to
        /// Deleted, this conversion is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        #endregion
        
        #region Association Fixup
        
        /// <summary>
        /// Set and cleared only by the two serialization callbacks below; the setters and fixups
        /// consult it to skip reconciliation.
        /// </summary>
        protected bool IsDeserializing { get; private set;}
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Any instance that comes out of deserialization starts with tracking enabled, unlike
            // one built through the constructor.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // These assignments go through the setters, so the fixups run unless ManualPropertySet
            // is on.
            UnidadDestino = null;
            UnidadOrigen = null;
        }

        private void FixupUnidadDestino(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // The object is first detached from the previous destination unit so it does not stay
            // listed under two units.
            if (previousValue != null && previousValue.ConversionesUnidadesDestino.Contains(this))
            {
                previousValue.ConversionesUnidadesDestino.Remove(this);
            }
        
            if (UnidadDestino != null)
            {
                if (!UnidadDestino.ConversionesUnidadesDestino.Contains(this))
                {
                    UnidadDestino.ConversionesUnidadesDestino.Add(this);
                }
                // The copy goes through the IDUnidadDestino setter. Since the unit's IDUnidad now
                // equals the new value, that setter does not clear the navigation it was called
                // from.
                if (IDUnidadDestino != UnidadDestino.IDUnidad)
                {
                    IDUnidadDestino = UnidadDestino.IDUnidad;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the current unit (reference equality), the
                // change has been undone and the entry is removed. For example, A to B records A,
                // and B back to A removes the entry. Otherwise, the previous unit is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadDestino")
                    && ChangeTracker.OriginalValues["UnidadDestino"] == UnidadDestino)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadDestino", previousValue);
                }
                // A newly attached unit is made to track too, so a tracked graph does not mix in
                // untracked nodes.
                if (UnidadDestino != null && !UnidadDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadDestino.StartTracking();
                }
            }
        }

        private void FixupUnidadOrigen(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // Same sequence as FixupUnidadDestino, applied to the origin side and the
            // ConversionesUnidadesOrigen collection.
            if (previousValue != null && previousValue.ConversionesUnidadesOrigen.Contains(this))
            {
                previousValue.ConversionesUnidadesOrigen.Remove(this);
            }
        
            if (UnidadOrigen != null)
            {
                if (!UnidadOrigen.ConversionesUnidadesOrigen.Contains(this))
                {
                    UnidadOrigen.ConversionesUnidadesOrigen.Add(this);
                }
                if (IDUnidadOrigen != UnidadOrigen.IDUnidad)
                {
                    IDUnidadOrigen = UnidadOrigen.IDUnidad;
                }
            }
        
            // The original-value bookkeeping for UnidadOrigen follows the same undo rule as for
            // the destination.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadOrigen")
                    && ChangeTracker.OriginalValues["UnidadOrigen"] == UnidadOrigen)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadOrigen", previousValue);
                }
                if (UnidadOrigen != null && !UnidadOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadOrigen.StartTracking();
                }
            }
        }
        #endregion

        #endregion
        #region ISTEntity Members
        
        public override int GetHashCode()
        {
            // With a positive key, the low 32 bits of ID are the hash in the default unchecked
            // context, so 4294967297 hashes to 1. An unsaved entity with ID 0 uses the reference
            // hash, so its hash changes once the key is assigned.
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        #region Validation
        
        public void Validate()
        {        
            // Each side passes if it has either a nonzero foreign key or a loaded unit. The origin
            // is checked first, so with both sides missing, the exception names "UnidadOrigen".
            if (IDUnidadOrigen == 0 && UnidadOrigen == null)
                throw new InvalidPropertyValueException(this, "UnidadOrigen");        
            if (IDUnidadDestino == 0 && UnidadDestino == null)
                throw new InvalidPropertyValueException(this, "UnidadDestino");        
        }
        
        #endregion
        #region Unique Key Specification
    
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Origin and destination together form the unique key. Both lambdas read IDUnidad
            // through the navigation properties, so the units must be loaded when the constraint
            // is evaluated.
            return new List<UniqueConstraint>(){
                new UniqueConstraint<ConversionUnidad>(null, x => x.UnidadOrigen.IDUnidad, x => x.UnidadDestino.IDUnidad),
            };
        }
            
        #endregion
        #region Comparison
        
        public override bool  Equals(object o)
        {
            // Equality is decided entirely by IsEntityEqual on the ISTEntity interface.
            return ((ISTEntity)this).IsEntityEqual(o);
        }
        
        #endregion
        #region ISTEntity Properties
        
        /// <summary>
        /// The static and instance forms return the same key property name. The instance property's
        /// empty setter ignores any writes.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDConversionUnidad"; } }
        
        [DataMember]
        public string IDPropertyName { get { return "IDConversionUnidad"; } private set { } }
        
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
            
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        
        #endregion
        #region

        public override string ToString()
        {
            // String concatenation turns a null unit into an empty string, so a conversion without
            // units prints " --> ".
            return UnidadOrigen + " --> " + UnidadDestino;
        }
        #endregion

        #endregion
    }
}
#pragma warning restore 1591
