/*
 * Models one FidelizacionCliente record as a serializable, change-tracked entity that points to
 * one ClienteRetail and one TarjetaFidelizacion and holds three child collections: Facturas,
 * FacturasMedioPago and Recibo_Medio_Pago. Each scalar setter records the old value in the shared
 * ObjectChangeTracker and then calls OnPropertyChanged, which raises PropertyChanged and can move
 * the tracker state to Modified. Navigation setters and the collections' CollectionChanged
 * handlers run the Fixup methods, which update the other side of each relation and the matching
 * foreign-key ID, and register the change with the tracker. The deserialization callbacks raise
 * IsDeserializing so that fixups and key clearing are skipped while properties are being filled,
 * then switch tracking on when deserialization ends. Validate and GetUniqueKeyProperties report
 * the required references and the rule that Numero is unique per TarjetaFidelizacion.
 */
namespace MileLio.Entities {
    using System;
    using System.ComponentModel;
    using MileLio.Commons.Interfaces;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;
    using System.Linq.Expressions;
    
    
    /// <summary>
    /// IsReference = true keeps object identity on serialization, so a graph with cycles is written
    /// once per object; for example, this record and ClienteRetail.Fidelizaciones, which the fixups
    /// make contain this record. The KnownType list names the types reachable through the
    /// navigation properties.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    [KnownTypeAttribute(typeof(Factura))]
    [KnownTypeAttribute(typeof(TarjetaFidelizacion))]
    [KnownTypeAttribute(typeof(ReciboMedioPago))]
    [KnownTypeAttribute(typeof(ClienteRetail))]
    [KnownTypeAttribute(typeof(FacturaMedioPago))]
    public class FidelizacionCliente : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity {
        /// <summary>
        /// Backing field read by both ID and IDFidelizacionCliente, so the two always return the
        /// same value.
        /// </summary>
        private long _iDFidelizacionCliente;
        private long _numero;
        private decimal _puntos;
        private long _iDClienteRetail;
        private long _iDTarjetaFidelizacion;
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
        /// Held as an array reference; the RowVersion setter compares references, not contents.
        /// </summary>
        private byte[] _rowVersion;
        private bool _borrado;
        private ClienteRetail _clienteRetail;
        private TrackableCollection<Factura> _facturas;
        private TarjetaFidelizacion _tarjetaFidelizacion;
        private TrackableCollection<FacturaMedioPago> _facturasMedioPago;
        private TrackableCollection<ReciboMedioPago> _recibo_Medio_Pago;
        /// <summary>
        /// Created lazily by the ChangeTracker getter. Every member reads it through that getter
        /// and never through the field, so code here never sees it as null.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; the fixups and
        /// foreign-key setters read it to stand down during that window.
        /// </summary>
        private bool _isDeserializing;
        
        /// <summary>
        /// A reference counts as present if either the foreign-key ID is nonzero or the navigation
        /// object is set. For example, IDClienteRetail 0 with ClienteRetail assigned passes,
        /// because the ClienteRetail fixup copies the ID in later. Numero must be strictly
        /// positive, so 0 and negatives throw. Checks run in order ClienteRetail, Numero,
        /// TarjetaFidelizacion, and only the first failure is reported.
        /// </summary>
        public virtual void Validate() {
            if (((IDClienteRetail == 0) 
                        && (ClienteRetail == null))) {
                throw new InvalidPropertyValueException(this, "ClienteRetail");
            }
            if ((Numero <= 0)) {
                throw new InvalidPropertyValueException(this, "Numero");
            }
            if (((IDTarjetaFidelizacion == 0) 
                        && (TarjetaFidelizacion == null))) {
                throw new InvalidPropertyValueException(this, "TarjetaFidelizacion");
            }
        }
        
        /// <summary>
        /// Returns a single composite constraint: the pair (TarjetaFidelizacion, Numero) must be
        /// unique, so two records may share a Numero only when they belong to different cards.
        /// </summary>
        public virtual System.Collections.Generic.List<UniqueConstraint> GetUniqueKeyProperties() {
            return new System.Collections.Generic.List<UniqueConstraint> {
                new UniqueConstraint<FidelizacionCliente>(null, new Expression<System.Func<FidelizacionCliente, object>>[] { x => x.TarjetaFidelizacion, x => x.Numero })};
        }
        
        /// <summary>
        /// Equality is delegated to IsEntityEqual; GetHashCode below derives from ID, so both must
        /// be kept in agreement when either changes.
        /// </summary>
        public override bool Equals(object o) {
            return this.IsEntityEqual(o);
        }


        /// <summary>
        /// Produces the card's text, " - ", then Puntos with group separators and at most two
        /// decimals. For example, 1234.567 gives "1,234.57" and 0.5 gives "0.5" under a culture
        /// using comma grouping. A null TarjetaFidelizacion concatenates as empty, giving " -
        /// 1,234.57".
        /// </summary>
        public override string ToString() {
            return TarjetaFidelizacion + " - " + String.Format("{0:#,#0.##}", Puntos);
        }

        /// <summary>
        /// Generic key accessor over the same field as IDFidelizacionCliente; serialized alongside
        /// it.
        /// </summary>
        [DataMember()]
        public long ID {
            get {
                return this._iDFidelizacionCliente;
            }
            private set { }
        }

        /// <summary>
        /// Returns the name of the key property as a string, for code that needs it without an
        /// instance; IDPropertyName below returns the same text per instance.
        /// </summary>
        [DataMember()]
        public static string StaticIDPropertyName {
            get {
                return "IDFidelizacionCliente";
            }
        }

        [DataMember()]
        public string IDPropertyName {
            get {
                return "IDFidelizacionCliente";
            }
            private set { }
        }

        /// <summary>
        /// Both the static and the instance form answer true, meaning the key is the single
        /// property named above.
        /// </summary>
        [DataMember()]
        public static bool StaticHasOnePropertyID {
            get {
                return true;
            }
        }

        [DataMember()]
        public bool HasOnePropertyID {
            get {
                return true;
            }
            private set { }
        }
        
        /// <summary>
        /// The key may change only while tracking is off or the object is in the Added state;
        /// otherwise the setter throws before assigning. Setting the same value is a no-op and
        /// never throws. Unlike the other scalar setters, no original value is recorded for the
        /// key.
        /// </summary>
        [DataMember()]
        public long IDFidelizacionCliente {
            get {
                return this._iDFidelizacionCliente;
            }
            set {
                if ((this._iDFidelizacionCliente != value)) {
                    if (((this.ChangeTracker.ChangeTrackingEnabled 
                                && (this.ChangeTracker.State != ObjectState.Added)) 
                                && (value != this._iDFidelizacionCliente))) {
                        throw new System.InvalidOperationException("The property \'IDFidelizacionCliente\' is part of the object\'s key and cannot be c" +
                                "hanged. Changes to key properties can only be made when the object is not bei" +
                                "ng tracked or is in the Added state.");
                    }
                    this._iDFidelizacionCliente = value;
                    this.OnPropertyChanged("IDFidelizacionCliente");
                }
            }
        }
        
        /// <summary>
        /// Validate rejects values of 0 or less; uniqueness is scoped to TarjetaFidelizacion via
        /// GetUniqueKeyProperties.
        /// </summary>
        [DataMember()]
        public long Numero {
            get {
                return this._numero;
            }
            set {
                if ((this._numero != value)) {
                    this.ChangeTracker.RecordOriginalValue("Numero", this._numero);
                    this._numero = value;
                    this.OnPropertyChanged("Numero");
                }
            }
        }
        
        [DataMember()]
        public decimal Puntos {
            get {
                return this._puntos;
            }
            set {
                if ((this._puntos != value)) {
                    this.ChangeTracker.RecordOriginalValue("Puntos", this._puntos);
                    this._puntos = value;
                    this.OnPropertyChanged("Puntos");
                }
            }
        }
        
        /// <summary>
        /// Changing the foreign key away from the loaded ClienteRetail's IDCliente first sets
        /// ClienteRetail to null. That runs FixupClienteRetail, which removes this record from the
        /// old client's Fidelizaciones. Example: ClienteRetail with IDCliente 7 and value 9
        /// detaches the client, then stores 9. When the value matches, as when the fixup itself
        /// copies IDCliente in, the navigation is kept, so there is no loop.
        /// </summary>
        [DataMember()]
        public long IDClienteRetail {
            get {
                return this._iDClienteRetail;
            }
            set {
                if ((this._iDClienteRetail != value)) {
                    this.ChangeTracker.RecordOriginalValue("IDClienteRetail", this._iDClienteRetail);
                    // During deserialization the navigation and the ID arrive independently in
                    // arbitrary order, so the mismatch check is skipped to avoid discarding a
                    // reference that is about to match.
                    if ((this.IsDeserializing == false)) {
                        if (((this.ClienteRetail != null) 
                                    && (this.ClienteRetail.IDCliente != value))) {
                            this.ClienteRetail = null;
                        }
                    }
                    this._iDClienteRetail = value;
                    this.OnPropertyChanged("IDClienteRetail");
                }
            }
        }
        
        /// <summary>
        /// Same rule as IDClienteRetail. A new ID that differs from
        /// TarjetaFidelizacion.IDTarjetaFidelizacion nulls the navigation, through its fixup,
        /// before storing the ID. This is skipped while deserializing.
        /// </summary>
        [DataMember()]
        public long IDTarjetaFidelizacion {
            get {
                return this._iDTarjetaFidelizacion;
            }
            set {
                if ((this._iDTarjetaFidelizacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("IDTarjetaFidelizacion", this._iDTarjetaFidelizacion);
                    if ((this.IsDeserializing == false)) {
                        if (((this.TarjetaFidelizacion != null) 
                                    && (this.TarjetaFidelizacion.IDTarjetaFidelizacion != value))) {
                            this.TarjetaFidelizacion = null;
                        }
                    }
                    this._iDTarjetaFidelizacion = value;
                    this.OnPropertyChanged("IDTarjetaFidelizacion");
                }
            }
        }
        
        /// <summary>
        /// Scalar setters share one sequence: compare, record the old value, assign, then notify.
        /// Recording happens before assignment so the tracker captures the pre-change value, and
        /// assigning an equal value records and notifies nothing.
        /// </summary>
        [DataMember()]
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
        
        [DataMember()]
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
        
        /// <summary>
        /// Comparison uses lifted nullable operators: null to null counts as unchanged, while null
        /// to 0 counts as a change and is recorded.
        /// </summary>
        [DataMember()]
        public System.Nullable<long> UsrModificacion {
            get {
                return this._usrModificacion;
            }
            set {
                if ((this._usrModificacion != value)) {
                    this.ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
                    this._usrModificacion = value;
                    this.OnPropertyChanged("UsrModificacion");
                }
            }
        }
        
        [DataMember()]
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
        
        /// <summary>
        /// Dato1 to Dato6 follow the generic scalar pattern. Nothing in this type reads them, so
        /// their meaning lies entirely with callers.
        /// </summary>
        [DataMember()]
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
        
        [DataMember()]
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
        
        [DataMember()]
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
        
        /// <summary>
        /// String comparison here is by value, so assigning an equal string held in a different
        /// instance does not mark the object Modified.
        /// </summary>
        [DataMember()]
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
        
        [DataMember()]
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
        
        [DataMember()]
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
        
        /// <summary>
        /// Array comparison is by reference: assigning a new array with identical bytes still
        /// records the old array and marks the object Modified.
        /// </summary>
        [DataMember()]
        public byte[] RowVersion {
            get {
                return this._rowVersion;
            }
            set {
                if ((this._rowVersion != value)) {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
                    this.OnPropertyChanged("RowVersion");
                }
            }
        }
        
        /// <summary>
        /// Plain flag with the usual tracking; nothing in this type reads it. Deletion in the
        /// tracker sense goes through HandleObjectStateChanging instead.
        /// </summary>
        [DataMember()]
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
        
        /// <summary>
        /// With ManualPropertySet false, the old reference is captured, the field is replaced,
        /// FixupClienteRetail syncs both sides and the ID, and then PropertyChanged fires. With
        /// ManualPropertySet true only the field changes: no fixup, no event and no original value.
        /// Reassigning the same instance does nothing.
        /// </summary>
        [DataMember()]
        public ClienteRetail ClienteRetail {
            get {
                return this._clienteRetail;
            }
            set {
                if ((object.ReferenceEquals(this._clienteRetail, value) == false)) {
                    ClienteRetail previousValue = null;
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        previousValue = this._clienteRetail;
                    }
                    this._clienteRetail = value;
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.FixupClienteRetail(previousValue);
                        this.OnNavigationPropertyChanged("ClienteRetail");
                    }
                }
            }
        }
        
        /// <summary>
        /// Created lazily so the getter never returns null. The FixupFacturas handler is attached
        /// at creation, so adding to or removing from the collection updates each Factura's
        /// back-reference.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Factura> Facturas {
            get {
                if ((this._facturas == null)) {
                    this._facturas = new TrackableCollection<Factura>();
                    this._facturas.CollectionChanged += FixupFacturas;
                }
                return this._facturas;
            }
            // Replacing the whole collection is refused while tracking is on, unless
            // ManualPropertySet is set. The handler is moved from the old collection to the new
            // one, so only the current collection drives fixups. Assigning null is allowed and the
            // getter will then create a fresh empty collection.
            set {
                if ((object.ReferenceEquals(this._facturas, value) == false)) {
                    if (((this.ChangeTracker.ChangeTrackingEnabled == true) 
                                && (this.ChangeTracker.ManualPropertySet == false))) {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._facturas != null)) {
                        this._facturas.CollectionChanged -= FixupFacturas;
                    }
                    this._facturas = value;
                    if ((this._facturas != null)) {
                        this._facturas.CollectionChanged += FixupFacturas;
                    }
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.OnNavigationPropertyChanged("Facturas");
                    }
                }
            }
        }
        
        /// <summary>
        /// Same flow as ClienteRetail: when ManualPropertySet is false, FixupTarjetaFidelizacion
        /// updates the card's FidelizacionesClientes, copies its ID and records the original
        /// reference before PropertyChanged fires.
        /// </summary>
        [DataMember()]
        public TarjetaFidelizacion TarjetaFidelizacion {
            get {
                return this._tarjetaFidelizacion;
            }
            set {
                if ((object.ReferenceEquals(this._tarjetaFidelizacion, value) == false)) {
                    TarjetaFidelizacion previousValue = null;
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        previousValue = this._tarjetaFidelizacion;
                    }
                    this._tarjetaFidelizacion = value;
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.FixupTarjetaFidelizacion(previousValue);
                        this.OnNavigationPropertyChanged("TarjetaFidelizacion");
                    }
                }
            }
        }
        
        /// <summary>
        /// Lazy creation and guarded replacement as for Facturas, wired to FixupFacturasMedioPago.
        /// </summary>
        [DataMember()]
        public TrackableCollection<FacturaMedioPago> FacturasMedioPago {
            get {
                if ((this._facturasMedioPago == null)) {
                    this._facturasMedioPago = new TrackableCollection<FacturaMedioPago>();
                    this._facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                }
                return this._facturasMedioPago;
            }
            set {
                if ((object.ReferenceEquals(this._facturasMedioPago, value) == false)) {
                    if (((this.ChangeTracker.ChangeTrackingEnabled == true) 
                                && (this.ChangeTracker.ManualPropertySet == false))) {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._facturasMedioPago != null)) {
                        this._facturasMedioPago.CollectionChanged -= FixupFacturasMedioPago;
                    }
                    this._facturasMedioPago = value;
                    if ((this._facturasMedioPago != null)) {
                        this._facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                    }
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.OnNavigationPropertyChanged("FacturasMedioPago");
                    }
                }
            }
        }
        
        /// <summary>
        /// Lazy creation and guarded replacement as for Facturas, wired to FixupRecibo_Medio_Pago.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago {
            get {
                if ((this._recibo_Medio_Pago == null)) {
                    this._recibo_Medio_Pago = new TrackableCollection<ReciboMedioPago>();
                    this._recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                }
                return this._recibo_Medio_Pago;
            }
            set {
                if ((object.ReferenceEquals(this._recibo_Medio_Pago, value) == false)) {
                    if (((this.ChangeTracker.ChangeTrackingEnabled == true) 
                                && (this.ChangeTracker.ManualPropertySet == false))) {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._recibo_Medio_Pago != null)) {
                        this._recibo_Medio_Pago.CollectionChanged -= FixupRecibo_Medio_Pago;
                    }
                    this._recibo_Medio_Pago = value;
                    if ((this._recibo_Medio_Pago != null)) {
                        this._recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                    }
                    if ((this.ChangeTracker.ManualPropertySet == false)) {
                        this.OnNavigationPropertyChanged("Recibo_Medio_Pago");
                    }
                }
            }
        }
        
        /// <summary>
        /// Unchanged moves to Modified, while Added and Deleted are left as they are, so a new or
        /// deleted object keeps its state through later edits. The state change happens before
        /// listeners are notified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (((this.ChangeTracker.State != ObjectState.Added) 
                        && (this.ChangeTracker.State != ObjectState.Deleted))) {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Navigation changes only raise the event and leave the state alone; their tracking is
        /// done through OriginalValues and the collection records in the fixups.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName) {
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference to add handlers.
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
        
        /// <summary>
        /// Lazily created so that a fresh or deserialized object has a tracker. The getter
        /// subscribes HandleObjectStateChanging on the tracker it creates.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker {
            get {
                if ((this._changeTracker == null)) {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            // Replacing the tracker moves the state-changing subscription, so only the current
            // tracker's Deleted transition clears navigations. Null is accepted, and the next get
            // creates a new tracker.
            set {
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// When the state is about to become Deleted, every navigation is cleared, so the record is
        /// detached from its client, its card and its child collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
            if ((e.NewState == ObjectState.Deleted)) {
                this.ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Reacts to another object's state change by marking this record deleted when that object
        /// goes to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e) {
            if ((e.NewState == ObjectState.Deleted)) {
                this.MarkAsDeleted();
            }
        }
        
        protected bool IsDeserializing {
            get {
                return this._isDeserializing;
            }
            private set {
                this._isDeserializing = value;
            }
        }
        
        /// <summary>
        /// Runs before members are filled, turning off fixups and foreign-key clearing until the
        /// matching OnDeserialized callback.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context) {
            IsDeserializing = true;
        }
        
        /// <summary>
        /// Runs after all members are filled. The flag is cleared first, and tracking is then
        /// switched on, so changes made after deserialization are recorded.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context) {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Clears through the public setters and collections, so the fixups run: each parent's
        /// inverse collection loses this record, and removed children drop their back-reference
        /// when it still points here.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
            this.ClienteRetail = null;
            this.Facturas.Clear();
            this.TarjetaFidelizacion = null;
            this.FacturasMedioPago.Clear();
            this.Recibo_Medio_Pago.Clear();
        }
        
        /// <summary>
        /// Returns at once while deserializing. Otherwise it removes this record from the previous
        /// client's Fidelizaciones and adds it to the new client's list if missing. It then copies
        /// IDCliente into IDClienteRetail and records the reference change when tracking is on.
        /// </summary>
        private void FixupClienteRetail(ClienteRetail previousValue) {
            if (this.IsDeserializing) {
                return;
            }
            if ((previousValue != null)
                        && previousValue.Fidelizaciones.Contains(this)) {
                previousValue.Fidelizaciones.Remove(this);
            }
            if ((this.ClienteRetail != null)) {
                if ((this.ClienteRetail.Fidelizaciones.Contains(this) == false)) {
                    this.ClienteRetail.Fidelizaciones.Add(this);
                }
                // Only runs for a non-null client, so setting ClienteRetail to null leaves
                // IDClienteRetail at its last value.
                this.IDClienteRetail = this.ClienteRetail.IDCliente;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled) {
                // When the stored original equals the new reference, the value has been set back
                // to its original, so the entry is dropped and no change is pending. Otherwise the
                // previous reference is recorded.
                if ((this.ChangeTracker.OriginalValues.ContainsKey("ClienteRetail") 
                            && (this.ChangeTracker.OriginalValues["ClienteRetail"] == this.ClienteRetail))) {
                    this.ChangeTracker.OriginalValues.Remove("ClienteRetail");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("ClienteRetail", previousValue);
                }
                // A newly attached client that is not yet tracked starts tracking, so changes on
                // both sides of the relation are recorded.
                if (((this.ClienteRetail != null) 
                            && (this.ClienteRetail.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.ClienteRetail.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Mirrors FixupClienteRetail for the card: it moves this record between
        /// FidelizacionesClientes lists, copies IDTarjetaFidelizacion, reconciles OriginalValues
        /// and starts tracking on an untracked card.
        /// </summary>
        private void FixupTarjetaFidelizacion(TarjetaFidelizacion previousValue) {
            if (this.IsDeserializing) {
                return;
            }
            if ((previousValue != null)
                        && previousValue.FidelizacionesClientes.Contains(this)) {
                previousValue.FidelizacionesClientes.Remove(this);
            }
            if ((this.TarjetaFidelizacion != null)) {
                if ((this.TarjetaFidelizacion.FidelizacionesClientes.Contains(this) == false)) {
                    this.TarjetaFidelizacion.FidelizacionesClientes.Add(this);
                }
                this.IDTarjetaFidelizacion = this.TarjetaFidelizacion.IDTarjetaFidelizacion;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled) {
                if ((this.ChangeTracker.OriginalValues.ContainsKey("TarjetaFidelizacion") 
                            && (this.ChangeTracker.OriginalValues["TarjetaFidelizacion"] == this.TarjetaFidelizacion))) {
                    this.ChangeTracker.OriginalValues.Remove("TarjetaFidelizacion");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("TarjetaFidelizacion", previousValue);
                }
                if (((this.TarjetaFidelizacion != null) 
                            && (this.TarjetaFidelizacion.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.TarjetaFidelizacion.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Keeps Factura.FidelizacionCliente in step with membership in Facturas. Added items are
        /// pointed at this record, and removed items are cleared only if they still point here, so
        /// an item already moved to another record keeps its new owner.
        /// </summary>
        private void FixupFacturas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (Factura item in e.NewItems) {
                    item.FidelizacionCliente = this;
                    // With tracking on, an untracked child is started first and the addition is
                    // then recorded under the "Facturas" key; with tracking off, only the
                    // back-reference is set.
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("Facturas", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (Factura item in e.OldItems) {
                    if (object.ReferenceEquals(item.FidelizacionCliente, this)) {
                        item.FidelizacionCliente = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Facturas", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same flow as FixupFacturas, but it sets TarjetaFidFidelizacionCliente on each
        /// FacturaMedioPago and records under "FacturasMedioPago".
        /// </summary>
        private void FixupFacturasMedioPago(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (FacturaMedioPago item in e.NewItems) {
                    item.TarjetaFidFidelizacionCliente = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("FacturasMedioPago", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (FacturaMedioPago item in e.OldItems) {
                    if (object.ReferenceEquals(item.TarjetaFidFidelizacionCliente, this)) {
                        item.TarjetaFidFidelizacionCliente = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMedioPago", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same flow as FixupFacturas for ReciboMedioPago items: it sets or clears
        /// TarjetaFidFidelizacionCliente and records under "Recibo_Medio_Pago".
        /// </summary>
        private void FixupRecibo_Medio_Pago(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (ReciboMedioPago item in e.NewItems) {
                    item.TarjetaFidFidelizacionCliente = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (ReciboMedioPago item in e.OldItems) {
                    if (object.ReferenceEquals(item.TarjetaFidFidelizacionCliente, this)) {
                        item.TarjetaFidFidelizacionCliente = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// A positive ID is narrowed to int and used as the hash; for example, ID 42 hashes to 42.
        /// An unsaved object with ID 0 falls back to the reference-based base hash, so its hash
        /// changes once an ID is assigned.
        /// </summary>
        public override int GetHashCode() {
            
            if (this.ID > 0)
                return (int) this.ID;
            return base.GetHashCode();
        }
    }
}
