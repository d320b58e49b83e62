/*
 * Represents a notification record as a self-tracking entity whose scalar columns, foreign-key ids
 * and navigation references are kept consistent with an ObjectChangeTracker. Every scalar setter
 * except the key records the old value, stores the new one and calls OnPropertyChanged, which
 * moves the tracker state to Modified unless it is Added or Deleted. Assigning a navigation
 * reference runs its Fixup method, which moves this entity from the old partner's inverse
 * collection to the new one, copies the partner's key into the matching id, and records the
 * original reference. Collection events on Acciones and NotificacionesRelacionadas run the reverse
 * fixups on each item. While data-contract deserialization is running the fixups are skipped, and
 * tracking is switched on once it ends.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions.Validation;

    /// <summary>
    /// The known types let the data-contract serializer resolve every entity reachable from a
    /// notification. IsReference=true keeps object identity, so the cycles between a notification
    /// and its partners' inverse collections serialize as references instead of recursing.
    /// </summary>
    [KnownType(typeof(Area))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(NotificacionAccion))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(Notificacion))]
    [DataContract(IsReference=true)]
    public class Notificacion: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field. The empty private setter drops any value given to it,
        /// so on deserialization the key arrives only through IDNotificacion.
        /// </summary>
        [DataMember]
        public long ID 
        {
            get { return _iDNotificacion; }
            private set { }
        }
    
        /// <summary>
        /// Static form of IDPropertyName, for callers that have only the type; both return the same
        /// key property name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName 
        {
            get { return "IDNotificacion"; }
        }
    
        /// <summary>
        /// The private setter is empty, so a deserialized value is dropped and the getter always
        /// answers the constant name.
        /// </summary>
        [DataMember]
        public string IDPropertyName 
        {
            get { return "IDNotificacion"; }
            private set { }
        }
    
        /// <summary>
        /// Always true because the key is the single IDNotificacion column.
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
        /// Primary key. The equality check comes first, so assigning the current value never
        /// throws, whatever the tracker state.
        /// </summary>
        [DataMember]
        public long IDNotificacion
        {
            get { return _iDNotificacion; }
            set
            {
                if (_iDNotificacion != value)
                {
                    // Example: an entity loaded with tracking enabled and state Unchanged throws
                    // when its key is set from 5 to 6. The same assignment passes on a new Added
                    // entity or before StartTracking, so the key must be settled before tracking
                    // begins.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDNotificacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDNotificacion = value;
                    // The key setter records no original value, unlike the other scalars, because
                    // a tracked key can only change while Added.
                    OnPropertyChanged("IDNotificacion");
                }
            }
        }
        private long _iDNotificacion;
    
        [DataMember]
        public string Titulo
        {
            get { return _titulo; }
            set
            {
                if (_titulo != value)
                {
                    // The original value is recorded before the field is overwritten, so the
                    // tracker sees the value held before this assignment.
                    ChangeTracker.RecordOriginalValue("Titulo", _titulo);
                    _titulo = value;
                    OnPropertyChanged("Titulo");
                }
            }
        }
        private string _titulo;
    
        [DataMember]
        public string Mensaje
        {
            get { return _mensaje; }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }
        private string _mensaje;
    
        /// <summary>
        /// The setter is internal, so code outside this assembly sets the type through the
        /// TipoNotificacion enum property instead of the raw integer.
        /// </summary>
        [DataMember]
        public int tTipoNotificacion
        {
            get { return _tTipoNotificacion; }
            internal set
            {
                if (_tTipoNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoNotificacion", _tTipoNotificacion);
                    _tTipoNotificacion = value;
                    OnPropertyChanged("tTipoNotificacion");
                }
            }
        }
        private int _tTipoNotificacion;
    
        /// <summary>
        /// Raw state code. External code goes through the EstadoNotificacion enum wrapper because
        /// the setter is internal.
        /// </summary>
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            internal set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }
        private int _tEstado;
    
        [DataMember]
        public System.DateTime FechaNotificacion
        {
            get { return _fechaNotificacion; }
            set
            {
                if (_fechaNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaNotificacion", _fechaNotificacion);
                    _fechaNotificacion = value;
                    OnPropertyChanged("FechaNotificacion");
                }
            }
        }
        private System.DateTime _fechaNotificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaLimite
        {
            get { return _fechaLimite; }
            set
            {
                // On Nullable<DateTime>, the lifted != treats a change from null to a date, or
                // from a date to null, as a change, while two nulls compare equal and are skipped.
                if (_fechaLimite != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaLimite", _fechaLimite);
                    _fechaLimite = value;
                    OnPropertyChanged("FechaLimite");
                }
            }
        }
        private Nullable<System.DateTime> _fechaLimite;
    
        [DataMember]
        public Nullable<System.DateTime> FechaCerrado
        {
            get { return _fechaCerrado; }
            set
            {
                if (_fechaCerrado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCerrado", _fechaCerrado);
                    _fechaCerrado = value;
                    OnPropertyChanged("FechaCerrado");
                }
            }
        }
        private Nullable<System.DateTime> _fechaCerrado;
    
        /// <summary>
        /// Foreign key of the assigned user, paired with the UsuarioAsignado reference, which
        /// FixupUsuarioAsignado keeps in step.
        /// </summary>
        [DataMember]
        public Nullable<long> IDUsuarioAsignado
        {
            get { return _iDUsuarioAsignado; }
            set
            {
                if (_iDUsuarioAsignado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAsignado", _iDUsuarioAsignado);
                    // During deserialization the key and the reference can be read in any order,
                    // so the mismatch check is skipped there to avoid dropping a reference that
                    // was just read.
                    if (!IsDeserializing)
                    {
                        // Example: the user with IDUsuario 5 is attached and the key is set to 7.
                        // Clearing the reference runs FixupUsuarioAsignado, which removes this
                        // entity from that user's Notificaciones and re-enters this setter with
                        // null. The field still holds 5 at that point, so it becomes null. Control
                        // then returns here and the field ends at 7 with no attached user.
                        if (UsuarioAsignado != null && UsuarioAsignado.IDUsuario != value)
                        {
                            UsuarioAsignado = null;
                        }
                    }
                    _iDUsuarioAsignado = value;
                    OnPropertyChanged("IDUsuarioAsignado");
                }
            }
        }
        private Nullable<long> _iDUsuarioAsignado;
    
        /// <summary>
        /// Company key. It is not nullable, so FixupEmpresa never clears it when the reference is
        /// removed.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing)
                    {
                        // Clearing Empresa runs FixupEmpresa, which removes this entity from the
                        // old company's collection but leaves the key alone. This setter then
                        // stores the new id without reentry.
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
    
        [DataMember]
        public Nullable<long> IDSucursalOrigen
        {
            get { return _iDSucursalOrigen; }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    if (!IsDeserializing)
                    {
                        // Same rule as the other keys: a loaded branch whose IDSucursal differs
                        // from the new value is detached, so the reference and the key cannot
                        // disagree.
                        if (SucursalOrigen != null && SucursalOrigen.IDSucursal != value)
                        {
                            SucursalOrigen = null;
                        }
                    }
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }
        private Nullable<long> _iDSucursalOrigen;
    
        [DataMember]
        public Nullable<long> IDSucursalDestino
        {
            get { return _iDSucursalDestino; }
            set
            {
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    if (!IsDeserializing)
                    {
                        // Detaching the destination branch runs FixupSucursalDestino, which nulls
                        // this key through the setter before the outer assignment stores the new
                        // value.
                        if (SucursalDestino != null && SucursalDestino.IDSucursal != value)
                        {
                            SucursalDestino = null;
                        }
                    }
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }
        private Nullable<long> _iDSucursalDestino;
    
        [DataMember]
        public Nullable<long> IDArea
        {
            get { return _iDArea; }
            set
            {
                if (_iDArea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArea", _iDArea);
                    if (!IsDeserializing)
                    {
                        // A mismatched Area is dropped here. FixupArea then briefly sets IDArea to
                        // null before the new value is written.
                        if (Area != null && Area.IDArea != value)
                        {
                            Area = null;
                        }
                    }
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
                }
            }
        }
        private Nullable<long> _iDArea;
    
        /// <summary>
        /// Raw code of the kind of entity the notification points at. It is exposed as the Entidad
        /// enum and paired with IDEntidad.
        /// </summary>
        [DataMember]
        public int tEntidad
        {
            get { return _tEntidad; }
            internal set
            {
                if (_tEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }
        private int _tEntidad;
    
        /// <summary>
        /// Plain id with no navigation property, so changing it never detaches a reference. Its
        /// meaning depends on tEntidad.
        /// </summary>
        [DataMember]
        public Nullable<long> IDEntidad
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
        private Nullable<long> _iDEntidad;
    
        [DataMember]
        public Nullable<long> IDNotificacionRelacionada
        {
            get { return _iDNotificacionRelacionada; }
            set
            {
                if (_iDNotificacionRelacionada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDNotificacionRelacionada", _iDNotificacionRelacionada);
                    if (!IsDeserializing)
                    {
                        // Handles the self-reference: if the parent notification loaded here has
                        // another IDNotificacion, it is detached. Its fixup removes this entity
                        // from the parent's NotificacionesRelacionadas.
                        if (NotificacionRelacionada != null && NotificacionRelacionada.IDNotificacion != value)
                        {
                            NotificacionRelacionada = null;
                        }
                    }
                    _iDNotificacionRelacionada = value;
                    OnPropertyChanged("IDNotificacionRelacionada");
                }
            }
        }
        private Nullable<long> _iDNotificacionRelacionada;
    
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion are audit columns.
        /// They are tracked like any other scalar, and nothing in this class fills them.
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
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato6 are untyped extra slots, three nullable numbers and three strings, and
        /// each is tracked like the other scalars.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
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
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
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
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
        {
            get { return _dato3; }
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
        private Nullable<double> _dato3;
    
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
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
        private string _dato4;
    
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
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
        private string _dato5;
    
        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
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
        private string _dato6;
    
        /// <summary>
        /// On byte[], != compares references, not contents. Assigning a new array with the same
        /// bytes still records an original value and marks the entity Modified.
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
    
        [DataMember]
        public Area Area
        {
            get { return _area; }
            set
            {
                // ReferenceEquals makes reassigning the same instance a no-op, so no fixup or
                // notification runs.
                if (!ReferenceEquals(_area, value))
                {
                    // When the tracker's ManualPropertySet flag is on, only the field changes. No
                    // inverse collection is updated, no key is copied and no event is raised, so
                    // the caller must keep the key consistent.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _area;
                    _area = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupArea(previousValue); OnNavigationPropertyChanged("Area"); }
                }
            }
        }
        private Area _area;
    
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupEmpresa(previousValue); OnNavigationPropertyChanged("Empresa"); }
                }
            }
        }
        private Empresa _empresa;
    
        /// <summary>
        /// Actions belonging to this notification; FixupAcciones keeps each action's Notificacion
        /// back-reference pointing here.
        /// </summary>
        [DataMember]
        public TrackableCollection<NotificacionAccion> Acciones
        {
            get
            {
                // The collection is created lazily, and the handler is attached at creation, so
                // adding through a reference obtained from this getter always runs FixupAcciones.
                if (_acciones == null)
                {
                    _acciones = new TrackableCollection<NotificacionAccion>();
                    _acciones.CollectionChanged += FixupAcciones;
                }
                return _acciones;
            }
            set
            {
                if (!ReferenceEquals(_acciones, value))
                {
                    // Swapping the whole collection records nothing in the tracker; only
                    // item-level events do. So the swap is refused while tracking is on, unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one, so later edits
                    // to a discarded collection no longer rewrite the back-references of this
                    // entity's actions.
                    if (_acciones != null)
                    {
                        _acciones.CollectionChanged -= FixupAcciones;
                    }
                    _acciones = value;
                    if (_acciones != null)
                    {
                        _acciones.CollectionChanged += FixupAcciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Acciones");
                }
            }
        }
        private TrackableCollection<NotificacionAccion> _acciones;
    
        /// <summary>
        /// Child notifications whose NotificacionRelacionada is this entity; the inverse side of
        /// the self-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<Notificacion> NotificacionesRelacionadas
        {
            get
            {
                if (_notificacionesRelacionadas == null)
                {
                    _notificacionesRelacionadas = new TrackableCollection<Notificacion>();
                    _notificacionesRelacionadas.CollectionChanged += FixupNotificacionesRelacionadas;
                }
                return _notificacionesRelacionadas;
            }
            set
            {
                if (!ReferenceEquals(_notificacionesRelacionadas, value))
                {
                    // The same guard as Acciones: while tracking is enabled, a replaced collection
                    // could not be recorded item by item, so the swap is rejected unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_notificacionesRelacionadas != null)
                    {
                        _notificacionesRelacionadas.CollectionChanged -= FixupNotificacionesRelacionadas;
                    }
                    _notificacionesRelacionadas = value;
                    if (_notificacionesRelacionadas != null)
                    {
                        _notificacionesRelacionadas.CollectionChanged += FixupNotificacionesRelacionadas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("NotificacionesRelacionadas");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificacionesRelacionadas;
    
        /// <summary>
        /// Parent notification. FixupNotificacionRelacionada adds this entity to the parent's
        /// NotificacionesRelacionadas and copies the parent's key into IDNotificacionRelacionada.
        /// </summary>
        [DataMember]
        public Notificacion NotificacionRelacionada
        {
            get { return _notificacionRelacionada; }
            set
            {
                if (!ReferenceEquals(_notificacionRelacionada, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _notificacionRelacionada;
                    _notificacionRelacionada = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupNotificacionRelacionada(previousValue); OnNavigationPropertyChanged("NotificacionRelacionada"); }
                }
            }
        }
        private Notificacion _notificacionRelacionada;
    
        /// <summary>
        /// Origin branch; its inverse collection on Sucursal is NotificacionesOrigen.
        /// </summary>
        [DataMember]
        public Sucursal SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set
            {
                if (!ReferenceEquals(_sucursalOrigen, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalOrigen;
                    _sucursalOrigen = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupSucursalOrigen(previousValue); OnNavigationPropertyChanged("SucursalOrigen"); }
                }
            }
        }
        private Sucursal _sucursalOrigen;
    
        /// <summary>
        /// Destination branch. Its inverse collection is NotificacionesDestino, separate from the
        /// origin one, so one branch can hold a notification on both sides.
        /// </summary>
        [DataMember]
        public Sucursal SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                if (!ReferenceEquals(_sucursalDestino, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalDestino;
                    _sucursalDestino = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupSucursalDestino(previousValue); OnNavigationPropertyChanged("SucursalDestino"); }
                }
            }
        }
        private Sucursal _sucursalDestino;
    
        /// <summary>
        /// Assigned user; its inverse collection is Usuario.Notificaciones.
        /// </summary>
        [DataMember]
        public Usuario UsuarioAsignado
        {
            get { return _usuarioAsignado; }
            set
            {
                if (!ReferenceEquals(_usuarioAsignado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAsignado;
                    _usuarioAsignado = value;
                    if (!ChangeTracker.ManualPropertySet) { FixupUsuarioAsignado(previousValue); OnNavigationPropertyChanged("UsuarioAsignado"); }
                }
            }
        }
        private Usuario _usuarioAsignado;

        #endregion

        #region ChangeTracking
    
        #region PropertyChanged
    
        /// <summary>
        /// An Added entity stays Added, so a scalar edit before saving does not turn the insert
        /// into an update. A Deleted entity stays Deleted. Any other state becomes Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) 
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the event without touching the state. A reference change marks the entity
        /// Modified only through the key setter that its fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so the event is reachable only through an
        /// INotifyPropertyChanged reference. It forwards to the private event raised by both notify
        /// methods.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region ChangeTracker
    
        /// <summary>
        /// Every property setter reads this getter, so the tracker is created the first time any
        /// property is set, which is inside the constructor.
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
                // Replacing the tracker, for example during deserialization, moves the
                // state-changing handler to the new instance. Otherwise the cleanup on delete
                // would listen to a tracker that is no longer used.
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
    
        #endregion
        #region ChangeTracking Methods
        
        /// <summary>
        /// On a change to Deleted, this entity is unlinked from all its partners, so they no longer
        /// list it in their collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                    ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for another tracker's state-changing event. It marks this entity deleted when
        /// that tracker moves to Deleted, which is how a delete can cascade to it. The subscription
        /// is made outside this method.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Set only between the OnDeserializing and OnDeserialized callbacks. The fixups and the
        /// key setters check it to avoid working on a half-built graph.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before any data member is read, so every setter and fixup triggered by the
        /// serializer sees the flag.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after the whole object has been read, so the values set by
            // the serializer are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Setting each reference to null runs its fixup, which removes this entity from the
        /// partner's inverse collection and, except for Empresa, nulls the matching key. The two
        /// collections are emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Area = null;
            Empresa = null;
            Acciones.Clear();
            NotificacionesRelacionadas.Clear();
            NotificacionRelacionada = null;
            SucursalOrigen = null;
            SucursalDestino = null;
            UsuarioAsignado = null;
        }

        #endregion

        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// Moves this entity from the previous area's Notificaciones to the new area's, then syncs
        /// IDArea. With tracking enabled it records the original reference and starts tracking on
        /// the new area. All calls in this class use skipKeys false, so a null Area always nulls
        /// IDArea.
        /// </summary>
        private void FixupArea(Area previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.Notificaciones.Contains(this))
            {
                previousValue.Notificaciones.Remove(this);
            }
    
            // Contains guards the Add, so repeated fixups never put this entity into the
            // collection twice.
            if (Area != null)
            {
                if (!Area.Notificaciones.Contains(this))
                {
                    Area.Notificaciones.Add(this);
                }
                // Goes through the IDArea setter. The value equals the attached area's id, so its
                // mismatch check keeps the reference, and the key change is recorded and marks the
                // entity Modified.
                IDArea = Area.IDArea;
            }
            else if (!skipKeys)
            {
                IDArea = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the area changes from A to B, and A is recorded as the original. When
                // it is changed back to A, the recorded original equals the current reference, so
                // the entry is removed and the association no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Area")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Area"], Area))
                {
                    ChangeTracker.OriginalValues.Remove("Area");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Area", previousValue);
                }
                // The newly attached area starts tracking too, so later edits to it are recorded
                // in the same graph.
                if (Area != null && !Area.ChangeTracker.ChangeTrackingEnabled)
                {
                    Area.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupArea without skipKeys. Because IDEmpresa is not nullable, removing
        /// the company leaves the last key in place, and Validate accepts the entity as long as
        /// that key is not 0.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.Notificaciones.Contains(this))
            {
                previousValue.Notificaciones.Remove(this);
            }
    
            if (Empresa != null)
            {
                if (!Empresa.Notificaciones.Contains(this))
                {
                    Empresa.Notificaciones.Add(this);
                }
                // The key is copied only when it differs, which avoids running the IDEmpresa
                // setter when the reference and the key already agree.
                if (IDEmpresa != Empresa.IDEmpresa)
                {
                    IDEmpresa = Empresa.IDEmpresa;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Empresa"], Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixup for the self-reference. Adding this entity to the parent's
        /// NotificacionesRelacionadas raises the parent's FixupNotificacionesRelacionadas, which
        /// sets NotificacionRelacionada back to the same parent. ReferenceEquals then stops the
        /// recursion.
        /// </summary>
        private void FixupNotificacionRelacionada(Notificacion previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.NotificacionesRelacionadas.Contains(this))
            {
                previousValue.NotificacionesRelacionadas.Remove(this);
            }
    
            if (NotificacionRelacionada != null)
            {
                if (!NotificacionRelacionada.NotificacionesRelacionadas.Contains(this))
                {
                    NotificacionRelacionada.NotificacionesRelacionadas.Add(this);
                }
                // Copies the parent's key. For a parent not yet saved, whose IDNotificacion is
                // still 0, the key becomes 0 rather than null.
                IDNotificacionRelacionada = NotificacionRelacionada.IDNotificacion;
            }
            else if (!skipKeys)
            {
                IDNotificacionRelacionada = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("NotificacionRelacionada")
                    && ReferenceEquals(ChangeTracker.OriginalValues["NotificacionRelacionada"], NotificacionRelacionada))
                {
                    ChangeTracker.OriginalValues.Remove("NotificacionRelacionada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("NotificacionRelacionada", previousValue);
                }
                if (NotificacionRelacionada != null && !NotificacionRelacionada.ChangeTracker.ChangeTrackingEnabled)
                {
                    NotificacionRelacionada.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps NotificacionesOrigen on the old and new branch in step and copies IDSucursal into
        /// IDSucursalOrigen. A null branch clears the key.
        /// </summary>
        private void FixupSucursalOrigen(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.NotificacionesOrigen.Contains(this))
            {
                previousValue.NotificacionesOrigen.Remove(this);
            }
    
            if (SucursalOrigen != null)
            {
                if (!SucursalOrigen.NotificacionesOrigen.Contains(this))
                {
                    SucursalOrigen.NotificacionesOrigen.Add(this);
                }
                IDSucursalOrigen = SucursalOrigen.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursalOrigen = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the branch is set back to the recorded original, the original entry is
                // removed instead of stored again.
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalOrigen"], SucursalOrigen))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                }
                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalOrigen.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirror of FixupSucursalOrigen for the destination side, using NotificacionesDestino and
        /// IDSucursalDestino.
        /// </summary>
        private void FixupSucursalDestino(Sucursal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.NotificacionesDestino.Contains(this))
            {
                previousValue.NotificacionesDestino.Remove(this);
            }
    
            if (SucursalDestino != null)
            {
                if (!SucursalDestino.NotificacionesDestino.Contains(this))
                {
                    SucursalDestino.NotificacionesDestino.Add(this);
                }
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
            else if (!skipKeys)
            {
                IDSucursalDestino = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalDestino"], SucursalDestino))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                }
                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalDestino.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Moves this entity between users' Notificaciones and syncs IDUsuarioAsignado. The
        /// IDUsuarioAsignado setter can call back into this method when it drops a mismatched user,
        /// and the equality checks end that loop after one nested pass.
        /// </summary>
        private void FixupUsuarioAsignado(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
            if (previousValue != null && previousValue.Notificaciones.Contains(this))
            {
                previousValue.Notificaciones.Remove(this);
            }
    
            if (UsuarioAsignado != null)
            {
                if (!UsuarioAsignado.Notificaciones.Contains(this))
                {
                    UsuarioAsignado.Notificaciones.Add(this);
                }
                IDUsuarioAsignado = UsuarioAsignado.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioAsignado = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAsignado")
                    && ReferenceEquals(ChangeTracker.OriginalValues["UsuarioAsignado"], UsuarioAsignado))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAsignado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAsignado", previousValue);
                }
                if (UsuarioAsignado != null && !UsuarioAsignado.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAsignado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every change to Acciones. Added actions are pointed back at this notification,
        /// and removed actions are released.
        /// </summary>
        private void FixupAcciones(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Setting item.Notificacion hands the action its back-reference. Tracking is
                // started on the item before the addition is recorded, so an untracked action
                // joins the tracked graph.
                foreach (NotificacionAccion item in e.NewItems)
                {
                    item.Notificacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Acciones", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (NotificacionAccion item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An action
                    // already moved to another notification keeps its new parent even when the old
                    // collection reports the removal.
                    if (ReferenceEquals(item.Notificacion, this))
                    {
                        item.Notificacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Acciones", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Inverse of FixupNotificacionRelacionada. Example:
        /// parent.NotificacionesRelacionadas.Add(child) sets child.NotificacionRelacionada to
        /// parent. The child's fixup finds itself already in the collection, does not add it again,
        /// and copies parent.IDNotificacion into its key.
        /// </summary>
        private void FixupNotificacionesRelacionadas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) // this will be fixed up after deserialization completes
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Notificacion item in e.NewItems)
                {
                    item.NotificacionRelacionada = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("NotificacionesRelacionadas", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Notificacion item in e.OldItems)
                {
                    // As with actions, a child already reassigned to another parent is left alone
                    // when it is removed from this collection.
                    if (ReferenceEquals(item.NotificacionRelacionada, this))
                    {
                        item.NotificacionRelacionada = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("NotificacionesRelacionadas", item);
                    }
                }
            }
        }

        #endregion

        #region Override Method

        /// <summary>
        /// A positive key gives the key itself, truncated to int in the default unchecked context,
        /// so 4294967297 hashes to 1. An unsaved entity with ID 0 uses the reference hash, so its
        /// hash changes once a key is assigned, and it should not stay in a hash-based collection
        /// across that change.
        /// </summary>
        public override int GetHashCode()
        {
            if(ID > 0)
                return (int) ID;
                
            return base.GetHashCode();
        }

        #endregion

        #region Propiedades Ampliadas

        /// <summary>
        /// The cast has no range check, so any stored integer maps to an enum value even if no
        /// member is defined for it.
        /// </summary>
        public TipoNotificacion TipoNotificacion
        {
            get { return (TipoNotificacion)tTipoNotificacion; }
            set { tTipoNotificacion = (int)value; }
        }
    
        public EstadoNotificacion EstadoNotificacion
        {
            get { return (EstadoNotificacion)tEstado; }
            set { tEstado = (int)value; }
        }

        /// <summary>
        /// Enum view of tEntidad, which tells how IDEntidad is to be read.
        /// </summary>
        public EntidadNotificacion Entidad
        { 
            get { return (EntidadNotificacion)tEntidad; }
            set { tEntidad = (int)value; }
        }

        #endregion

        #region Constructores Adicionales

        /// <summary>
        /// The defaults are assigned through the enum wrappers and the setters, so each one that
        /// differs from the field's zero value creates the tracker, records an original and raises
        /// change notification. FechaNotificacion starts at midnight of the current local date.
        /// </summary>
        public Notificacion()
        {
            EstadoNotificacion = EstadoNotificacion.SIN_ASIGNAR;
            TipoNotificacion = TipoNotificacion.MENSAJE;
            Entidad = EntidadNotificacion.NINGUNA;

            FechaNotificacion = DateTime.Today;
        }
        #endregion

        #region Metodos Adicionales

        /// <summary>
        /// Shortens the current Mensaje with the static overload below.
        /// </summary>
        public string GetShortDescription()
        {
            return GetShortDescription(Mensaje);
        }

        /// <summary>
        /// Null or empty gives an empty string. Longer than 150 characters gives the first 150 plus
        /// "...", so a 200-character message becomes 153 characters. Exactly 150 is returned
        /// unchanged.
        /// </summary>
        public static string GetShortDescription(string mensaje)
        {
            if (String.IsNullOrEmpty(mensaje))
                return "";

            if (mensaje.Length > 150)
                return mensaje.Substring(0,150) + "...";

            return mensaje;
        }

        #endregion

        /// <summary>
        /// Equality is delegated to IsEntityEqual, while GetHashCode above is based on the key.
        /// </summary>
        public override bool Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }


        /// <summary>
        /// String concatenation treats a null Titulo as empty, so an untitled notification prints
        /// as ": " followed by the short description.
        /// </summary>
        public override string ToString()
        {
            return Titulo + ": " + this.GetShortDescription();
        }


        /// <summary>
        /// Trims the title and the message, then requires both to be non-empty and a company to be
        /// set. Writing back through the setters marks the entity Modified when trimming changes a
        /// value.
        /// </summary>
        void ISTEntity.Validate()
        {
            Titulo = StringUtils.TrimOrEmpty(Titulo);
            Mensaje = StringUtils.TrimOrEmpty(Mensaje);

            if (String.IsNullOrEmpty(Titulo))
                throw new InvalidPropertyValueException(this, "Titulo");

            if (String.IsNullOrEmpty(Mensaje))
                throw new InvalidPropertyValueException(this, "Mensaje");

            DateTime fecha = FechaNotificacion; // No debe ser null, validacion implicita.

            // Either the key or the reference satisfies the rule. A new company that is not yet
            // saved, with IDEmpresa 0 but Empresa set, passes.
            if (IDEmpresa == 0 && Empresa == null)
                throw new InvalidPropertyValueException(this, "Empresa");
        }


        /// <summary>
        /// Declares no unique-key constraints for this entity.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }

    }
}
