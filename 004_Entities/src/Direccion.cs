/*
 * Represents one postal address as a serializable entity that records its own changes and keeps
 * two-way links with the records that point at it. Each scalar setter saves the old value in the
 * ObjectChangeTracker and then calls OnPropertyChanged, which moves a tracked object to Modified
 * and raises PropertyChanged. Each of the nine navigation collections is created lazily and wired
 * to a Fixup handler, which sets the back-reference on added or removed items and records the
 * change. When the tracker reports a move to Deleted, every collection is cleared. The class also
 * offers trimming, an emptiness test, a partial clone and two formatted display strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write shared objects once and refer to
    /// them afterwards, which the address-to-child and child-to-address back-references need. The
    /// KnownType list names the related entity types the serializer may meet in the graph.
    /// </summary>
    [KnownType(typeof(DatosEmpresaDireccion))]
    [KnownType(typeof(EnvioVenta))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(ClienteRetail))]
    [DataContract(IsReference = true)]
    public class Direccion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, ICloneable
    {
        #region Fields

        /// <summary>
        /// Backs both ID and IDDireccion, so the two always read the same key.
        /// </summary>
        private long _iDDireccion;
        private string _apartamento;
        private string _calle;
        private string _ciudad;
        private string _codigoPostal;
        private string _estado;
        private string _localidad;
        private string _numero;
        private string _pais;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        /// <summary>
        /// Dato1 to Dato6 are plain tracked values with no logic of their own in this class.
        /// </summary>
        private Double? _dato1;
        private Double? _dato2;
        private Double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private bool _borrado;
        /// <summary>
        /// These nine collections stay null until their getter first runs. Each getter then creates
        /// the collection and subscribes its Fixup handler.
        /// </summary>
        private TrackableCollection<DatosEmpresaDireccion> _datosEmpresasDirecciones;
        private TrackableCollection<Deposito> _depositos;
        private TrackableCollection<Empresa> _empresas;
        private TrackableCollection<EnvioVenta> _enviosVentasFacturacion;
        private TrackableCollection<EnvioVenta> _enviosVentas;
        private TrackableCollection<Pedido> _pedidos;
        private TrackableCollection<Sucursal> _sucursals;
        private TrackableCollection<ClienteRetail> _clientesRetail;
        private TrackableCollection<Remito> _remitoes;

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key. The setter body is empty, so a value written here, for
        /// example during deserialization, is dropped. The key is set only through IDDireccion.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDDireccion; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDDireccion"; }
        }

        /// <summary>
        /// Names the key property as a string for code that looks the key up by name. It matches
        /// StaticIDPropertyName above.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDDireccion"; }
            private set { }
        }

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
        /// The entity key. Unlike the other scalars, it never calls RecordOriginalValue.
        /// </summary>
        [DataMember]
        public long IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    // The key may change only while tracking is off or the object is still Added.
                    // With tracking on and state Unchanged, changing 5 to 6 throws. An Added
                    // object can still be given its key. Assigning the same value never reaches
                    // this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDireccion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }

        [DataMember]
        public string Apartamento
        {
            get { return _apartamento; }
            set
            {
                // Skipping equal values keeps a no-op assignment from recording an original value
                // or flipping the state to Modified. The same pattern repeats in each scalar
                // setter below. RecordOriginalValue must run before the field is overwritten so
                // the tracker sees the old value.
                if (_apartamento != value)
                {
                    ChangeTracker.RecordOriginalValue("Apartamento", _apartamento);
                    _apartamento = value;
                    OnPropertyChanged("Apartamento");
                }
            }
        }

        [DataMember]
        public string Calle
        {
            get { return _calle; }
            set
            {
                if (_calle != value)
                {
                    ChangeTracker.RecordOriginalValue("Calle", _calle);
                    _calle = value;
                    OnPropertyChanged("Calle");
                }
            }
        }

        [DataMember]
        public string Ciudad
        {
            get { return _ciudad; }
            set
            {
                if (_ciudad != value)
                {
                    ChangeTracker.RecordOriginalValue("Ciudad", _ciudad);
                    _ciudad = value;
                    OnPropertyChanged("Ciudad");
                }
            }
        }

        [DataMember]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set
            {
                if (_codigoPostal != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoPostal", _codigoPostal);
                    _codigoPostal = value;
                    OnPropertyChanged("CodigoPostal");
                }
            }
        }

        [DataMember]
        public string Estado
        {
            get { return _estado; }
            set
            {
                if (_estado != value)
                {
                    ChangeTracker.RecordOriginalValue("Estado", _estado);
                    _estado = value;
                    OnPropertyChanged("Estado");
                }
            }
        }

        [DataMember]
        public string Localidad
        {
            get { return _localidad; }
            set
            {
                if (_localidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Localidad", _localidad);
                    _localidad = value;
                    OnPropertyChanged("Localidad");
                }
            }
        }

        [DataMember]
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }

        [DataMember]
        public string Pais
        {
            get { return _pais; }
            set
            {
                if (_pais != value)
                {
                    ChangeTracker.RecordOriginalValue("Pais", _pais);
                    _pais = value;
                    OnPropertyChanged("Pais");
                }
            }
        }        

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

        [DataMember]
        public Double? Dato1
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

        [DataMember]
        public Double? Dato2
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

        [DataMember]        
        public Double? Dato3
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

        /// <summary>
        /// The != test compares array references, not contents. A new array with the same bytes
        /// still counts as a change and is recorded.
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

        /// <summary>
        /// Goes through the same path as the other scalars. Setting it marks the object Modified
        /// but never moves it to ObjectState.Deleted.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The only collection whose items are tied to this address's deletion through
        /// HandleCascadeDelete.
        /// </summary>
        [DataMember]
        public TrackableCollection<DatosEmpresaDireccion> DatosEmpresasDirecciones
        {
            get
            {
                if (_datosEmpresasDirecciones == null)
                {
                    _datosEmpresasDirecciones = new TrackableCollection<DatosEmpresaDireccion>();
                    _datosEmpresasDirecciones.CollectionChanged += FixupDatosEmpresasDirecciones;
                }
                return _datosEmpresasDirecciones;
            }
            set
            {
                // Replacing the whole collection is allowed only while tracking is off or the
                // tracker is in ManualPropertySet mode. With tracking on, callers must add and
                // remove items instead, so each change passes through the fixup.
                if (!ReferenceEquals(_datosEmpresasDirecciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The cascade-delete subscriptions follow the collection. Items of the old
                    // collection are unsubscribed and items of the new one are subscribed. The new
                    // collection's existing items do not go through FixupDatosEmpresasDirecciones,
                    // because assigning the field raises no CollectionChanged, so their
                    // back-references are not set here.
                    if (_datosEmpresasDirecciones != null)
                    {
                        _datosEmpresasDirecciones.CollectionChanged -= FixupDatosEmpresasDirecciones;
                        foreach (DatosEmpresaDireccion item in _datosEmpresasDirecciones)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _datosEmpresasDirecciones = value;
                    if (_datosEmpresasDirecciones != null)
                    {
                        _datosEmpresasDirecciones.CollectionChanged += FixupDatosEmpresasDirecciones;
                        foreach (DatosEmpresaDireccion item in _datosEmpresasDirecciones)
                        {
                            var entity = item;
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes raise PropertyChanged only. They do not mark this object
                    // Modified.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DatosEmpresasDirecciones");
                }
            }
        }

        /// <summary>
        /// Same setter rules as DatosEmpresasDirecciones, but no cascade subscriptions are moved.
        /// The same holds for the other collections below.
        /// </summary>
        [DataMember]
        public TrackableCollection<Deposito> Depositos
        {
            get
            {
                if (_depositos == null)
                {
                    _depositos = new TrackableCollection<Deposito>();
                    _depositos.CollectionChanged += FixupDepositos;
                }
                return _depositos;
            }
            set
            {
                if (!ReferenceEquals(_depositos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_depositos != null)
                    {
                        _depositos.CollectionChanged -= FixupDepositos;
                    }
                    _depositos = value;
                    if (_depositos != null)
                    {
                        _depositos.CollectionChanged += FixupDepositos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Depositos");
                }
            }
        }
               
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }

        /// <summary>
        /// Holds EnvioVenta records whose DireccionFacturacion points here. EnviosVentas holds
        /// those whose DireccionEnvio points here, so one EnvioVenta can appear in both collections
        /// of the same address.
        /// </summary>
        [DataMember]
        public TrackableCollection<EnvioVenta> EnviosVentasFacturacion
        {
            get
            {
                if (_enviosVentasFacturacion == null)
                {
                    _enviosVentasFacturacion = new TrackableCollection<EnvioVenta>();
                    _enviosVentasFacturacion.CollectionChanged += FixupEnviosVentasFacturacion;
                }
                return _enviosVentasFacturacion;
            }
            set
            {
                if (!ReferenceEquals(_enviosVentasFacturacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_enviosVentasFacturacion != null)
                    {
                        _enviosVentasFacturacion.CollectionChanged -= FixupEnviosVentasFacturacion;
                    }
                    _enviosVentasFacturacion = value;
                    if (_enviosVentasFacturacion != null)
                    {
                        _enviosVentasFacturacion.CollectionChanged += FixupEnviosVentasFacturacion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EnviosVentasFacturacion");
                }
            }
        }

        [DataMember]
        public TrackableCollection<EnvioVenta> EnviosVentas
        {
            get
            {
                if (_enviosVentas == null)
                {
                    _enviosVentas = new TrackableCollection<EnvioVenta>();
                    _enviosVentas.CollectionChanged += FixupEnviosVentas;
                }
                return _enviosVentas;
            }
            set
            {
                if (!ReferenceEquals(_enviosVentas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_enviosVentas != null)
                    {
                        _enviosVentas.CollectionChanged -= FixupEnviosVentas;
                    }
                    _enviosVentas = value;
                    if (_enviosVentas != null)
                    {
                        _enviosVentas.CollectionChanged += FixupEnviosVentas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EnviosVentas");
                }
            }
        }
                
        [DataMember]
        public TrackableCollection<Pedido> Pedidos
        {
            get
            {
                if (_pedidos == null)
                {
                    _pedidos = new TrackableCollection<Pedido>();
                    _pedidos.CollectionChanged += FixupPedidos;
                }
                return _pedidos;
            }
            set
            {
                if (!ReferenceEquals(_pedidos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged -= FixupPedidos;
                    }
                    _pedidos = value;
                    if (_pedidos != null)
                    {
                        _pedidos.CollectionChanged += FixupPedidos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Pedidos");
                }
            }
        }

        [DataMember]
        public TrackableCollection<Sucursal> Sucursals
        {
            get
            {
                if (_sucursals == null)
                {
                    _sucursals = new TrackableCollection<Sucursal>();
                    _sucursals.CollectionChanged += FixupSucursals;
                }
                return _sucursals;
            }
            set
            {
                if (!ReferenceEquals(_sucursals, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursals != null)
                    {
                        _sucursals.CollectionChanged -= FixupSucursals;
                    }
                    _sucursals = value;
                    if (_sucursals != null)
                    {
                        _sucursals.CollectionChanged += FixupSucursals;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursals");
                }
            }
        }

        /// <summary>
        /// The one many-to-many link in this class. Its fixup keeps ClienteRetail.Direcciones in
        /// step instead of setting a single reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<ClienteRetail> ClientesRetail
        {
            get
            {
                if (_clientesRetail == null)
                {
                    _clientesRetail = new TrackableCollection<ClienteRetail>();
                    _clientesRetail.CollectionChanged += FixupClientesRetail;
                }
                return _clientesRetail;
            }
            set
            {
                if (!ReferenceEquals(_clientesRetail, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientesRetail != null)
                    {
                        _clientesRetail.CollectionChanged -= FixupClientesRetail;
                    }
                    _clientesRetail = value;
                    if (_clientesRetail != null)
                    {
                        _clientesRetail.CollectionChanged += FixupClientesRetail;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesRetail");
                }
            }
        }

        /// <summary>
        /// Items here are linked through Remito.DireccionDestino.
        /// </summary>
        [DataMember]
        public TrackableCollection<Remito> Remitoes
        {
            get
            {
                if (_remitoes == null)
                {
                    _remitoes = new TrackableCollection<Remito>();
                    _remitoes.CollectionChanged += FixupRemitoes;
                }
                return _remitoes;
            }
            set
            {
                if (!ReferenceEquals(_remitoes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_remitoes != null)
                    {
                        _remitoes.CollectionChanged -= FixupRemitoes;
                    }
                    _remitoes = value;
                    if (_remitoes != null)
                    {
                        _remitoes.CollectionChanged += FixupRemitoes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Remitoes");
                }
            }
        }    

        #endregion

        #region ChangeTracking

        #region Change Tracking Methods

        /// <summary>
        /// Called by every scalar setter. Added objects stay Added and Deleted objects stay
        /// Deleted, so editing an unsaved or deleted address never turns it into an update. Any
        /// other state becomes Modified. Reading ChangeTracker here creates a tracker if none
        /// exists yet.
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
        /// Used by the navigation setters. It only notifies, leaving ChangeTracker.State unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanged is exposed only through the INotifyPropertyChanged interface.
        /// Subscribers must cast to it, and all handlers land on the private _propertyChanged
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region Change Tracking Properties
        
        /// <summary>
        /// Created on first read, with HandleObjectStateChanging attached, so every entity has a
        /// tracker before any setter uses it.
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
            // Moves the delete handler from the old tracker to the new one. A null value leaves
            // the field null, and the next get creates a fresh tracker.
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

        /// <summary>
        /// When this address moves to Deleted, its links are cut by emptying every navigation
        /// collection through ClearNavigationProperties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Meant to be subscribed to another entity's ObjectStateChanging. This class uses the same
        /// pattern for its DatosEmpresaDireccion items. When that other entity moves to Deleted,
        /// this address is marked deleted too, through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region ChangeTracking Fields

        private ObjectChangeTracker _changeTracker;
        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks. While
        /// it is set, every Fixup handler returns at once.
        /// </summary>
        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        /// <summary>
        /// Runs before the serializer fills fields and collections, so incoming items are not
        /// re-linked or recorded as additions.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Once the whole graph is read, fixups resume and tracking is switched on for this entity.
        /// Changes from then on are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clearing through the getters creates any collection that was still null. Each Clear can
        /// raise CollectionChanged into the matching Fixup handler, which is how child
        /// back-references are detached.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            DatosEmpresasDirecciones.Clear();                        
            Depositos.Clear();            
            Empresas.Clear();            
            EnviosVentasFacturacion.Clear();            
            EnviosVentas.Clear();            
            Pedidos.Clear();            
            Sucursals.Clear();            
            ClientesRetail.Clear();            
            Remitoes.Clear();                        
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Keeps DatosEmpresaDireccion.Direccion consistent with membership in this collection, and
        /// ties each member's deletion to this address.
        /// </summary>
        private void FixupDatosEmpresasDirecciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DatosEmpresaDireccion item in e.NewItems)
                {
                    // Sets the back-reference before anything else, so the item points here even
                    // when tracking is off.
                    item.Direccion = this;
                    // When this address is tracked, an untracked item is started first. That way
                    // its own changes from now on are recorded too, and the addition is logged
                    // under the property name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DatosEmpresasDirecciones", item);
                    }
                    // Subscribed whether or not tracking is on. A later move of this address to
                    // Deleted calls the item's HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (DatosEmpresaDireccion item in e.OldItems)
                {
                    // Clears the back-reference only if it still points here. If the item was
                    // already moved to another address, that newer link is left alone.
                    if (ReferenceEquals(item.Direccion, this))
                    {
                        item.Direccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DatosEmpresasDirecciones", item);
                        // A removed item that was already saved is marked deleted rather than left
                        // without an address. An item still in Added state is just dropped from
                        // the collection.
                        if (!(item.ChangeTracker.State == ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Drops the cascade link so later deletion of this address no longer affects
                    // the removed item.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupDatosEmpresasDirecciones for Deposito.Direccion, but with no
        /// cascade subscription. Removed items are only unlinked and recorded, never marked
        /// deleted.
        /// </summary>
        private void FixupDepositos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Deposito item in e.NewItems)
                {
                    item.Direccion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Depositos", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Deposito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Direccion, this))
                    {
                        item.Direccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Depositos", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Links Empresa.Direccion the same way as FixupDepositos, with no cascade and no delete on
        /// removal.
        /// </summary>
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.Direccion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Direccion, this))
                    {
                        item.Direccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like FixupDepositos but sets EnvioVenta.DireccionFacturacion. That reference is
        /// what separates these items from the ones in EnviosVentas.
        /// </summary>
        private void FixupEnviosVentasFacturacion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (EnvioVenta item in e.NewItems)
                {
                    item.DireccionFacturacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EnviosVentasFacturacion", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (EnvioVenta item in e.OldItems)
                {
                    if (ReferenceEquals(item.DireccionFacturacion, this))
                    {
                        item.DireccionFacturacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EnviosVentasFacturacion", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like FixupEnviosVentasFacturacion but sets EnvioVenta.DireccionEnvio.
        /// </summary>
        private void FixupEnviosVentas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (EnvioVenta item in e.NewItems)
                {
                    item.DireccionEnvio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EnviosVentas", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (EnvioVenta item in e.OldItems)
                {
                    if (ReferenceEquals(item.DireccionEnvio, this))
                    {
                        item.DireccionEnvio = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EnviosVentas", item);
                    }
                }
            }
        }
              
        /// <summary>
        /// Links Pedido.Direccion the same way as FixupDepositos.
        /// </summary>
        private void FixupPedidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.Direccion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Pedidos", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.Direccion, this))
                    {
                        item.Direccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Pedidos", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Links Sucursal.Direccion the same way as FixupDepositos.
        /// </summary>
        private void FixupSucursals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    item.Direccion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursals", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Direccion, this))
                    {
                        item.Direccion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursals", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the many-to-many side. There is no single back-reference, so this address is
        /// added to or removed from the item's Direcciones collection.
        /// </summary>
        private void FixupClientesRetail(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ClienteRetail item in e.NewItems)
                {
                    // Adds only when the address is missing, so this path never puts the same
                    // address into item.Direcciones twice. Contains relies on the Equals override
                    // below.
                    if (!item.Direcciones.Contains(this))
                    {
                        item.Direcciones.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesRetail", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ClienteRetail item in e.OldItems)
                {
                    // Removes only when present. A removal the other side has already made is then
                    // a no-op here.
                    if (item.Direcciones.Contains(this))
                    {
                        item.Direcciones.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesRetail", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links Remito.DireccionDestino the same way as FixupDepositos.
        /// </summary>
        private void FixupRemitoes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Remito item in e.NewItems)
                {
                    item.DireccionDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Remitoes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.DireccionDestino, this))
                    {
                        item.DireccionDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Remitoes", item);
                    }
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// A saved address with a positive key hashes to the key cast to int, so ID 42 gives 42. A
        /// key of 0 or less falls back to the default object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Each of the seven text fields is passed through TrimOrEmpty and written back through its
        /// setter. Any value that changes is recorded by the tracker and can mark the object
        /// Modified. CodigoPostal and Dato4 to Dato6 are not touched.
        /// </summary>
        public void Validate()
        {
            this.Pais = this.Pais.TrimOrEmpty();
            this.Numero = Numero.TrimOrEmpty();
            this.Localidad = Localidad.TrimOrEmpty();
            this.Estado = Estado.TrimOrEmpty();
            this.Ciudad = Ciudad.TrimOrEmpty();
            this.Calle = Calle.TrimOrEmpty();
            this.Apartamento = Apartamento.TrimOrEmpty();
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must allow for no unique-key list.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Copies only the eight text fields into a new Direccion. The key, audit fields, Dato1 to
        /// Dato6, RowVersion, Borrado and all collections are left at their defaults. The copy
        /// therefore has ID 0 and falls back to the default hash. Its setters run on the copy's own
        /// new tracker.
        /// </summary>
        public object Clone()
        {
            return new Direccion()
            {
                Calle = this.Calle,
                Numero = this.Numero,
                Apartamento = this.Apartamento,
                Localidad = this.Localidad,
                Ciudad = this.Ciudad,
                Estado = this.Estado,
                Pais = this.Pais,
                CodigoPostal = this.CodigoPostal
            };
        }

        /// <summary>
        /// True only when all eight text fields are null or exactly "". A value of " " counts as
        /// filled, so Calle = " " gives false. The Dato fields and audit fields are ignored.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                var props = new List<string>()
                {
                    this.Calle,
                    this.Numero,
                    this.Apartamento,
                    this.Pais,
                    this.Estado,
                    this.Ciudad,                    
                    this.Localidad
                };
                foreach (string prop in props)
                {
                    if (prop != null && prop != "")
                        return false;
                }
                if (this.CodigoPostal != null && this.CodigoPostal != "")
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Equality is left to IsEntityEqual. GetHashCode above bases the hash on ID whenever the
        /// key is positive.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            return this.DireccionCorta;
        }

        /// <summary>
        /// Street and number are always written, followed by each non-blank optional part with its
        /// own prefix. For example, Calle "Calle A", Numero "10", CodigoPostal "1000", Ciudad "X"
        /// and all else empty gives "Calle A 10 , CP:1000, X". The space before the comma comes
        /// from the fixed space in the format.
        /// </summary>
        public String DireccionCompleta
        {
            get
            {
                return string.Format("{0} {1} {2}{3}{4}{5}{6}{7}",
                    this.Calle,
                    this.Numero,
                    this.Apartamento.IsNullOrWhiteSpace() ? "" : " / " + this.Apartamento,
                    this.CodigoPostal.IsNullOrWhiteSpace() ? "" : ", CP:" + this.CodigoPostal,
                    this.Ciudad.IsNullOrWhiteSpace() ? "" : ", " + this.Ciudad,
                    this.Localidad.IsNullOrWhiteSpace() ? "" : ", " + this.Localidad,
                    this.Estado.IsNullOrWhiteSpace() ? "" : ", " + this.Estado,
                    this.Pais.IsNullOrWhiteSpace() ? "" : ", " + this.Pais);
            }
        }

        /// <summary>
        /// A shorter form with street, number, apartment and city, used by ToString. Calle "Calle
        /// A", Numero "10", Apartamento "3B" and Ciudad "X" give "Calle A 10  / 3B, X", with two
        /// spaces because the format already has one before the apartment part.
        /// </summary>
        public String DireccionCorta
        {
            get
            {
                return string.Format("{0} {1} {2}{3}",
                    this.Calle,
                    this.Numero,
                    this.Apartamento.IsNullOrWhiteSpace() ? "" : " / " + this.Apartamento,
                    this.Ciudad.IsNullOrWhiteSpace() ? "" : ", " + this.Ciudad);
            }
        }
    }
}
