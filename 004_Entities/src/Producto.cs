/*
 * Producto is a self-tracking entity, serialised as a data contract whose IsReference setting
 * keeps shared and cyclic references intact. Scalar setters hand the replaced value to
 * ChangeTracker.RecordOriginalValue, then call OnPropertyChanged, which moves the state to
 * Modified; foreign-key setters also drop a loaded reference whose key no longer matches.
 * Reference setters run a Fixup method that keeps the inverse collection and the key in step and
 * records the previous reference. Collections are created on demand; their CollectionChanged
 * handlers set back-references, start tracking, record additions and removals, and wire cascade
 * deletes. While IsDeserializing is set, all of this fixup is skipped; OnDeserialized then turns
 * tracking on.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace MileLio.Entities
{
    /// <summary>
    /// No Metadata documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(LiquidacionProducto))]
    [KnownType(typeof(ValorCategoria))]
    [KnownType(typeof(ProductoRestriccion))]
    [KnownType(typeof(Mailing))]
    [KnownType(typeof(CurvaTalles))]
    [KnownType(typeof(EncuestaResultPreg))]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(ProductoEmpresa))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(ProductoRelacionado))]
    [KnownType(typeof(TalleriaProducto))]
    [KnownType(typeof(Temporada))]
    [KnownType(typeof(TipoProducto))]
    [KnownType(typeof(Unidad))]
    [KnownType(typeof(UnidadGestion))]
    [KnownType(typeof(SKU))]
    [KnownType(typeof(Encuesta))]
    public partial class Producto : IObjectWithChangeTracker, INotifyPropertyChanged, Commons.Interfaces.ISTAuditableEntity, Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Identity accessor over the same field as IDProducto. The empty private setter discards
        /// anything assigned, so in this class the value changes only through IDProducto.
        /// </summary>
        [DataMember()]
        public long ID { 
            get { return _iDProducto; }
            private set { }
        }
    
        /// <summary>
        /// Static counterpart of IDPropertyName: it returns the name of the key property without
        /// needing an instance.
        /// </summary>
        [DataMember()]
        public static string StaticIDPropertyName { 
            get { return "IDProducto"; }
        }
    
        /// <summary>
        /// Instance form of the key-property name. The setter is empty, so the value stays fixed
        /// whatever a serializer writes into it.
        /// </summary>
        [DataMember()]
        public string IDPropertyName { 
            get { return "IDProducto"; }
            private set { }
        }
        
        /// <summary>
        /// Reports that the key is the single property IDProducto rather than a composite of
        /// several.
        /// </summary>
        [DataMember()]
        public static bool StaticHasOnePropertyID { 
            get { return true; }
        }
        
        /// <summary>
        /// Instance form of StaticHasOnePropertyID, fixed at true. Its empty setter ignores
        /// assignments.
        /// </summary>
        [DataMember()]
        public bool HasOnePropertyID { 
            get { return true; }
            private set { }
        }
        
        /// <summary>
        /// Primary key. Unlike the other scalar properties, it never calls RecordOriginalValue; it
        /// only raises OnPropertyChanged once the guard below allows the change.
        /// </summary>
        [DataMember()]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    // Keys are frozen while the entity is tracked, except in the Added state.
                    // Example: a tracked product in state Modified with IDProducto 5 throws when
                    // set to 6. A tracked product in state Added, or one with tracking off, takes
                    // 6 and raises the notification.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDProducto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }
        private long _iDProducto;
    
        /// <summary>
        /// Every scalar property below follows this pattern. Assigning the value already stored
        /// does nothing. Otherwise the old value goes to RecordOriginalValue before the field is
        /// overwritten, and OnPropertyChanged then updates the state and notifies listeners.
        /// Strings compare by value, so reassigning identical text records nothing and raises
        /// nothing.
        /// </summary>
        [DataMember()]
        public string CodigoOrigen
        {
            get { return _codigoOrigen; }
            set
            {
                if (_codigoOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoOrigen", _codigoOrigen);
                    _codigoOrigen = value;
                    OnPropertyChanged("CodigoOrigen");
                }
            }
        }
        private string _codigoOrigen;
    
        /// <summary>
        /// Validate normalises this, requires it to be non-empty, and limits its length to
        /// UnidadGestion.LargoMaxCodProd when that object is loaded. GetUniqueKeyProperties
        /// declares it the unique key.
        /// </summary>
        [DataMember()]
        public string CodigoInterno
        {
            get { return _codigoInterno; }
            set
            {
                if (_codigoInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoInterno", _codigoInterno);
                    _codigoInterno = value;
                    OnPropertyChanged("CodigoInterno");
                }
            }
        }
        private string _codigoInterno;
    
        /// <summary>
        /// Technical text that Validate neither normalises nor checks, so null and any length are
        /// kept as given.
        /// </summary>
        [DataMember()]
        public string DatosTecnicos
        {
            get { return _datosTecnicos; }
            set
            {
                if (_datosTecnicos != value)
                {
                    ChangeTracker.RecordOriginalValue("DatosTecnicos", _datosTecnicos);
                    _datosTecnicos = value;
                    OnPropertyChanged("DatosTecnicos");
                }
            }
        }
        private string _datosTecnicos;
    
        /// <summary>
        /// Normalised by Validate but with no emptiness or length rule, so an empty Descripcion is
        /// accepted.
        /// </summary>
        [DataMember()]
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
        /// Also normalised by Validate without further rules. It is independent of CodigoOrigen,
        /// which gets the same treatment.
        /// </summary>
        [DataMember()]
        public string DescripcionOrigen
        {
            get { return _descripcionOrigen; }
            set
            {
                if (_descripcionOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("DescripcionOrigen", _descripcionOrigen);
                    _descripcionOrigen = value;
                    OnPropertyChanged("DescripcionOrigen");
                }
            }
        }
        private string _descripcionOrigen;
    
        /// <summary>
        /// Normalised by Validate like the other descriptions; empty values are accepted.
        /// </summary>
        [DataMember()]
        public string DescripcionCompleta
        {
            get { return _descripcionCompleta; }
            set
            {
                if (_descripcionCompleta != value)
                {
                    ChangeTracker.RecordOriginalValue("DescripcionCompleta", _descripcionCompleta);
                    _descripcionCompleta = value;
                    OnPropertyChanged("DescripcionCompleta");
                }
            }
        }
        private string _descripcionCompleta;
    
        /// <summary>
        /// ToString returns this value. Validate requires it to be non-empty and at most 300
        /// characters once normalised, so a 301-character name is rejected with the numbers 301 and
        /// 300.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// The nullable comparison is lifted: null to null is no change, while null to 0 is a
        /// change. NaN always differs from itself, so assigning NaN again still records and
        /// notifies.
        /// </summary>
        [DataMember()]
        public Nullable<double> Peso
        {
            get { return _peso; }
            set
            {
                if (_peso != value)
                {
                    ChangeTracker.RecordOriginalValue("Peso", _peso);
                    _peso = value;
                    OnPropertyChanged("Peso");
                }
            }
        }
        private Nullable<double> _peso;
    
        /// <summary>
        /// When false, Validate clears Talleria, and through FixupTalleria also IDTalleria, before
        /// saving.
        /// </summary>
        [DataMember()]
        public bool RequiereTalle
        {
            get { return _requiereTalle; }
            set
            {
                if (_requiereTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereTalle", _requiereTalle);
                    _requiereTalle = value;
                    OnPropertyChanged("RequiereTalle");
                }
            }
        }
        private bool _requiereTalle;
    
        /// <summary>
        /// Tracked flag; no rule in this class reads it.
        /// </summary>
        [DataMember()]
        public bool UsaLote
        {
            get { return _usaLote; }
            set
            {
                if (_usaLote != value)
                {
                    ChangeTracker.RecordOriginalValue("UsaLote", _usaLote);
                    _usaLote = value;
                    OnPropertyChanged("UsaLote");
                }
            }
        }
        private bool _usaLote;
    
        /// <summary>
        /// Tracked flag left false by the constructor, unlike ContabilizaStockDefecto and
        /// TemporadaANivelProducto.
        /// </summary>
        [DataMember()]
        public bool StockANivelProducto
        {
            get { return _stockANivelProducto; }
            set
            {
                if (_stockANivelProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("StockANivelProducto", _stockANivelProducto);
                    _stockANivelProducto = value;
                    OnPropertyChanged("StockANivelProducto");
                }
            }
        }
        private bool _stockANivelProducto;
    
        /// <summary>
        /// Nullable key of the substitute product. Like every key setter with a matching navigation
        /// property, it keeps the key and the loaded reference consistent. The check is skipped
        /// while deserializing, when both arrive independently.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDProductoSustituto
        {
            get { return _iDProductoSustituto; }
            set
            {
                if (_iDProductoSustituto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProductoSustituto", _iDProductoSustituto);
                    if (!IsDeserializing)
                    {
                        // Trace with ManualPropertySet off: ProductoSustituto is product 7 and
                        // this is set to 9. The reference is cleared, and that setter's fixup
                        // removes this from product 7's ProductosQueSustituye. The fixup also
                        // re-enters this setter to null the key, after which the assignment below
                        // stores 9. Setting 7 leaves the reference alone.
                        if (ProductoSustituto != null && ProductoSustituto.IDProducto != value)
                        {
                            ProductoSustituto = null;
                        }
                    }
                    _iDProductoSustituto = value;
                    OnPropertyChanged("IDProductoSustituto");
                }
            }
        }
        private Nullable<long> _iDProductoSustituto;
    
        /// <summary>
        /// Nullable key of Talleria. A loaded Talleria with a different IDTalleria is dropped, and
        /// its fixup takes this product out of that Talleria's Productos before the new key is
        /// stored.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDTalleria
        {
            get { return _iDTalleria; }
            set
            {
                if (_iDTalleria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTalleria", _iDTalleria);
                    if (!IsDeserializing)
                    {
                        if (Talleria != null && Talleria.IDTalleria != value)
                        {
                            Talleria = null;
                        }
                    }
                    _iDTalleria = value;
                    OnPropertyChanged("IDTalleria");
                }
            }
        }
        private Nullable<long> _iDTalleria;
    
        /// <summary>
        /// Same consistency rule for Temporada. Once the reference is dropped, TemporadaString
        /// falls back to the Temporalidad label until a matching Temporada is assigned.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                    if (!IsDeserializing)
                    {
                        if (Temporada != null && Temporada.IDTemporada != value)
                        {
                            Temporada = null;
                        }
                    }
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }
        private Nullable<long> _iDTemporada;
    
        /// <summary>
        /// Non-nullable key. Dropping a mismatched TipoProducto runs FixupTipoProducto, which has
        /// no branch that resets the key, so the assigned value is stored without an intermediate
        /// null or a second notification.
        /// </summary>
        [DataMember()]
        public long IDTipoProducto
        {
            get { return _iDTipoProducto; }
            set
            {
                if (_iDTipoProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoProducto", _iDTipoProducto);
                    if (!IsDeserializing)
                    {
                        if (TipoProducto != null && TipoProducto.IDTipoProducto != value)
                        {
                            TipoProducto = null;
                        }
                    }
                    _iDTipoProducto = value;
                    OnPropertyChanged("IDTipoProducto");
                }
            }
        }
        private long _iDTipoProducto;
    
        /// <summary>
        /// Validate requires this to be non-zero unless UnidadGestion is loaded. As with
        /// IDTipoProducto, dropping the reference never resets the key.
        /// </summary>
        [DataMember()]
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
        /// Compared against Unidad.IDUnidad. UnidadMedida, UnidadVtaDefecto and UnidadStockDefecto
        /// all point to Unidad, each through its own key, so changing one leaves the others
        /// untouched.
        /// </summary>
        [DataMember()]
        public long IDUnidadMedida
        {
            get { return _iDUnidadMedida; }
            set
            {
                if (_iDUnidadMedida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadMedida", _iDUnidadMedida);
                    if (!IsDeserializing)
                    {
                        if (UnidadMedida != null && UnidadMedida.IDUnidad != value)
                        {
                            UnidadMedida = null;
                        }
                    }
                    _iDUnidadMedida = value;
                    OnPropertyChanged("IDUnidadMedida");
                }
            }
        }
        private long _iDUnidadMedida;
    
        /// <summary>
        /// Same rule as IDUnidadMedida, against UnidadVtaDefecto. Validate does not check this key,
        /// so zero is accepted.
        /// </summary>
        [DataMember()]
        public long IDUnidadVtaDefecto
        {
            get { return _iDUnidadVtaDefecto; }
            set
            {
                if (_iDUnidadVtaDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadVtaDefecto", _iDUnidadVtaDefecto);
                    if (!IsDeserializing)
                    {
                        if (UnidadVtaDefecto != null && UnidadVtaDefecto.IDUnidad != value)
                        {
                            UnidadVtaDefecto = null;
                        }
                    }
                    _iDUnidadVtaDefecto = value;
                    OnPropertyChanged("IDUnidadVtaDefecto");
                }
            }
        }
        private long _iDUnidadVtaDefecto;
    
        /// <summary>
        /// Same rule against UnidadStockDefecto, also unchecked by Validate.
        /// </summary>
        [DataMember()]
        public long IDUnidadStockDefecto
        {
            get { return _iDUnidadStockDefecto; }
            set
            {
                if (_iDUnidadStockDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadStockDefecto", _iDUnidadStockDefecto);
                    if (!IsDeserializing)
                    {
                        if (UnidadStockDefecto != null && UnidadStockDefecto.IDUnidad != value)
                        {
                            UnidadStockDefecto = null;
                        }
                    }
                    _iDUnidadStockDefecto = value;
                    OnPropertyChanged("IDUnidadStockDefecto");
                }
            }
        }
        private long _iDUnidadStockDefecto;
    
        /// <summary>
        /// Nullable key of ImagenPrincipal, matched against Imagen.IDImagen. It is a separate
        /// relation from the Imagenes collection.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDImagenPrincipal
        {
            get { return _iDImagenPrincipal; }
            set
            {
                if (_iDImagenPrincipal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenPrincipal", _iDImagenPrincipal);
                    if (!IsDeserializing)
                    {
                        if (ImagenPrincipal != null && ImagenPrincipal.IDImagen != value)
                        {
                            ImagenPrincipal = null;
                        }
                    }
                    _iDImagenPrincipal = value;
                    OnPropertyChanged("IDImagenPrincipal");
                }
            }
        }
        private Nullable<long> _iDImagenPrincipal;
    
        /// <summary>
        /// Nullable key of CurvaTalles. Clearing the reference also resets this to null through
        /// FixupCurvaTalles.
        /// </summary>
        [DataMember()]
        public Nullable<long> IDCurvaTalles
        {
            get { return _iDCurvaTalles; }
            set
            {
                if (_iDCurvaTalles != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCurvaTalles", _iDCurvaTalles);
                    if (!IsDeserializing)
                    {
                        if (CurvaTalles != null && CurvaTalles.IDCurvaTalles != value)
                        {
                            CurvaTalles = null;
                        }
                    }
                    _iDCurvaTalles = value;
                    OnPropertyChanged("IDCurvaTalles");
                }
            }
        }
        private Nullable<long> _iDCurvaTalles;
    
        /// <summary>
        /// UsrCreacion, FechaCreacion, UsrModificacion and FechaModificacion all use the same
        /// tracked-setter pattern; nothing in this class fills them.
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
    
        /// <summary>
        /// DateTime equality compares ticks only, so assigning the same instant with a different
        /// Kind counts as no change and is not recorded.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Nullable, unlike UsrCreacion. Assigning null over a value counts as a change and is
        /// recorded.
        /// </summary>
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
    
        /// <summary>
        /// Nullable date; the lifted comparison treats null and any set date as different.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Dato1 to Dato3 are nullable doubles and Dato4 to Dato6 are strings. All six use the
        /// tracked-setter pattern, and no rule in this class reads them.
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
    
        [DataMember()]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference here. A new array with the same bytes still counts
                // as a change, while editing the stored array in place records and notifies
                // nothing.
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
        /// Tracked flag. Setting it only moves the state to Modified through OnPropertyChanged; it
        /// does not put the ChangeTracker into the Deleted state or clear navigation properties.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Tracked flag with no rules in this class; CambiarPrecio below behaves the same.
        /// </summary>
        [DataMember()]
        public bool CambiarDescripcion
        {
            get { return _cambiarDescripcion; }
            set
            {
                if (_cambiarDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("CambiarDescripcion", _cambiarDescripcion);
                    _cambiarDescripcion = value;
                    OnPropertyChanged("CambiarDescripcion");
                }
            }
        }
        private bool _cambiarDescripcion;
    
        [DataMember()]
        public bool CambiarPrecio
        {
            get { return _cambiarPrecio; }
            set
            {
                if (_cambiarPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("CambiarPrecio", _cambiarPrecio);
                    _cambiarPrecio = value;
                    OnPropertyChanged("CambiarPrecio");
                }
            }
        }
        private bool _cambiarPrecio;
    
        /// <summary>
        /// Storage behind the Temporalidad enum property; the constructor sets it through that
        /// property. Any int can be stored here, including values the enum does not name.
        /// </summary>
        [DataMember()]
        public int tTemporalidad
        {
            get { return _tTemporalidad; }
            set
            {
                if (_tTemporalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tTemporalidad", _tTemporalidad);
                    _tTemporalidad = value;
                    OnPropertyChanged("tTemporalidad");
                }
            }
        }
        private int _tTemporalidad;
    
        /// <summary>
        /// The constructor sets this to true; the setter records it like any edit.
        /// </summary>
        [DataMember()]
        public bool TemporadaANivelProducto
        {
            get { return _temporadaANivelProducto; }
            set
            {
                if (_temporadaANivelProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("TemporadaANivelProducto", _temporadaANivelProducto);
                    _temporadaANivelProducto = value;
                    OnPropertyChanged("TemporadaANivelProducto");
                }
            }
        }
        private bool _temporadaANivelProducto;
    
        /// <summary>
        /// Normalised by Validate, with no length rule there.
        /// </summary>
        [DataMember()]
        public string DescripcionAbreviada
        {
            get { return _descripcionAbreviada; }
            set
            {
                if (_descripcionAbreviada != value)
                {
                    ChangeTracker.RecordOriginalValue("DescripcionAbreviada", _descripcionAbreviada);
                    _descripcionAbreviada = value;
                    OnPropertyChanged("DescripcionAbreviada");
                }
            }
        }
        private string _descripcionAbreviada;
    
        /// <summary>
        /// The constructor sets this to true.
        /// </summary>
        [DataMember()]
        public bool ContabilizaStockDefecto
        {
            get { return _contabilizaStockDefecto; }
            set
            {
                if (_contabilizaStockDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("ContabilizaStockDefecto", _contabilizaStockDefecto);
                    _contabilizaStockDefecto = value;
                    OnPropertyChanged("ContabilizaStockDefecto");
                }
            }
        }
        private bool _contabilizaStockDefecto;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Every single-reference navigation property follows this pattern. A different instance is
        /// stored and, unless ManualPropertySet is on, the matching Fixup runs with the previous
        /// value and a notification is raised, without marking the entity Modified. With
        /// ManualPropertySet on, the reference is stored with no fixup, no key sync and no
        /// notification.
        /// </summary>
        [DataMember()]
        public CurvaTalles CurvaTalles
        {
            get { return _curvaTalles; }
            set
            {
                if (!ReferenceEquals(_curvaTalles, value))
                {
                    CurvaTalles previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _curvaTalles;
                    _curvaTalles = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCurvaTalles(previousValue);
                        OnNavigationPropertyChanged("CurvaTalles");
                    }
                }
            }
        }
        private CurvaTalles _curvaTalles;
    
    
        /// <summary>
        /// Every collection navigation property follows this pattern. The getter creates an empty
        /// TrackableCollection on first access and subscribes its Fixup handler, so the property
        /// never returns null. Replacing the whole collection is refused while tracking is on,
        /// unless ManualPropertySet is set.
        /// </summary>
        [DataMember()]
        public TrackableCollection<EncuestaResultPreg> ResultadosPreguntasEncuesta
        {
            get 
            {
                if (_resultadosPreguntasEncuesta == null)
                {
                    _resultadosPreguntasEncuesta = new TrackableCollection<EncuestaResultPreg>();
                    _resultadosPreguntasEncuesta.CollectionChanged += FixupResultadosPreguntasEncuesta;
                }
                return _resultadosPreguntasEncuesta;
            }
            set
            {
                if (!ReferenceEquals(_resultadosPreguntasEncuesta, value))
                {
                    // Items already in the assigned collection never pass through the handler,
                    // because it is subscribed after the assignment. This guard keeps such unfixed
                    // items out of a tracked graph.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one. Otherwise edits to
                    // a detached collection would still update this product.
                    if (_resultadosPreguntasEncuesta != null)
                    {
                        _resultadosPreguntasEncuesta.CollectionChanged -= FixupResultadosPreguntasEncuesta;
                    }
                    _resultadosPreguntasEncuesta = value;
                    if (_resultadosPreguntasEncuesta != null)
                    {
                        _resultadosPreguntasEncuesta.CollectionChanged += FixupResultadosPreguntasEncuesta;
                    }
                    // As with references, the notification is suppressed under ManualPropertySet.
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ResultadosPreguntasEncuesta");
                }
            }
        }
        private TrackableCollection<EncuestaResultPreg> _resultadosPreguntasEncuesta;
    
        /// <summary>
        /// Its fixup keeps Imagen.ProductosImagenPrincipal and IDImagenPrincipal in step with this
        /// reference.
        /// </summary>
        [DataMember()]
        public Imagen ImagenPrincipal
        {
            get { return _imagenPrincipal; }
            set
            {
                if (!ReferenceEquals(_imagenPrincipal, value))
                {
                    Imagen previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _imagenPrincipal;
                    _imagenPrincipal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagenPrincipal(previousValue);
                        OnNavigationPropertyChanged("ImagenPrincipal");
                    }
                }
            }
        }
        private Imagen _imagenPrincipal;
    
        /// <summary>
        /// Children whose Producto points back here. Additions set that back-reference, and
        /// removals clear it only if it still points here.
        /// </summary>
        [DataMember()]
        public TrackableCollection<LiquidacionProducto> LiquidacionesProducto
        {
            get 
            {
                if (_liquidacionesProducto == null)
                {
                    _liquidacionesProducto = new TrackableCollection<LiquidacionProducto>();
                    _liquidacionesProducto.CollectionChanged += FixupLiquidacionesProducto;
                }
                return _liquidacionesProducto;
            }
            set
            {
                if (!ReferenceEquals(_liquidacionesProducto, value))
                {
                    // Same replacement guard as ResultadosPreguntasEncuesta.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_liquidacionesProducto != null)
                    {
                        _liquidacionesProducto.CollectionChanged -= FixupLiquidacionesProducto;
                    }
                    _liquidacionesProducto = value;
                    if (_liquidacionesProducto != null)
                    {
                        _liquidacionesProducto.CollectionChanged += FixupLiquidacionesProducto;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("LiquidacionesProducto");
                }
            }
        }
        private TrackableCollection<LiquidacionProducto> _liquidacionesProducto;
    
        /// <summary>
        /// Cascade-delete collection. Besides the usual pattern, each item's HandleCascadeDelete is
        /// subscribed to this product's ObjectStateChanging for as long as the item is in the
        /// collection.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ProductoEmpresa> ProductosEmpresa
        {
            get 
            {
                if (_productosEmpresa == null)
                {
                    _productosEmpresa = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                }
                return _productosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
                        // A replaced collection raises no CollectionChanged for its existing
                        // items. These loops therefore move the cascade subscriptions by hand: old
                        // items stop listening to this tracker and new items start.
                        foreach (var item in _productosEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _productosEmpresa = value;
                    if (_productosEmpresa != null)
                    {
                        _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                        foreach (var item in _productosEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ProductosEmpresa");
                }
            }
        }
        private TrackableCollection<ProductoEmpresa> _productosEmpresa;
    
        /// <summary>
        /// Products whose ProductoSustituto is this one. It is the inverse of ProductoSustituto,
        /// held on the same type.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Producto> ProductosQueSustituye
        {
            get 
            {
                if (_productosQueSustituye == null)
                {
                    _productosQueSustituye = new TrackableCollection<Producto>();
                    _productosQueSustituye.CollectionChanged += FixupProductosQueSustituye;
                }
                return _productosQueSustituye;
            }
            set
            {
                if (!ReferenceEquals(_productosQueSustituye, value))
                {
                    // Same replacement guard as the other collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosQueSustituye != null)
                    {
                        _productosQueSustituye.CollectionChanged -= FixupProductosQueSustituye;
                    }
                    _productosQueSustituye = value;
                    if (_productosQueSustituye != null)
                    {
                        _productosQueSustituye.CollectionChanged += FixupProductosQueSustituye;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ProductosQueSustituye");
                }
            }
        }
        private TrackableCollection<Producto> _productosQueSustituye;
    
        /// <summary>
        /// Self-reference to another Producto, synced through IDProductoSustituto. Validate rejects
        /// a value that Equals this product.
        /// </summary>
        [DataMember()]
        public Producto ProductoSustituto
        {
            get { return _productoSustituto; }
            set
            {
                if (!ReferenceEquals(_productoSustituto, value))
                {
                    Producto previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _productoSustituto;
                    _productoSustituto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProductoSustituto(previousValue);
                        OnNavigationPropertyChanged("ProductoSustituto");
                    }
                }
            }
        }
        private Producto _productoSustituto;
    
        /// <summary>
        /// Relations in which this product is ProductoOrigen. Cascade wiring works as in
        /// ProductosEmpresa. When tracking is on, removing an entry from here marks it deleted
        /// unless it is Added.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ProductoRelacionado> ProductosRelacionadosOrigen
        {
            get 
            {
                if (_productosRelacionadosOrigen == null)
                {
                    _productosRelacionadosOrigen = new TrackableCollection<ProductoRelacionado>();
                    _productosRelacionadosOrigen.CollectionChanged += FixupProductosRelacionadosOrigen;
                }
                return _productosRelacionadosOrigen;
            }
            set
            {
                if (!ReferenceEquals(_productosRelacionadosOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosRelacionadosOrigen != null)
                    {
                        _productosRelacionadosOrigen.CollectionChanged -= FixupProductosRelacionadosOrigen;
                        // Moves the cascade subscriptions as in ProductosEmpresa.
                        foreach (var item in _productosRelacionadosOrigen)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _productosRelacionadosOrigen = value;
                    if (_productosRelacionadosOrigen != null)
                    {
                        _productosRelacionadosOrigen.CollectionChanged += FixupProductosRelacionadosOrigen;
                        foreach (var item in _productosRelacionadosOrigen)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ProductosRelacionadosOrigen");
                }
            }
        }
        private TrackableCollection<ProductoRelacionado> _productosRelacionadosOrigen;
    
        /// <summary>
        /// Mirror of ProductosRelacionadosOrigen for relations in which this product is
        /// ProductoDestino.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ProductoRelacionado> ProductosRelacionadosDestino
        {
            get 
            {
                if (_productosRelacionadosDestino == null)
                {
                    _productosRelacionadosDestino = new TrackableCollection<ProductoRelacionado>();
                    _productosRelacionadosDestino.CollectionChanged += FixupProductosRelacionadosDestino;
                }
                return _productosRelacionadosDestino;
            }
            set
            {
                if (!ReferenceEquals(_productosRelacionadosDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosRelacionadosDestino != null)
                    {
                        _productosRelacionadosDestino.CollectionChanged -= FixupProductosRelacionadosDestino;
                        foreach (var item in _productosRelacionadosDestino)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _productosRelacionadosDestino = value;
                    if (_productosRelacionadosDestino != null)
                    {
                        _productosRelacionadosDestino.CollectionChanged += FixupProductosRelacionadosDestino;
                        foreach (var item in _productosRelacionadosDestino)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ProductosRelacionadosDestino");
                }
            }
        }
        private TrackableCollection<ProductoRelacionado> _productosRelacionadosDestino;
    
        /// <summary>
        /// Cascade-delete collection of ProductoRestriccion children, wired like ProductosEmpresa.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ProductoRestriccion> Restricciones
        {
            get 
            {
                if (_restricciones == null)
                {
                    _restricciones = new TrackableCollection<ProductoRestriccion>();
                    _restricciones.CollectionChanged += FixupRestricciones;
                }
                return _restricciones;
            }
            set
            {
                if (!ReferenceEquals(_restricciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_restricciones != null)
                    {
                        _restricciones.CollectionChanged -= FixupRestricciones;
                        // Moves the cascade subscriptions as in ProductosEmpresa.
                        foreach (var item in _restricciones)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _restricciones = value;
                    if (_restricciones != null)
                    {
                        _restricciones.CollectionChanged += FixupRestricciones;
                        foreach (var item in _restricciones)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("Restricciones");
                }
            }
        }
        private TrackableCollection<ProductoRestriccion> _restricciones;
    
        /// <summary>
        /// Its fixup maintains Talleria.Productos and IDTalleria. Validate clears this when
        /// RequiereTalle is false.
        /// </summary>
        [DataMember()]
        public TalleriaProducto Talleria
        {
            get { return _talleria; }
            set
            {
                if (!ReferenceEquals(_talleria, value))
                {
                    TalleriaProducto previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _talleria;
                    _talleria = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTalleria(previousValue);
                        OnNavigationPropertyChanged("Talleria");
                    }
                }
            }
        }
        private TalleriaProducto _talleria;
    
        /// <summary>
        /// Read by TemporadaString. Its fixup maintains Temporada.Productos and IDTemporada.
        /// </summary>
        [DataMember()]
        public Temporada Temporada
        {
            get { return _temporada; }
            set
            {
                if (!ReferenceEquals(_temporada, value))
                {
                    Temporada previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _temporada;
                    _temporada = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTemporada(previousValue);
                        OnNavigationPropertyChanged("Temporada");
                    }
                }
            }
        }
        private Temporada _temporada;
    
        /// <summary>
        /// Its fixup updates IDTipoProducto when a reference is set but keeps the old key when the
        /// reference is cleared.
        /// </summary>
        [DataMember()]
        public TipoProducto TipoProducto
        {
            get { return _tipoProducto; }
            set
            {
                if (!ReferenceEquals(_tipoProducto, value))
                {
                    TipoProducto previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _tipoProducto;
                    _tipoProducto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoProducto(previousValue);
                        OnNavigationPropertyChanged("TipoProducto");
                    }
                }
            }
        }
        private TipoProducto _tipoProducto;
    
        /// <summary>
        /// One-way reference. Its fixup only syncs IDUnidadMedida and the tracking record, and
        /// touches no collection on Unidad.
        /// </summary>
        [DataMember()]
        public Unidad UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                if (!ReferenceEquals(_unidadMedida, value))
                {
                    Unidad previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidadMedida;
                    _unidadMedida = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadMedida(previousValue);
                        OnNavigationPropertyChanged("UnidadMedida");
                    }
                }
            }
        }
        private Unidad _unidadMedida;
    
        /// <summary>
        /// One-way Unidad reference like UnidadMedida, paired with IDUnidadVtaDefecto.
        /// </summary>
        [DataMember()]
        public Unidad UnidadVtaDefecto
        {
            get { return _unidadVtaDefecto; }
            set
            {
                if (!ReferenceEquals(_unidadVtaDefecto, value))
                {
                    Unidad previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidadVtaDefecto;
                    _unidadVtaDefecto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadVtaDefecto(previousValue);
                        OnNavigationPropertyChanged("UnidadVtaDefecto");
                    }
                }
            }
        }
        private Unidad _unidadVtaDefecto;
    
        /// <summary>
        /// One-way Unidad reference paired with IDUnidadStockDefecto.
        /// </summary>
        [DataMember()]
        public Unidad UnidadStockDefecto
        {
            get { return _unidadStockDefecto; }
            set
            {
                if (!ReferenceEquals(_unidadStockDefecto, value))
                {
                    Unidad previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidadStockDefecto;
                    _unidadStockDefecto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidadStockDefecto(previousValue);
                        OnNavigationPropertyChanged("UnidadStockDefecto");
                    }
                }
            }
        }
        private Unidad _unidadStockDefecto;
    
        /// <summary>
        /// Validate reads LargoMaxCodProd from here. Its fixup maintains UnidadGestion.Productos
        /// and IDUnidadGestion and never resets the key.
        /// </summary>
        [DataMember()]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    UnidadGestion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidadGestion;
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
    
        /// <summary>
        /// Cascade-delete collection, read by TieneSKUs and wired like ProductosEmpresa.
        /// </summary>
        [DataMember()]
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged -= FixupSKUs;
                        // Moves the cascade subscriptions as in ProductosEmpresa.
                        foreach (var item in _sKUs)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _sKUs = value;
                    if (_sKUs != null)
                    {
                        _sKUs.CollectionChanged += FixupSKUs;
                        foreach (var item in _sKUs)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("SKUs");
                }
            }
        }
        private TrackableCollection<SKU> _sKUs;
    
        /// <summary>
        /// Many-to-many side. The fixup adds or removes this product in each Encuesta's own
        /// Productos instead of setting a single back-reference.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Encuesta> Encuestas
        {
            get 
            {
                if (_encuestas == null)
                {
                    _encuestas = new TrackableCollection<Encuesta>();
                    _encuestas.CollectionChanged += FixupEncuestas;
                }
                return _encuestas;
            }
            set
            {
                if (!ReferenceEquals(_encuestas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged -= FixupEncuestas;
                    }
                    _encuestas = value;
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged += FixupEncuestas;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("Encuestas");
                }
            }
        }
        private TrackableCollection<Encuesta> _encuestas;
    
        /// <summary>
        /// Many-to-many side kept in step with Mailing.Productos.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Mailing> Mailings
        {
            get 
            {
                if (_mailings == null)
                {
                    _mailings = new TrackableCollection<Mailing>();
                    _mailings.CollectionChanged += FixupMailings;
                }
                return _mailings;
            }
            set
            {
                if (!ReferenceEquals(_mailings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_mailings != null)
                    {
                        _mailings.CollectionChanged -= FixupMailings;
                    }
                    _mailings = value;
                    if (_mailings != null)
                    {
                        _mailings.CollectionChanged += FixupMailings;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("Mailings");
                }
            }
        }
        private TrackableCollection<Mailing> _mailings;
    
        /// <summary>
        /// Many-to-many link to Imagen, independent of ImagenPrincipal and IDImagenPrincipal.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Imagen> Imagenes
        {
            get 
            {
                if (_imagenes == null)
                {
                    _imagenes = new TrackableCollection<Imagen>();
                    _imagenes.CollectionChanged += FixupImagenes;
                }
                return _imagenes;
            }
            set
            {
                if (!ReferenceEquals(_imagenes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_imagenes != null)
                    {
                        _imagenes.CollectionChanged -= FixupImagenes;
                    }
                    _imagenes = value;
                    if (_imagenes != null)
                    {
                        _imagenes.CollectionChanged += FixupImagenes;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("Imagenes");
                }
            }
        }
        private TrackableCollection<Imagen> _imagenes;
    
        /// <summary>
        /// Many-to-many link searched by GetValorCategoria and emptied by ClearNavigationProperties
        /// on deletion.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ValorCategoria> ValoresCategoria
        {
            get 
            {
                if (_valoresCategoria == null)
                {
                    _valoresCategoria = new TrackableCollection<ValorCategoria>();
                    _valoresCategoria.CollectionChanged += FixupValoresCategoria;
                }
                return _valoresCategoria;
            }
            set
            {
                if (!ReferenceEquals(_valoresCategoria, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_valoresCategoria != null)
                    {
                        _valoresCategoria.CollectionChanged -= FixupValoresCategoria;
                    }
                    _valoresCategoria = value;
                    if (_valoresCategoria != null)
                    {
                        _valoresCategoria.CollectionChanged += FixupValoresCategoria;
                    }
                    if (!ChangeTracker.ManualPropertySet)	OnNavigationPropertyChanged("ValoresCategoria");
                }
            }
        }
        private TrackableCollection<ValorCategoria> _valoresCategoria;
        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter, including IDProducto.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified. Setting a value back
            // to its original still leaves the entity Modified.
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
        /// Used for navigation properties. It notifies listeners but leaves the state alone,
        /// because the Fixup methods record reference changes instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit INotifyPropertyChanged implementation over the private _propertyChanged, so
        /// subscribers must go through the interface.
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
        /// <summary>
        /// Filled on demand by the ChangeTracker getter.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Lazily created, so every access finds a tracker. The setter moves the
        /// HandleObjectStateChanging subscription from the old tracker to the new one.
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
    
        /// <summary>
        /// When this product moves to Deleted, all its navigation properties are emptied through
        /// their setters and handlers.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association
        // that performs cascading deletes.
        // This event handler will process notifications that occur when
        // the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // The sender is not inspected, so any tracker this handler is subscribed to can
            // trigger the deletion.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True between OnDeserializing and OnDeserialized. While set, key setters skip reference
        /// clearing and every Fixup method returns at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {		
            IsDeserializing = false;
            // Every deserialized Producto comes back with tracking on. Replacing a whole
            // collection then throws unless ManualPropertySet is set.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Each line goes through its own setter or the collection's handler. Nulling CurvaTalles,
        /// ImagenPrincipal, ProductoSustituto, Talleria and Temporada also nulls their keys.
        /// TipoProducto, UnidadGestion and the three Unidad references leave their keys in place.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CurvaTalles = null;
            // Each collection is subscribed to its Fixup handler, so whatever items the collection
            // reports as removed are detached and recorded there.
            ResultadosPreguntasEncuesta.Clear();
            ImagenPrincipal = null;
            LiquidacionesProducto.Clear();
            ProductosEmpresa.Clear();
            ProductosQueSustituye.Clear();
            ProductoSustituto = null;
            ProductosRelacionadosOrigen.Clear();
            ProductosRelacionadosDestino.Clear();
            Restricciones.Clear();
            Talleria = null;
            Temporada = null;
            TipoProducto = null;
            UnidadMedida = null;
            UnidadVtaDefecto = null;
            UnidadStockDefecto = null;
            UnidadGestion = null;
            SKUs.Clear();
            Encuestas.Clear();
            Mailings.Clear();
            Imagenes.Clear();
            ValoresCategoria.Clear();
        }
        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps the CurvaTalles association consistent after the reference changes. It removes
        /// this from the previous CurvaTalles.Productos and adds it to the new one if missing. It
        /// then copies the new key or, when the reference is cleared and skipKeys is false, nulls
        /// IDCurvaTalles. No call in this class passes skipKeys.
        /// </summary>
        private void FixupCurvaTalles(CurvaTalles previousValue, bool skipKeys = false)
        {
            // During deserialization, related objects and keys are filled independently, so no
            // cross-updates happen.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep this from being removed or added twice when the inverse
            // side is already up to date.
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (CurvaTalles != null)
            {
                if (!CurvaTalles.Productos.Contains(this))
                {
                    CurvaTalles.Productos.Add(this);
                }
                // Copying the key re-enters IDCurvaTalles, whose own check then sees the matching
                // reference and keeps it.
                if (IDCurvaTalles != CurvaTalles.IDCurvaTalles)
                {
                    IDCurvaTalles = CurvaTalles.IDCurvaTalles;
                }
            }
            else if (!skipKeys)
            {
                // Example: clearing a CurvaTalles with key 4 sets IDCurvaTalles from 4 to null,
                // recording 4 as its original.
                IDCurvaTalles = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Revert detection: if the stored original is the object now assigned, the entry
                // is dropped. Example: A then B records A; assigning A again removes the entry
                // rather than recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("CurvaTalles")
                    && (ChangeTracker.OriginalValues["CurvaTalles"] == CurvaTalles))
                {
                    ChangeTracker.OriginalValues.Remove("CurvaTalles");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CurvaTalles", previousValue);
                }
                // A newly attached related entity is brought under tracking, so its own changes
                // are recorded too.
                if (CurvaTalles != null && !CurvaTalles.ChangeTracker.ChangeTrackingEnabled)
                {
                    CurvaTalles.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupCurvaTalles for ImagenPrincipal, with Imagen.ProductosImagenPrincipal
        /// as the inverse and IDImagen as the key source.
        /// </summary>
        private void FixupImagenPrincipal(Imagen previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ProductosImagenPrincipal.Contains(this))
            {
                previousValue.ProductosImagenPrincipal.Remove(this);
            }
    
            if (ImagenPrincipal != null)
            {
                if (!ImagenPrincipal.ProductosImagenPrincipal.Contains(this))
                {
                    ImagenPrincipal.ProductosImagenPrincipal.Add(this);
                }
                if (IDImagenPrincipal != ImagenPrincipal.IDImagen)
                {
                    IDImagenPrincipal = ImagenPrincipal.IDImagen;
                }
            }
            else if (!skipKeys)
            {
                // Clearing the reference nulls IDImagenPrincipal as well.
                IDImagenPrincipal = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenPrincipal")
                    && (ChangeTracker.OriginalValues["ImagenPrincipal"] == ImagenPrincipal))
                {
                    ChangeTracker.OriginalValues.Remove("ImagenPrincipal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImagenPrincipal", previousValue);
                }
                // Tracking is started on the new image only when this product is tracked itself.
                if (ImagenPrincipal != null && !ImagenPrincipal.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImagenPrincipal.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Self-referencing fixup whose inverse is ProductosQueSustituye on the other Producto.
        /// Adding this there re-enters that product's FixupProductosQueSustituye, which assigns
        /// ProductoSustituto again. The same instance is already stored, so the setter's
        /// ReferenceEquals check ends the loop.
        /// </summary>
        private void FixupProductoSustituto(Producto previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ProductosQueSustituye.Contains(this))
            {
                previousValue.ProductosQueSustituye.Remove(this);
            }
    
            if (ProductoSustituto != null)
            {
                if (!ProductoSustituto.ProductosQueSustituye.Contains(this))
                {
                    ProductoSustituto.ProductosQueSustituye.Add(this);
                }
                // Example: a substitute with IDProducto 12 sets IDProductoSustituto to 12. That
                // key setter sees the same reference with a matching key and keeps it.
                if (IDProductoSustituto != ProductoSustituto.IDProducto)
                {
                    IDProductoSustituto = ProductoSustituto.IDProducto;
                }
            }
            else if (!skipKeys)
            {
                // Clearing the substitute nulls the key, so the product no longer refers to any
                // substitute by ID either.
                IDProductoSustituto = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles, under the name ProductoSustituto.
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoSustituto")
                    && (ChangeTracker.OriginalValues["ProductoSustituto"] == ProductoSustituto))
                {
                    ChangeTracker.OriginalValues.Remove("ProductoSustituto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProductoSustituto", previousValue);
                }
                // Starts tracking on the substitute so edits to it are recorded alongside this
                // product's.
                if (ProductoSustituto != null && !ProductoSustituto.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProductoSustituto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for Talleria, with Talleria.Productos as the inverse and IDTalleria as the
        /// key.
        /// </summary>
        private void FixupTalleria(TalleriaProducto previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (Talleria != null)
            {
                if (!Talleria.Productos.Contains(this))
                {
                    Talleria.Productos.Add(this);
                }
                if (IDTalleria != Talleria.IDTalleria)
                {
                    IDTalleria = Talleria.IDTalleria;
                }
            }
            else if (!skipKeys)
            {
                // Reached when Validate clears Talleria because RequiereTalle is false.
                IDTalleria = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("Talleria")
                    && (ChangeTracker.OriginalValues["Talleria"] == Talleria))
                {
                    ChangeTracker.OriginalValues.Remove("Talleria");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Talleria", previousValue);
                }
                if (Talleria != null && !Talleria.ChangeTracker.ChangeTrackingEnabled)
                {
                    Talleria.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps for Temporada, with Temporada.Productos as the inverse and IDTemporada as the
        /// key.
        /// </summary>
        private void FixupTemporada(Temporada previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (Temporada != null)
            {
                if (!Temporada.Productos.Contains(this))
                {
                    Temporada.Productos.Add(this);
                }
                if (IDTemporada != Temporada.IDTemporada)
                {
                    IDTemporada = Temporada.IDTemporada;
                }
            }
            else if (!skipKeys)
            {
                // With the key null, TemporadaString falls back to the Temporalidad label.
                IDTemporada = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada")
                    && (ChangeTracker.OriginalValues["Temporada"] == Temporada))
                {
                    ChangeTracker.OriginalValues.Remove("Temporada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                }
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled)
                {
                    Temporada.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Variant without skipKeys and without a clearing branch. A null TipoProducto leaves
        /// IDTipoProducto as it was, since the key cannot hold null.
        /// </summary>
        private void FixupTipoProducto(TipoProducto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (TipoProducto != null)
            {
                if (!TipoProducto.Productos.Contains(this))
                {
                    TipoProducto.Productos.Add(this);
                }
                // Only a set reference rewrites the key. Example: replacing type 3 with type 8
                // changes IDTipoProducto from 3 to 8, while clearing it keeps 3.
                if (IDTipoProducto != TipoProducto.IDTipoProducto)
                {
                    IDTipoProducto = TipoProducto.IDTipoProducto;
                }
            }
    
            // Same revert detection as FixupCurvaTalles.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoProducto")
                    && (ChangeTracker.OriginalValues["TipoProducto"] == TipoProducto))
                {
                    ChangeTracker.OriginalValues.Remove("TipoProducto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoProducto", previousValue);
                }
                if (TipoProducto != null && !TipoProducto.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoProducto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// One-way variant. No inverse collection is updated, only the key and the tracking record,
        /// and clearing the reference keeps IDUnidadMedida.
        /// </summary>
        private void FixupUnidadMedida(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (UnidadMedida != null)
            {
                if (IDUnidadMedida != UnidadMedida.IDUnidad)
                {
                    IDUnidadMedida = UnidadMedida.IDUnidad;
                }
            }
    
            // Same revert detection as FixupCurvaTalles.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadMedida")
                    && (ChangeTracker.OriginalValues["UnidadMedida"] == UnidadMedida))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadMedida");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadMedida", previousValue);
                }
                if (UnidadMedida != null && !UnidadMedida.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadMedida.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same one-way steps as FixupUnidadMedida for UnidadVtaDefecto and IDUnidadVtaDefecto.
        /// </summary>
        private void FixupUnidadVtaDefecto(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (UnidadVtaDefecto != null)
            {
                if (IDUnidadVtaDefecto != UnidadVtaDefecto.IDUnidad)
                {
                    IDUnidadVtaDefecto = UnidadVtaDefecto.IDUnidad;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadVtaDefecto")
                    && (ChangeTracker.OriginalValues["UnidadVtaDefecto"] == UnidadVtaDefecto))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadVtaDefecto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadVtaDefecto", previousValue);
                }
                if (UnidadVtaDefecto != null && !UnidadVtaDefecto.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadVtaDefecto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same one-way steps as FixupUnidadMedida for UnidadStockDefecto and IDUnidadStockDefecto.
        /// </summary>
        private void FixupUnidadStockDefecto(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (UnidadStockDefecto != null)
            {
                if (IDUnidadStockDefecto != UnidadStockDefecto.IDUnidad)
                {
                    IDUnidadStockDefecto = UnidadStockDefecto.IDUnidad;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadStockDefecto")
                    && (ChangeTracker.OriginalValues["UnidadStockDefecto"] == UnidadStockDefecto))
                {
                    ChangeTracker.OriginalValues.Remove("UnidadStockDefecto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UnidadStockDefecto", previousValue);
                }
                if (UnidadStockDefecto != null && !UnidadStockDefecto.ChangeTracker.ChangeTrackingEnabled)
                {
                    UnidadStockDefecto.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Like FixupTipoProducto: UnidadGestion.Productos is maintained, but a null reference
        /// leaves IDUnidadGestion as it was. Validate accepts that kept key when it is non-zero.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Productos.Contains(this))
            {
                previousValue.Productos.Remove(this);
            }
    
            if (UnidadGestion != null)
            {
                if (!UnidadGestion.Productos.Contains(this))
                {
                    UnidadGestion.Productos.Add(this);
                }
                if (IDUnidadGestion != UnidadGestion.IDUnidadGestion)
                {
                    IDUnidadGestion = UnidadGestion.IDUnidadGestion;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same revert detection as FixupCurvaTalles.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion")
                    && (ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion))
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
    
        /// <summary>
        /// Collection handler pattern. Each added item gets this product as its Producto and, with
        /// tracking on, is put under tracking and recorded as an addition. Each removed item loses
        /// its back-reference only if it still points here, and is recorded as a removal.
        /// </summary>
        private void FixupResultadosPreguntasEncuesta(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (EncuestaResultPreg item in e.NewItems)
                {
                    item.Producto = this;
    
                    // With tracking off, items are still linked back but nothing is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ResultadosPreguntasEncuesta", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (EncuestaResultPreg item in e.OldItems)
                {
                    // The ReferenceEquals guard avoids wiping the back-reference of an item
                    // already assigned to another product.
                    if (ReferenceEquals(item.Producto, this))
                    {
                        item.Producto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResultadosPreguntasEncuesta", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handler pattern for LiquidacionProducto children.
        /// </summary>
        private void FixupLiquidacionesProducto(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (LiquidacionProducto item in e.NewItems)
                {
                    item.Producto = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LiquidacionesProducto", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LiquidacionProducto item in e.OldItems)
                {
                    // Same guard against clearing an item already moved elsewhere.
                    if (ReferenceEquals(item.Producto, this))
                    {
                        item.Producto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiquidacionesProducto", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Adds cascade wiring to the pattern. Each added item subscribes its HandleCascadeDelete
        /// to this product's tracker, and each removed item unsubscribes, so only current members
        /// react to this product's state changes.
        /// </summary>
        private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    item.Producto = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
                    }
    
                    // Subscribed whether or not tracking is on.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Producto, this))
                    {
                        item.Producto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                    }
    
                    // Unsubscribing keeps a removed item from reacting to this product's later
                    // state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Inverse of ProductoSustituto. Setting item.ProductoSustituto to this runs the item's
        /// FixupProductoSustituto. That fixup finds the item already in this collection and sets
        /// the item's IDProductoSustituto to this IDProducto.
        /// </summary>
        private void FixupProductosQueSustituye(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Producto item in e.NewItems)
                {
                    item.ProductoSustituto = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosQueSustituye", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Producto item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoSustituto, this))
                    {
                        // Clearing the reference also nulls the item's IDProductoSustituto through
                        // its fixup.
                        item.ProductoSustituto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosQueSustituye", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// ProductoRelacionado entries are dependent rows. With tracking on, a removed entry is
        /// recorded as removed and marked deleted unless it is Added, in which case it is only
        /// detached. Cascade wiring matches FixupProductosEmpresa.
        /// </summary>
        private void FixupProductosRelacionadosOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductoRelacionado item in e.NewItems)
                {
                    item.ProductoOrigen = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosRelacionadosOrigen", item);
                    }
    
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductoRelacionado item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoOrigen, this))
                    {
                        item.ProductoOrigen = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosRelacionadosOrigen", item);            
                        // Example: an entry in state Modified that is removed here ends up
                        // Deleted, while one in state Added stays Added and is only detached.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
    
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same as FixupProductosRelacionadosOrigen for the ProductoDestino side, so removing an
        /// entry from either side marks it deleted.
        /// </summary>
        private void FixupProductosRelacionadosDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductoRelacionado item in e.NewItems)
                {
                    item.ProductoDestino = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosRelacionadosDestino", item);
                    }
    
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductoRelacionado item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoDestino, this))
                    {
                        item.ProductoDestino = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosRelacionadosDestino", item);            
                        // Same rule as the origin side: only entries that are not Added get
                        // deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
    
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// FixupProductosEmpresa's cascade pattern applied to ProductoRestriccion.
        /// </summary>
        private void FixupRestricciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProductoRestriccion item in e.NewItems)
                {
                    item.Producto = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Restricciones", item);
                    }
    
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProductoRestriccion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Producto, this))
                    {
                        item.Producto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Restricciones", item);
                    }
    
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// FixupProductosEmpresa's cascade pattern applied to SKU children.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SKU item in e.NewItems)
                {
                    item.Producto = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
    
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Producto, this))
                    {
                        item.Producto = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
    
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Many-to-many handler. Instead of a back-reference, this product is added to or removed
        /// from the Encuesta's own Productos, guarded by Contains so it appears there only once. No
        /// cascade wiring applies.
        /// </summary>
        private void FixupEncuestas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Encuesta item in e.NewItems)
                {
                    if (!item.Productos.Contains(this))
                    {
                        item.Productos.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Encuestas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Encuesta item in e.OldItems)
                {
                    if (item.Productos.Contains(this))
                    {
                        item.Productos.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Encuestas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same many-to-many handler for Mailing.Productos.
        /// </summary>
        private void FixupMailings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Mailing item in e.NewItems)
                {
                    if (!item.Productos.Contains(this))
                    {
                        item.Productos.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Mailings", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Mailing item in e.OldItems)
                {
                    if (item.Productos.Contains(this))
                    {
                        item.Productos.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Mailings", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same many-to-many handler for Imagen.Productos, unrelated to ImagenPrincipal.
        /// </summary>
        private void FixupImagenes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Imagen item in e.NewItems)
                {
                    if (!item.Productos.Contains(this))
                    {
                        item.Productos.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Imagenes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Imagen item in e.OldItems)
                {
                    if (item.Productos.Contains(this))
                    {
                        item.Productos.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Imagenes", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same many-to-many handler for ValorCategoria.Productos.
        /// </summary>
        private void FixupValoresCategoria(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ValorCategoria item in e.NewItems)
                {
                    if (!item.Productos.Contains(this))
                    {
                        item.Productos.Add(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ValoresCategoria", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ValorCategoria item in e.OldItems)
                {
                    if (item.Productos.Contains(this))
                    {
                        item.Productos.Remove(this);
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ValoresCategoria", item);
                    }
                }
            }
        }

        #endregion
    }
}
