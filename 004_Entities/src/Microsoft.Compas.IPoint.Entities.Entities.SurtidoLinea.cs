/*
 * Holds one SurtidoLinea row: scalar values, its key, four foreign keys and the matching
 * references to Carton, DepositoUbicacion, SKUEmpresa and Surtido, all exposed to data contract
 * serialization. Each scalar setter stores the old value in the ChangeTracker before overwriting
 * and then calls OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted.
 * Setting a reference runs its Fixup method, which moves this line between the related objects'
 * collections, copies the related key into the foreign key and records the previous reference.
 * Setting a foreign key that no longer matches the loaded reference clears that reference. While
 * deserializing, this syncing is suspended, and tracking is switched on when deserialization ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Carton))]
    [KnownType(typeof(DepositoUbicacion))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(Surtido))]
    public partial class SurtidoLinea: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Mirrors IDSurtidoLinea. Its private setter has an empty body, so any value assigned
        /// through it is dropped and the key changes only through IDSurtidoLinea.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSurtidoLinea; }
            private set { }
        }
    
        /// <summary>
        /// The static and instance forms return the same constant, the name of the single key
        /// property.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDSurtidoLinea";  }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDSurtidoLinea";  }
            private set { }
        }
    
        /// <summary>
        /// Both forms return true, matching the single key column IDSurtidoLinea.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true;  }
        }
    
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true;  }
            private set { }
        }
    
        /// <summary>
        /// Unlike the other scalar setters, this one records no original value. Assigning an equal
        /// value returns without effect.
        /// </summary>
        [DataMember]
        public long IDSurtidoLinea
        {
            get { return _iDSurtidoLinea; }
            set
            {
                if (_iDSurtidoLinea != value)
                {
                    // The key may change only while tracking is off or the entity is Added.
                    // Otherwise the setter throws before the field is touched, so a tracked
                    // Unchanged or Modified line keeps its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSurtidoLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSurtidoLinea = value;
                    OnPropertyChanged("IDSurtidoLinea");
                }
            }
        }
        private long _iDSurtidoLinea;
    
        /// <summary>
        /// Shared pattern for plain scalar setters: an unequal value first has the old value
        /// recorded under the property name, then is stored, then OnPropertyChanged flips the state
        /// to Modified and notifies listeners.
        /// </summary>
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set
            {
                if (_orden != value)
                {
                    ChangeTracker.RecordOriginalValue("Orden", _orden);
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }
        private int _orden;
    
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;
    
        /// <summary>
        /// Lifted comparison: null to null counts as equal and records nothing, while null to 0
        /// counts as a change.
        /// </summary>
        [DataMember]
        public Nullable<double> CantidadConfirmadas
        {
            get { return _cantidadConfirmadas; }
            set
            {
                if (_cantidadConfirmadas != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadConfirmadas", _cantidadConfirmadas);
                    _cantidadConfirmadas = value;
                    OnPropertyChanged("CantidadConfirmadas");
                }
            }
        }
        private Nullable<double> _cantidadConfirmadas;
    
        /// <summary>
        /// Example: with Carton loaded and IDCarton 5, setting 7 clears Carton. That clearing runs
        /// FixupCarton, which re-enters this setter with null. The outer call then stores 7, so the
        /// final key is 7 and Carton is null.
        /// </summary>
        [DataMember]
        public Nullable<long> IDCarton
        {
            get { return _iDCarton; }
            set
            {
                if (_iDCarton != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCarton", _iDCarton);
                    // During deserialization, Carton and IDCarton are filled separately and may
                    // not match yet, so the reference is left alone.
                    if (!IsDeserializing)
                    {
                        if (this.Carton != null && this.Carton.IDCarton != value)
                        {
                            this.Carton = null;
                        }
                    }
                    _iDCarton = value;
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private Nullable<long> _iDCarton;
    
        /// <summary>
        /// Same flow as IDCarton. Clearing SKUEmpresa makes FixupSKUEmpresa set this key to null
        /// before the outer call stores the new value.
        /// </summary>
        [DataMember]
        public Nullable<long> IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    if (!IsDeserializing)
                    {
                        if (this.SKUEmpresa != null && this.SKUEmpresa.IDSKUEmpresa != value)
                        {
                            this.SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private Nullable<long> _iDSKUEmpresa;
    
        /// <summary>
        /// Non-nullable key. FixupDepositoUbicacion does not null it when the reference is cleared,
        /// so the old value stays until the outer assignment stores the new one.
        /// </summary>
        [DataMember]
        public long IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacion", _iDDepositoUbicacion);
                    if (!IsDeserializing)
                    {
                        if (this.DepositoUbicacion != null && this.DepositoUbicacion.IDDepositoUbicacion != value)
                        {
                            this.DepositoUbicacion = null;
                        }
                    }
                    _iDDepositoUbicacion = value;
                    OnPropertyChanged("IDDepositoUbicacion");
                }
            }
        }
        private long _iDDepositoUbicacion;
    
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
    
        /// <summary>
        /// DateTime equality compares ticks only, so a value with the same ticks but a different
        /// Kind is treated as unchanged and records nothing.
        /// </summary>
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
    
        /// <summary>
        /// Dato1 through Dato6 follow the plain scalar pattern; the string forms compare by
        /// content, not by instance.
        /// </summary>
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
    
        /// <summary>
        /// Arrays are compared by reference, so assigning a new array with identical bytes still
        /// counts as a change and records the previous array.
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
    
        /// <summary>
        /// Same flow as IDDepositoUbicacion. Clearing Surtido does not reset this non-nullable key.
        /// </summary>
        [DataMember]
        public long IDSurtido
        {
            get { return _iDSurtido; }
            set
            {
                if (_iDSurtido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSurtido", _iDSurtido);
                    if (!IsDeserializing)
                    {
                        if (this.Surtido != null && this.Surtido.IDSurtido != value)
                        {
                            this.Surtido = null;
                        }
                    }
                    _iDSurtido = value;
                    OnPropertyChanged("IDSurtido");
                }
            }
        }
        private long _iDSurtido;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// References are compared by identity. Under ManualPropertySet, the field is stored with
        /// no fixup and no notification, and previousValue is not even read.
        /// </summary>
        [DataMember]
        public Carton Carton
        {
            get { return _carton; }
            set
            {
                if (!ReferenceEquals(_carton, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _carton : null;
                    _carton = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs before notification, so listeners see the collections and
                        // foreign key already updated.
                        FixupCarton(previousValue);
                        OnNavigationPropertyChanged("Carton");
                    }
                }
            }
        }
        private Carton _carton;
    
        /// <summary>
        /// Same setter flow as Carton, using FixupDepositoUbicacion.
        /// </summary>
        [DataMember]
        public DepositoUbicacion DepositoUbicacion
        {
            get { return _depositoUbicacion; }
            set
            {
                if (!ReferenceEquals(_depositoUbicacion, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _depositoUbicacion : null;
                    _depositoUbicacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoUbicacion(previousValue);
                        OnNavigationPropertyChanged("DepositoUbicacion");
                    }
                }
            }
        }
        private DepositoUbicacion _depositoUbicacion;
    
        /// <summary>
        /// Same setter flow as Carton, using FixupSKUEmpresa.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _sKUEmpresa : null;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        /// <summary>
        /// Same setter flow as Carton, using FixupSurtido, which updates Surtido.Lineas.
        /// </summary>
        [DataMember]
        public Surtido Surtido
        {
            get { return _surtido; }
            set
            {
                if (!ReferenceEquals(_surtido, value))
                {
                    var previousValue = !ChangeTracker.ManualPropertySet ? _surtido : null;
                    _surtido = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSurtido(previousValue);
                        OnNavigationPropertyChanged("Surtido");
                    }
                }
            }
        }
        private Surtido _surtido;

        #endregion

        #region ChangeTracking
    
        #region Change Tracking Members
    
        /// <summary>
        /// Added and Deleted are kept as they are, so editing a new or deleted line does not turn
        /// it into Modified.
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
        /// Raises the event without changing state. The state change comes from the foreign key
        /// setter that the fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers attach through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily on first read and subscribed to state changes, so reading ChangeTracker
        /// never returns null.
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
            // Detaches the handler from the old tracker before attaching to the new one, so a
            // replaced tracker no longer clears this line's references. Assigning null is allowed,
            // and the next read creates a fresh tracker.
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
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// On a move to Deleted, all references are cleared. This removes the line from the related
        /// collections and nulls IDCarton and IDSKUEmpresa.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Has the event handler signature. When the sender reports Deleted, it marks this line
        /// deleted through MarkAsDeleted.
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
        /// Setting the flag makes the foreign key setters and every Fixup method skip syncing while
        /// members arrive.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Once all members are in, syncing resumes and tracking is enabled. From here on, the key
        /// can change only while the entity is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected bool IsDeserializing { get; private set; }
    
        #endregion
    
        #region Equality checkers
    
        /// <summary>
        /// Uses the key when it is positive, for example ID 42 gives 42; otherwise it falls back to
        /// the object hash. The result therefore differs before and after a positive key is
        /// assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }

        #endregion
    
        #endregion
    
        #region Navigation Property Helper Methods
    
        /// <summary>
        /// Each assignment goes through its setter, so each one runs its fixup and raises its
        /// notification.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Carton = null;
            DepositoUbicacion = null;
            SKUEmpresa = null;
            Surtido = null;
        }
    
        /// <summary>
        /// When skipKeys is true, a null Carton leaves IDCarton unchanged instead of nulling it.
        /// </summary>
        private void FixupCarton(Carton previousValue, bool skipKeys = false)
        {
            // Skipped during deserialization, when the collections and keys are being filled
            // directly.
            if (IsDeserializing)
            {
                return;
            }
    
            // Removes this line from the old carton's collection so the line is not listed under
            // two cartons.
            if (previousValue != null && previousValue.SurtidosLineas.Contains(this))
            {
                previousValue.SurtidosLineas.Remove(this);
            }
    
            if (Carton != null)
            {
                // The Contains check avoids adding the line twice when the collection already
                // holds it.
                if (!Carton.SurtidosLineas.Contains(this))
                {
                    Carton.SurtidosLineas.Add(this);
                }
                // Copies the carton's key, so IDCarton follows whichever carton is attached.
                IDCarton = Carton.IDCarton;
            }
            else if (!skipKeys)
            {
                IDCarton = null;
            }
    
            // Original values are kept only while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the same reference as the new Carton, the change was
                // reverted, so the entry is dropped. Otherwise the previous carton, possibly null,
                // is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Carton")
                    && (ChangeTracker.OriginalValues["Carton"] == Carton))
                {
                    ChangeTracker.OriginalValues.Remove("Carton");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Carton", previousValue);
                }
                // Starts tracking on a newly attached carton that is not tracking yet, so both
                // ends of the link are tracked.
                if (Carton != null && !Carton.ChangeTracker.ChangeTrackingEnabled)
                {
                    Carton.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCarton, but with no skipKeys and no else branch, so a null reference
        /// leaves IDDepositoUbicacion unchanged.
        /// </summary>
        private void FixupDepositoUbicacion(DepositoUbicacion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SurtidosLineas.Contains(this))
            {
                previousValue.SurtidosLineas.Remove(this);
            }
    
            if (DepositoUbicacion != null)
            {
                if (!DepositoUbicacion.SurtidosLineas.Contains(this))
                {
                    DepositoUbicacion.SurtidosLineas.Add(this);
                }
                IDDepositoUbicacion = DepositoUbicacion.IDDepositoUbicacion;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoUbicacion")
                    && (ChangeTracker.OriginalValues["DepositoUbicacion"] == DepositoUbicacion))
                {
                    ChangeTracker.OriginalValues.Remove("DepositoUbicacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoUbicacion", previousValue);
                }
                if (DepositoUbicacion != null && !DepositoUbicacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoUbicacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCarton; when skipKeys is false, a null SKUEmpresa sets IDSKUEmpresa
        /// to null.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SurtidosLineas.Contains(this))
            {
                previousValue.SurtidosLineas.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.SurtidosLineas.Contains(this))
                {
                    SKUEmpresa.SurtidosLineas.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            else if (!skipKeys)
            {
                IDSKUEmpresa = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupDepositoUbicacion, using the Lineas collection on Surtido. A null
        /// Surtido leaves IDSurtido unchanged.
        /// </summary>
        private void FixupSurtido(Surtido previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Lineas.Contains(this))
            {
                previousValue.Lineas.Remove(this);
            }
    
            if (Surtido != null)
            {
                if (!Surtido.Lineas.Contains(this))
                {
                    Surtido.Lineas.Add(this);
                }
                IDSurtido = Surtido.IDSurtido;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Surtido")
                    && (ChangeTracker.OriginalValues["Surtido"] == Surtido))
                {
                    ChangeTracker.OriginalValues.Remove("Surtido");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Surtido", previousValue);
                }
                if (Surtido != null && !Surtido.ChangeTracker.ChangeTrackingEnabled)
                {
                    Surtido.StartTracking();
                }
            }
        }

        #endregion
    }
}
