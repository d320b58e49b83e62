/*
 * Holds one reservation line: a quantity, a required reservation key and company SKU key, optional
 * physical-unit and delivery-line keys, audit data and six free values. Each scalar setter skips
 * no-op assignments, records the old value on the ObjectChangeTracker and moves the entity to
 * Modified through OnPropertyChanged. Each navigation setter runs a Fixup method that removes the
 * entity from the old parent's collection, adds it to the new one, copies the parent's key and
 * records the original reference. While deserialization runs, key-driven reference drops and all
 * fixups are skipped. When the tracker is about to enter Deleted, every navigation reference is
 * cleared.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(UnidadFisica))]
    [KnownType(typeof(RemitoLinea))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(ReservaMercaderia))]
    public partial class ReservaMercaderiaSKU : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        /// <summary>
        /// Primary key backing field; ID returns it and GetHashCode hashes it.
        /// </summary>
        private long _iDReservaMercaderiaSKU;
        private long _iDReservaMercaderia;
        private double _cantidad;
        private long _iDSKUEmpresa;
        /// <summary>
        /// Optional foreign keys: a null value means no related row, and the matching fixup writes
        /// null here when the reference is cleared.
        /// </summary>
        private Nullable<long> _iDUnidadFisica;
        private Nullable<long> _iDRemitoLinea;
        /// <summary>
        /// Creation audit fields are non-nullable, while the modification pair below is nullable so
        /// an entity that was never edited can leave them empty.
        /// </summary>
        private long _usrCreacion;
        private System.DateTime _fechaCreacion;
        private Nullable<long> _usrModificacion;
        private Nullable<System.DateTime> _fechaModificacion;
        /// <summary>
        /// Dato1 to Dato3 hold optional numbers and Dato4 to Dato6 hold strings; nothing in this
        /// class reads them except their own setters.
        /// </summary>
        private Nullable<double> _dato1;
        private Nullable<double> _dato2;
        private Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        /// <summary>
        /// Navigation backing fields, each paired with one of the foreign key fields above and kept
        /// in step by the Fixup methods.
        /// </summary>
        private RemitoLinea _remitoLinea;
        private ReservaMercaderia _reservaMercaderia;
        private SKUEmpresa _sKUEmpresa;
        private UnidadFisica _unidadFisica;
        #region Event Hooks
    
        /// <summary>
        /// Explicit interface implementation: handlers can only be attached through an
        /// INotifyPropertyChanged reference, and they are stored in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Called by every scalar setter. An Added entity stays Added, so it is still inserted
        /// rather than updated, and a Deleted entity stays Deleted; any other state becomes
        /// Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted)
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            var eh = _propertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        
        /// <summary>
        /// Used by navigation setters: it only raises the event and does not touch the tracker
        /// state, because the fixup has already changed the foreign key, which marks the entity
        /// itself.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            var eh = _propertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
        #region Primitive Properties

        [DataMember]
        public long ID { get => _iDReservaMercaderiaSKU; private set { } }

        /// <summary>
        /// Expose the key property's name and the fact that the key has a single column, in static
        /// and instance form, for code that handles entities generically.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName => "IDReservaMercaderiaSKU";

        [DataMember]
        public string IDPropertyName { get => "IDReservaMercaderiaSKU"; private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID => true;

        [DataMember]
        public bool HasOnePropertyID { get => true; private set { } }

        [DataMember]
        public long IDReservaMercaderiaSKU
        {
            get
            {
                return _iDReservaMercaderiaSKU;
            }
            set
            {
                if (_iDReservaMercaderiaSKU != value)
                {
                    // Key edits are only allowed while tracking is off or the entity is Added. For
                    // example, changing the key from 5 to 6 on a tracked Unchanged entity throws,
                    // and the field keeps 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDReservaMercaderiaSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDReservaMercaderiaSKU = value;
                    OnPropertyChanged("IDReservaMercaderiaSKU");
                }
            }
        }
        
        [DataMember]
        public long IDReservaMercaderia
        {
            get
            {
                return _iDReservaMercaderia;
            }
            set
            {
                if (_iDReservaMercaderia != value)
                {
                    // The old key is recorded before anything else changes, so the tracker keeps
                    // the value that was loaded.
                    ChangeTracker.RecordOriginalValue("IDReservaMercaderia", _iDReservaMercaderia);
                    if (!IsDeserializing)
                    {
                        // If the new key no longer matches the loaded parent, the reference is
                        // dropped so the key and the reference cannot disagree. For example, a
                        // parent with key 7 and a new value of 9 clears ReservaMercaderia, and its
                        // fixup removes this line from the parent's SKUs. This is skipped during
                        // deserialization so incoming data is not rewritten.
                        if (ReservaMercaderia != null && ReservaMercaderia.IDReservaMercaderia != value)
                        {
                            ReservaMercaderia = null;
                        }
                    }
                    _iDReservaMercaderia = value;
                    OnPropertyChanged("IDReservaMercaderia");
                }
            }
        }
        
        [DataMember]
        public double Cantidad
        {
            get
            {
                return _cantidad;
            }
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
        
        [DataMember]
        public long IDSKUEmpresa
        {
            get
            {
                return _iDSKUEmpresa;
            }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    if (!IsDeserializing)
                    {
                        // This mirrors the reservation key check: a mismatching loaded SKUEmpresa
                        // is dropped. Its fixup has no else branch, so the key keeps its old value
                        // until the next line overwrites it.
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        
        [DataMember]
        public Nullable<long> IDUnidadFisica
        {
            get
            {
                return _iDUnidadFisica;
            }
            set
            {
                if (_iDUnidadFisica != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadFisica", _iDUnidadFisica);
                    if (!IsDeserializing)
                    {
                        // Trace with UnidadFisica key 5 and a new value of 8: clearing
                        // UnidadFisica runs FixupUnidadFisica, which sets IDUnidadFisica to null,
                        // re-entering this setter, recording 5 and raising the change. Back here,
                        // the field is then set to 8.
                        if (UnidadFisica != null && UnidadFisica.IDUnidadFisica != value)
                        {
                            UnidadFisica = null;
                        }
                    }
                    _iDUnidadFisica = value;
                    OnPropertyChanged("IDUnidadFisica");
                }
            }
        }
        
        [DataMember]
        public Nullable<long> IDRemitoLinea
        {
            get
            {
                return _iDRemitoLinea;
            }
            set
            {
                if (_iDRemitoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemitoLinea", _iDRemitoLinea);
                    if (!IsDeserializing)
                    {
                        // This behaves like the physical-unit case: a mismatching RemitoLinea is
                        // dropped, its fixup briefly nulls this key, and then the next line stores
                        // the new value.
                        if (RemitoLinea != null && RemitoLinea.IDRemitoLinea != value)
                        {
                            RemitoLinea = null;
                        }
                    }
                    _iDRemitoLinea = value;
                    OnPropertyChanged("IDRemitoLinea");
                }
            }
        }
        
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
        
        [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                // For strings, != compares contents, so assigning an equal string from another
                // instance is a no-op and records nothing.
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        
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
        
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // For byte arrays, != compares references, so assigning a new array with the same
                // bytes still records the old array and marks the entity Modified.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public RemitoLinea RemitoLinea
        {
            get
            {
                return _remitoLinea;
            }
            set
            {
                // ReferenceEquals makes reassigning the same instance a no-op. A distinct object
                // that represents the same row still counts as a change.
                if (!ReferenceEquals(_remitoLinea, value))
                {
                    // While ManualPropertySet is on, only the field is replaced: no fixup runs, no
                    // event is raised, and the previous value is not kept.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _remitoLinea : null;
                    _remitoLinea = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the event, so listeners see the collections and
                        // IDRemitoLinea already consistent with the new reference.
                        FixupRemitoLinea(previousValue);
                        OnNavigationPropertyChanged("RemitoLinea");
                    }
                }
            }
        }
        
        [DataMember]
        public ReservaMercaderia ReservaMercaderia
        {
            get
            {
                return _reservaMercaderia;
            }
            set
            {
                if (!ReferenceEquals(_reservaMercaderia, value))
                {
                    // The same pattern applies: the fixup updates the parent collections and
                    // IDReservaMercaderia, and it records the old reference before listeners are
                    // notified.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _reservaMercaderia : null;
                    _reservaMercaderia = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupReservaMercaderia(previousValue);
                        OnNavigationPropertyChanged("ReservaMercaderia");
                    }
                }
            }
        }
        
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get
            {
                return _sKUEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // The same pattern applies to SKUEmpresa, whose fixup keeps
                    // SKUEmpresa.ReservasMercaderia and IDSKUEmpresa in step.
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
        
        [DataMember]
        public UnidadFisica UnidadFisica
        {
            get
            {
                return _unidadFisica;
            }
            set
            {
                if (!ReferenceEquals(_unidadFisica, value))
                {
                    // The same pattern applies to UnidadFisica. Clearing it here also sets
                    // IDUnidadFisica to null through the fixup.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _unidadFisica : null;
                    _unidadFisica = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadFisica(previousValue);
                        OnNavigationPropertyChanged("UnidadFisica");
                    }
                }
            }
        }

        #endregion
        #region ChangeTracking
        #pragma warning disable 169
        /// <summary>
        /// The tracker is created lazily by the getter below, so this field may be null until the
        /// first access.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        #pragma warning restore 169
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates a tracker and subscribes the state handler, so every path
                // that reads ChangeTracker gets a tracker with the handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
    
           set
           {
              // The handler is detached from the outgoing tracker so that tracker no longer clears
              // this entity's references when its state changes. Passing null leaves no tracker
              // until the getter creates a fresh one.
              if (_changeTracker != null)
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
            // Only a move to Deleted clears the references, which takes this line out of its
            // parents' collections through the setters' fixups.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // The entity is only marked deleted when the principal's new state is Deleted. Other
            // state changes of the principal are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Association Fixup
        /// <summary>
        /// This flag is true only between the OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        private bool _isDeserializing;

        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag is set before any member is read, so the navigation fixups and the
            // key-driven reference drops stay inactive while fields are filled.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // After deserialization, tracking is always switched on, so later edits are recorded
            // even if the sender had tracking off.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through its setter, so the line leaves all four parent collections.
        /// The optional keys become null, while IDReservaMercaderia and IDSKUEmpresa keep their
        /// last values because those fixups have no else branch.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            RemitoLinea = null;
            ReservaMercaderia = null;
            SKUEmpresa = null;
            UnidadFisica = null;
        }
    
        /// <summary>
        /// The setter calls this with skipKeys false, so clearing RemitoLinea also sets
        /// IDRemitoLinea to null.
        /// </summary>
        private void FixupRemitoLinea(RemitoLinea previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This removes the line from the old parent first, so it sits in the collection of at
            // most its current RemitoLinea.
            if (previousValue != null && previousValue.ReservasMercaderiaSKUs.Contains(this))
            {
                previousValue.ReservasMercaderiaSKUs.Remove(this);
            }
    
            if (RemitoLinea != null)
            {
                // The Contains check keeps the line from appearing twice when the parent already
                // lists it.
                if (!RemitoLinea.ReservasMercaderiaSKUs.Contains(this))
                {
                    RemitoLinea.ReservasMercaderiaSKUs.Add(this);
                }
    
                // The parent's key is copied. For example, a RemitoLinea with key 12 sets
                // IDRemitoLinea to 12, and since the keys then match, that setter does not drop
                // the reference again.
                IDRemitoLinea = RemitoLinea.IDRemitoLinea;
            }
            else if (!skipKeys)
            {
                IDRemitoLinea = default(Nullable<long>);
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference went back to the one stored as original, the entry is removed
                // so no change remains pending. For example, setting A, then B, then A again
                // leaves no original value for RemitoLinea.
                if (ChangeTracker.OriginalValues.ContainsKey("RemitoLinea")
                    && ChangeTracker.OriginalValues["RemitoLinea"] == RemitoLinea)
                {
                    ChangeTracker.OriginalValues.Remove("RemitoLinea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RemitoLinea", previousValue);
                }
                // A newly attached parent whose tracker is off gets StartTracking, so its later
                // changes are recorded too.
                if (RemitoLinea != null && !RemitoLinea.ChangeTracker.ChangeTrackingEnabled)
                {
                    RemitoLinea.StartTracking();
                }
            }
        }
    
        private void FixupReservaMercaderia(ReservaMercaderia previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The line is taken out of the previous reservation's SKUs so it belongs to only one
            // reservation collection.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
    
            if (ReservaMercaderia != null)
            {
                if (!ReservaMercaderia.SKUs.Contains(this))
                {
                    ReservaMercaderia.SKUs.Add(this);
                }
    
                // The reservation key is required, so there is no else branch: clearing the
                // reference leaves IDReservaMercaderia unchanged.
                IDReservaMercaderia = ReservaMercaderia.IDReservaMercaderia;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value bookkeeping works as in FixupRemitoLinea: returning to the
                // recorded reservation removes the entry, and any other change records the
                // previous one.
                if (ChangeTracker.OriginalValues.ContainsKey("ReservaMercaderia")
                    && ChangeTracker.OriginalValues["ReservaMercaderia"] == ReservaMercaderia)
                {
                    ChangeTracker.OriginalValues.Remove("ReservaMercaderia");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ReservaMercaderia", previousValue);
                }
                // The attached reservation has tracking started if it was off, so edits made
                // through it are recorded as well.
                if (ReservaMercaderia != null && !ReservaMercaderia.ChangeTracker.ChangeTrackingEnabled)
                {
                    ReservaMercaderia.StartTracking();
                }
            }
        }
    
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The line is removed from the old SKU's ReservasMercaderia before being added to the
            // new SKU's collection.
            if (previousValue != null && previousValue.ReservasMercaderia.Contains(this))
            {
                previousValue.ReservasMercaderia.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.ReservasMercaderia.Contains(this))
                {
                    SKUEmpresa.ReservasMercaderia.Add(this);
                }
    
                // IDSKUEmpresa is required, so a null SKUEmpresa keeps the last key, as with the
                // reservation key.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Switching back to the originally recorded SKUEmpresa drops the entry instead of
                // recording a change.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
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
        /// This behaves like FixupRemitoLinea for the optional physical unit, including nulling the
        /// key when the reference is cleared and skipKeys is false.
        /// </summary>
        private void FixupUnidadFisica(UnidadFisica previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ReservasMercaderiasSKUs.Contains(this))
            {
                previousValue.ReservasMercaderiasSKUs.Remove(this);
            }
    
            if (UnidadFisica != null)
            {
                if (!UnidadFisica.ReservasMercaderiasSKUs.Contains(this))
                {
                    UnidadFisica.ReservasMercaderiasSKUs.Add(this);
                }
    
                IDUnidadFisica = UnidadFisica.IDUnidadFisica;
            }
            else if (!skipKeys)
            {
                // Nulling the optional key re-enters the IDUnidadFisica setter, which records the
                // old key and marks the entity Modified.
                IDUnidadFisica = default(Nullable<long>);
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value bookkeeping matches the other fixups: returning to the recorded
                // unit removes the entry, and any other change records the previous unit.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadFisica")
                    && ChangeTracker.OriginalValues["UnidadFisica"] == UnidadFisica)
                {
                    ChangeTracker.OriginalValues.Remove("UnidadFisica");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadFisica", previousValue);
                }
                // The attached unit has tracking started if it was off, keeping both ends of the
                // relationship tracked.
                if (UnidadFisica != null && !UnidadFisica.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadFisica.StartTracking();
                }
            }
        }

        #endregion
        /// <summary>
        /// Hash generado a partir del ID
        /// </summary>
        public override int GetHashCode()
        {
            // A positive key is cast to int and used directly, so an ID of 42 hashes to 42. A zero
            // or negative key falls back to the object's default hash, so unsaved lines hash by
            // instance.
            return (ID > 0) ? (int)ID : base.GetHashCode();
        }
    }
}
