/*
 * Defines a zone entity with a code, a name, audit fields, a deletion flag, a row version, three
 * numeric and three text data fields, and two child collections of branches and wholesale sellers.
 * It serializes as a data contract and tracks its own changes. Each scalar setter stores the old
 * value in the ObjectChangeTracker, assigns the new one and raises PropertyChanged, which also
 * moves the tracker state to Modified. The two collections are created on first read and wired to
 * fixup handlers, which keep each child's Zona back-reference in step and record additions and
 * removals. Deserialization callbacks suspend fixup and then switch tracking on, and moving to
 * Deleted empties both collections.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Sucursal))]
[KnownType(typeof(VendedorMayorista))]
    public class Zona: ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Funciones de Validacion
        
        /// <summary>
        /// Valida los para nuevas entidades antes de guardar.
        /// </summary>
        public void Validate()
        {
            // Both text fields are normalised through TrimOrEmpty before they are checked, so the
            // trimmed values stay on the entity even if validation then throws. Because they pass
            // through the tracked setters, a trim that changes the text also records an original
            // value and can mark the entity Modified.
            Nombre = Nombre.TrimOrEmpty();
Codigo = Codigo.TrimOrEmpty();
            
            // Nombre is checked before Codigo, so when both are blank the exception reports
            // Nombre.
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (string.IsNullOrEmpty(Codigo))
                throw new InvalidPropertyValueException(this, "Codigo");
        }
        
        /// <summary>
        /// Devuelve la lista de propiedades que componen una llave única compuesta
        /// </summary>
        /// <returns>Lista de tipo UniqueConstraint</returns>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Each field gets its own constraint, so Codigo and Nombre are two separate
            // single-column unique keys rather than one composite pair.
            var keys = new List<UniqueConstraint>();
            keys.Add(new UniqueConstraint<Zona>(null, x=>x.Codigo));
keys.Add(new UniqueConstraint<Zona>(null, x=>x.Nombre));
            return keys;
        }

        #endregion
        
        #region Comparador Generico
        /// <summary>
        /// Comparador generico para entidades de negocio.
        /// Este método utiliza reflection para comparar las propiedades de las entidades.
        /// </summary>
        /// <param name="o">Objeto a comparar</param>
        /// <returns>true en caso de que el objeto sea igual, false de cualquier otra forma</returns>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
        
        /// <summary>
        /// Forma predeterminada de obtención del código hash para las entidades
        /// Esto puede ser sustituido por propiedades especificas en caso de que haya problemas
        /// de rendimiento (código hash constante) o de referencias circulares (RecursionOverflow)
        /// </summary>
        /// <returns>Código hash "estándar"</returns>
        public override int GetHashCode()
        {
            // A persisted entity hashes by its key, so two instances with ID 42 both hash to 42.
            // An unsaved entity with ID 0 or below falls back to the reference-based hash. The
            // cast to int drops the high bits of large IDs.
            if (ID > 0)
                return (int)ID; // Esto hace que los objetos sean intercambiables cuando son equivalentes
            else
                return base.GetHashCode(); 
        }
        
        /// <summary>
        /// Concatenation treats null as empty, so Codigo "N1" and Nombre "Norte" give "N1 - Norte",
        /// while two null fields give " - ".
        /// </summary>
        public override String ToString()
        {
            return this.Codigo + " - " + this.Nombre;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Generic key accessor that reads the same field as IDZona. Its private setter discards
        /// the value, so the key can only be changed through IDZona.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDZona; }
            private set { }
        }

        /// <summary>
        /// Returns the same name as the instance IDPropertyName, so code can get the key column
        /// name without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDZona"; }
        }

        /// <summary>
        /// The setter does nothing, so the name reported is always "IDZona".
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDZona"; }
            private set { }
        }

        /// <summary>
        /// Shows that the key is the single IDZona column, matching the instance HasOnePropertyID.
        /// </summary>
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

        /// <summary>
        /// Primary key. It may be assigned freely while tracking is off or while the entity is
        /// still in the Added state.
        /// </summary>
        [DataMember]
        public long IDZona
        {
            get { return _iDZona; }
            set
            {
                if (_iDZona != value)
                {
                    // For example, a zone loaded as Unchanged with tracking enabled throws here on
                    // any new key value, while a newly added zone may receive its generated key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDZona' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, this one records no original value for the
                    // key.
                    _iDZona = value;
                    OnPropertyChanged("IDZona");
                }
            }
        }
        private long _iDZona;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value is recorded before assignment so the tracker keeps the value
                    // the entity had before this change.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        /// <summary>
        /// Audit and data fields below follow the same pattern: compare, record the original,
        /// assign, and notify.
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
                // Nullable comparison treats null and a value as different, so going from null to
                // 7 counts as a change and is recorded.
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
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // records an original value and marks the entity Modified.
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
        /// The deletion flag is an ordinary tracked property. Setting it marks the entity Modified,
        /// not Deleted.
        /// </summary>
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

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            // The collection is created on first read and gets the fixup handler straight away, so
            // items added through this getter always set their back-reference.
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
                    // With tracking enabled, the whole collection can only be replaced while
                    // ManualPropertySet is on. Otherwise callers must add and remove items one by
                    // one so that each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one, so the
                    // discarded collection no longer updates this zone.
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    // A navigation change raises PropertyChanged without touching the tracker
                    // state, and it is silent while ManualPropertySet is on.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Sucursales");
                }
            }
        }
        private TrackableCollection<Sucursal> _sucursales;

        [DataMember]
        public TrackableCollection<VendedorMayorista> VendedoresMayoristas
        {
            // Same lazy creation and wiring as Sucursales, here for the wholesale sellers.
            get
            {
                if (_vendedoresMayoristas == null)
                {
                    _vendedoresMayoristas = new TrackableCollection<VendedorMayorista>();
                    _vendedoresMayoristas.CollectionChanged += FixupVendedoresMayoristas;
                }
                return _vendedoresMayoristas;
            }
            set
            {
                if (!ReferenceEquals(_vendedoresMayoristas, value))
                {
                    // Same replacement rule as Sucursales: with tracking on, the collection can
                    // only be swapped while ManualPropertySet is on.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_vendedoresMayoristas != null)
                    {
                        _vendedoresMayoristas.CollectionChanged -= FixupVendedoresMayoristas;
                    }
                    _vendedoresMayoristas = value;
                    if (_vendedoresMayoristas != null)
                    {
                        _vendedoresMayoristas.CollectionChanged += FixupVendedoresMayoristas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("VendedoresMayoristas");
                }
            }
        }
        private TrackableCollection<VendedorMayorista> _vendedoresMayoristas;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Only Unchanged or Modified entities become Modified here. Added and Deleted keep their
        /// state, so editing a new entity still leaves it to be inserted.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is exposed only through the INotifyPropertyChanged interface and stored in the
        /// private _propertyChanged delegate, which both notification methods invoke.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access and subscribed to state changes, so every
            // property setter can use it without a null check.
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
                // The state-change handler is moved to the new tracker, so the replaced tracker
                // can no longer clear this entity's collections.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted empties both child collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging signature, so it can be subscribed to another object's
        /// tracker. When the sender moves to Deleted, this zone is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks, and used by both fixup handlers to
        /// skip their work.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are filled, so collection items restored during deserialization
            // do not have their Zona reassigned and are not recorded as additions.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after every member has been restored, so the restored values
            // are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Reading the properties creates empty collections if none exist yet, so this call never
        /// meets a null collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Sucursales.Clear();
            VendedoresMayoristas.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the collections are rebuilt from data, so no back-references
            // are set and nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    // The back-reference is set for every added branch whether or not tracking is
                    // on.
                    item.Zona = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // When this zone is tracked, an untracked child starts tracking before the
                        // addition is recorded, so its own later changes are captured.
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
                    // The back-reference is cleared only if it still points at this zone, so a
                    // branch already moved to another zone keeps its new owner.
                    if (ReferenceEquals(item.Zona, this))
                    {
                        item.Zona = null;
                    }
                    // Removals are recorded under the same "Sucursales" name used for additions.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }

        private void FixupVendedoresMayoristas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same deserialization guard as FixupSucursales.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VendedorMayorista item in e.NewItems)
                {
                    // Each added seller is pointed at this zone, and when this zone is tracked an
                    // untracked seller starts tracking before the addition is recorded under
                    // "VendedoresMayoristas".
                    item.Zona = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VendedoresMayoristas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (VendedorMayorista item in e.OldItems)
                {
                    // As with branches, a seller already reassigned to another zone keeps that
                    // zone. Only sellers still pointing here lose their back-reference.
                    if (ReferenceEquals(item.Zona, this))
                    {
                        item.Zona = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VendedoresMayoristas", item);
                    }
                }
            }
        }

        #endregion
    }
}
