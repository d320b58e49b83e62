/*
 * Defines an entity with a single long key, two names, a Publica flag, a Layout string, three
 * nullable numbers, three strings and audit fields. Each setter records the old value in an
 * ObjectChangeTracker and marks the entity Modified through OnPropertyChanged. The entity has no
 * navigation references. Validate normalizes the two names and rejects them when empty.
 * GetUniqueKeyProperties exposes those two names as a uniqueness constraint, and equality and
 * hashing rely on ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;using MileLio.Commons.Interfaces;using MileLio.Commons.Utils;using Linq=System.Linq.Expressions;
namespace MileLio.Entities 
{
    [DataContract(IsReference=true)]
    public class CasoUsoGridView: IObjectWithChangeTracker, INotifyPropertyChanged,ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads and writes the same field as IDCasoUsoGridView. The private setter assigns
        /// directly, skipping the key-change guard and change notification.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCasoUsoGridView; }
            private set { _iDCasoUsoGridView = value; }
        }
    
        [DataMember]
        public static string StaticIDPropertyName {            
            get            
            {            
                return "IDCasoUsoGridView";             
            }        
        }
        /// <summary>
        /// Always returns the key property name. The empty private setter discards any incoming
        /// value.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDCasoUsoGridView"; }
            private set { }
        }
        /// <summary>
        /// True here, so ID and IDPropertyName are valid to call, unlike on entities with composite
        /// keys.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID {            
            get             
            {                 
                return true;             
            }       
        }
        [DataMember]
        public bool HasOnePropertyID 
        {            
            get             
            {                 
                return true;             
            }       
            private set { }
        }
        /// <summary>
        /// This is the entity key that ID also exposes.
        /// </summary>
        [DataMember]
        public long IDCasoUsoGridView
        {
            get
            {
                return _iDCasoUsoGridView;
            }
            set
            {
                if (_iDCasoUsoGridView != value)
                {
                    // With tracking enabled, the key may change only while the entity is Added. An
                    // untracked entity accepts any change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCasoUsoGridView' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCasoUsoGridView = value;
                    OnPropertyChanged("IDCasoUsoGridView");
                }
            }
        }
        private long _iDCasoUsoGridView;
    
        /// <summary>
        /// Strings compare by value here, so assigning an equal string records nothing and raises
        /// no event.
        /// </summary>
        [DataMember]
        public string NombrePantallaGrilla
        {
            get
            {
                return _nombrePantallaGrilla;
            }
            set
            {
                if (_nombrePantallaGrilla != value)
                {
                    ChangeTracker.RecordOriginalValue("NombrePantallaGrilla", _nombrePantallaGrilla);
                    _nombrePantallaGrilla = value;
                    OnPropertyChanged("NombrePantallaGrilla");
                }
            }
        }
        private string _nombrePantallaGrilla;
    
        [DataMember]
        public string NombreVista
        {
            get
            {
                return _nombreVista;
            }
            set
            {
                if (_nombreVista != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreVista", _nombreVista);
                    _nombreVista = value;
                    OnPropertyChanged("NombreVista");
                }
            }
        }
        private string _nombreVista;
    
        /// <summary>
        /// Only a real change of the flag records the old value and raises the event.
        /// </summary>
        [DataMember]
        public bool Publica
        {
            get
            {
                return _publica;
            }
            set
            {
                if (_publica != value)
                {
                    ChangeTracker.RecordOriginalValue("Publica", _publica);
                    _publica = value;
                    OnPropertyChanged("Publica");
                }
            }
        }
        private bool _publica;
    
        /// <summary>
        /// Only a different Layout string is recorded and raises the event.
        /// </summary>
        [DataMember]
        public string Layout
        {
            get
            {
                return _layout;
            }
            set
            {
                if (_layout != value)
                {
                    ChangeTracker.RecordOriginalValue("Layout", _layout);
                    _layout = value;
                    OnPropertyChanged("Layout");
                }
            }
        }
        private string _layout;
    
        /// <summary>
        /// The original value is captured before the field is overwritten, so the tracker holds the
        /// value from before the change.
        /// </summary>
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
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;
    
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// The != check compares array references, so an equal array that is a different instance
        /// still counts as a change.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
    
        /// <summary>
        /// With nullable doubles, null equals null, but a stored NaN never equals NaN. Setting NaN
        /// again therefore records a change each time.
        /// </summary>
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
    
        /// <summary>
        /// Dato4 through Dato6 follow the same record, assign and notify order as the other string
        /// setters.
        /// </summary>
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

        #endregion

        #region ChangeTracking
    
        #region ObjectState Management
    
        /// <summary>
        /// An Added or Deleted entity keeps its state. Any other state becomes Modified.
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
        /// Raises the event without changing the tracker state.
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
        /// Subscribers reach this event only through the INotifyPropertyChanged interface.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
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
    
        #endregion
    
        #region IObjectWithChangeTracker Members
    
        /// <summary>
        /// Created on first access and subscribed to HandleObjectStateChanging, so setters never
        /// see a null tracker.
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
        /// On deletion this calls ClearNavigationProperties, which does nothing in this class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// When the sender moves to Deleted, this entity is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Serialization Methods
    
        /// <summary>
        /// Set by the serialization callbacks. It is true only while members are being restored.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Turns tracking on after restoration, so later edits are checked and recorded.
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
        /// This class has no references to clear. Derived classes can override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        #endregion
    
        #region Entity Overrides
    
        /// <summary>
        /// Example: ID 42 hashes to 42. An ID of 0 or less falls back to the default object hash,
        /// so unsaved instances generally hash differently.
        /// </summary>
        public override int GetHashCode()
        {

            if (this.ID > 0)
                return (int)this.ID;

            return base.GetHashCode();
        }

        /// <summary>
        /// Normalizes the two names first, then throws InvalidPropertyValueException for the first
        /// one that is null or empty.
        /// </summary>
        public void Validate()
        {
            // The normalized values go through the setters, so a real change is recorded by the
            // tracker and can mark the entity Modified.
            this.NombreVista = StringUtils.TrimOrEmpty(this.NombreVista);
            this.NombrePantallaGrilla = StringUtils.TrimOrEmpty(this.NombrePantallaGrilla);
            // Upper-casing uses the current culture. For example, "clientes" becomes "CLIENTES".
            if(this.NombrePantallaGrilla != null)
                this.NombrePantallaGrilla = this.NombrePantallaGrilla.ToUpper();
            

            // The checks run after normalization, so they test the normalized values and not the
            // raw input.
            if (string.IsNullOrEmpty(this.NombreVista))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "NombreVista");
            if (string.IsNullOrEmpty(this.NombrePantallaGrilla))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "NombrePantallaGrilla");
        }

        /// <summary>
        /// Returns one constraint built from the NombreVista and NombrePantallaGrilla selectors,
        /// with null as its leading argument.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<CasoUsoGridView>(null,
                    x => x.NombreVista,
                    x => x.NombrePantallaGrilla)
            };
        }

        /// <summary>
        /// Delegates to IsEntityEqual and passes the object through unchanged.
        /// </summary>
        public override bool Equals(object o)
        {

            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Returns NombreVista as it is, which can be null before Validate runs.
        /// </summary>
        public override string ToString()
        {
            return this.NombreVista;
        }
    
        #endregion
    
    }
}
