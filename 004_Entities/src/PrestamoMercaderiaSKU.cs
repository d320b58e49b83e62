/*
 * A line of a PrestamoMercaderia: a Cantidad of one SKUEmpresa, optionally tied to a UnidadFisica,
 * with audit fields and a row version. Each of the three references is kept in step with its key.
 * Setting a reference runs its Fixup method, which moves this line between the owners' collections
 * (SKUs, PrestamosMercaderia, PrestamosMercaderiaSKUs), copies the owner ID into the key and hands
 * the previous reference to the tracker. Setting a key to a different ID drops a reference that no
 * longer matches. Setters mark the entity Modified unless it is Added or Deleted. All fixups pause
 * while IsDeserializing is true, and OnDeserializedMethod then turns tracking on.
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
    [KnownType(typeof(PrestamoMercaderia))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(UnidadFisica))]
    [DataContract(IsReference = true)]
    public partial class PrestamoMercaderiaSKU : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the IDPrestamoMercaderiaSKU key; values written during deserialization go to
        /// the empty private setter and are lost.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPrestamoMercaderiaSKU; }
            private set { }
        }

        /// <summary>
        /// The key is named as text for callers that look it up by name; the static and instance
        /// forms match.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDPrestamoMercaderiaSKU"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDPrestamoMercaderiaSKU"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Primary key: no original value is recorded, and once tracking is on only an Added entity
        /// may change it.
        /// </summary>
        [DataMember]
        public long IDPrestamoMercaderiaSKU
        {
            get { return _iDPrestamoMercaderiaSKU; }
            set
            {
                if (_iDPrestamoMercaderiaSKU != value)
                {
                    // Example: after deserialization tracking is enabled, so changing 10 to 11
                    // throws InvalidOperationException on a Modified entity but succeeds on an
                    // Added one.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPrestamoMercaderiaSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPrestamoMercaderiaSKU = value;
                    OnPropertyChanged("IDPrestamoMercaderiaSKU");
                }
            }
        }
        private long _iDPrestamoMercaderiaSKU;

        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Exact double comparison: 0.1 + 0.2 and 0.3 count as different, and assigning NaN
                // over NaN always counts as a change because NaN never equals itself.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;

        [DataMember]
        public long IDPrestamoMercaderia
        {
            get { return _iDPrestamoMercaderia; }
            set
            {
                if (_iDPrestamoMercaderia != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPrestamoMercaderia", _iDPrestamoMercaderia);
                    // Outside deserialization, a loan reference whose ID differs from the new key
                    // is dropped; for example, with a PrestamoMercaderia of ID 4 attached,
                    // assigning 9 clears the reference and then stores 9.
                    if (!IsDeserializing)
                    {
                        if (PrestamoMercaderia != null && PrestamoMercaderia.ID != value)
                        {
                            PrestamoMercaderia = null;
                        }
                    }
                    _iDPrestamoMercaderia = value;
                    OnPropertyChanged("IDPrestamoMercaderia");
                }
            }
        }
        private long _iDPrestamoMercaderia;

        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // The same rule applies to the SKU: the SKUEmpresa reference is kept only if
                    // its ID equals the new key.
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null && SKUEmpresa.ID != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;

        [DataMember]
        public long? IDUnidadFisica
        {
            get { return _iDUnidadFisica; }
            set
            {
                if (_iDUnidadFisica != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadFisica", _iDUnidadFisica);
                    // UnidadFisica.ID is compared with the nullable key, so assigning null while a
                    // unit is attached drops the unit, because any ID differs from null.
                    if (!IsDeserializing)
                    {
                        if (UnidadFisica != null && UnidadFisica.ID != value)
                        {
                            UnidadFisica = null;
                        }
                    }
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        private long? _iDUnidadFisica;

        /// <summary>
        /// Audit fields: the creation values are required, while the modification values are
        /// nullable.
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
                // Array reference comparison: a new array with identical bytes still records an
                // original value and marks the entity Modified.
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
        /// Owning loan reference; distinct objects count as different even when they share an ID.
        /// </summary>
        [DataMember]
        public PrestamoMercaderia PrestamoMercaderia
        {
            get { return _prestamoMercaderia; }
            set
            {
                if (!ReferenceEquals(_prestamoMercaderia, value))
                {
                    PrestamoMercaderia previousValue = null;
                    // Under ManualPropertySet only the field is assigned: previousValue stays
                    // null, and neither the fixup nor the notification runs.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _prestamoMercaderia;
                    _prestamoMercaderia = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPrestamoMercaderia(previousValue);
                        OnNavigationPropertyChanged("PrestamoMercaderia");
                    }
                }
            }
        }
        private PrestamoMercaderia _prestamoMercaderia;

        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;

        [DataMember]
        public UnidadFisica UnidadFisica
        {
            get { return _unidadFisica; }
            set
            {
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    UnidadFisica previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidadFisica;
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(previousValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }
        private UnidadFisica _unidadFisica;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified; Added and Deleted are kept.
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
        /// Navigation changes only notify; the state changes through the key setters that the
        /// fixups call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read; every setter reads it, so any assignment creates one.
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
                // The previous tracker is unhooked before the new one is hooked, so only the
                // current tracker reaches HandleObjectStateChanging.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Detaches all three references; through the fixups, the line leaves each owner's
                // collection, IDPrestamoMercaderia and IDSKUEmpresa keep their values, and
                // IDUnidadFisica becomes null.
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the Deleted transition is acted on, and the line is then passed to
            // MarkAsDeleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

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
            // Tracking is switched on only after every member has been read, which from then on
            // guards the key setter.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its own fixup, so the line is removed from every owner
            // collection it was in.
            PrestamoMercaderia = null;
            SKUEmpresa = null;
            UnidadFisica = null;
        }

        private void FixupPrestamoMercaderia(PrestamoMercaderia previousValue)
        {
            // Skipped during deserialization, so references and collections are taken as received.
            if (IsDeserializing)
            {
                return;
            }

            // Removes the line from the old loan's SKUs, so it is listed under one loan only.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }

            // A null loan leaves IDPrestamoMercaderia at its last value, since that key cannot be
            // null.
            if (PrestamoMercaderia != null)
            {
                if (!PrestamoMercaderia.SKUs.Contains(this))
                {
                    PrestamoMercaderia.SKUs.Add(this);
                }
                // Copies the loan ID into the key; the key setter then sees a matching reference
                // and keeps it. Example: key 0 on a new line with a loan of ID 15 gives key 15.
                if (IDPrestamoMercaderia != PrestamoMercaderia.ID)
                {
                    IDPrestamoMercaderia = PrestamoMercaderia.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Assigning back the reference stored as original removes that entry; any other
                // change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("PrestamoMercaderia")
                    && ReferenceEquals(ChangeTracker.OriginalValues["PrestamoMercaderia"], PrestamoMercaderia))
                {
                    ChangeTracker.OriginalValues.Remove("PrestamoMercaderia");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PrestamoMercaderia", previousValue);
                }
                // An attached loan that is not yet tracked starts tracking.
                if (PrestamoMercaderia != null && !PrestamoMercaderia.ChangeTracker.ChangeTrackingEnabled)
                {
                    PrestamoMercaderia.StartTracking();
                }
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The same steps for the SKU, through its PrestamosMercaderia collection.
            if (previousValue != null && previousValue.PrestamosMercaderia.Contains(this))
            {
                previousValue.PrestamosMercaderia.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.PrestamosMercaderia.Contains(this))
                {
                    SKUEmpresa.PrestamosMercaderia.Add(this);
                }
                // Example: IDSKUEmpresa 3 with an SKUEmpresa of ID 8 assigned gives 8, and setting
                // SKUEmpresa to null afterwards keeps 8.
                if (IDSKUEmpresa != SKUEmpresa.ID)
                {
                    IDSKUEmpresa = SKUEmpresa.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SKUEmpresa"], SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }

        private void FixupUnidadFisica(UnidadFisica previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.PrestamosMercaderiaSKUs.Contains(this))
            {
                previousValue.PrestamosMercaderiaSKUs.Remove(this);
            }

            if (UnidadFisica != null)
            {
                if (!UnidadFisica.PrestamosMercaderiaSKUs.Contains(this))
                {
                    UnidadFisica.PrestamosMercaderiaSKUs.Add(this);
                }
                // A null key differs from any unit ID, so attaching a unit to a line that had none
                // always writes the key.
                if (IDUnidadFisica != UnidadFisica.ID)
                {
                    IDUnidadFisica = UnidadFisica.ID;
                }
            }
            else
            {
                // Unlike the other two keys, this one is nullable, so removing the unit also
                // clears IDUnidadFisica; the key setter finds no reference to drop.
                IDUnidadFisica = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The same original-value handling as the other fixups: reverting removes the
                // entry, and any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadFisica")
                    && ReferenceEquals(ChangeTracker.OriginalValues["UnidadFisica"], UnidadFisica))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadFisica");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadFisica", previousValue);
                }
                // A unit attached here that is not yet tracked starts tracking.
                if (UnidadFisica != null && !UnidadFisica.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadFisica.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// The hash is the key when positive; 0 or less, as before a key is assigned, uses the
        /// object hash.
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
        /// Returns null, not an empty list, as no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality goes through IsEntityEqual; GetHashCode uses the same ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
