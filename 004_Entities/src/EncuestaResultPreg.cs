/*
 * Holds a long key, three required foreign keys and one optional one, a comment string and audit
 * fields, and a navigation reference for each foreign key. Scalar setters pass the old value to
 * the ObjectChangeTracker, mark the object Modified and raise PropertyChanged. Navigation setters
 * instead run a Fixup method that moves this object between the related entities' collections,
 * copies the related key into the scalar foreign key and updates the tracker's original navigation
 * values. Foreign-key setters in turn drop a navigation reference whose key no longer matches, so
 * the two sides stay consistent whichever one is assigned. While DataContract deserialization
 * runs, IsDeserializing suppresses that fixup, and tracking is switched on once it ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity in the serialized graph, which the two-way links between
    /// this object and the related entities' collections need; the KnownType list names the related
    /// types that can appear in that graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(EncuestaPregRespuesta))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(EncuestaPregunta))]
    [KnownType(typeof(EncuestaResultado))]
    public class EncuestaResultPreg: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field; the private setter discards any value, so
        /// IDEncResultPreg stays the only way to change the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDEncResultPreg; }
            private set { }
        }
    
        /// <summary>
        /// Static and instance forms return the same key property name, so it can be read with or
        /// without an instance; the instance setter ignores any assigned value.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDEncResultPreg"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDEncResultPreg"; }
            private set { }
        }
    
        /// <summary>
        /// Constant true in both static and instance form; as with IDPropertyName, the instance
        /// setter ignores assigned values.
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
    
        [DataMember]
        public long IDEncResultPreg
        {
            get { return _iDEncResultPreg; }
            set
            {
                if (_iDEncResultPreg != value)
                {
                    // Once tracking is on, the key may change only while the object is Added: an
                    // Unchanged object with tracking enabled throws here, while an object with
                    // tracking off or in the Added state accepts the new value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEncResultPreg' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDEncResultPreg = value;
                    OnPropertyChanged("IDEncResultPreg");
                }
            }
        }
        private long _iDEncResultPreg;
    
        [DataMember]
        public long IDResultado
        {
            get { return _iDResultado; }
            set
            {
                if (_iDResultado != value)
                {
                                        // RecordOriginalValue is called with the old value before
                                        // the field is overwritten; doing it afterwards would hand
                                        // it the new value instead.
                                        ChangeTracker.RecordOriginalValue("IDResultado", _iDResultado);
                    if (!IsDeserializing)
                    {
                        // Keeps reference and key in step: if Resultado points at an entity with
                        // IDEncResultado 7 and this key is set to 9, the reference is dropped,
                        // while setting 7 keeps it. Skipped while deserializing, so the order in
                        // which members are restored cannot clear a reference.
                        if (Resultado != null && Resultado.IDEncResultado != value)
                        {
                            Resultado = null;
                        }
                    }
                    _iDResultado = value;
                    OnPropertyChanged("IDResultado");
                }
            }
        }
        private long _iDResultado;
    
        [DataMember]
        public long IDPregunta
        {
            get { return _iDPregunta; }
            set
            {
                if (_iDPregunta != value)
                {
                                        ChangeTracker.RecordOriginalValue("IDPregunta", _iDPregunta);
                    if (!IsDeserializing)
                    {
                        // Same reference-and-key check as IDResultado, against
                        // Pregunta.IDEncPregunta.
                        if (Pregunta != null && Pregunta.IDEncPregunta != value)
                        {
                            Pregunta = null;
                        }
                    }
                    _iDPregunta = value;
                    OnPropertyChanged("IDPregunta");
                }
            }
        }
        private long _iDPregunta;
    
        [DataMember]
        public long IDRespuesta
        {
            get { return _iDRespuesta; }
            set
            {
                if (_iDRespuesta != value)
                {
                                        ChangeTracker.RecordOriginalValue("IDRespuesta", _iDRespuesta);
                    if (!IsDeserializing)
                    {
                        // Same reference-and-key check as IDResultado, against
                        // Respuesta.IDEncPregRespuesta.
                        if (Respuesta != null && Respuesta.IDEncPregRespuesta != value)
                        {
                            Respuesta = null;
                        }
                    }
                    _iDRespuesta = value;
                    OnPropertyChanged("IDRespuesta");
                }
            }
        }
        private long _iDRespuesta;
    
        [DataMember]
        public System.Nullable<long> IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                                        ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    if (!IsDeserializing)
                    {
                        // The comparison is against a nullable value, so an attached Producto
                        // whose key differs from the new value is dropped, including when the new
                        // value is null.
                        if (Producto != null && Producto.IDProducto != value)
                        {
                            Producto = null;
                        }
                    }
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }
        private Nullable<long> _iDProducto;
    
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    // Plain scalar setters follow one order: old value to the tracker, then the
                    // field, then OnPropertyChanged, which also moves the tracker to Modified.
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        private string _comentarios;
    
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
        public System.Nullable<long> UsrModificacion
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
        public System.Nullable<System.DateTime> FechaModificacion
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
                // Compares array references, so assigning a different array with the same bytes
                // still counts as a change and raises PropertyChanged.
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

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public EncuestaPregRespuesta Respuesta
        {
            get
            {
                return _respuesta;
            }
            set
            {
                // Reference comparison: assigning the same instance does nothing, even when
                // another instance holds equal data.
                if (!ReferenceEquals(_respuesta, value))
                {
                    // With ManualPropertySet on, only the field is stored: no fixup, no
                    // original-value bookkeeping and no PropertyChanged, so the related
                    // collections and IDRespuesta are left as they are.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _respuesta;
    
                    // The field is assigned before FixupRespuesta so the fixup reads the new
                    // reference, and its IDRespuesta assignment passes the key check in that
                    // setter instead of clearing the reference again.
                    _respuesta = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRespuesta(previousValue);
                        OnNavigationPropertyChanged("Respuesta");
                    }
                }
            }
        }
        private EncuestaPregRespuesta _respuesta;
    
        [DataMember]
        public EncuestaPregunta Pregunta
        {
            get
            {
                return _pregunta;
            }
            set
            {
                if (!ReferenceEquals(_pregunta, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pregunta;
    
                    _pregunta = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPregunta(previousValue);
                        OnNavigationPropertyChanged("Pregunta");
                    }
                }
            }
        }
        private EncuestaPregunta _pregunta;
    
        [DataMember]
        public EncuestaResultado Resultado
        {
            get
            {
                return _resultado;
            }
            set
            {
                if (!ReferenceEquals(_resultado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _resultado;
    
                    // As with Respuesta, the field is set before the fixup so that the IDResultado
                    // assignment inside it keeps the new reference.
                    _resultado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupResultado(previousValue);
                        OnNavigationPropertyChanged("Resultado");
                    }
                }
            }
        }
        private EncuestaResultado _resultado;
    
        [DataMember]
        public Producto Producto
        {
            get
            {
                return _producto;
            }
            set
            {
                if (!ReferenceEquals(_producto, value))
                {
                    // Unlike the other three references, clearing this one also clears the scalar
                    // key; see FixupProducto.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _producto;
    
                    _producto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProducto(previousValue);
                        OnNavigationPropertyChanged("Producto");
                    }
                }
            }
        }
        private Producto _producto;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so a change to a new or removed object does not turn it
            // into an update; any other state becomes Modified.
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
        /// Raises PropertyChanged only and leaves the tracker state alone, so a reference change
        /// marks the object Modified only through the foreign-key assignment in its fixup, and only
        /// when that key actually changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation: handlers attach through INotifyPropertyChanged and
        /// are kept in the private _propertyChanged delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first read, including after null was assigned, so the getter
                // never returns null; each new tracker is subscribed to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state-change subscription from the old tracker to the new one, so a
                // replaced tracker no longer clears this object's references.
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
            // Moving to Deleted clears all four references; each setter then runs its fixup,
            // removing this object from the related collections, and the Producto fixup also sets
            // IDProducto to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to the principal's move to Deleted, by calling MarkAsDeleted on this
            // object.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While true, foreign-key setters keep their references and every Fixup method returns
            // at once.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Runs after all members are restored and switches tracking on; if no tracker was
            // deserialized, the ChangeTracker getter creates one here.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected bool IsDeserializing { get; private set; }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its navigation setter, so fixup runs for every
            // reference unless ManualPropertySet is on.
            Respuesta = null;
            Pregunta = null;
            Resultado = null;
            Producto = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Returns early while deserializing; otherwise it detaches this object from the previous
        /// EncuestaPregRespuesta, attaches it to the new one without duplicating it, copies the new
        /// key into IDRespuesta and updates the original value for Respuesta. Clearing the
        /// reference leaves IDRespuesta unchanged.
        /// </summary>
        private void FixupRespuesta(EncuestaPregRespuesta previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ResultadosPreguntas.Contains(this))
            {
                previousValue.ResultadosPreguntas.Remove(this);
            }
    
            if (Respuesta != null)
            {
                if (!Respuesta.ResultadosPreguntas.Contains(this))
                {
                    Respuesta.ResultadosPreguntas.Add(this);
                }
                IDRespuesta = Respuesta.IDEncPregRespuesta;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the new reference, the change has been undone and
                // the entry is removed; otherwise the previous reference goes to
                // RecordOriginalValue. Switching A to B passes A, and switching back to A then
                // removes a stored A entry instead of recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("Respuesta")
                    && (ChangeTracker.OriginalValues["Respuesta"] == Respuesta))
                {
                    ChangeTracker.OriginalValues.Remove("Respuesta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Respuesta", previousValue);
                }
                // A newly attached entity whose own tracking is off has StartTracking called, so
                // linking an untracked entity to a tracked one brings it under tracking too.
                if (Respuesta != null && !Respuesta.ChangeTracker.ChangeTrackingEnabled)
                {
                    Respuesta.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupRespuesta, using the Resultados collection of EncuestaPregunta and
        /// the IDPregunta key.
        /// </summary>
        private void FixupPregunta(EncuestaPregunta previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Resultados.Contains(this))
            {
                previousValue.Resultados.Remove(this);
            }
    
            if (Pregunta != null)
            {
                if (!Pregunta.Resultados.Contains(this))
                {
                    Pregunta.Resultados.Add(this);
                }
                IDPregunta = Pregunta.IDEncPregunta;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Pregunta")
                    && (ChangeTracker.OriginalValues["Pregunta"] == Pregunta))
                {
                    ChangeTracker.OriginalValues.Remove("Pregunta");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pregunta", previousValue);
                }
                if (Pregunta != null && !Pregunta.ChangeTracker.ChangeTrackingEnabled)
                {
                    Pregunta.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupRespuesta, using EncuestaResultado.ResultadosPreguntas and the
        /// IDResultado key.
        /// </summary>
        private void FixupResultado(EncuestaResultado previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ResultadosPreguntas.Contains(this))
            {
                previousValue.ResultadosPreguntas.Remove(this);
            }
    
            if (Resultado != null)
            {
                if (!Resultado.ResultadosPreguntas.Contains(this))
                {
                    Resultado.ResultadosPreguntas.Add(this);
                }
                IDResultado = Resultado.IDEncResultado;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Resultado")
                    && (ChangeTracker.OriginalValues["Resultado"] == Resultado))
                {
                    ChangeTracker.OriginalValues.Remove("Resultado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Resultado", previousValue);
                }
                if (Resultado != null && !Resultado.ChangeTracker.ChangeTrackingEnabled)
                {
                    Resultado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Differs from the other fixups in its else branch: because the key is nullable, dropping
        /// the reference also sets IDProducto to null unless skipKeys is true, and the Producto
        /// setter never passes skipKeys, so it is false there.
        /// </summary>
        private void FixupProducto(Producto previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ResultadosPreguntasEncuesta.Contains(this))
            {
                previousValue.ResultadosPreguntasEncuesta.Remove(this);
            }
    
            if (Producto != null)
            {
                if (!Producto.ResultadosPreguntasEncuesta.Contains(this))
                {
                    Producto.ResultadosPreguntasEncuesta.Add(this);
                }
                IDProducto = Producto.IDProducto;
            }
            else if (!skipKeys)
            {
                IDProducto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Producto")
                    && (ChangeTracker.OriginalValues["Producto"] == Producto))
                {
                    ChangeTracker.OriginalValues.Remove("Producto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                }
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Producto.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive ID is used directly as the hash, so ID 42 gives 42; objects with ID 0 or less
        /// fall back to the base reference hash, so the hash changes once a positive key is
        /// assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }
}
