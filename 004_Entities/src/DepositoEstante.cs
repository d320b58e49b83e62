namespace MileLio.Entities {
    /// <summary>
    /// IsReference=true makes DataContractSerializer write shared objects once and refer back to
    /// them, so the two-way links between this entity, its Estanteria and its Ubicaciones serialize
    /// without endless recursion. The KnownType entries name the related types reachable through
    /// those navigation properties.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MileLio.Entities.DepositoEstanteria))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MileLio.Entities.DepositoUbicacion))]
    public class DepositoEstante : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity {
        /// <summary>
        /// Backs both the read-only ID and the key property IDDepositoEstante, so the two always
        /// report the same value.
        /// </summary>
        private long _iDDepositoEstante;
        private string _nombre;
        private int _orden;
        /// <summary>
        /// Foreign-key value of the parent shelf. The IDEstanteria setter and FixupEstanteria keep
        /// it in step with _estanteria.
        /// </summary>
        private long _iDEstanteria;
        private long _usrCreacion;
        private System.DateTime _fechaCreacion;
        private System.Nullable<long> _usrModificacion;
        private System.Nullable<System.DateTime> _fechaModificacion;
        private System.Nullable<double> _dato1;
        private System.Nullable<double> _dato2;
        private System.Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        /// <summary>
        /// The RowVersion setter compares this array by reference, so assigning a new array with
        /// identical bytes still counts as a change.
        /// </summary>
        private byte[] _rowVersion;
        private bool _borrado;
        private MileLio.Entities.DepositoEstanteria _estanteria;
        /// <summary>
        /// Created lazily by the Ubicaciones getter. Whatever instance is stored here must have
        /// FixupUbicaciones attached to its CollectionChanged event.
        /// </summary>
        private TrackableCollection<MileLio.Entities.DepositoUbicacion> _ubicaciones;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this._iDDepositoEstante;
            }
            // Assignments through this private setter are discarded. The value only changes
            // through IDDepositoEstante.
            private set { }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName {
            // Must match the key property name returned by IDPropertyName.
            get {
                return "IDDepositoEstante";
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName {
            get {
                return "IDDepositoEstante";
            }
            private set { }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID {
            get {
                return true;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID {
            get {
                // Reports that the key consists of the single property IDDepositoEstante.
                return true;
            }
            private set { }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDDepositoEstante {
            get {
                return this._iDDepositoEstante;
            }
            set {
                // Assigning the current value does nothing: no exception, no state change and no
                // notification.
                if ((this._iDDepositoEstante != value)) {
                    // A key change is only allowed when tracking is off or the entity is in the
                    // Added state. For example, a tracked Unchanged entity with key 5 throws when
                    // set to 6, while a newly added one accepts it. No original value is recorded
                    // for the key.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))) {
                        throw new System.InvalidOperationException("The property \'IDDepositoEstante\' is part of the object\'s key and cannot be changed." +
                                " Changes to key properties can only be made when the object is not being tracke" +
                                "d or is in the Added state.");
                    }
                    this._iDDepositoEstante = value;
                    this.OnPropertyChanged("IDDepositoEstante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get {
                return this._nombre;
            }
            set {
                if ((this._nombre != value)) {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps the pre-change text. OnPropertyChanged then moves the state to
                    // Modified where allowed.
                    this.ChangeTracker.RecordOriginalValue("Nombre", this._nombre);
                    this._nombre = value;
                    this.OnPropertyChanged("Nombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Orden {
            get {
                return this._orden;
            }
            set {
                if ((this._orden != value)) {
                    this.ChangeTracker.RecordOriginalValue("Orden", this._orden);
                    this._orden = value;
                    this.OnPropertyChanged("Orden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDEstanteria {
            get {
                return this._iDEstanteria;
            }
            set {
                if ((this._iDEstanteria != value)) {
                    // The original foreign key is recorded before any navigation fixup runs.
                    this.ChangeTracker.RecordOriginalValue("IDEstanteria", this._iDEstanteria);
                    // Skipped while deserializing, so restoring members from the stream does not
                    // drop or rewire references.
                    if ((this.IsDeserializing == false)) {
                        // Keeps the reference and the foreign key from disagreeing. With
                        // Estanteria's key at 3, setting IDEstanteria to 4 nulls Estanteria. That
                        // call to FixupEstanteria removes this entity from the old shelf's
                        // Estantes, and then 4 is stored.
                        if (((this.Estanteria != null) 
                                    && (this.Estanteria.IDDepositoEstanteria != value))) {
                            this.Estanteria = null;
                        }
                    }
                    this._iDEstanteria = value;
                    this.OnPropertyChanged("IDEstanteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsrCreacion {
            get {
                return this._usrCreacion;
            }
            set {
                if ((this._usrCreacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);
                    this._usrCreacion = value;
                    this.OnPropertyChanged("UsrCreacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaCreacion {
            get {
                return this._fechaCreacion;
            }
            set {
                if ((this._fechaCreacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("FechaCreacion", this._fechaCreacion);
                    this._fechaCreacion = value;
                    this.OnPropertyChanged("FechaCreacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UsrModificacion {
            get {
                return this._usrModificacion;
            }
            set {
                // The lifted Nullable comparison treats null versus a value as different, so
                // clearing a set value is recorded and notified.
                if ((this._usrModificacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
                    this._usrModificacion = value;
                    this.OnPropertyChanged("UsrModificacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaModificacion {
            get {
                return this._fechaModificacion;
            }
            set {
                if ((this._fechaModificacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);
                    this._fechaModificacion = value;
                    this.OnPropertyChanged("FechaModificacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato1 {
            get {
                return this._dato1;
            }
            set {
                if ((this._dato1 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato1", this._dato1);
                    this._dato1 = value;
                    this.OnPropertyChanged("Dato1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato2 {
            get {
                return this._dato2;
            }
            set {
                if ((this._dato2 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato2", this._dato2);
                    this._dato2 = value;
                    this.OnPropertyChanged("Dato2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato3 {
            get {
                return this._dato3;
            }
            set {
                if ((this._dato3 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato3", this._dato3);
                    this._dato3 = value;
                    this.OnPropertyChanged("Dato3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato4 {
            get {
                return this._dato4;
            }
            set {
                if ((this._dato4 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato4", this._dato4);
                    this._dato4 = value;
                    this.OnPropertyChanged("Dato4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato5 {
            get {
                return this._dato5;
            }
            set {
                if ((this._dato5 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato5", this._dato5);
                    this._dato5 = value;
                    this.OnPropertyChanged("Dato5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato6 {
            get {
                return this._dato6;
            }
            set {
                if ((this._dato6 != value)) {
                    this.ChangeTracker.RecordOriginalValue("Dato6", this._dato6);
                    this._dato6 = value;
                    this.OnPropertyChanged("Dato6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RowVersion {
            get {
                return this._rowVersion;
            }
            set {
                // Reference comparison: only a different array instance triggers recording and
                // notification.
                if ((this._rowVersion != value)) {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
                    this.OnPropertyChanged("RowVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Borrado {
            get {
                return this._borrado;
            }
            set {
                if ((this._borrado != value)) {
                    this.ChangeTracker.RecordOriginalValue("Borrado", this._borrado);
                    this._borrado = value;
                    this.OnPropertyChanged("Borrado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MileLio.Entities.DepositoEstanteria Estanteria {
            get {
                return this._estanteria;
            }
            set {
                // Uses reference identity rather than the overridden Equals, so replacing the
                // parent with a different instance that compares equal still runs fixup.
                if ((object.ReferenceEquals(this._estanteria, value) == false)) {
                    MileLio.Entities.DepositoEstanteria previousValue = null;
                    // When ManualPropertySet is true, only the field is assigned. No previous
                    // value is captured, no fixup runs and no notification is raised.
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        previousValue = this._estanteria;
                    }
                    this._estanteria = value;
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        // Fixup runs before the notification, so listeners already see Estantes
                        // and IDEstanteria updated.
                        this.FixupEstanteria(previousValue);
                        this.OnNavigationPropertyChanged("Estanteria");
                    }
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<MileLio.Entities.DepositoUbicacion> Ubicaciones {
            get {
                // First access creates the collection and hooks FixupUbicaciones, so items added
                // to it get their back-reference and tracking.
                if ((this._ubicaciones == null)) {
                    this._ubicaciones = new TrackableCollection<MileLio.Entities.DepositoUbicacion>();
                    this._ubicaciones.CollectionChanged += FixupUbicaciones;
                }
                return this._ubicaciones;
            }
            set {
                if ((object.ReferenceEquals(this._ubicaciones, value) == false)) {
                    // Replacing the whole collection while tracking is on throws unless
                    // ManualPropertySet is true, because the swap itself would not be recorded as
                    // additions or removals.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.ManualPropertySet == false))) {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaching from the old collection stops later changes to it from altering
                    // this entity.
                    if ((this._ubicaciones != null)) {
                        this._ubicaciones.CollectionChanged -= FixupUbicaciones;
                    }
                    this._ubicaciones = value;
                    if ((this._ubicaciones != null)) {
                        this._ubicaciones.CollectionChanged += FixupUbicaciones;
                    }
                    // Only a notification is raised. Items already inside the new collection are
                    // not fixed up here.
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.OnNavigationPropertyChanged("Ubicaciones");
                    }
                }
            }
        }
        
        /// <summary>
        /// Added and Deleted states are kept. Any other state, for example Unchanged, becomes
        /// Modified on a scalar change, and then PropertyChanged is raised with the given name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (((this.ChangeTracker.State != ObjectState.Added) 
                        && (this.ChangeTracker.State != ObjectState.Deleted))) {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Unlike OnPropertyChanged, this leaves the object state alone. Reference changes are
        /// captured through original values in the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName) {
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation routes subscriptions to the private _propertyChanged
        /// event, so callers must go through INotifyPropertyChanged to subscribe.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged {
            add {
                this._propertyChanged += value;
            }
            remove {
                this._propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                // Lazily creates a tracker and subscribes HandleObjectStateChanging, so reading
                // ChangeTracker never returns null.
                if ((this._changeTracker == null)) {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            set {
                // Moves the state-change subscription from the old tracker to the new one.
                // Assigning null leaves none, and the next read creates a fresh tracker.
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
            // On transition to Deleted, the links to the parent shelf and to the child locations
            // are removed through ClearNavigationProperties.
            if ((e.NewState == ObjectState.Deleted)) {
                this.ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Has the shape of an ObjectStateChanging handler. When the sender's new state is Deleted,
        /// this entity is marked as deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e) {
            if ((e.NewState == ObjectState.Deleted)) {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. FixupEstanteria,
        /// FixupUbicaciones and the IDEstanteria setter check it.
        /// </summary>
        private bool _isDeserializing = false;
        
        protected bool IsDeserializing {
            get {
                return _isDeserializing;
            }
            private set {
                _isDeserializing = value;
            }
        }
        
        [System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context) {
            // Runs before the serializer sets any member, so every setter called during loading
            // sees the flag.
            this.IsDeserializing = true;
        }
        
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context) {
            // Once all members are set, the flag is cleared and tracking is switched on, so later
            // edits are recorded. Fixups skipped during loading are not replayed.
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        protected virtual void ClearNavigationProperties() {
            // Setting Estanteria to null goes through its setter and FixupEstanteria, removing
            // this entity from the parent's Estantes. Clearing Ubicaciones goes through the
            // collection's change handler.
            this.Estanteria = null;
            this.Ubicaciones.Clear();
        }
        
        private void FixupEstanteria(MileLio.Entities.DepositoEstanteria previousValue) {
            // During deserialization, both sides of the relationship arrive from the stream, so no
            // fixup or recording is done.
            if (this.IsDeserializing) {
                return;
            }
            // Detaches this entity from the previous shelf's Estantes before linking it to the new
            // one.
            if (((previousValue != null) 
                        && previousValue.Estantes.Contains(this))) {
                previousValue.Estantes.Remove(this);
            }
            if ((this.Estanteria != null)) {
                // The Contains check prevents adding this entity twice when the link is being made
                // from the parent's side.
                if ((this.Estanteria.Estantes.Contains(this) == false)) {
                    this.Estanteria.Estantes.Add(this);
                }
                // Copies the parent's key into the foreign key. For a parent key of 7,
                // IDEstanteria becomes 7, and the IDEstanteria setter keeps the reference because
                // the keys match. When Estanteria is set to null, IDEstanteria keeps its last
                // value.
                this.IDEstanteria = this.Estanteria.IDDepositoEstanteria;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled) {
                // If the reference returns to the value already recorded as original, that entry
                // is removed, so changing A to B and back to A leaves no pending reference change.
                // Otherwise the previous reference is recorded.
                if (this.ChangeTracker.OriginalValues.ContainsKey("Estanteria")
                            && (this.ChangeTracker.OriginalValues["Estanteria"] == this.Estanteria)) {
                    this.ChangeTracker.OriginalValues.Remove("Estanteria");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("Estanteria", previousValue);
                }
                // Starts tracking a newly attached parent that is not yet tracked, so tracking
                // spreads through the graph.
                if (((this.Estanteria != null) 
                            && (this.Estanteria.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.Estanteria.StartTracking();
                }
            }
        }
        
        private void FixupUbicaciones(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // As with FixupEstanteria, nothing is done while members are being restored.
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (MileLio.Entities.DepositoUbicacion item in e.NewItems) {
                    // Each added location gets its back-reference set to this shelf. If tracking
                    // is on, untracked items are started and the addition is recorded under
                    // Ubicaciones.
                    item.Estante = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("Ubicaciones", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (MileLio.Entities.DepositoUbicacion item in e.OldItems) {
                    // The back-reference is only cleared if it still points here, so an item
                    // already moved to another Estante keeps its new parent.
                    if (object.ReferenceEquals(item.Estante, this)) {
                        item.Estante = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        // Removals are recorded only while tracking is enabled.
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Ubicaciones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Generiert eine identische Hashzahl bei Datensaetzen die vorher gespeichert wurden.
        /// </summary>
        public override int GetHashCode() {
			//Konvertiert den Primary-Key in ein integer und gibt es zurueck.
            if (ID > 0) return (int)this.ID;
            else return base.GetHashCode(); //Hashzahl erzeugen
        }

		/// <summary>
        /// Überprüft den Datensatz auf die Minimale Datenanforderung und löst Ggf. eine Exception aus.
        /// </summary>
        public void Validate() {
            // The value returned by StringUtils.TrimOrEmpty is written back through the Nombre
            // setter. When it differs from the current text, the original is recorded and an
            // Unchanged entity becomes Modified.
            this.Nombre = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Nombre);
            // A Nombre that is null or empty after the normalization step raises an
            // InvalidPropertyValueException that names the entity and the property.
            if (string.IsNullOrEmpty(this.Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this as MileLio.Commons.Interfaces.ISTEntity, "Nombre");
        }

		/// <summary>
        /// Stellt eine Liste mit zusammengesetzten eindeutigen Schlüsseln zur Verfügung.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties() {
            // Returns one composite constraint over Nombre, Orden and the parent's key. The
            // parent's key is read through the Estanteria navigation property, not through the
            // IDEstanteria field.
            var uniqueKeys = new System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint>();
            uniqueKeys.Add(new MileLio.Commons.Utils.UniqueConstraint<DepositoEstante>(null, x => x.Nombre, x => x.Orden, x => x.Estanteria.IDDepositoEstanteria));
            return uniqueKeys;
        }

        #region Equals and ToString implementation
        /// <summary>
        /// Determines whether the specified System.Object is equal to the current DepositoEstante.
        /// </summary>
        /// <param name="o">The object to compare with the current DepositoEstante.</param>
        /// <returns>true if the specified System.Object is equal to the current DepositoEstante; otherwise, false.</returns>
        public override bool Equals(object o) {
            // Equality is delegated to IsEntityEqual. The Estanteria and Ubicaciones setters
            // compare with ReferenceEquals, so this override does not affect their change
            // detection.
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Sobrecarga la función ToString() mostrando el Nombre.
        /// </summary>
        public override string ToString() {
            // Returns Nombre unchanged, which is null until a name has been assigned.
            return this.Nombre;
        }
        #endregion
    }
}
