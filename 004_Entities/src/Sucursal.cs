/*
 * Represents a branch as a self-tracking entity. Scalar setters record the old value in
 * ChangeTracker before they overwrite it, and they raise PropertyChanged, which also moves the
 * state to Modified. Each foreign-key id is tied to a reference property: changing the id drops a
 * reference that no longer matches, and setting the reference runs a Fixup method that copies its
 * id back and keeps the other side's inverse collection current. Each collection is created on
 * first read and wired to a Fixup handler, which sets the back-reference on items and records
 * additions and removals. During deserialization every Fixup returns early, and tracking is
 * switched on when deserialization ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [KnownType(typeof(Empresa))]
    [KnownType(typeof(Zona))]
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(Deposito))]
    [KnownType(typeof(ListaPrecioSucursal))]
    [KnownType(typeof(FormularioNumerador))]
    [KnownType(typeof(POS))]
    [KnownType(typeof(MonedaCotizacion))]
    [KnownType(typeof(SKUSucursal))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(ProductoRestriccion))]
    [KnownType(typeof(ResumenStockActual))]
    [KnownType(typeof(StockSucursalLimite))]
    [KnownType(typeof(Orden))]
    [KnownType(typeof(MapeoCodigosSistema))]
    [KnownType(typeof(Notificacion))]
    [KnownType(typeof(Caja))]
    [KnownType(typeof(SucursalEmpleadosVar))]
    [KnownType(typeof(SucursalEmpleadosFijos))]
    [KnownType(typeof(ObjetivoSucursal))]
    [KnownType(typeof(SucursalDatos))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(CategoriaClienteRetailSucursal))]
    [KnownType(typeof(ReservaMercaderia))]
    [KnownType(typeof(SucursalNumeradorDoc))]
    [KnownType(typeof(EntradaSalida))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(Encuesta))]
    [KnownType(typeof(PromocionesGrupo))]
    [KnownType(typeof(PromocionFinanciera))]
    [KnownType(typeof(GrupoSucursales))]
    [KnownType(typeof(TipoMedioPago))]
    [DataContract(IsReference = true)]
    public partial class Sucursal : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID only mirrors the IDSucursal field. Its private setter is empty, so any value written
        /// to ID, for instance by a serializer, is thrown away. The key can only change through
        /// IDSucursal.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSucursal; }
            private set { }
        }

        /// <summary>
        /// Both the static and the instance form return the key property's name, "IDSucursal". Code
        /// that works by property name can find the key without knowing this type.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSucursal"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDSucursal"; } private set { } }
        /// <summary>
        /// HasOnePropertyID is always true, meaning the key is the single property named above and
        /// not a composite.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// This is the key, and it is the only scalar whose setter records no original value. Any
        /// change is either refused or simply overwritten.
        /// </summary>
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                // Assigning the value it already holds does nothing: no exception, no notification
                // and no state change.
                if (_iDSucursal != value)
                {
                    // A key change is allowed only while tracking is off or the state is Added.
                    // For example, an entity that is tracked and Unchanged throws when given a new
                    // id, while one marked Added accepts it. The check runs before the field is
                    // written, so a refused change leaves the old key in place.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSucursal = value;
                    // OnPropertyChanged may move the state to Modified. An Added entity stays
                    // Added, because OnPropertyChanged leaves Added and Deleted untouched.
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;

        /// <summary>
        /// This is the general scalar pattern. Compare, record the old value, store the new one,
        /// then notify. The original value is recorded before the field is overwritten, so the
        /// tracker receives the value that was stored before this assignment.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // String != compares text, not references. Assigning an equal string from another
                // source counts as no change.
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
        /// Nombre is also what ToString returns and what the two-argument constructor sets first.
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

        /// <summary>
        /// Same scalar pattern as Codigo: old value recorded, field replaced, PropertyChanged
        /// raised with the exact property name used as the tracker key.
        /// </summary>
        [DataMember]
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
        /// This is a foreign key whose matching reference is Empresa. Changing the number detaches
        /// a loaded Empresa that no longer matches it. Because the type is a non-nullable long, the
        /// id can never be cleared to "no company".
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
                    // While the serializer is filling the object the reference is left alone. A
                    // reference already read from the stream is therefore not dropped just because
                    // the id arrives in a different order.
                    if (!IsDeserializing)
                    {
                        if (Empresa != null && Empresa.ID != value)
                        {
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        /// <summary>
        /// This field is also written by FixupEmpresa, through the IDEmpresa setter, when a company
        /// reference is assigned.
        /// </summary>
        private long _iDEmpresa;

        /// <summary>
        /// This is a nullable foreign key that goes with Zona. Unlike IDEmpresa, clearing the
        /// reference also clears the id.
        /// </summary>
        [DataMember]
        public long? IDZona
        {
            get { return _iDZona; }
            set
            {
                if (_iDZona != value)
                {
                    ChangeTracker.RecordOriginalValue("IDZona", _iDZona);
                    if (!IsDeserializing)
                    {
                        if (Zona != null && Zona.ID != value)
                        {
                            Zona = null;
                        }
                    }
                    _iDZona = value;
                    OnPropertyChanged("IDZona");
                }
            }
        }
        private long? _iDZona;

        /// <summary>
        /// Nullable foreign key for Direccion. It follows the same detach-then-store order as
        /// IDZona, including the nested clear through FixupDireccion.
        /// </summary>
        [DataMember]
        public long? IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                    if (!IsDeserializing)
                    {
                        // Any loaded Direccion whose ID differs from the new value is dropped,
                        // even when the new value is null.
                        if (Direccion != null && Direccion.ID != value)
                        {
                            Direccion = null;
                        }
                    }
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }
        private long? _iDDireccion;

        /// <summary>
        /// Nullable foreign key for Imagen, the first of two image links. IDImagenReportes is
        /// separate, so the same Imagen can appear under both without conflict.
        /// </summary>
        [DataMember]
        public long? IDImagen
        {
            get { return _iDImagen; }
            set
            {
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    if (!IsDeserializing)
                    {
                        if (Imagen != null && Imagen.ID != value)
                        {
                            Imagen = null;
                        }
                    }
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }
        private long? _iDImagen;

        /// <summary>
        /// Nullable foreign key for ImagenReportes. Its inverse collection on Imagen is Sucursal1,
        /// not Sucursales, and FixupImagenReportes uses that collection.
        /// </summary>
        [DataMember]
        public long? IDImagenReportes
        {
            get { return _iDImagenReportes; }
            set
            {
                if (_iDImagenReportes != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenReportes", _iDImagenReportes);
                    if (!IsDeserializing)
                    {
                        if (ImagenReportes != null && ImagenReportes.ID != value)
                        {
                            ImagenReportes = null;
                        }
                    }
                    _iDImagenReportes = value;
                    OnPropertyChanged("IDImagenReportes");
                }
            }
        }
        private long? _iDImagenReportes;

        /// <summary>
        /// Nullable foreign key for the sales warehouse. It is independent of
        /// IDDepositoTransferencias; both may point at the same Deposito.
        /// </summary>
        [DataMember]
        public long? IDDepositoVentas
        {
            get { return _iDDepositoVentas; }
            set
            {
                if (_iDDepositoVentas != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoVentas", _iDDepositoVentas);
                    if (!IsDeserializing)
                    {
                        if (DepositoVentas != null && DepositoVentas.ID != value)
                        {
                            DepositoVentas = null;
                        }
                    }
                    _iDDepositoVentas = value;
                    OnPropertyChanged("IDDepositoVentas");
                }
            }
        }
        private long? _iDDepositoVentas;

        /// <summary>
        /// Nullable foreign key for the transfers warehouse. It detaches a mismatched
        /// DepositoTransferencias exactly as IDDepositoVentas does.
        /// </summary>
        [DataMember]
        public long? IDDepositoTransferencias
        {
            get { return _iDDepositoTransferencias; }
            set
            {
                if (_iDDepositoTransferencias != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoTransferencias", _iDDepositoTransferencias);
                    if (!IsDeserializing)
                    {
                        if (DepositoTransferencias != null && DepositoTransferencias.ID != value)
                        {
                            DepositoTransferencias = null;
                        }
                    }
                    _iDDepositoTransferencias = value;
                    OnPropertyChanged("IDDepositoTransferencias");
                }
            }
        }
        private long? _iDDepositoTransferencias;

        /// <summary>
        /// Nullable foreign key to another branch, with SucursalPresupuesto as its reference. The
        /// property name is spelled differently from the reference name; both spellings are the
        /// ones the code uses.
        /// </summary>
        [DataMember]
        public long? IDSucursalPrespuestoOutlet
        {
            get { return _iDSucursalPrespuestoOutlet; }
            set
            {
                if (_iDSucursalPrespuestoOutlet != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalPrespuestoOutlet", _iDSucursalPrespuestoOutlet);
                    if (!IsDeserializing)
                    {
                        // The check reads IDSucursal, not ID, on the other branch. Both return the
                        // same field, so the result is the same.
                        if (SucursalPresupuesto != null && SucursalPresupuesto.IDSucursal != value)
                        {
                            SucursalPresupuesto = null;
                        }
                    }
                    _iDSucursalPrespuestoOutlet = value;
                    OnPropertyChanged("IDSucursalPrespuestoOutlet");
                }
            }
        }
        private long? _iDSucursalPrespuestoOutlet;

        /// <summary>
        /// Plain tracked text. A change records the old text and marks the entity Modified unless
        /// it is Added or Deleted.
        /// </summary>
        [DataMember]
        public string Telefono1
        {
            get { return _telefono1; }
            set
            {
                if (_telefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono1", _telefono1);
                    _telefono1 = value;
                    OnPropertyChanged("Telefono1");
                }
            }
        }
        private string _telefono1;

        /// <summary>
        /// Separate from Telefono1; the setters do not link the two values.
        /// </summary>
        [DataMember]
        public string Telefonos
        {
            get { return _telefonos; }
            set
            {
                if (_telefonos != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefonos", _telefonos);
                    _telefonos = value;
                    OnPropertyChanged("Telefonos");
                }
            }
        }
        private string _telefonos;

        /// <summary>
        /// Tracked like every other scalar. The setter does no format check, so any string,
        /// including null, is accepted.
        /// </summary>
        [DataMember]
        public string CodigoValidacionTC
        {
            get { return _codigoValidacionTC; }
            set
            {
                if (_codigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoValidacionTC", _codigoValidacionTC);
                    _codigoValidacionTC = value;
                    OnPropertyChanged("CodigoValidacionTC");
                }
            }
        }
        private string _codigoValidacionTC;

        /// <summary>
        /// Stored as given. Null and the empty string count as different values, so switching
        /// between them is a tracked change.
        /// </summary>
        [DataMember]
        public string MensajeImpresion
        {
            get { return _mensajeImpresion; }
            set
            {
                if (_mensajeImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("MensajeImpresion", _mensajeImpresion);
                    _mensajeImpresion = value;
                    OnPropertyChanged("MensajeImpresion");
                }
            }
        }
        private string _mensajeImpresion;

        /// <summary>
        /// Like the other text fields, changes are recorded and notified. Nothing here checks
        /// length or content.
        /// </summary>
        [DataMember]
        public string PrefijoNumeracion
        {
            get { return _prefijoNumeracion; }
            set
            {
                if (_prefijoNumeracion != value)
                {
                    ChangeTracker.RecordOriginalValue("PrefijoNumeracion", _prefijoNumeracion);
                    _prefijoNumeracion = value;
                    OnPropertyChanged("PrefijoNumeracion");
                }
            }
        }
        private string _prefijoNumeracion;

        /// <summary>
        /// Tracked text. The leading Cont_ in the property name is also the key under which the old
        /// value is recorded.
        /// </summary>
        [DataMember]
        public string Cont_Nro_Aux
        {
            get { return _cont_Nro_Aux; }
            set
            {
                if (_cont_Nro_Aux != value)
                {
                    ChangeTracker.RecordOriginalValue("Cont_Nro_Aux", _cont_Nro_Aux);
                    _cont_Nro_Aux = value;
                    OnPropertyChanged("Cont_Nro_Aux");
                }
            }
        }
        private string _cont_Nro_Aux;

        /// <summary>
        /// Tracked text with the same record-then-notify order as the other scalars.
        /// </summary>
        [DataMember]
        public string Cont_Nro_CC
        {
            get { return _cont_Nro_CC; }
            set
            {
                if (_cont_Nro_CC != value)
                {
                    ChangeTracker.RecordOriginalValue("Cont_Nro_CC", _cont_Nro_CC);
                    _cont_Nro_CC = value;
                    OnPropertyChanged("Cont_Nro_CC");
                }
            }
        }
        private string _cont_Nro_CC;

        /// <summary>
        /// For a bool, a change always flips the value. Assigning the current value records
        /// nothing.
        /// </summary>
        [DataMember]
        public bool CompruebaSeriesYNumeraciones
        {
            get { return _compruebaSeriesYNumeraciones; }
            set
            {
                if (_compruebaSeriesYNumeraciones != value)
                {
                    ChangeTracker.RecordOriginalValue("CompruebaSeriesYNumeraciones", _compruebaSeriesYNumeraciones);
                    _compruebaSeriesYNumeraciones = value;
                    OnPropertyChanged("CompruebaSeriesYNumeraciones");
                }
            }
        }
        private bool _compruebaSeriesYNumeraciones;

        /// <summary>
        /// Setting Borrado only marks a property change. The tracker state becomes Modified, not
        /// Deleted, so ClearNavigationProperties does not run.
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

        /// <summary>
        /// Audit value kept with the same tracking as any other scalar. This setter does not fill
        /// it in automatically.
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

        /// <summary>
        /// DateTime equality compares ticks only. Changing only the Kind of an otherwise equal
        /// value is not seen as a change.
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

        /// <summary>
        /// Nullable audit id. Moving from null to a value, or back, is a tracked change.
        /// </summary>
        [DataMember]
        public long? UsrModificacion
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
        private long? _usrModificacion;

        /// <summary>
        /// Nullable timestamp. Lifted != treats null and any date as different and two nulls as
        /// equal.
        /// </summary>
        [DataMember]
        public DateTime? FechaModificacion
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
        private DateTime? _fechaModificacion;

        /// <summary>
        /// Arrays are compared by reference. Assigning a new array with the same bytes still
        /// records the old array and marks the entity Modified.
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// This is a reference property. The guard uses ReferenceEquals, so a different object that
        /// represents the same company still counts as a change.
        /// </summary>
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    // With ManualPropertySet on, the field is swapped without fixup or
                    // notification. previousValue stays null, and the foreign key and inverse
                    // collections are not touched. Otherwise FixupEmpresa gets the old object so
                    // it can detach this branch from it.
                    Empresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        // Navigation changes raise PropertyChanged but do not mark the entity
                        // Modified. Only the id change that FixupEmpresa may cause does that.
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        /// <summary>
        /// Setting Zona runs FixupZona, which moves this branch between the zones' Sucursales lists
        /// and copies the zone's ID into IDZona, or null when cleared.
        /// </summary>
        [DataMember]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                if (!ReferenceEquals(_zona, value))
                {
                    Zona previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _zona;
                    _zona = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupZona(previousValue);
                        OnNavigationPropertyChanged("Zona");
                    }
                }
            }
        }
        private Zona _zona;

        /// <summary>
        /// Setting Direccion runs FixupDireccion. That method uses the address's Sucursals
        /// collection as the inverse list and keeps IDDireccion in step.
        /// </summary>
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    Direccion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _direccion;
                    _direccion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDireccion(previousValue);
                        OnNavigationPropertyChanged("Direccion");
                    }
                }
            }
        }
        private Direccion _direccion;

        /// <summary>
        /// Setting Imagen runs FixupImagen, which uses Imagen.Sucursales as the inverse list and
        /// keeps IDImagen in step.
        /// </summary>
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
            set
            {
                if (!ReferenceEquals(_imagen, value))
                {
                    Imagen previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _imagen;
                    _imagen = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagen(previousValue);
                        OnNavigationPropertyChanged("Imagen");
                    }
                }
            }
        }
        private Imagen _imagen;

        /// <summary>
        /// Same type as Imagen but a separate link. FixupImagenReportes keeps IDImagenReportes and
        /// Imagen.Sucursal1 in step.
        /// </summary>
        [DataMember]
        public Imagen ImagenReportes
        {
            get { return _imagenReportes; }
            set
            {
                if (!ReferenceEquals(_imagenReportes, value))
                {
                    Imagen previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _imagenReportes;
                    _imagenReportes = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupImagenReportes(previousValue);
                        OnNavigationPropertyChanged("ImagenReportes");
                    }
                }
            }
        }
        private Imagen _imagenReportes;

        /// <summary>
        /// Setting DepositoVentas runs FixupDepositoVentas. That method copies the id but touches
        /// no collection on the Deposito.
        /// </summary>
        [DataMember]
        public Deposito DepositoVentas
        {
            get { return _depositoVentas; }
            set
            {
                if (!ReferenceEquals(_depositoVentas, value))
                {
                    Deposito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _depositoVentas;
                    _depositoVentas = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoVentas(previousValue);
                        OnNavigationPropertyChanged("DepositoVentas");
                    }
                }
            }
        }
        private Deposito _depositoVentas;

        /// <summary>
        /// Same as DepositoVentas but tied to IDDepositoTransferencias. One Deposito object may be
        /// assigned to both properties.
        /// </summary>
        [DataMember]
        public Deposito DepositoTransferencias
        {
            get { return _depositoTransferencias; }
            set
            {
                if (!ReferenceEquals(_depositoTransferencias, value))
                {
                    Deposito previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _depositoTransferencias;
                    _depositoTransferencias = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDepositoTransferencias(previousValue);
                        OnNavigationPropertyChanged("DepositoTransferencias");
                    }
                }
            }
        }
        private Deposito _depositoTransferencias;

        /// <summary>
        /// This property refers to another branch of the same type. FixupSucursalPresupuesto keeps
        /// IDSucursalPrespuestoOutlet in step, and there is no inverse collection to maintain.
        /// </summary>
        [DataMember]
        public Sucursal SucursalPresupuesto
        {
            get { return _sucursalPresupuesto; }
            set
            {
                if (!ReferenceEquals(_sucursalPresupuesto, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursalPresupuesto;
                    _sucursalPresupuesto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalPresupuesto(previousValue);
                        OnNavigationPropertyChanged("SucursalPresupuesto");
                    }
                }
            }
        }
        private Sucursal _sucursalPresupuesto;

        /// <summary>
        /// This is a one-to-many collection. The getter creates it on first read, so reading never
        /// returns null. Every later add or remove passes through FixupDepositos.
        /// </summary>
        [DataMember]
        public TrackableCollection<Deposito> Depositos
        {
            get
            {
                // The handler is attached at creation time, so items added to a freshly read empty
                // collection are already fixed up.
                if (_depositos == null)
                {
                    _depositos = new TrackableCollection<Deposito>();
                    _depositos.CollectionChanged += FixupDepositos;
                }
                return _depositos;
            }
            set
            {
                if (!ReferenceEquals(_depositos, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. Callers add and remove items instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one. Edits to a
                    // discarded collection are then ignored, and edits to the new one are fixed
                    // up.
                    if (_depositos != null)
                    {
                        _depositos.CollectionChanged -= FixupDepositos;
                    }
                    // Items already in the assigned collection get no fixup, because assigning
                    // raises no CollectionChanged. Only later edits are handled.
                    _depositos = value;
                    if (_depositos != null)
                    {
                        _depositos.CollectionChanged += FixupDepositos;
                    }
                    // With ManualPropertySet on, the swap is silent: no PropertyChanged is raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Depositos");
                }
            }
        }
        private TrackableCollection<Deposito> _depositos;

        /// <summary>
        /// Price-list links for this branch. Adding one through FixupListasPrecios sets its
        /// Sucursal to this branch.
        /// </summary>
        [DataMember]
        public TrackableCollection<ListaPrecioSucursal> ListasPrecios
        {
            get
            {
                if (_listasPrecios == null)
                {
                    _listasPrecios = new TrackableCollection<ListaPrecioSucursal>();
                    _listasPrecios.CollectionChanged += FixupListasPrecios;
                }
                return _listasPrecios;
            }
            set
            {
                if (!ReferenceEquals(_listasPrecios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged -= FixupListasPrecios;
                    }
                    _listasPrecios = value;
                    if (_listasPrecios != null)
                    {
                        _listasPrecios.CollectionChanged += FixupListasPrecios;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasPrecios");
                }
            }
        }
        private TrackableCollection<ListaPrecioSucursal> _listasPrecios;

        /// <summary>
        /// The property is named Impresoras but holds FormularioNumerador items. FixupImpresoras
        /// sets each item's Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<FormularioNumerador> Impresoras
        {
            get
            {
                if (_impresoras == null)
                {
                    _impresoras = new TrackableCollection<FormularioNumerador>();
                    _impresoras.CollectionChanged += FixupImpresoras;
                }
                return _impresoras;
            }
            set
            {
                if (!ReferenceEquals(_impresoras, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_impresoras != null)
                    {
                        _impresoras.CollectionChanged -= FixupImpresoras;
                    }
                    _impresoras = value;
                    if (_impresoras != null)
                    {
                        _impresoras.CollectionChanged += FixupImpresoras;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Impresoras");
                }
            }
        }
        private TrackableCollection<FormularioNumerador> _impresoras;

        /// <summary>
        /// Items added here get their Sucursal set to this branch by FixupPOSs. Removed items lose
        /// it only if they still point here.
        /// </summary>
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged -= FixupPOSs;
                    }
                    _pOSs = value;
                    if (_pOSs != null)
                    {
                        _pOSs.CollectionChanged += FixupPOSs;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSs");
                }
            }
        }
        private TrackableCollection<POS> _pOSs;

        /// <summary>
        /// Exchange-rate entries kept per branch. FixupMonedasCotizaciones assigns their Sucursal
        /// on add.
        /// </summary>
        [DataMember]
        public TrackableCollection<MonedaCotizacion> MonedasCotizaciones
        {
            get
            {
                if (_monedasCotizaciones == null)
                {
                    _monedasCotizaciones = new TrackableCollection<MonedaCotizacion>();
                    _monedasCotizaciones.CollectionChanged += FixupMonedasCotizaciones;
                }
                return _monedasCotizaciones;
            }
            set
            {
                if (!ReferenceEquals(_monedasCotizaciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_monedasCotizaciones != null)
                    {
                        _monedasCotizaciones.CollectionChanged -= FixupMonedasCotizaciones;
                    }
                    _monedasCotizaciones = value;
                    if (_monedasCotizaciones != null)
                    {
                        _monedasCotizaciones.CollectionChanged += FixupMonedasCotizaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MonedasCotizaciones");
                }
            }
        }
        private TrackableCollection<MonedaCotizacion> _monedasCotizaciones;

        /// <summary>
        /// Per-branch SKU records. FixupSKUs keeps each item's Sucursal pointing here while it is
        /// in the list.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUSucursal> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<SKUSucursal>();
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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
        private TrackableCollection<SKUSucursal> _sKUs;

        /// <summary>
        /// Unlike most collections here, the back-reference set on each item is SucursalCreacion,
        /// not Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<Cliente> Clientes
        {
            get
            {
                if (_clientes == null)
                {
                    _clientes = new TrackableCollection<Cliente>();
                    _clientes.CollectionChanged += FixupClientes;
                }
                return _clientes;
            }
            set
            {
                if (!ReferenceEquals(_clientes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged -= FixupClientes;
                    }
                    _clientes = value;
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged += FixupClientes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Clientes");
                }
            }
        }
        private TrackableCollection<Cliente> _clientes;

        /// <summary>
        /// FixupRestriccionesProductos sets Sucursal on each restriction added and clears it on
        /// removal if it still points here.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoRestriccion> RestriccionesProductos
        {
            get
            {
                if (_restriccionesProductos == null)
                {
                    _restriccionesProductos = new TrackableCollection<ProductoRestriccion>();
                    _restriccionesProductos.CollectionChanged += FixupRestriccionesProductos;
                }
                return _restriccionesProductos;
            }
            set
            {
                if (!ReferenceEquals(_restriccionesProductos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_restriccionesProductos != null)
                    {
                        _restriccionesProductos.CollectionChanged -= FixupRestriccionesProductos;
                    }
                    _restriccionesProductos = value;
                    if (_restriccionesProductos != null)
                    {
                        _restriccionesProductos.CollectionChanged += FixupRestriccionesProductos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RestriccionesProductos");
                }
            }
        }
        private TrackableCollection<ProductoRestriccion> _restriccionesProductos;

        /// <summary>
        /// Stock summary rows. FixupResumenesStockActual gives them this branch as Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<ResumenStockActual> ResumenesStockActual
        {
            get
            {
                if (_resumenesStockActual == null)
                {
                    _resumenesStockActual = new TrackableCollection<ResumenStockActual>();
                    _resumenesStockActual.CollectionChanged += FixupResumenesStockActual;
                }
                return _resumenesStockActual;
            }
            set
            {
                if (!ReferenceEquals(_resumenesStockActual, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_resumenesStockActual != null)
                    {
                        _resumenesStockActual.CollectionChanged -= FixupResumenesStockActual;
                    }
                    _resumenesStockActual = value;
                    if (_resumenesStockActual != null)
                    {
                        _resumenesStockActual.CollectionChanged += FixupResumenesStockActual;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ResumenesStockActual");
                }
            }
        }
        private TrackableCollection<ResumenStockActual> _resumenesStockActual;

        /// <summary>
        /// One of two collections of the same item type. Items here get SucursalOrigen, while
        /// LimitesStockDestino sets SucursalDestino, so a limit can belong to one list of each
        /// branch.
        /// </summary>
        [DataMember]
        public TrackableCollection<StockSucursalLimite> LimitesStockOrigen
        {
            get
            {
                if (_limitesStockOrigen == null)
                {
                    _limitesStockOrigen = new TrackableCollection<StockSucursalLimite>();
                    _limitesStockOrigen.CollectionChanged += FixupLimitesStockOrigen;
                }
                return _limitesStockOrigen;
            }
            set
            {
                if (!ReferenceEquals(_limitesStockOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_limitesStockOrigen != null)
                    {
                        _limitesStockOrigen.CollectionChanged -= FixupLimitesStockOrigen;
                    }
                    _limitesStockOrigen = value;
                    if (_limitesStockOrigen != null)
                    {
                        _limitesStockOrigen.CollectionChanged += FixupLimitesStockOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("LimitesStockOrigen");
                }
            }
        }
        private TrackableCollection<StockSucursalLimite> _limitesStockOrigen;

        /// <summary>
        /// Items added here get SucursalDestino set to this branch. Their SucursalOrigen is left as
        /// it was.
        /// </summary>
        [DataMember]
        public TrackableCollection<StockSucursalLimite> LimitesStockDestino
        {
            get
            {
                if (_limitesStockDestino == null)
                {
                    _limitesStockDestino = new TrackableCollection<StockSucursalLimite>();
                    _limitesStockDestino.CollectionChanged += FixupLimitesStockDestino;
                }
                return _limitesStockDestino;
            }
            set
            {
                if (!ReferenceEquals(_limitesStockDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_limitesStockDestino != null)
                    {
                        _limitesStockDestino.CollectionChanged -= FixupLimitesStockDestino;
                    }
                    _limitesStockDestino = value;
                    if (_limitesStockDestino != null)
                    {
                        _limitesStockDestino.CollectionChanged += FixupLimitesStockDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("LimitesStockDestino");
                }
            }
        }
        private TrackableCollection<StockSucursalLimite> _limitesStockDestino;

        /// <summary>
        /// The back-reference for these orders is SucursalRecepcion. FixupOrdenes sets it on add
        /// and clears it on removal if it still points here.
        /// </summary>
        [DataMember]
        public TrackableCollection<Orden> Ordenes
        {
            get
            {
                if (_ordenes == null)
                {
                    _ordenes = new TrackableCollection<Orden>();
                    _ordenes.CollectionChanged += FixupOrdenes;
                }
                return _ordenes;
            }
            set
            {
                if (!ReferenceEquals(_ordenes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ordenes != null)
                    {
                        _ordenes.CollectionChanged -= FixupOrdenes;
                    }
                    _ordenes = value;
                    if (_ordenes != null)
                    {
                        _ordenes.CollectionChanged += FixupOrdenes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Ordenes");
                }
            }
        }
        private TrackableCollection<Orden> _ordenes;

        /// <summary>
        /// FixupMapeosCodigoSistema sets Sucursal on each mapping added to this list.
        /// </summary>
        [DataMember]
        public TrackableCollection<MapeoCodigosSistema> MapeosCodigoSistema
        {
            get
            {
                if (_mapeosCodigoSistema == null)
                {
                    _mapeosCodigoSistema = new TrackableCollection<MapeoCodigosSistema>();
                    _mapeosCodigoSistema.CollectionChanged += FixupMapeosCodigoSistema;
                }
                return _mapeosCodigoSistema;
            }
            set
            {
                if (!ReferenceEquals(_mapeosCodigoSistema, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mapeosCodigoSistema != null)
                    {
                        _mapeosCodigoSistema.CollectionChanged -= FixupMapeosCodigoSistema;
                    }
                    _mapeosCodigoSistema = value;
                    if (_mapeosCodigoSistema != null)
                    {
                        _mapeosCodigoSistema.CollectionChanged += FixupMapeosCodigoSistema;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MapeosCodigoSistema");
                }
            }
        }
        private TrackableCollection<MapeoCodigosSistema> _mapeosCodigoSistema;

        /// <summary>
        /// Notifications where this branch is the origin. FixupNotificacionesOrigen writes
        /// SucursalOrigen.
        /// </summary>
        [DataMember]
        public TrackableCollection<Notificacion> NotificacionesOrigen
        {
            get
            {
                if (_notificacionesOrigen == null)
                {
                    _notificacionesOrigen = new TrackableCollection<Notificacion>();
                    _notificacionesOrigen.CollectionChanged += FixupNotificacionesOrigen;
                }
                return _notificacionesOrigen;
            }
            set
            {
                if (!ReferenceEquals(_notificacionesOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_notificacionesOrigen != null)
                    {
                        _notificacionesOrigen.CollectionChanged -= FixupNotificacionesOrigen;
                    }
                    _notificacionesOrigen = value;
                    if (_notificacionesOrigen != null)
                    {
                        _notificacionesOrigen.CollectionChanged += FixupNotificacionesOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("NotificacionesOrigen");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificacionesOrigen;

        /// <summary>
        /// Notifications where this branch is the destination. FixupNotificacionesDestino writes
        /// SucursalDestino. A notification can be in one branch's origin list and another's
        /// destination list.
        /// </summary>
        [DataMember]
        public TrackableCollection<Notificacion> NotificacionesDestino
        {
            get
            {
                if (_notificacionesDestino == null)
                {
                    _notificacionesDestino = new TrackableCollection<Notificacion>();
                    _notificacionesDestino.CollectionChanged += FixupNotificacionesDestino;
                }
                return _notificacionesDestino;
            }
            set
            {
                if (!ReferenceEquals(_notificacionesDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_notificacionesDestino != null)
                    {
                        _notificacionesDestino.CollectionChanged -= FixupNotificacionesDestino;
                    }
                    _notificacionesDestino = value;
                    if (_notificacionesDestino != null)
                    {
                        _notificacionesDestino.CollectionChanged += FixupNotificacionesDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("NotificacionesDestino");
                }
            }
        }
        private TrackableCollection<Notificacion> _notificacionesDestino;

        /// <summary>
        /// FixupCajas sets each Caja's Sucursal to this branch when it is added.
        /// </summary>
        [DataMember]
        public TrackableCollection<Caja> Cajas
        {
            get
            {
                if (_cajas == null)
                {
                    _cajas = new TrackableCollection<Caja>();
                    _cajas.CollectionChanged += FixupCajas;
                }
                return _cajas;
            }
            set
            {
                if (!ReferenceEquals(_cajas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cajas != null)
                    {
                        _cajas.CollectionChanged -= FixupCajas;
                    }
                    _cajas = value;
                    if (_cajas != null)
                    {
                        _cajas.CollectionChanged += FixupCajas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Cajas");
                }
            }
        }
        private TrackableCollection<Caja> _cajas;

        /// <summary>
        /// Variable-staff rows. FixupEmpleadosVar assigns their Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalEmpleadosVar> EmpleadosVar
        {
            get
            {
                if (_empleadosVar == null)
                {
                    _empleadosVar = new TrackableCollection<SucursalEmpleadosVar>();
                    _empleadosVar.CollectionChanged += FixupEmpleadosVar;
                }
                return _empleadosVar;
            }
            set
            {
                if (!ReferenceEquals(_empleadosVar, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empleadosVar != null)
                    {
                        _empleadosVar.CollectionChanged -= FixupEmpleadosVar;
                    }
                    _empleadosVar = value;
                    if (_empleadosVar != null)
                    {
                        _empleadosVar.CollectionChanged += FixupEmpleadosVar;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EmpleadosVar");
                }
            }
        }
        private TrackableCollection<SucursalEmpleadosVar> _empleadosVar;

        /// <summary>
        /// Fixed-staff rows, kept in a collection separate from EmpleadosVar. FixupEmpleadosFijos
        /// assigns their Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalEmpleadosFijos> EmpleadosFijos
        {
            get
            {
                if (_empleadosFijos == null)
                {
                    _empleadosFijos = new TrackableCollection<SucursalEmpleadosFijos>();
                    _empleadosFijos.CollectionChanged += FixupEmpleadosFijos;
                }
                return _empleadosFijos;
            }
            set
            {
                if (!ReferenceEquals(_empleadosFijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empleadosFijos != null)
                    {
                        _empleadosFijos.CollectionChanged -= FixupEmpleadosFijos;
                    }
                    _empleadosFijos = value;
                    if (_empleadosFijos != null)
                    {
                        _empleadosFijos.CollectionChanged += FixupEmpleadosFijos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EmpleadosFijos");
                }
            }
        }
        private TrackableCollection<SucursalEmpleadosFijos> _empleadosFijos;

        /// <summary>
        /// Branch targets. FixupObjetivos sets each item's Sucursal on add.
        /// </summary>
        [DataMember]
        public TrackableCollection<ObjetivoSucursal> Objetivos
        {
            get
            {
                if (_objetivos == null)
                {
                    _objetivos = new TrackableCollection<ObjetivoSucursal>();
                    _objetivos.CollectionChanged += FixupObjetivos;
                }
                return _objetivos;
            }
            set
            {
                if (!ReferenceEquals(_objetivos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_objetivos != null)
                    {
                        _objetivos.CollectionChanged -= FixupObjetivos;
                    }
                    _objetivos = value;
                    if (_objetivos != null)
                    {
                        _objetivos.CollectionChanged += FixupObjetivos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Objetivos");
                }
            }
        }
        private TrackableCollection<ObjetivoSucursal> _objetivos;

        /// <summary>
        /// FixupDatos links each SucursalDatos row back to this branch through its Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalDatos> Datos
        {
            get
            {
                if (_datos == null)
                {
                    _datos = new TrackableCollection<SucursalDatos>();
                    _datos.CollectionChanged += FixupDatos;
                }
                return _datos;
            }
            set
            {
                if (!ReferenceEquals(_datos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_datos != null)
                    {
                        _datos.CollectionChanged -= FixupDatos;
                    }
                    _datos = value;
                    if (_datos != null)
                    {
                        _datos.CollectionChanged += FixupDatos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Datos");
                }
            }
        }
        private TrackableCollection<SucursalDatos> _datos;

        /// <summary>
        /// Orders that start at this branch. FixupPedidosOrigen writes SucursalOrigen.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> PedidosOrigen
        {
            get
            {
                if (_pedidosOrigen == null)
                {
                    _pedidosOrigen = new TrackableCollection<Pedido>();
                    _pedidosOrigen.CollectionChanged += FixupPedidosOrigen;
                }
                return _pedidosOrigen;
            }
            set
            {
                if (!ReferenceEquals(_pedidosOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidosOrigen != null)
                    {
                        _pedidosOrigen.CollectionChanged -= FixupPedidosOrigen;
                    }
                    _pedidosOrigen = value;
                    if (_pedidosOrigen != null)
                    {
                        _pedidosOrigen.CollectionChanged += FixupPedidosOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PedidosOrigen");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidosOrigen;

        /// <summary>
        /// Orders that go to this branch. FixupPedidosDestino writes SucursalDestino.
        /// </summary>
        [DataMember]
        public TrackableCollection<Pedido> PedidosDestino
        {
            get
            {
                if (_pedidosDestino == null)
                {
                    _pedidosDestino = new TrackableCollection<Pedido>();
                    _pedidosDestino.CollectionChanged += FixupPedidosDestino;
                }
                return _pedidosDestino;
            }
            set
            {
                if (!ReferenceEquals(_pedidosDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pedidosDestino != null)
                    {
                        _pedidosDestino.CollectionChanged -= FixupPedidosDestino;
                    }
                    _pedidosDestino = value;
                    if (_pedidosDestino != null)
                    {
                        _pedidosDestino.CollectionChanged += FixupPedidosDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PedidosDestino");
                }
            }
        }
        private TrackableCollection<Pedido> _pedidosDestino;

        /// <summary>
        /// FixupCategoriasClienteRetailSucursales sets Sucursal on each category link added.
        /// </summary>
        [DataMember]
        public TrackableCollection<CategoriaClienteRetailSucursal> CategoriasClienteRetailSucursales
        {
            get
            {
                if (_categoriasClienteRetailSucursales == null)
                {
                    _categoriasClienteRetailSucursales = new TrackableCollection<CategoriaClienteRetailSucursal>();
                    _categoriasClienteRetailSucursales.CollectionChanged += FixupCategoriasClienteRetailSucursales;
                }
                return _categoriasClienteRetailSucursales;
            }
            set
            {
                if (!ReferenceEquals(_categoriasClienteRetailSucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_categoriasClienteRetailSucursales != null)
                    {
                        _categoriasClienteRetailSucursales.CollectionChanged -= FixupCategoriasClienteRetailSucursales;
                    }
                    _categoriasClienteRetailSucursales = value;
                    if (_categoriasClienteRetailSucursales != null)
                    {
                        _categoriasClienteRetailSucursales.CollectionChanged += FixupCategoriasClienteRetailSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CategoriasClienteRetailSucursales");
                }
            }
        }
        private TrackableCollection<CategoriaClienteRetailSucursal> _categoriasClienteRetailSucursales;

        /// <summary>
        /// Reservations with this branch as origin. FixupReservasMercaderiaOrigen writes
        /// SucursalOrigen.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReservaMercaderia> ReservasMercaderiaOrigen
        {
            get
            {
                if (_reservasMercaderiaOrigen == null)
                {
                    _reservasMercaderiaOrigen = new TrackableCollection<ReservaMercaderia>();
                    _reservasMercaderiaOrigen.CollectionChanged += FixupReservasMercaderiaOrigen;
                }
                return _reservasMercaderiaOrigen;
            }
            set
            {
                if (!ReferenceEquals(_reservasMercaderiaOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reservasMercaderiaOrigen != null)
                    {
                        _reservasMercaderiaOrigen.CollectionChanged -= FixupReservasMercaderiaOrigen;
                    }
                    _reservasMercaderiaOrigen = value;
                    if (_reservasMercaderiaOrigen != null)
                    {
                        _reservasMercaderiaOrigen.CollectionChanged += FixupReservasMercaderiaOrigen;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReservasMercaderiaOrigen");
                }
            }
        }
        private TrackableCollection<ReservaMercaderia> _reservasMercaderiaOrigen;

        /// <summary>
        /// Reservations with this branch as destination. FixupReservasMercaderiaDestino writes
        /// SucursalDestino.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReservaMercaderia> ReservasMercaderiaDestino
        {
            get
            {
                if (_reservasMercaderiaDestino == null)
                {
                    _reservasMercaderiaDestino = new TrackableCollection<ReservaMercaderia>();
                    _reservasMercaderiaDestino.CollectionChanged += FixupReservasMercaderiaDestino;
                }
                return _reservasMercaderiaDestino;
            }
            set
            {
                if (!ReferenceEquals(_reservasMercaderiaDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_reservasMercaderiaDestino != null)
                    {
                        _reservasMercaderiaDestino.CollectionChanged -= FixupReservasMercaderiaDestino;
                    }
                    _reservasMercaderiaDestino = value;
                    if (_reservasMercaderiaDestino != null)
                    {
                        _reservasMercaderiaDestino.CollectionChanged += FixupReservasMercaderiaDestino;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReservasMercaderiaDestino");
                }
            }
        }
        private TrackableCollection<ReservaMercaderia> _reservasMercaderiaDestino;

        /// <summary>
        /// Document numbering rows. FixupNumeradoresDocumentos sets their Sucursal.
        /// </summary>
        [DataMember]
        public TrackableCollection<SucursalNumeradorDoc> NumeradoresDocumentos
        {
            get
            {
                if (_numeradoresDocumentos == null)
                {
                    _numeradoresDocumentos = new TrackableCollection<SucursalNumeradorDoc>();
                    _numeradoresDocumentos.CollectionChanged += FixupNumeradoresDocumentos;
                }
                return _numeradoresDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_numeradoresDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_numeradoresDocumentos != null)
                    {
                        _numeradoresDocumentos.CollectionChanged -= FixupNumeradoresDocumentos;
                    }
                    _numeradoresDocumentos = value;
                    if (_numeradoresDocumentos != null)
                    {
                        _numeradoresDocumentos.CollectionChanged += FixupNumeradoresDocumentos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("NumeradoresDocumentos");
                }
            }
        }
        private TrackableCollection<SucursalNumeradorDoc> _numeradoresDocumentos;

        /// <summary>
        /// FixupEntradasSalidas assigns Sucursal on each item added here.
        /// </summary>
        [DataMember]
        public TrackableCollection<EntradaSalida> EntradasSalidas
        {
            get
            {
                if (_entradasSalidas == null)
                {
                    _entradasSalidas = new TrackableCollection<EntradaSalida>();
                    _entradasSalidas.CollectionChanged += FixupEntradasSalidas;
                }
                return _entradasSalidas;
            }
            set
            {
                if (!ReferenceEquals(_entradasSalidas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entradasSalidas != null)
                    {
                        _entradasSalidas.CollectionChanged -= FixupEntradasSalidas;
                    }
                    _entradasSalidas = value;
                    if (_entradasSalidas != null)
                    {
                        _entradasSalidas.CollectionChanged += FixupEntradasSalidas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EntradasSalidas");
                }
            }
        }
        private TrackableCollection<EntradaSalida> _entradasSalidas;

        /// <summary>
        /// This is a many-to-many link. FixupPlanesPagos keeps this branch in each plan's
        /// Sucursales list instead of setting a single reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<PlanPagos> PlanesPagos
        {
            get
            {
                if (_planesPagos == null)
                {
                    _planesPagos = new TrackableCollection<PlanPagos>();
                    _planesPagos.CollectionChanged += FixupPlanesPagos;
                }
                return _planesPagos;
            }
            set
            {
                if (!ReferenceEquals(_planesPagos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged -= FixupPlanesPagos;
                    }
                    _planesPagos = value;
                    if (_planesPagos != null)
                    {
                        _planesPagos.CollectionChanged += FixupPlanesPagos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PlanesPagos");
                }
            }
        }
        private TrackableCollection<PlanPagos> _planesPagos;

        /// <summary>
        /// Many-to-many with surveys. The inverse list kept in step is Encuesta.SucursalesDestino.
        /// </summary>
        [DataMember]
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged -= FixupEncuestas;
                    }
                    _encuestas = value;
                    if (_encuestas != null)
                    {
                        _encuestas.CollectionChanged += FixupEncuestas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Encuestas");
                }
            }
        }
        private TrackableCollection<Encuesta> _encuestas;

        /// <summary>
        /// Many-to-many with promotion groups, whose Sucursales list FixupPromocionesGrupos keeps
        /// in step.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionesGrupo> PromocionesGrupos
        {
            get
            {
                if (_promocionesGrupos == null)
                {
                    _promocionesGrupos = new TrackableCollection<PromocionesGrupo>();
                    _promocionesGrupos.CollectionChanged += FixupPromocionesGrupos;
                }
                return _promocionesGrupos;
            }
            set
            {
                if (!ReferenceEquals(_promocionesGrupos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesGrupos != null)
                    {
                        _promocionesGrupos.CollectionChanged -= FixupPromocionesGrupos;
                    }
                    _promocionesGrupos = value;
                    if (_promocionesGrupos != null)
                    {
                        _promocionesGrupos.CollectionChanged += FixupPromocionesGrupos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesGrupos");
                }
            }
        }
        private TrackableCollection<PromocionesGrupo> _promocionesGrupos;

        /// <summary>
        /// Many-to-many with financial promotions. Their Sucursales list is kept in step by
        /// FixupPromocionesFinancieras.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionFinanciera> PromocionesFinancieras
        {
            get
            {
                if (_promocionesFinancieras == null)
                {
                    _promocionesFinancieras = new TrackableCollection<PromocionFinanciera>();
                    _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                }
                return _promocionesFinancieras;
            }
            set
            {
                if (!ReferenceEquals(_promocionesFinancieras, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged -= FixupPromocionesFinancieras;
                    }
                    _promocionesFinancieras = value;
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesFinancieras");
                }
            }
        }
        private TrackableCollection<PromocionFinanciera> _promocionesFinancieras;

        /// <summary>
        /// Many-to-many with branch groups. FixupGruposSucursales mirrors membership in each
        /// group's Sucursales.
        /// </summary>
        [DataMember]
        public TrackableCollection<GrupoSucursales> GruposSucursales
        {
            get
            {
                if (_gruposSucursales == null)
                {
                    _gruposSucursales = new TrackableCollection<GrupoSucursales>();
                    _gruposSucursales.CollectionChanged += FixupGruposSucursales;
                }
                return _gruposSucursales;
            }
            set
            {
                if (!ReferenceEquals(_gruposSucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gruposSucursales != null)
                    {
                        _gruposSucursales.CollectionChanged -= FixupGruposSucursales;
                    }
                    _gruposSucursales = value;
                    if (_gruposSucursales != null)
                    {
                        _gruposSucursales.CollectionChanged += FixupGruposSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("GruposSucursales");
                }
            }
        }
        private TrackableCollection<GrupoSucursales> _gruposSucursales;

        /// <summary>
        /// Enabled payment types. FixupTiposMediosPagoHabilitados only records tracking and sets
        /// nothing on the TipoMedioPago items.
        /// </summary>
        [DataMember]
        public TrackableCollection<TipoMedioPago> TiposMediosPagoHabilitados
        {
            get
            {
                if (_tiposMediosPagoHabilitados == null)
                {
                    _tiposMediosPagoHabilitados = new TrackableCollection<TipoMedioPago>();
                    _tiposMediosPagoHabilitados.CollectionChanged += FixupTiposMediosPagoHabilitados;
                }
                return _tiposMediosPagoHabilitados;
            }
            set
            {
                if (!ReferenceEquals(_tiposMediosPagoHabilitados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tiposMediosPagoHabilitados != null)
                    {
                        _tiposMediosPagoHabilitados.CollectionChanged -= FixupTiposMediosPagoHabilitados;
                    }
                    _tiposMediosPagoHabilitados = value;
                    if (_tiposMediosPagoHabilitados != null)
                    {
                        _tiposMediosPagoHabilitados.CollectionChanged += FixupTiposMediosPagoHabilitados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposMediosPagoHabilitados");
                }
            }
        }
        private TrackableCollection<TipoMedioPago> _tiposMediosPagoHabilitados;

        /// <summary>
        /// A list of other branches. FixupAutorizaVales2 only records tracking and updates no
        /// property on the listed branches.
        /// </summary>
        [DataMember]
        public TrackableCollection<Sucursal> AutorizaVales2
        {
            get
            {
                if (_autorizaVales2 == null)
                {
                    _autorizaVales2 = new TrackableCollection<Sucursal>();
                    _autorizaVales2.CollectionChanged += FixupAutorizaVales2;
                }
                return _autorizaVales2;
            }
            set
            {
                if (!ReferenceEquals(_autorizaVales2, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_autorizaVales2 != null)
                    {
                        _autorizaVales2.CollectionChanged -= FixupAutorizaVales2;
                    }
                    _autorizaVales2 = value;
                    if (_autorizaVales2 != null)
                    {
                        _autorizaVales2.CollectionChanged += FixupAutorizaVales2;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("AutorizaVales2");
                }
            }
        }
        private TrackableCollection<Sucursal> _autorizaVales2;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Used by every scalar setter. It updates the tracker state and then raises the event, so
        /// a handler already sees the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified. Added stays Added and Deleted stays Deleted, so editing
            // a new or deleted entity does not turn it into an update.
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
        /// Raises the same event as OnPropertyChanged but leaves the tracker state alone. Swapping
        /// a reference alone does not mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so a subscriber must go through the
        /// INotifyPropertyChanged interface. Handlers are stored in the private _propertyChanged
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily by the ChangeTracker getter or replaced by its setter. In either case
        /// HandleObjectStateChanging is attached.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The getter never returns null. The first read creates a tracker and attaches the
        /// state-change handler, so even a scalar setter that runs before any other setup creates
        /// one.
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
            // Replacing the tracker detaches the handler from the old one and attaches it to the
            // new one. A discarded tracker moving to Deleted then no longer clears this entity's
            // links.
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

        /// <summary>
        /// A move to Deleted clears every navigation link first. The other ends then stop referring
        /// to the deleted branch.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // This is called when an entity that this branch depends on is deleted. It deletes
            // this branch in turn by calling MarkAsDeleted on itself.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Every Fixup method
        /// and the foreign-key setters check it to avoid rewiring objects that are only partly
        /// read.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before filling the object. From here on, fixups and
        /// foreign-key checks are skipped.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After the object is filled, fixups are switched back on and tracking is enabled, so
        /// edits made after deserialization are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empties every collection, then sets every reference to null. Each step goes through the
        /// normal setters and Collection Clear, so the Fixup handlers run, for example removing
        /// this branch from its old company's Sucursales.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Depositos.Clear();
            ListasPrecios.Clear();
            Impresoras.Clear();
            POSs.Clear();
            MonedasCotizaciones.Clear();
            SKUs.Clear();
            Clientes.Clear();
            RestriccionesProductos.Clear();
            ResumenesStockActual.Clear();
            LimitesStockOrigen.Clear();
            LimitesStockDestino.Clear();
            Ordenes.Clear();
            MapeosCodigoSistema.Clear();
            NotificacionesOrigen.Clear();
            NotificacionesDestino.Clear();
            Cajas.Clear();
            EmpleadosVar.Clear();
            EmpleadosFijos.Clear();
            Objetivos.Clear();
            Datos.Clear();
            PedidosOrigen.Clear();
            PedidosDestino.Clear();
            CategoriasClienteRetailSucursales.Clear();
            ReservasMercaderiaOrigen.Clear();
            ReservasMercaderiaDestino.Clear();
            NumeradoresDocumentos.Clear();
            EntradasSalidas.Clear();
            PlanesPagos.Clear();
            Encuestas.Clear();
            PromocionesGrupos.Clear();
            PromocionesFinancieras.Clear();
            GruposSucursales.Clear();
            TiposMediosPagoHabilitados.Clear();
            AutorizaVales2.Clear();
            // References are cleared last. Because ManualPropertySet is normally off here, each
            // assignment runs its Fixup with the old object and clears the matching foreign key
            // where it is nullable; IDEmpresa keeps its value.
            Empresa = null;
            Zona = null;
            Direccion = null;
            Imagen = null;
            ImagenReportes = null;
            DepositoVentas = null;
            DepositoTransferencias = null;
            SucursalPresupuesto = null;
        }

        /// <summary>
        /// Syncs IDSucursalPrespuestoOutlet with the branch reference and keeps the tracker's
        /// record of the original reference. No inverse collection exists for this link.
        /// </summary>
        private void FixupSucursalPresupuesto(Sucursal previousValue)
        {
            // While deserializing, both id and reference come straight from the stream, so nothing
            // is synchronised.
            if (IsDeserializing)
            {
                return;
            }

            // The id is written only if it differs. An equal id causes no extra PropertyChanged or
            // recorded original value.
            if (SucursalPresupuesto != null)
            {
                if (IDSucursalPrespuestoOutlet != SucursalPresupuesto.IDSucursal)
                {
                    IDSucursalPrespuestoOutlet = SucursalPresupuesto.IDSucursal;
                }
            }
            else
            {
                // Clearing the reference also clears the nullable id. Through the id setter this
                // records the old id and marks the entity Modified.
                IDSucursalPrespuestoOutlet = null;
            }

            // Original-value bookkeeping for the reference. Example: the branch moves from A to B,
            // so A is recorded. If it is later set back to A, the stored original equals the
            // current value and the entry is removed, which leaves no pending change for this
            // reference.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalPresupuesto")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SucursalPresupuesto"], SucursalPresupuesto))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalPresupuesto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalPresupuesto", previousValue);
                }
                // A newly assigned branch that is not yet tracked starts tracking here, so later
                // edits to it are also recorded.
                if (SucursalPresupuesto != null && !SucursalPresupuesto.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalPresupuesto.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps the company link consistent. It removes this branch from the previous company's
        /// Sucursales, adds it to the new one, copies the company ID into IDEmpresa and maintains
        /// the original-value record.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check means a previous company that no longer lists this branch is left
            // as it is.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }

            if (Empresa != null)
            {
                // The Contains check prevents a duplicate entry when the company's list already
                // holds this branch.
                if (!Empresa.Sucursales.Contains(this))
                {
                    Empresa.Sucursales.Add(this);
                }
                // Example: Empresa with ID 12 is assigned while IDEmpresa is 4, so IDEmpresa
                // becomes 12 through its setter. That setter then finds Empresa already matching,
                // so the reference is kept.
                if (IDEmpresa != Empresa.ID)
                {
                    IDEmpresa = Empresa.ID;
                }
            }

            // When Empresa is null there is no else branch, so IDEmpresa keeps its old number.
            // Only the original-value bookkeeping below still runs.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Empresa"], Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A company that is not yet tracked starts tracking once it is linked to a tracked
                // branch.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps the zone link consistent. It moves this branch between the zones' Sucursales lists
        /// and syncs the nullable IDZona, which is set to null when the zone is cleared.
        /// </summary>
        private void FixupZona(Zona previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The branch leaves the old zone's list only if it is still there, so a list that has
            // already been edited is left alone.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }

            if (Zona != null)
            {
                if (!Zona.Sucursales.Contains(this))
                {
                    Zona.Sucursales.Add(this);
                }
                // The ID is copied only if it differs. Equal values cause no notification.
                if (IDZona != Zona.ID)
                {
                    IDZona = Zona.ID;
                }
            }
            else
            {
                // Unlike FixupEmpresa, clearing the zone also clears IDZona.
                IDZona = null;
            }

            // Same original-value rule as the other references: going back to the recorded zone
            // removes the entry, and any other change records the previous zone.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Zona")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Zona"], Zona))
                {
                    ChangeTracker.OriginalValues.Remove("Zona");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Zona", previousValue);
                }
                if (Zona != null && !Zona.ChangeTracker.ChangeTrackingEnabled)
                {
                    Zona.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps the address link consistent. Note that the inverse collection on Direccion is
        /// named Sucursals.
        /// </summary>
        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The branch is removed from the previous address's Sucursals only if present.
            if (previousValue != null && previousValue.Sucursals.Contains(this))
            {
                previousValue.Sucursals.Remove(this);
            }

            if (Direccion != null)
            {
                if (!Direccion.Sucursals.Contains(this))
                {
                    Direccion.Sucursals.Add(this);
                }
                // The address's ID is copied into IDDireccion when it differs. A null address
                // clears the id below.
                if (IDDireccion != Direccion.ID)
                {
                    IDDireccion = Direccion.ID;
                }
            }
            else
            {
                IDDireccion = null;
            }

            // This branch records the previous Direccion unless the new value equals the recorded
            // original, in which case the record is dropped. A newly linked address starts
            // tracking.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Direccion"], Direccion))
                {
                    ChangeTracker.OriginalValues.Remove("Direccion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                }
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Direccion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps the Imagen link consistent through Imagen.Sucursales and the nullable IDImagen.
        /// </summary>
        private void FixupImagen(Imagen previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The branch is taken off the old image's Sucursales list when it is present there.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }

            if (Imagen != null)
            {
                if (!Imagen.Sucursales.Contains(this))
                {
                    Imagen.Sucursales.Add(this);
                }
                // When the image ID differs, it is copied into IDImagen; clearing Imagen sets
                // IDImagen to null.
                if (IDImagen != Imagen.ID)
                {
                    IDImagen = Imagen.ID;
                }
            }
            else
            {
                IDImagen = null;
            }

            // Bookkeeping of the original Imagen reference follows the same record-or-revert rule
            // as the other references.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Imagen"], Imagen))
                {
                    ChangeTracker.OriginalValues.Remove("Imagen");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                }
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled)
                {
                    Imagen.StartTracking();
                }
            }
        }

        /// <summary>
        /// The reports image uses Imagen.Sucursal1 as its inverse list. The same Imagen can hold
        /// this branch in Sucursales for the main image and in Sucursal1 for reports.
        /// </summary>
        private void FixupImagenReportes(Imagen previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The branch is removed from the old image's Sucursal1 only. Its entry in Sucursales,
            // if any, belongs to the Imagen link and is left alone.
            if (previousValue != null && previousValue.Sucursal1.Contains(this))
            {
                previousValue.Sucursal1.Remove(this);
            }

            if (ImagenReportes != null)
            {
                if (!ImagenReportes.Sucursal1.Contains(this))
                {
                    ImagenReportes.Sucursal1.Add(this);
                }
                // The ID is copied into IDImagenReportes when it differs; a null reference clears
                // it.
                if (IDImagenReportes != ImagenReportes.ID)
                {
                    IDImagenReportes = ImagenReportes.ID;
                }
            }
            else
            {
                IDImagenReportes = null;
            }

            // The original ImagenReportes is recorded, or the record is dropped when the link
            // reverts to it. The image starts tracking if it was not tracking.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenReportes")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ImagenReportes"], ImagenReportes))
                {
                    ChangeTracker.OriginalValues.Remove("ImagenReportes");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ImagenReportes", previousValue);
                }
                if (ImagenReportes != null && !ImagenReportes.ChangeTracker.ChangeTrackingEnabled)
                {
                    ImagenReportes.StartTracking();
                }
            }
        }

        /// <summary>
        /// Only the id and tracking are maintained here. Nothing is added to or removed from any
        /// collection on the Deposito.
        /// </summary>
        private void FixupDepositoVentas(Deposito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The warehouse ID is copied into IDDepositoVentas when it differs; clearing the
            // reference clears the id.
            if (DepositoVentas != null)
            {
                if (IDDepositoVentas != DepositoVentas.ID)
                {
                    IDDepositoVentas = DepositoVentas.ID;
                }
            }
            else
            {
                IDDepositoVentas = null;
            }

            // Standard original-value handling for the reference, then StartTracking on an
            // untracked warehouse.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoVentas")
                    && ReferenceEquals(ChangeTracker.OriginalValues["DepositoVentas"], DepositoVentas))
                {
                    ChangeTracker.OriginalValues.Remove("DepositoVentas");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoVentas", previousValue);
                }
                if (DepositoVentas != null && !DepositoVentas.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoVentas.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirror of FixupDepositoVentas for the transfers warehouse: id sync and tracking only.
        /// </summary>
        private void FixupDepositoTransferencias(Deposito previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The id follows the reference: the ID is copied when set, and null is written when
            // cleared.
            if (DepositoTransferencias != null)
            {
                if (IDDepositoTransferencias != DepositoTransferencias.ID)
                {
                    IDDepositoTransferencias = DepositoTransferencias.ID;
                }
            }
            else
            {
                IDDepositoTransferencias = null;
            }

            // Records the previous warehouse, or drops the record when the link reverts to the
            // original.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoTransferencias")
                    && ReferenceEquals(ChangeTracker.OriginalValues["DepositoTransferencias"], DepositoTransferencias))
                {
                    ChangeTracker.OriginalValues.Remove("DepositoTransferencias");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DepositoTransferencias", previousValue);
                }
                if (DepositoTransferencias != null && !DepositoTransferencias.ChangeTracker.ChangeTrackingEnabled)
                {
                    DepositoTransferencias.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every CollectionChanged of Depositos. It points added warehouses at this branch,
        /// detaches removed ones and reports both to the tracker.
        /// </summary>
        private void FixupDepositos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // New items are handled before old ones. For a replace event, which carries both
            // lists, the new item is linked before the replaced one is detached.
            if (e.NewItems != null)
            {
                foreach (Deposito item in e.NewItems)
                {
                    // The item's own Sucursal setter is used. Any fixup on the Deposito side
                    // therefore runs too.
                    item.Sucursal = this;
                    // When this branch is not tracking, the item is linked but no addition is
                    // recorded and the item's tracking is left as it is.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Depositos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Deposito item in e.OldItems)
                {
                    // The reference is cleared only if it still points here. An item already moved
                    // to another branch keeps its new owner.
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    // Removals are recorded even when the item had already been moved elsewhere,
                    // so the tracker still sees it leave this collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Depositos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add/remove handling for price lists: add sets Sucursal and records the addition;
        /// remove clears Sucursal only if it still points here.
        /// </summary>
        private void FixupListasPrecios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ListaPrecioSucursal item in e.NewItems)
                {
                    // Assigning Sucursal here is what ties a price list to this branch when it is
                    // added to the collection.
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasPrecios", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ListaPrecioSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ListasPrecios", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handles FormularioNumerador items in Impresoras with the same set-reference,
        /// start-tracking and record steps.
        /// </summary>
        private void FixupImpresoras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FormularioNumerador item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Impresoras", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FormularioNumerador item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Impresoras", item);
                    }
                }
            }
        }

        /// <summary>
        /// For POS terminals, adding one links it here and starts its tracking when this branch is
        /// tracked; removal unlinks it if it is still linked here.
        /// </summary>
        private void FixupPOSs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (POS item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Exchange-rate entries get Sucursal set on add. On removal they keep any other branch
        /// they were moved to.
        /// </summary>
        private void FixupMonedasCotizaciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MonedaCotizacion item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MonedasCotizaciones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MonedaCotizacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MonedasCotizaciones", item);
                    }
                }
            }
        }

        /// <summary>
        /// SKU records follow the same pattern. The recorded addition or removal is filed under
        /// "SKUs".
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SKUSucursal item in e.NewItems)
                {
                    item.Sucursal = this;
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
                foreach (SKUSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the other handlers but uses SucursalCreacion as the back-reference on
        /// Cliente.
        /// </summary>
        private void FixupClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cliente item in e.NewItems)
                {
                    item.SucursalCreacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Clientes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cliente item in e.OldItems)
                {
                    // A client whose SucursalCreacion now names another branch keeps it. Only a
                    // client still pointing here is cleared.
                    if (ReferenceEquals(item.SucursalCreacion, this))
                    {
                        item.SucursalCreacion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Clientes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Product restrictions: add sets Sucursal to this branch and records the addition under
        /// "RestriccionesProductos".
        /// </summary>
        private void FixupRestriccionesProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductoRestriccion item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RestriccionesProductos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductoRestriccion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RestriccionesProductos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Stock summaries: link on add, conditional unlink on remove, tracking as in the other
        /// handlers.
        /// </summary>
        private void FixupResumenesStockActual(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ResumenStockActual item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ResumenesStockActual", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ResumenStockActual item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResumenesStockActual", item);
                    }
                }
            }
        }

        /// <summary>
        /// Sets SucursalOrigen, so a limit in this list points back here as its origin. Its
        /// destination side is not touched.
        /// </summary>
        private void FixupLimitesStockOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (StockSucursalLimite item in e.NewItems)
                {
                    item.SucursalOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LimitesStockOrigen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (StockSucursalLimite item in e.OldItems)
                {
                    // Clearing happens only if SucursalOrigen is still this branch, which matters
                    // when the same limit was reassigned elsewhere.
                    if (ReferenceEquals(item.SucursalOrigen, this))
                    {
                        item.SucursalOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LimitesStockOrigen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Destination counterpart: sets or clears SucursalDestino and records under
        /// "LimitesStockDestino".
        /// </summary>
        private void FixupLimitesStockDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (StockSucursalLimite item in e.NewItems)
                {
                    item.SucursalDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LimitesStockDestino", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (StockSucursalLimite item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalDestino, this))
                    {
                        item.SucursalDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LimitesStockDestino", item);
                    }
                }
            }
        }

        /// <summary>
        /// Orders are linked through SucursalRecepcion, and changes are recorded under "Ordenes".
        /// </summary>
        private void FixupOrdenes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Orden item in e.NewItems)
                {
                    item.SucursalRecepcion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Ordenes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Orden item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalRecepcion, this))
                    {
                        item.SucursalRecepcion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Ordenes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Code mappings: Sucursal is set on add and cleared on removal only while it still names
        /// this branch.
        /// </summary>
        private void FixupMapeosCodigoSistema(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MapeoCodigosSistema item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MapeosCodigoSistema", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MapeoCodigosSistema item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MapeosCodigoSistema", item);
                    }
                }
            }
        }

        /// <summary>
        /// Origin notifications: this branch becomes SucursalOrigen on each added item.
        /// </summary>
        private void FixupNotificacionesOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Notificacion item in e.NewItems)
                {
                    item.SucursalOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("NotificacionesOrigen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Notificacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalOrigen, this))
                    {
                        item.SucursalOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("NotificacionesOrigen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Destination notifications: this branch becomes SucursalDestino. The item's origin is
        /// unaffected.
        /// </summary>
        private void FixupNotificacionesDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Notificacion item in e.NewItems)
                {
                    item.SucursalDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("NotificacionesDestino", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Notificacion item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalDestino, this))
                    {
                        item.SucursalDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("NotificacionesDestino", item);
                    }
                }
            }
        }

        /// <summary>
        /// Cash registers: link, start tracking and record on add; conditional unlink and record on
        /// remove.
        /// </summary>
        private void FixupCajas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Caja item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cajas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Caja item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cajas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Variable-staff rows get their Sucursal set here and are recorded under "EmpleadosVar".
        /// </summary>
        private void FixupEmpleadosVar(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalEmpleadosVar item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpleadosVar", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalEmpleadosVar item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosVar", item);
                    }
                }
            }
        }

        /// <summary>
        /// Fixed-staff rows follow the same steps, recorded under "EmpleadosFijos".
        /// </summary>
        private void FixupEmpleadosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalEmpleadosFijos item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpleadosFijos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalEmpleadosFijos item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosFijos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Objectives: Sucursal set on add and cleared on removal if it still points here.
        /// </summary>
        private void FixupObjetivos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ObjetivoSucursal item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Objetivos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ObjetivoSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Objetivos", item);
                    }
                }
            }
        }

        /// <summary>
        /// SucursalDatos rows: same link and record handling, under the name "Datos".
        /// </summary>
        private void FixupDatos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalDatos item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Datos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalDatos item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Datos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Orders from this branch: SucursalOrigen is written on add and cleared on removal if
        /// unchanged.
        /// </summary>
        private void FixupPedidosOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.SucursalOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PedidosOrigen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalOrigen, this))
                    {
                        item.SucursalOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PedidosOrigen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Orders to this branch: SucursalDestino is handled the same way.
        /// </summary>
        private void FixupPedidosDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Pedido item in e.NewItems)
                {
                    item.SucursalDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PedidosDestino", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Pedido item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalDestino, this))
                    {
                        item.SucursalDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PedidosDestino", item);
                    }
                }
            }
        }

        /// <summary>
        /// Category links get Sucursal set on add. Removal leaves a link that points to a different
        /// branch untouched.
        /// </summary>
        private void FixupCategoriasClienteRetailSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CategoriasClienteRetailSucursales", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CategoriasClienteRetailSucursales", item);
                    }
                }
            }
        }

        /// <summary>
        /// Origin reservations: SucursalOrigen set or cleared, with changes recorded under
        /// "ReservasMercaderiaOrigen".
        /// </summary>
        private void FixupReservasMercaderiaOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReservaMercaderia item in e.NewItems)
                {
                    item.SucursalOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReservasMercaderiaOrigen", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReservaMercaderia item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalOrigen, this))
                    {
                        item.SucursalOrigen = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderiaOrigen", item);
                    }
                }
            }
        }

        /// <summary>
        /// Destination reservations: SucursalDestino set or cleared, recorded under
        /// "ReservasMercaderiaDestino".
        /// </summary>
        private void FixupReservasMercaderiaDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReservaMercaderia item in e.NewItems)
                {
                    item.SucursalDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReservasMercaderiaDestino", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReservaMercaderia item in e.OldItems)
                {
                    if (ReferenceEquals(item.SucursalDestino, this))
                    {
                        item.SucursalDestino = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReservasMercaderiaDestino", item);
                    }
                }
            }
        }

        /// <summary>
        /// Numbering rows: link on add, conditional unlink on remove, with tracking recorded under
        /// "NumeradoresDocumentos".
        /// </summary>
        private void FixupNumeradoresDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SucursalNumeradorDoc item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("NumeradoresDocumentos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalNumeradorDoc item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("NumeradoresDocumentos", item);
                    }
                }
            }
        }

        /// <summary>
        /// EntradaSalida items get this branch as Sucursal on add and lose it on removal only if it
        /// still matches.
        /// </summary>
        private void FixupEntradasSalidas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (EntradaSalida item in e.NewItems)
                {
                    item.Sucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntradasSalidas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (EntradaSalida item in e.OldItems)
                {
                    if (ReferenceEquals(item.Sucursal, this))
                    {
                        item.Sucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntradasSalidas", item);
                    }
                }
            }
        }

        /// <summary>
        /// For a many-to-many link there is no single reference to set. This handler adds or
        /// removes this branch in the plan's own Sucursales list instead.
        /// </summary>
        private void FixupPlanesPagos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PlanPagos item in e.NewItems)
                {
                    // The Contains test keeps this branch from being added twice to a plan that
                    // already lists it.
                    if (!item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PlanPagos item in e.OldItems)
                {
                    // On removal this branch is taken out of the plan's list only if it is
                    // present, so removing twice is harmless.
                    if (item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors survey membership in Encuesta.SucursalesDestino, with the same Contains guards
        /// on add and remove.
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
                    if (!item.SucursalesDestino.Contains(this))
                    {
                        item.SucursalesDestino.Add(this);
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
                    if (item.SucursalesDestino.Contains(this))
                    {
                        item.SucursalesDestino.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Encuestas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps each promotion group's Sucursales list in step. Membership is added or removed
        /// only when needed.
        /// </summary>
        private void FixupPromocionesGrupos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionesGrupo item in e.NewItems)
                {
                    if (!item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesGrupos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionesGrupo item in e.OldItems)
                {
                    if (item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesGrupos", item);
                    }
                }
            }
        }

        /// <summary>
        /// Financial promotions: this branch is added to or removed from their Sucursales list,
        /// guarded by Contains, and the change is recorded.
        /// </summary>
        private void FixupPromocionesFinancieras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionFinanciera item in e.NewItems)
                {
                    if (!item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionFinanciera item in e.OldItems)
                {
                    if (item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }
        }

        /// <summary>
        /// Branch groups: membership is mirrored in GrupoSucursales.Sucursales and recorded under
        /// "GruposSucursales".
        /// </summary>
        private void FixupGruposSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (GrupoSucursales item in e.NewItems)
                {
                    if (!item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GruposSucursales", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (GrupoSucursales item in e.OldItems)
                {
                    if (item.Sucursales.Contains(this))
                    {
                        item.Sucursales.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GruposSucursales", item);
                    }
                }
            }
        }

        /// <summary>
        /// Only tracking is handled here. Payment types are neither pointed at this branch nor
        /// given a list to update.
        /// </summary>
        private void FixupTiposMediosPagoHabilitados(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TipoMedioPago item in e.NewItems)
                {
                    // When this branch is not tracking, adding a payment type has no side effect
                    // at all.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposMediosPagoHabilitados", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TipoMedioPago item in e.OldItems)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TiposMediosPagoHabilitados", item);
                    }
                }
            }
        }

        /// <summary>
        /// Only tracking is handled. A listed branch's own properties and collections are not
        /// changed.
        /// </summary>
        private void FixupAutorizaVales2(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Sucursal item in e.NewItems)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AutorizaVales2", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Sucursal item in e.OldItems)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AutorizaVales2", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Example: ID 25 hashes as 25. An ID such as 4294967297 is cast to int and becomes 1. An
        /// entity with ID 0 uses the default object hash, so its hash changes once a positive ID is
        /// assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before enumerating.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is delegated entirely to IsEntityEqual. GetHashCode above is the matching hash
        /// used for hashed collections.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Shows the branch's Nombre, which is null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Leaves every field at its default value. Collections and the tracker are created on
        /// first access to their properties.
        /// </summary>
        public Sucursal()
        {
        }

        /// <summary>
        /// Both values go through the public setters. Nombre is recorded and notified like any
        /// edit, and IDSucursal passes through the key guard, which depends on the tracker's state
        /// at that moment.
        /// </summary>
        public Sucursal(string nombre, long idSucursal) : this()
        {
            Nombre = nombre;
            IDSucursal = idSucursal;
        }
    }
}
