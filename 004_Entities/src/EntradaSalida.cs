/*
 * Holds one entry/exit record that links a user, a branch and an optional employee type, as a
 * serializable Entity Framework entity that tracks its own changes. Each scalar setter records the
 * old value with the ChangeTracker, raises PropertyChanged and moves the state to Modified. Each
 * reference setter runs a fixup that keeps the other side's EntradasSalidas collection and the
 * matching foreign-key field in step. The serialization callbacks raise and lower IsDeserializing,
 * which suspends those fixups while data is loaded, and they switch tracking on once loading ends.
 * Validate and the computed properties at the end derive worked time from Entrada and Salida.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.XPath;
using System.Runtime.Serialization.Formatters;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
namespace MileLio.Entities
{
    /// <summary>
    /// IsReference makes the DataContractSerializer keep object identity, so the two-way links
    /// between this record and the collections on Sucursal, Usuario and TipoEmpleado are written as
    /// references instead of repeating objects without end. The KnownType entries let those related
    /// types travel in the same graph.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(TipoEmpleado))]
    [KnownType(typeof(Sucursal))]
    public class EntradaSalida: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID reads the same backing field as IDEntradaSalida, so the two always agree. The empty
        /// private setter gives the serializer an accessor to call but discards whatever value it
        /// passes.
        /// </summary>
        [DataMember]
        public long ID    
        {
            get
            {
                return _iDEntradaSalida;
            }
            private set { }
        }
    
        /// <summary>
        /// Returns the key name as a fixed string; the instance IDPropertyName below returns the
        /// same text.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        { 
            get
            { 
                return "IDEntradaSalida";
            }
        }
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDEntradaSalida";
            }
            private set { }
        }
    
        /// <summary>
        /// Fixed at true for this type, and the instance HasOnePropertyID below matches it.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        { 
            get
            { 
                return true;
            }
        }
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        
        [DataMember]
        public long IDEntradaSalida
        {
            get
            {
                return _iDEntradaSalida;
            }
            set
            {
                // Setting the same value is a no-op, so it neither throws nor raises
                // PropertyChanged.
                if (_iDEntradaSalida != value)
                {
                    // The key may be changed only while tracking is off or the record is still
                    // Added; for example, changing it on a tracked Unchanged record throws before
                    // the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEntradaSalida' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDEntradaSalida = value;
                    OnPropertyChanged("IDEntradaSalida");
                }
            }
        }
        private long _iDEntradaSalida;
    
        [DataMember]
        public System.DateTime FechaHora
        {
            get
            { 
                return _fechaHora; 
            }
            set
            {
                if (_fechaHora != value)
                {
                    // The old value is recorded before the assignment, because afterwards it would
                    // be lost.
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }
        private System.DateTime _fechaHora;
    
        [DataMember]
        public long IDSucursal
        {
            get
            { 
                return _iDSucursal; 
            }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // While deserializing, the mismatch check is skipped, so a Sucursal that was
                    // already read in is kept even if this ID field is read after it.
                    if (!IsDeserializing)
                    {
                        // A loaded Sucursal whose key differs from the new ID is dropped. With
                        // Sucursal.IDSucursal 3 and a new value of 5, Sucursal becomes null, and
                        // when ManualPropertySet is off that runs FixupSucursal, which takes this
                        // record out of branch 3's collection.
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
        public long IDUsuario
        {
            get
            { 
                return _iDUsuario; 
            }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDSucursal: a loaded Usuario whose key no longer
                        // matches is cleared through its setter and fixup.
                        if (Usuario != null && Usuario.IDUsuario != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }
        private long _iDUsuario;
    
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
        public System.DateTime FechaCreacion
        {
            get
            { 
                return _fechaCreacion; 
            }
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
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            { 
                return _dato1; 
            }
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
                // For a byte array, != compares references, so a new array holding identical bytes
                // still counts as a change and is recorded.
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
        public bool ActiveForReplication
        {
            get
            { 
                return _activeForReplication; 
            }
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
        /// New records start with replication enabled; the constructor sets the same value again.
        /// </summary>
        private bool _activeForReplication = true;
    
        [DataMember]
        public Nullable<long> IDTipoEmpleado
        {
            get
            { 
                return _iDTipoEmpleado; 
            }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDSucursal: a TipoEmpleado whose key no longer matches
                        // the new value is cleared through its setter and fixup.
                        if (TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value)
                        {
                            TipoEmpleado = null;
                        }
                    }
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        private Nullable<long> _iDTipoEmpleado;
    
        [DataMember]
        public string ComentariosRegistro
        {
            get
            { 
                return _comentariosRegistro; 
            }
            set
            {
                if (_comentariosRegistro != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosRegistro", _comentariosRegistro);
                    _comentariosRegistro = value;
                    OnPropertyChanged("ComentariosRegistro");
                }
            }
        }
        private string _comentariosRegistro;
    
        [DataMember]
        public string ComentariosAuditoria
        {
            get
            { 
                return _comentariosAuditoria; 
            }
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
    
        [DataMember]
        public System.DateTime Entrada
        {
            get
            { 
                return _entrada; 
            }
            set
            {
                if (_entrada != value)
                {
                    ChangeTracker.RecordOriginalValue("Entrada", _entrada);
                    _entrada = value;
                    OnPropertyChanged("Entrada");
                }
            }
        }
        private System.DateTime _entrada;
    
        [DataMember]
        public Nullable<System.DateTime> Salida
        {
            get
            { 
                return _salida; 
            }
            set
            {
                if (_salida != value)
                {
                    ChangeTracker.RecordOriginalValue("Salida", _salida);
                    _salida = value;
                    OnPropertyChanged("Salida");
                }
            }
        }
        private Nullable<System.DateTime> _salida;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Sucursal Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                // Reference comparison, so assigning another instance with the same key still
                // counts as a change and runs the fixup.
                if (!ReferenceEquals(_sucursal, value))
                {
                    // With ManualPropertySet on, no previous value is kept, and only the field is
                    // replaced further down.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursal;
                    // The field is assigned before the fixup runs, because FixupSucursal reads
                    // Sucursal to add this record and to copy its key. The IDSucursal setter then
                    // sees a matching Sucursal and does not clear it again.
                    _sucursal = value;
                    // With ManualPropertySet on, the collections, foreign key, original values and
                    // notification are all left alone.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;
    
        [DataMember]
        public Usuario Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    // Same flow as Sucursal: capture the old reference, assign, then fix up and
                    // notify unless ManualPropertySet is on.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario");
                    }
                }
            }
        }
        private Usuario _usuario;
    
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get
            {
                return _tipoEmpleado;
            }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    // Same flow as Sucursal, except that clearing this reference also sets
                    // IDTipoEmpleado to null in the fixup.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleado;
                    _tipoEmpleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleado;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept as they are. For example, editing Dato1 on an
            // Added record leaves it Added, while the same edit on an Unchanged record makes it
            // Modified.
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
        /// Unlike OnPropertyChanged, this only raises the event and leaves the state alone; state
        /// changes for references go through the original values recorded in the fixups.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so handlers can attach only through an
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
        private ObjectChangeTracker _changeTracker;
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get 
            {
                // The tracker is created on first access, and HandleObjectStateChanging is
                // attached at once so that a later move to Deleted is always seen.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the old tracker before replacing it, so a tracker
                // that has been swapped out no longer clears this record's references; a null
                // value simply leaves no tracker until the getter makes a new one.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On deletion every reference is set to null, and each setter's fixup takes this
            // record out of the related collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before any member is read, so the setters skip their reference checks and
            // fixups while fields are filled in an arbitrary order.
            IsDeserializing = true;
        }
            
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Lowered only after the whole object is read; tracking is then switched on, so later
            // edits are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
            
        protected bool IsDeserializing { get; private set; }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Clears Sucursal, Usuario and TipoEmpleado in that order, each through its setter and
        /// fixup. Only TipoEmpleado also clears its foreign key; IDSucursal and IDUsuario keep
        /// their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Sucursal = null;
            Usuario = null;
            TipoEmpleado = null;
        }
    
        /// <summary>
        /// Keeps both sides of the branch link in step after the Sucursal setter runs. It removes
        /// this record from the old branch's collection, adds it to the new one, copies the new key
        /// into IDSucursal and records the change for tracking.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            // Returns early during deserialization, because the collections and keys are being
            // filled directly from the stream.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the collection free of duplicates and avoid removing an
            // item that is not there.
            if (previousValue != null && previousValue.EntradasSalidas.Contains(this))
            {
                previousValue.EntradasSalidas.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.EntradasSalidas.Contains(this))
                {
                    Sucursal.EntradasSalidas.Add(this);
                }

                // Runs only when a branch is set; setting Sucursal to null leaves IDSucursal
                // holding the old key.
                IDSucursal = Sucursal.IDSucursal;        
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the instance recorded as its original, the entry
                // is removed, so the change cancels out. For example, going from A to B records A;
                // setting A again finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Sucursal"], Sucursal))
                {
                    // Restore original values to resolve FK conflict and let EF manage the relationship
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    // Otherwise the previous reference is recorded as the original; this is null
                    // when ManualPropertySet was on.
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
    
                // A newly linked branch that is not yet tracking is switched on, so its own later
                // changes are recorded as well.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
             }
        }
    
        /// <summary>
        /// Same steps as FixupSucursal, applied to the Usuario link, its EntradasSalidas collection
        /// and IDUsuario.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.EntradasSalidas.Contains(this))
            {
                previousValue.EntradasSalidas.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.EntradasSalidas.Contains(this))
                {
                    Usuario.EntradasSalidas.Add(this);
                }

                // As with the branch, setting Usuario to null leaves IDUsuario unchanged.
                IDUsuario = Usuario.IDUsuario;        
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Usuario"], Usuario))
                {
                    // Restore original values to resolve FK conflict and let EF manage the relationship
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
    
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
             }
        }
    
        /// <summary>
        /// Same steps as FixupSucursal for the employee type. The difference is that clearing the
        /// reference also sets IDTipoEmpleado to null unless skipKeys is true; skipKeys defaults to
        /// false, which is how the setter calls it.
        /// </summary>
        private void FixupTipoEmpleado(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.EntradasSalidas.Contains(this))
            {
                previousValue.EntradasSalidas.Remove(this);
            }
            
            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.EntradasSalidas.Contains(this))
                {
                    TipoEmpleado.EntradasSalidas.Add(this);
                }
                
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }else if(!skipKeys){
                IDTipoEmpleado = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TipoEmpleado"], TipoEmpleado))
                {
                    // Restore original values to resolve FK conflict and let EF manage the relationship
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }
                
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }

        #endregion
        #region Overridden APIs
        
        /// <summary>
        /// A record with a positive key hashes to that key cast to int, so ID 42 gives 42. A record
        /// whose key is still 0 falls back to the default object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID >0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// The field initializer already holds true, so this assignment finds no difference and
        /// records nothing.
        /// </summary>
        public EntradaSalida()
        {
            ActiveForReplication = true;
        }

        /// <summary>
        /// Runs the checks in order and throws InvalidPropertyValueException at the first failure.
        /// A user must be given either as IDUsuario or as a Usuario object. Salida may be null, but
        /// if set it must not be before Entrada: Entrada 09:00 with Salida 08:30 throws.
        /// ComentariosRegistro may be up to 500 characters long. Only after all checks pass is
        /// Entrada copied into FechaHora, through the setter, so a differing value is recorded and
        /// can mark the record Modified.
        /// </summary>
        public void Validate()
        {
            // Comprobamos propiedades no nulas
            if (IDUsuario == 0 && Usuario == null) throw new InvalidPropertyValueException(this, "Usuario");
            
            // Comprobamos validez y rango de las fechas.
            if (Salida !=null && Salida<Entrada) throw new InvalidPropertyValueException (this,"Salida", Salida,">="+Entrada);
            
            // Comprobamos anchura de campos alfanumericos
            if (!StringUtils.IsNullOrWhiteSpace(ComentariosRegistro) && ComentariosRegistro.Length > 500) throw new InvalidPropertyValueException(this,"ComentariosRegistro",ComentariosRegistro.Length,100);
            
            // pasamos la entrada a FechaHora por si la entrada viene informada
            if (FechaHora != Entrada) FechaHora = Entrada;
        }

        /// <summary>
        /// String concatenation turns null references and a null Salida into empty text, so an open
        /// record ends with " - " and nothing after it.
        /// </summary>
        public override string ToString()
        {
            return Usuario + " @ " + Sucursal + " "+Entrada+" - " + Salida;
        }
        #endregion

        #region ISTEntity Members
        
        /// <summary>
        /// Returns null, so this type declares no unique keys besides its primary key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        
        /// <summary>
        /// Equality is handed to the IsEntityEqual helper, while GetHashCode above is based on ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
        #endregion

        #region Propiedades calculadas
        /// <summary>
        /// True when IDsHelper.ReferenceNulleableID returns null for the TipoEmpleado reference.
        /// Both worked-time properties below return null for such records.
        /// </summary>
        public bool EsRegistroFalta
        {
            get
            {
                return IDsHelper.ReferenceNulleableID<EntradaSalida, TipoEmpleado>(this, x => x.TipoEmpleado) == null;
            }
        }
        
        /// <summary>
        /// A record counts as closed once it has an exit time; an open record has only Entrada.
        /// </summary>
        public bool Cerrada
        {
            get
            {
                return Salida != null;
            }
        }
        
        /// <summary>
        /// Hours between Entrada and Salida, rounded to two decimals. Entrada 08:00 and Salida
        /// 16:45 give 8.75; 08:00 to 08:20 gives 0.33.
        /// </summary>
        public double? HorasTrabajadas
        {
            get
            {
                // An open record has no end time to measure against, so it yields null rather than
                // zero.
                if (!Cerrada) return null;
                if (EsRegistroFalta) return null;
                // The cast is safe here because Cerrada has already confirmed that Salida is not
                // null.
                return Math.Round(((DateTime) Salida).Subtract(Entrada).TotalHours,2);
            }
        }
        /// <summary>
        /// Same span as HorasTrabajadas but as a TimeSpan cut down to whole minutes, and null under
        /// the same two conditions.
        /// </summary>
        public TimeSpan? TiempoTrabajado
        {
            get
            {
                if (!Cerrada) return null;
                if (EsRegistroFalta) return null;
                // Days, hours and minutes are kept and seconds dropped without rounding. A span of
                // 8:45:50 gives 8:45:00, and a span of 26:10 gives 1 day 2:10.
                TimeSpan t = ((DateTime)Salida).Subtract(Entrada);
                // Reconstruimos pero ignoramos segundos
                return new TimeSpan(t.Days, t.Hours, t.Minutes,0);
            }
        }
        #endregion
    }
}
