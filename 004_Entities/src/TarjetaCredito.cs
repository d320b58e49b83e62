/*
 * Defines a credit-card entity that can be serialized with the data contract serializer and tracks
 * its own changes through an ObjectChangeTracker. Scalar setters record the old value, store the
 * new one and raise PropertyChanged, which also moves the tracker state to Modified. Setting a
 * reference or a key runs a Fixup method that keeps both ends of each association in step: the
 * parent's reverse collection, the foreign key, the original value and tracking on the related
 * object. The four child collections are watched through CollectionChanged handlers, and deleting
 * the card clears every navigation property. While deserializing, all of this association fixup is
 * skipped, and tracking is switched on once deserialization has finished.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;


namespace MileLio.Entities
{
    // <summary>
    // No Metadata Documentation available.
    // </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(CuponesConciliacion))]
    [KnownType(typeof(ClienteMayorista))]
    [KnownType(typeof(IdentificacionTarjetaBanco))]
    [KnownType(typeof(Financiera))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(ConfiguracionContableTarjetaCredito))]
    public class TarjetaCredito : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IComparable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Returns IDTarjetaCredito. The empty private setter throws away anything written to it,
        /// so ID can never drift from the key property.
        /// </summary>
        [DataMember]
        public long ID {
            get { return IDTarjetaCredito; }
            private set { }
        }
    
        /// <summary>
        /// This static property and the instance IDPropertyName both return the key property's name
        /// as a plain string. The key setter below also uses that same literal, so renaming the key
        /// means changing all of these strings together.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTarjetaCredito"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTarjetaCredito"; }
            private set { }
        }

        /// <summary>
        /// States that the key has a single column, IDTarjetaCredito. The instance copy below
        /// returns the same constant and, like ID, ignores writes.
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
        /// Primary key. Unlike the other scalar properties, it never records an original value.
        /// </summary>
        [DataMember]
        public long IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    // A key may change only while tracking is off or the entity is still Added.
                    // For example, on a tracked, Unchanged card, moving the key from 5 to 6
                    // throws, and nothing is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTarjetaCredito' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }
        private long _iDTarjetaCredito;
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Strings compare by value, so assigning an equal string does nothing: no original
                // value is recorded, the state is unchanged and no event is raised.
                if (_nombre != value)
                {
                    // The old value is handed to the tracker before the field is overwritten.
                    // After the assignment, only the new value would be left.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;
    
        [DataMember]
        public long IDFinanciera
        {
            get { return _iDFinanciera; }
            set
            {
                // Assigning the same key again returns here without touching the Financiera
                // reference.
                if (_iDFinanciera != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFinanciera", _iDFinanciera);
                    // During deserialization, keys and references arrive in any order, so the
                    // reference is not checked against the key.
                    if (!IsDeserializing)
                    {
                        // If the loaded Financiera carries a different key, the reference is
                        // dropped. FixupFinanciera then removes this card from that object's
                        // TarjetasCredito, and the new key is stored below. When the key comes
                        // from FixupFinanciera itself, it already equals Financiera.IDFinanciera,
                        // so this branch is skipped and no loop arises.
                        if (Financiera != null && Financiera.IDFinanciera != value)
                        {
                            Financiera = null;
                        }
                    }
                    _iDFinanciera = value;
                    OnPropertyChanged("IDFinanciera");
                }
            }
        }
        private long _iDFinanciera;
    
        [DataMember]
        public Nullable<long> IDImagen
        {
            get { return _iDImagen; }
            set
            {
                // Nullable comparison is lifted: null against null counts as equal, and null
                // against a number counts as a change.
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDFinanciera: a loaded Imagen whose key no longer
                        // matches is detached before the new key is stored.
                        if (Imagen != null && Imagen.IDImagen != value) 
                        {
                            Imagen = null;
                        }
                    }
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }
        private Nullable<long> _iDImagen;
    
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            // The setter is internal. Code outside the assembly sets the value through
            // TipoTarjeta, which casts an enum value to this int.
            internal set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
        private int _tTipo;
    
        [DataMember]
        public double CostoTransaccion
        {
            get { return _costoTransaccion; }
            set
            {
                // The doubles are compared exactly, so any difference in the last bit counts as a
                // change and marks the entity Modified.
                if (_costoTransaccion != value)
                {
                    ChangeTracker.RecordOriginalValue("CostoTransaccion", _costoTransaccion);
                    _costoTransaccion = value;
                    OnPropertyChanged("CostoTransaccion");
                }
            }
        }
        private double _costoTransaccion;
    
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference. A new array with the same bytes still counts
                // as a change, and the same array instance altered in place does not.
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
        private bool _borrado;
    
        [DataMember]
        public Nullable<long> IDCliente
        {
            get { return _iDCliente; }
            set
            {
                // Same rule as for IDFinanciera, checked against ClienteMayorista.IDCliente.
                // Setting the key to null while a client is loaded detaches that client.
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (ClienteMayorista != null && ClienteMayorista.IDCliente != value) 
                        {
                            ClienteMayorista = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private Nullable<long> _iDCliente;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Financiera Financiera
        {
            get { return _financiera; }
            set
            {
                // Reference comparison: a different instance holding the same data still counts as
                // a change and runs the fixup.
                if (!ReferenceEquals(_financiera, value))
                {
                    // While ChangeTracker.ManualPropertySet is on, only the field is assigned. No
                    // previous value is kept, no fixup runs and no event is raised, so neither the
                    // reverse collection nor the key is touched.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _financiera;
                    _financiera = value;
                    if (ChangeTracker.ManualPropertySet) return;
                    // The fixup runs after the field is set, because it reads the current
                    // Financiera through the property.
                    FixupFinanciera(previousValue);
                    // This raises the event without changing the tracker state. The entity reaches
                    // Modified only if the fixup changed the scalar key.
                    OnNavigationPropertyChanged("Financiera");
                }
            }
        }
        private Financiera _financiera;
    
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
            set
            {
                if (!ReferenceEquals(_imagen, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _imagen;
                    _imagen = value;
                    if (ChangeTracker.ManualPropertySet) return;
                    FixupImagen(previousValue);
                    OnNavigationPropertyChanged("Imagen");
                }
            }
        }
        private Imagen _imagen;
    
        [DataMember]
        public TrackableCollection<PlanPagos> PlanesPagos
        {
            get
            {
                // Created on first read and subscribed to FixupPlanesPagos right away, so every
                // later Add or Remove runs the fixup. Reading the property never returns null.
                if (_planesPagos == null)
                {
                    _planesPagos = new TrackableCollection<PlanPagos>();
                    _planesPagos.CollectionChanged += FixupPlanesPagos;
                }
                return _planesPagos;
            }
            set
            {
                if (!ReferenceEquals(_planesPagos, value))
                {
                    // A whole collection can be replaced only when tracking is off or
                    // ManualPropertySet is on. Otherwise, adds and removes on the old collection
                    // would bypass the recorded changes.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Each plan's HandleCascadeDelete is subscribed to this card's tracker, so the
                    // handlers move with the collection. Plans in the old collection are
                    // unsubscribed, and plans in the new one are subscribed.
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged -= FixupPlanesPagos;
                        foreach (var planespago in _planesPagos)
                        {
                            ChangeTracker.ObjectStateChanging -= planespago.HandleCascadeDelete;
                        }
                    }
                    _planesPagos = value;
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged += FixupPlanesPagos;
                        foreach (var planespago in _planesPagos)
                        {
                            ChangeTracker.ObjectStateChanging += planespago.HandleCascadeDelete;
                        }
                    }
                    // With ManualPropertySet on, the collection is swapped silently.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PlanesPagos");
                }
            }
        }
        private TrackableCollection<PlanPagos> _planesPagos;
    
        [DataMember]
        public TrackableCollection<ConfiguracionContableTarjetaCredito> Conf_Contable_TC
        {
            get
            {
                if (_conf_Contable_TC == null)
                {
                    _conf_Contable_TC = new TrackableCollection<ConfiguracionContableTarjetaCredito>();
                    _conf_Contable_TC.CollectionChanged += FixupConf_Contable_TC;
                }
                return _conf_Contable_TC;
            }
            set
            {
                // Same replacement rules as PlanesPagos. These items are not wired to this card's
                // state changes, so deleting the card does not reach them through this code.
                if (!ReferenceEquals(_conf_Contable_TC, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_conf_Contable_TC != null)
                    {
                        _conf_Contable_TC.CollectionChanged -= FixupConf_Contable_TC;
                    }
                    _conf_Contable_TC = value;
                    if (_conf_Contable_TC != null)
                    {
                        _conf_Contable_TC.CollectionChanged += FixupConf_Contable_TC;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Conf_Contable_TC");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableTarjetaCredito> _conf_Contable_TC;
    
        [DataMember]
        public TrackableCollection<IdentificacionTarjetaBanco> IdentificacionesTarjetaBanco
        {
            get
            {
                if (_identificacionesTarjetaBanco == null)
                {
                    _identificacionesTarjetaBanco = new TrackableCollection<IdentificacionTarjetaBanco>();
                    _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                }
                return _identificacionesTarjetaBanco;
            }
            set
            {
                // Same replacement rules as Conf_Contable_TC, again without any cascade wiring.
                if (!ReferenceEquals(_identificacionesTarjetaBanco, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged -= FixupIdentificacionesTarjetaBanco;
                    }
                    _identificacionesTarjetaBanco = value;
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("IdentificacionesTarjetaBanco");
                }
            }
        }
        private TrackableCollection<IdentificacionTarjetaBanco> _identificacionesTarjetaBanco;
    
        [DataMember]
        public TrackableCollection<CuponesConciliacion> CuponesConciliacion
        {
            get
            {
                if (_cuponesConciliacion == null)
                {
                    _cuponesConciliacion = new TrackableCollection<CuponesConciliacion>();
                    _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                }
                return _cuponesConciliacion;
            }
            set
            {
                // Same replacement rules as Conf_Contable_TC, again without any cascade wiring.
                if (!ReferenceEquals(_cuponesConciliacion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged -= FixupCuponesConciliacion;
                    }
                    _cuponesConciliacion = value;
                    if (_cuponesConciliacion != null)
                    {
                        _cuponesConciliacion.CollectionChanged += FixupCuponesConciliacion;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("CuponesConciliacion");
                }
            }
        }
        private TrackableCollection<CuponesConciliacion> _cuponesConciliacion;
    
        [DataMember]
        public ClienteMayorista ClienteMayorista
        {
            get { return _clienteMayorista; }
            set
            {
                // Works like Financiera, but FixupClienteMayorista keeps the reverse link in the
                // client's TarjetasCreditoDevIVA, and its nullable key is cleared when the client
                // is removed.
                if (!ReferenceEquals(_clienteMayorista, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _clienteMayorista;
                    _clienteMayorista = value;
                    if (ChangeTracker.ManualPropertySet) return;
                    FixupClienteMayorista(previousValue);
                    OnNavigationPropertyChanged("ClienteMayorista");
                }
            }
        }
        private ClienteMayorista _clienteMayorista;

        #endregion
    
        #region ChangeTracking
    
        #region INotifyPropertyChanged
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves Unchanged or Modified to Modified. Added and Deleted are
            // left as they are, so a new or deleted card keeps that state through later edits.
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
        /// Navigation changes only notify listeners. The entity's state changes only through any
        /// key that the fixup rewrites.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so handlers must be added through an INotifyPropertyChanged
        /// reference. The private event field is what the two raise methods call.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region IChangeTracking
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get 
            {
                // The tracker is created lazily, so reading ChangeTracker in any setter always
                // yields an instance. HandleObjectStateChanging is subscribed as soon as the
                // tracker is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker; 
            }
            set
            {
                // When the tracker is replaced, the delete handler is moved from the old tracker
                // to the new one. A null value leaves no tracker until the getter next creates
                // one.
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

        /// <summary>
        /// When this card is about to become Deleted, all its references and collections are
        /// emptied. With tracking on, the Fixup methods record those removals.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Meant to be attached to another object's tracker: when that object's state turns to
        /// Deleted, this card is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Set only by the two serialization callbacks. While it is true, every Fixup method
        /// returns at once and the key setters leave references alone.
        /// </summary>
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        private bool _isDeserializing;
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after all members are filled in. Otherwise, the
            // assignments made during deserialization would be recorded as user changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment goes through its setter and fixup, so this card also leaves the
            // related objects' reverse collections. IDImagen and IDCliente become null, and
            // IDFinanciera keeps its value.
            this.Financiera = null;
            this.Imagen = null;
            this.PlanesPagos.Clear();
            this.Conf_Contable_TC.Clear();
            this.IdentificacionesTarjetaBanco.Clear();
            this.CuponesConciliacion.Clear();
            this.ClienteMayorista = null;
        }

        private void FixupFinanciera(Financiera previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Removes this card from the old Financiera's TarjetasCredito, so the old parent no
            // longer lists it.
            if (previousValue != null && previousValue.TarjetasCredito.Contains(this))
            {
                previousValue.TarjetasCredito.Remove(this);
            }
    
            if (Financiera != null)
            {
                // Contains is checked first, so a card that is already listed is not added twice.
                // This also stops the collection's own fixup from calling back without end.
                if (!Financiera.TarjetasCredito.Contains(this))
                {
                    Financiera.TarjetasCredito.Add(this);
                }
                // The foreign key is copied from the new parent. Because the key is not nullable,
                // clearing Financiera leaves the key at its last value, unlike FixupImagen.
                if (IDFinanciera != Financiera.IDFinanciera)
                {
                    IDFinanciera = Financiera.IDFinanciera;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds an original value and the reference now equals it,
                // the change has been undone and the entry is removed. For example, A to B records
                // A, and B back to A finds A and deletes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Financiera")
                    && ChangeTracker.OriginalValues["Financiera"] == Financiera)
                {
                    ChangeTracker.OriginalValues.Remove("Financiera");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Financiera", previousValue);
                }
                // A tracked card pulls its newly attached parent into tracking, so later changes
                // on the parent are recorded as well.
                if (Financiera != null && !Financiera.ChangeTracker.ChangeTrackingEnabled)
                {
                    Financiera.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Works like FixupFinanciera, except that IDImagen is nullable. When the reference becomes
        /// null, the key is reset to null unless skipKeys is true, and every caller in this class
        /// uses the default false.
        /// </summary>
        private void FixupImagen(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TarjetasCredito.Contains(this))
            {
                previousValue.TarjetasCredito.Remove(this);
            }
    
            if (Imagen != null)
            {
                if (!Imagen.TarjetasCredito.Contains(this))
                {
                    Imagen.TarjetasCredito.Add(this);
                }
                if (IDImagen != Imagen.IDImagen)
                {
                    IDImagen = Imagen.IDImagen;
                }
            }
            else if(!skipKeys)
            {
                // Setting IDImagen to null goes through its setter. The setter records the old key
                // and marks the card Modified.
                IDImagen = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen")
                    && ChangeTracker.OriginalValues["Imagen"] == Imagen)
                {
                    ChangeTracker.OriginalValues.Remove("Imagen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                }
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled)
                {
                    Imagen.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Works like FixupImagen, but for ClienteMayorista. Its reverse collection is
        /// TarjetasCreditoDevIVA, and IDCliente is cleared when the client is removed.
        /// </summary>
        private void FixupClienteMayorista(ClienteMayorista previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TarjetasCreditoDevIVA.Contains(this))
            {
                previousValue.TarjetasCreditoDevIVA.Remove(this);
            }
    
            if (ClienteMayorista != null)
            {
                if (!ClienteMayorista.TarjetasCreditoDevIVA.Contains(this))
                {
                    ClienteMayorista.TarjetasCreditoDevIVA.Add(this);
                }
                if (IDCliente != ClienteMayorista.IDCliente)
                {
                    IDCliente = ClienteMayorista.IDCliente;
                }
            }
            else if(!skipKeys)
            {
                IDCliente = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo check as in FixupFinanciera: returning to the recorded original client
                // removes the entry instead of recording a new one.
                if (ChangeTracker.OriginalValues.ContainsKey("ClienteMayorista")
                    && ChangeTracker.OriginalValues["ClienteMayorista"] == ClienteMayorista)
                {
                    ChangeTracker.OriginalValues.Remove("ClienteMayorista");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ClienteMayorista", previousValue);
                }
                if (ClienteMayorista != null && !ClienteMayorista.ChangeTracker.ChangeTrackingEnabled)
                {
                    ClienteMayorista.StartTracking();
                }
            }
        }
    
        #endregion
    
        private void FixupPlanesPagos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // For each added plan, the back-reference is set to this card. With tracking on, the
            // plan is pulled into tracking and the addition is recorded. The plan's cascade
            // handler is then subscribed to this card's tracker.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var planPagos = (PlanPagos)item;
                    planPagos.TarjetaCredito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!planPagos.ChangeTracker.ChangeTrackingEnabled)
                        {
                            planPagos.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagos", planPagos);
                    }
                    // The subscription happens whether or not tracking is on, so a plan added
                    // before tracking starts still follows this card into the Deleted state.
                    ChangeTracker.ObjectStateChanging += planPagos.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var planPagos = (PlanPagos)item;
                    // The back-reference is cleared only if it still points here. A plan already
                    // moved to another card keeps its new owner.
                    if (ReferenceEquals(planPagos.TarjetaCredito, this))
                    {
                        planPagos.TarjetaCredito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagos", planPagos);
                    }
                    // The cascade handler is unsubscribed, so deleting this card no longer reaches
                    // a plan that was removed from the collection.
                    ChangeTracker.ObjectStateChanging -= planPagos.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupConf_Contable_TC(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Same as FixupPlanesPagos, without the cascade-delete subscription.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var configuracionContableTarjetaCredito = (ConfiguracionContableTarjetaCredito)item;
                    configuracionContableTarjetaCredito.TarjetaCredito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!configuracionContableTarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
                        {
                            configuracionContableTarjetaCredito.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_TC", configuracionContableTarjetaCredito);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var configuracionContableTarjetaCredito = (ConfiguracionContableTarjetaCredito)item;
                    if (ReferenceEquals(configuracionContableTarjetaCredito.TarjetaCredito, this))
                    {
                        configuracionContableTarjetaCredito.TarjetaCredito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_TC", configuracionContableTarjetaCredito);
                    }
                }
            }
        }
    
        private void FixupIdentificacionesTarjetaBanco(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Same as FixupConf_Contable_TC, for the bank identifications collection.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var identificacionTarjetaBanco = (IdentificacionTarjetaBanco)item;
                    identificacionTarjetaBanco.TarjetaCredito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!identificacionTarjetaBanco.ChangeTracker.ChangeTrackingEnabled)
                        {
                            identificacionTarjetaBanco.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IdentificacionesTarjetaBanco", identificacionTarjetaBanco);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var identificacionTarjetaBanco = (IdentificacionTarjetaBanco)item;
                    if (ReferenceEquals(identificacionTarjetaBanco.TarjetaCredito, this))
                    {
                        identificacionTarjetaBanco.TarjetaCredito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IdentificacionesTarjetaBanco", identificacionTarjetaBanco);
                    }
                }
            }
        }
    
        private void FixupCuponesConciliacion(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Same as FixupConf_Contable_TC, for the reconciliation coupons collection.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var cuponesConciliacion = (CuponesConciliacion)item;
                    cuponesConciliacion.TarjetaCredito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!cuponesConciliacion.ChangeTracker.ChangeTrackingEnabled)
                        {
                            cuponesConciliacion.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CuponesConciliacion", cuponesConciliacion);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var cuponesConciliacion = (CuponesConciliacion)item;
                    if (ReferenceEquals(cuponesConciliacion.TarjetaCredito, this))
                    {
                        cuponesConciliacion.TarjetaCredito = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CuponesConciliacion", cuponesConciliacion);
                    }
                }
            }
        }

        public override int GetHashCode()
        {
            // A saved card hashes by its key, so two instances with the same positive ID share a
            // hash. A new card with ID 0 uses the object hash. In the default unchecked context
            // the cast keeps the low 32 bits, so for example 4294967297 hashes to 1.
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        #endregion
             
        public TarjetaCredito()
        {
            // The field already defaults to 0, so the setter sees no change. The constructor
            // neither creates a tracker nor changes any state.
            this.CostoTransaccion = 0;
        }

        public TipoTarjeta TipoTarjeta
        {
            // The stored int is cast straight to the enum, so a number with no named member still
            // comes back as that number.
            get { return (TipoTarjeta)tTipo; }
            set { tTipo = (int)value; }
        }

        public void Validate()
        {
            // The cleanup assignments go through the setters, so on a tracked card any trimming or
            // upper-casing records original values and marks the card Modified.
            this.Nombre = this.Nombre.TrimOrEmpty();
            // The code is upper-cased and its spaces become underscores. For example, if
            // TrimOrEmpty returns "visa oro", Codigo becomes "VISA_ORO".
            this.Codigo = this.Codigo.TrimOrEmpty().ToUpper().Replace(" ", "_");
            // Codigo is checked before Nombre, so when both are empty the exception names Codigo.
            if (string.IsNullOrEmpty(this.Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            if (string.IsNullOrEmpty(this.Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");                    
        }

        /// <summary>
        /// Shows the code and then the name, for example "VISA_ORO - Visa Oro".
        /// </summary>
        public override string ToString()
        {
            return Codigo + " - " + Nombre;
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            List<UniqueConstraint> uniqueConstraints = new List<UniqueConstraint>();
            // Two uniqueness rules: the pair of Codigo and tTipo together, so the same code may
            // repeat across card types, and Nombre on its own.
            uniqueConstraints.Add(new UniqueConstraint<TarjetaCredito>(null, x => x.Codigo, x => x.tTipo));
            uniqueConstraints.Add(new UniqueConstraint<TarjetaCredito>(null, x => x.Nombre));
            return uniqueConstraints;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension. GetHashCode above keys on ID.
            return this.IsEntityEqual(o);
        }


        public int CompareTo(object obj)
        {
            if (obj is TarjetaCredito)
            {
                TarjetaCredito entity = obj as TarjetaCredito;
                if (entity == null)
                    return -1;

                // Orders cards by Nombre, using the string's culture-sensitive CompareTo. Nombre
                // must not be null here, or the call throws.
                int result = Nombre.CompareTo(entity.Nombre);
                
                // Two different cards with the same name return -1 instead of 0, so sorted
                // structures that treat 0 as a duplicate keep both.
                if (result==0 && !Equals(entity))
                    result = -1;

                return result;
            }
            // For an object that is not a TarjetaCredito, the result is 0 only when Equals accepts
            // it and 1 otherwise, so such objects sort after this card.
            return Equals(obj) ? 0 : 1;
        }
    }

}
