/*
 * Holds one company's accounting settings as a self-tracking entity whose primary key is the
 * owning company's IDEmpresa, linked one-to-one to an Empresa. Each scalar setter records the old
 * value in an ObjectChangeTracker, stores the new one and raises PropertyChanged through
 * OnPropertyChanged, which also moves any state other than Added or Deleted to Modified. The
 * Empresa setter keeps both ends in step through FixupEmpresa, which points the company's
 * ConfiguracionContable back here, copies its key and records the relationship's original value.
 * Deserialization callbacks turn that fixup off while data is being read and then enable tracking.
 */
namespace MileLio.Entities
{
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// KnownType lets the data contract serializer accept Empresa instances in the graph, and
    /// IsReference=true keeps object identity, so the two-way link between this entity and its
    /// Empresa can be written without endless recursion.
    /// </summary>
    [KnownType(typeof(Empresa))]
    [DataContract(IsReference=true)]
    public class ConfiguracionContableEmpresa : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        /// <summary>
        /// Serves as both the primary key and the foreign key to Empresa, and is read by both ID
        /// and IDEmpresa.
        /// </summary>
        private long _iDEmpresa;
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
        private byte[] _rowVersion;
        private string _nombreAuxiliarSucursales;
        private Empresa _empresa;

        [DataMember]
        public long ID
        {
            get
            {
                return this._iDEmpresa;
            }
            // The empty private setter lets ID be a data member while any value assigned to it,
            // including by the serializer, is discarded; the key only changes through IDEmpresa.
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDEmpresa";
            }
        }

        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDEmpresa";
            }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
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

        [DataMember]
        public long IDEmpresa
        {
            get
            {
                return this._iDEmpresa;
            }
            set
            {
                // Assigning the current key returns here before any check, so setting the same
                // value never throws, even on a tracked entity.
                if (this._iDEmpresa != value)
                {
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Skipped while deserializing because the key and the Empresa member can be
                    // read in either order; otherwise a linked company with a different key is
                    // detached, and through FixupEmpresa its back-reference is cleared if it
                    // points here.
                    if (!this.IsDeserializing)
                    {
                        Empresa empresa = Empresa;
                        if ((empresa != null) && (empresa.IDEmpresa != value))
                        {
                            Empresa = null;
                        }
                    }
                    // Unlike the other scalars, no original value is recorded for the key; a
                    // tracked entity can only reach this line while Added, but an untracked
                    // Unchanged entity still becomes Modified in OnPropertyChanged.
                    this._iDEmpresa = value;
                    this.OnPropertyChanged("IDEmpresa");
                }
            }
        }

        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return this._usrCreacion;
            }
            set
            {
                if (this._usrCreacion != value)
                {
                    // The original value is handed to the tracker before the field is overwritten,
                    // so it receives the old value and not the new one.
                    this.ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);
                    this._usrCreacion = value;
                    this.OnPropertyChanged("UsrCreacion");
                }
            }
        }

        [DataMember]
        public DateTime FechaCreacion
        {
            get
            {
                return this._fechaCreacion;
            }
            set
            {
                if (this._fechaCreacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("FechaCreacion", this._fechaCreacion);
                    this._fechaCreacion = value;
                    this.OnPropertyChanged("FechaCreacion");
                }
            }
        }

        [DataMember]
        public long? UsrModificacion
        {
            get
            {
                return this._usrModificacion;
            }
            set
            {
                long? nullable;
                long? nullable2 = this._usrModificacion;
                nullable = value;
                // A change is detected when the values or their null-ness differ; for example null
                // to 0 gives 0 == 0 from GetValueOrDefault, but HasValue differs, so it still
                // counts as a change.
                if (!(((nullable2.GetValueOrDefault() == nullable.GetValueOrDefault()) && (nullable2.HasValue == nullable.HasValue)) && (nullable2.HasValue == nullable.HasValue)))
                {
                    this.ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
                    this._usrModificacion = value;
                    this.OnPropertyChanged("UsrModificacion");
                }
            }
        }

        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return this._fechaModificacion;
            }
            set
            {
                DateTime? nullable;
                DateTime? nullable2 = this._fechaModificacion;
                nullable = value;
                // The same null-aware test for DateTime?: going from null to default(DateTime) is
                // a change, because only one side has a value.
                if (((nullable2.HasValue != nullable.HasValue) || ((nullable2.HasValue && nullable.HasValue) && (nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()))) || ((nullable2.HasValue && nullable.HasValue) && (nullable2.GetValueOrDefault() != nullable.GetValueOrDefault())))
                {
                    this.ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);
                    this._fechaModificacion = value;
                    this.OnPropertyChanged("FechaModificacion");
                }
            }
        }

        [DataMember]
        public double? Dato1
        {
            get
            {
                return this._dato1;
            }
            set
            {
                double? nullable;
                double? nullable2 = this._dato1;
                nullable = value;
                // Because NaN never equals NaN, assigning NaN over a stored NaN passes this test
                // and is recorded and reported again each time.
                if ((nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()) || (nullable2.HasValue != nullable.HasValue))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato1", this._dato1);
                    this._dato1 = value;
                    this.OnPropertyChanged("Dato1");
                }
            }
        }

        [DataMember]
        public double? Dato2
        {
            get
            {
                return this._dato2;
            }
            set
            {
                double? nullable;
                double? nullable2 = this._dato2;
                nullable = value;
                if ((nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()) || (nullable2.HasValue != nullable.HasValue))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato2", this._dato2);
                    this._dato2 = value;
                    this.OnPropertyChanged("Dato2");
                }
            }
        }

        [DataMember]
        public double? Dato3
        {
            get
            {
                return this._dato3;
            }
            set
            {
                double? nullable;
                double? nullable2 = this._dato3;
                nullable = value;
                if ((nullable2.GetValueOrDefault() != nullable.GetValueOrDefault()) || (nullable2.HasValue != nullable.HasValue))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato3", this._dato3);
                    this._dato3 = value;
                    this.OnPropertyChanged("Dato3");
                }
            }
        }

        [DataMember]
        public string Dato4
        {
            get
            {
                return this._dato4;
            }
            set
            {
                // String != compares contents, so assigning a different string instance with the
                // same text is not treated as a change.
                if (this._dato4 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato4", this._dato4);
                    this._dato4 = value;
                    this.OnPropertyChanged("Dato4");
                }
            }
        }

        [DataMember]
        public string Dato5
        {
            get
            {
                return this._dato5;
            }
            set
            {
                if (this._dato5 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato5", this._dato5);
                    this._dato5 = value;
                    this.OnPropertyChanged("Dato5");
                }
            }
        }

        [DataMember]
        public string Dato6
        {
            get
            {
                return this._dato6;
            }
            set
            {
                if (this._dato6 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato6", this._dato6);
                    this._dato6 = value;
                    this.OnPropertyChanged("Dato6");
                }
            }
        }

        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                // Array != compares references, so a new array with identical bytes is recorded as
                // a change, while changing bytes inside the stored array never passes through this
                // setter.
                if (this._rowVersion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
                    this.OnPropertyChanged("RowVersion");
                }
            }
        }

        [DataMember]
        public string NombreAuxiliarSucursales
        {
            get
            {
                return this._nombreAuxiliarSucursales;
            }
            set
            {
                if (this._nombreAuxiliarSucursales != value)
                {
                    this.ChangeTracker.RecordOriginalValue("NombreAuxiliarSucursales", this._nombreAuxiliarSucursales);
                    this._nombreAuxiliarSucursales = value;
                    this.OnPropertyChanged("NombreAuxiliarSucursales");
                }
            }
        }

        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                // Only a different instance triggers the logic; reassigning the same company
                // object does nothing.
                if (!object.ReferenceEquals(this._empresa, value))
                {
                    // Once the entity is tracked and no longer Added, a new company must carry the
                    // same key. For example, IDEmpresa 5 with value.IDEmpresa 7 throws, while
                    // assigning null is allowed and just detaches.
                    if ((!this.ChangeTracker.ManualPropertySet && this.ChangeTracker.ChangeTrackingEnabled) && ((this.ChangeTracker.State != ObjectState.Added) && (value != null)))
                    {
                        if (this.IDEmpresa != value.IDEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // When ManualPropertySet is on, only the field is replaced: no previous value
                    // is captured, and no fixup or notification runs.
                    Empresa previousValue = null;
                    if (!this.ChangeTracker.ManualPropertySet)
                    {
                        previousValue = this._empresa;
                    }
                    this._empresa = value;
                    if (!this.ChangeTracker.ManualPropertySet)
                    {
                        this.FixupEmpresa(previousValue);
                        this.OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }

        /// <summary>
        /// Every scalar setter ends here. An Added entity stays Added and a Deleted one stays
        /// Deleted, and reading ChangeTracker creates a tracker if none exists yet.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((this.ChangeTracker.State != ObjectState.Added) && (this.ChangeTracker.State != ObjectState.Deleted))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes raise the event without touching the state; relationship tracking is
        /// done in FixupEmpresa through OriginalValues.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so handlers can only be attached through an
        /// INotifyPropertyChanged reference; they are stored in the private backing event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                this._propertyChanged += value;
            }
            remove
            {
                this._propertyChanged -= value;
            }
        }

        /// <summary>
        /// The handler list is excluded from serialization, so subscribers are not carried to a
        /// copy of the entity.
        /// </summary>
        [field: NonSerialized]
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The field is not serialized itself, but the ChangeTracker property is a data member, so
        /// tracker data travels through the property setter.
        /// </summary>
        [field: NonSerialized]
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and wired to HandleObjectStateChanging,
                // so a delete always clears the navigation property.
                if (this._changeTracker == null)
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                return this._changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed before it is replaced; delegate equality
                // compares target and method, so removing a new delegate instance detaches the
                // handler added earlier.
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging -= new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                this._changeTracker = value;
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
            }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted sets Empresa to null, and FixupEmpresa then clears the company's
            // ConfiguracionContable if it still points here.
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the signature of an ObjectStateChanging handler for another object's tracker: when
        /// that object moves to Deleted, this entity is marked as deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        [field: NonSerialized]
        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get
            {
                return this._isDeserializing;
            }
            private set
            {
                this._isDeserializing = value;
            }
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, the IDEmpresa check and FixupEmpresa are skipped, so setters
            // called by the serializer don't rewrite links or original values.
            this.IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // After reading, the flag is cleared and tracking is switched on, so a deserialized
            // entity records later changes and rejects key changes unless it is Added.
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the Empresa setter, so unless ManualPropertySet is on, fixup clears the
            // back-reference and records the old company.
            this.Empresa = null;
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (!this.IsDeserializing)
            {
                // The old company is only unlinked if it still points to this instance; if its
                // ConfiguracionContable was already set to another object, that link is left
                // alone.
                if ((previousValue != null) && object.ReferenceEquals(previousValue.ConfiguracionContable, this))
                {
                    previousValue.ConfiguracionContable = null;
                }
                if (this.Empresa != null)
                {
                    this.Empresa.ConfiguracionContable = this;
                    // Copies the company's key into IDEmpresa; on a tracked entity that is not
                    // Added the Empresa setter has already checked that both keys are equal, so
                    // this assignment does nothing and cannot throw.
                    this.IDEmpresa = this.Empresa.IDEmpresa;
                }
                if (this.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Assigning the company that was recorded as original removes the entry, so
                    // the relationship no longer counts as changed. For example, A to B records A,
                    // and B back to A removes the entry.
                    if (this.ChangeTracker.OriginalValues.ContainsKey("Empresa") && (this.ChangeTracker.OriginalValues["Empresa"] == this.Empresa))
                    {
                        this.ChangeTracker.OriginalValues.Remove("Empresa");
                    }
                    else
                    {
                        this.ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                    }
                    // A newly attached company that is not tracking yet is started, so both ends
                    // of the link record their changes.
                    if ((this.Empresa != null) && !this.Empresa.ChangeTracker.ChangeTrackingEnabled)
                    {
                        this.Empresa.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Regresa el hashcode del objeto
        /// Si el ID es mayor que cero regresa el ID(Si es mayor que cero significa que ya se grabo)
        /// De lo contrario regresa el hashcode original
        /// </summary>
        public override int GetHashCode()
        {
            // A positive key is truncated to int by the cast; for example, ID 4294967297 gives
            // hash 1. An ID of zero or less falls back to the reference-based hash.
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Regresa si son iguales 2 objetos guiandose unicamente por su primary key
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }
    }
}
