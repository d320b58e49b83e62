namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;

    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;


    /// <summary>
    /// Valor que puede tomar una categoría asignable.
    /// </summary>
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.SKU))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Producto))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.CategoriaProducto))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.EstructuraUnidadGestion))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.ValorCategoria))]
    public partial class ValorCategoria : INotifyPropertyChanged, IComparable<ValorCategoria>, ISTEntity, IComparable, IObjectWithChangeTracker, ISTAuditableEntity
    {

        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMember()]
        public long ID 
        { 
            get 
            { 
                return _iDValorCategoria; 
            }
            private set { }
        }
    
        [global::System.Runtime.Serialization.DataMember()]
        public static string StaticIDPropertyName 
        { 
            get 
            { 
                return "IDValorCategoria"; 
            }
        }
    
        [global::System.Runtime.Serialization.DataMember()]
        public string IDPropertyName 
        { 
            get 
            { 
                return "IDValorCategoria"; 
            }
            private set { }
        }
    
        [global::System.Runtime.Serialization.DataMember()]
        public static bool StaticHasOnePropertyID 
        {
            get 
            { 
                return true; 
            }
        }
    
        [global::System.Runtime.Serialization.DataMember()]
        public bool HasOnePropertyID 
        { 
            get 
            { 
                return true; 
            }
            private set { }
        }

        [global::System.Runtime.Serialization.DataMember()]
        public long IDValorCategoria
        {
            get 
            {
                return _iDValorCategoria;
            }
            set
            {
                if (_iDValorCategoria != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IDValorCategoria' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }   
                    _iDValorCategoria = value;
                    OnPropertyChanged("IDValorCategoria");
                }
            }
        }
        private long _iDValorCategoria;
    
        /// <summary>
        /// Referencia al nomenclador de valores
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public string Codigo
        {
            get
            {
                return _codigo;
            }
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
        /// Color distintivo para el valor
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public string ColorRGB
        {
            get
            {
                return _colorRGB;
            }
            set
            {
                if (_colorRGB != value)
                {
                    ChangeTracker.RecordOriginalValue("ColorRGB", _colorRGB);
                    _colorRGB = value;
                    OnPropertyChanged("ColorRGB");
                }
            }
        }
        private string _colorRGB;
    
        /// <summary>
        /// Valor del nomenclador.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public string Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                if (_valor != value)
                {
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }
        private string _valor;
    
        [global::System.Runtime.Serialization.DataMember()]
        public long IDCategoria
        {
            get
            {
                return _iDCategoria;
            }
            set
            {
                if (_iDCategoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoria", _iDCategoria);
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
    
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<long> IDValorPadre
        {
            get
            {
                return _iDValorPadre;
            }
            set
            {
                if (_iDValorPadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValorPadre", _iDValorPadre);
                    if (!IsDeserializing)
                    {
                        if (ValorPadre != null && ValorPadre.IDValorCategoria != value)
                        {
                            ValorPadre = null;
                        }
                    }
                    _iDValorPadre = value;
                    OnPropertyChanged("IDValorPadre");
                }
            }
        }
        private global::System.Nullable<long> _iDValorPadre;
    
        /// <summary>
        /// Referencia al usuario que crea la instancia del valor.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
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
        /// Fecha de creación de la instancia.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime FechaCreacion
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
        private global::System.DateTime _fechaCreacion;
    
        /// <summary>
        /// Usuario que realiza la última modificación sobre la instancia.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<long> UsrModificacion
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
        private global::System.Nullable<long> _usrModificacion;
    
        /// <summary>
        /// Fecha de la última modificación sobre la instancia.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> FechaModificacion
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
        private global::System.Nullable<global::System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato numérico extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Dato1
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
        private global::System.Nullable<double> _dato1;
    
        /// <summary>
        /// Dato numérico extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Dato2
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
        private global::System.Nullable<double> _dato2;
    
        /// <summary>
        /// Dato numérico extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Dato3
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
        private global::System.Nullable<double> _dato3;
    
        /// <summary>
        /// Dato extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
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
    
        /// <summary>
        /// Dato extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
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
    
        /// <summary>
        /// Dato extra auxiliar.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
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
        /// Campo utilizado por el Entity Framework para el manejo interno de los registros en la BD.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
    
        [global::System.Runtime.Serialization.DataMember()]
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
    
        [global::System.Runtime.Serialization.DataMember()]
        public CategoriaProducto Categoria
        {
            get
            {
                return _categoria;
            }
            set
            {
                if (!ReferenceEquals(_categoria, value))
                {
                    var previousValue = ChangeTracker.ChangeTrackingEnabled || !ChangeTracker.ManualPropertySet ? _categoria : null;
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
    
        /// <summary>
        /// Estructuras UnidadesGestion en las que también es valor por defecto.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        public TrackableCollection<EstructuraUnidadGestion> EstructurasUnidadesGestionDefecto
        {
            get
            {
                if (_estructurasUnidadesGestionDefecto == null)
                {
                    _estructurasUnidadesGestionDefecto = new TrackableCollection<EstructuraUnidadGestion>();
                    _estructurasUnidadesGestionDefecto.CollectionChanged += FixupEstructurasUnidadesGestionDefecto;
                }
                return _estructurasUnidadesGestionDefecto;
            }
            set
            {
                if (!ReferenceEquals(_estructurasUnidadesGestionDefecto, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_estructurasUnidadesGestionDefecto != null)
                    {
                        _estructurasUnidadesGestionDefecto.CollectionChanged -= FixupEstructurasUnidadesGestionDefecto;
                    }
                    _estructurasUnidadesGestionDefecto = value;
                    if (_estructurasUnidadesGestionDefecto != null)
                    {
                        _estructurasUnidadesGestionDefecto.CollectionChanged += FixupEstructurasUnidadesGestionDefecto;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EstructurasUnidadesGestionDefecto");
                }
            }
        }
        private TrackableCollection<EstructuraUnidadGestion> _estructurasUnidadesGestionDefecto;
    
        [global::System.Runtime.Serialization.DataMember()]
        public TrackableCollection<ValorCategoria> ValoresHijos
        {
            get
            {
                if (_valoresHijos == null)
                {
                    _valoresHijos = new TrackableCollection<ValorCategoria>();
                    _valoresHijos.CollectionChanged += FixupValoresHijos;
                }
                return _valoresHijos;
            }
            set
            {
                if (!ReferenceEquals(_valoresHijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_valoresHijos != null)
                    {
                        _valoresHijos.CollectionChanged -= FixupValoresHijos;
                    }
                    _valoresHijos = value;
                    if (_valoresHijos != null)
                    {
                        _valoresHijos.CollectionChanged += FixupValoresHijos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValoresHijos");
                }
            }
        }
        private TrackableCollection<ValorCategoria> _valoresHijos;
    
        [global::System.Runtime.Serialization.DataMember()]
        public ValorCategoria ValorPadre
        {
            get
            {
                return _valorPadre;
            }
            set
            {
                if (!ReferenceEquals(_valorPadre, value))
                {
                    var previousValue = ChangeTracker.ChangeTrackingEnabled || !ChangeTracker.ManualPropertySet ? _valorPadre : null;
                    _valorPadre = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                       FixupValorPadre(previousValue);
                       OnNavigationPropertyChanged("ValorPadre");
                    }
                }
            }
        }
        private ValorCategoria _valorPadre;
    
        [global::System.Runtime.Serialization.DataMember()]
        public TrackableCollection<EstructuraUnidadGestion> EstructuraesUnidadesGestion
        {
            get
            {
                if (_estructuraesUnidadesGestion == null)
                {
                    _estructuraesUnidadesGestion = new TrackableCollection<EstructuraUnidadGestion>();
                    _estructuraesUnidadesGestion.CollectionChanged += FixupEstructuraesUnidadesGestion;
                }
                return _estructuraesUnidadesGestion;
            }
            set
            {
                if (!ReferenceEquals(_estructuraesUnidadesGestion, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_estructuraesUnidadesGestion != null)
                    {
                        _estructuraesUnidadesGestion.CollectionChanged -= FixupEstructuraesUnidadesGestion;
                    }
                    _estructuraesUnidadesGestion = value;
                    if (_estructuraesUnidadesGestion != null)
                    {
                        _estructuraesUnidadesGestion.CollectionChanged += FixupEstructuraesUnidadesGestion;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EstructuraesUnidadesGestion");
                }
            }
        }
        private TrackableCollection<EstructuraUnidadGestion> _estructuraesUnidadesGestion;
    
        [global::System.Runtime.Serialization.DataMember()]
        public TrackableCollection<Producto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productos != null)
                    {
                        _productos.CollectionChanged -= FixupProductos;
                    }
                    _productos = value;
                    if (_productos != null)
                    {
                        _productos.CollectionChanged += FixupProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
                }
            }
        }
        private TrackableCollection<Producto> _productos;
    
        [global::System.Runtime.Serialization.DataMember()]
        public TrackableCollection<SKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<SKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<SKU> _sKUs;

        #endregion

        #region ChangeTracking
    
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
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        event global::System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [global::System.Runtime.Serialization.DataMember()]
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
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
                this.MarkAsDeleted();
            }
        }
    
        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Categoria = null;
            EstructurasUnidadesGestionDefecto.Clear();
            ValoresHijos.Clear();
            ValorPadre = null;
            EstructuraesUnidadesGestion.Clear();
            Productos.Clear();
            SKUs.Clear();
        }

        #endregion

        #region Association Fixup
    
        private void FixupCategoria(CategoriaProducto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Valores.Contains(this))
            {
                previousValue.Valores.Remove(this);
            }
    
            if (Categoria != null)
            {
                if (!Categoria.Valores.Contains(this))
                {
                    Categoria.Valores.Add(this);
                }
                if (IDCategoria != Categoria.IDCategoriaProducto)
                {
                    IDCategoria = Categoria.IDCategoriaProducto;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Categoria")
                    && ChangeTracker.OriginalValues["Categoria"] == Categoria)
                {
                    ChangeTracker.OriginalValues.Remove("Categoria");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Categoria", previousValue);
                }
                if (Categoria != null && !Categoria.ChangeTracker.ChangeTrackingEnabled)
                {
                    Categoria.StartTracking();
                }
            }
        }
    
        private void FixupValorPadre(ValorCategoria previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ValoresHijos.Contains(this))
            {
                previousValue.ValoresHijos.Remove(this);
            }
    
            if (ValorPadre != null)
            {
                if (!ValorPadre.ValoresHijos.Contains(this))
                {
                    ValorPadre.ValoresHijos.Add(this);
                }
                if (IDValorPadre != ValorPadre.IDValorCategoria)
                {
                    IDValorPadre = ValorPadre.IDValorCategoria;
                }
            }
            else if (!skipKeys)
            {
                IDValorPadre = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ValorPadre")
                    && ChangeTracker.OriginalValues["ValorPadre"] == ValorPadre)
                {
                    ChangeTracker.OriginalValues.Remove("ValorPadre");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ValorPadre", previousValue);
                }
                if (ValorPadre != null && !ValorPadre.ChangeTracker.ChangeTrackingEnabled)
                {
                    ValorPadre.StartTracking();
                }
            }
        }
    
        private void FixupEstructurasUnidadesGestionDefecto(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.NewItems)
                {
                    item.ValorDefecto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EstructurasUnidadesGestionDefecto", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.OldItems)
                {
                    if (ReferenceEquals(item.ValorDefecto, this))
                    {
                        item.ValorDefecto = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EstructurasUnidadesGestionDefecto", item);
                    }
                }
            }
        }
    
        private void FixupValoresHijos(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ValorCategoria item in e.NewItems)
                {
                    item.ValorPadre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValoresHijos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ValorCategoria item in e.OldItems)
                {
                    if (ReferenceEquals(item.ValorPadre, this))
                    {
                        item.ValorPadre = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValoresHijos", item);
                    }
                }
            }
        }
    
        private void FixupEstructuraesUnidadesGestion(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.NewItems)
                {
                    if (!item.Valores.Contains(this))
                    {
                        item.Valores.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EstructuraesUnidadesGestion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EstructuraUnidadGestion item in e.OldItems)
                {
                    if (item.Valores.Contains(this))
                    {
                        item.Valores.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EstructuraesUnidadesGestion", item);
                    }
                }
            }
        }
    
        private void FixupProductos(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    if (!item.ValoresCategoria.Contains(this))
                    {
                        item.ValoresCategoria.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (item.ValoresCategoria.Contains(this))
                    {
                        item.ValoresCategoria.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
                    }
                }
            }
        }
    
        private void FixupSKUs(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SKU item in e.NewItems)
                {
                    if (!item.Valores.Contains(this))
                    {
                        item.Valores.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKU item in e.OldItems)
                {
                    if (item.Valores.Contains(this))
                    {
                        item.Valores.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }
    
        #endregion
    }

}
