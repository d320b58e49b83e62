/*
 * Holds one loyalty-card record (name, owning company key, two decimal conversion rates, audit
 * fields, three optional numbers, three free strings, a row version and a deletion flag) as a
 * self-tracking, serializable entity. Every scalar setter ignores assignments of an equal value;
 * otherwise it stores the prior value in the ChangeTracker, writes the field and calls
 * OnPropertyChanged, which marks the object Modified and notifies listeners. The Empresa reference
 * and the FidelizacionesClientes collection are kept consistent with the other side of each
 * relationship by the fixup methods, and that syncing is skipped while the serializer fills the
 * object. Validate and GetUniqueKeyProperties supply the checks and uniqueness rule applied to the
 * card before it is stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lets the DataContractSerializer resolve the related types reached through the
    /// navigation properties, and IsReference keeps object identity so the cycle card, Empresa,
    /// TarjetasFidelizacion, card serializes without looping.
    /// </summary>
    [KnownType(typeof(FidelizacionCliente))]
    [KnownType(typeof(Empresa))]
    [DataContract(IsReference = true)]
    public class TarjetaFidelizacion: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Shared by ID and IDTarjetaFidelizacion, so both always read the same key; ID's private
        /// setter writes it without the key guard or any change notification.
        /// </summary>
        private long _iDTarjetaFidelizacion;
        [DataMember] public long ID
        {
            get { return _iDTarjetaFidelizacion; }
            private set { _iDTarjetaFidelizacion = value; }
        }

        /// <summary>
        /// Returns the same key property name as IDPropertyName, usable when no instance is at
        /// hand.
        /// </summary>
        [DataMember] public static string StaticIDPropertyName
        {
            get { return "IDTarjetaFidelizacion"; }
        }

        [DataMember] public string IDPropertyName
        {
            get { return "IDTarjetaFidelizacion"; }
            // The empty setter only gives the data member a set accessor; any value arriving
            // through it is discarded because the getter returns a constant.
            private set { }
        }

        [DataMember] public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        [DataMember] public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        [DataMember]
        public long IDTarjetaFidelizacion
        {
            get
            {
                return _iDTarjetaFidelizacion;
            }
            set
            {
                // Assigning the current key is a no-op, so it never throws even on a tracked,
                // unchanged object.
                if (_iDTarjetaFidelizacion != value)
                {
                    // A key change is allowed only while tracking is off or the object is still
                    // Added; for example, a loaded card that has started tracking (Unchanged)
                    // throws here on any new key value.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'IDTarjetaFidelizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    // Unlike the other scalars, no original value is recorded for the key.
                    _iDTarjetaFidelizacion = value;
                    OnPropertyChanged("IDTarjetaFidelizacion");
                }
            }
        }
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                if (_nombre != value)
                {
                    // The prior value is passed to the tracker before the field is overwritten, so
                    // the tracker sees the value from before this assignment.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
        [DataMember]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // While deserializing, the reference and key may arrive in any order, so the
                    // reference is left alone and only the key is written.
                    if (!IsDeserializing)
                    {
                        // Drops a reference that disagrees with the new key: with
                        // Empresa.IDEmpresa 5, setting IDEmpresa to 7 sets Empresa to null, whose
                        // fixup removes this card from company 5's list, then the field becomes 7.
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
        /// <summary>
        /// Validate rejects negative values for this rate and for TasaConversionPuntosML; zero is
        /// accepted.
        /// </summary>
        [DataMember]
        public decimal TasaConversionMLPuntos
        {
            get
            {
                return _tasaConversionMLPuntos;
            }
            set
            {
                if (_tasaConversionMLPuntos != value)
                {
                    ChangeTracker.RecordOriginalValue("TasaConversionMLPuntos", _tasaConversionMLPuntos);
                    _tasaConversionMLPuntos = value;
                    OnPropertyChanged("TasaConversionMLPuntos");
                }
            }
        }
        private decimal _tasaConversionMLPuntos;
        [DataMember]
        public decimal TasaConversionPuntosML
        {
            get
            {
                return _tasaConversionPuntosML;
            }
            set
            {
                if (_tasaConversionPuntosML != value)
                {
                    ChangeTracker.RecordOriginalValue("TasaConversionPuntosML", _tasaConversionPuntosML);
                    _tasaConversionPuntosML = value;
                    OnPropertyChanged("TasaConversionPuntosML");
                }
            }
        }
        private decimal _tasaConversionPuntosML;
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
        public DateTime FechaCreacion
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
        private DateTime _fechaCreacion;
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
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
                // Arrays compare by reference here, so assigning a new array with identical bytes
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
        public bool Borrado
        {
            get
            {
                return _borrado;
            }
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
    
        #endregion
        #region Navigation Properties
        [DataMember]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                // Reference comparison: assigning another Empresa instance with the same key still
                // runs the fixup below.
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    // With ManualPropertySet on, the field is written with no fixup, no original
                    // value and no notification.
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Runs after the field is written because FixupEmpresa reads the new value
                        // from the Empresa property.
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;
        [DataMember]
        public TrackableCollection<FidelizacionCliente> FidelizacionesClientes
        {
            get
            {
                // Created on first read and subscribed at once, so every later add or remove goes
                // through FixupFidelizacionesClientes.
                if (_fidelizacionesClientes == null)
                {
                    _fidelizacionesClientes = new TrackableCollection<FidelizacionCliente>();
                    _fidelizacionesClientes.CollectionChanged += FixupFidelizacionesClientes;
                }
                return _fidelizacionesClientes;
            }
            set
            {
                if (!ReferenceEquals(_fidelizacionesClientes, value))
                {
                    // Swapping the whole collection is refused while tracking is on, unless the
                    // tracker is in manual-set mode.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unsubscribes the outgoing collection so its later changes no longer rewrite
                    // this card's children.
                    if (_fidelizacionesClientes != null)
                    {
                        _fidelizacionesClientes.CollectionChanged -= FixupFidelizacionesClientes;
                    }
                    _fidelizacionesClientes = value;
                    if (_fidelizacionesClientes != null)
                    {
                        _fidelizacionesClientes.CollectionChanged += FixupFidelizacionesClientes;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FidelizacionesClientes");
                }
            }
        }
        private TrackableCollection<FidelizacionCliente> _fidelizacionesClientes;
    
        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted keep their state; any other state becomes Modified. A Deleted card
        /// edited later stays Deleted.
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
        /// Notifies only; relationship changes are recorded by the fixup methods, not by switching
        /// the state to Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit implementation: handlers attach through an INotifyPropertyChanged reference and
        /// feed the private event raised by both notify methods.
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
    
        /// <summary>
        /// Created on first access with the state-change handler attached; the setter moves that
        /// subscription from the old tracker to the new one.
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
        /// Moving to Deleted detaches the card from its company and empties its children before the
        /// state changes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Meant to be subscribed to a related entity's state changes: when that entity becomes
        /// Deleted, this card is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }

        /// <summary>
        /// Set before members are read so setters and fixups skip relationship syncing on a
        /// half-built graph.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on after every deserialization, whatever it was before
            // serializing.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            // Goes through the Empresa setter, so FixupEmpresa removes this card from the
            // company's TarjetasFidelizacion and records the old reference.
            Empresa = null;
            FidelizacionesClientes.Clear();
        }
    
        #endregion
        #region Association Fixup
        /// <summary>
        /// Keeps both sides of the card-company link and the IDEmpresa key aligned after the
        /// Empresa reference changes.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // The Contains checks make removal from the old list and addition to the new one
            // idempotent, so repeated fixups add no duplicates.
            if (previousValue != null && previousValue.TarjetasFidelizacion.Contains(this))
            {
                previousValue.TarjetasFidelizacion.Remove(this);
            }
            if (Empresa != null)
            {
                if (!Empresa.TarjetasFidelizacion.Contains(this))
                {
                    Empresa.TarjetasFidelizacion.Add(this);
                }
                // Copies the key from the new reference; IDEmpresa's setter then sees a matching
                // Empresa and leaves the reference in place. A null reference keeps the old key.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the originally recorded company cancels the change: A to B records
                // A, then B back to A finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") 
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // Extends tracking to the newly attached company so its changes are captured too.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Handles CollectionChanged on FidelizacionesClientes: added items get this card as their
        /// owner, removed items lose it, and the tracker records each addition or removal.
        /// </summary>
        private void FixupFidelizacionesClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (FidelizacionCliente item in e.NewItems)
                {
                    // Sets the back-reference on each added item so both sides point at each
                    // other.
                    item.TarjetaFidelizacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An added child that is not tracking yet starts tracking before its
                            // addition is recorded.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FidelizacionesClientes", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (FidelizacionCliente item in e.OldItems)
                {
                    // Clears the back-reference only if the item still points here; an item
                    // already moved to another card keeps its new owner.
                    if (ReferenceEquals(item.TarjetaFidelizacion, this))
                    {
                        item.TarjetaFidelizacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FidelizacionesClientes", item);
                    }
                }
            }
        }

        /// <summary>
        /// A positive key is the hash (ID 42 gives 42; keys above the int range wrap under the
        /// unchecked cast). An unsaved card with ID 0 uses the reference hash, so its hash changes
        /// once a key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks run in order and the first failure throws: company (key or reference), then
        /// non-empty Nombre, then each rate against the range [0..].
        /// </summary>
        public void Validate()
        {
            // The normalized name goes back through the setter, so a changed value is recorded as
            // an original value and the object is marked Modified.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            // Either a nonzero IDEmpresa or an attached Empresa is enough, which covers a new
            // company that has no key yet.
            if(IDEmpresa == 0 && Empresa == null)
                throw new InvalidPropertyValueException(this, "Empresa");
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (TasaConversionMLPuntos < 0)
                throw new InvalidPropertyValueException(this, "TasaConversionMLPuntos", TasaConversionMLPuntos, "[0..]");
            if (TasaConversionPuntosML < 0)
                throw new InvalidPropertyValueException(this, "TasaConversionPuntosML", TasaConversionPuntosML, "[0..]");
            

        }

        /// <summary>
        /// Nombre is the only column in the returned uniqueness rule; the first constructor
        /// argument is passed as null.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
                {
                    new UniqueConstraint<TarjetaFidelizacion>(null, x => x.Nombre)
                };
        }


        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual; any change here has to stay
        /// consistent with GetHashCode for hash-based collections.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }
        #endregion
    }
}
