/*
 * Holds the electronic document data attached one-to-one to a Documento and shares its key,
 * IDDocumento, as a self-tracking entity. Each scalar setter runs only on a real change: it
 * records the old value in the ChangeTracker, stores the new one and raises a notification, which
 * also moves the tracker state to Modified. The Documento navigation property and the IDDocumento
 * key keep each other in step through FixupDocumento, and the deserialization callbacks switch
 * that fixup off until every member is read. Validation, the description of the type code and the
 * Estado view over the raw state integer sit on top of these stored values.
 */
namespace MileLio.Entities {
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using System.Data.Objects;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;

    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    public class CFEData : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity {
        #region Primitive Properties

        /// <summary>
        /// Always returns IDDocumento; the setter throws away what it is given, so assigning ID,
        /// including during deserialization, never changes the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return IDDocumento; }
            private set { }
        }

        /// <summary>
        /// Gives the name of the key property as a string, so it has to be edited along with
        /// IDDocumento if that property is ever renamed.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName {
            get { return "IDDocumento";}
        }

        [DataMember]
        public string IDPropertyName {
            get { return StaticIDPropertyName; }
            private set { }
        }

        /// <summary>
        /// The key is a single column, IDDocumento, so both this static flag and the instance flag
        /// below are fixed at true.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true;}
        }

        [DataMember]
        public bool HasOnePropertyID {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Key property, shared with the related Documento; it records no original value, unlike
        /// the other scalar properties.
        /// </summary>
        [DataMember]
        public long IDDocumento {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    // For example, an entity loaded in the Unchanged state with tracking on throws
                    // here when given a new ID, while one in the Added state, or with tracking
                    // off, accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Outside deserialization, a linked Documento whose ID no longer matches
                        // is detached, so the key and the navigation property never point at
                        // different documents; setting Documento to null also clears the back
                        // reference that Documento holds.
                        if (this.Documento != null && Documento.IDDocumento != value)
                        {
                            this.Documento = null;
                        }
                    }
                    // The key is stored only after any detach, and OnPropertyChanged then marks
                    // the entity Modified unless it is Added or Deleted.
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        private long _iDDocumento;
    
        /// <summary>
        /// Every scalar property below follows this pattern: assigning the value already held does
        /// nothing, and otherwise the old value is recorded under the property's name before it is
        /// replaced and the change is announced.
        /// </summary>
        [DataMember]
        public string CodSeguridad {
            get { return _codSeguridad; }
            set {
                if (_codSeguridad != value)
                {
                    ChangeTracker.RecordOriginalValue("CodSeguridad", _codSeguridad);
                    _codSeguridad = value;
                    OnPropertyChanged("CodSeguridad");
                }
            }
        }
        private string _codSeguridad;

        [DataMember]
        public Nullable<long> AutorizacionCAE {
            get { return _autorizacionCAE; }
            set {
                if (_autorizacionCAE != value)
                {
                    ChangeTracker.RecordOriginalValue("AutorizacionCAE", _autorizacionCAE);
                    _autorizacionCAE = value;
                    OnPropertyChanged("AutorizacionCAE");
                }
            }
        }
        private Nullable<long> _autorizacionCAE;

        [DataMember]
        public Nullable<DateTime> VencimientoCAE {
            get { return _vencimientoCAE; }
            set {
                if (_vencimientoCAE != value)
                {
                    ChangeTracker.RecordOriginalValue("VencimientoCAE", _vencimientoCAE);
                    _vencimientoCAE = value;
                    OnPropertyChanged("VencimientoCAE");
                }
            }
        }
        private Nullable<DateTime> _vencimientoCAE;

        [DataMember]
        public Nullable<long> InicioCAE {
            get { return _inicioCAE; }
            set {
                if (_inicioCAE != value)
                {
                    ChangeTracker.RecordOriginalValue("InicioCAE", _inicioCAE);
                    _inicioCAE = value;
                    OnPropertyChanged("InicioCAE");
                }
            }
        }
        private Nullable<long> _inicioCAE;

        [DataMember]
        public Nullable<long> FinCAE {
            get { return _finCAE; }
            set {
                if (_finCAE != value)
                {
                    ChangeTracker.RecordOriginalValue("FinCAE", _finCAE);
                    _finCAE = value;
                    OnPropertyChanged("FinCAE");
                }
            }
        }
        private Nullable<long> _finCAE;

        [DataMember]
        public Nullable<DateTime> HoraFirmado {
            get { return _horaFirmado; }
            set {
                if (_horaFirmado != value)
                {
                    ChangeTracker.RecordOriginalValue("HoraFirmado", _horaFirmado);
                    _horaFirmado = value;
                    OnPropertyChanged("HoraFirmado");
                }
            }
        }
        private Nullable<DateTime> _horaFirmado;

        [DataMember]
        public string URLVerifTexto {
            get { return _uRLVerifTexto; }
            set {
                if (_uRLVerifTexto != value)
                {
                    ChangeTracker.RecordOriginalValue("URLVerifTexto", _uRLVerifTexto);
                    _uRLVerifTexto = value;
                    OnPropertyChanged("URLVerifTexto");
                }
            }
        }
        private string _uRLVerifTexto;

        [DataMember]
        public string URLQR {
            get { return _uRLQR; }
            set {
                if (_uRLQR != value)
                {
                    ChangeTracker.RecordOriginalValue("URLQR", _uRLQR);
                    _uRLQR = value;
                    OnPropertyChanged("URLQR");
                }
            }
        }
        private string _uRLQR;

        [DataMember]
        public string XMLGenerado {
            get { return _xMLGenerado; }
            set {
                if (_xMLGenerado != value)
                {
                    ChangeTracker.RecordOriginalValue("XMLGenerado", _xMLGenerado);
                    _xMLGenerado = value;
                    OnPropertyChanged("XMLGenerado");
                }
            }
        }
        private string _xMLGenerado;

        [DataMember]
        public long UsrCreacion {
            get { return _usrCreacion; }
            set {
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
        public DateTime FechaCreacion {
            get { return _fechaCreacion; }
            set {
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
        public Nullable<long> UsrModificacion {
            get { return _usrModificacion; }
            set {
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
        public Nullable<DateTime> FechaModificacion {
            get { return _fechaModificacion; }
            set {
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
        /// The array is compared by reference, so assigning a new array holding the same bytes
        /// still counts as a change and is recorded.
        /// </summary>
        [DataMember]
        public byte[] RowVersion {
            get { return _rowVersion; }
            set {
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
        public Nullable<double> Dato1 {
            get { return _dato1; }
            set {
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
        public Nullable<double> Dato2 {
            get { return _dato2; }
            set {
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
        public Nullable<double> Dato3 {
            get { return _dato3; }
            set {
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
        public string Dato4 {
            get { return _dato4; }
            set {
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
        public string Dato5 {
            get { return _dato5; }
            set {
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
        public string Dato6 {
            get { return _dato6; }
            set {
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
        public string XmlAdenda {
            get { return _xmlAdenda; }
            set {
                if (_xmlAdenda != value)
                {
                    ChangeTracker.RecordOriginalValue("XmlAdenda", _xmlAdenda);
                    _xmlAdenda = value;
                    OnPropertyChanged("XmlAdenda");
                }
            }
        }
        private string _xmlAdenda;

        /// <summary>
        /// Raw type code; TipoCFEDescripcion turns it into text and throws for any code the
        /// converter does not list.
        /// </summary>
        [DataMember]
        public int TipoCFE {
            get { return _tipoCFE; }
            set {
                if (_tipoCFE != value)
                {
                    ChangeTracker.RecordOriginalValue("TipoCFE", _tipoCFE);
                    _tipoCFE = value;
                    OnPropertyChanged("TipoCFE");
                }
            }
        }
        private int _tipoCFE;

        /// <summary>
        /// Raw integer behind the Estado property, which casts it to and from EstadoCFE.
        /// </summary>
        [DataMember]
        public int tEstado {
            get { return _tEstado; }
            set {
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
        public bool ActiveForReplication {
            get { return _activeForReplication; }
            set {
                if (_activeForReplication != value)
                {
                    ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
                    _activeForReplication = value;
                    OnPropertyChanged("ActiveForReplication");
                }
            }
        }
        /// <summary>
        /// New instances start with true; the field initializer bypasses the setter, so this
        /// default is neither recorded as a change nor announced.
        /// </summary>
        private bool _activeForReplication = true;

        /// <summary>
        /// Validate rejects both null and 0 here, so a branch must be set before an entity passes
        /// validation.
        /// </summary>
        [DataMember]
        public Nullable<long> IDSucursal {
            get { return _iDSucursal; }
            set {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private Nullable<long> _iDSucursal;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Navigation to the principal document; once the entity is tracked and not Added, only a
        /// Documento whose IDDocumento already equals this key can be set, and null is always
        /// accepted.
        /// </summary>
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                if (!ReferenceEquals(_documento, value))
                {
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of a relationship that cannot be changed.
                        // The only time a new related object can be set is when the FK is (0) or
                        // when the object is in the Added state.
                        if (IDDocumento != value.IDDocumento)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // With ManualPropertySet on, only the field is assigned: no fixup runs, no
                    // original value is recorded and no notification is raised.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _documento;
                    _documento = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before the notification, so listeners already see the back
                        // reference and the copied key in place.
                        FixupDocumento(previousValue);
                        OnNavigationPropertyChanged("Documento");
                    }
                }
            }
        }
        private Documento _documento;

        #endregion

        #region ChangeTracking
        
        /// <summary>
        /// Added and Deleted states are left as they are, because an insert or a delete must not
        /// turn into an update; any other state becomes Modified before listeners are told.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName) {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes leave the state alone; FixupDocumento records the previous Documento
        /// as an original value instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName) {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is created on first read and subscribed to state changes; the setter moves
        /// that subscription from the old tracker to the new one, so only the current tracker can
        /// trigger the navigation clean-up on delete.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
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

        /// <summary>
        /// When the entity is about to be marked Deleted, its link to Documento is cleared, which
        /// through the Documento setter and FixupDocumento also removes Documento's back reference.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted on the principal side cascades; every other state change of
            // the Documento is ignored here.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; during that window
        /// the key setter detaches nothing and FixupDocumento returns at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only once every member has been read, so later edits are
            // recorded against the deserialized values.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaching through the property setter, rather than the field, makes the fixup remove
        /// this entity from the old Documento.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
            this.Documento = null;
        }

        #endregion

        #region Association Fixup
        
        /// <summary>
        /// Runs after _documento has changed and keeps both ends consistent: it drops the old back
        /// reference, links the new document and copies its key, then records or cancels the
        /// original value.
        /// </summary>
        private void FixupDocumento(Documento previousValue)
        {
            if (IsDeserializing)
            {
                // This fixup will occur after the entity is fully materialized.
                // Doing it now will put the entity into a modified state.
                return;
            }
    
            // The old document's back reference is cleared only if it still points at this
            // instance, so a document already moved to another CFEData keeps that link.
            if (previousValue != null && ReferenceEquals(previousValue.CFEData, this))
            {
                previousValue.CFEData = null;
            }
   
            if (Documento != null)
            {
                // Copying the key re-enters the IDDocumento setter; for example, a Documento with
                // ID 7 set on an untracked entity with key 0 leaves the key at 7, and since the
                // IDs now match nothing is detached again.
                Documento.CFEData = this;
                IDDocumento = Documento.IDDocumento;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new Documento is the one recorded as original, the change has been undone
                // and the entry is removed; otherwise the previous document is recorded as the
                // original value.
                if (ChangeTracker.OriginalValues.ContainsKey("Documento")
                    && ChangeTracker.OriginalValues["Documento"] == Documento)
                {
                    ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                // A related Documento that is not yet tracked starts tracking here, so its later
                // changes are recorded along with this entity's.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Documento.StartTracking();
                }
            }
        }
        #endregion
        #region Structural Equality Implementation

        /// <summary>
        /// A saved entity hashes to its ID, for example 42 gives 42, while an unsaved one with ID 0
        /// uses the reference hash; the hash therefore changes once a key is assigned, so an
        /// unsaved instance should not sit in a hash set or dictionary across that point.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual, and GetHashCode above is kept in line with it.
        /// </summary>
        public override bool Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }

        #endregion

        #region Structural Validation
        /// <summary>
        /// The checks run in this order and the first failure throws: a document must be given
        /// either by key or by object, the security code must not be blank, and the branch must be
        /// non-null and non-zero, reported under the name "Sucursal".
        /// </summary>
        void ISTEntity.Validate()
        {
            if (IDDocumento == 0 && Documento == null)
                throw new InvalidPropertyValueException(this, "Documento");


            if (CodSeguridad.IsNullOrWhiteSpace())
                throw new InvalidPropertyValueException(this, "CodSeguridad");

            if (IDSucursal == null || IDSucursal == 0)
                throw new InvalidPropertyValueException(this, "Sucursal");
        }
        #endregion

        #region Integrity and Specific Rules

        /// <summary>
        /// Computed from TipoCFE on each read and not stored or serialized; it throws for an
        /// unknown code, so a value of 0 gives "-SIN DATOS-" rather than an error.
        /// </summary>
        public string TipoCFEDescripcion
        {
            get { return ConvertTipoCFECodToDesc(TipoCFE); }
        }

        /// <summary>
        /// Maps each known type code to its text, for example 111 gives "e-Factura" and 112 gives
        /// "N/C e-Factura"; any code that is not listed, such as 104, falls through the switch to
        /// the exception.
        /// </summary>
        public static string ConvertTipoCFECodToDesc(int tipoCfe)
        {
            switch(tipoCfe){

                case 0: 
                    return "-SIN DATOS-";

                case 101:
                    return "e-Ticket";
                case 102:
                    return "N/C e-Ticket";
                case 103:
                    return "Nota de Débito de e-Ticket";

                case 111: 
                    return "e-Factura";
                case 112:
                    return "N/C e-Factura";
                case 113:
                    return "Nota de Débito de e-Factura";

                case 181: 
                    return "e-Remito";
                case 182:
                    return "e-Resguardo";

                case 121: 
                    return "e-Factura Exportación";
                case 122: 
                    return "N/C e-Factura Exportación";
                case 123: 
                    return "Nota de Débito de e-Factura Exportación";
                case 124: 
                    return "e-Remito de Exportación";

                case 131: 
                    return "e-Ticket Venta por Cuenta Ajena";
                case 132: 
                    return "N/C e-Ticket Venta por Cuenta Ajena";
                case 133: 
                    return "Nota de Débito de e-Ticket Venta por Cuenta Ajena";

                case 141: 
                    return "e-Factura Venta por Cuenta Ajena";
                case 142:
                    return "N/C e-Factura Venta por Cuenta Ajena";
                case 143: 
                    return "Nota de Débito de e-Factura Venta por Cuenta Ajena";

                case 201:
                    return "e-Ticket Contingencia";
                case 202:
                    return "N/C e-Ticket Contingencia";
                case 203:
                    return "Nota de Débito de e-Ticket Contingencia";

                case 211: 
                    return "e-Factura Contingencia";
                case 212:
                    return "N/C e-Factura Contingencia";
                case 213:
                    return "Nota de Débito de e-Factura Contingencia";

                case 281: 
                    return "e-Remito Contingencia";
                case 282:
                    return "e-Resguardo Contingencia";

                case 221: 
                    return "e-Factura Exportación Contingencia";
                case 222: 
                    return "N/C e-Factura Exportación Contingencia";
                case 223: 
                    return "Nota de Débito de e-Factura Exportación Contingencia";
                case 224: 
                    return "e-Remito de Exportación Contingencia";

                case 231:
                    return "e-Ticket Venta por Cuenta Ajena Contingencia";
                case 232:
                    return "N/C e-Ticket Venta por Cuenta Ajena Contingencia";
                case 233:
                    return "Nota de Débito de e-Ticket Venta por Cuenta Ajena Contingencia";

                case 241: 
                    return "e-Factura Venta por Cuenta Ajena Contingencia";
                case 242:
                    return "N/C e-Factura Venta por Cuenta Ajena Contingencia";
                case 243: 
                    return "Nota de Débito de e-Factura Venta por Cuenta Ajena Contingencia";
            }

            // Reached only when no case matched, and the message carries the unknown code.
            throw new ErrorDeProgramacionException(StringUtils.FormatString("No se entontró el Tipo de CFE para el código: {0}", tipoCfe));
        }

        #region Unique Key Properties
        /// <summary>
        /// Returns null rather than an empty list, so callers asking for this entity's unique keys
        /// must handle null.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }
        #endregion

        #endregion

        #region ToString Overwrite
        /// <summary>
        /// Shows the key and the security code, for example "Documento 7. Cod Seguridad: X".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Documento {0}. Cod Seguridad: {1}", IDDocumento, CodSeguridad);
        }
        #endregion

        /// <summary>
        /// Casts in both directions with no range check, so an integer that no EstadoCFE member
        /// defines is still returned, and writing goes through tEstado, so it is tracked like any
        /// scalar change.
        /// </summary>
        public EstadoCFE Estado
        {
            get { return (EstadoCFE)tEstado; }
            set { tEstado = (int)value; }
        }
    }
}
