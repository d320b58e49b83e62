/*
 * Defines a change-tracking entity for a cash-movement type: a code, a name, a sign, flags, audit
 * fields, free data slots, optional authorizing role and user, and four child collections. Each
 * scalar setter skips equal values; otherwise it records the old value in the shared ChangeTracker
 * and raises PropertyChanged, which also moves an unchanged entity to Modified. Reference and
 * collection setters call fixup methods that keep both sides of each association and the matching
 * foreign keys in step. While IsDeserializing is true, every fixup is skipped. Once
 * deserialization finishes, tracking is switched on, and from then on the key can only change
 * while the entity is Added.
 */
namespace MileLio.Entities
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    #endregion Namespaces

    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so the cycles between
    /// this type and its related entities serialize once instead of recursing. The KnownType list
    /// lets the serializer resolve each related entity type that can appear in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(MovimientoCaja))]
    [KnownType(typeof(ArqueoValorCaja))]
    [KnownType(typeof(Rol))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(TipoMovimientoCajaEmpresa))]
    public class TipoMovimientoCaja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Publicly available Signo property to manipulate it as an enum and not as an int
        /// </summary>
        public Signo Signo
        {
            get
            {
                // The stored int is cast straight to the enum with no range check. An integer that
                // is not a defined Signo member comes back as an undefined enum value rather than
                // failing.
                return (Signo)this.tSigno;
            }
            set
            {
                // Goes through the tSigno setter, so a sign change is recorded and marks the
                // entity Modified like any other scalar. tSigno's own setter is internal, so
                // outside this assembly the sign is set only through this property.
                this.tSigno = (int)value;
            }
        }

        #region ISTEntity Members

        /// <summary>
        /// Normalizes and then checks the two required text fields, throwing
        /// InvalidPropertyValueException that names the first failing property.
        /// </summary>
        public void Validate()
        {
            // The normalized values are written back through the setters. If normalizing changes a
            // value, the change is recorded and raises PropertyChanged like a user edit.
            this.Nombre = this.Nombre.TrimOrEmpty();
            this.Codigo = this.Codigo.TrimOrEmpty();
            // Nombre is tested before Codigo, so when both are empty the exception names Nombre.
            if (String.IsNullOrEmpty(this.Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (String.IsNullOrEmpty(this.Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Builds two constraints, each from one property expression, one on Codigo and one on
            // Nombre. A new list is returned on each call.
            List<UniqueConstraint> uqs = new List<UniqueConstraint>
												 {
													new UniqueConstraint<TipoMovimientoCaja>(null, x => x.Codigo),
                                                    new UniqueConstraint<TipoMovimientoCaja>(null, x => x.Nombre)
												 };

            return uqs;
        }

        public override string ToString()
        {
            // For Codigo "EF" and Nombre "Efectivo" this gives "EF - Efectivo". A null part
            // concatenates as an empty string, so a missing Codigo gives " - Efectivo".
            return this.Codigo + " - " + this.Nombre;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to STEntityExtensions.IsEntityEqual. GetHashCode at the end of
            // the class is the matching override.
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        #endregion ISTEntity Members


        #region ISTEntity Members

        [DataMember]
        public long ID
        {
            // Always reflects IDTipoMovimientoCaja, so the generic ID and the typed key cannot
            // drift apart.
            get { return IDTipoMovimientoCaja; }
            // The empty private setter gives the serializer a setter to call, but any incoming
            // value is discarded. The ID still comes only from IDTipoMovimientoCaja.
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            // Must match the key property's name exactly, because it is returned as a plain string
            // with no compile-time link to the property.
            get { return "IDTipoMovimientoCaja"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoMovimientoCaja"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            // The key is the single IDTipoMovimientoCaja property, so the one-property-ID flags
            // are constant true.
            get { return true; }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        #endregion ISTEntity Members

        [DataMember]
        public long IDTipoMovimientoCaja
        {
            get
            {
                return _iDTipoMovimientoCaja;
            }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    // The key can change only while tracking is off or the entity is in the Added
                    // state; otherwise this throws. Assigning the value it already holds never
                    // reaches this check, because of the equality test above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoMovimientoCaja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
                }
            }
        }
        private long _iDTipoMovimientoCaja;

        [DataMember]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                // String != compares by value, so assigning equal text records nothing and does
                // not mark the entity Modified.
                if (_codigo != value)
                {
                    // The old value is recorded before the field is overwritten so the tracker
                    // captures what was there first. OnPropertyChanged then updates the entity
                    // state.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public bool InternoSistema
        {
            get
            {
                return _internoSistema;
            }
            set
            {
                if (_internoSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("InternoSistema", _internoSistema);
                    _internoSistema = value;
                    OnPropertyChanged("InternoSistema");
                }
            }
        }
        private bool _internoSistema;

        [DataMember]
        public bool RequiereDescripcion
        {
            get
            {
                return _requiereDescripcion;
            }
            set
            {
                if (_requiereDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereDescripcion", _requiereDescripcion);
                    _requiereDescripcion = value;
                    OnPropertyChanged("RequiereDescripcion");
                }
            }
        }
        private bool _requiereDescripcion;

        [DataMember]
        public int tSigno
        {
            get
            {
                return _tSigno;
            }
            // Internal, so code outside this assembly changes the sign through the Signo enum
            // property.
            internal set
            {
                if (_tSigno != value)
                {
                    ChangeTracker.RecordOriginalValue("tSigno", _tSigno);
                    _tSigno = value;
                    OnPropertyChanged("tSigno");
                }
            }
        }
        private int _tSigno;

        [DataMember]
        public Nullable<long> IDUsuarioAutoriza
        {
            get
            {
                return _iDUsuarioAutoriza;
            }
            set
            {
                if (_iDUsuarioAutoriza != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAutoriza", _iDUsuarioAutoriza);
                    // While deserializing, only the key is assigned, because the navigation
                    // reference may not have arrived yet and must not be cleared.
                    if (!IsDeserializing)
                    {
                        // A loaded user whose IDUsuario differs from the new key is dropped. For
                        // example, going from 7 to 9 sets UsuarioAutoriza to null. That runs
                        // FixupUsuarioAutoriza, which removes this entity from the old user's
                        // collection and re-enters this setter to set the key to null. Execution
                        // then comes back here, and the line below stores 9.
                        if (this.UsuarioAutoriza != null && this.UsuarioAutoriza.IDUsuario != value)
                        {
                            this.UsuarioAutoriza = null;
                        }
                    }
                    // Runs after any clearing above, so the final stored key is always the value
                    // passed in, even though the nested fixup briefly set it to null.
                    this._iDUsuarioAutoriza = value;
                    this.OnPropertyChanged("IDUsuarioAutoriza");
                }
            }
        }
        private Nullable<long> _iDUsuarioAutoriza;

        [DataMember]
        public Nullable<long> IDRolAutoriza
        {
            get
            {
                return _iDRolAutoriza;
            }
            set
            {
                if (_iDRolAutoriza != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRolAutoriza", _iDRolAutoriza);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDUsuarioAutoriza: a loaded role with a different IDRol is
                        // detached. Its fixup nulls the key, which the next line then overwrites
                        // with the new value.
                        if (this.RolAutoriza != null && this.RolAutoriza.IDRol != value)
                        {
                            this.RolAutoriza = null;
                        }
                    }
                    this._iDRolAutoriza = value;
                    this.OnPropertyChanged("IDRolAutoriza");
                }
            }
        }
        private Nullable<long> _iDRolAutoriza;

        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
            get
            {
                return _fechaCreacion;
            }
            set
            {
                // DateTime != compares ticks only, so changing only the Kind of an otherwise equal
                // value is not recorded.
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
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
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
        public Nullable<DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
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
        private Nullable<DateTime> _fechaModificacion;

        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                // Nullable double comparison follows IEEE rules, where NaN is never equal to NaN.
                // Assigning NaN over NaN is therefore recorded and marks the entity Modified each
                // time.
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
            get
            {
                return _dato2;
            }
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
            get
            {
                return _dato3;
            }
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
            get
            {
                return _dato4;
            }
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
            get
            {
                return _dato5;
            }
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
            get
            {
                return _dato6;
            }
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

        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference, so assigning a new byte array with identical
                // contents still records the old one and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;

        [DataMember]
        public bool Borrado
        {
            get
            {
                return _borrado;
            }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        [DataMember]
        public bool HabilitadoMovimientoManual
        {
            get
            {
                return _habilitadoMovimientoManual;
            }
            set
            {
                if (_habilitadoMovimientoManual != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadoMovimientoManual", _habilitadoMovimientoManual);
                    _habilitadoMovimientoManual = value;
                    OnPropertyChanged("HabilitadoMovimientoManual");
                }
            }
        }
        private bool _habilitadoMovimientoManual;

        [DataMember]
        public bool EsDeposito
        {
            get
            {
                return _esDeposito;
            }
            set
            {
                if (_esDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("EsDeposito", _esDeposito);
                    _esDeposito = value;
                    OnPropertyChanged("EsDeposito");
                }
            }
        }
        private bool _esDeposito;

        [DataMember]
        public bool RequiereAutorizacion
        {
            get
            {
                return _requiereAutorizacion;
            }
            set
            {
                if (_requiereAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereAutorizacion", _requiereAutorizacion);
                    _requiereAutorizacion = value;
                    OnPropertyChanged("RequiereAutorizacion");
                }
            }
        }
        private bool _requiereAutorizacion;

        [DataMember]
        public TrackableCollection<MovimientoCaja> MovimientosCaja
        {
            get
            {
                // Created on first read and wired to its fixup handler at once, so items added
                // through the getter are always fixed up.
                if (_movimientosCaja == null)
                {
                    _movimientosCaja = new TrackableCollection<MovimientoCaja>();
                    _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                }
                return _movimientosCaja;
            }
            set
            {
                if (!ReferenceEquals(_movimientosCaja, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ChangeTracker.ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one so that edits to
                    // a discarded collection no longer touch this entity. Items already inside the
                    // new collection raise no CollectionChanged, so they are not fixed up by this
                    // assignment.
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged -= FixupMovimientosCaja;
                    }
                    _movimientosCaja = value;
                    if (_movimientosCaja != null)
                    {
                        _movimientosCaja.CollectionChanged += FixupMovimientosCaja;
                    }
                    // Collection replacement raises only a change notification;
                    // OnNavigationPropertyChanged does not change the entity state.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MovimientosCaja");
                }
            }
        }
        private TrackableCollection<MovimientoCaja> _movimientosCaja;

        [DataMember]
        public Rol RolAutoriza
        {
            get
            {
                return _rolAutoriza;
            }
            set
            {
                if (!ReferenceEquals(_rolAutoriza, value))
                {
                    // With ManualPropertySet on, the field is assigned without fixup or
                    // notification. The previous value is then not needed, so null is kept.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _rolAutoriza;
                    _rolAutoriza = value;
                    // Otherwise the fixup runs first, so both sides of the link and IDRolAutoriza
                    // are updated before listeners hear of the change.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRolAutoriza(previousValue);
                        OnNavigationPropertyChanged("RolAutoriza");
                    }
                }
            }
        }
        private Rol _rolAutoriza;

        [DataMember]
        public TrackableCollection<TipoDocumento> TiposDocumentos
        {
            get
            {
                if (_tiposDocumentos == null)
                {
                    _tiposDocumentos = new TrackableCollection<TipoDocumento>();
                    _tiposDocumentos.CollectionChanged += FixupTiposDocumentos;
                }
                return _tiposDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposDocumentos != null)
                    {
                        _tiposDocumentos.CollectionChanged -= FixupTiposDocumentos;
                    }
                    _tiposDocumentos = value;
                    if (_tiposDocumentos != null)
                    {
                        _tiposDocumentos.CollectionChanged += FixupTiposDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposDocumentos");
                }
            }
        }
        private TrackableCollection<TipoDocumento> _tiposDocumentos;

        [DataMember]
        public Usuario UsuarioAutoriza
        {
            get
            {
                return _usuarioAutoriza;
            }
            set
            {
                if (!ReferenceEquals(_usuarioAutoriza, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuarioAutoriza;
                    _usuarioAutoriza = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioAutoriza(previousValue);
                        OnNavigationPropertyChanged("UsuarioAutoriza");
                    }
                }
            }
        }
        private Usuario _usuarioAutoriza;

        [DataMember]
        public TrackableCollection<TipoMovimientoCajaEmpresa> TiposMovimientosCajaEmpresa
        {
            get
            {
                if (_tiposMovimientosCajaEmpresa == null)
                {
                    _tiposMovimientosCajaEmpresa = new TrackableCollection<TipoMovimientoCajaEmpresa>();
                    _tiposMovimientosCajaEmpresa.CollectionChanged += FixupTiposMovimientosCajaEmpresa;
                }
                return _tiposMovimientosCajaEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_tiposMovimientosCajaEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMovimientosCajaEmpresa != null)
                    {
                        _tiposMovimientosCajaEmpresa.CollectionChanged -= FixupTiposMovimientosCajaEmpresa;
                    }
                    _tiposMovimientosCajaEmpresa = value;
                    if (_tiposMovimientosCajaEmpresa != null)
                    {
                        _tiposMovimientosCajaEmpresa.CollectionChanged += FixupTiposMovimientosCajaEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMovimientosCajaEmpresa");
                }
            }
        }
        private TrackableCollection<TipoMovimientoCajaEmpresa> _tiposMovimientosCajaEmpresa;

        [DataMember]
        public TrackableCollection<ArqueoValorCaja> ValoresArqueosCaja
        {
            get
            {
                if (_valoresArqueosCaja == null)
                {
                    _valoresArqueosCaja = new TrackableCollection<ArqueoValorCaja>();
                    _valoresArqueosCaja.CollectionChanged += FixupValoresArqueosCaja;
                }
                return _valoresArqueosCaja;
            }
            set
            {
                if (!ReferenceEquals(_valoresArqueosCaja, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valoresArqueosCaja != null)
                    {
                        _valoresArqueosCaja.CollectionChanged -= FixupValoresArqueosCaja;
                    }
                    _valoresArqueosCaja = value;
                    if (_valoresArqueosCaja != null)
                    {
                        _valoresArqueosCaja.CollectionChanged += FixupValoresArqueosCaja;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValoresArqueosCaja");
                }
            }
        }
        private TrackableCollection<ArqueoValorCaja> _valoresArqueosCaja;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // An unchanged entity becomes Modified, while Added and Deleted are kept so that an
            // insert or delete is not downgraded. This runs whether or not ChangeTrackingEnabled
            // is on.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // Listeners are notified after the state change, so a handler that reads
            // ChangeTracker.State already sees Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Unlike OnPropertyChanged, this leaves ChangeTracker.State alone. Changing only a
            // relationship does not mark this entity Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly over the private _propertyChanged event, so subscribers must go
        /// through the INotifyPropertyChanged interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        #region ChangeTracking

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, so every setter that touches ChangeTracker gets a tracker even
                // on a freshly constructed entity.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The state-change handler moves with the tracker, so a replaced tracker no longer
                // drives this entity's delete handling.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted detaches every related entity before the new state takes effect.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Has the signature of an ObjectStateChanging handler. When attached to another
            // object's tracker, that object moving to Deleted marks this entity deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region INotifyPropertyChanging Members

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. During that window
        /// the fixups and the navigation clearing in the key setters are skipped, because the graph
        /// is still being rebuilt.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            // Every deserialized entity comes back with tracking enabled. After that, changing
            // IDTipoMovimientoCaja throws unless the entity is in the Added state.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            // Both kinds of navigation property are emptied. Setting the two references to null
            // runs their fixups, which remove this entity from the role's and user's collections
            // and null IDRolAutoriza and IDUsuarioAutoriza.
            MovimientosCaja.Clear();
            RolAutoriza = null;
            TiposDocumentos.Clear();
            UsuarioAutoriza = null;
            TiposMovimientosCajaEmpresa.Clear();
            ValoresArqueosCaja.Clear();
        }

        // Navigation property setters

        private void FixupRolAutoriza(Rol previousValue, bool skipKeys = false)
        {
            // Skipped during deserialization, since the other side of the link may not be
            // populated yet.
            if (IsDeserializing)
                return;

            // Unlinks this entity from the previous role's collection first, so it is never listed
            // under two roles.
            if (previousValue != null && previousValue.TiposMovimientoCaja.Contains(this))
            {
                previousValue.TiposMovimientoCaja.Remove(this);
            }

            if (RolAutoriza != null)
            {
                if (!RolAutoriza.TiposMovimientoCaja.Contains(this))
                {
                    RolAutoriza.TiposMovimientoCaja.Add(this);
                }
                // Copies the role's key into the foreign key. Because IDRol now matches, the
                // IDRolAutoriza setter keeps the reference instead of clearing it.
                IDRolAutoriza = RolAutoriza.IDRol;
            }
            else if (!skipKeys)
            {
                // With no role, the foreign key is nulled unless skipKeys is true, in which case
                // the existing key stays.
                IDRolAutoriza = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original already equals the current role, the change has been
                // reverted and the entry is dropped. Otherwise the previous role is recorded. For
                // example, going from role A to B records A; going back to A finds A stored and
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("RolAutoriza") && ChangeTracker.OriginalValues["RolAutoriza"] == RolAutoriza)
                {
                    ChangeTracker.OriginalValues.Remove("RolAutoriza");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RolAutoriza", previousValue);
                }
                // A newly linked role that is not yet tracking is started, so its later changes
                // are also captured.
                if (RolAutoriza != null && !RolAutoriza.ChangeTracker.ChangeTrackingEnabled)
                {
                    RolAutoriza.StartTracking();
                }
            }
        }

        private void FixupUsuarioAutoriza(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            // Same steps as FixupRolAutoriza, applied to the user: unlink from the old user, link
            // to the new one, sync IDUsuarioAutoriza, and update the recorded original value.
            if (previousValue != null && previousValue.TiposMovimientosCaja.Contains(this))
            {
                previousValue.TiposMovimientosCaja.Remove(this);
            }

            if (UsuarioAutoriza != null)
            {
                if (!UsuarioAutoriza.TiposMovimientosCaja.Contains(this))
                {
                    UsuarioAutoriza.TiposMovimientosCaja.Add(this);
                }
                IDUsuarioAutoriza = UsuarioAutoriza.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioAutoriza = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAutoriza") && ChangeTracker.OriginalValues["UsuarioAutoriza"] == UsuarioAutoriza)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioAutoriza");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioAutoriza", previousValue);
                }
                if (UsuarioAutoriza != null && !UsuarioAutoriza.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioAutoriza.StartTracking();
                }
            }
        }

        // Collection Fixup.

        private void FixupMovimientosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handles CollectionChanged for MovimientosCaja; skipped during deserialization, like
            // the reference fixups.
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (MovimientoCaja item in e.NewItems)
                {
                    // Each added movement points back to this entity, so the child side of the
                    // link is set whichever side the caller changed.
                    item.TipoMovimientoCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while this entity is tracking. Untracked
                        // children are started first so their own changes are captured too.
                        ChangeTracker.RecordAdditionToCollectionProperties("MovimientosCaja", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MovimientoCaja item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here. An item already
                    // moved to another parent keeps its new link.
                    if (ReferenceEquals(item.TipoMovimientoCaja, this))
                    {
                        item.TipoMovimientoCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosCaja", item);
                    }
                }
            }
        }

        private void FixupTiposDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    // Same pattern as FixupMovimientosCaja for document types.
                    item.TipoMovimientoCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoMovimientoCaja, this))
                    {
                        item.TipoMovimientoCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumentos", item);
                    }
                }
            }
        }

        private void FixupTiposMovimientosCajaEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.NewItems)
                {
                    // Same pattern again for the per-company entries.
                    item.TipoMovimientoCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMovimientosCajaEmpresa", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoMovimientoCajaEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoMovimientoCaja, this))
                    {
                        item.TipoMovimientoCaja = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMovimientosCajaEmpresa", item);
                    }
                }
            }
        }

        private void FixupValoresArqueosCaja(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    // The back reference for this collection is TipoMovCajaManual, so added arqueo
                    // values are linked through that property.
                    item.TipoMovCajaManual = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValoresArqueosCaja", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    // As in the other collection fixups, TipoMovCajaManual is nulled only while it
                    // still refers to this entity.
                    if (ReferenceEquals(item.TipoMovCajaManual, this))
                    {
                        item.TipoMovCajaManual = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValoresArqueosCaja", item);
                    }
                }
            }
        }
        #endregion

        public override int GetHashCode()
        {
            // For example, an ID of 5 hashes to 5. An unsaved entity with ID 0 falls back to the
            // base object hash, so its hash code changes once it gets a positive ID. An ID above
            // int.MaxValue is cast and truncated to fit an int.
            return ID > 0 ? (int)this.ID : base.GetHashCode();
        }
    }
}
