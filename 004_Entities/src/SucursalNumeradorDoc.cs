/*
 * Holds a document numbering entry for a Sucursal and a TipoDocumento, with an internal series
 * string, a number, audit fields and a row version, as a self-tracking entity. Each scalar setter
 * records the old value in ChangeTracker and calls OnPropertyChanged, which marks the entity
 * Modified and raises PropertyChanged. The navigation setters call the Fixup methods, which keep
 * the related entity's collection and the matching foreign key scalar in step. Serialization
 * callbacks set IsDeserializing so that fixup and foreign-key clearing are skipped while members
 * are being read, and a change to the Deleted state clears both navigation references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.ComponentModel;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lets the data contract serializer handle the two navigation types, and
    /// IsReference=true keeps object identity, so this entity can sit in the Sucursal's collection
    /// and also point back to it without being written twice.
    /// </summary>
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(TipoDocumento))]
    [DataContract(IsReference=true)]
    public class SucursalNumeradorDoc: IObjectWithChangeTracker, INotifyPropertyChanged , ISTAuditableEntity , ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Shares its backing field with IDNumeradorSucursal, so the private setter skips the key
        /// guard, the original-value recording and the change notification.
        /// </summary>
        [DataMember]
        public Int64 ID
        {
            get { return _iDNumeradorSucursal; }
            private set { _iDNumeradorSucursal = value; }
        }
        
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDNumeradorSucursal"; }
        }
        /// <summary>
        /// The empty private setter gives the serializer a setter for this data member, while the
        /// value read back is always the constant name.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDNumeradorSucursal"; }
            private set { }
        }
        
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
        public System.Int64 IDNumeradorSucursal
        {
            get { return _iDNumeradorSucursal; }
            set
            {
                // A key change throws once tracking is on and the state is anything but Added: a
                // new Added entity may still change its key, but a tracked Unchanged one may not.
                // The key's old value is never recorded.
                if (_iDNumeradorSucursal != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDNumeradorSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDNumeradorSucursal = value;
                    OnPropertyChanged("IDNumeradorSucursal");
                }
            }
        }
        private System.Int64 _iDNumeradorSucursal;
    
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    // The old foreign key is recorded before it is replaced. If the loaded
                    // TipoDocumento has another ID, the reference is dropped so the scalar and the
                    // reference never disagree; clearing it also runs FixupTipoDocumento, which
                    // removes this entity from the old collection. While deserializing, the
                    // reference is kept.
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    if (!IsDeserializing)
                    {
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
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // Same rule as IDTipoDocumento: record the old key, then drop a Sucursal whose
                    // ID no longer matches, but not while deserializing.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing)
                    {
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
        public bool EsTemporal
        {
            get { return _esTemporal; }
            // The setter is private, so only this class and the serializer can change the flag,
            // which is part of the unique key.
            private set
            {
                if (_esTemporal != value)
                {
                    ChangeTracker.RecordOriginalValue("EsTemporal", _esTemporal);
                    _esTemporal = value;
                    OnPropertyChanged("EsTemporal");
                }
            }
        }
        private bool _esTemporal;
    
        [DataMember]
        public string SerieInt
        {
            get { return _serieInt; }
            set
            {
                if (_serieInt != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInt", _serieInt);
                    _serieInt = value;
                    OnPropertyChanged("SerieInt");
                }
            }
        }
        private string _serieInt;
    
        [DataMember]
        public long NumeroInt
        {
            get { return _numeroInt; }
            set
            {
                if (_numeroInt != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInt", _numeroInt);
                    _numeroInt = value;
                    OnPropertyChanged("NumeroInt");
                }
            }
        }
        private long _numeroInt;
    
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
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still records an original value and marks the entity Modified.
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
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // When ManualPropertySet is true, only the field is assigned: there is no fixup,
                // no original value and no event. Otherwise the previous reference is kept for
                // FixupSucursal.
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _sucursal;
                    _sucursal = value;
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
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    TipoDocumento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _tipoDocumento;
                    _tipoDocumento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumento(previousValue);
                        OnNavigationPropertyChanged("TipoDocumento");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumento;

        #endregion

    
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Added entity stays Added and a Deleted one stays Deleted; any other state becomes
            // Modified on a scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // This does not change the state. If fixup then rewrites the foreign key, for example
            // setting Sucursal to one with IDSucursal 7 while IDSucursal is 3, the IDSucursal
            // setter marks the entity Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly over a private event, so callers can subscribe through
        /// INotifyPropertyChanged, but only this class can raise it.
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
                // The tracker is created the first time it is read and subscribed at once, so a
                // state change to Deleted always reaches HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the subscription from the old tracker to the new one, so events from a
                // replaced tracker no longer clear references. After setting null, the next read
                // creates a fresh tracker.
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
            // Clearing the references goes through the navigation setters, so fixup removes this
            // entity from the Sucursal and TipoDocumento collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a change of the principal to Deleted is passed on; other state changes are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; the Fixup methods
        /// and the foreign key setters check it.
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
            // Tracking is switched on only after every member has been read, so edits made from
            // here on are tracked.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Sucursal = null;
            TipoDocumento = null;
        }
    
        private void FixupSucursal(Sucursal previousValue)
        {
            // While deserializing, the collections and keys are taken as they arrive, and no fixup
            // or recording happens.
            if (IsDeserializing)
            {
                return;
            }
            
            // The Contains checks stop a duplicate add and a removal that isn't needed when both
            // ends are already in step.
            if (previousValue != null && previousValue.NumeradoresDocumentos.Contains(this))
            {
                previousValue.NumeradoresDocumentos.Remove(this);
            }
            
            if (Sucursal != null)
            {
                if (!Sucursal.NumeradoresDocumentos.Contains(this))
                {
                    Sucursal.NumeradoresDocumentos.Add(this);
                }
                // When the foreign key is assigned here, the IDSucursal setter sees a matching
                // Sucursal.IDSucursal, so it keeps the reference it was just given.
                if (IDSucursal != Sucursal.IDSucursal)
                {
                    IDSucursal = Sucursal.IDSucursal;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the reference just set back, the change was undone,
                // so the entry is removed. Loaded with A, set to B, then set back to A leaves no
                // "Sucursal" entry. Otherwise the previous value is passed to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Sucursal"], Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // Related entities joined to a tracked graph start tracking too, so their later
                // changes are also recorded.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupSucursal for TipoDocumento and its SucursalesNumeradoresDocumentos
        /// collection, with the same order: detach the old, attach the new, sync the key, then
        /// handle the original value.
        /// </summary>
        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.SucursalesNumeradoresDocumentos.Contains(this))
            {
                previousValue.SucursalesNumeradoresDocumentos.Remove(this);
            }
            
            if (TipoDocumento != null)
            {
                if (!TipoDocumento.SucursalesNumeradoresDocumentos.Contains(this))
                {
                    TipoDocumento.SucursalesNumeradoresDocumentos.Add(this);
                }
                if (IDTipoDocumento != TipoDocumento.IDTipoDocumento)
                {
                    IDTipoDocumento = TipoDocumento.IDTipoDocumento;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TipoDocumento"], TipoDocumento))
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

        #endregion
    
    	public override int GetHashCode()
        {
            // The cast keeps only the low 32 bits, so ID 4294967297 (2^32 + 1) hashes to 1. A zero
            // or negative ID falls back to the reference hash, so the hash changes when a key is
            // assigned.
            if(ID > 0 )
            return (int)ID;            
            else return base.GetHashCode();
        }
    	
    	public void Validate()
        {
            // Either side of each reference is enough: IDSucursal 0 with a Sucursal object passes.
            // The checks stop at the first failure, in the order Sucursal, TipoDocumento,
            // SerieInt. An empty or null SerieInt fails, but whitespace passes, and NumeroInt is
            // not checked.
            if (IDSucursal == default(Int64) && Sucursal == null)
                throw new InvalidPropertyValueException(this, "Sucursal");
    
                if (IDTipoDocumento == default(Int64) && TipoDocumento == null)
                    throw new InvalidPropertyValueException(this, "TipoDocumento");
    
                if (string.IsNullOrEmpty(SerieInt))
                throw new InvalidPropertyValueException(this, "SerieInt");
	    }
        
        /// <summary>
        /// Devuelve las propiedades que se tienen que validar como llave unica de acuerdo a lo configurado en el datacontext
        /// </summary>
        /// <returns></returns>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns a single constraint that combines Sucursal, TipoDocumento and EsTemporal, so
            // one temporary and one non-temporary entry may exist for the same pair.
            var res = new List<UniqueConstraint>();
            res.Add(new UniqueConstraint<SucursalNumeradorDoc>(null, new Expression<Func<SucursalNumeradorDoc, object>>[]
                { 
                    x => x.Sucursal, 
                    x => x.TipoDocumento
                    , x=>x.EsTemporal
                }));
            return res;
            
        }

        
        public override string ToString()
        {
            // The text is built by Documento.GetSerieYNumero from SerieInt and NumeroInt.
            return Documento.GetSerieYNumero(serie: this.SerieInt, numero: this.NumeroInt);
        }

        public override bool Equals(object obj)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode is overridden with it.
            return this.IsEntityEqual(obj);
        }
    }
}
