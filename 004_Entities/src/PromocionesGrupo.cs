/*
 * Holds one promotion group: a name, a description, a validity window, audit fields, a type code,
 * and links to a company, applied promotions, promotions in the group and branches. Each scalar
 * setter first records the old value on the change tracker and then raises a notification, which
 * moves the entity to Modified unless it is Added or Deleted. Navigation collections are created
 * on first read, and every change to them runs a fixup handler that sets the other side of the
 * relation and logs the addition or removal while tracking is on. From OnDeserializing until
 * OnDeserialized the fixups are skipped, and OnDeserialized then turns tracking on. Validate trims
 * and checks fields, and for the GrupoComisiones type it also checks the rules held in
 * PromocionesEnGrupo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity when the graph is serialized, so the cycle group, Empresa,
    /// GruposPromociones, group is written as references instead of being repeated; the KnownType
    /// entries list the related types the serializer may meet in this graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(PromocionAplicada))]
    [KnownType(typeof(PromocionEnGrupo))]
    [KnownType(typeof(Sucursal))]
    public class PromocionesGrupo: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDPromocionesGrupo share one backing field. This private setter writes it
        /// directly, so it skips the key check and raises no notification.
        /// </summary>
        [DataMember]
        public long ID 
        { 
            get { return _iDPromocionesGrupo; }
            private set { _iDPromocionesGrupo = value; }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDPromocionesGrupo"; }
        }

        /// <summary>
        /// The getter always returns the fixed key name; the empty private setter gives the member
        /// a setter while ignoring whatever is assigned.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDPromocionesGrupo"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// Always true: the key is the single column named by IDPropertyName.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        [DataMember]
        public long IDPromocionesGrupo
        {
            get { return _iDPromocionesGrupo; }
            set
            {
                // A key change is refused only when tracking is enabled and the state is not
                // Added; an entity that was loaded and is tracked as Unchanged throws here, while
                // a new or untracked one may take any key. No original value is recorded for the
                // key.
                if (_iDPromocionesGrupo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPromocionesGrupo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }

                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
                }
            }
        }
        private long _iDPromocionesGrupo;

        /// <summary>
        /// Like every scalar setter below, it does nothing when the value is equal, and it records
        /// the old value before overwriting it, so the tracker sees the value that was there before
        /// the change.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;

        /// <summary>
        /// Start of the validity window; Validate rejects a start after VigenciaHasta, and
        /// IsVigente requires it to be at or before the current local time.
        /// </summary>
        [DataMember]
        public DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }
        private DateTime _vigenciaDesde;

        /// <summary>
        /// Null means the group has no end date: IsVigente, IsVigenteAFuturo and the range check in
        /// Validate all treat null as open-ended.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }
        private Nullable<DateTime> _vigenciaHasta;

        #region Implementation of ISTAuditableEntity

        /// <summary>
        /// Id of the creating user, paired with FechaCreacion; the modification pair below is
        /// nullable, so a row that was never modified can hold nulls there.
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;

        #endregion

        /// <summary>
        /// Dato1 to Dato6 are stored and tracked exactly like the other scalars, and no logic in
        /// this class reads them.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Foreign key to the company. Outside deserialization, setting a different id while a
        /// loaded Empresa has another id first clears Empresa, which runs FixupEmpresa and removes
        /// this group from the old company's GruposPromociones. Then the new id is stored.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // During deserialization members arrive in stream order, so clearing the
                    // reference here could drop an Empresa that was already read; the check leaves
                    // the graph as it was deserialized.
                    if (!IsDeserializing)
                    {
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
        /// Stored integer form of the enum exposed by TipoPromocionComision; that property reads
        /// and writes through this one, so changes made through the enum are tracked too.
        /// </summary>
        [DataMember]
        public int tTipoPromocionComision
        {
            get { return _tTipoPromocionComision; }
            set
            {
                if (_tTipoPromocionComision != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPromocionComision", _tTipoPromocionComision);
                    _tTipoPromocionComision = value;
                    OnPropertyChanged("tTipoPromocionComision");
                }
            }
        }
        private int _tTipoPromocionComision;
    
        /// <summary>
        /// The getter creates an empty collection on first read and hooks
        /// FixupPromocionesAplicadas, so reading the property never returns null.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionAplicada> PromocionesAplicadas
        {
            get
            {
                if (_promocionesAplicadas == null)
                {
                    _promocionesAplicadas = new TrackableCollection<PromocionAplicada>();
                    _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                }
                return _promocionesAplicadas;
            }
            set
            {
                if (!ReferenceEquals(_promocionesAplicadas, value))
                {
                    // Replacing the whole collection is only allowed while tracking is off or
                    // during a manual set. The handler moves from the old collection to the new
                    // one, so only the current collection drives fixups. Items already inside the
                    // assigned collection do not pass through the fixup handler.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
                    }
                    _promocionesAplicadas = value;
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesAplicadas");
                }
            }
        }
        private TrackableCollection<PromocionAplicada> _promocionesAplicadas;
    
        /// <summary>
        /// Same lazy creation and replacement rules as PromocionesAplicadas, with
        /// FixupPromocionesEnGrupo as the handler; Validate and PromocionesEnGrupoHabilitadas read
        /// this collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesEnGrupo
        {
            get
            {
                if (_promocionesEnGrupo == null)
                {
                    _promocionesEnGrupo = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                }
                return _promocionesEnGrupo;
            }
            set
            {
                if (!ReferenceEquals(_promocionesEnGrupo, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesEnGrupo != null)
                    {
                        _promocionesEnGrupo.CollectionChanged -= FixupPromocionesEnGrupo;
                    }
                    _promocionesEnGrupo = value;
                    if (_promocionesEnGrupo != null)
                    {
                        _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesEnGrupo");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesEnGrupo;
    
        /// <summary>
        /// Same lazy creation and replacement rules, with FixupSucursales as the handler. Branches
        /// link back through their own PromocionesGrupos collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;
    
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    // On a manual set, previousValue is null and neither the fixup nor the
                    // notification runs, so only the field changes. Otherwise FixupEmpresa gets
                    // the old company so it can unlink this group from it.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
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

        #region ChangeTracking

        /// <summary>
        /// Scalar changes move an Unchanged entity to Modified, while Added and Deleted are kept.
        /// For example, a new entity stays Added however many fields are set.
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
        /// Navigation changes only notify listeners and leave the state alone; their effect is kept
        /// in the tracker's original values and collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must reach it through
        /// INotifyPropertyChanged. It forwards to the private _propertyChanged, which both
        /// notification methods raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Created on first read, and almost every setter reads it, so each entity gets a tracker
        /// as soon as it is touched. Assigning a tracker moves the state-change subscription to it,
        /// so a replaced tracker no longer clears this entity's links.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When the entity is about to become Deleted, its navigation properties are cleared,
        /// detaching it from the company and from related items before the state changes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

        #region Association Fixup

        /// <summary>
        /// Propagates a delete: when the tracker that raises this event reports Deleted, this
        /// entity is marked deleted too. It is internal, and nothing in this class subscribes it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; every fixup and the
        /// IDEmpresa setter check it so that partly built objects are not relinked.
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
            // Deserialized entities come back with tracking enabled, so later edits are recorded
            // without an explicit start call.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empties the three collections, then drops Empresa. Outside a manual set, that last step
        /// runs FixupEmpresa, which removes this group from the company's GruposPromociones.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PromocionesAplicadas.Clear();
            PromocionesEnGrupo.Clear();
            Sucursales.Clear();
            Empresa = null;
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlinks from the previous company first, so that moving between companies leaves the
            // group in exactly one GruposPromociones.
            if (previousValue != null && previousValue.GruposPromociones.Contains(this))
            {
                previousValue.GruposPromociones.Remove(this);
            }

            if (Empresa != null)
            {
                // The Contains check keeps the group from being added twice when the company side
                // already holds it.
                if (!Empresa.GruposPromociones.Contains(this))
                {
                    Empresa.GruposPromociones.Add(this);
                }
                // Copies the key from the new company. Because the id already matches
                // Empresa.IDEmpresa, the IDEmpresa setter does not clear Empresa again.
                IDEmpresa = Empresa.IDEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference that returns to its recorded original cancels the change. For
                // example, after A to B records A, a later B to A finds A recorded, equal to the
                // current value, and removes the entry. Any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // The newly linked company is brought under tracking, so its later changes are
                // recorded as well.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every change to PromocionesAplicadas; nothing is done while deserializing.
        /// </summary>
        private void FixupPromocionesAplicadas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionAplicada item in e.NewItems)
                {
                    // Each added item gets its back-reference set to this group, and while
                    // tracking is on it is started if untracked and logged as an addition.
                    item.PromocionesGrupo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionAplicada item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // reassigned to another group keeps its new owner.
                    if (ReferenceEquals(item.PromocionesGrupo, this))
                    {
                        item.PromocionesGrupo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as for PromocionesAplicadas, applied to PromocionEnGrupo items through their
        /// PromocionesGrupo reference.
        /// </summary>
        private void FixupPromocionesEnGrupo(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    item.PromocionesGrupo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    if (ReferenceEquals(item.PromocionesGrupo, this))
                    {
                        item.PromocionesGrupo = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many link: the other side is a collection, not a single reference, so this group
        /// is added to or removed from each branch's PromocionesGrupos.
        /// </summary>
        private void FixupSucursales(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // The Contains check keeps a branch that already lists this group from
                    // receiving it again.
                    if (!item.PromocionesGrupos.Contains(this))
                    {
                        item.PromocionesGrupos.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    // Removes the reverse link only if it is present, so a branch that already
                    // dropped the group is left unchanged.
                    if (item.PromocionesGrupos.Contains(this))
                    {
                        item.PromocionesGrupos.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Equals

        /// <summary>
        /// Saved entities (ID &gt; 0) hash by ID cast to int: ID 5 gives 5, and in an unchecked
        /// context ID 4294967297 gives 1. New entities use the reference hash, so the value changes
        /// once a positive ID is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0) return ((int) this.ID); else return base.GetHashCode();
        }

        #endregion
        #region IPropertyWithUniqueKeys Members

        /// <summary>
        /// Declares Nombre, VigenciaDesde and tTipoPromocionComision together as one unique
        /// combination.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()  {
                new UniqueConstraint<PromocionesGrupo>(null,x => x.Nombre,x => x.VigenciaDesde, x => x.tTipoPromocionComision),
            };
        }
        #endregion
        #region ISTEntity Members

        public void Validate()
        {
            // Trimming goes through the setters, so if trimming changes a value it is recorded and
            // can mark the entity Modified.
            Nombre = Nombre.TrimOrEmpty();
            Descripcion = Descripcion.TrimOrEmpty();

            // Descripcion is checked before Nombre, so when both are empty the exception names
            // Descripcion.
            if (string.IsNullOrEmpty(Descripcion))
                throw new InvalidPropertyValueException(this, "Descripcion");
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            // The comparison is lifted over the nullable end date: with VigenciaHasta null it is
            // false, so open-ended groups pass, and equal dates pass too. A start on the 10th with
            // an end on the 5th throws for "Vigencia".
            if (VigenciaDesde > VigenciaHasta)
                throw new InvalidPropertyValueException(this, "Vigencia");

            if (TipoPromocionComision == TipoPromocionComision.GrupoComisiones)
            {
                ValidateGrupoComisiones();
            }
        }

        private void ValidateGrupoComisiones()
        {
            // Groups the rules by promotion ID and employee type; any group with more than one
            // entry counts as a repeat. For example, two entries with Promocion.ID 7 and
            // IDTipoEmpleado 2 form a group of 2, and the check throws. Every item needs its
            // Promocion loaded for x.Promocion.ID to be read.
            bool repetidos = PromocionesEnGrupo.GroupBy(x => new {x.Promocion.ID, x.IDTipoEmpleado})
                                               .Select(x => x.Count())
                                               .Where(x => x > 1)
                                               .Any();
            if(repetidos)
                throw new InvalidPropertyValueException(this, "PromocionesEnGrupo", "Repetidos", "Reglas no Repetidas");

            // Rejects any rule whose Comision is zero or negative.
            bool comisionCero = PromocionesEnGrupo.Where(x=>x.Comision <= 0M).Any();
            if (comisionCero)
                throw new InvalidPropertyValueException(this, "PromocionesEnGrupo", "0", "Distinto de 0");
            
        }

        #region Overrides of STEntity
        
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual; GetHashCode above is computed separately
            // from ID.
            return this.IsEntityEqual(o);
        }
        
        public override string ToString()
        {
            // Returns Nombre as stored, which may be null.
            return this.Nombre;
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Builds a new list on each read with only the items whose Promocion is Habilitada.
        /// Changes to the returned list do not reach PromocionesEnGrupo.
        /// </summary>
        public List<PromocionEnGrupo> PromocionesEnGrupoHabilitadas
        {
            get
            {
                return PromocionesEnGrupo.Where(x => x.Promocion.Habilitada)
                    .ToList();
            }
        }
        
        public TipoPromocionComision TipoPromocionComision
        {
            // Plain casts in both directions, so any stored integer reads back as an enum value,
            // even one with no named member.
            get { return (TipoPromocionComision) tTipoPromocionComision; }
            set { tTipoPromocionComision = (int) value; }
        }

        /// <summary>
        /// Both ends are inclusive and compared with local DateTime.Now, which is read separately
        /// for each end. For example, a start yesterday and a null end give true.
        /// </summary>
        public bool IsVigente
        {
            get
            {
                bool desde = VigenciaDesde <= DateTime.Now;
                bool hasta = VigenciaHasta.HasValue ? VigenciaHasta.Value >= DateTime.Now : true ;
                return desde && hasta;
            }
        }

        public bool IsVigenteAFuturo
        {
            // Ignores VigenciaDesde, so a group that starts next month counts. The end check is
            // strict, so a group whose end equals the current instant does not count.
            get { return VigenciaHasta == null || VigenciaHasta > DateTime.Now; }
        }
        #endregion
    }
}
