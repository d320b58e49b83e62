/*
 * Holds one daily sales plan row for a branch and date: VAT-inclusive sales, profit, nine optional
 * category value slots and audit fields, serialized as a DataContract with object references
 * preserved. Each non-key setter follows one path: return early on an equal value, hand the old
 * value to the change tracker, store the new one, then call OnPropertyChanged, which marks the
 * entity Modified unless it is Added or Deleted and raises PropertyChanged. The key setter instead
 * refuses changes once tracking is on, unless the entity is Added. The tracker is created on first
 * use and rewired when replaced, and the deserialization callbacks turn tracking on once loading
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class PlanVentaDiaria : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors the key field, so reading it always gives IDObjetivoVentaDiara; the empty
        /// private setter lets the serializer write the member while the incoming value is dropped.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDObjetivoVentaDiara; }
            private set { }
        }

        /// <summary>
        /// The key property name as text, for callers that find the key by name; the static and
        /// instance forms return the same string.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDObjetivoVentaDiara"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDObjetivoVentaDiara"; } private set { } }
        /// <summary>
        /// Both flags return true because the key is the single IDObjetivoVentaDiara property.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Primary key: unlike the other setters it records no original value, and it can change
        /// only while tracking is off or the entity is Added.
        /// </summary>
        [DataMember]
        public long IDObjetivoVentaDiara
        {
            get { return _iDObjetivoVentaDiara; }
            set
            {
                if (_iDObjetivoVentaDiara != value)
                {
                    // Example: after OnDeserializedMethod has run, tracking is on, so changing the
                    // key of an entity whose state is not Added throws; a new entity in the Added
                    // state can still take its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDObjetivoVentaDiara' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDObjetivoVentaDiara = value;
                    // Goes through OnPropertyChanged, which keeps an Added entity Added.
                    OnPropertyChanged("IDObjetivoVentaDiara");
                }
            }
        }
        private long _iDObjetivoVentaDiara;

        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                // Equal values return early, so assigning the current value records nothing and
                // does not mark the entity Modified.
                if (_iDSucursal != value)
                {
                    // The old value goes to the tracker before the field is overwritten; swapping
                    // these steps would hand it the new value.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;

        [DataMember]
        public DateTime FECHA
        {
            get { return _fECHA; }
            set
            {
                if (_fECHA != value)
                {
                    ChangeTracker.RecordOriginalValue("FECHA", _fECHA);
                    _fECHA = value;
                    OnPropertyChanged("FECHA");
                }
            }
        }
        private DateTime _fECHA;

        [DataMember]
        public decimal VentaIVAInc
        {
            get { return _ventaIVAInc; }
            set
            {
                if (_ventaIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("VentaIVAInc", _ventaIVAInc);
                    _ventaIVAInc = value;
                    OnPropertyChanged("VentaIVAInc");
                }
            }
        }
        private decimal _ventaIVAInc;

        [DataMember]
        public decimal GANANCIA
        {
            get { return _gANANCIA; }
            set
            {
                if (_gANANCIA != value)
                {
                    ChangeTracker.RecordOriginalValue("GANANCIA", _gANANCIA);
                    _gANANCIA = value;
                    OnPropertyChanged("GANANCIA");
                }
            }
        }
        private decimal _gANANCIA;

        /// <summary>
        /// ID_CAT_PLAN_1 to ID_CAT_PLAN_9 are nine nullable slots that GetIDValorCategoriaPorOrden
        /// and SetIDValorCategoriaPorOrden address by order 1 to 9.
        /// </summary>
        [DataMember]
        public long? ID_CAT_PLAN_1
        {
            get { return _iD_CAT_PLAN_1; }
            set
            {
                // Nullable comparison: going from null to 4 or from 4 to null counts as a change,
                // while null to null does not.
                if (_iD_CAT_PLAN_1 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_1", _iD_CAT_PLAN_1);
                    _iD_CAT_PLAN_1 = value;
                    OnPropertyChanged("ID_CAT_PLAN_1");
                }
            }
        }
        private long? _iD_CAT_PLAN_1;

        [DataMember]
        public long? ID_CAT_PLAN_2
        {
            get { return _iD_CAT_PLAN_2; }
            set
            {
                if (_iD_CAT_PLAN_2 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_2", _iD_CAT_PLAN_2);
                    _iD_CAT_PLAN_2 = value;
                    OnPropertyChanged("ID_CAT_PLAN_2");
                }
            }
        }
        private long? _iD_CAT_PLAN_2;

        [DataMember]
        public long? ID_CAT_PLAN_3
        {
            get { return _iD_CAT_PLAN_3; }
            set
            {
                if (_iD_CAT_PLAN_3 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_3", _iD_CAT_PLAN_3);
                    _iD_CAT_PLAN_3 = value;
                    OnPropertyChanged("ID_CAT_PLAN_3");
                }
            }
        }
        private long? _iD_CAT_PLAN_3;

        [DataMember]
        public long? ID_CAT_PLAN_4
        {
            get { return _iD_CAT_PLAN_4; }
            set
            {
                if (_iD_CAT_PLAN_4 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_4", _iD_CAT_PLAN_4);
                    _iD_CAT_PLAN_4 = value;
                    OnPropertyChanged("ID_CAT_PLAN_4");
                }
            }
        }
        private long? _iD_CAT_PLAN_4;

        [DataMember]
        public long? ID_CAT_PLAN_5
        {
            get { return _iD_CAT_PLAN_5; }
            set
            {
                if (_iD_CAT_PLAN_5 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_5", _iD_CAT_PLAN_5);
                    _iD_CAT_PLAN_5 = value;
                    OnPropertyChanged("ID_CAT_PLAN_5");
                }
            }
        }
        private long? _iD_CAT_PLAN_5;

        [DataMember]
        public long? ID_CAT_PLAN_6
        {
            get { return _iD_CAT_PLAN_6; }
            set
            {
                if (_iD_CAT_PLAN_6 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_6", _iD_CAT_PLAN_6);
                    _iD_CAT_PLAN_6 = value;
                    OnPropertyChanged("ID_CAT_PLAN_6");
                }
            }
        }
        private long? _iD_CAT_PLAN_6;

        [DataMember]
        public long? ID_CAT_PLAN_7
        {
            get { return _iD_CAT_PLAN_7; }
            set
            {
                if (_iD_CAT_PLAN_7 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_7", _iD_CAT_PLAN_7);
                    _iD_CAT_PLAN_7 = value;
                    OnPropertyChanged("ID_CAT_PLAN_7");
                }
            }
        }
        private long? _iD_CAT_PLAN_7;

        [DataMember]
        public long? ID_CAT_PLAN_8
        {
            get { return _iD_CAT_PLAN_8; }
            set
            {
                if (_iD_CAT_PLAN_8 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_8", _iD_CAT_PLAN_8);
                    _iD_CAT_PLAN_8 = value;
                    OnPropertyChanged("ID_CAT_PLAN_8");
                }
            }
        }
        private long? _iD_CAT_PLAN_8;

        [DataMember]
        public long? ID_CAT_PLAN_9
        {
            get { return _iD_CAT_PLAN_9; }
            set
            {
                if (_iD_CAT_PLAN_9 != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_CAT_PLAN_9", _iD_CAT_PLAN_9);
                    _iD_CAT_PLAN_9 = value;
                    OnPropertyChanged("ID_CAT_PLAN_9");
                }
            }
        }
        private long? _iD_CAT_PLAN_9;

        /// <summary>
        /// Audit fields: the creation user and date are required values, while the modification
        /// user and date are nullable.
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
        /// RowVersion is compared by array reference, so a new array with the same bytes still
        /// records an original value and marks the entity Modified.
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

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Every data setter ends here: first the tracked state is adjusted, then listeners are
        /// told.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified; Added and Deleted are left
            // as they are.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event is raised only when at least one handler is attached.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// For reference changes: raises PropertyChanged but leaves the tracked state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: handlers attach through INotifyPropertyChanged and are stored
        /// in the private _propertyChanged event, which both notification methods raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Null until ChangeTracker is first read or the serializer assigns one.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Every setter reads this property, so the first property assignment already creates a
        /// tracker.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // A tracker created on demand is hooked to HandleObjectStateChanging at once,
                    // so state changes reach this entity.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked first so it stops calling into this entity;
                // assigning null leaves no tracker until the next read creates a fresh one.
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

        /// <summary>
        /// On a move to Deleted it calls ClearNavigationProperties, which does nothing on this
        /// entity.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Other transitions are ignored; only Deleted leads to MarkAsDeleted on this entity.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Turns tracking on once loading finishes; from then on the key setter throws unless
            // the entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// This entity has no navigation properties, so there is nothing to clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {

        }

        #endregion

        /// <summary>
        /// Hash by key: ID 42 gives 42, while an ID of 0 or below falls back to the object-based
        /// hash, so the hash differs before and after a positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// No validation rules; it never throws.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, as no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual; GetHashCode above is based on the same ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>Asigna el valor de categoria del plan para el orden (1 a 9) dado</summary>
        public void SetIDValorCategoriaPorOrden(int orden, long? idValorCategoria)
        {
            // Each case goes through the property setter, so the original value is recorded and
            // the entity marked Modified just as with a direct assignment; for example, orden 4
            // with 12 sets ID_CAT_PLAN_4 to 12.
            switch (orden)
            {
                case 1: ID_CAT_PLAN_1 = idValorCategoria; break;
                case 2: ID_CAT_PLAN_2 = idValorCategoria; break;
                case 3: ID_CAT_PLAN_3 = idValorCategoria; break;
                case 4: ID_CAT_PLAN_4 = idValorCategoria; break;
                case 5: ID_CAT_PLAN_5 = idValorCategoria; break;
                case 6: ID_CAT_PLAN_6 = idValorCategoria; break;
                case 7: ID_CAT_PLAN_7 = idValorCategoria; break;
                case 8: ID_CAT_PLAN_8 = idValorCategoria; break;
                case 9: ID_CAT_PLAN_9 = idValorCategoria; break;
                // Orders outside 1 to 9, including 0 and negatives, change nothing and throw
                // ArgumentOutOfRangeException naming orden.
                default: throw new ArgumentOutOfRangeException("orden");
            }
        }
    }
}
