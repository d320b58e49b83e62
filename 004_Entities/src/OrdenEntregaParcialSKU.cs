/*
 * Holds one line of a partial delivery, linking an EntregaParcial to a SKUEmpresa, with estimated
 * and delivered quantities, audit fields, free data slots and a many-to-many set of UnidadFisica.
 * Scalar setters record the old value in the ObjectChangeTracker and raise a change notification,
 * which also moves the entity to Modified unless it is Added or Deleted. Navigation setters and
 * the collection handler run fixup methods that keep the other side's collection and this entity's
 * foreign keys in step. The fixups also record original references while tracking is on.
 * Deserialization callbacks turn fixup off during the load and switch tracking on afterwards.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions.Validation;

    /// <summary>
    /// IsReference = true keeps object identity in the serialized graph, so the cycles built by
    /// fixup (this entity inside its parent's SKUs and pointing back to it) serialize once instead
    /// of recursing; the KnownType entries name the related types that travel in that graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(OrdenEntregaParcial))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(UnidadFisica))]
    public class OrdenEntregaParcialSKU: ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only mirror of the key; the empty private setter discards any value written to it,
        /// so the key is only set through IDOrdenEntregaParcialSKU.
        /// </summary>
        [DataMember()]
        public long ID
    
        {
            get { return _iDOrdenEntregaParcialSKU; }
            private set { }
        }

        /// <summary>
        /// Static form of IDPropertyName, returning the same key name so callers can get it without
        /// an instance.
        /// </summary>
        [DataMember()]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDOrdenEntregaParcialSKU";
            }
        }

        [DataMember()]
        public string IDPropertyName
        {
            get
            {
                return "IDOrdenEntregaParcialSKU";
            }
            private set { }
        }

        /// <summary>
        /// Static form of HasOnePropertyID: the key is the single column IDOrdenEntregaParcialSKU.
        /// </summary>
        [DataMember()]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        
        [DataMember()]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        /// <summary>
        /// Key setter: a changed value throws while tracking is on, unless the state is Added. For
        /// example, a tracked Unchanged entity with key 5 throws when set to 6, while setting 5
        /// again passes the inequality check and does nothing. The old key is not recorded as an
        /// original value.
        /// </summary>
        [DataMember()]
        public long IDOrdenEntregaParcialSKU
        {
            get { return _iDOrdenEntregaParcialSKU; }
            set
            {
                if (_iDOrdenEntregaParcialSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                         throw new InvalidOperationException("The property '" + "IDOrdenEntregaParcialSKU" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    
                    _iDOrdenEntregaParcialSKU = value;
                    OnPropertyChanged("IDOrdenEntregaParcialSKU");
                }
            }
        }
        private long _iDOrdenEntregaParcialSKU;
    
        /// <summary>
        /// Setter pattern shared by the scalars: the old value goes to RecordOriginalValue before
        /// the field is overwritten, and notification comes after, so listeners read the new value.
        /// With double, NaN != NaN is true, so assigning NaN over NaN still records and marks the
        /// entity Modified.
        /// </summary>
        [DataMember()]
        public double CantEstimada
        {
            get { return _cantEstimada; }
            set
            {
                if (_cantEstimada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantEstimada", _cantEstimada);
                    _cantEstimada = value;
                    OnPropertyChanged("CantEstimada");
                }
            }
        }
        private double _cantEstimada;
    
        [DataMember()]
        public double CantEntregada
        {
            get { return _cantEntregada; }
            set
            {
                if (_cantEntregada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantEntregada", _cantEntregada);
                    _cantEntregada = value;
                    OnPropertyChanged("CantEntregada");
                }
            }
        }
        private double _cantEntregada;
    
        /// <summary>
        /// When the new key disagrees with an attached SKUEmpresa, that reference is dropped so key
        /// and reference cannot point at different rows. For example, if SKUEmpresa 7 is attached
        /// and this is set to 9, the reference becomes null and fixup removes this entity from 7's
        /// EntregasParciales. The null reference leaves this key alone, so the key then becomes 9.
        /// The check is skipped while deserializing.
        /// </summary>
        [DataMember()]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    if (!IsDeserializing)
                    {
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
        private long _iDSKUEmpresa;
    
        /// <summary>
        /// Same reconciliation as IDSKUEmpresa, comparing against
        /// EntregaParcial.IDOrdenEntregaParcial.
        /// </summary>
        [DataMember()]
        public long IDEntregaParcial
        {
            get { return _iDEntregaParcial; }
            set
            {
                if (_iDEntregaParcial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntregaParcial", _iDEntregaParcial);
                    if (!IsDeserializing)
                    {
                        if (EntregaParcial != null && EntregaParcial.IDOrdenEntregaParcial != value)
                        {
                            EntregaParcial = null;
                        }
                    }
                    _iDEntregaParcial = value;
                    OnPropertyChanged("IDEntregaParcial");
                }
            }
        }
        private long _iDEntregaParcial;
    
        /// <summary>
        /// Nullable key with no navigation property in this class, so there is no reference to
        /// reconcile; null compared with null counts as equal and is ignored.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDFacturaTercerosLinea
        {
            get { return _iDFacturaTercerosLinea; }
            set
            {
                if (_iDFacturaTercerosLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaTercerosLinea", _iDFacturaTercerosLinea);
                    _iDFacturaTercerosLinea = value;
                    OnPropertyChanged("IDFacturaTercerosLinea");
                }
            }
        }
        private Nullable<long> _iDFacturaTercerosLinea;
    
        /// <summary>
        /// Audit fields: creation user and date are non-nullable, while the modification pair is
        /// nullable and may stay empty.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
    
        [DataMember()]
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
    
        [DataMember()]
        public Nullable<global::System.DateTime> FechaModificacion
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
        private Nullable<global::System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato3 are nullable doubles, compared with lifted !=, so null to null is no
        /// change and null to 0 is a change.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        /// <summary>
        /// String != compares contents, so assigning an equal string from another instance is
        /// ignored.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
        /// Arrays compare by reference here, so assigning a new array with identical bytes still
        /// records the old array and marks the entity Modified.
        /// </summary>
        [DataMember()]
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
        /// Reference setter: when the tracker's ManualPropertySet flag is on, only the field is
        /// assigned, with no fixup and no notification. Otherwise fixup receives the previous value
        /// to detach from.
        /// </summary>
        [DataMember()]
        public OrdenEntregaParcial EntregaParcial
        {
            get { return _entregaParcial; }
            set
            {
                if (!ReferenceEquals(_entregaParcial, value))
                {
                    var previousValue = _entregaParcial;
                    _entregaParcial = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEntregaParcial(previousValue);
                        OnNavigationPropertyChanged("EntregaParcial");
                    }
                }
            }
        }
        private OrdenEntregaParcial _entregaParcial;

        [DataMember()]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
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
        /// The getter creates the collection on first use and subscribes the fixup handler, so the
        /// getter never returns null. The setter throws while tracking is on, unless
        /// ManualPropertySet is set. It moves the handler from the old collection to the new one.
        /// Replacing the collection raises no CollectionChanged, so items already in the new
        /// collection get no inverse fixup.
        /// </summary>
        [DataMember()]
        public TrackableCollection<UnidadFisica> UnidadesFisicas
        {
            get
            {
                if (_unidadesFisicas == null)
                {
                    _unidadesFisicas = new TrackableCollection<UnidadFisica>();
                    _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                }
                return _unidadesFisicas;
            }
            set
            {
                if (!ReferenceEquals(_unidadesFisicas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
                    }
                    _unidadesFisicas = value;
                    if (_unidadesFisicas != null)
                    {
                        _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("UnidadesFisicas");
                }
            }
        }
        private TrackableCollection<UnidadFisica> _unidadesFisicas;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted entities keep their state so they are still inserted or deleted; any
        /// other state becomes Modified. The key setter also comes through here.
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
        /// Unlike OnPropertyChanged, this leaves the object state unchanged; reference changes are
        /// recorded by the fixups in OriginalValues instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation: subscribers must go through the INotifyPropertyChanged
        /// interface to attach.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// The getter creates a tracker on demand, so callers never see null. The setter moves the
        /// ObjectStateChanging subscription to the new tracker so delete handling follows it;
        /// assigning null just leaves a fresh tracker for the next read.
        /// </summary>
        [DataMember()]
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// On a change to Deleted, every relationship is cleared, and through the fixups this
        /// entity is removed from the other sides' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's ObjectStateChanging event: when that object becomes
        /// Deleted, this entity is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Exception Handling
    
        /// <summary>
        /// Guards the fixups and the key reconciliation so they do not run on a graph that is still
        /// being rebuilt.
        /// </summary>
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        private bool _isDeserializing;
    
        /// <summary>
        /// Runs before members are populated, so every setter called during the load sees the flag.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After the load, tracking is switched on, so a deserialized entity is tracked and its key
        /// then becomes immutable unless it is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region NavigationProperty helper methods

        /// <summary>
        /// Clearing goes through the setters, so with ManualPropertySet off, FixupEntregaParcial
        /// and FixupSKUEmpresa remove this entity from the old parent's collections. The foreign
        /// key fields keep their values, because fixup only writes them for a non-null reference.
        /// Clearing the collection routes whatever events it raises through FixupUnidadesFisicas.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            EntregaParcial = null;
            SKUEmpresa = null;
            UnidadesFisicas.Clear();
        }
    
        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both sides consistent: this entity is removed from the previous parent's SKUs and
        /// added to the new parent's SKUs. The Contains checks keep it in each collection once,
        /// even when the change started from that collection's side.
        /// </summary>
        private void FixupEntregaParcial(OrdenEntregaParcial previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }

            if (EntregaParcial != null)
            {
                if (!EntregaParcial.SKUs.Contains(this))
                {
                    EntregaParcial.SKUs.Add(this);
                }
                // Goes through the key setter, which finds the reference already matching, so it
                // keeps it and only records the old key and marks Modified.
                IDEntregaParcial = EntregaParcial.IDOrdenEntregaParcial;
            }

            // Net-change bookkeeping: moving from A to B records A, and moving back to A finds A
            // stored and removes the entry, so a round trip leaves no original value. A newly
            // attached parent starts tracking so its own changes are captured.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("EntregaParcial") && ChangeTracker.OriginalValues["EntregaParcial"] == EntregaParcial)
                {
                    ChangeTracker.OriginalValues.Remove("EntregaParcial");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("EntregaParcial", previousValue);
                }
                if (EntregaParcial != null && !EntregaParcial.ChangeTracker.ChangeTrackingEnabled)
                {
                    EntregaParcial.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupEntregaParcial, for the SKUEmpresa reference and its
        /// EntregasParciales collection.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.EntregasParciales.Contains(this))
            {
                previousValue.EntregasParciales.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.EntregasParciales.Contains(this))
                {
                    SKUEmpresa.EntregasParciales.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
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
        /// Many-to-many fixup run on every CollectionChanged. Added items get this entity in their
        /// EntregasParcialesOrden, start tracking and are recorded as additions. Removed items lose
        /// it and are recorded as removals. A Replace event carries both NewItems and OldItems and
        /// so runs both loops.
        /// </summary>
        private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (UnidadFisica item in e.NewItems)
                {
                    if (!item.EntregasParcialesOrden.Contains(this))
                    {
                        item.EntregasParcialesOrden.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (UnidadFisica item in e.OldItems)
                {
                    if (item.EntregasParcialesOrden.Contains(this))
                    {
                        item.EntregasParcialesOrden.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Both references are required. SKUEmpresa is checked first, so an entity missing both
        /// reports SKUEmpresa in the InvalidPropertyValueException.
        /// </summary>
        public void Validate()
        {
            OrdenEntregaParcialSKU entidad = this;

            if (IDsHelper.ReferenceNulleableID(this, x => x.SKUEmpresa) == null)
                throw new InvalidPropertyValueException(entidad, "SKUEmpresa");
	 
            if (IDsHelper.ReferenceNulleableID(this, x => x.EntregaParcial) == null)
                throw new InvalidPropertyValueException(entidad, "EntregaParcial");

        }


        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }


        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);        
        }


        /// <summary>
        /// Copies the scalar fields, but not RowVersion, references or UnidadesFisicas. Each value
        /// goes through the destination's setters, so the destination records originals and may
        /// become Modified. Its key setter throws if it is tracked, not Added, and has a different
        /// key. Its key setters drop references that no longer match.
        /// </summary>
        public void CopyTo(OrdenEntregaParcialSKU destino)
        {
            if (destino == null)
                throw new ArgumentNullException("destino");

            destino.CantEntregada = this.CantEntregada;
            destino.CantEstimada = this.CantEstimada;
            destino.Dato1 = this.Dato1;
            destino.Dato2 = this.Dato2;
            destino.Dato3 = this.Dato3;
            destino.Dato4 = this.Dato4;
            destino.Dato5 = this.Dato5;
            destino.Dato6 = this.Dato6;
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaModificacion = this.FechaModificacion;
            destino.IDEntregaParcial = this.IDEntregaParcial;
            destino.IDFacturaTercerosLinea = this.IDFacturaTercerosLinea;
            destino.IDOrdenEntregaParcialSKU = this.IDOrdenEntregaParcialSKU;
            destino.IDSKUEmpresa = this.IDSKUEmpresa;
            destino.UsrCreacion = this.UsrCreacion;
            destino.UsrModificacion = this.UsrModificacion;
        }
        /// <summary>
        /// A positive ID is cast to int, so ID 42 hashes to 42. In an unchecked context, 4294967338
        /// wraps to 42 as well. An unsaved entity with ID 0 uses the reference hash, so its hash
        /// changes once it receives a positive ID.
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
