/*
 * Models one parameter instance as a self-tracking entity holding a key, the Parametro it
 * instantiates, an optional list value or a text value, an entity kind, audit fields and a row
 * version. Scalar setters hand the old value to ChangeTracker.RecordOriginalValue and then call
 * OnPropertyChanged, which marks the object Modified unless it is Added or Deleted. Navigation
 * setters run a fixup that keeps the foreign key ID and the other side's Instanciaciones
 * collection in step. Serializer callbacks suspend that reconciliation while data arrives, and
 * ValorObj and the Get methods read the text according to Parametro.TipoParametro.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Globalization;

namespace MileLio.Entities
{
    [KnownType(typeof(Parametro))]
    [KnownType(typeof(ParametroValor))]
    [DataContract(IsReference = true)]
    public partial class ParametroInst : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDParametroInst; its empty private setter discards anything written to it,
        /// including a deserialized value, so the key is only ever set through IDParametroInst.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDParametroInst; }
            private set { }
        }

        /// <summary>
        /// These name and single-key members return constants that agree with IDParametroInst; the
        /// instance versions have empty setters, so writes to them are ignored.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDParametroInst"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDParametroInst"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDParametroInst
        {
            get { return _iDParametroInst; }
            set
            {
                if (_iDParametroInst != value)
                {
                    // The key may change only while tracking is off or the object is Added: a
                    // tracked instance in the Unchanged state with key 5 throws when given 8,
                    // while a new instance marked Added accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDParametroInst' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDParametroInst = value;
                    OnPropertyChanged("IDParametroInst");
                }
            }
        }
        private long _iDParametroInst;

        [DataMember]
        public long IDParametro
        {
            get { return _iDParametro; }
            set
            {
                if (_iDParametro != value)
                {
                    // The old ID is handed to the tracker before it is overwritten.
                    ChangeTracker.RecordOriginalValue("IDParametro", _iDParametro);
                    // Outside deserialization, a loaded Parametro whose ID no longer matches is
                    // dropped so the reference and the key never disagree; dropping it runs
                    // FixupParametro, which removes this instance from that Parametro's
                    // Instanciaciones. While deserializing the check is skipped and both are kept
                    // as received.
                    if (!IsDeserializing)
                    {
                        if (Parametro != null && Parametro.ID != value)
                        {
                            Parametro = null;
                        }
                    }
                    _iDParametro = value;
                    OnPropertyChanged("IDParametro");
                }
            }
        }
        private long _iDParametro;

        /// <summary>
        /// Integer form of the entity kind; the Entidad property below reads and writes it as the
        /// Entidad enum.
        /// </summary>
        [DataMember]
        public int tEntidad
        {
            get { return _tEntidad; }
            set
            {
                if (_tEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }
        private int _tEntidad;

        /// <summary>
        /// Optional ID of a system entity; unlike IDParametro and IDValor it has no navigation
        /// property to keep in step.
        /// </summary>
        [DataMember]
        public long? IDEntidadSistema
        {
            get { return _iDEntidadSistema; }
            set
            {
                if (_iDEntidadSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntidadSistema", _iDEntidadSistema);
                    _iDEntidadSistema = value;
                    OnPropertyChanged("IDEntidadSistema");
                }
            }
        }
        private long? _iDEntidadSistema;

        /// <summary>
        /// Nullable, since ValorObj falls back to the text value when no list value is set.
        /// </summary>
        [DataMember]
        public long? IDValor
        {
            get { return _iDValor; }
            set
            {
                if (_iDValor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValor", _iDValor);
                    // Dropping a mismatched Valor runs FixupValor, which sets IDValor to null
                    // through this same setter before the outer call stores the new value.
                    // Example: changing IDValor from 5 to 7 while Valor has ID 5 passes through
                    // null and ends at 7, raising the IDValor change twice.
                    if (!IsDeserializing)
                    {
                        if (Valor != null && Valor.ID != value)
                        {
                            Valor = null;
                        }
                    }
                    _iDValor = value;
                    OnPropertyChanged("IDValor");
                }
            }
        }
        private long? _iDValor;

        /// <summary>
        /// Text form of the value, parsed by the Get methods with the invariant culture.
        /// </summary>
        [DataMember]
        public string ValorPrimitivo
        {
            get { return _valorPrimitivo; }
            set
            {
                if (_valorPrimitivo != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorPrimitivo", _valorPrimitivo);
                    _valorPrimitivo = value;
                    OnPropertyChanged("ValorPrimitivo");
                }
            }
        }
        private string _valorPrimitivo;

        /// <summary>
        /// Audit fields are tracked like any other scalar, so assigning one on an Unchanged object
        /// marks it Modified.
        /// </summary>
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

        /// <summary>
        /// Byte arrays are compared by reference here, so assigning a new array with the same bytes
        /// still counts as a change and marks the object Modified.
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference equality decides whether anything changed. When ManualPropertySet is true the
        /// field is replaced silently, with no fixup and no notification; otherwise the previous
        /// value is kept and passed to FixupParametro.
        /// </summary>
        [DataMember]
        public Parametro Parametro
        {
            get { return _parametro; }
            set
            {
                if (!ReferenceEquals(_parametro, value))
                {
                    Parametro previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _parametro;
                    _parametro = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupParametro(previousValue);
                        OnNavigationPropertyChanged("Parametro");
                    }
                }
            }
        }
        private Parametro _parametro;

        /// <summary>
        /// Same pattern as Parametro, but its fixup also clears IDValor when the list value is
        /// removed.
        /// </summary>
        [DataMember]
        public ParametroValor Valor
        {
            get { return _valor; }
            set
            {
                if (!ReferenceEquals(_valor, value))
                {
                    ParametroValor previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _valor;
                    _valor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupValor(previousValue);
                        OnNavigationPropertyChanged("Valor");
                    }
                }
            }
        }
        private ParametroValor _valor;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Every scalar change lands here: Added and Deleted states are kept, any other state
        /// becomes Modified, and then listeners are told which property changed.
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
        /// Navigation changes only notify listeners; any state change comes from the foreign key
        /// setter that the fixup may call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must reach the event through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first access, so the first setter that touches ChangeTracker brings a tracker
        /// into being with the state-change handler already attached.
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
            // Replacing the tracker moves the handler from the old tracker to the new one, so only
            // the current tracker's state changes reach HandleObjectStateChanging.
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
        /// Moving to Deleted clears both references; through the fixups this removes the instance
        /// from both Instanciaciones collections and sets IDValor to null, while IDParametro keeps
        /// its value.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a principal moving to Deleted cascades; MarkAsDeleted also switches tracking on
            // before setting Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the serializer's OnDeserializing and OnDeserialized callbacks; while
        /// set, the ID setters and both fixups skip reconciling keys with references.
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
            // Tracking starts once the object is complete, so later edits are recorded and key
            // changes are refused unless the object is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Virtual, so a derived type can clear further references; both assignments go through the
        /// setters, so the fixups run.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Parametro = null;
            Valor = null;
        }

        private void FixupParametro(Parametro previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The previous Parametro loses this instance from its collection before the new one
            // gains it, so the instance is never listed under two parameters.
            if (previousValue != null && previousValue.Instanciaciones.Contains(this))
            {
                previousValue.Instanciaciones.Remove(this);
            }

            // The new Parametro's ID is copied through the IDParametro setter, which records the
            // original ID and marks the object Modified but keeps Parametro because the IDs now
            // match.
            if (Parametro != null)
            {
                if (!Parametro.Instanciaciones.Contains(this))
                {
                    Parametro.Instanciaciones.Add(this);
                }
                if (IDParametro != Parametro.ID)
                {
                    IDParametro = Parametro.ID;
                }
            }

            // Reassigning the reference recorded as original deletes that entry, cancelling the
            // change: A replaced by B records A, and B replaced by A finds A recorded and removes
            // it. Otherwise the previous reference is handed to RecordOriginalValue.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Parametro")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Parametro"], Parametro))
                {
                    ChangeTracker.OriginalValues.Remove("Parametro");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Parametro", previousValue);
                }
                // A newly linked Parametro starts tracking so its own changes are recorded too.
                if (Parametro != null && !Parametro.ChangeTracker.ChangeTrackingEnabled)
                {
                    Parametro.StartTracking();
                }
            }
        }

        private void FixupValor(ParametroValor previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Instanciaciones.Contains(this))
            {
                previousValue.Instanciaciones.Remove(this);
            }

            if (Valor != null)
            {
                if (!Valor.Instanciaciones.Contains(this))
                {
                    Valor.Instanciaciones.Add(this);
                }
                if (IDValor != Valor.ID)
                {
                    IDValor = Valor.ID;
                }
            }
            else
            {
                // IDValor is nullable, so removing the list value also clears the key; IDParametro
                // is a non-nullable long, which is why FixupParametro has no such branch.
                IDValor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Valor")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Valor"], Valor))
                {
                    ChangeTracker.OriginalValues.Remove("Valor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Valor", previousValue);
                }
                if (Valor != null && !Valor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Valor.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saved entities hash by their ID cast to int (ID 42 gives 42); with ID 0 or below the
        /// default object hash is used, so the hash changes once a positive ID is assigned and the
        /// object should not sit in a hashed collection across that change.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public Entidad Entidad
        {
            // A plain cast: an int with no matching Entidad member yields an unnamed enum value
            // rather than an error.
            get { return (Entidad)tEntidad; }
            set { tEntidad = (int)value; }
        }

        /// <summary>Valor del parametro segun su tipo: el valor de la lista (LOV) si lo tiene, si no el valor primitivo convertido</summary>
        public object ValorObj
        {
            get
            {
                // A list value wins over text; null or empty text, or no Parametro to supply the
                // type, returns the text as is. Otherwise the type picks the parse: Integer with
                // "12" gives 12, Boolean with "S" gives true, and text that fails to parse throws.
                // An Entity parameter with empty text therefore returns the empty string, not the
                // null GetIDEntidad would give.
                if (Valor != null) return Valor;
                if (string.IsNullOrEmpty(ValorPrimitivo) || Parametro == null) return ValorPrimitivo;
                switch (Parametro.TipoParametro)
                {
                    case TipoParametro.Integer: return GetInt();
                    case TipoParametro.Decimal: return GetDecimal();
                    case TipoParametro.Boolean: return GetBoolean();
                    case TipoParametro.Entity: return GetIDEntidad();
                    default: return ValorPrimitivo;
                }
            }
        }

        public ParametroValor GetLOV()
        {
            return Valor;
        }

        public string GetString()
        {
            // Text wins; the list value's Valor is used only when ValorPrimitivo is null, so an
            // empty string is returned as empty even when a list value exists.
            if (ValorPrimitivo == null && Valor != null) return Valor.Valor;
            return ValorPrimitivo;
        }

        public int GetInt()
        {
            // The invariant culture keeps parsing independent of the thread's culture; null text
            // throws ArgumentNullException, non-numeric text FormatException and values outside
            // int range OverflowException.
            return int.Parse(ValorPrimitivo, CultureInfo.InvariantCulture);
        }

        public decimal GetDecimal()
        {
            // With the invariant culture the decimal separator is always a period, so "3.5" parses
            // to 3.5 on any machine; null or non-numeric text throws.
            return decimal.Parse(ValorPrimitivo, CultureInfo.InvariantCulture);
        }

        public bool GetBoolean()
        {
            bool res;
            // Never throws: "true" or "false" in any case parse directly, then "1", "S" or "s"
            // give true, and anything else, including null, "0" or "N", gives false.
            if (bool.TryParse(ValorPrimitivo, out res)) return res;
            return ValorPrimitivo == "1" || string.Equals(ValorPrimitivo, "S", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>ID de la entidad que el parametro referencia (null si no tiene valor)</summary>
        public long? GetIDEntidad()
        {
            // Null or empty text gives null; any other text must be a whole number in long range,
            // or long.Parse throws.
            if (string.IsNullOrEmpty(ValorPrimitivo)) return null;
            return long.Parse(ValorPrimitivo, CultureInfo.InvariantCulture);
        }
    }
}
