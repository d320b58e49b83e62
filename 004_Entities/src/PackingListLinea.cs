/*
 * Holds one packing-list line row and ties it to its own ObjectChangeTracker. The row has its key,
 * foreign keys to Carton, Surtido and Remito, audit fields, six free data fields and a row
 * version. Each scalar setter ignores unchanged values, passes the old value to
 * RecordOriginalValue and calls OnPropertyChanged, which sets the tracker state and raises
 * PropertyChanged. Setting a navigation property runs its Fixup method, which moves this line
 * between the related entities' collections, copies the related key into the foreign-key property
 * and records the previous reference. Setting a foreign key that no longer matches the loaded
 * entity drops that reference first. While deserializing both steps are skipped, and tracking is
 * switched on once deserialization ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Interfaces;
namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Surtido))]
    [KnownType(typeof(Carton))]
    public partial class PackingListLinea: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of IDPackingListLinea for code that works through the common key members;
        /// the empty private setter discards anything written to it, including values a serializer
        /// sets.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPackingListLinea; }
            private set { }
        }
    
        /// <summary>
        /// Both name properties report the same key property, the static one for use without an
        /// instance; the instance setter ignores writes.
        /// </summary>
        [DataMember]
        public static String StaticIDPropertyName
        {
            get { return "IDPackingListLinea"; }
        }
    
        [DataMember]
        public String IDPropertyName
        {
            get { return "IDPackingListLinea"; }
            private set { }
        }
    
        /// <summary>
        /// Reports a single-column key; the instance setter below is empty like the other key
        /// descriptors.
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
        /// Primary key. While tracking is enabled, changing it throws InvalidOperationException
        /// unless the state is Added. With tracking off any value is accepted. Unlike the other
        /// scalars it records no original value.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDPackingListLinea
        {
            get
            {
                return _iDPackingListLinea;
            }
            set
            {
                if (_iDPackingListLinea != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property '" + "IDPackingListLinea" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _iDPackingListLinea = value;
                    OnPropertyChanged("IDPackingListLinea");
                }
            }
        }
        private global::System.Int64 _iDPackingListLinea;
    
        /// <summary>
        /// Foreign key to Surtido. If a Surtido is loaded whose IDSurtido differs from the new
        /// value, that reference is set to null before the field changes. The Surtido setter's
        /// fixup then removes this line from the old Surtido's collection. The check is skipped
        /// during deserialization, when fixups are suspended.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDSurtido
        {
            get
            {
                return _iDSurtido;
            }
            set
            {
                if (_iDSurtido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSurtido", _iDSurtido);
                    if (!IsDeserializing)
                    {
                        if (this.Surtido != null && this.Surtido.IDSurtido != value)
                        {
                            this.Surtido = null;
                        }
                    }
                    _iDSurtido = value;
                    OnPropertyChanged("IDSurtido");
                }
            }
        }
        private global::System.Int64 _iDSurtido;
    
        /// <summary>
        /// Same as IDSurtido, checked against Carton.IDCarton; a mismatching loaded Carton is
        /// dropped before the new key is stored.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDCarton
        {
            get
            {
                return _iDCarton;
            }
            set
            {
                if (_iDCarton != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCarton", _iDCarton);
                    if (!IsDeserializing)
                    {
                        if (this.Carton != null && this.Carton.IDCarton != value)
                        {
                            this.Carton = null;
                        }
                    }
                    _iDCarton = value;
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private global::System.Int64 _iDCarton;
    
        /// <summary>
        /// Checked against Remito.IDDocumento. Trace: with IDRemito 5 and Remito 5 loaded, setting
        /// 7 nulls Remito. FixupRemito then sets IDRemito to null, raising one change. This setter
        /// then stores 7 and raises again, so the final value is 7.
        /// </summary>
        [DataMember]
        public Nullable<global::System.Int64> IDRemito
        {
            get
            {
                return _iDRemito;
            }
            set
            {
                if (_iDRemito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);
                    if (!IsDeserializing)
                    {
                        if (this.Remito != null && this.Remito.IDDocumento != value)
                        {
                            this.Remito = null;
                        }
                    }
                    _iDRemito = value;
                    OnPropertyChanged("IDRemito");
                }
            }
        }
        private Nullable<global::System.Int64> _iDRemito;
    
        /// <summary>
        /// Audit fields follow the plain scalar pattern: record the old value, store, mark Modified
        /// and notify, with no fixup.
        /// </summary>
        [DataMember]
        public global::System.Int64 UsrCreacion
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
        private global::System.Int64 _usrCreacion;
    
        [DataMember]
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
    
        [DataMember]
        public Nullable<global::System.Int64> UsrModificacion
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
        private Nullable<global::System.Int64> _usrModificacion;
    
        [DataMember]
        public Nullable<global::System.DateTime> FechaModificacion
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
        /// <summary>
        /// Dato1 to Dato3 are nullable doubles compared with lifted !=, so null to null is no
        /// change while null to 0 is one.
        /// </summary>
        [DataMember]
        public Nullable<global::System.Double> Dato1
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
        private Nullable<global::System.Double> _dato1;
    
        [DataMember]
        public Nullable<global::System.Double> Dato2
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
        private Nullable<global::System.Double> _dato2;
    
        [DataMember]
        public Nullable<global::System.Double> Dato3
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
        private Nullable<global::System.Double> _dato3;
    
        /// <summary>
        /// Dato4 to Dato6 use string value equality, so assigning an equal but distinct string
        /// instance does nothing.
        /// </summary>
        [DataMember]
        public global::System.String Dato4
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
        private global::System.String _dato4;
    
        [DataMember]
        public global::System.String Dato5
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
        private global::System.String _dato5;
    
        [DataMember]
        public global::System.String Dato6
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
        private global::System.String _dato6;
    
        /// <summary>
        /// Compared by array reference, so assigning a new array with the same bytes still records
        /// the old array and marks the entity Modified.
        /// </summary>
        [DataMember]
        public global::System.Byte[] RowVersion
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
        private global::System.Byte[] _rowVersion;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// When ManualPropertySet is true, only the field changes: previousValue is null and no
        /// fixup, original value or notification happens. Otherwise FixupCarton receives the old
        /// reference so it can unlink this line from it.
        /// </summary>
        [DataMember]
        public Carton Carton
        {
            get
            {
                return _carton;
            }
            set
            {
                if (!ReferenceEquals(_carton, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _carton : null;
                    _carton = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCarton(previousValue);
                        OnNavigationPropertyChanged("Carton");
                    }
                }
            }
        }
        private Carton _carton;
    
        /// <summary>
        /// Same pattern as Carton. Clearing it through FixupRemito also sets IDRemito to null,
        /// since that key is nullable.
        /// </summary>
        [DataMember]
        public Remito Remito
        {
            get
            {
                return _remito;
            }
            set
            {
                if (!ReferenceEquals(_remito, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _remito : null;
                    _remito = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemito(previousValue);
                        OnNavigationPropertyChanged("Remito");
                    }
                }
            }
        }
        private Remito _remito;
    
        /// <summary>
        /// Same pattern as Carton, with FixupSurtido doing the collection and key work.
        /// </summary>
        [DataMember]
        public Surtido Surtido
        {
            get
            {
                return _surtido;
            }
            set
            {
                if (!ReferenceEquals(_surtido, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _surtido : null;
                    _surtido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSurtido(previousValue);
                        OnNavigationPropertyChanged("Surtido");
                    }
                }
            }
        }
        private Surtido _surtido;

        #endregion
        #region ChangeTracking
        #pragma warning disable 0067
        /// <summary>
        /// Any state other than Added or Deleted becomes Modified, so a new row keeps Added and a
        /// deleted row keeps Deleted. Reading ChangeTracker here creates a tracker if none exists
        /// yet.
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
        /// Navigation changes only notify. State changes come from the foreign-key setters that the
        /// fixups call when the key differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface event backed by _propertyChanged, which both notification methods
        /// raise directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        event PropertyChangedEventHandler _propertyChanged;
        #pragma warning restore 0067
    
        /// <summary>
        /// The getter creates a tracker on first use and subscribes HandleObjectStateChanging. The
        /// setter unsubscribes from the old tracker before subscribing to the new one, so a
        /// replaced tracker no longer clears this entity's references. After setting null, the next
        /// read creates a fresh tracker.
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
        /// On a move to Deleted, all three references are cleared. Each setter's fixup removes this
        /// line from the related collection, and for Remito also nulls IDRemito.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Used as a handler for an ObjectStateChanging event: when the sender's new state is
        /// Deleted, this line is marked deleted through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. During that window fixups
        /// return at once and key setters keep loaded references, so members can be filled in any
        /// order without undoing each other.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are set. From then on key changes are checked and navigation
        /// changes record original values.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each assignment goes through the public setter, so fixups run unless ManualPropertySet
        /// is true.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Carton = null;
            Remito = null;
            Surtido = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides consistent. It removes this line from the old Carton's
        /// PackingsListLineas and adds it once to the new one's. It then copies Carton.IDCarton
        /// into IDCarton. Setting Carton to null leaves IDCarton unchanged because that key is not
        /// nullable.
        /// </summary>
        private void FixupCarton(Carton previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check skips removal when the old Carton's collection no longer holds
            // this line.
            if (previousValue != null && previousValue.PackingsListLineas.Contains(this))
            {
                previousValue.PackingsListLineas.Remove(this);
            }
    
            if (Carton != null)
            {
                if (!Carton.PackingsListLineas.Contains(this))
                {
                    Carton.PackingsListLineas.Add(this);
                }
                // Going through the IDCarton setter records the original key and marks Modified.
                // That setter's mismatch check finds Carton.IDCarton equal to the new value, so it
                // keeps Carton.
                if (IDCarton != Carton.IDCarton)
                {
                    IDCarton = Carton.IDCarton;
                }
            }

            // If the reference is back to its recorded original, that entry is removed. For
            // example, original A set to B passes A to RecordOriginalValue; setting it back to A
            // then removes the entry. A newly linked Carton whose tracking is off has
            // StartTracking called on it.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Carton")
                    && (ChangeTracker.OriginalValues["Carton"] == Carton))
                {
                    ChangeTracker.OriginalValues.Remove("Carton");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Carton", previousValue);
                }
                if (Carton != null && !Carton.ChangeTracker.ChangeTrackingEnabled)
                {
                    Carton.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCarton, against Remito.PackingListLineas and Remito.IDDocumento. When
        /// Remito becomes null, IDRemito is set to null unless skipKeys is true.
        /// </summary>
        private void FixupRemito(Remito previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PackingListLineas.Contains(this))
            {
                previousValue.PackingListLineas.Remove(this);
            }
    
            if (Remito != null)
            {
                if (!Remito.PackingListLineas.Contains(this))
                {
                    Remito.PackingListLineas.Add(this);
                }
                if (IDRemito != Remito.IDDocumento)
                {
                    IDRemito = Remito.IDDocumento;
                }
            }
            else if (!skipKeys)
            {
                IDRemito = null;
            }

            // Same original-value bookkeeping as for Carton, kept under the key "Remito".
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Remito")
                    && (ChangeTracker.OriginalValues["Remito"] == Remito))
                {
                    ChangeTracker.OriginalValues.Remove("Remito");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Remito", previousValue);
                }
                if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled)
                {
                    Remito.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for Surtido. As with Carton, clearing the reference leaves the non-nullable
        /// IDSurtido unchanged.
        /// </summary>
        private void FixupSurtido(Surtido previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PackingListLineas.Contains(this))
            {
                previousValue.PackingListLineas.Remove(this);
            }
    
            if (Surtido != null)
            {
                if (!Surtido.PackingListLineas.Contains(this))
                {
                    Surtido.PackingListLineas.Add(this);
                }
                if (IDSurtido != Surtido.IDSurtido)
                {
                    IDSurtido = Surtido.IDSurtido;
                }
            }

            // Same original-value bookkeeping, under the key "Surtido", and the linked Surtido
            // starts tracking if it was not.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Surtido")
                    && (ChangeTracker.OriginalValues["Surtido"] == Surtido))
                {
                    ChangeTracker.OriginalValues.Remove("Surtido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Surtido", previousValue);
                }
                if (Surtido != null && !Surtido.ChangeTracker.ChangeTrackingEnabled)
                {
                    Surtido.StartTracking();
                }
            }
        }

        #endregion
        /// <summary>
        /// A row with a positive key hashes by that key, so ID 42 gives 42. A key of zero or below
        /// falls back to the reference-based hash from object.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
    }
}
