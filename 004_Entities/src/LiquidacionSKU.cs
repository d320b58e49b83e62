/*
 * Self-tracking entity for one LiquidacionSKU row: a Precio tied to a LiquidacionProducto and a
 * SKUEmpresa, plus audit and spare control fields. Each scalar setter ignores unchanged values,
 * passes the old value to the shared ObjectChangeTracker, and calls OnPropertyChanged, which can
 * move the tracker state to Modified. The two navigation setters call Fixup methods that keep the
 * parent's collection, the foreign key and the recorded original reference in step.
 * IsDeserializing, set by the serialization callbacks, suppresses reference clearing and fixup
 * while members are being filled, and tracking is switched on afterwards. A state change to
 * Deleted clears both navigation properties through the tracker's event.
 */
namespace MileLio.Entities {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Entidad que almacena la siguiente información de un registro de LiquidacionSKU
    /// Esta clase implementa la interfaz: IObjectWithChangeTracker
    /// </summary>
    [KnownType(typeof(SKUEmpresa))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(LiquidacionProducto))]
    public class LiquidacionSKU : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity {
        #region Primitive Properties
        /// <summary>
        /// ID: ID
        /// </summary>
        [DataMember()]
        public long ID {
            // Reads the same backing field as IDLiquidacionSKU, so ID and IDLiquidacionSKU always
            // return the same number.
            get {
                return _iDLiquidacionSKU;
            }
            // Writes the field directly, skipping the key guard, the property notification and the
            // state change done by the IDLiquidacionSKU setter.
            private set {
                _iDLiquidacionSKU = value;
            }
        }

        /// <summary>
        /// IDPropertyName: retorna el nombre de la propiedad que representa el ID
        /// </summary>
        [DataMember()]
        public static string StaticIDPropertyName {
            // Returns the name of the key property, IDLiquidacionSKU, rather than the alias ID.
            get {
                return "IDLiquidacionSKU";
            }
        }

        /// <summary>
        /// IDPropertyName: devuelve el valor de la propiedad estática StaticIDPropertyName
        /// </summary>
        [DataMember()]
        public string IDPropertyName {
            get {
                return LiquidacionSKU.StaticIDPropertyName;
            }
            // Empty setter: any assigned value is discarded and the getter keeps returning the
            // static name.
            private set { }
        }

        /// <summary>
        /// HasOnePropertyID: verifica si la entidad maneja solo una propiedad ID
        /// </summary>
        [DataMember()]
        public static bool StaticHasOnePropertyID {
            get {
                // Constant true: the key is the single column IDLiquidacionSKU.
                return true;
            }
        }

        /// <summary>
        /// HasOnePropertyID: devuelve el valor de la propiedad estática StaticHasOnePropertyID
        /// </summary>
        [DataMember()]
        public bool HasOnePropertyID {
            get {
                return LiquidacionSKU.StaticHasOnePropertyID;
            }
            // Empty setter, as for IDPropertyName: assignments have no effect.
            private set { }
        }

        /// <summary>
        /// IDLiquidacionSKU: IDLiquidacionSKU
        /// </summary>
        [DataMember()]
        public long IDLiquidacionSKU {
            get {
                return _iDLiquidacionSKU;
            }
            set {
                // Assigning the current value is a no-op: no exception, no event, no state change.
                if ((_iDLiquidacionSKU != value)) {
                    // Once tracking is enabled, the key may only change while the entity is Added;
                    // in Unchanged, Modified or Deleted state a different value throws. With
                    // tracking off any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled
                        && (ChangeTracker.State != ObjectState.Added)) {
                        throw new System.InvalidOperationException("The property \'IDLiquidacionSKU\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, no original value is recorded for the key.
                    _iDLiquidacionSKU = value;
                    OnPropertyChanged("IDLiquidacionSKU");
                }
            }
        }
        private long _iDLiquidacionSKU;
    
        /// <summary>
        /// Precio: Precio
        /// </summary>
        [DataMember()]
        public decimal Precio {
            get {
                return _precio;
            }
            set {
                if ((_precio != value)) {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker receives the value being replaced.
                    ChangeTracker.RecordOriginalValue("Precio", _precio);
                    _precio = value;
                    OnPropertyChanged("Precio");
                }
            }
        }
        private decimal _precio;
    
        /// <summary>
        /// IDLiquidacionProducto: IDLiquidacionProducto
        /// </summary>
        [DataMember()]
        public long IDLiquidacionProducto {
            get {
                return _iDLiquidacionProducto;
            }
            set {
                if ((_iDLiquidacionProducto != value)) {
                    ChangeTracker.RecordOriginalValue("IDLiquidacionProducto", _iDLiquidacionProducto);
                    // Outside deserialization, a loaded LiquidacionProducto whose key differs from
                    // the new value is detached. Example: the reference has IDLiquidacionProducto
                    // 5 and 7 is assigned; the navigation is set to null, its fixup removes this
                    // entity from the old parent's SKUs, and then 7 is stored. While deserializing
                    // the reference is left alone because it may not be filled in yet.
                    if (!IsDeserializing) {
                        if ((this.LiquidacionProducto != null)
                                    && (this.LiquidacionProducto.IDLiquidacionProducto != value)) {
                            this.LiquidacionProducto = null;
                        }
                    }
                    // Stored after the reference is cleared; the fixup run by clearing does not
                    // touch the key when the new reference is null.
                    _iDLiquidacionProducto = value;
                    OnPropertyChanged("IDLiquidacionProducto");
                }
            }
        }
        private long _iDLiquidacionProducto;
    
        /// <summary>
        /// IDSKUEmpresa: IDSKUEmpresa
        /// </summary>
        [DataMember()]
        public long IDSKUEmpresa {
            get {
                return _iDSKUEmpresa;
            }
            set {
                if ((_iDSKUEmpresa != value)) {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Same rule as IDLiquidacionProducto: a loaded SKUEmpresa with a different
                    // IDSKUEmpresa is detached first, except during deserialization.
                    if (!IsDeserializing) {
                        if ((this.SKUEmpresa != null)
                                    && (this.SKUEmpresa.IDSKUEmpresa != value)) {
                            this.SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        /// <summary>
        /// UsrCreacion: Usuario que creo el apunte
        /// </summary>
        [DataMember()]
        public long UsrCreacion {
            get {
                return _usrCreacion;
            }
            set {
                if ((_usrCreacion != value)) {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
        /// <summary>
        /// FechaCreacion: Fecha de creacion del apunte
        /// </summary>
        [DataMember()]
        public System.DateTime FechaCreacion {
            get {
                return _fechaCreacion;
            }
            set {
                if ((_fechaCreacion != value)) {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
    
        /// <summary>
        /// UsrModificacion: Usuario que modifico el apunte
        /// </summary>
        [DataMember()]
        public Nullable<long> UsrModificacion {
            get {
                return _usrModificacion;
            }
            set {
                // Counts as unchanged only when both are null or both hold the same number. Null
                // to 0 is a change: GetValueOrDefault gives 0 for both, but HasValue differs.
                Nullable<long> changedValue = _usrModificacion; Nullable<long> newValue = value; if (!(changedValue.GetValueOrDefault() == newValue.GetValueOrDefault() && changedValue.HasValue == newValue.HasValue)) {
                ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                _usrModificacion = value;
                OnPropertyChanged("UsrModificacion");
            }

            }
        }
        private Nullable<long> _usrModificacion;
    
        /// <summary>
        /// FechaModificacion: Fecha de modificación del apunte
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> FechaModificacion {
            get {
                return _fechaModificacion;
            }
            set {
                // Compares HasValue first and the dates only when both have one, so null to null
                // is unchanged and null to a date is a change.
                Nullable<System.DateTime> changedValue = _fechaModificacion; Nullable<System.DateTime> newValue = value; if (!(changedValue.HasValue == newValue.HasValue && (!changedValue.HasValue || changedValue.GetValueOrDefault() == newValue.GetValueOrDefault()))) {
                ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                _fechaModificacion = value;
                OnPropertyChanged("FechaModificacion");
            }

            }
        }
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1: Dato de control tipo numérico
        /// </summary>
        [DataMember()]
        public Nullable<double> Dato1 {
            get {
                return _dato1;
            }
            set {
                // Same nullable comparison as UsrModificacion; because NaN never equals itself,
                // assigning NaN over NaN counts as a change.
                Nullable<double> changedValue = _dato1; Nullable<double> newValue = value; if (!(changedValue.GetValueOrDefault() == newValue.GetValueOrDefault() && changedValue.HasValue == newValue.HasValue)) {
                ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                _dato1 = value;
                OnPropertyChanged("Dato1");
            }

            }
        }
        private Nullable<double> _dato1;
    
        /// <summary>
        /// Dato2: Dato de control tipo numérico
        /// </summary>
        [DataMember()]
        public Nullable<double> Dato2 {
            get {
                return _dato2;
            }
            set {
                Nullable<double> changedValue = _dato2; Nullable<double> newValue = value; if (!(changedValue.GetValueOrDefault() == newValue.GetValueOrDefault() && changedValue.HasValue == newValue.HasValue)) {
                ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                _dato2 = value;
                OnPropertyChanged("Dato2");
            }

            }
        }
        private Nullable<double> _dato2;
    
        /// <summary>
        /// Dato3: Dato de control tipo numérico
        /// </summary>
        [DataMember()]
        public Nullable<double> Dato3 {
            get {
                return _dato3;
            }
            set {
                Nullable<double> changedValue = _dato3; Nullable<double> newValue = value; if (!(changedValue.GetValueOrDefault() == newValue.GetValueOrDefault() && changedValue.HasValue == newValue.HasValue)) {
                ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                _dato3 = value;
                OnPropertyChanged("Dato3");
            }

            }
        }
        private Nullable<double> _dato3;
    
        /// <summary>
        /// Dato4: Dato de control tipo cadena
        /// </summary>
        [DataMember()]
        public string Dato4 {
            get {
                return _dato4;
            }
            set {
                // String != compares content, so an equal string is a no-op, while null and an
                // empty string count as different.
                if ((_dato4 != value)) {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        /// <summary>
        /// Dato5: Dato de control tipo cadena
        /// </summary>
        [DataMember()]
        public string Dato5 {
            get {
                return _dato5;
            }
            set {
                if ((_dato5 != value)) {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        /// <summary>
        /// Dato6: Dato de control tipo cadena
        /// </summary>
        [DataMember()]
        public string Dato6 {
            get {
                return _dato6;
            }
            set {
                if ((_dato6 != value)) {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;

        /// <summary>
        /// RowVersion: RowVersion
        /// </summary>
        [DataMember()]
        public byte[] RowVersion {
            get {
                return _rowVersion;
            }
            set {
                // Arrays are compared by reference, so a new array with identical bytes still
                // counts as a change and is recorded.
                if ((_rowVersion != value)) {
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
        /// LiquidacionProducto
        /// </summary>
        [DataMember()]
        public LiquidacionProducto LiquidacionProducto {
            get {
                return _liquidacionProducto;
            }
            set {
                // Reference comparison: reassigning the same instance does nothing.
                if ((!object.ReferenceEquals(_liquidacionProducto, value))) {
                    LiquidacionProducto oldValue = null;
                    // With ManualPropertySet on, only the field is stored: no fixup of either end,
                    // no original value, no notification.
                    if (!ChangeTracker.ManualPropertySet) oldValue = _liquidacionProducto;
                    _liquidacionProducto = value;
                    if ((!ChangeTracker.ManualPropertySet)) {
                        FixupLiquidacionProducto(oldValue);
                        OnNavigationPropertyChanged("LiquidacionProducto");
                    }
                }
            }
        }
        private LiquidacionProducto _liquidacionProducto;
    
        /// <summary>
        /// SKUEmpresa
        /// </summary>
        [DataMember()]
        public SKUEmpresa SKUEmpresa {
            get {
                return _sKUEmpresa;
            }
            set {
                if ((!object.ReferenceEquals(_sKUEmpresa, value))) {
                    SKUEmpresa oldValue = null;
                    if (!ChangeTracker.ManualPropertySet) oldValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    if ((!ChangeTracker.ManualPropertySet)) {
                        FixupSKUEmpresa(oldValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// OnPropertyChanged: registra cambios en las propiedades
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            // Any scalar change marks an Unchanged entity Modified; Added and Deleted are kept so
            // an insert or a delete is not turned into an update. This runs whether or not
            // ChangeTrackingEnabled is set.
            if ((ChangeTracker.State != ObjectState.Added) 
                        && (ChangeTracker.State != ObjectState.Deleted)) {
                ChangeTracker.State = ObjectState.Modified;
            }
            if ((_propertyChanged != null)) {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Navigation changes only raise the event and leave State as it is; the relationship
        /// change is recorded by the Fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName) {
            if ((_propertyChanged != null)) {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: handlers can only be attached through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged {
            add {
                _propertyChanged += value;
            }
            remove {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember()]
        public ObjectChangeTracker ChangeTracker {
            // Created lazily on first access with the state handler attached, so ChangeTracker
            // never returns null and every setter can call it directly.
            get {
                if ((_changeTracker == null)) {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The handler is detached from the old tracker before the swap, so a replaced tracker
            // no longer clears this entity's references. Assigning null leaves the field null
            // until the next get creates a fresh tracker.
            set {
                if ((_changeTracker != null)) {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if ((_changeTracker != null)) {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
            // On deletion both references are cleared, and their fixups remove this entity from
            // the parents' collections.
            if ((e.NewState == ObjectState.Deleted)) {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Used when subscribed to another object's ObjectStateChanging: a Deleted state there
        /// calls MarkAsDeleted on this entity.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e) {
            if ((e.NewState == ObjectState.Deleted)) {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Inicializa
        /// </summary>
        public LiquidacionSKU() {
        }

        /// <summary>
        /// GetHashCode: devuelve el código hash
        /// </summary>
        public override int GetHashCode() {
            // Saved entities hash by key, e.g. ID 42 gives 42; the cast keeps the low 32 bits in
            // an unchecked context. With ID 0 or below the reference hash is used, so the hash
            // changes once a positive key is assigned.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }
        #endregion

        #region Extensibility Method Definitions
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context) {
            // Raised before members are filled, so setters skip reference clearing and fixup while
            // both ends come from the stream.
            IsDeserializing = true;
        }

        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context) {
            // Clears the flag and enables tracking, so every deserialized instance starts out
            // tracked.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        private bool _isDeserializing;

        protected bool IsDeserializing {
            get {
                return _isDeserializing;
            }
            private set {
                _isDeserializing = value;
            }
        }

        /// <summary>
        /// Goes through the setters, so each fixup runs unless ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
            this.LiquidacionProducto = null;
            this.SKUEmpresa = null;
        }

        private void FixupLiquidacionProducto(LiquidacionProducto previousValue) {
            // During deserialization both ends of the relationship come from the serialized data,
            // so nothing is synchronised.
            if (IsDeserializing) {
                return;
            }
            // Removes this entity from the previous parent's SKUs so it is not listed under two
            // parents.
            if ((previousValue != null)) {
                if (((previousValue.SKUs.Contains(this) == true))) {
                    previousValue.SKUs.Remove(this);
                }
            }
            // Adds this entity to the new parent's SKUs if missing and copies its key; the
            // IDLiquidacionProducto setter then sees a matching reference and keeps it.
            if ((this.LiquidacionProducto != null)) {
                if ((LiquidacionProducto.SKUs.Contains(this) != true)) {
                    LiquidacionProducto.SKUs.Add(this);
                }
                IDLiquidacionProducto = LiquidacionProducto.IDLiquidacionProducto;
            }
            // If the reference is back to the recorded original, the entry is dropped. Example: A
            // changed to B records A; changing B back to A finds A and removes the entry, leaving
            // no pending relationship change. Otherwise the previous reference is recorded.
            if (ChangeTracker.ChangeTrackingEnabled) {
                if (ChangeTracker.OriginalValues.ContainsKey("LiquidacionProducto")
                            && (ChangeTracker.OriginalValues["LiquidacionProducto"] == this.LiquidacionProducto)) {
                    ChangeTracker.OriginalValues.Remove("LiquidacionProducto");
                } else {
                    ChangeTracker.RecordOriginalValue("LiquidacionProducto", previousValue);
                }
                // A newly attached parent that is not yet tracking gets StartTracking so its own
                // changes are recorded as well.
                if (((this.LiquidacionProducto != null) 
                            && (this.LiquidacionProducto.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.LiquidacionProducto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirror of FixupLiquidacionProducto for SKUEmpresa and its Liquidaciones collection:
        /// skipped while deserializing, old parent unlinked, new parent linked and its key copied,
        /// original reference recorded or dropped.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue) {
            if (IsDeserializing) {
                return;
            }
            if ((previousValue != null)) {
                if (((previousValue.Liquidaciones.Contains(this) == true))) {
                    previousValue.Liquidaciones.Remove(this);
                }
            }
            if ((this.SKUEmpresa != null)) {
                if ((SKUEmpresa.Liquidaciones.Contains(this) != true)) {
                    SKUEmpresa.Liquidaciones.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            // As for LiquidacionProducto, switching back to the recorded original SKUEmpresa
            // removes the entry, and an untracked new SKUEmpresa gets StartTracking.
            if (ChangeTracker.ChangeTrackingEnabled) {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                            && (ChangeTracker.OriginalValues["SKUEmpresa"] == this.SKUEmpresa)) {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                } else {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (((this.SKUEmpresa != null) 
                            && (this.SKUEmpresa.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.SKUEmpresa.StartTracking();
                }
            }
        }
        #endregion
    }
}
