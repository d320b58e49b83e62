/*
 * Holds one preprinted-form document record as a self-tracking entity that can be serialized with
 * DataContract and sent across process boundaries. Each scalar setter records the value it
 * replaces in the ChangeTracker and raises a change notification. Foreign-key setters also drop a
 * loaded related object whose key no longer matches. Navigation setters run a Fixup method that
 * keeps the parent's inverse collection, the foreign key and the recorded original reference in
 * step. An IsDeserializing flag stops that clearing and fixup while members arrive, and the end of
 * deserialization turns tracking on. Validate checks the required references and numbers before
 * the entity is persisted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Data;
namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true keeps object identity during serialization, so this entity can sit in a
    /// parent's collection while pointing back at that parent without the graph being written out
    /// endlessly; the KnownType list names the types its navigation properties can hold.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(FormularioNumerador))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(POS))]
    public class DocumentoFormularioOtros : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        /// <summary>
        /// Exposes the key under a common name; the empty private setter discards anything written
        /// to it, so on deserialization the key still comes only from IDDocumentoFormularioOtros.
        /// </summary>
        [DataMember]
        public long ID { get { return this.IDDocumentoFormularioOtros; } private set { } }
        /// <summary>
        /// Static twin of IDPropertyName that gives the key's property name without needing an
        /// instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDDocumentoFormularioOtros"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDDocumentoFormularioOtros"; } private set { } }
        /// <summary>
        /// Both HasOnePropertyID members return true: the key is the single property
        /// IDDocumentoFormularioOtros.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        #region Primitive Properties
    
        [DataMember]
        public long IDDocumentoFormularioOtros
        {
            get { return _iDDocumentoFormularioOtros; }
            set
            {
                if (_iDDocumentoFormularioOtros != value)
                {
                    // Key guard. For example, with tracking enabled and the state Unchanged or
                    // Modified, any new value throws. In the Added state, or before tracking is
                    // enabled (as during deserialization), the key can still be assigned.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDocumentoFormularioOtros' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDDocumentoFormularioOtros = value;
                    // Goes through OnPropertyChanged, so a key change on an untracked or Added
                    // entity still raises the notification.
                    OnPropertyChanged("IDDocumentoFormularioOtros");
                }
            }
        }
        private long _iDDocumentoFormularioOtros;
    
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    // Passes the value about to be replaced to the tracker before the field is
                    // overwritten, so the tracker sees the pre-change value.
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    if (!IsDeserializing)
                    {
                        // Keeps the key and the loaded reference consistent. For example, with a
                        // TipoDocumento of ID 3 loaded, setting 7 clears the reference first,
                        // whose fixup removes this entity from that type's collection, and then
                        // stores 7. The step is skipped while deserializing because members arrive
                        // in no fixed order.
                        if (TipoDocumento != null && TipoDocumento.IDTipoDocumento != value)
                        {
                            TipoDocumento = null;
                        }
                    }
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }
        private long _iDTipoDocumento;
    
        [DataMember]
        public int Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    // Defaults to 1 through the constructor; no range is enforced here, so zero or
                    // negative counts are accepted.
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private int _cantidad;
    
        [DataMember]
        public Nullable<long> IDCliente
        {
            get { return _iDCliente; }
            set
            {
                // Lifted nullable comparison: going from null to 5, or from 5 to null, both count
                // as a change.
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        // Clearing Cliente here re-enters this setter, because FixupCliente with a
                        // null Cliente sets IDCliente to null. For example, going from 5 to 9 runs
                        // the inner call first (5 to null), and then this outer call stores 9,
                        // which is the final value.
                        if (Cliente != null && Cliente.IDCliente != value)
                        {
                            Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private Nullable<long> _iDCliente;
    
        [DataMember]
        public string Detalle
        {
            get { return _detalle; }
            set
            {
                // String inequality compares contents, so assigning an equal string raises no
                // notification and records nothing.
                if (_detalle != value)
                {
                    ChangeTracker.RecordOriginalValue("Detalle", _detalle);
                    _detalle = value;
                    OnPropertyChanged("Detalle");
                }
            }
        }
        private string _detalle;
    
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
                        // Same rule as the other keys: a loaded Sucursal whose IDSucursal differs
                        // from the new value is dropped before the key is stored.
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
        [DataMember]
        public long IDFormularioNumerador
        {
            get { return _iDFormularioNumerador; }
            set
            {
                if (_iDFormularioNumerador != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFormularioNumerador", _iDFormularioNumerador);
                    if (!IsDeserializing)
                    {
                        // The loaded FormularioNumerador is compared through its IDImpresora
                        // property, the same property FixupFormularioNumerador copies into this
                        // key.
                        if (FormularioNumerador != null && FormularioNumerador.IDImpresora != value)
                        {
                            FormularioNumerador = null;
                        }
                    }
                    _iDFormularioNumerador = value;
                    OnPropertyChanged("IDFormularioNumerador");
                }
            }
        }
        private long _iDFormularioNumerador;
    
        [DataMember]
        public string FormularioSerie
        {
            get { return _formularioSerie; }
            set
            {
                // Together with FormularioNumero, this must be non-blank (and the number non-zero)
                // for Validate to pass.
                if (_formularioSerie != value)
                {
                    ChangeTracker.RecordOriginalValue("FormularioSerie", _formularioSerie);
                    _formularioSerie = value;
                    OnPropertyChanged("FormularioSerie");
                }
            }
        }
        private string _formularioSerie;
    
        [DataMember]
        public long FormularioNumero
        {
            get { return _formularioNumero; }
            set
            {
                if (_formularioNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("FormularioNumero", _formularioNumero);
                    _formularioNumero = value;
                    OnPropertyChanged("FormularioNumero");
                }
            }
        }
        private long _formularioNumero;
    
        [DataMember]
        public string DocumentoSerie
        {
            get { return _documentoSerie; }
            set
            {
                // DocumentoSerie also drives SerieYNroPreimpreso and ToString: an empty or null
                // series makes both return an empty string.
                if (_documentoSerie != value)
                {
                    ChangeTracker.RecordOriginalValue("DocumentoSerie", _documentoSerie);
                    _documentoSerie = value;
                    OnPropertyChanged("DocumentoSerie");
                }
            }
        }
        private string _documentoSerie;
    
        [DataMember]
        public long DocumentoNumero
        {
            get { return _documentoNumero; }
            set
            {
                if (_documentoNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("DocumentoNumero", _documentoNumero);
                    _documentoNumero = value;
                    OnPropertyChanged("DocumentoNumero");
                }
            }
        }
        private long _documentoNumero;
    
        [DataMember]
        public bool ActiveForReplication
        {
            get { return _activeForReplication; }
            set
            {
                if (_activeForReplication != value)
                {
                    ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
                    _activeForReplication = value;
                    OnPropertyChanged("ActiveForReplication");
                }
            }
        }
        /// <summary>
        /// Starts as true at field initialization, so the constructor's assignment of true finds no
        /// change and records nothing.
        /// </summary>
        private bool _activeForReplication = true;
    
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
        public long IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        // The loaded ArqueoApertura is compared by its IDArqueoCaja; a mismatch
                        // drops the reference before the key is replaced.
                        if (ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value)
                        {
                            ArqueoApertura = null;
                        }
                    }
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long _iDArqueoApertura;
    
        [DataMember]
        public System.DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                // DateTime inequality compares ticks only, so two values with the same ticks but
                // different Kind count as equal here.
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
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // records an original value and raises a notification.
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
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                // Lifted double comparison: NaN is never equal to NaN, so assigning NaN over NaN
                // counts as a change every time.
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
        public long IDPos
        {
            get { return _iDPos; }
            set
            {
                if (_iDPos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPos", _iDPos);
                    if (!IsDeserializing)
                    {
                        // Uses POS.IDPOS for the match; a mismatch drops the loaded POS before
                        // IDPos is overwritten.
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPos = value;
                    OnPropertyChanged("IDPos");
                }
            }
        }
        private long _iDPos;
    
        #endregion
        #region Navigation Properties
    
        [DataMember]
        public ArqueoCaja ArqueoApertura
        {
            get { return _arqueoApertura; }
            set
            {
                // Navigation setters compare by reference, so a different instance with the same
                // key still counts as a change and runs fixup.
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    // When ManualPropertySet is true, only the field is assigned: no fixup runs,
                    // no key is copied and no notification is raised.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _arqueoApertura : null;
                    _arqueoApertura = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupArqueoApertura(previousValue);
                        // Raised after fixup, so listeners already see the updated key and
                        // collections.
                        OnNavigationPropertyChanged("ArqueoApertura");
                    }
                }
            }
        }
        private ArqueoCaja _arqueoApertura;
    
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _cliente : null;
                    _cliente = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        private Cliente _cliente;
    
        [DataMember]
        public FormularioNumerador FormularioNumerador
        {
            get { return _formularioNumerador; }
            set
            {
                if (!ReferenceEquals(_formularioNumerador, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _formularioNumerador : null;
                    _formularioNumerador = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupFormularioNumerador(previousValue);
                        OnNavigationPropertyChanged("FormularioNumerador");
                    }
                }
            }
        }
        private FormularioNumerador _formularioNumerador;
    
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _sucursal : null;
                    _sucursal = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;
    
        [DataMember]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _tipoDocumento : null;
                    _tipoDocumento = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupTipoDocumento(previousValue);
                        OnNavigationPropertyChanged("TipoDocumento");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumento;
    
        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _pOS : null;
                    _pOS = value;
                    if(!ChangeTracker.ManualPropertySet) 
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;
    
        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged implementation
        /// <summary>
        /// Marks the entity Modified unless it is Added or Deleted; for example Unchanged becomes
        /// Modified, while Added stays Added so it is still inserted rather than updated.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && 
                ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Leaves the state untouched; a navigation change marks the entity Modified only
        /// indirectly, when its fixup writes a foreign key through a scalar setter.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: the event is reachable only through an INotifyPropertyChanged
        /// reference, not as a public member of the entity.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
        
        #region IObjectWithChangeTracker implementation
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get 
            {
                // The change tracker is lazy initialized when initially accessed
                // This occurs during serialization or if the object graph is manually constructed in code
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here ensures that a tracker created on demand also clears
                    // navigation properties when the state moves to Deleted.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if(_changeTracker != null)
                {
                    // Unhooks the old tracker so its later state changes no longer reach this
                    // entity, then hooks the new one; a null value leaves nothing subscribed until
                    // the getter lazily creates a new tracker.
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
        /// Clears out navigation properties when the ObjectState is set to Deleted due to a cascade operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Used by the ChangeTracker to set an object state to Deleted when an object is delete as 
        /// part of a cascade operation triggered by a delete to a principal object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Only a transition to Deleted is forwarded; other new states reported by the
                // principal are ignored.
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. During that window,
        /// key setters skip reference clearing and every Fixup method returns at once, since
        /// related members may not have arrived yet.
        /// </summary>
        protected bool IsDeserializing
        {
            get;
            private set;
        }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after every member is restored, so restoring the key and the
            // other values does not trip the key guard or record spurious original values.
            ChangeTracker.ChangeTrackingEnabled = true;            
        }        
        /// <summary>
        /// Clears the navigation properties
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup, removing this entity from the
            // former parent's collection where the fixup maintains one. Only FixupCliente resets a
            // key (IDCliente becomes null); the other foreign keys keep their values.
            ArqueoApertura = null;
            Cliente = null;
            FormularioNumerador = null;
            Sucursal = null;
            TipoDocumento = null;
            POS = null;
        }
        #endregion
    
        #region Association Fixup
    
        private void FixupArqueoApertura(ArqueoCaja previousValue)
        {
            // Returns before any collection or key work, so a graph being deserialized is left
            // exactly as it was serialized.
            if (IsDeserializing)
            {
                return;
            }
            // Detaches from the previous parent's collection; the Contains check avoids a needless
            // Remove when the entity was never added.
            if (previousValue != null && previousValue.DocumentoFormularioOtros.Contains(this))
            {
                previousValue.DocumentoFormularioOtros.Remove(this);
            }
            if (ArqueoApertura != null)
            {
                if (!ArqueoApertura.DocumentoFormularioOtros.Contains(this))
                {
                    ArqueoApertura.DocumentoFormularioOtros.Add(this);
                }
                // Writing the key back through its setter does not clear ArqueoApertura again,
                // because the parent's IDArqueoCaja equals the value being stored. A null
                // ArqueoApertura leaves IDArqueoApertura unchanged.
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;  
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting a reference back to its recorded original cancels the change. For
                // example, A to B records A; B back to A finds A recorded and removes the entry,
                // so no original value remains.
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura")
                    && (ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura))
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                }
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Starts tracking on a newly attached parent that was not yet tracked, so both
                    // sides of the association record later changes.
                    ArqueoApertura.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// skipKeys matters only when Cliente is null: when true, IDCliente keeps its value instead
        /// of being set to null. The setter calls this method with the default of false.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.DocumentoFormularioOtros.Contains(this))
            {
                previousValue.DocumentoFormularioOtros.Remove(this);
            }
            if (Cliente != null)
            {
                if (!Cliente.DocumentoFormularioOtros.Contains(this))
                {
                    Cliente.DocumentoFormularioOtros.Add(this);
                }
                // Because IDCliente is nullable, this is the one fixup in this class that clears
                // its key when the reference is removed, through the else branch below.
                IDCliente = Cliente.IDCliente;  
            }
            else if(!skipKeys)
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }
    
        private void FixupFormularioNumerador(FormularioNumerador previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.DocumentoFormularioOtros.Contains(this))
            {
                previousValue.DocumentoFormularioOtros.Remove(this);
            }
            if (FormularioNumerador != null)
            {
                if (!FormularioNumerador.DocumentoFormularioOtros.Contains(this))
                {
                    FormularioNumerador.DocumentoFormularioOtros.Add(this);
                }
                // Copies the related object's IDImpresora into IDFormularioNumerador, matching the
                // comparison the key setter makes.
                IDFormularioNumerador = FormularioNumerador.IDImpresora;  
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FormularioNumerador")
                    && (ChangeTracker.OriginalValues["FormularioNumerador"] == FormularioNumerador))
                {
                    ChangeTracker.OriginalValues.Remove("FormularioNumerador");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FormularioNumerador", previousValue);
                }
                if (FormularioNumerador != null && !FormularioNumerador.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormularioNumerador.StartTracking();
                }
            }
        }
    
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // Only copies the key and records the original reference; no Sucursal collection is
            // updated in this method.
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;  
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    
        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.DocumentoFormularioOtros.Contains(this))
            {
                // Same pattern as the other fixups: leave the old type's collection, join the new
                // one, then copy IDTipoDocumento into the key.
                previousValue.DocumentoFormularioOtros.Remove(this);
            }
            if (TipoDocumento != null)
            {
                if (!TipoDocumento.DocumentoFormularioOtros.Contains(this))
                {
                    TipoDocumento.DocumentoFormularioOtros.Add(this);
                }
                IDTipoDocumento = TipoDocumento.IDTipoDocumento;  
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento")
                    && (ChangeTracker.OriginalValues["TipoDocumento"] == TipoDocumento))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumento", previousValue);
                }
                if (TipoDocumento != null && !TipoDocumento.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumento.StartTracking();
                }
            }
        }
    
        private void FixupPOS(POS previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // The POS side exposes its inverse collection as DOCUMENTO_FORMULARIO_OTROS, which is
            // the collection added to and removed from here.
            if (previousValue != null && previousValue.DOCUMENTO_FORMULARIO_OTROS.Contains(this))
            {
                previousValue.DOCUMENTO_FORMULARIO_OTROS.Remove(this);
            }
            if (POS != null)
            {
                if (!POS.DOCUMENTO_FORMULARIO_OTROS.Contains(this))
                {
                    POS.DOCUMENTO_FORMULARIO_OTROS.Add(this);
                }
                IDPos = POS.IDPOS;  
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

        #endregion

        #endregion
        #region Extended Properties
        /// <summary>
        /// Used for EqualsTo SPEED improve
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // For example, ID 42 hashes to 42. An ID of 0 or less falls back to the identity-based
            // hash. In an unchecked context an ID above int.MaxValue keeps only its low 32 bits,
            // so 4294967297 hashes to 1.
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
        public DocumentoFormularioOtros()
        {
            // Runs through the setter: the tracker is created on first access, 1 is recorded
            // against the default 0, and OnPropertyChanged is raised.
            Cantidad = 1;
            ActiveForReplication = true;
        }

        /// <summary>
        /// Each required association passes if either its key is non-zero or its object is set. For
        /// example, IDSucursal 0 with a Sucursal attached passes. Checks run in order and throw on
        /// the first failure; Cantidad, IDCliente and IDPos are not checked.
        /// </summary>
        public virtual void Validate()
        {
            if (this.IDTipoDocumento == 0 && this.TipoDocumento == null)
                throw new InvalidPropertyValueException(this, "TipoDocumento");
            if (this.IDSucursal == 0 && this.Sucursal == null)
                throw new InvalidPropertyValueException(this, "Sucursal");
            if (this.IDFormularioNumerador == 0 && this.FormularioNumerador == null)
                throw new InvalidPropertyValueException(this, "Impresora");
            // Both numbered pairs need a non-blank series and a non-zero number; for example
            // series "A" with number 0 fails on FormularioNumero.
            if (this.FormularioSerie.IsNullOrWhiteSpace() || this.FormularioNumero == 0)
                throw new InvalidPropertyValueException(this, "FormularioNumero");
            if (this.DocumentoSerie.IsNullOrWhiteSpace() || this.DocumentoNumero == 0)
                throw new InvalidPropertyValueException(this, "DocumentoNumero");
            if (this.IDArqueoApertura == 0 && this.ArqueoApertura == null)
                throw new InvalidPropertyValueException(this, "ArqueoApertura");
        }
        
        public virtual List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so this entity supplies no unique-key
            // properties.
            return null;
        }
    
        public override bool Equals(object o)
        {
            // Equality is delegated entirely to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public string SerieYNroPreimpreso
        {
            // For example, series "A" with number 15 gives "A-15"; a null or empty series gives ""
            // whatever the number, while a series of spaces is not empty and still produces a
            // hyphenated result.
            get { return string.IsNullOrEmpty(DocumentoSerie) ? "" : string.Format("{0}-{1}", DocumentoSerie, DocumentoNumero); }
        }
        public override string ToString()
        {
            // The display text is the series and number, so an entity without a series shows as an
            // empty string.
            return SerieYNroPreimpreso;
        }    
        #endregion
    }
}
