/*
 * Holds one client suspension record as a self-tracking, data-contract-serializable entity. Each
 * scalar setter passes the old value to ChangeTracker.RecordOriginalValue, stores the new one and
 * calls OnPropertyChanged, which marks the object Modified unless it is Added or Deleted. The
 * Cliente reference, the IDCliente key and the Cliente.ClientesSuspenciones collection are kept in
 * step by FixupCliente. The OnDeserializing and OnDeserialized callbacks switch the
 * IsDeserializing flag, which turns that syncing off while a serialized copy is being read. When
 * the tracker moves the object to Deleted, the Cliente link is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;


namespace MileLio.Entities {
    
    /// <summary>
    /// IsReference=true makes the serializer keep object identity, so the cycle from this record to
    /// its Cliente and back through the client's collection is written once rather than followed
    /// endlessly.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Cliente))]
    public class ClienteSuspenciones : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity {

        /// <summary>
        /// Read-only alias of the key field. The empty private setter throws away any value
        /// assigned to it, including a deserialized one, so the key only ever comes from
        /// IDClienteSuspenciones.
        /// </summary>
        [DataMemberAttribute()]
        public long ID {
            get {
                return _iDClienteSuspenciones;
            }
            private set { }
        }
    
        /// <summary>
        /// Always returns the name of the key property, so callers can find the key by name without
        /// an instance; IDPropertyName below gives instance callers the same text.
        /// </summary>
        [DataMemberAttribute()]
        public static string StaticIDPropertyName {
            get {
                return "IDClienteSuspenciones";
            }
        }

        [DataMemberAttribute()]
        public string IDPropertyName {
            get {
                return StaticIDPropertyName;
            }
            private set { }
        }
    
        /// <summary>
        /// Always true: the key is the single column IDClienteSuspenciones.
        /// </summary>
        [DataMemberAttribute()]
        public static bool StaticHasOnePropertyID {
            get {
                return true;
            }
        }
    
        [DataMemberAttribute()]
        public bool HasOnePropertyID {
            get {
                return StaticHasOnePropertyID;
            }
            private set { }
        }

        /// <summary>
        /// Unlike the other scalars, the key is not stored as an original value. With tracking
        /// enabled it may change only while the object is Added; any other state throws. Assigning
        /// the current value skips the check entirely.
        /// </summary>
        [DataMemberAttribute()]
        public long IDClienteSuspenciones {
            get {
                return _iDClienteSuspenciones;
            }
            set {
                if (_iDClienteSuspenciones != value) {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added) {
                        throw new InvalidOperationException("The property \'IDClienteSuspenciones\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDClienteSuspenciones = value;
                    OnPropertyChanged("IDClienteSuspenciones");
                }
            }
        }
        private long _iDClienteSuspenciones;
    
        /// <summary>
        /// Setting the value it already holds does nothing, so the object is not marked Modified
        /// and no event fires.
        /// </summary>
        [DataMemberAttribute()]
        public bool Suspendido {
            get {
                return _suspendido;
            }
            set {
                if (_suspendido != value) {
                    ChangeTracker.RecordOriginalValue("Suspendido", _suspendido);
                    _suspendido = value;
                    OnPropertyChanged("Suspendido");
                }
            }
        }
        private bool _suspendido;
    
        [DataMemberAttribute()]
        public string Motivo {
            get {
                return _motivo;
            }
            set {
                // String != compares text, so assigning a different string instance with the same
                // characters counts as no change.
                if ((_motivo != value)) {
                    ChangeTracker.RecordOriginalValue("Motivo", _motivo);
                    _motivo = value;
                    OnPropertyChanged("Motivo");
                }
            }
        }
        private string _motivo;
    
        [DataMemberAttribute()]
        public string Responsable {
            get {
                return _responsable;
            }
            set {
                if ((_responsable != value)) {
                    ChangeTracker.RecordOriginalValue("Responsable", _responsable);
                    _responsable = value;
                    OnPropertyChanged("Responsable");
                }
            }
        }
        private string _responsable;
    
        /// <summary>
        /// Before the foreign key changes, a loaded Cliente whose key differs is dropped so
        /// reference and key cannot disagree. For example, with Cliente.IDCliente 5, setting 7
        /// first sets Cliente to null, which removes this record from that client's collection
        /// through FixupCliente, and then stores 7. During deserialization the check is skipped,
        /// because members arrive in serializer order.
        /// </summary>
        [DataMemberAttribute()]
        public long IDCliente {
            get {
                return _iDCliente;
            }
            set {
                if (_iDCliente != value) {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing) {
                        if (Cliente != null && Cliente.IDCliente != value) {
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private long _iDCliente;
    
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> VigenciaHasta {
            get {
                return _vigenciaHasta;
            }
            set {
                // Lifted != on nullable dates: null against a date counts as a change, and null
                // against null does not.
                if (_vigenciaHasta != value) {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }
        private Nullable<System.DateTime> _vigenciaHasta;
    
        [DataMemberAttribute()]
        public long UsrCreacion {
            get {
                return _usrCreacion;
            }
            set {
                if (_usrCreacion != value) {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMemberAttribute()]
        public System.DateTime FechaCreacion {
            get {
                return _fechaCreacion;
            }
            set {
                if (_fechaCreacion != value) {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
    
        [DataMemberAttribute()]
        public System.Nullable<long> UsrModificacion {
            get {
                return _usrModificacion;
            }
            set {
                if (_usrModificacion != value) {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaModificacion {
            get {
                return _fechaModificacion;
            }
            set {
                if (_fechaModificacion != value) {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        private Nullable<System.DateTime> _fechaModificacion;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato1 {
            get {
                return _dato1;
            }
            set {
                if (_dato1 != value) {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato2 {
            get {
                return _dato2;
            }
            set {
                if (_dato2 != value) {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private Nullable<double> _dato2;
    
        [DataMemberAttribute()]
        public Nullable<double> Dato3 {
            get {
                return _dato3;
            }
            set {
                if (_dato3 != value) {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private Nullable<double> _dato3;
    
        [DataMemberAttribute()]
        public string Dato4 {
            get {
                return _dato4;
            }
            set {
                if ((_dato4 != value)) {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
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
    
        [DataMemberAttribute()]
        public byte[] RowVersion {
            get {
                return _rowVersion;
            }
            set {
                // Arrays are compared by reference, so a new array with identical bytes is still
                // recorded and notified as a change.
                if (_rowVersion != value) {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [DataMemberAttribute()]
        public bool Borrado {
            get {
                return _borrado;
            }
            set {
                if (_borrado != value) {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        /// <summary>
        /// Identity comparison, not Equals. With ManualPropertySet on, only the field is replaced:
        /// no fixup, no original value and no notification.
        /// </summary>
        [DataMemberAttribute()]
        public Cliente Cliente {
            get {
                return _cliente;
            }
            set {
                if (!ReferenceEquals(_cliente, value)) {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet) {
                        FixupCliente(previousValue);

                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;

        #region INotifyPropertyChanged
    
        /// <summary>
        /// Added and Deleted states are kept as they are, so editing a new or deleted object does
        /// not turn it into an update. Any other state, Unchanged included, becomes Modified.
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
        /// Navigation changes raise the event without touching State; their change is instead
        /// recorded under "Cliente" in FixupCliente.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so handlers can only be attached through an
        /// INotifyPropertyChanged reference.
        /// </summary>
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
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Created on first read, so the property never returns null. The setter unhooks the old
        /// tracker before hooking the new one, so only the current tracker's state changes reach
        /// HandleObjectStateChanging. Setting null is allowed; the next read creates a fresh
        /// tracker.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                if (_changeTracker == null) {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set {
                if(_changeTracker != null) {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null) {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Moving to Deleted clears navigation, which through the Cliente setter takes this record
        /// out of its client's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be subscribed to another object's state event: when that object becomes
        /// Deleted, this record is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; the IDCliente setter
        /// and FixupCliente read it to stay passive while data is arriving.
        /// </summary>
        protected bool IsDeserializing
        {
            get;
            private set;
        }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Tracking is switched on only once every member has been read, so setting properties
        /// during deserialization is not recorded as edits.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Goes through the Cliente setter rather than the field, so fixup and notification still
        /// run.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
            Cliente = null;
        }

        #endregion

    
        #region Association Fixup
    
        /// <summary>
        /// previousValue is the reference before the assignment; the Cliente setter passes null
        /// when ManualPropertySet is on.
        /// </summary>
        private void FixupCliente(Cliente previousValue)
        {
            // Collection membership and IDCliente already come from the serialized data, so
            // rebuilding them here would duplicate work or conflict with it.
            if (IsDeserializing)
            {
                //no-op
            }
            else
            {
                // The old client must release this record before the new one takes it, or both
                // collections would hold it.
                if (previousValue != null && previousValue.ClientesSuspenciones.Contains(this))
                {
                    previousValue.ClientesSuspenciones.Remove(this);
                }
        
                if (Cliente != null)
                {
                    if (!Cliente.ClientesSuspenciones.Contains(this))
                    {
                        Cliente.ClientesSuspenciones.Add(this);
                    }
                    // Goes through the IDCliente setter. Because the value equals
                    // Cliente.IDCliente, its mismatch check keeps the reference, and the
                    // foreign-key change is still recorded.
                    IDCliente = Cliente.IDCliente;
                }
                // Changing from A to B stores A under "Cliente". Changing back to A finds the
                // stored A equal to the current Cliente and removes the entry, so the reference no
                // longer shows as changed.
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                        && ChangeTracker.OriginalValues["Cliente"] == (object)Cliente)
                    {
                        ChangeTracker.OriginalValues.Remove("Cliente");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                    }
                    // An attached client that is not yet tracked is started, so both ends of the
                    // link record their changes.
                    if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                    {
                        Cliente.StartTracking();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive ID is cast to int, which truncates IDs above int.MaxValue; for example, ID 42
        /// hashes to 42. An ID of zero or less falls back to the reference-based hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();  
        }
    }
}
