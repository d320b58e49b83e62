/*
 * Holds one stock movement row as a change-tracked entity: scalar columns, eight references to
 * related entities and two child collections, all exchanged through DataContract serialization.
 * Scalar setters record the prior value in the ChangeTracker and call OnPropertyChanged, which
 * promotes the state to Modified. Setting a reference runs its Fixup method, which moves this
 * entity between the related entities' MovimientosStock collections, copies the related ID into
 * the matching key field and records the previous reference. Setting a key field drops a loaded
 * reference whose ID disagrees. While deserializing, fixups are skipped; afterwards change
 * tracking is switched on.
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
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(TipoMovimientoStock))]
    [KnownType(typeof(DepositoUbicacion))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(RemitoLinea))]
    [KnownType(typeof(OrdenEntregaParcial))]
    [KnownType(typeof(Carton))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(MoviminetoStockUF))]
    [KnownType(typeof(OrdenInsumoConsumido))]
    [DataContract(IsReference = true)]
    public partial class MovimientoStock : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDMovimientoStock; its private setter discards any
        /// value, so the key can only be changed through IDMovimientoStock.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDMovimientoStock; }
            private set { }
        }

        /// <summary>
        /// The static and instance forms both report a single key property named IDMovimientoStock;
        /// the instance setters ignore whatever is assigned to them.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDMovimientoStock"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDMovimientoStock"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// The key can change only while tracking is off or the entity is Added. For example, a
        /// tracked Unchanged entity going from 5 to 6 throws, while a newly Added one accepts the
        /// change. Unlike the other scalars, no original value is recorded for the key.
        /// </summary>
        [DataMember]
        public long IDMovimientoStock
        {
            get { return _iDMovimientoStock; }
            set
            {
                if (_iDMovimientoStock != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMovimientoStock' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMovimientoStock = value;
                    OnPropertyChanged("IDMovimientoStock");
                }
            }
        }
        /// <summary>
        /// Backing field shared by ID and IDMovimientoStock, which is why GetHashCode changes as
        /// soon as the key is set.
        /// </summary>
        private long _iDMovimientoStock;

        /// <summary>
        /// The old value is recorded before anything else changes. Outside deserialization, a
        /// loaded SKUEmpresa with a different ID is detached first. That runs FixupSKUEmpresa,
        /// which removes this entity from the old SKU's MovimientosStock, and only then is the
        /// field written. FixupSKUEmpresa leaves this key alone when the reference becomes null, so
        /// the requested value survives.
        /// </summary>
        [DataMember]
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
                        if (SKUEmpresa != null && SKUEmpresa.ID != value)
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
        /// The setter compares with !=, so assigning NaN always counts as a change and marks the
        /// entity Modified each time, because NaN never equals itself.
        /// </summary>
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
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
        private double _cantidad;

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
        private DateTime _fecha;

        /// <summary>
        /// Same order as IDSKUEmpresa: a loaded Ubicacion with a mismatching ID is cleared, and
        /// detached from its MovimientosStock, before the new key is stored.
        /// </summary>
        [DataMember]
        public long IDUbicacion
        {
            get { return _iDUbicacion; }
            set
            {
                if (_iDUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUbicacion", _iDUbicacion);
                    if (!IsDeserializing)
                    {
                        if (Ubicacion != null && Ubicacion.ID != value)
                        {
                            Ubicacion = null;
                        }
                    }
                    _iDUbicacion = value;
                    OnPropertyChanged("IDUbicacion");
                }
            }
        }
        private long _iDUbicacion;

        /// <summary>
        /// Pairs with the TipoMovimiento reference; a mismatching loaded type is cleared first, and
        /// the non-nullable key then takes the new value.
        /// </summary>
        [DataMember]
        public long IDTipoMovimiento
        {
            get { return _iDTipoMovimiento; }
            set
            {
                if (_iDTipoMovimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimiento", _iDTipoMovimiento);
                    if (!IsDeserializing)
                    {
                        if (TipoMovimiento != null && TipoMovimiento.ID != value)
                        {
                            TipoMovimiento = null;
                        }
                    }
                    _iDTipoMovimiento = value;
                    OnPropertyChanged("IDTipoMovimiento");
                }
            }
        }
        private long _iDTipoMovimiento;

        /// <summary>
        /// No reference property is tied to this key, so setting it only records the original value
        /// and raises the change.
        /// </summary>
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;

        /// <summary>
        /// This key pairs with the Usuario reference, not with a property named after the key; a
        /// loaded Usuario whose ID differs is cleared first.
        /// </summary>
        [DataMember]
        public long IDUsrResponsable
        {
            get { return _iDUsrResponsable; }
            set
            {
                if (_iDUsrResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsrResponsable", _iDUsrResponsable);
                    if (!IsDeserializing)
                    {
                        if (Usuario != null && Usuario.ID != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsrResponsable = value;
                    OnPropertyChanged("IDUsrResponsable");
                }
            }
        }
        private long _iDUsrResponsable;

        /// <summary>
        /// Example: IDDocumento is 7 and a Documento with ID 7 is loaded, then 9 is assigned. The
        /// mismatch clears Documento, and FixupDocumento sets IDDocumento to null through this same
        /// setter. Only afterwards does the outer call store 9, so the intermediate null is
        /// overwritten: the key ends at 9, Documento is null, and two change notifications are
        /// raised.
        /// </summary>
        [DataMember]
        public long? IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    if (!IsDeserializing)
                    {
                        if (Documento != null && Documento.ID != value)
                        {
                            Documento = null;
                        }
                    }
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        private long? _iDDocumento;

        /// <summary>
        /// Follows the same order as IDDocumento: FixupRemitoLinea nulls this key while the
        /// reference is being cleared, and the later assignment restores the requested value.
        /// </summary>
        [DataMember]
        public long? IDRemitoLinea
        {
            get { return _iDRemitoLinea; }
            set
            {
                if (_iDRemitoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemitoLinea", _iDRemitoLinea);
                    if (!IsDeserializing)
                    {
                        if (RemitoLinea != null && RemitoLinea.ID != value)
                        {
                            RemitoLinea = null;
                        }
                    }
                    _iDRemitoLinea = value;
                    OnPropertyChanged("IDRemitoLinea");
                }
            }
        }
        private long? _iDRemitoLinea;

        /// <summary>
        /// Pairs with the OrdenEntregaParcial reference; the reference fixup can null this key on
        /// the way, and the outer assignment then wins.
        /// </summary>
        [DataMember]
        public long? IDEntregaParcial
        {
            get { return _iDEntregaParcial; }
            set
            {
                if (_iDEntregaParcial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntregaParcial", _iDEntregaParcial);
                    if (!IsDeserializing)
                    {
                        if (OrdenEntregaParcial != null && OrdenEntregaParcial.ID != value)
                        {
                            OrdenEntregaParcial = null;
                        }
                    }
                    _iDEntregaParcial = value;
                    OnPropertyChanged("IDEntregaParcial");
                }
            }
        }
        private long? _iDEntregaParcial;

        /// <summary>
        /// Pairs with Carton in the same way as IDDocumento pairs with Documento, including the
        /// intermediate null written by FixupCarton.
        /// </summary>
        [DataMember]
        public long? IDCarton
        {
            get { return _iDCarton; }
            set
            {
                if (_iDCarton != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCarton", _iDCarton);
                    if (!IsDeserializing)
                    {
                        if (Carton != null && Carton.ID != value)
                        {
                            Carton = null;
                        }
                    }
                    _iDCarton = value;
                    OnPropertyChanged("IDCarton");
                }
            }
        }
        private long? _iDCarton;

        /// <summary>
        /// String != compares contents, so assigning an equal string that was built elsewhere is
        /// not treated as a change.
        /// </summary>
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        private string _observaciones;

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

        /// <summary>
        /// IDTipoEstadoStock, IDArticulo, IDLineaDocumento and IDEstadoItem have no reference
        /// property in this class, so setting them never detaches anything.
        /// </summary>
        [DataMember]
        public long IDTipoEstadoStock
        {
            get { return _iDTipoEstadoStock; }
            set
            {
                if (_iDTipoEstadoStock != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEstadoStock", _iDTipoEstadoStock);
                    _iDTipoEstadoStock = value;
                    OnPropertyChanged("IDTipoEstadoStock");
                }
            }
        }
        private long _iDTipoEstadoStock;

        [DataMember]
        public long IDArticulo
        {
            get { return _iDArticulo; }
            set
            {
                if (_iDArticulo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArticulo", _iDArticulo);
                    _iDArticulo = value;
                    OnPropertyChanged("IDArticulo");
                }
            }
        }
        private long _iDArticulo;

        [DataMember]
        public long? IDLineaDocumento
        {
            get { return _iDLineaDocumento; }
            set
            {
                if (_iDLineaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLineaDocumento", _iDLineaDocumento);
                    _iDLineaDocumento = value;
                    OnPropertyChanged("IDLineaDocumento");
                }
            }
        }
        private long? _iDLineaDocumento;

        /// <summary>
        /// The nullable comparison treats null to 0 as a change, while null to null is not a
        /// change.
        /// </summary>
        [DataMember]
        public decimal? Costo
        {
            get { return _costo; }
            set
            {
                if (_costo != value)
                {
                    ChangeTracker.RecordOriginalValue("Costo", _costo);
                    _costo = value;
                    OnPropertyChanged("Costo");
                }
            }
        }
        private decimal? _costo;

        [DataMember]
        public long? IDEstadoItem
        {
            get { return _iDEstadoItem; }
            set
            {
                if (_iDEstadoItem != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEstadoItem", _iDEstadoItem);
                    _iDEstadoItem = value;
                    OnPropertyChanged("IDEstadoItem");
                }
            }
        }
        private long? _iDEstadoItem;

        /// <summary>
        /// UsrCreacion through FechaModificacion are plain tracked scalars. The creation pair is
        /// non-nullable and the modification pair is nullable.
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
        /// A byte[] is compared by reference, so a new array holding the same bytes still records
        /// an original value and marks the entity Modified.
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
        /// With ManualPropertySet on, only the field is written: no previous value is kept, no
        /// fixup runs and no event is raised. Otherwise FixupSKUEmpresa keeps both sides of the
        /// relation and IDSKUEmpresa in step. ReferenceEquals means that re-assigning the same
        /// instance does nothing.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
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
        /// Same setter shape as SKUEmpresa; FixupTipoMovimiento also copies the type's ID into
        /// IDTipoMovimiento.
        /// </summary>
        [DataMember]
        public TipoMovimientoStock TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set
            {
                if (!ReferenceEquals(_tipoMovimiento, value))
                {
                    TipoMovimientoStock previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _tipoMovimiento;
                    _tipoMovimiento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovimiento(previousValue);
                        OnNavigationPropertyChanged("TipoMovimiento");
                    }
                }
            }
        }
        private TipoMovimientoStock _tipoMovimiento;

        /// <summary>
        /// Same setter shape; FixupUbicacion keeps the location's MovimientosStock and IDUbicacion
        /// consistent with this reference.
        /// </summary>
        [DataMember]
        public DepositoUbicacion Ubicacion
        {
            get { return _ubicacion; }
            set
            {
                if (!ReferenceEquals(_ubicacion, value))
                {
                    DepositoUbicacion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _ubicacion;
                    _ubicacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUbicacion(previousValue);
                        OnNavigationPropertyChanged("Ubicacion");
                    }
                }
            }
        }
        private DepositoUbicacion _ubicacion;

        /// <summary>
        /// Unlike the non-nullable references, clearing Documento also nulls IDDocumento through
        /// FixupDocumento.
        /// </summary>
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                if (!ReferenceEquals(_documento, value))
                {
                    Documento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _documento;
                    _documento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDocumento(previousValue);
                        OnNavigationPropertyChanged("Documento");
                    }
                }
            }
        }
        private Documento _documento;

        /// <summary>
        /// Clearing RemitoLinea also nulls IDRemitoLinea through FixupRemitoLinea.
        /// </summary>
        [DataMember]
        public RemitoLinea RemitoLinea
        {
            get { return _remitoLinea; }
            set
            {
                if (!ReferenceEquals(_remitoLinea, value))
                {
                    RemitoLinea previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _remitoLinea;
                    _remitoLinea = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRemitoLinea(previousValue);
                        OnNavigationPropertyChanged("RemitoLinea");
                    }
                }
            }
        }
        private RemitoLinea _remitoLinea;

        /// <summary>
        /// Clearing OrdenEntregaParcial also nulls IDEntregaParcial through
        /// FixupOrdenEntregaParcial.
        /// </summary>
        [DataMember]
        public OrdenEntregaParcial OrdenEntregaParcial
        {
            get { return _ordenEntregaParcial; }
            set
            {
                if (!ReferenceEquals(_ordenEntregaParcial, value))
                {
                    OrdenEntregaParcial previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _ordenEntregaParcial;
                    _ordenEntregaParcial = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupOrdenEntregaParcial(previousValue);
                        OnNavigationPropertyChanged("OrdenEntregaParcial");
                    }
                }
            }
        }
        private OrdenEntregaParcial _ordenEntregaParcial;

        /// <summary>
        /// Clearing Carton also nulls IDCarton through FixupCarton.
        /// </summary>
        [DataMember]
        public Carton Carton
        {
            get { return _carton; }
            set
            {
                if (!ReferenceEquals(_carton, value))
                {
                    Carton previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _carton;
                    _carton = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCarton(previousValue);
                        OnNavigationPropertyChanged("Carton");
                    }
                }
            }
        }
        private Carton _carton;

        /// <summary>
        /// FixupUsuario only syncs IDUsrResponsable and the recorded original value; it maintains
        /// no collection on the user.
        /// </summary>
        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario");
                    }
                }
            }
        }
        private Usuario _usuario;

        /// <summary>
        /// The getter creates the collection on first read and subscribes FixupUnidadesFisicas, so
        /// it never returns null. Replacing the collection is refused while tracking is on, unless
        /// ManualPropertySet is set. The handler moves to the new collection, but items already in
        /// it get no fixup, because no CollectionChanged event is raised.
        /// </summary>
        [DataMember]
        public TrackableCollection<MoviminetoStockUF> UnidadesFisicas
        {
            get
            {
                if (_unidadesFisicas == null)
                {
                    _unidadesFisicas = new TrackableCollection<MoviminetoStockUF>();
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
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesFisicas");
                }
            }
        }
        private TrackableCollection<MoviminetoStockUF> _unidadesFisicas;

        /// <summary>
        /// Lazy creation and replacement follow the same rules as UnidadesFisicas, with
        /// FixupOrdenesInsumosConsumidos as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<OrdenInsumoConsumido> OrdenesInsumosConsumidos
        {
            get
            {
                if (_ordenesInsumosConsumidos == null)
                {
                    _ordenesInsumosConsumidos = new TrackableCollection<OrdenInsumoConsumido>();
                    _ordenesInsumosConsumidos.CollectionChanged += FixupOrdenesInsumosConsumidos;
                }
                return _ordenesInsumosConsumidos;
            }
            set
            {
                if (!ReferenceEquals(_ordenesInsumosConsumidos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ordenesInsumosConsumidos != null)
                    {
                        _ordenesInsumosConsumidos.CollectionChanged -= FixupOrdenesInsumosConsumidos;
                    }
                    _ordenesInsumosConsumidos = value;
                    if (_ordenesInsumosConsumidos != null)
                    {
                        _ordenesInsumosConsumidos.CollectionChanged += FixupOrdenesInsumosConsumidos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("OrdenesInsumosConsumidos");
                }
            }
        }
        private TrackableCollection<OrdenInsumoConsumido> _ordenesInsumosConsumidos;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any state other than Added or Deleted becomes Modified. For example, Unchanged becomes
        /// Modified, while an Added entity stays Added. The state is updated before listeners are
        /// notified, so handlers already see the new state.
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
        /// Reference and collection changes only notify listeners and leave the state alone. When a
        /// fixup changes a key field, that key's setter is what marks the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must attach through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily by the ChangeTracker getter; every tracker stored here gets
        /// HandleObjectStateChanging attached.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Setting a tracker detaches the handler from the old one and attaches it to the new one.
        /// Setting null makes the next read build a fresh tracker. Because it is a DataMember, the
        /// tracking state travels with the entity.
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
        /// On a transition to Deleted, all references and collections are cleared, which detaches
        /// this entity from every related entity through the fixups.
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
            // Any other state change of the principal is ignored; only a move to Deleted cascades.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is true,
        /// every Fixup method returns at once and the key setters leave references alone, so
        /// members can arrive in any order.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on after every deserialization, so a received entity records
        /// changes immediately. Its collections can then no longer be replaced without
        /// ManualPropertySet.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Collections are emptied first, then each reference is set to null, which runs its fixup
        /// and removes this entity from the related MovimientosStock. The keys for Documento,
        /// RemitoLinea, OrdenEntregaParcial and Carton become null. IDSKUEmpresa, IDTipoMovimiento,
        /// IDUbicacion and IDUsrResponsable keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            UnidadesFisicas.Clear();
            OrdenesInsumosConsumidos.Clear();
            SKUEmpresa = null;
            TipoMovimiento = null;
            Ubicacion = null;
            Documento = null;
            RemitoLinea = null;
            OrdenEntregaParcial = null;
            Carton = null;
            Usuario = null;
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entity is detached from the old SKU before it is attached to the new one; the
            // Contains checks keep each MovimientosStock free of duplicates and avoid removing an
            // absent item.
            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.MovimientosStock.Contains(this))
                {
                    SKUEmpresa.MovimientosStock.Add(this);
                }
                // The ID is copied through the IDSKUEmpresa setter, which records the old key and
                // marks the entity Modified. The reference survives that setter because the IDs
                // now match.
                if (IDSKUEmpresa != SKUEmpresa.ID)
                {
                    IDSKUEmpresa = SKUEmpresa.ID;
                }
            }

            // If the recorded original equals the new reference, the change has been undone and
            // the entry is dropped; otherwise the previous reference is recorded. Example: A to B
            // records A. Going from B back to A finds A and removes it, leaving no pending change.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SKUEmpresa"], SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                // A related entity that is not yet tracking is started, so its later edits are
                // recorded as well.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FixupSKUEmpresa for the movement type and IDTipoMovimiento; a
        /// null type leaves the key unchanged.
        /// </summary>
        private void FixupTipoMovimiento(TipoMovimientoStock previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (TipoMovimiento != null)
            {
                if (!TipoMovimiento.MovimientosStock.Contains(this))
                {
                    TipoMovimiento.MovimientosStock.Add(this);
                }
                if (IDTipoMovimiento != TipoMovimiento.ID)
                {
                    IDTipoMovimiento = TipoMovimiento.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimiento")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TipoMovimiento"], TipoMovimiento))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovimiento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovimiento", previousValue);
                }
                if (TipoMovimiento != null && !TipoMovimiento.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMovimiento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FixupSKUEmpresa for the location and IDUbicacion; a null
        /// location leaves the key unchanged.
        /// </summary>
        private void FixupUbicacion(DepositoUbicacion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (Ubicacion != null)
            {
                if (!Ubicacion.MovimientosStock.Contains(this))
                {
                    Ubicacion.MovimientosStock.Add(this);
                }
                if (IDUbicacion != Ubicacion.ID)
                {
                    IDUbicacion = Ubicacion.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Ubicacion")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Ubicacion"], Ubicacion))
                {
                    ChangeTracker.OriginalValues.Remove("Ubicacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Ubicacion", previousValue);
                }
                if (Ubicacion != null && !Ubicacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Ubicacion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like FixupSKUEmpresa, except that a null Documento also clears IDDocumento.
        /// </summary>
        private void FixupDocumento(Documento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (Documento != null)
            {
                if (!Documento.MovimientosStock.Contains(this))
                {
                    Documento.MovimientosStock.Add(this);
                }
                if (IDDocumento != Documento.ID)
                {
                    IDDocumento = Documento.ID;
                }
            }
            else
            {
                // Clearing the key re-enters the IDDocumento setter. Because Documento is already
                // null there, that setter only records the old value and stores null.
                IDDocumento = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Documento")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Documento"], Documento))
                {
                    ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Documento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like FixupDocumento: the delivery-line key follows the reference and becomes null when
        /// the reference is cleared.
        /// </summary>
        private void FixupRemitoLinea(RemitoLinea previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (RemitoLinea != null)
            {
                if (!RemitoLinea.MovimientosStock.Contains(this))
                {
                    RemitoLinea.MovimientosStock.Add(this);
                }
                if (IDRemitoLinea != RemitoLinea.ID)
                {
                    IDRemitoLinea = RemitoLinea.ID;
                }
            }
            else
            {
                IDRemitoLinea = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RemitoLinea")
                    && ReferenceEquals(ChangeTracker.OriginalValues["RemitoLinea"], RemitoLinea))
                {
                    ChangeTracker.OriginalValues.Remove("RemitoLinea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RemitoLinea", previousValue);
                }
                if (RemitoLinea != null && !RemitoLinea.ChangeTracker.ChangeTrackingEnabled)
                {
                    RemitoLinea.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like FixupDocumento, with IDEntregaParcial as the key that follows the reference,
        /// including the reset to null.
        /// </summary>
        private void FixupOrdenEntregaParcial(OrdenEntregaParcial previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (OrdenEntregaParcial != null)
            {
                if (!OrdenEntregaParcial.MovimientosStock.Contains(this))
                {
                    OrdenEntregaParcial.MovimientosStock.Add(this);
                }
                if (IDEntregaParcial != OrdenEntregaParcial.ID)
                {
                    IDEntregaParcial = OrdenEntregaParcial.ID;
                }
            }
            else
            {
                IDEntregaParcial = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("OrdenEntregaParcial")
                    && ReferenceEquals(ChangeTracker.OriginalValues["OrdenEntregaParcial"], OrdenEntregaParcial))
                {
                    ChangeTracker.OriginalValues.Remove("OrdenEntregaParcial");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("OrdenEntregaParcial", previousValue);
                }
                if (OrdenEntregaParcial != null && !OrdenEntregaParcial.ChangeTracker.ChangeTrackingEnabled)
                {
                    OrdenEntregaParcial.StartTracking();
                }
            }
        }

        /// <summary>
        /// Like FixupDocumento, with IDCarton as the key that follows the reference, including the
        /// reset to null.
        /// </summary>
        private void FixupCarton(Carton previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MovimientosStock.Contains(this))
            {
                previousValue.MovimientosStock.Remove(this);
            }

            if (Carton != null)
            {
                if (!Carton.MovimientosStock.Contains(this))
                {
                    Carton.MovimientosStock.Add(this);
                }
                if (IDCarton != Carton.ID)
                {
                    IDCarton = Carton.ID;
                }
            }
            else
            {
                IDCarton = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Carton")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Carton"], Carton))
                {
                    ChangeTracker.OriginalValues.Remove("Carton");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Carton", previousValue);
                }
                if (Carton != null && !Carton.ChangeTracker.ChangeTrackingEnabled)
                {
                    Carton.StartTracking();
                }
            }
        }

        /// <summary>
        /// Only the key and the original value are maintained; no collection on Usuario is touched.
        /// A null Usuario leaves IDUsrResponsable unchanged.
        /// </summary>
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Usuario != null)
            {
                if (IDUsrResponsable != Usuario.ID)
                {
                    IDUsrResponsable = Usuario.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Usuario"], Usuario))
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs for every change to UnidadesFisicas. Added items point back to this movement and,
        /// while this entity is tracking, are started and logged as additions.
        /// </summary>
        private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MoviminetoStockUF item in e.NewItems)
                {
                    item.MovimientoStock = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Additions are logged only while tracking is on, so items added earlier
                        // leave no collection record.
                        ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }

            // A removed item loses its back-reference only if it still points here, so an item
            // already moved to another movement keeps that link. Events with neither NewItems nor
            // OldItems change nothing.
            if (e.OldItems != null)
            {
                foreach (MoviminetoStockUF item in e.OldItems)
                {
                    if (ReferenceEquals(item.MovimientoStock, this))
                    {
                        item.MovimientoStock = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as FixupUnidadesFisicas to the OrdenesInsumosConsumidos
        /// collection.
        /// </summary>
        private void FixupOrdenesInsumosConsumidos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.NewItems)
                {
                    item.MovimientoStock = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("OrdenesInsumosConsumidos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (OrdenInsumoConsumido item in e.OldItems)
                {
                    // The ReferenceEquals guard leaves an item that already belongs to another
                    // movement untouched.
                    if (ReferenceEquals(item.MovimientoStock, this))
                    {
                        item.MovimientoStock = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("OrdenesInsumosConsumidos", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive key is cast to int, which keeps its low 32 bits: ID 4294967297 hashes to 1.
        /// An entity with ID 0 or less uses the default object hash.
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
        /// Returns null, not an empty list, so callers must check for null.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual; it is overridden together with the ID-based
        /// GetHashCode above.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
