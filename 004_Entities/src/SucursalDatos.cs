/*
 * Holds one branch data record with its averages, area, validity date, audit fields, free data
 * fields and row version, and tracks its own changes. It also keeps its links to a Sucursal, a
 * responsible Usuario and a collection of SucursalCostoFijo in step on both ends. Each scalar
 * setter hands the old value to ChangeTracker before assigning, then calls OnPropertyChanged,
 * which moves the state to Modified. Navigation setters and collection events go through the Fixup
 * methods, which update the other side's collection, the matching key field and the recorded
 * original reference. A flag raised during deserialization suppresses these fixups, and tracking
 * is switched on once deserialization ends.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lets the data contract serializer resolve the related types reached through the
    /// navigation properties. IsReference = true writes shared objects once by reference, so the
    /// cycle this -&gt; Sucursal -&gt; Datos -&gt; this serializes without endless recursion.
    /// </summary>
    [KnownType(typeof(SucursalCostoFijo))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(Usuario))]
    [DataContract(IsReference = true)]
    public class SucursalDatos : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDSucursalDatos. The empty private setter discards any value,
        /// so the key is carried only by IDSucursalDatos.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSucursalDatos; }
            private set { }
        }
        /// <summary>
        /// Returns the key property name as a constant, so callers can get it without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSucursalDatos"; } }
        /// <summary>
        /// Instance form of the key property name. Like ID, its setter ignores the value it is
        /// given.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDSucursalDatos"; } private set { } }
        /// <summary>
        /// Constant true: the key is the single property IDSucursalDatos.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Gets/Sets the IDSucursalDatos property.
        /// <summary>
        [DataMember]
        public long IDSucursalDatos
        {
            get
            {
                return _iDSucursalDatos;
            }
            set
            {
                // Assigning the current value skips everything below, including the key-change
                // guard, so re-setting the same key never throws.
                if (_iDSucursalDatos != value)
                {
                    // The key may change only while tracking is off or the object is Added. For
                    // example, a tracked, Unchanged record with key 10 throws when set to 11. No
                    // original value is recorded for the key, unlike the other properties.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'IDSucursalDatos\' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSucursalDatos = value;
                    OnPropertyChanged("IDSucursalDatos");
                }
            }
        }
        private long _iDSucursalDatos;



        /// <summary>
        /// Gets/Sets the PromedioCantEncargados property.
        /// <summary>
        [DataMember]
        public Nullable<double> PromedioCantEncargados
        {
            get
            {
                return _promedioCantEncargados;
            }
            set
            {
                // Nullable comparison treats null and 0 as different, so going from null to 0
                // counts as a change and is recorded.
                if (_promedioCantEncargados != value)
                {
                    // The old value is handed over before the field is overwritten, because after
                    // the assignment it would be lost.
                    ChangeTracker.RecordOriginalValue("PromedioCantEncargados", _promedioCantEncargados);
                    _promedioCantEncargados = value;
                    OnPropertyChanged("PromedioCantEncargados");
                }
            }
        }
        private Nullable<double> _promedioCantEncargados;

        /// <summary>
        /// Gets/Sets the PromedioCantVendedores property.
        /// <summary>
        [DataMember]
        public Nullable<double> PromedioCantVendedores
        {
            get
            {
                return _promedioCantVendedores;
            }
            set
            {
                if (_promedioCantVendedores != value)
                {
                    ChangeTracker.RecordOriginalValue("PromedioCantVendedores", _promedioCantVendedores);
                    _promedioCantVendedores = value;
                    OnPropertyChanged("PromedioCantVendedores");
                }
            }
        }
        private Nullable<double> _promedioCantVendedores;

        /// <summary>
        /// Gets/Sets the VigenciaHasta property.
        /// <summary>
        [DataMember]
        public Nullable<DateTime> VigenciaHasta
        {
            get
            {
                return _vigenciaHasta;
            }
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

        /// <summary>
        /// Gets/Sets the Superficie property.
        /// <summary>
        [DataMember]
        public Nullable<double> Superficie
        {
            get
            {
                return _superficie;
            }
            set
            {
                if (_superficie != value)
                {
                    ChangeTracker.RecordOriginalValue("Superficie", _superficie);
                    _superficie = value;
                    OnPropertyChanged("Superficie");
                }
            }
        }
        private Nullable<double> _superficie;

        /// <summary>
        /// Gets/Sets the IDSucursal property.
        /// <summary>
        [DataMember]
        public long IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // During deserialization, key and reference are taken as read, without
                    // comparing them against each other.
                    if (!IsDeserializing)
                    {
                        // A loaded Sucursal whose key differs from the new value is dropped, so
                        // reference and key never disagree. Clearing it runs FixupSucursal, which
                        // removes this record from the old Sucursal.Datos. Because IDSucursal is
                        // not nullable, the fixup leaves the key alone, and the assignment below
                        // stores the new one.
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

        /// <summary>
        /// Gets/Sets the IDUsuarioEncargado property.
        /// <summary>
        [DataMember]
        public Nullable<long> IDUsuarioEncargado
        {
            get
            {
                return _iDUsuarioEncargado;
            }
            set
            {
                if (_iDUsuarioEncargado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioEncargado", _iDUsuarioEncargado);
                    if (!IsDeserializing)
                    {
                        // Clearing the reference runs FixupUsuarioEncargado, which, with skipKeys
                        // false, sets IDUsuarioEncargado to null through this same setter. For
                        // example, going from 5 to 7 moves the field 5 -> null -> 7 and raises
                        // PropertyChanged for both steps. The outer assignment then stores 7.
                        if (UsuarioEncargado != null && UsuarioEncargado.IDUsuario != value)
                        {
                        UsuarioEncargado = null;
                        }
                    }
                    _iDUsuarioEncargado = value;
                    OnPropertyChanged("IDUsuarioEncargado");
                }
            }
        }
        private Nullable<long> _iDUsuarioEncargado;

        /// <summary>
        /// Gets/Sets the UsrCreacion property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the FechaCreacion property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the UsrModificacion property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the FechaModificacion property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the Dato1 property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the Dato2 property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the Dato3 property.
        /// <summary>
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

        /// <summary>
        /// Gets/Sets the Dato4 property.
        /// </summary>
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                // String inequality compares contents, so assigning an equal string held in
                // another instance is not a change.
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;

        /// <summary>
        /// Gets/Sets the Dato5 property.
        /// </summary>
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

        /// <summary>
        /// Gets/Sets the Dato6 property.
        /// </summary>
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
        /// Gets/Sets the RowVersion property.
        /// <summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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


        #endregion  


        #region Navigation Properties

        /// <summary>
        /// Gets/Sets the CostosFijos property.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalCostoFijo> CostosFijos
        {
            get
            {
                // The collection is created on first read and hooked to FixupCostosFijos, so every
                // add or remove keeps the item's back-reference and the tracker's collection
                // records current.
                if (_costosFijos == null)
                {
                    _costosFijos = new TrackableCollection<SucursalCostoFijo>();
                    _costosFijos.CollectionChanged += FixupCostosFijos;
                }
                return _costosFijos;
            }
            set
            {
                if (!ReferenceEquals(_costosFijos, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // during a manual property set. Otherwise the tracker's record of additions
                    // and removals would no longer match the collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // The handler is moved from the old collection to the new one, so later
                    // changes to the discarded collection no longer touch this object.
                    if (_costosFijos != null)
                    {
                        _costosFijos.CollectionChanged -= FixupCostosFijos;
                    }
                    _costosFijos = value;
                    if (_costosFijos != null)
                    {
                        _costosFijos.CollectionChanged += FixupCostosFijos;
                    }
                    // During a manual property set, only the field is swapped and no notification
                    // is raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CostosFijos");
                }
            }
        }
        private TrackableCollection<SucursalCostoFijo> _costosFijos;

        /// <summary>
        /// Gets/Sets the Sucursal property.
        /// </summary>
        [DataMember]
        public Sucursal Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    // previousValue stays null during a manual set. In that case only the field
                    // changes: no fixup runs and nothing is notified.
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fixup runs after the field is assigned, because it reads the new
                        // reference through the Sucursal getter. The navigation change itself does
                        // not mark the state Modified, but the IDSucursal assignment inside the
                        // fixup can.
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        /// <summary>
        /// Gets/Sets the UsuarioEncargado property.
        /// </summary>
        [DataMember]
        public Usuario UsuarioEncargado
        {
            get
            {
                return _usuarioEncargado;
            }
            set
            {
                if (!ReferenceEquals(_usuarioEncargado, value))
                {
                    // Same pattern as Sucursal. With a manual set, only the field changes.
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _usuarioEncargado;
                    _usuarioEncargado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioEncargado(previousValue);
                        OnNavigationPropertyChanged("UsuarioEncargado");
                    }
                }
            }
        }
        private Usuario _usuarioEncargado;

        #endregion


        #region Change Tracking
	
        #region INotifyPropertyChanged Members

        /// <summary>
        /// An Added object stays Added and a Deleted one stays Deleted. Any other state, such as
        /// Unchanged, becomes Modified on the first scalar change.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state untouched, so a reference change
        /// alone does not mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region IObjectWithChangeTracker Members

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access. Setters, the constructor and
                // OnPropertyChanged can therefore use it without a null check.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The state-change handler is moved to any tracker assigned here, including one
                // set by the serializer, so Deleted handling keeps working after a tracker is
                // replaced.
                if(_changeTracker != null)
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

        #region ChangeTracking Methods
        
        /// <summary>
        /// Handler method if the containing ObjectContext is tracking relationships.
        /// Deletes this entity if the related Sucursal is deleted.
        /// This method is invoked only when the containing ObjectContext.ObjectMaterialized event is raised.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event data with the event data.</param>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Subscribed to another object's ObjectStateChanging. When that object is about to
            // become Deleted, this record is marked deleted as well. Other transitions are
            // ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this object is about to become Deleted, all links are cut. Through the fixups,
            // it leaves the Sucursal.Datos and UsuarioEncargado.DatosSucursales collections, and
            // IDUsuarioEncargado is set to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// fixups and the key-versus-reference checks are skipped, because related objects may
        /// still be half-built.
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
            // Every object that arrives through deserialization starts tracking, so changes made
            // after receipt are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Reading CostosFijos creates the collection if it is absent, so Clear never runs on
            // null.
            CostosFijos.Clear();
            Sucursal = null;
            UsuarioEncargado = null;
        }

        #endregion

        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the two sides from looping. Removing this record from the
            // old Datos can fire that collection's fixup, which sets Sucursal here again. The
            // ReferenceEquals check in the setter then ends the cycle.
            if (previousValue != null && previousValue.Datos.Contains(this))
            {
                previousValue.Datos.Remove(this);
            }

            if (Sucursal != null)
            {
                if (!Sucursal.Datos.Contains(this))
                {
                    Sucursal.Datos.Add(this);
                }
                // The key follows the reference. Assigning a Sucursal with IDSucursal 3 sets
                // IDSucursal to 3 and records the old key.
                IDSucursal = Sucursal.IDSucursal;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded original, the entry is removed, so A ->
                // B -> A leaves no pending change. Otherwise the previous reference is recorded.
                // The comparison here is by reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                // Tracking spreads to the newly linked Sucursal, so edits to it are recorded too.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        /// <summary>
        /// skipKeys lets a caller clear the reference without nulling IDUsuarioEncargado. The
        /// setter in this file uses the default, false.
        /// </summary>
        private void FixupUsuarioEncargado(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.DatosSucursales.Contains(this))
            {
                previousValue.DatosSucursales.Remove(this);
            }

            if (UsuarioEncargado != null)
            {
                if (!UsuarioEncargado.DatosSucursales.Contains(this))
                {
                    UsuarioEncargado.DatosSucursales.Add(this);
                }
                IDUsuarioEncargado = UsuarioEncargado.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioEncargado = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same rule as for Sucursal: returning to the original reference drops the
                // recorded entry instead of adding one.
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioEncargado")
                    && (ChangeTracker.OriginalValues["UsuarioEncargado"] == UsuarioEncargado))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioEncargado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioEncargado", previousValue);
                }
                if (UsuarioEncargado != null && !UsuarioEncargado.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioEncargado.StartTracking();
                }
            }
        }

        private void FixupCostosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalCostoFijo item in e.NewItems)
                {
                    // Setting the item's back-reference attaches it to this record. The item's own
                    // fixup, not shown, is expected to see that this collection already holds it.
                    item.SucursalDatos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Added items begin tracking when this record tracks, so their later edits
                        // are recorded, and the addition itself is noted under CostosFijos.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CostosFijos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalCostoFijo item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another SucursalDatos keeps its new owner.
                    if (ReferenceEquals(item.SucursalDatos, this))
                    {
                        item.SucursalDatos = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CostosFijos", item);
                    }
                }
            }
        }

        #endregion

        #endregion


        public override int GetHashCode()
        {
            // A positive ID is truncated to int: ID 4294967297 hashes to 1. While ID is 0 or less,
            // the object's default hash is used, so the hash changes once a positive key is
            // assigned.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
        public SucursalDatos()
        {
            // The chained assignment runs all three setters with 0. Each one creates the tracker
            // if needed, records null as the original value and raises OnPropertyChanged.
            PromedioCantVendedores = PromedioCantEncargados = Superficie = 0;
        }

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while the hash comes from ID as computed
            // above.
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Returns an empty string when there is no validity date. Otherwise it returns the
            // short date in the current culture.
            if (!VigenciaHasta.HasValue) return "";
            return VigenciaHasta.Value.ToShortDateString();
        }
   
    }
}
