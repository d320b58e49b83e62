/*
 * Holds one row of form-control data (branch, point of sale, document type, internal and
 * pre-printed series and number, copy number, dates, reason) as a data-contract entity with
 * self-tracking. Key properties refuse new values once tracking is on and the state is not Added,
 * and the other properties pass their old value to the tracker first. Both kinds then call
 * OnPropertyChanged, which marks the entity Modified and raises PropertyChanged. The lazily built
 * ChangeTracker is wired to HandleObjectStateChanging, and deserialization turns tracking on.
 * Display strings and an unserialized snapshot of the pre-printed series, number and print date
 * let Modified detect user edits.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class VWControlFormularios : IObjectWithChangeTracker, INotifyPropertyChanged, Commons.Interfaces.ISTAuditableEntity
    {
        /// <summary>
        /// Typed view over tTipoRegistro. The getter casts the stored int to TipoRegistroControl,
        /// and the setter goes through tTipoRegistro, so the key-change rule and change
        /// notification apply here too. It has no DataMember, so it is not serialized. An int with
        /// no matching enum member still casts without error.
        /// </summary>
        public TipoRegistroControl TipoRegistro { get { return (TipoRegistroControl)this.tTipoRegistro; } set { this.tTipoRegistro = (int)value; } }

        /// <summary>
        /// Backing fields for the DataMember properties further down. The setters are where key
        /// locking, original-value recording and notification happen, so assigning a field directly
        /// skips all three.
        /// </summary>
        private Int64 _iDSucursal;
        private String _sucursalNombre;
        private Int64 _iDPOS;
        private Int32 _pOSNumero;
        private String _pOSDescripcion;
        private Int64 _iDTipoDocumento;
        private String _tipoDocumentoNombre;
        private String _serieInterna;
        private Int64 _numeroInterno;
        private String _seriePreImpresa;
        private Int64 _numeroPreImpreso;
        private Int32 _numeroVia;
        private DateTime? _fechaImpresion;
        private DateTime? _fechaDocumento;
        private Int64? _iDMotivoReimpDoc;
        private String _motivo;
        private String _comentario;
        private Int32 _tTipoRegistro;
        private Int64? _iDDocumento;
        private Int64? _iD_Apertura_Caja;
        private Int64? _iDFormulario;
        private String _formularioNombre;
        private Int64? _iDDocFormularioOAnulacion;


        /// <summary>
        /// Always null, so this entity offers no row version value for optimistic concurrency
        /// checks.
        /// </summary>
        public Byte[] RowVersion { get { return null; } }

        /// <summary>
        /// Audit values. As plain auto-properties without DataMember they are not part of the data
        /// contract, and setting them raises no change notification and leaves the tracker state
        /// alone.
        /// </summary>
        public Int64 UsrCreacion { get; set; }
        public Int64? UsrModificacion { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Joins series and number through Documento.GetSerieYNumero only when
        /// StringUtils.IsNullOrWhiteSpace reports SerieInterna as not blank. A null, empty or blank
        /// series yields an empty string whatever NumeroInterno holds.
        /// </summary>
        public string SerieYNumeroInterno
        {
            get
            {
                if (!StringUtils.IsNullOrWhiteSpace(this.SerieInterna))
                    return Documento.GetSerieYNumero(this.SerieInterna, this.NumeroInterno);
                return "";
            }
        }

        /// <summary>
        /// Same rule as SerieYNumeroInterno, applied to the pre-printed series and number: a blank
        /// series gives an empty string.
        /// </summary>
        public string SerieYNumeroPreImpreso
        {
            get
            {
                if (!StringUtils.IsNullOrWhiteSpace(this.SeriePreImpresa))
                    return Documento.GetSerieYNumero(this.SeriePreImpresa, this.NumeroPreImpreso);
                return "";
            }
        }

        /// <summary>
        /// Concatenates number, " - " and description. For example, POSNumero 3 and POSDescripcion
        /// "Caja" give "3 - Caja". A null description leaves "3 - ", because string concatenation
        /// treats null as empty.
        /// </summary>
        public string POSNombre
        {
            get
            {
                return (this.POSNumero + " - " + this.POSDescripcion);
            }
        }

        /// <summary>
        /// Shows a copy number of 0 as an empty string. Any other value, negatives included, is
        /// shown with ToString, so 2 gives "2".
        /// </summary>
        public string NumeroViaStr
        {
            get
            {
                if (this.NumeroVia == 0)
                    return "";
                else
                    return this.NumeroVia.ToString();
            }
        }

        /// <summary>
        /// Builds a one-line description from the computed display properties. A blank series
        /// therefore appears as an empty segment, as in "PreImpreso: , Interno: ...".
        /// </summary>
        public override string ToString()
        {
            return "PreImpreso: " + this.SerieYNumeroPreImpreso + ", Interno: " + this.SerieYNumeroInterno + ", TipoDoc:" + this.TipoDocumentoNombre + ", Sucursal: " + this.SucursalNombre + ", POS: " + this.POSNombre;
        }

        #region "Datos auxiliares que no se persisten"
        
        /// <summary>
        /// Selection flag. It has no DataMember, so it is lost on serialization, and setting it
        /// neither raises PropertyChanged nor touches the tracker.
        /// </summary>
        bool _selected = false;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        /// <summary>
        /// Snapshot slot for the pre-printed series. The caller must fill all three Original
        /// properties with the current values before editing, or Modified compares against null, 0
        /// and null and reports a change for any non-empty row.
        /// </summary>
        private String _seriePreImpresaOriginal;
        public String SeriePreImpresaOriginal
        {
            get
            {
                return _seriePreImpresaOriginal;
            }
            set
            {
                _seriePreImpresaOriginal = value;
            }
        }

        private Int64 _numeroPreImpresoOriginal;
        public Int64 NumeroPreImpresoOriginal
        {
            get
            {
                return _numeroPreImpresoOriginal;
            }
            set
            {
                _numeroPreImpresoOriginal = value;
            }
        }

        private DateTime? _fechaImpresionOriginal;
        public DateTime? FechaImpresionOriginal
        {
            get
            {
                return _fechaImpresionOriginal;
            }
            set
            {
                _fechaImpresionOriginal = value;
            }
        }

        /// <summary>
        /// Compares each of the three pre-printed values with its snapshot. String != compares
        /// text, and the nullable DateTime comparison treats two nulls as equal. Example: series
        /// "A" against original "A" and number 12 against original 10 gives true, while all three
        /// matching gives false. The result does not depend on ChangeTracker.State.
        /// </summary>
        public bool Modified
        {
            get
            {
                if (this.SeriePreImpresa != this.SeriePreImpresaOriginal || this.NumeroPreImpreso != this.NumeroPreImpresoOriginal || this.FechaImpresion != this.FechaImpresionOriginal)
                    return true;

                return false;
            }
        }

        #endregion
        #region "Propiedades en base de datos"

        /// <summary>
        /// Obsoleto. En esta entidad se produce un exception
        /// </summary>
        public Int64 ID
        {
            get
            {
                throw new ErrorDeProgramacionException("La entidad 'VWControlFormularios' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }

        /// <summary>
        /// Obsoleto. En esta entidad devuelve siempre false.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Obsoleto. En esta entidad devuelve siempre false.
        /// </summary>
        public bool HasOnePropertyID
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Obsoleto. En esta entidad se produce un exception
        /// </summary>
        public String IDPropertyName
        {
            get
            {
                throw new ErrorDeProgramacionException("La entidad 'VWControlFormularios' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }
        
        /// <summary>
        /// Key property. Setting an equal value does nothing. A different value throws
        /// InvalidOperationException when tracking is enabled and the state is anything but Added,
        /// so keys can change only on new or untracked entities. The same guard repeats in every
        /// key setter below.
        /// </summary>
        [DataMember]
        public Int64 IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                if (_iDSucursal != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before OnPropertyChanged, so listeners that read the
                    // property see the new value.
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        /// <summary>
        /// The branch name is part of the composite key and is locked the same way as the numeric
        /// identifiers.
        /// </summary>
        [DataMember]
        public String SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                if (_sucursalNombre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SucursalNombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sucursalNombre = value;
                    OnPropertyChanged("SucursalNombre");
                }
            }
        }

        [DataMember]
        public Int64 IDPOS
        {
            get
            {
                return _iDPOS;
            }
            set
            {
                if (_iDPOS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPOS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }

        [DataMember]
        public Int32 POSNumero
        {
            get
            {
                return _pOSNumero;
            }
            set
            {
                if (_pOSNumero != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'POSNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pOSNumero = value;
                    OnPropertyChanged("POSNumero");
                }
            }
        }

        /// <summary>
        /// Non-key property. The previous value goes to ChangeTracker.RecordOriginalValue before it
        /// is overwritten, so the tracker gets the value from before this change. This order
        /// repeats in every non-key setter.
        /// </summary>
        [DataMember]
        public String POSDescripcion
        {
            get
            {
                return _pOSDescripcion;
            }
            set
            {
                if (_pOSDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("POSDescripcion", _pOSDescripcion);
                    _pOSDescripcion = value;
                    OnPropertyChanged("POSDescripcion");
                }
            }
        }

        [DataMember]
        public Int64 IDTipoDocumento
        {
            get
            {
                return _iDTipoDocumento;
            }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }

        [DataMember]
        public String TipoDocumentoNombre
        {
            get
            {
                return _tipoDocumentoNombre;
            }
            set
            {
                if (_tipoDocumentoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoNombre", _tipoDocumentoNombre);
                    _tipoDocumentoNombre = value;
                    OnPropertyChanged("TipoDocumentoNombre");
                }
            }
        }

        [DataMember]
        public String SerieInterna
        {
            get
            {
                return _serieInterna;
            }
            set
            {
                if (_serieInterna != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SerieInterna' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }

        [DataMember]
        public Int64 NumeroInterno
        {
            get
            {
                return _numeroInterno;
            }
            set
            {
                if (_numeroInterno != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NumeroInterno' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
        }

        /// <summary>
        /// Although Modified and the Original snapshot are built around it, this is a key property.
        /// Once tracking is on and the entity is not Added, assigning a different series throws, so
        /// edits need tracking disabled or the Added state. NumeroPreImpreso below follows the same
        /// rule.
        /// </summary>
        [DataMember]
        public String SeriePreImpresa
        {
            get
            {
                return _seriePreImpresa;
            }
            set
            {
                if (_seriePreImpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SeriePreImpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _seriePreImpresa = value;
                    OnPropertyChanged("SeriePreImpresa");
                }
            }
        }

        [DataMember]
        public Int64 NumeroPreImpreso
        {
            get
            {
                return _numeroPreImpreso;
            }
            set
            {
                if (_numeroPreImpreso != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NumeroPreImpreso' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _numeroPreImpreso = value;
                    OnPropertyChanged("NumeroPreImpreso");
                }
            }
        }

        /// <summary>
        /// The copy number is also locked as part of the key. NumeroViaStr shows its 0 value as
        /// blank.
        /// </summary>
        [DataMember]
        public Int32 NumeroVia
        {
            get
            {
                return _numeroVia;
            }
            set
            {
                if (_numeroVia != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NumeroVia' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _numeroVia = value;
                    OnPropertyChanged("NumeroVia");
                }
            }
        }

        /// <summary>
        /// The print date is not a key, so unlike the pre-printed series and number it can change
        /// on a tracked entity. Its old value is recorded first.
        /// </summary>
        [DataMember]
        public DateTime? FechaImpresion
        {
            get
            {
                return _fechaImpresion;
            }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }

        [DataMember]
        public DateTime? FechaDocumento
        {
            get
            {
                return _fechaDocumento;
            }
            set
            {
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
        }

        [DataMember]
        public Int64? IDMotivoReimpDoc
        {
            get
            {
                return _iDMotivoReimpDoc;
            }
            set
            {
                if (_iDMotivoReimpDoc != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMotivoReimpDoc", _iDMotivoReimpDoc);
                    _iDMotivoReimpDoc = value;
                    OnPropertyChanged("IDMotivoReimpDoc");
                }
            }
        }

        [DataMember]
        public String Motivo
        {
            get
            {
                return _motivo;
            }
            set
            {
                if (_motivo != value)
                {
                    ChangeTracker.RecordOriginalValue("Motivo", _motivo);
                    _motivo = value;
                    OnPropertyChanged("Motivo");
                }
            }
        }

        [DataMember]
        public String Comentario
        {
            get
            {
                return _comentario;
            }
            set
            {
                if (_comentario != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentario", _comentario);
                    _comentario = value;
                    OnPropertyChanged("Comentario");
                }
            }
        }

        /// <summary>
        /// Raw int behind TipoRegistro and part of the key. This name, not TipoRegistro, is what
        /// gets serialized and what OnPropertyChanged reports to listeners.
        /// </summary>
        [DataMember]
        public Int32 tTipoRegistro
        {
            get
            {
                return _tTipoRegistro;
            }
            set
            {
                if (_tTipoRegistro != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'tTipoRegistro' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tTipoRegistro = value;
                    OnPropertyChanged("tTipoRegistro");
                }
            }
        }

        /// <summary>
        /// Nullable link value. Null is a valid state and compares equal to null, so assigning null
        /// over null records nothing and raises nothing.
        /// </summary>
        [DataMember]
        public Int64? IDDocumento
        {
            get
            {
                return _iDDocumento;
            }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }

        [DataMember]
        public Int64? ID_Apertura_Caja
        {
            get
            {
                return _iD_Apertura_Caja;
            }
            set
            {
                if (_iD_Apertura_Caja != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Apertura_Caja", _iD_Apertura_Caja);
                    _iD_Apertura_Caja = value;
                    OnPropertyChanged("ID_Apertura_Caja");
                }
            }
        }

        [DataMember]
        public Int64? IDFormulario
        {
            get
            {
                return _iDFormulario;
            }
            set
            {
                if (_iDFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFormulario", _iDFormulario);
                    _iDFormulario = value;
                    OnPropertyChanged("IDFormulario");
                }
            }
        }

        [DataMember]
        public String FormularioNombre
        {
            get
            {
                return _formularioNombre;
            }
            set
            {
                if (_formularioNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("FormularioNombre", _formularioNombre);
                    _formularioNombre = value;
                    OnPropertyChanged("FormularioNombre");
                }
            }
        }

        [DataMember]
        public Int64? IDDocFormularioOAnulacion
        {
            get
            {
                return _iDDocFormularioOAnulacion;
            }
            set
            {
                if (_iDDocFormularioOAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocFormularioOAnulacion", _iDDocFormularioOAnulacion);
                    _iDDocFormularioOAnulacion = value;
                    OnPropertyChanged("IDDocFormularioOAnulacion");
                }
            }
        }

        /// <summary>
        /// Shared tail of every setter. It moves the tracker to Modified unless the entity is Added
        /// or Deleted, so a new entity stays Added and a deleted one is not turned back into
        /// Modified. It then raises PropertyChanged. ChangeTrackingEnabled is not checked here, and
        /// reading ChangeTracker creates a tracker if none exists.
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
        /// Raises PropertyChanged without touching the tracker, so a change reported this way
        /// leaves the entity state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must reach PropertyChanged through the
        /// INotifyPropertyChanged interface. Add and remove forward to the private _propertyChanged
        /// delegate that both notify methods invoke.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region Change Tracking

        /// <summary>
        /// DataMember, so the tracker travels with the entity. The getter creates a tracker on
        /// first use and subscribes HandleObjectStateChanging. The setter unsubscribes from the old
        /// tracker before subscribing to the new one, so a replaced tracker stops calling into this
        /// entity and the handler is never attached twice. Assigning null is allowed, and the next
        /// read builds a fresh tracker.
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

        /// <summary>
        /// Reacts when the tracker announces a move to Deleted by clearing navigation properties.
        /// Every other state change is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state change: when that object is moving to Deleted, this
        /// entity marks itself deleted through MarkAsDeleted, cascading the deletion. Being
        /// internal, it can be attached only from code in this assembly.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Methods

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod, that is, while the
        /// serializer is filling the members.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members have been read. It clears IsDeserializing and enables change
        /// tracking, so from then on the key setters throw unless the state is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Called from HandleObjectStateChanging when the entity moves to Deleted. The body here is
        /// empty, and being virtual it can be overridden to clear references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        #region GeneratedEquals&HashCodeMethods
        /// <summary>
        /// Delegates to the base implementation, so the hash is not computed from the composite key
        /// properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
