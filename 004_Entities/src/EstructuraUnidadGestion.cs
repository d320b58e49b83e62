/*
 * Holds one link between a management unit (UnidadGestion) and a product category, as a
 * self-tracking entity that can be serialized by data contract. Besides the link, it carries
 * flags, a display order, a default category value, the category values it allows, audit fields
 * and a row version. Scalar setters record the old value in the shared ObjectChangeTracker and
 * mark the entity Modified. Navigation setters call Fixup methods that keep the related entities'
 * inverse collections and the matching foreign key in step. An IsDeserializing flag, set between
 * the OnDeserializing and OnDeserialized callbacks, pauses that fixup, and tracking starts once
 * deserialization ends. The computed properties at the end build lists of usable values and a
 * default, walking the unit's parent chain for inherited ones.
 */
namespace MileLio.Entities
{   
    #region Contextual Usings
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;    
    using System.Linq;
    
    using MileLio.Commons;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Utils;
    
    
    
    #endregion

    /// <summary>
    /// KnownType names the related entity types reachable through the navigation properties so the
    /// data contract serializer accepts them. IsReference = true keeps object identity, so the
    /// cycles formed by the inverse collections serialize as references instead of endless nesting.
    /// </summary>
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(CategoriaProducto))]
    [KnownType(typeof(ValorCategoria))]
    [DataContract(IsReference = true)]
    public class EstructuraUnidadGestion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {

        #region Primitive Properties
    
        /// <summary>
        /// Read-only view of the key for the shared entity interfaces; it reads the same backing
        /// field as IDEstructuraUnidadGestion.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDEstructuraUnidadGestion; }
            // The empty private setter gives the data contract serializer a setter to call and
            // throws away what it writes, so the key is only ever filled through
            // IDEstructuraUnidadGestion.
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDEstructuraUnidadGestion"; }
        }

        /// <summary>
        /// Instance twin of StaticIDPropertyName, with the same discarding setter, for callers that
        /// hold an instance rather than the type.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDEstructuraUnidadGestion"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        /// <summary>
        /// The key is a single column, so this and StaticHasOnePropertyID both return true.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
    
        [DataMember]
        public long IDEstructuraUnidadGestion
        {
            get { return _iDEstructuraUnidadGestion; }
            set
            {
                if (_iDEstructuraUnidadGestion != value)
                {
                    // While the entity is tracked, the key may change only in the Added state; any
                    // other state throws. Unlike the other scalars, no original value is recorded.
                    // An untracked entity may change its key freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEstructuraUnidadGestion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }           
                    _iDEstructuraUnidadGestion = value;
                    OnPropertyChanged("IDEstructuraUnidadGestion");
                }
            }
        }
        private long _iDEstructuraUnidadGestion;
    
        /// <summary>
        /// Every scalar setter below keeps the same order. It returns early on an equal value,
        /// records the old value under the property name, stores the new one, and then calls
        /// OnPropertyChanged, which turns an Unchanged entity into Modified.
        /// </summary>
        [DataMember]
        public bool DefineSKU
        {
            get { return _defineSKU; }
            set
            {
                if (_defineSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("DefineSKU", _defineSKU);
                    _defineSKU = value;
                    OnPropertyChanged("DefineSKU");
                }
            }
        }
        private bool _defineSKU;

        [DataMember]
        public bool DefineX
        {
            get { return _defineX; }
            set
            {
                if (_defineX != value)
                {
                    ChangeTracker.RecordOriginalValue("DefineX", _defineX);
                    _defineX = value;
                    OnPropertyChanged("DefineX");
                }
            }
        }
        private bool _defineX;

        [DataMember]
        public long? IDTipoProducto
        {
            get { return _iDTipoProducto; }
            set
            {
                if (_iDTipoProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoProducto", _iDTipoProducto);
                    _iDTipoProducto = value;
                    OnPropertyChanged("IDTipoProducto");
                }
            }
        }
        private long? _iDTipoProducto;
    
        /// <summary>
        /// When true, ValoresReales takes every value of the category instead of only the values
        /// linked through Valores.
        /// </summary>
        [DataMember]
        public bool TodosValores
        {
            get { return _todosValores; }
            set
            {
                if (_todosValores != value)
                {
                    ChangeTracker.RecordOriginalValue("TodosValores", _todosValores);
                    _todosValores = value;
                    OnPropertyChanged("TodosValores");
                }
            }
        }
        private bool _todosValores;
    
        /// <summary>
        /// Display order of this structure; nothing in this class sorts by it.
        /// </summary>
        [DataMember]
        public int OrdenDespliegue
        {
            get { return _ordenDespliegue; }
            set
            {
                if (_ordenDespliegue != value)
                {
                    ChangeTracker.RecordOriginalValue("OrdenDespliegue", _ordenDespliegue);
                    _ordenDespliegue = value;
                    OnPropertyChanged("OrdenDespliegue");
                }
            }
        }
        private int _ordenDespliegue;
    
        [DataMember]
        public long IDCategoria
        {
            get { return _iDCategoria; }
            set
            {
                if (_iDCategoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoria", _iDCategoria);
                    // Outside deserialization, a key that no longer matches the loaded Categoria
                    // drops that reference, so the key and the reference never disagree. Setting
                    // the key to the value Categoria already has leaves the reference in place,
                    // which is what lets FixupCategoria write this key without undoing its own
                    // assignment.
                    if (!IsDeserializing)
                    {
                        if (Categoria != null && Categoria.IDCategoriaProducto != value)
                        {
                            Categoria = null;
                        }
                    }
                    _iDCategoria = value;
                    OnPropertyChanged("IDCategoria");
                }
            }
        }
        private long _iDCategoria;
    
        [DataMember]
        public Nullable<long> IDValorDefecto
        {
            get { return _iDValorDefecto; }
            set
            {
                if (_iDValorDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValorDefecto", _iDValorDefecto);
                    // Example: ValorDefecto is loaded with IDValorCategoria 3 and this is set to
                    // 5. The setter nulls ValorDefecto, and FixupValorDefecto then sets this
                    // property to null through a nested call. Control returns here and stores 5,
                    // so the final key is 5 with no default loaded, and PropertyChanged fires for
                    // null and then for 5.
                    if (!IsDeserializing)
                    {
                        if (ValorDefecto != null && ValorDefecto.IDValorCategoria != value)
                        {
                            ValorDefecto = null;
                        }
                    }
                    _iDValorDefecto = value;
                    OnPropertyChanged("IDValorDefecto");
                }
            }
        }
        private Nullable<long> _iDValorDefecto;
    
        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDCategoria: a key that differs from the loaded
                        // UnidadGestion drops the reference, except while deserializing.
                        if (UnidadGestion != null && UnidadGestion.IDUnidadGestion != value)
                        {
                            UnidadGestion = null;
                        }
                    }
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }
        private long _iDUnidadGestion;
    
        /// <summary>
        /// Audit fields: creator and creation time are required, while the modifier and
        /// modification time stay null until set. They are tracked like any other scalar.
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
    
        /// <summary>
        /// Dato1 to Dato6 are free numeric and text slots with the standard tracked setter; strings
        /// compare by value, so assigning equal text records nothing.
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
                // The byte array is compared by reference, so assigning a new array with the same
                // bytes still counts as a change and records the old array.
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
        public CategoriaProducto Categoria
        {
            get { return _categoria; }
            set
            {
                // Navigation setters compare by reference. When ChangeTracker.ManualPropertySet is
                // true, only the field is stored: there is no fixup, no original value and no
                // notification.
                if (!ReferenceEquals(_categoria, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _categoria;
                    // The field is written before the fixup runs, so the fixup reads the new
                    // reference through the property, while previousValue carries the old one for
                    // unlinking.
                    _categoria = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCategoria(previousValue);
                        OnNavigationPropertyChanged("Categoria");
                    }
                }
            }
        }
        private CategoriaProducto _categoria;
    
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _unidadGestion;
                    _unidadGestion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadGestion(previousValue);
                        OnNavigationPropertyChanged("UnidadGestion");
                    }
                }
            }
        }
        private UnidadGestion _unidadGestion;
    
        [DataMember]
        public ValorCategoria ValorDefecto
        {
            get { return _valorDefecto; }
            set
            {
                if (!ReferenceEquals(_valorDefecto, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _valorDefecto;
                    _valorDefecto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupValorDefecto(previousValue);
                        OnNavigationPropertyChanged("ValorDefecto");
                    }
                }
            }
        }
        private ValorCategoria _valorDefecto;
    
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
                // Created on first read with FixupValores attached, so values added or removed
                // later through this collection are mirrored onto each value's
                // EstructuraesUnidadesGestion.
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ValorCategoria>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    // Swapping the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. Only the CollectionChanged handler moves from the
                    // old instance to the new one; items already in either collection get no fixup
                    // here.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valores != null)
                    {
                        _valores.CollectionChanged -= FixupValores;
                    }
                    _valores = value;
                    if (_valores != null)
                    {
                        _valores.CollectionChanged += FixupValores;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }
        private TrackableCollection<ValorCategoria> _valores;

        #endregion

        #region Change Tracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so an edit never turns a pending insert or
            // delete into an update; any other state becomes Modified.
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
            // Navigation changes only notify and leave the state alone; when a fixup writes the
            // matching foreign key, that key's setter is what marks the entity Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation: handlers can subscribe only through
        /// INotifyPropertyChanged and are stored in the private _propertyChanged event.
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
                // Created on first use. Every tracker created or assigned gets
                // HandleObjectStateChanging attached, and a replaced tracker has it detached, so
                // only the current tracker can trigger navigation clearing.
                if(_changeTracker == null)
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
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On the move to Deleted, all references are cut. Through the fixups, this removes the
            // entity from the inverse collections of its category, unit, default value and linked
            // values.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // The entity follows its deleted principal into the Deleted state, which in turn
                // fires HandleObjectStateChanging through its own tracker.
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// fixups do nothing and the foreign key setters keep their references.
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
            // Tracking is enabled only after every member has been read, so values written by the
            // serializer are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {       
            // Each assignment goes through its setter, so fixup and original-value recording run
            // as for a normal edit. Nulling ValorDefecto also clears IDValorDefecto, while
            // IDCategoria and IDUnidadGestion keep their values because those fixups only write a
            // key for a non-null reference.
            Categoria = null;        
            UnidadGestion = null;        
            ValorDefecto = null;        	
            Valores.Clear();        	
        }
    
        private void FixupCategoria(CategoriaProducto previousValue)
        {       
            if (IsDeserializing)
            {            
            }
            else
            {                   
                // The Contains checks keep this entity at most once in the category's collection,
                // both when unlinking from the old category and when linking to the new one.
                if (previousValue != null && previousValue.EstructurasUnidadGestion.Contains(this))
                {                    
                     previousValue.EstructurasUnidadGestion.Remove(this);                    
                }
                if (Categoria != null)
                {                    
                     if (!Categoria.EstructurasUnidadGestion.Contains(this))
                     {                        
                        Categoria.EstructurasUnidadGestion.Add(this);                        
                     }
                    // The key is copied only for a non-null category, so clearing Categoria leaves
                    // IDCategoria unchanged.
                    IDCategoria = Categoria.IDCategoriaProducto;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // Example: changing Categoria from A to B records A as the original. Changing
                    // it back to A finds the recorded original equal to the current value and
                    // removes the entry, so there is no pending change.
                    if (ChangeTracker.OriginalValues.ContainsKey("Categoria")
                        && ChangeTracker.OriginalValues["Categoria"] == Categoria)
                    {
                        ChangeTracker.OriginalValues.Remove("Categoria");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("Categoria", previousValue);
                    }
                    // A related entity reached from a tracked entity starts tracking too, so later
                    // edits on it are recorded.
                    if (Categoria != null && !Categoria.ChangeTracker.ChangeTrackingEnabled)
                    {
                        Categoria.StartTracking();
                    }
                }
            }
        }   
    
        private void FixupUnidadGestion(UnidadGestion previousValue)
        {       
            if (IsDeserializing)
            {            
            }
            else
            {                   
                // Same steps as FixupCategoria, through the unit's EstructurasUnidadesGestion
                // collection and the IDUnidadGestion key.
                if (previousValue != null && previousValue.EstructurasUnidadesGestion.Contains(this))
                {                    
                     previousValue.EstructurasUnidadesGestion.Remove(this);                    
                }
                if (UnidadGestion != null)
                {                    
                     if (!UnidadGestion.EstructurasUnidadesGestion.Contains(this))
                     {                        
                        UnidadGestion.EstructurasUnidadesGestion.Add(this);                        
                     }
                    IDUnidadGestion = UnidadGestion.IDUnidadGestion;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                        && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                    {
                        ChangeTracker.OriginalValues.Remove("UnidadGestion");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                    }
                    if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled)
                    {
                        UnidadGestion.StartTracking();
                    }
                }
            }
        }   
    
        /// <summary>
        /// skipKeys defaults to false, and the only call in this class uses that default. A null
        /// default therefore always clears IDValorDefecto, unlike the Categoria and UnidadGestion
        /// fixups.
        /// </summary>
        private void FixupValorDefecto(ValorCategoria previousValue, bool skipKeys = false)
        {       
            if (IsDeserializing)
            {            
            }
            else
            {                   
                if (previousValue != null && previousValue.EstructurasUnidadesGestionDefecto.Contains(this))
                {                    
                     previousValue.EstructurasUnidadesGestionDefecto.Remove(this);                    
                }
                if (ValorDefecto != null)
                {                    
                     if (!ValorDefecto.EstructurasUnidadesGestionDefecto.Contains(this))
                     {                        
                        ValorDefecto.EstructurasUnidadesGestionDefecto.Add(this);                        
                     }
                    IDValorDefecto = ValorDefecto.IDValorCategoria;
                }
                else if(!skipKeys)
                {
                    IDValorDefecto = null;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("ValorDefecto")
                        && ChangeTracker.OriginalValues["ValorDefecto"] == ValorDefecto)
                    {
                        ChangeTracker.OriginalValues.Remove("ValorDefecto");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("ValorDefecto", previousValue);
                    }
                    if (ValorDefecto != null && !ValorDefecto.ChangeTracker.ChangeTrackingEnabled)
                    {
                        ValorDefecto.StartTracking();
                    }
                }
            }
        }   
    
        /// <summary>
        /// Handles CollectionChanged from Valores, which is a many-to-many link: each value keeps
        /// its own EstructuraesUnidadesGestion list of structures.
        /// </summary>
        private void FixupValores(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
            }
            else
            {            
                if (e.NewItems != null)
                {
                    // Each added value gets this structure in its back collection. While tracking
                    // is on, the value also starts tracking and the addition is recorded under
                    // "Valores".
                    foreach (ValorCategoria item in e.NewItems)
                    {
                        if (!item.EstructuraesUnidadesGestion.Contains(this))
                        {
                            item.EstructuraesUnidadesGestion.Add(this);
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            if (!item.ChangeTracker.ChangeTrackingEnabled)
                            {
                                item.StartTracking();
                            }
                            ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                        }
                    }
                }
                if (e.OldItems != null)
                {
                    // Each removed value loses the back reference. The removal is recorded only
                    // while tracking is on, and the value's own tracking is left as it was.
                    foreach (ValorCategoria item in e.OldItems)
                    {
                        if (item.EstructuraesUnidadesGestion.Contains(this))
                        {
                            item.EstructuraesUnidadesGestion.Remove(this);
                        }
                        if (ChangeTracker.ChangeTrackingEnabled)
                        {
                            ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                        }
                    }
                }
            }
        }    

        #endregion

        /// <summary>
        /// Overwritten on every read of ValoresHeredados, so it only holds the last computed list.
        /// </summary>
        private List<ValorCategoria> valoresHeredados;        
        /// <summary>
        /// A single collection instance that every read of ValoresReales empties and refills.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ValorCategoria> valoresReales;
    
/// <summary>
/// Metodo que probee un hashcode igual al ID de la entidad 
/// </summary>
public override int GetHashCode()
{
    // A positive key becomes the hash, for example ID 42 gives 42. A zero or negative key falls
    // back to the object's default hash, so the hash code changes once a stored key is assigned.
    if(ID>0)
        return (int)ID;
    return base.GetHashCode();
}

        public List<ValorCategoria> ValoresHeredados
        {
            get {
                // Rebuilt from scratch on every read by walking UnidadGestionPadre from the
                // immediate parent up to the root; this unit's own values are not included.
                valoresHeredados = new List<ValorCategoria>();
                if (UnidadGestion != null)
                {
                    UnidadGestion unidadGestionPadre = UnidadGestion.UnidadGestionPadre;
                    while (unidadGestionPadre != null)
                    {
                        EstructuraUnidadGestion euhr = unidadGestionPadre.EstructurasUnidadesGestion.Where(x => x.Categoria.Equals(Categoria)).FirstOrDefault();
                        if (euhr != null)
                            valoresHeredados.AddRange(euhr.Valores);
                        unidadGestionPadre = unidadGestionPadre.UnidadGestionPadre;
                    }
                }
                
                // Deleted (Borrado) values are dropped and the rest sorted by Valor. A value
                // linked in two ancestors appears twice; ValoresRealesHeredados removes such
                // repeats.
                valoresHeredados = valoresHeredados.Where(x => !x.Borrado).ToList();
                valoresHeredados = valoresHeredados.OrderBy(x => x.Valor).ToList();
                 return valoresHeredados;
            }
            // The setter only stores into the field, and the next read rebuilds it, so an assigned
            // list is never returned.
            set { valoresHeredados = value; } 
        }

        public System.Collections.ObjectModel.ObservableCollection<ValorCategoria> ValoresReales
        {

            get
            {
                if (Categoria == null)
                    throw new ErrorDeProgramacionException("No se cargo la Categoria");

                // Because the same instance is reused, a reference kept from an earlier read, such
                // as a bound list, sees the new contents as one Clear followed by one Add per
                // value.
                if (valoresReales == null)
                    valoresReales = new System.Collections.ObjectModel.ObservableCollection<ValorCategoria>();
                else
                    valoresReales.Clear();

                List<ValorCategoria> lValores=null;
                if (TodosValores)
                    lValores = new List<ValorCategoria>(Categoria.Valores.ToList());
                else
                    lValores = new List<ValorCategoria>(Valores.ToList());
                
                // Only values not marked Borrado are kept, ordered by Valor.
                lValores = lValores.Where(x => !x.Borrado).OrderBy(x => x.Valor).ToList();
                              
                lValores.ForEach(x => valoresReales.Add(x));
                return valoresReales;
            }
        }

        public List<ValorCategoria> ValoresRealesHeredados
        {
            get
            {
                // Inherited values come first and own values after. The HashSet drops repeats
                // using ValorCategoria's own Equals and GetHashCode, and the result is sorted
                // again by Valor. Reading this rebuilds both source lists and throws without a
                // Categoria.
                List<ValorCategoria> valores = new List<ValorCategoria>();
                valores.AddRange(ValoresHeredados);

                valores.AddRange(ValoresReales);
                HashSet<ValorCategoria> h = new HashSet<ValorCategoria>(valores);
                valores = h.ToList().OrderBy(x => x.Valor).ToList();

                return valores;
            }
        }
        
        public bool HasValores
        {
            get
            {
                // Builds ValoresReales to answer, so it throws without a Categoria and refills
                // that shared collection as a side effect.
                return ValoresReales.Any();
            }
        }
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null: no unique constraints are declared for this entity.
            return null;
        }

        public void Validate()
        {
            // Passes when either the key is non-zero or a Categoria is attached, so a new category
            // whose key is still 0 passes once it is attached.
            if (IDCategoria == 0 && Categoria == null)
                throw new InvalidPropertyValueException(this, "Categoria");
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override string ToString()
        {
            // Shows the category name; returns null when no category is loaded.
            if (Categoria != null)
                return Categoria.Nombre;
            return null;
        }

        public ValorCategoria ValorDefectoReal
        {
            get
            {
                // The structure's own default wins. Otherwise the unit's
                // EstructurasUnidadesGestionHeredadasRepetidas are searched in order for the first
                // one with the same Categoria and a non-null default. The result is null when
                // there is no unit or no match.
                if (ValorDefecto != null)
                    return ValorDefecto;
                if (UnidadGestion == null)
                    return null;
                foreach (EstructuraUnidadGestion x in UnidadGestion.EstructurasUnidadesGestionHeredadasRepetidas)
                {
                    if (x.Categoria.Equals(this.Categoria)&& x.ValorDefecto != null)
                        return x.ValorDefecto;
                }
                return null;
            }
        }
    }
}
