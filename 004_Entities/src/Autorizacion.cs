/*
 * Keeps a record as a self-tracking entity. Every scalar setter ignores an equal value, hands the
 * old value to the ChangeTracker, stores the new one and raises PropertyChanged; that also turns
 * the tracker's State into Modified unless it is Added or Deleted. Three Usuario references and
 * one POS reference are kept in step with their nullable keys by Fixup methods. These copy keys,
 * move this entity between the related side's collections where one exists, and maintain the
 * tracker's original values. An IsDeserializing flag switches fix-up off while the data-contract
 * serializer fills the object, and tracking is enabled when it finishes. A move to Deleted sets
 * all four references to null.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(Usuario))]
    [KnownType(typeof(POS))]
    [DataContract(IsReference = true)]
    public partial class Autorizacion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Returns the same field as IDAutorizacion. The private setter discards whatever it is
        /// given, so the key can only change through IDAutorizacion and its checks.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDAutorizacion; }
            private set { }
        }

        /// <summary>
        /// Gives the key property's name as text without needing an instance. IDPropertyName below
        /// returns the same string, and both must change together if IDAutorizacion is renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDAutorizacion"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDAutorizacion"; }
            private set { }
        }

        /// <summary>
        /// Constant true, matching the single long key. The instance HasOnePropertyID returns the
        /// same value, and its setter, like the one on ID, ignores its argument.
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
        /// Key setter with its own rule: it never calls RecordOriginalValue, and with tracking
        /// enabled it accepts a new value only in the Added state. Example: when tracked and
        /// Modified, changing 5 to 6 throws InvalidOperationException. When tracked and Added, 6 is
        /// stored and OnPropertyChanged leaves the state Added. When untracked, 6 is stored and the
        /// state becomes Modified unless it is Added or Deleted. Setting 5 to 5 returns before any
        /// check.
        /// </summary>
        [DataMember]
        public long IDAutorizacion
        {
            get { return _iDAutorizacion; }
            set
            {
                if (_iDAutorizacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDAutorizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDAutorizacion = value;
                    OnPropertyChanged("IDAutorizacion");
                }
            }
        }
        private long _iDAutorizacion;

        /// <summary>
        /// Every non-key scalar setter here follows this pattern. An equal value returns at once,
        /// so nothing is recorded or raised. Otherwise the old value is handed to
        /// RecordOriginalValue before the field is overwritten, which is why that call must stay
        /// first. OnPropertyChanged then updates the state and notifies.
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private DateTime _fecha;

        /// <summary>
        /// Strings compare by content with !=, so assigning an equal but separate string is a
        /// no-op, and so is assigning null over null.
        /// </summary>
        [DataMember]
        public string Entidad
        {
            get { return _entidad; }
            set
            {
                if (_entidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Entidad", _entidad);
                    _entidad = value;
                    OnPropertyChanged("Entidad");
                }
            }
        }
        private string _entidad;

        /// <summary>
        /// Nullable comparison: null against 4 counts as a change, but null against null does not,
        /// so clearing an already empty IDEntidad records nothing.
        /// </summary>
        [DataMember]
        public long? IDEntidad
        {
            get { return _iDEntidad; }
            set
            {
                if (_iDEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntidad", _iDEntidad);
                    _iDEntidad = value;
                    OnPropertyChanged("IDEntidad");
                }
            }
        }
        private long? _iDEntidad;

        [DataMember]
        public string TextoAutorizacion
        {
            get { return _textoAutorizacion; }
            set
            {
                if (_textoAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAutorizacion", _textoAutorizacion);
                    _textoAutorizacion = value;
                    OnPropertyChanged("TextoAutorizacion");
                }
            }
        }
        private string _textoAutorizacion;

        [DataMember]
        public string TextoAutorizacionUsuario
        {
            get { return _textoAutorizacionUsuario; }
            set
            {
                if (_textoAutorizacionUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAutorizacionUsuario", _textoAutorizacionUsuario);
                    _textoAutorizacionUsuario = value;
                    OnPropertyChanged("TextoAutorizacionUsuario");
                }
            }
        }
        private string _textoAutorizacionUsuario;

        /// <summary>
        /// Stored as a plain int with no range check in the setter, so any value is recorded and
        /// raised.
        /// </summary>
        [DataMember]
        public int EstadoAuditoria
        {
            get { return _estadoAuditoria; }
            set
            {
                if (_estadoAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("EstadoAuditoria", _estadoAuditoria);
                    _estadoAuditoria = value;
                    OnPropertyChanged("EstadoAuditoria");
                }
            }
        }
        private int _estadoAuditoria;

        [DataMember]
        public string ComentariosAuditoria
        {
            get { return _comentariosAuditoria; }
            set
            {
                if (_comentariosAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosAuditoria", _comentariosAuditoria);
                    _comentariosAuditoria = value;
                    OnPropertyChanged("ComentariosAuditoria");
                }
            }
        }
        private string _comentariosAuditoria;

        /// <summary>
        /// Foreign key for UsuarioAutorizaSistema. If an attached user has a different IDUsuario,
        /// the reference is dropped first so key and reference cannot disagree. Trace from 3 to 7
        /// with user 3 attached: nulling the reference runs FixupUsuarioAutorizaSistema, which
        /// re-enters this setter with null, records 3 and raises the change. Control then returns
        /// here and stores 7. The final key is 7, the reference is null, and listeners see two
        /// IDUsuarioAutorizaSistema notifications.
        /// </summary>
        [DataMember]
        public long? IDUsuarioAutorizaSistema
        {
            get { return _iDUsuarioAutorizaSistema; }
            set
            {
                if (_iDUsuarioAutorizaSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAutorizaSistema", _iDUsuarioAutorizaSistema);
                    // While deserializing, the reference is left alone, so the key is stored
                    // exactly as received.
                    if (!IsDeserializing)
                    {
                        if (UsuarioAutorizaSistema != null && UsuarioAutorizaSistema.IDUsuario != value)
                        {
                            UsuarioAutorizaSistema = null;
                        }
                    }
                    _iDUsuarioAutorizaSistema = value;
                    OnPropertyChanged("IDUsuarioAutorizaSistema");
                }
            }
        }
        private long? _iDUsuarioAutorizaSistema;

        /// <summary>
        /// Same key-then-reference check, this time against POS.IDPOS. Dropping a mismatched POS
        /// also runs FixupPOS, which takes this entity out of that POS's Autorizacions.
        /// </summary>
        [DataMember]
        public long? IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    if (!IsDeserializing)
                    {
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }
        private long? _iDPOS;

        /// <summary>
        /// Key for UsuarioAuditoria. A mismatched user is dropped, and its fix-up removes this
        /// entity from that user's AutorizacionesAuditadas.
        /// </summary>
        [DataMember]
        public long? IDUsuarioAuditoria
        {
            get { return _iDUsuarioAuditoria; }
            set
            {
                if (_iDUsuarioAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAuditoria", _iDUsuarioAuditoria);
                    if (!IsDeserializing)
                    {
                        if (UsuarioAuditoria != null && UsuarioAuditoria.IDUsuario != value)
                        {
                            UsuarioAuditoria = null;
                        }
                    }
                    _iDUsuarioAuditoria = value;
                    OnPropertyChanged("IDUsuarioAuditoria");
                }
            }
        }
        private long? _iDUsuarioAuditoria;

        /// <summary>
        /// Key for UsuarioAutorizaAccion. Dropping a mismatched user removes this entity from that
        /// user's AutorizacionesAccion.
        /// </summary>
        [DataMember]
        public long? IDUsuarioAutorizaAccion
        {
            get { return _iDUsuarioAutorizaAccion; }
            set
            {
                if (_iDUsuarioAutorizaAccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAutorizaAccion", _iDUsuarioAutorizaAccion);
                    if (!IsDeserializing)
                    {
                        if (UsuarioAutorizaAccion != null && UsuarioAutorizaAccion.IDUsuario != value)
                        {
                            UsuarioAutorizaAccion = null;
                        }
                    }
                    _iDUsuarioAutorizaAccion = value;
                    OnPropertyChanged("IDUsuarioAutorizaAccion");
                }
            }
        }
        private long? _iDUsuarioAutorizaAccion;

        /// <summary>
        /// The creation audit fields are non-nullable, while the modification ones below are
        /// nullable. The setters add no rule about who or when, so callers must fill them.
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
        /// byte[] is compared by reference here. A new array with the same bytes still counts as a
        /// change: it records the old array and marks the entity Modified. Reassigning the same
        /// array instance does nothing.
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

        /// <summary>
        /// Reference setters compare by identity. With ManualPropertySet on, only the field
        /// changes: there is no fix-up, no key copy and no notification. Otherwise the old user
        /// goes to FixupUsuarioAutorizaSistema, and the notification raised afterwards leaves State
        /// alone. Any state change comes from the key setter that the fix-up calls.
        /// </summary>
        [DataMember]
        public Usuario UsuarioAutorizaSistema
        {
            get { return _usuarioAutorizaSistema; }
            set
            {
                if (!ReferenceEquals(_usuarioAutorizaSistema, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAutorizaSistema;
                    _usuarioAutorizaSistema = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioAutorizaSistema(previousValue);
                        OnNavigationPropertyChanged("UsuarioAutorizaSistema");
                    }
                }
            }
        }
        private Usuario _usuarioAutorizaSistema;

        /// <summary>
        /// POS is both this property's name and its type. Inside this class the name resolves to
        /// the property, so POS.IDPOS and POS.Autorizacions read the attached instance.
        /// </summary>
        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pOS;
                    _pOS = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;

        [DataMember]
        public Usuario UsuarioAuditoria
        {
            get { return _usuarioAuditoria; }
            set
            {
                if (!ReferenceEquals(_usuarioAuditoria, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAuditoria;
                    _usuarioAuditoria = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioAuditoria(previousValue);
                        OnNavigationPropertyChanged("UsuarioAuditoria");
                    }
                }
            }
        }
        private Usuario _usuarioAuditoria;

        [DataMember]
        public Usuario UsuarioAutorizaAccion
        {
            get { return _usuarioAutorizaAccion; }
            set
            {
                if (!ReferenceEquals(_usuarioAutorizaAccion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAutorizaAccion;
                    _usuarioAutorizaAccion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioAutorizaAccion(previousValue);
                        OnNavigationPropertyChanged("UsuarioAutorizaAccion");
                    }
                }
            }
        }
        private Usuario _usuarioAutorizaAccion;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Only scalar setters call this. Added and Deleted are preserved, so a new entity stays
        /// Added and a deleted one stays Deleted. Any other state becomes Modified before handlers
        /// run, so handlers already see the new state.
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
        /// Notifies without changing State. Reference setters use this, so a reference change by
        /// itself leaves State as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so subscribing needs an INotifyPropertyChanged reference.
        /// Handlers land on the private _propertyChanged, which both raise methods check for null
        /// before invoking.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Created on first read, so the getter never returns null and every setter can use it
        /// directly. The setter moves the ObjectStateChanging subscription from the old tracker to
        /// the new one, so only the attached tracker can trigger ClearNavigationProperties.
        /// Assigning null is accepted, and the next read then builds a fresh tracker.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// On a move to Deleted, each reference is set to null through its setter. For references
        /// that were set, the fix-ups take this entity out of the related collections and null the
        /// matching keys.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging handler signature. Whatever event it is attached to, a
        /// reported Deleted state marks this entity deleted too, through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Data-contract serializer callback that runs before members are read. Raising the flag
        /// makes the key setters and fix-ups skip graph updates, so keys and references are stored
        /// as received.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are read. Fix-up is allowed again and tracking is switched on, so
        /// a received entity starts recording changes without a separate StartTracking call.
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
        /// Virtual, so a subclass can change what a delete detaches. Each assignment runs the full
        /// setter and fix-up. A reference that is already null is skipped by the setter's
        /// ReferenceEquals check.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            UsuarioAutorizaSistema = null;
            POS = null;
            UsuarioAuditoria = null;
            UsuarioAutorizaAccion = null;
        }

        /// <summary>
        /// Copies the user's IDUsuario into the key, or nulls the key when the reference was
        /// cleared. Unlike the other three fix-ups, it updates no collection on Usuario. With
        /// tracking on, if the stored original for this name is the user now set, the entry is
        /// removed because the reference is back where it started; otherwise the previous user is
        /// recorded. Example: changing A to B records A, and if A was stored, changing back to A
        /// removes the entry.
        /// </summary>
        private void FixupUsuarioAutorizaSistema(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (UsuarioAutorizaSistema != null)
            {
                IDUsuarioAutorizaSistema = UsuarioAutorizaSistema.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioAutorizaSistema = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAutorizaSistema")
                    && (ChangeTracker.OriginalValues["UsuarioAutorizaSistema"] == UsuarioAutorizaSistema))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAutorizaSistema");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAutorizaSistema", previousValue);
                }
                // A related user attached to a tracked entity is put under tracking too, so that
                // user's own later changes are recorded.
                if (UsuarioAutorizaSistema != null && !UsuarioAutorizaSistema.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAutorizaSistema.StartTracking();
                }
            }
        }

        /// <summary>
        /// Detaches first, then attaches. This entity leaves the previous POS's Autorizacions and
        /// joins the new one's, and the Contains check keeps it from being added twice. Example:
        /// moving from P1 to P2 removes it from P1.Autorizacions, adds it to P2.Autorizacions and
        /// sets IDPOS to P2's IDPOS. Clearing POS instead sets IDPOS to null.
        /// </summary>
        private void FixupPOS(POS previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Autorizacions.Contains(this))
            {
                previousValue.Autorizacions.Remove(this);
            }

            if (POS != null)
            {
                if (!POS.Autorizacions.Contains(this))
                {
                    POS.Autorizacions.Add(this);
                }
                // The key setter's mismatch check passes here because the value comes from POS
                // itself, so the reference just set survives the key update.
                IDPOS = POS.IDPOS;
            }
            else if (!skipKeys)
            {
                IDPOS = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS")
                    && (ChangeTracker.OriginalValues["POS"] == POS))
                {
                    ChangeTracker.OriginalValues.Remove("POS");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                }
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled)
                {
                    POS.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupPOS for the auditing role, using the user's AutorizacionesAuditadas.
        /// One Usuario can hold this entity here and in AutorizacionesAccion at once, since each
        /// role uses its own collection.
        /// </summary>
        private void FixupUsuarioAuditoria(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AutorizacionesAuditadas.Contains(this))
            {
                previousValue.AutorizacionesAuditadas.Remove(this);
            }

            if (UsuarioAuditoria != null)
            {
                if (!UsuarioAuditoria.AutorizacionesAuditadas.Contains(this))
                {
                    UsuarioAuditoria.AutorizacionesAuditadas.Add(this);
                }
                IDUsuarioAuditoria = UsuarioAuditoria.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioAuditoria = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAuditoria")
                    && (ChangeTracker.OriginalValues["UsuarioAuditoria"] == UsuarioAuditoria))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAuditoria");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAuditoria", previousValue);
                }
                if (UsuarioAuditoria != null && !UsuarioAuditoria.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAuditoria.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for the acting role, using AutorizacionesAccion. The key copied is the user's
        /// IDUsuario.
        /// </summary>
        private void FixupUsuarioAutorizaAccion(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AutorizacionesAccion.Contains(this))
            {
                previousValue.AutorizacionesAccion.Remove(this);
            }

            if (UsuarioAutorizaAccion != null)
            {
                if (!UsuarioAutorizaAccion.AutorizacionesAccion.Contains(this))
                {
                    UsuarioAutorizaAccion.AutorizacionesAccion.Add(this);
                }
                IDUsuarioAutorizaAccion = UsuarioAutorizaAccion.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioAutorizaAccion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAutorizaAccion")
                    && (ChangeTracker.OriginalValues["UsuarioAutorizaAccion"] == UsuarioAutorizaAccion))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAutorizaAccion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAutorizaAccion", previousValue);
                }
                if (UsuarioAutorizaAccion != null && !UsuarioAutorizaAccion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAutorizaAccion.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// No checks are made for this entity, so the call returns without throwing.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call because no unique constraints are declared. A
        /// caller may add to the list without affecting later calls.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Uses the key once it is positive, otherwise the object's identity hash. The long-to-int
        /// cast keeps only the low 32 bits in the default unchecked context, so IDs 1 and
        /// 4294967297 give the same hash. An entity hashed while its ID is 0 hashes differently
        /// once a positive key is assigned, so a hashed set holding it from before will look in the
        /// wrong place.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual. It must stay consistent with GetHashCode above,
        /// since dictionaries and sets use both.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }
    }
}
