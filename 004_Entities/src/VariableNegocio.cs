/*
 * Holds a self-tracking business variable that belongs to an Empresa and carries a string, numeric
 * or date value, a validity window, free data slots and audit fields. Every non-key scalar setter
 * records the old value in the ObjectChangeTracker before it assigns. OnPropertyChanged then moves
 * the state to Modified and raises PropertyChanged. The Empresa reference and the IDEmpresa
 * foreign key are kept in step through FixupEmpresa, which also moves this entity between
 * companies' VariablesNegocio collections. While deserializing, these fixups are skipped, and
 * change tracking is switched on once the object has been rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using Brilania.PromocionesCommons.Interfaces;
namespace MileLio.Entities
{
    /// <summary>
    /// Empresa is listed as a known type so the data contract serializer accepts the navigation
    /// property. IsReference keeps shared instances and the back-reference cycle through
    /// Empresa.VariablesNegocio as single objects instead of copies.
    /// </summary>
    [KnownType(typeof (Empresa))]
    [DataContract(IsReference = true)]
    public class VariableNegocio: IBusinessVariable, ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        [DataMember]
        public long IDVariableNegocio
        {
            get { return _iDVariableNegocio; }
            set 
            { 
                if (_iDVariableNegocio != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // Because it is a key, no original value is recorded for it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDVariableNegocio' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDVariableNegocio = value;
                    OnPropertyChanged("IDVariableNegocio");
                }
            }
        }
        private long _iDVariableNegocio;
        
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set 
            { 
                if (_nombre != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps the value this entity had before the change. The same pattern repeats
                    // in every non-key setter below.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
        
        [DataMember]
        public string ValorStr
        {
            get { return _valorStr; }
            set 
            { 
                if (_valorStr != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorStr", _valorStr);
                    _valorStr = value;
                    OnPropertyChanged("ValorStr");
                }
            }
        }
        private string _valorStr;
        
        [DataMember]
        public Nullable<decimal> ValorNum
        {
            get { return _valorNum; }
            set 
            { 
                // Nullable comparison is lifted: null against 0 counts as different. Setting null
                // over 0 therefore records 0 and raises a change.
                if (_valorNum != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorNum", _valorNum);
                    _valorNum = value;
                    OnPropertyChanged("ValorNum");
                }
            }
        }
        private Nullable<decimal> _valorNum;
        
        [DataMember]
        public System.DateTime ValidoDesde
        {
            get { return _validoDesde; }
            set 
            { 
                if (_validoDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("ValidoDesde", _validoDesde);
                    _validoDesde = value;
                    OnPropertyChanged("ValidoDesde");
                }
            }
        }
        private System.DateTime _validoDesde;
        
        [DataMember]
        public Nullable<System.DateTime> ValidoHasta
        {
            get { return _validoHasta; }
            set 
            { 
                if (_validoHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("ValidoHasta", _validoHasta);
                    _validoHasta = value;
                    OnPropertyChanged("ValidoHasta");
                }
            }
        }
        private Nullable<System.DateTime> _validoHasta;
        
        [DataMember]
        public Nullable<System.DateTime> UltimoUso
        {
            get { return _ultimoUso; }
            set 
            { 
                if (_ultimoUso != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimoUso", _ultimoUso);
                    _ultimoUso = value;
                    OnPropertyChanged("UltimoUso");
                }
            }
        }
        private Nullable<System.DateTime> _ultimoUso;
        
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set 
            { 
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // During deserialization the navigation side is left alone, so the rebuilt
                    // graph keeps whatever reference was sent. Otherwise a loaded Empresa whose ID
                    // differs from the new key is dropped, so the foreign key and the reference
                    // never disagree.
                    if (!IsDeserializing)
                    {
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            // Assigning null goes through the Empresa setter and FixupEmpresa,
                            // which removes this entity from the old company's collection. With
                            // Empresa now null, the fixup does not write IDEmpresa back.
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
        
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
                // Arrays are compared by reference, so a new array with identical bytes still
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
        public Nullable<System.DateTime> ValorFecha
        {
            get { return _valorFecha; }
            set 
            { 
                if (_valorFecha != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorFecha", _valorFecha);
                    _valorFecha = value;
                    OnPropertyChanged("ValorFecha");
                }
            }
        }
        private Nullable<System.DateTime> _valorFecha;

        #endregion


        #region Navigation Properties
    
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                // Reassigning the same instance is a no-op, so no fixup and no event happen.
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    // When ManualPropertySet is on, only the field is assigned. The collection
                    // fixup, foreign key copy, original-value recording and change notification
                    // are all skipped.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _empresa;
                    }
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        #endregion
        /// <summary>
        /// Trimming goes through the Nombre setter. When trimming alters the name, for example "
        /// Tasa " to "Tasa", the old value is recorded and the entity is marked Modified before the
        /// blank check runs.
        /// </summary>
        public void Validate() {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            // Validate null or empty when Not Null
            if (StringUtils.IsNullOrWhiteSpace(Nombre)) {
                throw new InvalidPropertyValueException(this, "Nombre");
            }
        }
        /// <summary>
        /// Uniqueness is on the pair Nombre plus ValidoDesde. The same name may therefore appear
        /// again with a different start date, but not twice with the same one.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<VariableNegocio>(null,
                    new Expression<Func<VariableNegocio, object>>[] { x => x.Nombre, x => x.ValidoDesde })
            };
        }
        private PropertyChangedEventHandler _propertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are kept as they are, because an insert or delete must not
            // turn into an update. Unchanged or Modified entities become Modified.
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
        /// Unlike scalar changes, a navigation change only notifies listeners and does not touch
        /// the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface to attach.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private ObjectChangeTracker _changeTracker;
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so the getter never returns null. The
                // state-change handler is attached at the same moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the old tracker before replacing it, so that
                // tracker stops calling into this entity. A null assignment leaves no tracker
                // until the next get creates a fresh one.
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
            // Moving to Deleted clears Empresa, and through FixupEmpresa this removes the entity
            // from the company's VariablesNegocio collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// When this handler is attached to another tracker's ObjectStateChanging event, that
        /// object turning Deleted also marks this entity deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag is on for the whole deserialization pass. It makes IDEmpresa and
            // FixupEmpresa skip their cross-updates while members arrive.
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after all members are restored, so the values set during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            Empresa = null;
        }
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // The Contains check keeps the removal harmless when the old company's collection no
            // longer holds this entity.
            if (previousValue != null && previousValue.VariablesNegocio.Contains(this))
            {
                previousValue.VariablesNegocio.Remove(this);
            }
            if (Empresa != null)
            {
                if (!Empresa.VariablesNegocio.Contains(this))
                {
                    // Adding only when absent prevents duplicates if the collection side already
                    // added this entity before setting the reference.
                    Empresa.VariablesNegocio.Add(this);
                }
                // The IDEmpresa setter sees an ID equal to Empresa.IDEmpresa here, so it does not
                // clear Empresa again. The key copy therefore ends without recursion.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The comparison is by reference on the stored object. For example, moving from
                // company A to B records A; moving back to A finds A stored and removes the entry,
                // so the reference no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") 
                    && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                {
                    // don't record the original value if we are back to the
                    // original value
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    // The newly linked company is put under tracking, so its later changes are
                    // recorded as well.
                    Empresa.StartTracking();
                }
            }
        }
        public override bool Equals(object o)
        {
            // Equality is delegated entirely to STEntityExtensions.IsEntityEqual.
            return STEntityExtensions.IsEntityEqual(this, o);
        }
        public override string ToString()
        {
            // Output is the name, the Value chosen below, then the validity window as
            // day/month/year dates. An open-ended ValidoHasta is passed as null to the formatter.
            return StringUtils.FormatString("{0} - {1} ({2:dd/MM/yyyy} - {3:dd/MM/yyyy})", new object[] { Nombre, Value, ValidoDesde, ValidoHasta });
        }
        public override int GetHashCode()
        {
            // Entities with a positive ID hash by that ID cast to int. Unsaved entities with ID 0
            // use the object hash, so the hash of one instance changes once it receives an ID.
            if (ID > 0L)
            {
                return (int)ID;
            }
            return base.GetHashCode();
        }
    
        #region ISTEntity
    
        public string Name { get { return Nombre; } }
        /// <summary>
        /// The date wins over the number, and the number over the string. For example, with
        /// ValorFecha null, ValorNum 5 and ValorStr "x", Value is the boxed 5. It is null only when
        /// all three are null.
        /// </summary>
        public object Value { get { return ValorFecha ?? (object)ValorNum ?? ValorStr; } } 

        /// <summary>
        /// ID mirrors the key field. The empty private setter lets the serializer assign the member
        /// while the incoming value is discarded, so IDVariableNegocio stays the only real key.
        /// </summary>
        [DataMember]
        public long ID { get { return _iDVariableNegocio; } private set { } }

        [DataMember]
        public static string StaticIDPropertyName { get { return "IDVariableNegocio"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDVariableNegocio"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        /// <summary>
        /// Always true, because the key is the single property IDVariableNegocio.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        #endregion
    }
}
