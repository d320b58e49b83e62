/*
 * Holds one numbered form range: its name, the NumeroInicial to NumeroFinal range, the last series
 * and number printed, the owning Sucursal, audit columns and spare Dato fields, plus collections
 * of POS, anulaciones and documents that point back to it. Every scalar setter except
 * IDImpresora's hands the replaced value to ObjectChangeTracker and marks the entity Modified.
 * Navigation setters and the CollectionChanged handlers keep both ends of each association
 * consistent and record the change while tracking is on. The IsDeserializing flag holds off that
 * fixup until reading finishes, which then turns tracking on. Deleting the entity detaches every
 * relation; Validate and GetUniqueKeyProperties supply checks on Nombre and on the pair Sucursal
 * plus Nombre.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using System.ComponentModel;
using MileLio.Commons.Utils;
using System.Collections.Specialized;
using MileLio.Commons;

namespace MileLio.Entities
{ 
    /// <summary>
    /// DataContract with IsReference=true keeps object identity when serializing, so the cycle
    /// between this entity and Sucursal.Impresoras, and the back-references from the child
    /// collections, serialize without endless recursion. The KnownType list lets the serializer
    /// resolve the related entity types it meets in the graph.
    /// </summary>
    [KnownType(typeof(DocumentoFormularioOtros))]
    [KnownType(typeof(Sucursal))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(POS))]
    [KnownType(typeof(AnulacionFormulario))]
    [KnownType(typeof(DocumentoFormulario))]
    public class FormularioNumerador : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDImpresora. The setter body is empty, so anything assigned to ID, the
        /// serializer included, is discarded, and the key only travels through IDImpresora.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDImpresora; }
            private set { }
        }
        [DataMember]
        public static string StaticIDPropertyName
        {
            // Names the key property as a literal; keep it in step with the IDImpresora property
            // if that is renamed.
            get { return "IDImpresora"; }
        }
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDImpresora"; }
            private set { }
        }
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            // Reports a single-column key, matching ID being one long.
            get { return true; }
        }
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

       
        [DataMember]
        public long IDImpresora
        {
            get { return _iDImpresora; }
            set
            {
                // Assigning the value already held returns at once, so re-setting the same key
                // never throws, even on a tracked Unchanged entity.
                if (_iDImpresora != value)
                {
                    // Once tracking is on, only an Added entity may get a new key: a tracked
                    // entity in any other state with IDImpresora 3 throws when set to 4. Unlike
                    // the other properties, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDImpresora' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDImpresora = value;
                    OnPropertyChanged("IDImpresora");
                }
            }
        }
        private long _iDImpresora;

        [DataMember]
        public string UltimaSerieImpresa
        {
            get { return _ultimaSerieImpresa; }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // object is not a change.
                if (_ultimaSerieImpresa != value)
                {
                    // The old value is handed over before the field is overwritten; after the
                    // assignment the tracker would receive the new value instead. The other scalar
                    // setters below follow this same order.
                    ChangeTracker.RecordOriginalValue("UltimaSerieImpresa", _ultimaSerieImpresa);
                    _ultimaSerieImpresa = value;
                    OnPropertyChanged("UltimaSerieImpresa");
                }
            }
        }
        private string _ultimaSerieImpresa;

        [DataMember]
        public long? UltimoNumeroImpreso
        {
            get { return _ultimoNumeroImpreso; }
            set
            {
                // Lifted long? comparison: null against 0 counts as a change, and null against
                // null does not.
                if (_ultimoNumeroImpreso != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimoNumeroImpreso", _ultimoNumeroImpreso);
                    _ultimoNumeroImpreso = value;
                    OnPropertyChanged("UltimoNumeroImpreso");
                }
            }
        }
        private long? _ultimoNumeroImpreso;

        [DataMember]
        public long NumeroInicial
        {
            get { return _numeroInicial; }
            set
            {
                if (_numeroInicial != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInicial", _numeroInicial);
                    _numeroInicial = value;
                    OnPropertyChanged("NumeroInicial");
                }
            }
        }
        private long _numeroInicial;

        [DataMember]
        public long NumeroFinal
        {
            get { return _numeroFinal; }
            set
            {
                if (_numeroFinal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroFinal", _numeroFinal);
                    _numeroFinal = value;
                    OnPropertyChanged("NumeroFinal");
                }
            }
        }
        private long _numeroFinal;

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

        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Skipped while deserializing, so a Sucursal reference that was read before
                    // this key is not dropped.
                    if (!IsDeserializing)
                    {
                        // Example: Sucursal has IDSucursal 5 and the key is set to 7, so the
                        // reference is cleared; that goes through the Sucursal setter, whose fixup
                        // removes this entity from the old Sucursal's Impresoras. Setting 5 keeps
                        // the loaded Sucursal.
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    // Stored after the reference is detached. With Sucursal null, FixupSucursal
                    // writes no IDSucursal, so this value stands.
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;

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
                // DateTime equality compares ticks only, so a value differing just in Kind is not
                // treated as a change.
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

        [DataMember]
        public double? Dato1
        {
            get { return _dato1; }
            set
            {
                // Lifted double comparison: NaN never equals itself, so assigning NaN over NaN
                // still records a change and raises the notification. The same holds for Dato2 and
                // Dato3.
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private double? _dato1;

        [DataMember]
        public double? Dato2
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
        private double? _dato2;

        [DataMember]
        public double? Dato3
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
        private double? _dato3;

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
                // Arrays compare by reference here, so a new array with the same bytes still
                // counts as a change and is recorded.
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
        /// InternoSistema follows the common scalar pattern: old value recorded, then stored, then
        /// notified.
        /// </summary>
        [DataMember]
        public bool InternoSistema
        {
            get { return _internoSistema; }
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
        /// <summary>
        /// The initializer gives new instances true. DataContractSerializer builds objects without
        /// running initializers or constructors, so a deserialized instance takes the serialized
        /// value, or false if the member is absent.
        /// </summary>
        private bool _nroUnicoEmpresa=true;

        [DataMember]
        public bool NroUnicoEmpresa
        {
            get { return _nroUnicoEmpresa; }
            set
            {
                if (_nroUnicoEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("NroUnicoEmpresa", _nroUnicoEmpresa);
                    _nroUnicoEmpresa = value;
                    OnPropertyChanged("NroUnicoEmpresa");
                }
            }
        }
        #endregion

        #region Navigation Properties

        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // Compared by reference, so a different Sucursal object carrying the same ID still
                // counts as a change.
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    // With ManualPropertySet only the field is replaced: no Impresoras fixup, no
                    // IDSucursal copy and no notification, and previousValue stays null.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        // Navigation changes leave the object state alone; FixupSucursal records
                        // them instead.
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        [DataMember]
        public TrackableCollection<POS> POSsFacturas
        {
            get
            {
                // Created lazily with FixupPOSsFacturas attached, so items added through the
                // getter always pass through fixup.
                if (_pOSsFacturas == null)
                {
                    _pOSsFacturas = new TrackableCollection<POS>();
                    _pOSsFacturas.CollectionChanged += FixupPOSsFacturas;
                }
                return _pOSsFacturas;
            }
            set
            {
                if (!ReferenceEquals(_pOSsFacturas, value))
                {
                    // Swapping the collection object raises no CollectionChanged for its items, so
                    // nothing would be recorded; it is allowed only with tracking off or
                    // ManualPropertySet. The other four collection setters keep the same rule.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_pOSsFacturas != null)
                    {
                        // The handler moves from the old collection to the new one, so only the
                        // current collection's events reach this entity. Assigning null leaves
                        // none until the getter creates a fresh collection.
                        _pOSsFacturas.CollectionChanged -= FixupPOSsFacturas;
                    }
                    _pOSsFacturas = value;
                    if (_pOSsFacturas != null)
                    {
                        _pOSsFacturas.CollectionChanged += FixupPOSsFacturas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSsFacturas");
                }
            }
        }
        private TrackableCollection<POS> _pOSsFacturas;

        [DataMember]
        public TrackableCollection<POS> POSsRemitos
        {
            get
            {
                // Same lazy creation as POSsFacturas, wired to FixupPOSsRemitos.
                if (_pOSsRemitos == null)
                {
                    _pOSsRemitos = new TrackableCollection<POS>();
                    _pOSsRemitos.CollectionChanged += FixupPOSsRemitos;
                }
                return _pOSsRemitos;
            }
            set
            {
                if (!ReferenceEquals(_pOSsRemitos, value))
                {
                    // Replacing the collection while tracking is on throws, as for POSsFacturas.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_pOSsRemitos != null)
                    {
                        _pOSsRemitos.CollectionChanged -= FixupPOSsRemitos;
                    }
                    _pOSsRemitos = value;
                    if (_pOSsRemitos != null)
                    {
                        _pOSsRemitos.CollectionChanged += FixupPOSsRemitos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSsRemitos");
                }
            }
        }
        private TrackableCollection<POS> _pOSsRemitos;

        [DataMember]
        public TrackableCollection<AnulacionFormulario> Anulaciones
        {
            get
            {
                // Lazily created and wired to FixupAnulaciones.
                if (_anulaciones == null)
                {
                    _anulaciones = new TrackableCollection<AnulacionFormulario>();
                    _anulaciones.CollectionChanged += FixupAnulaciones;
                }
                return _anulaciones;
            }
            set
            {
                if (!ReferenceEquals(_anulaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_anulaciones != null)
                    {
                        _anulaciones.CollectionChanged -= FixupAnulaciones;
                    }
                    _anulaciones = value;
                    if (_anulaciones != null)
                    {
                        _anulaciones.CollectionChanged += FixupAnulaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Anulaciones");
                }
            }
        }
        private TrackableCollection<AnulacionFormulario> _anulaciones;

        [DataMember]
        public TrackableCollection<DocumentoFormulario> DocumentosFormularios
        {
            get
            {
                // Lazily created and wired to FixupDocumentosFormularios.
                if (_documentosFormularios == null)
                {
                    _documentosFormularios = new TrackableCollection<DocumentoFormulario>();
                    _documentosFormularios.CollectionChanged += FixupDocumentosFormularios;
                }
                return _documentosFormularios;
            }
            set
            {
                if (!ReferenceEquals(_documentosFormularios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_documentosFormularios != null)
                    {
                        _documentosFormularios.CollectionChanged -= FixupDocumentosFormularios;
                    }
                    _documentosFormularios = value;
                    if (_documentosFormularios != null)
                    {
                        _documentosFormularios.CollectionChanged += FixupDocumentosFormularios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DocumentosFormularios");
                }
            }
        }
        private TrackableCollection<DocumentoFormulario> _documentosFormularios;

        [DataMember]
        public TrackableCollection<DocumentoFormularioOtros> DocumentoFormularioOtros
        {
            get
            {
                // Lazily created and wired to FixupDocumentoFormularioOtros.
                if (_documentoFormularioOtros == null)
                {
                    _documentoFormularioOtros = new TrackableCollection<DocumentoFormularioOtros>();
                    _documentoFormularioOtros.CollectionChanged += FixupDocumentoFormularioOtros;
                }
                return _documentoFormularioOtros;
            }
            set
            {
                if (!ReferenceEquals(_documentoFormularioOtros, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_documentoFormularioOtros != null)
                    {
                        _documentoFormularioOtros.CollectionChanged -= FixupDocumentoFormularioOtros;
                    }
                    _documentoFormularioOtros = value;
                    if (_documentoFormularioOtros != null)
                    {
                        _documentoFormularioOtros.CollectionChanged += FixupDocumentoFormularioOtros;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("DocumentoFormularioOtros");
                }
            }
        }
        private TrackableCollection<DocumentoFormularioOtros> _documentoFormularioOtros;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged implementation
    
        /// <summary>
        /// This event is associated with INotifyPropertyChanged interface and is fired when any property of the object changes
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// An explicit interface implementation: handlers can attach only through an
        /// INotifyPropertyChanged reference, not through the class type.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        /// <summary>
        /// This method is called by the Set accessor of each property. 
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left as they are; any other state is set to Modified on each
            // scalar change. This assignment happens whether or not ChangeTrackingEnabled is set.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers only the state update happens.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unlike OnPropertyChanged, this never touches the object state; association changes are
        /// recorded by the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    
        #region ChangeTracking

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read and wired to HandleObjectStateChanging, so reading
                // ChangeTracker from any setter never yields null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
				// Replacing the tracker, as the serializer does, moves the state subscription to
				// the new one. Assigning null detaches it, and the next read creates a fresh
				// tracker.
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
            // A change to Deleted clears every navigation link, so related entities stop referring
            // to this one.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Called with the principal's state event: when the principal goes to Deleted, this
            // entity is marked deleted too.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized. IDSucursal's mismatch check and every
        /// fixup method read it and do nothing while it is set.
        /// </summary>
        protected bool IsDeserializing
        {
            get;
            private set;
        }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so setters invoked by the serializer do no
            // association fixup.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the whole object is read, so edits made after
            // deserialization are tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter, so FixupSucursal removes this entity from the old
            // Impresoras and records the old Sucursal while tracking.
            this.Sucursal = null;
            // Each collection is emptied in place, keeping the same objects and their Fixup
            // handlers attached.
            POSsFacturas.Clear();
            POSsRemitos.Clear();
            Anulaciones.Clear();
            DocumentosFormularios.Clear();
            DocumentoFormularioOtros.Clear();
        }
    
        #endregion
    
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                // During deserialization both sides arrive already linked, so nothing is adjusted.
                return;
            }
    
            // Detaches from the previous Sucursal first, so this entity ends up in one Impresoras
            // list only.
            if (previousValue != null && previousValue.Impresoras.Contains(this))
            {
                previousValue.Impresoras.Remove(this);
            }
            
            if (Sucursal != null)
            {
                // The Contains check prevents a second entry when the other side already added
                // this entity.
                if (!Sucursal.Impresoras.Contains(this))
                {
                    Sucursal.Impresoras.Add(this);
                }
                // Copies the key; example: Sucursal with IDSucursal 5 gives IDSucursal 5. This
                // re-enters the IDSucursal setter, whose mismatch check sees equal IDs and keeps
                // the reference.
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the original value cancels the record. Example: Sucursal A is
                // changed to B, which records A; changing back to A finds A stored and removes the
                // entry, leaving no pending change.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // A newly attached Sucursal starts tracking too, so its later edits are captured
                // alongside this entity's.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        private void FixupPOSsFacturas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    // Sets the back-reference on each added POS, so both ends agree no matter
                    // which side was changed.
                    item.ImpresoraFacturas = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item starts tracking before its addition is recorded, so
                        // later edits to it are captured.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSsFacturas", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; an item already
                    // moved to another numerador keeps its new owner.
                    if (ReferenceEquals(item.ImpresoraFacturas, this))
                    {
                        item.ImpresoraFacturas = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSsFacturas", item);
                    }
                }
            }
        }

        private void FixupPOSsRemitos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    // Same pattern as FixupPOSsFacturas, but through the ImpresoraRemitos
                    // reference of each POS.
                    item.ImpresoraRemitos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSsRemitos", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    // Cleared only when ImpresoraRemitos still refers to this entity.
                    if (ReferenceEquals(item.ImpresoraRemitos, this))
                    {
                        item.ImpresoraRemitos = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSsRemitos", item);
                    }
                }
            }
        }

        private void FixupAnulaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AnulacionFormulario item in e.NewItems)
                {
                    // Each added AnulacionFormulario gets Formulario pointing here; when tracking,
                    // it starts tracking and the addition is recorded under Anulaciones.
                    item.Formulario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Anulaciones", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (AnulacionFormulario item in e.OldItems)
                {
                    // Removal clears Formulario only if it still refers to this entity.
                    if (ReferenceEquals(item.Formulario, this))
                    {
                        item.Formulario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Anulaciones", item);
                    }
                }
            }
        }

        private void FixupDocumentosFormularios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DocumentoFormulario item in e.NewItems)
                {
                    // Each added DocumentoFormulario gets Formulario pointing here, with the same
                    // tracking steps as the other collections.
                    item.Formulario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DocumentosFormularios", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (DocumentoFormulario item in e.OldItems)
                {
                    // Removal clears Formulario only if it still refers to this entity.
                    if (ReferenceEquals(item.Formulario, this))
                    {
                        item.Formulario = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentosFormularios", item);
                    }
                }
            }
        }

        private void FixupDocumentoFormularioOtros(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.NewItems)
                {
                    // Each added DocumentoFormularioOtros gets FormularioNumerador pointing here.
                    item.FormularioNumerador = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (DocumentoFormularioOtros item in e.OldItems)
                {
                    // Removal clears FormularioNumerador only if it still refers to this entity.
                    if (ReferenceEquals(item.FormularioNumerador, this))
                    {
                        item.FormularioNumerador = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentoFormularioOtros", item);
                    }
                }
            }
        }

        #endregion
    
        #endregion
        
        public override int GetHashCode()
        {
            // A saved key is the hash: ID 5 gives 5. An unsaved entity (ID 0) uses the reference
            // hash, so its hash changes once a positive key is assigned; don't keep it in a
            // hash-based collection across that change. In an unchecked context, keys above
            // int.MaxValue keep only their low 32 bits.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        public int? UltimoNumeroImpresoInt {
            // Null passes through both ways. The getter narrows long to int, so in an unchecked
            // context numbers outside the int range wrap. The setter widens int to long and goes
            // through UltimoNumeroImpreso, so the change is tracked.
            get { return (int?)UltimoNumeroImpreso; }
            set { UltimoNumeroImpreso = value; }
        }

        public void Validate() {
            // The result of TrimOrEmpty goes back through the setter, so the tracker sees it when
            // it differs from the current name.
            Nombre = Nombre.TrimOrEmpty();
            // Null or empty after that step throws InvalidPropertyValueException naming Nombre, so
            // an entity that fails keeps the adjusted name.
            if (string.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties() {
            // One constraint: the pair Sucursal and Nombre must be unique, so two numeradores may
            // share a name only under different sucursales.
            return new List<UniqueConstraint>{
                new UniqueConstraint<FormularioNumerador>(null, x=>x.Sucursal,x=>x.Nombre)
            };
        }

        public override bool Equals(object o) {
            // Equality is delegated to IsEntityEqual; GetHashCode above is overridden alongside
            // it.
            return this.IsEntityEqual(o);
        }
        public const string TRANSACT_DOCS_NAME = "TRANSACT_DOCS";
        public const string TICKET_CAMBIO_NAME = "TICKET_CAMBIO";

        public override string ToString() {
            // Returns the bare name, so it is null while Nombre is unset.
            return Nombre;
        }

        // agrega la sucursal al nombre
        public string NombreWithSucursal {
            // Example: Nombre "Caja" under a Sucursal named "Centro" gives "Caja (Centro)".
            // Without a loaded Sucursal it falls back to the bare Nombre, even when IDSucursal is
            // set.
            get {
                if (Sucursal != null)
                    return Nombre + " (" + Sucursal.Nombre + ")";
                else
                    return Nombre;
            }
        }
    }
}
