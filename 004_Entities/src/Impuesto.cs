/*
 * Defines a tax entity that the data-contract serializer carries across boundaries together with
 * its own change tracker. Each scalar setter skips unchanged values, hands the previous value to
 * the tracker and then calls OnPropertyChanged, which marks the object Modified unless it is Added
 * or Deleted. The seven collection properties are created on first read and wired to Fixup
 * handlers. Those handlers set the back-reference on each related item that is added or removed,
 * and record the change while tracking is on. The deserialization callbacks switch fixup off while
 * the graph is being read and turn tracking on afterwards. A change to the Deleted state empties
 * the collections, and Validate normalizes the text fields and checks them and the rate.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;


namespace MileLio.Entities
{
    /// <summary>
    /// The related types are listed so the data-contract serializer can read and write them inside
    /// this object's graph. IsReference=true makes it keep object identity, which this graph needs
    /// because related items point back here through their own navigation properties, forming
    /// cycles.
    /// </summary>
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(ProductoEmpresa))]
    [KnownType(typeof(FacturaLinea))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(ImpuestoEmpresa))]
    [KnownType(typeof(ConfiguracionContableUnidadGestion))]
    [DataContract(IsReference=true)]
    public class Impuesto: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key. The getter returns the IDImpuesto field and the private
        /// setter discards whatever it receives, so ID always mirrors IDImpuesto, even when a
        /// serializer writes to it.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDImpuesto; }
            private set { }
        }
    
        /// <summary>
        /// Both this static form and the instance form below return the same literal, which matches
        /// the IDImpuesto property. Renaming that property without changing these strings would
        /// leave them naming a member that no longer exists.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDImpuesto"; }
        }
    
        /// <summary>
        /// The private setter ignores its value, so a deserialized instance still reports the fixed
        /// literal.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDImpuesto"; }
            private set { }
        }
    
        /// <summary>
        /// True because the key is the single property IDImpuesto; no second key column exists in
        /// this class.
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
        /// Key property. A different value is accepted only while tracking is off or while the
        /// object is in the Added state; in any other tracked state the setter throws. Unlike the
        /// other scalar setters it records no original value, though OnPropertyChanged still runs.
        /// </summary>
        [DataMember]
        public long IDImpuesto
        {
            get { return _iDImpuesto; }
            set
            {
                // Assigning the current value returns before the check, so setting the same key
                // again on a tracked object does not throw.
                if (_iDImpuesto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDImpuesto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDImpuesto = value;
                    OnPropertyChanged("IDImpuesto");
                }
            }
        }
        /// <summary>
        /// The one backing field shared by ID and IDImpuesto.
        /// </summary>
        private long _iDImpuesto;
    
        /// <summary>
        /// Every scalar property below follows the same pattern. It compares with the field, hands
        /// the old value to RecordOriginalValue under the property's name, stores the new value,
        /// then raises the change. The record must come before the assignment, or the tracker would
        /// receive the new value as the original.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // String != compares contents, so assigning an equal string built elsewhere is a
                // no-op and leaves the tracker untouched.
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
        public string Nombre
        {
            get { return _nombre; }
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
    
        /// <summary>
        /// Validate accepts only 0 to 100 inclusive. Because the comparison is plain != on a
        /// double, any value that differs in any way counts as a change.
        /// </summary>
        [DataMember]
        public double Tasa
        {
            get { return _tasa; }
            set
            {
                if (_tasa != value)
                {
                    ChangeTracker.RecordOriginalValue("Tasa", _tasa);
                    _tasa = value;
                    OnPropertyChanged("Tasa");
                }
            }
        }
        private double _tasa;
    
        [DataMember]
        public string Tipo
        {
            get { return _tipo; }
            set
            {
                if (_tipo != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo", _tipo);
                    _tipo = value;
                    OnPropertyChanged("Tipo");
                }
            }
        }
        private string _tipo;
    
        /// <summary>
        /// A plain long with no navigation property in this class, so changing it does not touch
        /// any related object here.
        /// </summary>
        [DataMember]
        public long IDImpuestoImplementacion
        {
            get { return _iDImpuestoImplementacion; }
            set
            {
                if (_iDImpuestoImplementacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoImplementacion", _iDImpuestoImplementacion);
                    _iDImpuestoImplementacion = value;
                    OnPropertyChanged("IDImpuestoImplementacion");
                }
            }
        }
        private long _iDImpuestoImplementacion;
    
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
    
        /// <summary>
        /// The nullable comparison is lifted: two nulls count as equal and skip the tracker, while
        /// null against a value counts as a change in either direction.
        /// </summary>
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// Three nullable numbers and three strings with no rules of their own; they are handled
        /// exactly like the other scalars.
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
        /// The setter compares array references, not contents. Assigning a fresh array with the
        /// same bytes therefore still records an original value and marks the object Modified.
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
    
        /// <summary>
        /// A plain flag. Setting it goes through the normal property path and does not move
        /// ChangeTracker.State to Deleted or clear the collections; only a Deleted state change
        /// does that.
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
        private bool _borrado;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The collection is created on first read and subscribed to FixupDocumentos at that
        /// moment, so items added through this getter always get their back-reference set. Each
        /// collection property below repeats this pattern with its own handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Documento> Documentos
        {
            get
            {
                if (_documentos == null)
                {
                    _documentos = new TrackableCollection<Documento>();
                    _documentos.CollectionChanged += FixupDocumentos;
                }
                return _documentos;
            }
            set
            {
                // Replacing the whole collection is allowed only while tracking is off or while
                // the tracker is in manual-set mode; otherwise the setter throws. The handler
                // moves from the old instance to the new one. Assignment itself raises no
                // CollectionChanged, so items already inside the new collection get no
                // back-reference or tracking record.
                if (!ReferenceEquals(_documentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged -= FixupDocumentos;
                    }
                    _documentos = value;
                    if (_documentos != null)
                    {
                        _documentos.CollectionChanged += FixupDocumentos;
                    }
                    // In manual-set mode the notification is suppressed. Otherwise listeners are
                    // told, but the object's state stays as it is, because
                    // OnNavigationPropertyChanged does not touch it.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Documentos");
                }
            }
        }
        private TrackableCollection<Documento> _documentos;
    
        /// <summary>
        /// Same lazy creation and replacement rules as Documentos; its handler points each
        /// Empresa's ImpuestoIVA here.
        /// </summary>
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Empresas");
                }
            }
        }
        private TrackableCollection<Empresa> _empresas;
    
        /// <summary>
        /// Same rules as Documentos, but its handler links each plan through ImpuestoIvaInteres.
        /// </summary>
        [DataMember]
        public TrackableCollection<PlanPagos> PlanesPagos
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged -= FixupPlanesPagos;
                    }
                    _planesPagos = value;
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged += FixupPlanesPagos;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PlanesPagos");
                }
            }
        }
        private TrackableCollection<PlanPagos> _planesPagos;
    
        /// <summary>
        /// Same rules as Documentos; its handler links each item through its Impuesto reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoEmpresa> ProductosEmpresa
        {
            get
            {
                if (_productosEmpresa == null)
                {
                    _productosEmpresa = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                }
                return _productosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
                    }
                    _productosEmpresa = value;
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ProductosEmpresa");
                }
            }
        }
        private TrackableCollection<ProductoEmpresa> _productosEmpresa;
    
        /// <summary>
        /// Same rules as Documentos; its handler links each item through its Impuesto reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<ImpuestoEmpresa> ImpuestosEmpresa
        {
            get
            {
                if (_impuestosEmpresa == null)
                {
                    _impuestosEmpresa = new TrackableCollection<ImpuestoEmpresa>();
                    _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                }
                return _impuestosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_impuestosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged -= FixupImpuestosEmpresa;
                    }
                    _impuestosEmpresa = value;
                    if (_impuestosEmpresa != null)
                    {
                        _impuestosEmpresa.CollectionChanged += FixupImpuestosEmpresa;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ImpuestosEmpresa");
                }
            }
        }
        private TrackableCollection<ImpuestoEmpresa> _impuestosEmpresa;
    
        /// <summary>
        /// Same rules as Documentos; its handler links each line through ImpuestoIVA.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaLinea> FacturasLineas
        {
            get
            {
                if (_facturasLineas == null)
                {
                    _facturasLineas = new TrackableCollection<FacturaLinea>();
                    _facturasLineas.CollectionChanged += FixupFacturasLineas;
                }
                return _facturasLineas;
            }
            set
            {
                if (!ReferenceEquals(_facturasLineas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_facturasLineas != null)
                    {
                        _facturasLineas.CollectionChanged -= FixupFacturasLineas;
                    }
                    _facturasLineas = value;
                    if (_facturasLineas != null)
                    {
                        _facturasLineas.CollectionChanged += FixupFacturasLineas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasLineas");
                }
            }
        }
        private TrackableCollection<FacturaLinea> _facturasLineas;
    
        /// <summary>
        /// Same rules as Documentos; its handler links each item through ImpuestoIVA.
        /// </summary>
        [DataMember]
        public TrackableCollection<ConfiguracionContableUnidadGestion> Conf_Contable_UG
        {
            get
            {
                if (_conf_Contable_UG == null)
                {
                    _conf_Contable_UG = new TrackableCollection<ConfiguracionContableUnidadGestion>();
                    _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                }
                return _conf_Contable_UG;
            }
            set
            {
                if (!ReferenceEquals(_conf_Contable_UG, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
    
                    if (_conf_Contable_UG != null)
                    {
                        _conf_Contable_UG.CollectionChanged -= FixupConf_Contable_UG;
                    }
                    _conf_Contable_UG = value;
                    if (_conf_Contable_UG != null)
                    {
                        _conf_Contable_UG.CollectionChanged += FixupConf_Contable_UG;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Conf_Contable_UG");
                }
            }
        }
        private TrackableCollection<ConfiguracionContableUnidadGestion> _conf_Contable_UG;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter after the field changes. Added and Deleted are kept as
        /// they are, so a new object stays an insert and a removed one stays a delete; any other
        /// state becomes Modified. The event is raised only when something has subscribed through
        /// the interface.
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
        /// Used when a whole collection is replaced. It raises the same event as OnPropertyChanged
        /// but leaves ChangeTracker.State untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation: subscribers must go through an INotifyPropertyChanged
        /// reference. Their handlers land in the private event that both notification methods
        /// raise.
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
        /// <summary>
        /// Assigned only through the ChangeTracker property, which also manages its
        /// ObjectStateChanging subscription.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// Serialized with the entity, so the receiving side gets the state and original values
        /// recorded so far. Reading it never returns null, because a missing tracker is created and
        /// subscribed on demand. Setting null leaves the field empty only until the next read
        /// creates a fresh tracker.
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
                // Detaching first stops the replaced tracker from calling back into this object.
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
        /// When the tracker signals a move to Deleted, every navigation collection is emptied. This
        /// goes through the same collection instances the Fixup handlers watch, so any removal
        /// events raised can clear back-references and record removals.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// This handler has the ObjectStateChanging shape but is not subscribed anywhere in this
        /// class. When it is wired to another object's tracker, that object's move to Deleted marks
        /// this tax as deleted too; other new states are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks. Every
        /// Fixup handler returns early while it is set.
        /// </summary>
        protected bool IsDeserializing
        {
        	get;
        	private set;
        }
        /// <summary>
        /// Runs before members are read, so collection events raised while the graph is being
        /// filled skip fixup and tracking records.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
        	IsDeserializing = true;
        }
        
        /// <summary>
        /// Once the graph is complete, fixup is re-enabled and tracking is switched on. A received
        /// object therefore records changes from its first edit, with no separate call needed to
        /// start tracking.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
        	IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Empties the seven collections in a fixed order. The getters create any collection not
        /// yet read, so none of these calls meets null. The method is virtual, so a subclass can
        /// extend the clearing.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Documentos.Clear();
            Empresas.Clear();
            PlanesPagos.Clear();
            ProductosEmpresa.Clear();
            ImpuestosEmpresa.Clear();
            FacturasLineas.Clear();
            Conf_Contable_UG.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides of the Documentos association in step. Each added document has its
        /// ImpuestoIVA pointed here; if this object is tracked, an untracked document starts
        /// tracking and the addition is recorded under the collection's name. Each removed document
        /// has its back-reference cleared only if it still points to this instance, and the removal
        /// is recorded while tracking is on.
        /// </summary>
        private void FixupDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            // NewItems and OldItems are null when an event carries no such items, so each branch
            // is checked on its own. A replace supplies both lists and runs both loops.
            if (e.NewItems != null)
            {
                foreach (Documento item in e.NewItems)
                {
                    // Assigned before the tracking check, so the back-reference is set even when
                    // nothing is tracked.
                    item.ImpuestoIVA = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Started before the addition is recorded, so the document's own later
                            // edits are tracked as well.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Documentos", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Documento item in e.OldItems)
                {
                    // Example: a document moved from tax A to tax B already has ImpuestoIVA equal
                    // to B when A's removal fires, so A leaves that link alone.
                    if (ReferenceEquals(item.ImpuestoIVA, this))
                    {
                        item.ImpuestoIVA = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documentos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos for companies, through each Empresa's ImpuestoIVA,
        /// recorded under "Empresas".
        /// </summary>
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.ImpuestoIVA = this;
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
                    if (ReferenceEquals(item.ImpuestoIVA, this))
                    {
                        item.ImpuestoIVA = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos, but the back-reference set and cleared on each plan is
        /// ImpuestoIvaInteres, recorded under "PlanesPagos".
        /// </summary>
        private void FixupPlanesPagos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (PlanPagos item in e.NewItems)
                {
                    item.ImpuestoIvaInteres = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagos", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PlanPagos item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImpuestoIvaInteres, this))
                    {
                        item.ImpuestoIvaInteres = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos through each item's Impuesto reference, recorded under
        /// "ProductosEmpresa".
        /// </summary>
        private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    item.Impuesto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Impuesto, this))
                    {
                        item.Impuesto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos through each item's Impuesto reference, recorded under
        /// "ImpuestosEmpresa".
        /// </summary>
        private void FixupImpuestosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (ImpuestoEmpresa item in e.NewItems)
                {
                    item.Impuesto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ImpuestoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Impuesto, this))
                    {
                        item.Impuesto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ImpuestosEmpresa", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos through each line's ImpuestoIVA, recorded under
        /// "FacturasLineas".
        /// </summary>
        private void FixupFacturasLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (FacturaLinea item in e.NewItems)
                {
                    item.ImpuestoIVA = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasLineas", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (FacturaLinea item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImpuestoIVA, this))
                    {
                        item.ImpuestoIVA = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasLineas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDocumentos through each item's ImpuestoIVA, recorded under
        /// "Conf_Contable_UG".
        /// </summary>
        private void FixupConf_Contable_UG(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            	// Fixup is not required during deserialization as the graph
            	// should already contain all the required data.
            	return;
            }
            if (e.NewItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.NewItems)
                {
                    item.ImpuestoIVA = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ConfiguracionContableUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImpuestoIVA, this))
                    {
                        item.ImpuestoIVA = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Conf_Contable_UG", item);
                    }
                }
            }
        }

        #endregion

        # region Hash Code

        /// <summary>
        /// An object with a positive ID hashes by its key cast to int, so ID 42 gives 42 and two
        /// instances with that key hash alike. With ID 0 or below the reference-based hash is used,
        /// so an object's hash changes once a positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int) ID;
            else
                return base.GetHashCode();
        }

        #endregion

        #region Extensibility Methods

        /// <summary>
        /// The three text fields are passed through TrimOrEmpty and written back through their
        /// setters before being checked, so the checks see the normalized values. If that call
        /// changes a value on a tracked object, the change is recorded like any edit. Checks run in
        /// the order Nombre, Codigo, Tipo, Tasa and stop at the first failure, which names the
        /// property.
        /// </summary>
        public void Validate()
        {
            Nombre = Nombre.TrimOrEmpty();
            Codigo = Codigo.TrimOrEmpty();
            Tipo = Tipo.TrimOrEmpty();

            // IsNullOrEmpty rejects both a null result and an empty one.
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
            if (string.IsNullOrEmpty(Tipo))
                throw new InvalidPropertyValueException(this, "Tipo");
            // Both bounds are inclusive: 0 and 100 pass, while -1 and 150 fail, with the value and
            // the range text passed to the exception.
            if (Tasa < 0 || Tasa > 100)
                throw new InvalidPropertyValueException(this, "Tasa", Tasa, "[0..100]");
        }

        /// <summary>
        /// Returns two separate constraints, one on Codigo and one on Nombre, rather than one
        /// combined pair. A new list is built on every call, so a caller's changes to it do not
        /// carry over to the next call.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var retList = new List<UniqueConstraint>();

            retList.Add(new UniqueConstraint<Impuesto>(null, x => x.Codigo));
            retList.Add(new UniqueConstraint<Impuesto>(null, x => x.Nombre));

            return retList;
        }

        /// <summary>
        /// Codigo "A1" and Nombre "General" give "A1 - General". A null part is concatenated as
        /// empty text, so an object with neither set prints " - ".
        /// </summary>
        public override string ToString()
        {
            return Codigo + " - " + Nombre;
        }

        /// <summary>
        /// Equality is delegated to the IsEntityEqual extension. GetHashCode above is keyed on ID,
        /// so objects that compare equal must also hash alike when either side is changed.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        #endregion
    }
}
