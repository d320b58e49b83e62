/*
 * Holds one ListaPrecio–Sucursal link with a validity window (VigenciaDesde to an optional
 * VigenciaHasta) as a self-tracking entity. Every scalar setter passes the old value to
 * ChangeTracker.RecordOriginalValue, stores the new one, and calls OnPropertyChanged, which moves
 * the tracker state to Modified unless it is Added or Deleted. The two navigation setters run
 * Fixup methods that keep the other side's collection (ListaPrecio.Sucursales,
 * Sucursal.ListasPrecios), the matching foreign key and the recorded original reference in step.
 * While deserializing, IsDeserializing suppresses all of this fixup, and OnDeserializedMethod
 * turns change tracking on afterwards. Validate, Vigente, GetHashCode and Equals work on top of
 * these values.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [DataContract(IsReference=true)]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(ListaPrecio))]
    public class ListaPrecioSucursal : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {


        #region Primitive Properties

        /// <summary>
        /// Read-only view of IDListaPrecioSucursal; the private setter ignores whatever is
        /// assigned, so a serialized ID value is discarded and the key field stays the only source.
        /// </summary>
        [DataMember]
        public long ID
        { get { return IDListaPrecioSucursal;} private set { } }

        /// <summary>
        /// Gives the key's property name without an instance; it must match the
        /// IDListaPrecioSucursal property exactly, as must IDPropertyName below.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        { get { return "IDListaPrecioSucursal"; } }

        [DataMember]
        public string IDPropertyName
        { get { return "IDListaPrecioSucursal"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID
        { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID
        { get { return true; } private set { } }

        /// <summary>
        /// Key property: assigning the same value does nothing, and a different value is only
        /// accepted while tracking is off or the entity is still in the Added state.
        /// </summary>
        [DataMember]
        public long IDListaPrecioSucursal
        {
            get
            {
                return _iDListaPrecioSucursal;
            }
            set
            {
                if (_iDListaPrecioSucursal != value)
                {
                    // A tracked entity in Unchanged or Modified state throws here; a new entity in
                    // Added state may still receive its generated key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDListaPrecioSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDListaPrecioSucursal = value;
                    OnPropertyChanged("IDListaPrecioSucursal");
                }
            }
        }
        private long _iDListaPrecioSucursal;
    
        [DataMember]
        public System.DateTime VigenciaDesde
        {
            get
            {
                return _vigenciaDesde;
            }
            set
            {
                if (_vigenciaDesde != value)
                {
                    // The old value must be handed to the tracker before the field is overwritten,
                    // because after the assignment it is gone.
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }
        private System.DateTime _vigenciaDesde;
    
        [DataMember]
        public Nullable<System.DateTime> VigenciaHasta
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
        private Nullable<System.DateTime> _vigenciaHasta;
    
        [DataMember]
        public long IDListaPrecio
        {
            get
            {
                return _iDListaPrecio;
            }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // Outside deserialization, a loaded ListaPrecio whose own IDListaPrecio
                    // differs from the new key is dropped so the reference and the key cannot
                    // disagree; while deserializing the reference is left untouched.
                    if (!IsDeserializing)
                    {
                        if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
                        {
                            // Example: ListaPrecio with IDListaPrecio 5 is loaded and this is set
                            // to 7; the reference becomes null, FixupListaPrecio removes this
                            // entity from list 5's Sucursales, and then the key is stored as 7.
                            ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
        private long _iDListaPrecio;
    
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
                    // Same rule as IDListaPrecio: a loaded Sucursal with a different IDSucursal is
                    // set to null, which through FixupSucursal also removes this entity from its
                    // ListasPrecios.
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
        public int Ordenbusqueda
        {
            get
            {
                return _ordenbusqueda;
            }
            set
            {
                if (_ordenbusqueda != value)
                {
                    ChangeTracker.RecordOriginalValue("Ordenbusqueda", _ordenbusqueda);
                    _ordenbusqueda = value;
                    OnPropertyChanged("Ordenbusqueda");
                }
            }
        }
        private int _ordenbusqueda;
    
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
        private System.DateTime _fechaCreacion;
    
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
        private Nullable<System.DateTime> _fechaModificacion;
    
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
    
        /// <summary>
        /// Row version bytes travel with the entity like any other scalar.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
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
    
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get
            {
                return _listaPrecio;
            }
            set
            {
                // References are compared by identity, so a different instance for the same row
                // still runs the fixup.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    // When ManualPropertySet is on, only the field changes: no previous value is
                    // kept, no fixup of keys or collections runs and no event is raised.
                    var previousValue = !ChangeTracker.ManualPropertySet ? _listaPrecio : null;
                    _listaPrecio = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecio;
    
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
                    var previousValue = !ChangeTracker.ManualPropertySet ? _sucursal : null;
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

        #endregion

        #region ChangeTracking
    
        #region Change Tracking Methods
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are so a pending insert or delete is not
            // downgraded; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Unlike OnPropertyChanged this leaves the tracker state alone; a reference change reaches
        /// the state through the foreign-key setter that the fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers have to go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is created on first access, which the constructor already triggers; both
        /// paths attach HandleObjectStateChanging.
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
                // The handler is detached from the replaced tracker first, so a state change on an
                // old tracker no longer clears this entity's navigation properties.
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
        /// A move to Deleted clears both references; through the Fixup methods that also takes this
        /// entity out of the related collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// When attached to another object's ObjectStateChanging event, that object moving to
        /// Deleted marks this entity deleted as well via MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; setters read it to
        /// skip reference clearing and fixup.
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
            // Tracking starts only after all members are populated, so values restored by the
            // serializer are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Each assignment goes through the property setter, so both Fixup methods run unless
        /// ManualPropertySet is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.ListaPrecio = null;
            this.Sucursal = null;
        }
    
        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing)
            {
                // This is just deserialization fixup which is handled by the serializer.
                return;
            }
    
            // The entity is removed from the previous ListaPrecio's collection first so it never
            // sits in two lists' Sucursales at once.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                // The Contains check keeps the entity from being added twice when it already sits
                // in the collection.
                if (!ListaPrecio.Sucursales.Contains(this))
                {
                    ListaPrecio.Sucursales.Add(this);
                }
                // Copies the key from the new reference; since the IDs now match, the
                // IDListaPrecio setter keeps the reference instead of clearing it.
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original removes the entry,
                // cancelling the change; otherwise the previous reference is recorded. Example: A
                // to B records A, then B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") 
                    && (ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                // A related entity attached to a tracked one begins tracking too, so its later
                // edits are recorded.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
    
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                // This is just deserialization fixup which is handled by the serializer.
                return;
            }
    
            // Mirror of FixupListaPrecio for the Sucursal side, working on ListasPrecios and
            // IDSucursal in the same order.
            if (previousValue != null && previousValue.ListasPrecios.Contains(this))
            {
                previousValue.ListasPrecios.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.ListasPrecios.Contains(this))
                {
                    Sucursal.ListasPrecios.Add(this);
                }
                IDSucursal = Sucursal.IDSucursal;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as for ListaPrecio: returning to the originally recorded Sucursal
                // drops the entry instead of recording another change.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") 
                    && (ChangeTracker.OriginalValues["Sucursal"] == Sucursal))
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A saved entity hashes to its ID cast to int, so IDs beyond the int range wrap; an
        /// unsaved one (ID 0) uses the object's default hash, which means the hash changes once a
        /// positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Each side must be given either by key or by reference, and an end date, if present, must
        /// lie strictly after the start date.
        /// </summary>
        public void Validate()
        {
            if (IDListaPrecio == 0 && ListaPrecio == null)
                throw new InvalidPropertyValueException(this, "ListaPrecio");
            if (IDSucursal == 0 && Sucursal == null)
                throw new InvalidPropertyValueException(this, "Sucursal");

            var desde = VigenciaDesde;
            var hasta = VigenciaHasta;
            // A null VigenciaHasta always passes; equal start and end dates throw, as does an end
            // date before the start.
            if (hasta.HasValue && desde >= hasta.Value)
                throw new InvalidPropertyValueException(this, "Vigencia");
        }

        /// <summary>
        /// The assignment goes through the setter, so it creates the tracker, records the default
        /// DateTime as original value and raises PropertyChanged.
        /// </summary>
        public ListaPrecioSucursal()
        {
            //Inicializo las propiedades por defecto
            VigenciaDesde = DateTime.Today;
        }

        /// <summary>
        /// Declares the pair Sucursal plus ListaPrecio as unique, so one branch cannot hold the
        /// same price list twice; the first constructor argument is passed as null.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<ListaPrecioSucursal>(null, x => x.Sucursal,x => x.ListaPrecio )
            };
        }

        /// <summary>
        /// Returns an empty string unless both references are loaded; otherwise the result is the
        /// Sucursal name, a slash and the ListaPrecio name.
        /// </summary>
        public override string ToString()
        {
            if (ListaPrecio == null || Sucursal == null)
                return "";
            return Sucursal.Nombre + "/" + ListaPrecio.Nombre;
        }

        /// <summary>
        /// Overridden together with GetHashCode; the comparison itself is left to IsEntityEqual.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Not a DataMember, so it is computed on each read and never serialized.
        /// </summary>
        public bool Vigente
        {
            get
            {
                // Both dates go through GetDateFloor, so the same normalization applies to the
                // stored dates and to today. A start date after today means not yet valid.
                if (VigenciaDesde.GetDateFloor() > DateTime.Today.GetDateFloor())
                    return false;
                // No end date means the link stays valid indefinitely once started.
                if (!VigenciaHasta.HasValue)
                    return true;
                // The end date is inclusive: a window ending today still counts as valid today.
                return VigenciaHasta.Value.GetDateFloor() >= DateTime.Today.GetDateFloor();
            }
        }
    }
}
