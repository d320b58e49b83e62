/*
 * Holds one SucursalEmpleadosVar row as a serializable entity that tracks its own changes: each
 * scalar setter records the old value in its ObjectChangeTracker and marks the entity Modified,
 * and each foreign-key setter drops a navigation whose key no longer matches. Navigation setters
 * call a Fixup method that moves this entity between the parents' EmpleadosVar collections, copies
 * the parent's key into the foreign key and records the previous reference. Deserialization
 * callbacks set a flag that suspends these fixups, then turn tracking on; a tracker switch to
 * Deleted clears every navigation.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

#endregion

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so the cycle from this entity to a
    /// parent and back through the parent's EmpleadosVar collection is written once. The KnownType
    /// entries let those three navigation types appear in the serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Empleado))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TipoEmpleado))]
    public class SucursalEmpleadosVar : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
        , ICloneable
    {
        #region Private fields
        /// <summary>
        /// Backing fields are written directly only by the property setters, so every change passes
        /// through the tracking and notification logic below.
        /// </summary>
        private long _iDSucursalEmpleadosVar;
        private long _iDEmpleado;
        private long _iDSucursal;
        private long _iDTipoEmpleado;
        private string _comentarios;
        private long _usrCreacion;
        private DateTime _vigenciaDesde;
        private DateTime? _vigenciaHasta;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private byte[] _rowVersion;
        private Empleado _empleado;
        private Sucursal _sucursal;
        private TipoEmpleado _tipoEmpleado;
        #endregion
        #region Primitive Properties
        [DataMember]
        public long ID { get { return this._iDSucursalEmpleadosVar; } private set { } }
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSucursalEmpleadosVar"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDSucursalEmpleadosVar"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        [DataMember]
        public long IDSucursalEmpleadosVar
        {
            get
            {
                return this._iDSucursalEmpleadosVar;
            }
            set
            {
                if (this._iDSucursalEmpleadosVar != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; an
                    // unchanged value never reaches this check because of the equality test above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property '" + "IDSucursalEmpleadosVar"
                            + "' is part of the object's key and cannot be changed. Changes to key "
                            + "properties can only be made when the object is not being tracked or"
                            + " is in the Added state.");

                    this._iDSucursalEmpleadosVar = value;
                    OnPropertyChanged("IDSucursalEmpleadosVar");
                }
            }
        }
        [DataMember]
        public long IDEmpleado
        {
            get
            {
                return this._iDEmpleado;
            }
            set
            {
                if (this._iDEmpleado != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps what the value was before the change.
                    this.ChangeTracker.RecordOriginalValue("IDEmpleado", this._iDEmpleado);
                    if (!this.IsDeserializing)
                    {
                        // Compared against Empleado.IDCliente, the same value FixupEmpleado copies
                        // into IDEmpleado. Setting Empleado to null here runs FixupEmpleado, which
                        // removes this row from the old Empleado's EmpleadosVar. The step is
                        // skipped during deserialization, while members may still be partly filled
                        // in.
                        if (this.Empleado != null && this.Empleado.IDCliente != value)
                            this.Empleado = null;
                    }

                    this._iDEmpleado = value;

                    this.OnPropertyChanged("IDEmpleado");
                }
            }
        }
        [DataMember]
        public long IDSucursal
        {
            get
            {
                return this._iDSucursal;
            }
            set
            {
                if (this._iDSucursal != value)
                {
                    this.ChangeTracker.RecordOriginalValue("IDSucursal", this._iDSucursal);
                    if (!this.IsDeserializing)
                    {
                        // A Sucursal whose IDSucursal differs from the new key is detached. Its
                        // fixup leaves IDSucursal alone when the navigation is null, so the
                        // assignment below is not overwritten.
                        if (this.Sucursal != null && this.Sucursal.IDSucursal != value)
                            this.Sucursal = null;
                    }

                    this._iDSucursal = value;

                    this.OnPropertyChanged("IDSucursal");
                }
            }
        }
        [DataMember]
        public long IDTipoEmpleado
        {
            get
            {
                return this._iDTipoEmpleado;
            }
            set
            {
                if (this._iDTipoEmpleado != value)
                {
                    this.ChangeTracker.RecordOriginalValue("IDTipoEmpleado", this._iDTipoEmpleado);
                    if (!this.IsDeserializing)
                    {
                        // Same detach rule as IDSucursal, keyed on TipoEmpleado.IDTipoEmpleado.
                        if (this.TipoEmpleado != null && this.TipoEmpleado.IDTipoEmpleado != value)
                            this.TipoEmpleado = null;
                    }

                    this._iDTipoEmpleado = value;

                    this.OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        [DataMember]
        public string Comentarios
        {
            get
            {
                return this._comentarios;
            }
            set
            {
                // Strings compare by value, so assigning an equal string records nothing and
                // leaves the state alone.
                if (this._comentarios != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Comentarios", this._comentarios);

                    this._comentarios = value;

                    this.OnPropertyChanged("Comentarios");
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
                    this.ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);

                    this._usrCreacion = value;

                    this.OnPropertyChanged("UsrCreacion");
                }
            }
        }
        [DataMember]
        public DateTime VigenciaDesde
        {
            get
            {
                return this._vigenciaDesde;
            }
            set
            {
                if (this._vigenciaDesde != value)
                {
                    this.ChangeTracker.RecordOriginalValue("VigenciaDesde", this._vigenciaDesde);

                    this._vigenciaDesde = value;

                    this.OnPropertyChanged("VigenciaDesde");
                }
            }
        }
        [DataMember]
        public DateTime? VigenciaHasta
        {
            get
            {
                return this._vigenciaHasta;
            }
            set
            {
                // Nullable comparison: going from null to a value, or from a value to null, counts
                // as a change. Null also skips the range check in Validate.
                if (this._vigenciaHasta != value)
                {
                    this.ChangeTracker.RecordOriginalValue("VigenciaHasta", this._vigenciaHasta);

                    this._vigenciaHasta = value;

                    this.OnPropertyChanged("VigenciaHasta");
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
                if (this._usrModificacion != value)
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
                if (this._fechaModificacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);

                    this._fechaModificacion = value;

                    this.OnPropertyChanged("FechaModificacion");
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
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still records a change and marks the entity Modified.
                if (this._rowVersion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);

                    this._rowVersion = value;

                    this.OnPropertyChanged("RowVersion");
                }
            }
        }
        #endregion

        #region Navigation Properties
        [DataMember]
        public Empleado Empleado
        {
            get
            {
                return this._empleado;
            }
            set
            {
                // Reference equality, not Equals, decides whether the navigation changed, so two
                // distinct instances that IsEntityEqual treats as equal still trigger fixup.
                if (!ReferenceEquals(this._empleado, value))
                {
                    // When ManualPropertySet is on, the field is swapped without fixup or
                    // notification, so the previous value is not needed.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._empleado;

                    this._empleado = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpleado(previousValue);

                        this.OnNavigationPropertyChanged("Empleado");
                    }
                }
            }
        }
        [DataMember]
        public Sucursal Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                if (!ReferenceEquals(this._sucursal, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._sucursal;

                    this._sucursal = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);

                        this.OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get
            {
                return this._tipoEmpleado;
            }
            set
            {
                if (!ReferenceEquals(this._tipoEmpleado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : this._tipoEmpleado;

                    this._tipoEmpleado = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);

                        this.OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged implementation
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Scalar changes move Unchanged or Modified entities to Modified. Added and Deleted
            // are kept so an insert or delete is not downgraded to an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;

            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only raise the event and leave the state alone; the reference change
        /// is recorded by the Fixup methods as an original value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of the serialized data; subscribers reach
        /// the event only through the explicit INotifyPropertyChanged member below.
        /// </summary>
        [field: NonSerializedAttribute]
        private event PropertyChangedEventHandler _propertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        #endregion

        #region ChangeTracking
        ObjectChangeTracker _changeTracker;
        private bool _isDeserializing;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access, and the state-change handler is
                // attached at that moment, so any code path that touches ChangeTracker gets a
                // wired tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }

                return _changeTracker;
            }
            set
            {
                // The handler is detached from the outgoing tracker before the new one is
                // attached, so only the current tracker can trigger ClearNavigationProperties.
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

        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters; other transitions pass through.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // The sender and the previous state are ignored; any move of the principal to Deleted
            // marks this row deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Deserialize
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. While set, foreign-key
        /// setters keep their navigations and every Fixup method returns early.
        /// </summary>
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }

            private set { this._isDeserializing = value; }
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;

            // Tracking is enabled only after all members are in place, so values loaded during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion

        #region Association Fixup
        /// <summary>
        /// Each null assignment goes through the navigation setter, so each Fixup removes this row
        /// from the old parent's EmpleadosVar and records the old reference.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Empleado = null;
            this.Sucursal = null;
            this.TipoEmpleado = null;
        }

        private void FixupEmpleado(Empleado previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            // The previous parent is null when ManualPropertySet was on, or when there was no
            // parent, and then nothing is removed.
            if (previousValue != null && previousValue.EmpleadosVar.Contains(this))
            {
                previousValue.EmpleadosVar.Remove(this);
            }

            if (Empleado != null)
            {
                // The Contains guard stops a duplicate entry when the parent's collection already
                // holds this row, for example after the parent added it itself.
                if (!Empleado.EmpleadosVar.Contains(this))
                {
                    Empleado.EmpleadosVar.Add(this);
                }

                // This runs through the IDEmpleado setter. Because Empleado.IDCliente already
                // matches, that setter does not null the navigation again, but it records the old
                // foreign key and marks the entity Modified if the key differs.
                IDEmpleado = Empleado.IDCliente;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has returned to the recorded original (for example A, then B,
                // then back to A), the entry is dropped, so no change remains for Empleado.
                // Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Empleado")
                    && (ChangeTracker.OriginalValues["Empleado"] == this.Empleado))
                {
                    ChangeTracker.OriginalValues.Remove("Empleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empleado", previousValue);
                }

                // A parent attached to a tracked entity starts tracking too, so later changes on
                // it are recorded.
                if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empleado.StartTracking();
                }
            }
        }

        private void FixupSucursal(Sucursal previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.EmpleadosVar.Contains(this))
            {
                previousValue.EmpleadosVar.Remove(this);
            }

            if (Sucursal != null)
            {
                if (!Sucursal.EmpleadosVar.Contains(this))
                {
                    Sucursal.EmpleadosVar.Add(this);
                }

                // Copies the key through the IDSucursal setter; the matching navigation is kept
                // and the old key is recorded.
                IDSucursal = Sucursal.IDSucursal;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert check as for Empleado: returning to the recorded original Sucursal
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == this.Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }

                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.EmpleadosVar.Contains(this))
            {
                previousValue.EmpleadosVar.Remove(this);
            }

            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.EmpleadosVar.Contains(this))
                {
                    TipoEmpleado.EmpleadosVar.Add(this);
                }

                // Copies the key through the IDTipoEmpleado setter; the matching navigation is
                // kept and the old key is recorded.
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert check as for Empleado, keyed on "TipoEmpleado".
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && (ChangeTracker.OriginalValues["TipoEmpleado"] == this.TipoEmpleado))
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }

                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }
        #endregion

        [SuppressMessage("ReSharper", "RedundantCast")]
        public override int GetHashCode()
        {
            // A positive key gives its own value as the hash, for example ID 42 gives 42. Zero or
            // negative keys, as on unsaved rows, fall back to the reference-based hash.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        public void Validate()
        {
            // The result is assigned through the setter, so a change in the trimmed text is
            // recorded and marks the entity Modified.
            Comentarios = Comentarios.TrimOrEmpty();

            // Either a foreign key or a loaded navigation satisfies the check. Only when both are
            // missing (key 0 and null reference) is the row rejected.
            if (IDEmpleado == 0 && Empleado == null)
                throw new InvalidPropertyValueException(this, "Empleado");

            if (IDTipoEmpleado == 0 && TipoEmpleado == null)
                throw new InvalidPropertyValueException(this, "TipoEmpleado");

            // Chequeo de vigencias
            var desde = VigenciaDesde;
            DateTime? hasta = VigenciaHasta;
            // The check is skipped when VigenciaHasta is null. Because the comparison is strict,
            // equal dates pass, and a VigenciaHasta one day before VigenciaDesde throws.
            if (hasta != null && desde > hasta)
                throw new InvalidPropertyValueException(this, "Vigencia");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // A single constraint built from the Sucursal reference, the employee's IDCliente and
            // VigenciaDesde. The last expression dereferences Empleado, so it needs a loaded
            // Empleado when evaluated.
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<SucursalEmpleadosVar>(
                    null,
                    x => x.Sucursal,
                    x => x.Empleado.IDCliente,
                    x => x.VigenciaDesde)
            };
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension, while GetHashCode above uses
            // the ID when it is positive.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // With no Empleado the result is Comentarios alone. Otherwise it is the comments, a
            // colon and the name, for example "Note: <NombreApellido>".
            var result = this.Comentarios;
            if (this.Empleado == null) return result;
            return string.Format("{0}: {1}", this.Comentarios, this.Empleado.NombreApellido);
        }

        public object Clone()
        {
            // The copy is built through the property setters, so assigning Empleado and
            // TipoEmpleado runs their fixups and adds the clone to those parents' EmpleadosVar
            // collections. The key, Sucursal and audit fields keep their defaults.
            return new SucursalEmpleadosVar
                   {
                       Comentarios = this.Comentarios,
                       Empleado = this.Empleado,
                       VigenciaDesde = this.VigenciaDesde,
                       VigenciaHasta = this.VigenciaHasta,
                       TipoEmpleado = this.TipoEmpleado
                   };
        }
    }
}
