/*
 * Defines a self-tracking entity that links a document (Documento) to a pre-printed form
 * (FormularioNumerador), holding copy and sheet numbers, a series and number, an amount, audit
 * fields and six generic data slots. Each scalar setter except the key's records the old value in
 * an ObjectChangeTracker and then calls OnPropertyChanged, which flips the tracker to Modified
 * unless the entity is Added or Deleted. The Documento and Formulario setters run Fixup methods
 * that move this instance between the related entities' collections, copy the related key into
 * IDDocumento or IDFormulario, and record the previous reference as an original value. While
 * data-contract deserialization runs, fixups and reference clearing are skipped; when it ends,
 * change tracking is switched on.
 */
namespace MileLio.Entities
{
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;

    /// <summary>
    /// IsReference=true makes the serializer keep object identity, so the cycle this entity forms
    /// with Documento.Formularios and FormularioNumerador.DocumentosFormularios can be written and
    /// read back without infinite recursion.
    /// </summary>
    [DataContract(IsReference=true), KnownType(typeof(FormularioNumerador)), KnownType(typeof(Documento))]
    public class DocumentoFormulario : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        private long _iDDocumentoFormulario;
        private long _iDDocumento;
        private int _nroVia;
        private int _nroHoja;
        private decimal? _totalMonto;
        private string _seriePreImp;
        private long _numeroPreImp;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private long? _iDFormulario;
        /// <summary>
        /// Serialized and change-tracked like the other scalars; nothing in this class reads it.
        /// </summary>
        private bool _renumerando;
        private Documento _documento;
        private FormularioNumerador _formulario;

        /// <summary>
        /// Read-only view of the key; the empty private setter discards incoming values, so the key
        /// only changes through IDDocumentoFormulario and its rules.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return this._iDDocumentoFormulario;
            }
            private set { }
        }

        /// <summary>
        /// Gives generic code the key property's name without an instance; it matches
        /// IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDDocumentoFormulario";
            }
        }

        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDDocumentoFormulario";
            }
            private set { }
        }

        /// <summary>
        /// True because the key is the single column IDDocumentoFormulario.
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
        public long IDDocumentoFormulario
        {
            get
            {
                return this._iDDocumentoFormulario;
            }
            set
            {
                if (this._iDDocumentoFormulario != value)
                {
                    // Once tracking is on, the key may only be changed on an Added entity; for a
                    // tracked Unchanged, Modified or Deleted one the setter throws before touching
                    // the field.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new InvalidOperationException("The property \'IDDocumentoFormulario\' is part of the object\'s key and cannot be changed. Changes" +
                                " to key properties can only be made when the object is not being tracked or is" +
                                " in the Added state.");
                    }
                    this._iDDocumentoFormulario = value;
                    this.OnPropertyChanged("IDDocumentoFormulario");
                }
            }
        }

        [DataMember]
        public long IDDocumento
        {
            get
            {
                return this._iDDocumento;
            }
            set
            {
                if (this._iDDocumento != value)
                {
                    // The old value is recorded before the change so the tracker can report what
                    // was loaded.
                    this.ChangeTracker.RecordOriginalValue("IDDocumento", this._iDDocumento);
                    // si el objeto no está siendo deserializado
                    if (!this.IsDeserializing)
                    {
                        // If the loaded Documento carries a different key, the reference is
                        // dropped so navigation and foreign key never disagree. Example:
                        // Documento.IDDocumento is 5 and 7 is assigned, so Documento becomes null
                        // and this entity leaves document 5's Formularios.
                        if ((this.Documento != null))
                        {
                            if ((this.Documento.IDDocumento != value))
                            {
                                this.Documento = null;
                            }
                        }
                    }
                    // Assigned after the reference is cleared, so the Documento setter's fixup
                    // cannot overwrite it; FixupDocumento leaves IDDocumento alone when the
                    // reference is null.
                    this._iDDocumento = value;
                    this.OnPropertyChanged("IDDocumento");
                }
            }
        }

        [DataMember]
        public int NroVia
        {
            get
            {
                return this._nroVia;
            }
            set
            {
                if (this._nroVia != value)
                {
                    this.ChangeTracker.RecordOriginalValue("NroVia", this._nroVia);
                    this._nroVia = value;
		    this.OnPropertyChanged("NroVia");
                }
            }
        }

        /// <summary>
        /// Works like the other scalar setters; its backing field is declared after the property.
        /// </summary>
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
        private string _estado;

        [DataMember]
        public int NroHoja
        {
            get
            {
                return this._nroHoja;
            }
            set
            {
                if (this._nroHoja != value)
                {
                    this.ChangeTracker.RecordOriginalValue("NroHoja", this._nroHoja);
                    this._nroHoja = value;
		    this.OnPropertyChanged("NroHoja");
                }
            }
        }

        [DataMember]
        public decimal? TotalMonto
        {
            get
            {
                return this._totalMonto;
            }
            set
            {
                if (this._totalMonto != value)
                {
                    this.ChangeTracker.RecordOriginalValue("TotalMonto", this._totalMonto);
                    this._totalMonto = value;
                    this.OnPropertyChanged("TotalMonto");
                }
            }
        }

        [DataMember]
        public string SeriePreImp
        {
            get
            {
                return this._seriePreImp;
            }
            set
            {
                if (this._seriePreImp != value)
                {
                    this.ChangeTracker.RecordOriginalValue("SeriePreImp", this._seriePreImp);
                    this._seriePreImp = value;
		    this.OnPropertyChanged("SeriePreImp");
                }
            }
        }

        [DataMember]
        public long NumeroPreImp
        {
            get
            {
                return this._numeroPreImp;
            }
            set
            {
                if (this._numeroPreImp != value)
                {
                    this.ChangeTracker.RecordOriginalValue("NumeroPreImp", this._numeroPreImp);
                    this._numeroPreImp = value;
		    this.OnPropertyChanged("NumeroPreImp");
                }
            }
        }

        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return this._usrCreacion;
            }
            set
            {
                if (this._usrCreacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);
                    this._usrCreacion = value;
		    this.OnPropertyChanged("UsrCreacion");
                }
            }
        }

        [DataMember]
        public DateTime FechaCreacion
        {
            get
            {
                return this._fechaCreacion;
            }
            set
            {
                if (this._fechaCreacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("FechaCreacion", this._fechaCreacion);
                    this._fechaCreacion = value;
		    this.OnPropertyChanged("FechaCreacion");
                }
            }
        }

        [DataMember]
        public long? UsrModificacion
        {
            get
            {
                return this._usrModificacion;
            }
            set
            {
                if (this._usrModificacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
                    this._usrModificacion = value;
		    this.OnPropertyChanged("UsrModificacion");
                }
            }
        }

        [DataMember]
        public DateTime? FechaModificacion
        {
            get
            {
                return this._fechaModificacion;
            }
            set
            {
                if (this._fechaModificacion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);
                    this._fechaModificacion = value;
		    this.OnPropertyChanged("FechaModificacion");
                }
            }
        }

        [DataMember]
        public double? Dato1
        {
            get
            {
                return this._dato1;
            }
            set
            {
                if (this._dato1 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato1", this._dato1);
                    this._dato1 = value;
		    this.OnPropertyChanged("Dato1");
                }
            }
        }

        [DataMember]
        public double? Dato2
        {
            get
            {
                return this._dato2;
            }
            set
            {
                if (this._dato2 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato2", this._dato2);
                    this._dato2 = value;
		    this.OnPropertyChanged("Dato2");
                }
            }
        }

        [DataMember]
        public double? Dato3
        {
            get
            {
                return this._dato3;
            }
            set
            {
                if (this._dato3 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato3", this._dato3);
                    this._dato3 = value;
		    this.OnPropertyChanged("Dato3");
                }
            }
        }

        [DataMember]
        public string Dato4
        {
            get
            {
                return this._dato4;
            }
            set
            {
                if (this._dato4 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato4", this._dato4);
                    this._dato4 = value;
		    this.OnPropertyChanged("Dato4");
                }
            }
        }

        [DataMember]
        public string Dato5
        {
            get
            {
                return this._dato5;
            }
            set
            {
                if (this._dato5 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato5", this._dato5);
                    this._dato5 = value;
		    this.OnPropertyChanged("Dato5");
                }
            }
        }

        [DataMember]
        public string Dato6
        {
            get
            {
                return this._dato6;
            }
            set
            {
                if (this._dato6 != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Dato6", this._dato6);
                    this._dato6 = value;
		    this.OnPropertyChanged("Dato6");
                }
            }
        }

        /// <summary>
        /// The inequality test compares array references, so assigning a new array with the same
        /// bytes still records an original value and marks the entity Modified.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                if (this._rowVersion != value)
                {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
		    this.OnPropertyChanged("RowVersion");
                }
            }
        }

        /// <summary>
        /// Optional link to the form; null means no form.
        /// </summary>
        [DataMember]
        public long? IDFormulario
        {
            get
            {
                return this._iDFormulario;
            }
            set
            {
                if (this._iDFormulario != value)
                {
                    this.ChangeTracker.RecordOriginalValue("IDFormulario", this._iDFormulario);
                    // si el objeto no está siendo deserializado
                    if (!this.IsDeserializing)
                    {
                        // Mirrors IDDocumento: a loaded Formulario whose IDImpresora differs from
                        // the new value is dropped, and that runs FixupFormulario with the old
                        // reference. With nullable operands the comparison is false when exactly
                        // one side is null, so the reference is also dropped then.
                        if ((this.Formulario != null))
                        {
                            if (((this.Formulario.IDImpresora == value) == false))
                            {
                                this.Formulario = null;
                            }
                        }
                    }
                    this._iDFormulario = value;
                    this.OnPropertyChanged("IDFormulario");
                }
            }
        }

        [DataMember]
        public bool Renumerando
        {
            get
            {
                return this._renumerando;
            }
            set
            {
                if (this._renumerando != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Renumerando", this._renumerando);
                    this._renumerando = value;
		    this.OnPropertyChanged("Renumerando");
                }
            }
        }

        /// <summary>
        /// Navigation to the owning document; setting it keeps Documento.Formularios and
        /// IDDocumento in step through FixupDocumento.
        /// </summary>
        [DataMember]
        public Documento Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                if (!object.ReferenceEquals(_documento, value))
                {
                    Documento previousValue = null;
                    // When the tracker's ManualPropertySet is on, only the field is replaced: no
                    // fixup, no original value and no change notification.
                    if (!this.ChangeTracker.ManualPropertySet)
            	    {
            		    previousValue = _documento;
            	    }
                    _documento = value;
                    if (!this.ChangeTracker.ManualPropertySet)
            	    {
                	this.FixupDocumento(previousValue);
                	this.OnNavigationPropertyChanged("Documento");
            	    }
                }
            }
        }

        /// <summary>
        /// Navigation to the form; setting it keeps FormularioNumerador.DocumentosFormularios and
        /// IDFormulario in step through FixupFormulario.
        /// </summary>
        [DataMember]
        public FormularioNumerador Formulario
        {
            get
            {
                return this._formulario;
            }
            set
            {
                if (!object.ReferenceEquals(this._formulario, value))
                {
                    FormularioNumerador previousValue = null;
                    if (!this.ChangeTracker.ManualPropertySet)
            	    {
            		    previousValue = _formulario;
            	    }
                    this._formulario = value;
                    if (!this.ChangeTracker.ManualPropertySet)
            	    {
                	// skipKeys is false here, so setting Formulario to null also sets IDFormulario
                	// to null.
                	this.FixupFormulario(previousValue, false);
                	this.OnNavigationPropertyChanged("Formulario");
            	    }
                }
            }
        }

        /// <summary>
        /// Raised by every scalar change. An Added entity stays Added, so it is still inserted, and
        /// a Deleted one stays Deleted; any other state becomes Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (((this.ChangeTracker.State != ObjectState.Added) 
                        && (this.ChangeTracker.State != ObjectState.Deleted)))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unlike OnPropertyChanged this leaves the tracker state alone; the entity turns Modified
        /// only if the fixup changes a scalar key.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so the event is reached only through INotifyPropertyChanged,
        /// and both notification methods raise the private backing event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                this._propertyChanged += value;
            }
            remove
            {
                this._propertyChanged -= value;
            }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first read and hooked to HandleObjectStateChanging, so any code that reads
        /// ChangeTracker gets a tracker that is never null.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                #region Lazy loading
                if(this._changeTracker == null) 
                { 
                    this._changeTracker = new ObjectChangeTracker(); 
                    this._changeTracker.ObjectStateChanging  +=  this.HandleObjectStateChanging; 
                } 
            	#endregion
                return this._changeTracker;
            }
            // The handler is moved from the old tracker to the new one, so a replaced tracker no
            // longer triggers this entity and a null assignment leaves no subscription; the next
            // read then creates a fresh one.
            set
            {
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging -= this.HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging += this.HandleObjectStateChanging;
                }
            }
        }


        /// <summary>
        /// Runs while the tracker changes state; on a move to Deleted it clears both navigations so
        /// the entity leaves the related collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
    		#region Descomentada de Foreign Keys
	        if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
		    #endregion
        }

        /// <summary>
        /// Handler for a related entity's tracker: when the sender moves to Deleted, this entity is
        /// marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #region Bandera de deserialización
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; setters and fixups
        /// consult it so references arriving in any order are not rewired or cleared.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before any member is filled, so the property setters it calls
        /// see IsDeserializing as true.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            // Every deserialized instance ends up with tracking enabled, whatever the serialized
            // tracker held.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion

        /// <summary>
        /// Goes through the public setters, so each assignment runs its fixup: this entity leaves
        /// both related collections and IDFormulario becomes null, while IDDocumento keeps its
        /// value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
                this.Documento = null;
                this.Formulario = null;
        }

        /// <summary>
        /// Keeps both ends of the Documento link consistent after the reference has been replaced;
        /// previousValue is null when ManualPropertySet was on or no document was set.
        /// </summary>
        private void FixupDocumento(Documento previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            // Removing from the old document first means a move from document A to B leaves this
            // entity in B's Formularios only.
            if ((previousValue != null) && previousValue.Formularios.Contains(this))
            {
                previousValue.Formularios.Remove(this);
            }
            if ((this.Documento != null))
            {
                // The Contains check stops a duplicate when the collection side has already added
                // this entity.
                if (!this.Documento.Formularios.Contains(this))
                {
                    this.Documento.Formularios.Add(this);
                }
                // Copies the key from the navigation; because the values then match, the
                // IDDocumento setter does not clear Documento again.
                this.IDDocumento = this.Documento.IDDocumento;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the current reference, the link has been set
                // back to what was loaded, so the entry is removed instead of kept as a change.
                // Example: A is replaced by B and A is recorded; setting A again removes the
                // entry.
                if ((this.ChangeTracker.OriginalValues.ContainsKey("Documento") 
                            && (this.ChangeTracker.OriginalValues["Documento"] == this.Documento)))
                {
                    this.ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                // A related document that is not yet tracking starts tracking, so changes made
                // through it are recorded as well.
                if (((this.Documento != null) 
                            && !this.Documento.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.Documento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same flow as FixupDocumento for the form, except that a null Formulario also clears
        /// IDFormulario unless skipKeys is true.
        /// </summary>
        private void FixupFormulario(FormularioNumerador previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((previousValue != null) && previousValue.DocumentosFormularios.Contains(this))
            {
                previousValue.DocumentosFormularios.Remove(this);
            }
            if ((this.Formulario != null))
            {
                if (!this.Formulario.DocumentosFormularios.Contains(this))
                {
                    this.Formulario.DocumentosFormularios.Add(this);
                }
                // The key is taken from the form's IDImpresora; since it matches, the IDFormulario
                // setter keeps the reference.
                this.IDFormulario = this.Formulario.IDImpresora;
            }
            else if (!skipKeys)
            {
                this.IDFormulario = default(Nullable<long>);
            }
            // Original-value bookkeeping for Formulario follows the same rule as for Documento: an
            // entry equal to the current reference is removed, otherwise the previous reference is
            // recorded.
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if ((this.ChangeTracker.OriginalValues.ContainsKey("Formulario") 
                            && (this.ChangeTracker.OriginalValues["Formulario"] == this.Formulario)))
                {
                    this.ChangeTracker.OriginalValues.Remove("Formulario");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Formulario", previousValue);
                }
                if (((this.Formulario != null) 
                            && !this.Formulario.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.Formulario.StartTracking();
                }
            }
        }

        #region Métodos y código extraído de la entidad
        /// <summary>
        /// A positive key is used as the hash, so the hash of a new entity changes once its key is
        /// set. The cast keeps the low 32 bits in an unchecked context: ID 42 hashes to 42 and ID
        /// 4294967297 hashes to 1.
        /// </summary>
        public override int GetHashCode()
        {
            // o tengo un ID o no se puede
            if (ID > 0)
                return (int)ID;
            // Without a key (0 or negative) the reference-based hash of object is used.
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks the fields in order and throws InvalidPropertyValueException on the first one
        /// that fails. The document passes if either IDDocumento is nonzero or a Documento is
        /// attached; NroHoja must not be 0; SeriePreImp only has to be non-null, so an empty string
        /// passes.
        /// </summary>
        public virtual void Validate()
        {
            #region Comprobación de campos obligatorios
            // el campo IDDocumento es obligatorio, pero el campo Documento es obligatorio solo si no está el otro campo.
            if (IDDocumento == 0 && Documento == null)
                throw new InvalidPropertyValueException(this, "Documento");
            // el campo NroHoja es obligatorio, 
            if (NroHoja == 0)
                throw new InvalidPropertyValueException(this, "NroHoja");
            // el campo SeriePreImp es obligatorio, 
            if (SeriePreImp == null)
                throw new InvalidPropertyValueException(this, "SeriePreImp");
            #endregion
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before iterating.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // No me han definido restricciones de unicidad
            return null;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual, while GetHashCode above is based on ID.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        #endregion

        #region extensiones manuales

        /// <summary>
        /// Joins series and number with a hyphen, e.g. SeriePreImp "A" and NumeroPreImp 123 give
        /// "A-123"; a null or empty series gives "" and the number is not shown.
        /// </summary>
        public string SerieYNroPreimpreso {
            get { return String.IsNullOrEmpty(SeriePreImp) ? "" : String.Format("{0}-{1}", SeriePreImp, NumeroPreImp); }
        }

        /// <summary>
        /// Appends the copy number in brackets, e.g. "A-123 (2)"; with no series the result is "
        /// (2)".
        /// </summary>
        public override string ToString()
        {
            return SerieYNroPreimpreso + " (" + NroVia + ")";
        }

        #endregion
    }
}
