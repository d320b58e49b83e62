/*
 * Holds one employee-type record for serialization and change tracking, with scalar fields, audit
 * fields and ten collections of related entities. Every scalar setter that sees a new value passes
 * the old value to ChangeTracker.RecordOriginalValue before overwriting it, then calls
 * OnPropertyChanged, which moves the tracker state to Modified unless the entity is Added or
 * Deleted. Each collection is created lazily with a Fixup handler on its CollectionChanged event,
 * which sets or clears the back reference on the child, starts tracking the child and records the
 * addition or removal. Children of Recalculo_Comision and CambiosTipoEmpleadoDesde also subscribe
 * their HandleCascadeDelete to this entity's ObjectStateChanging, and a change to Deleted clears
 * every collection. While deserializing, fixup is suspended, and tracking is switched on once
 * deserialization ends.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using System.Collections.Generic;


namespace MileLio.Entities
{
	/// <summary>
	/// The KnownType list lets the data contract serializer accept each related entity type that
	/// can appear in the navigation collections, and IsReference = true keeps object identity so
	/// the back references from children to this instance serialize once and do not recurse.
	/// </summary>
	[KnownType(typeof(CambioTipoEmpleado))]
	[KnownType(typeof(Empleado))]
	[KnownType(typeof(SucursalEmpleadosFijos))]
	[KnownType(typeof(SucursalEmpleadosVar))]
	[KnownType(typeof(PromocionEnGrupo))]
	[KnownType(typeof(PromocionAplicada))]
	[KnownType(typeof(EntradaSalida))]
	[KnownType(typeof(Factura))]
	[KnownType(typeof(RecalculoComision))]
    [DataContract(IsReference = true)]
    public class TipoEmpleado : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key held in _iDTipoEmpleado; the empty private setter gives the
        /// data member a setter while discarding any value written to it, so the key always comes
        /// from IDTipoEmpleado.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTipoEmpleado; }
            private set { }
        }
        /// <summary>
        /// Static form of IDPropertyName, returning the same key property name without needing an
        /// instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTipoEmpleado"; }
        }
        /// <summary>
        /// Names the key property as a string; the empty private setter discards incoming values,
        /// so this always returns the same constant.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDTipoEmpleado"; }
            private set { }
        }
        /// <summary>
        /// Static form of HasOnePropertyID: the key is the single property IDTipoEmpleado.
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
        /// Key setter: an equal value is a no-op; a different value is accepted only while tracking
        /// is off or the state is Added, otherwise it throws. For example, with tracking on and
        /// state Unchanged, setting 5 over 3 throws before anything changes.
        /// </summary>
        [DataMember]
        public long IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    // Once an entity exists in the store its key must stay fixed, so only
                    // untracked or newly added objects may have it rewritten.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTipoEmpleado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, no original value is recorded for the key
                    // before it is overwritten.
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        /// <summary>
        /// Backing field shared by ID and IDTipoEmpleado, so both always read the same value.
        /// </summary>
        private long _iDTipoEmpleado;
    
        /// <summary>
        /// Pattern shared by every scalar setter below: compare with the current value, record the
        /// old value, assign, then notify. The recording must come before the assignment, because
        /// afterwards the old value is gone. Strings compare by content, so assigning an equal
        /// string records nothing.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // Passes the value that is about to be replaced, keyed by the property name.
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
        /// Audit field; same compare, record, assign and notify steps as Nombre.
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
        /// DateTime values compare by value, so assigning an equal date is ignored.
        /// </summary>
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
    
        /// <summary>
        /// Lifted comparison on Nullable&lt;long&gt;: null against null counts as equal and records
        /// nothing, while null against 0 counts as different and records the old null.
        /// </summary>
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
    
        /// <summary>
        /// Same lifted comparison: replacing null with any date, or a date with null, records the
        /// original and notifies.
        /// </summary>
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
        /// Nullable&lt;double&gt; uses the lifted != too, so null and 0.0 differ; the same pattern
        /// then repeats for Dato2 and Dato3.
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
    
        /// <summary>
        /// String slot with the same pattern as Nombre; Dato5 and Dato6 follow it as well.
        /// </summary>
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
    
        /// <summary>
        /// On a byte array, != compares references, not contents, so assigning a new array with the
        /// same bytes still records the original and marks the entity Modified.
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
    
        /// <summary>
        /// Boolean field with the same pattern; setting it to its current value does nothing.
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
        /// Same compare, record, assign and notify steps as the other scalar fields.
        /// </summary>
        [DataMember]
        public bool HabilitadoControlHorario
        {
            get { return _habilitadoControlHorario; }
            set
            {
                if (_habilitadoControlHorario != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadoControlHorario", _habilitadoControlHorario);
                    _habilitadoControlHorario = value;
                    OnPropertyChanged("HabilitadoControlHorario");
                }
            }
        }
        private bool _habilitadoControlHorario;
    
        /// <summary>
        /// Same pattern; only a real flip of the flag records the old value and notifies.
        /// </summary>
        [DataMember]
        public bool PuedeSerVendedorFactura
        {
            get { return _puedeSerVendedorFactura; }
            set
            {
                if (_puedeSerVendedorFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("PuedeSerVendedorFactura", _puedeSerVendedorFactura);
                    _puedeSerVendedorFactura = value;
                    OnPropertyChanged("PuedeSerVendedorFactura");
                }
            }
        }
        private bool _puedeSerVendedorFactura;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Navigation collection pattern: the getter builds an empty TrackableCollection on first
        /// read and attaches FixupEmpleados, so readers never get null. The setter replaces the
        /// whole collection, which is refused while tracking is on unless ManualPropertySet is
        /// true. Items already inside a newly assigned collection raise no CollectionChanged, so
        /// their back references are not set by this setter.
        /// </summary>
        [DataMember]
        public TrackableCollection<Empleado> Empleados
        {
            get
            {
                if (_empleados == null)
                {
                    _empleados = new TrackableCollection<Empleado>();
                    _empleados.CollectionChanged += FixupEmpleados;
                }
                return _empleados;
            }
            set
            {
                if (!ReferenceEquals(_empleados, value))
                {
                    // While tracking is active, changes must go through the existing collection so
                    // the Fixup handler can record them; swapping the instance would skip that.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaches the handler from the outgoing collection so later edits to it no
                    // longer touch this entity.
                    if (_empleados != null)
                    {
                        _empleados.CollectionChanged -= FixupEmpleados;
                    }
                    _empleados = value;
                    if (_empleados != null)
                    {
                        _empleados.CollectionChanged += FixupEmpleados;
                    }
                    // Notification is skipped when ManualPropertySet is true;
                    // OnNavigationPropertyChanged never changes the tracker state.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empleados");
                }
            }
        }
        private TrackableCollection<Empleado> _empleados;
    
        /// <summary>
        /// Same lazy creation and guarded replacement as Empleados, with FixupEmpleadosFijos as the
        /// handler.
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
        /// Same pattern as Empleados, wired to FixupEmpleadosVar.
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
        /// Same pattern as Empleados, wired to FixupPromocionesEnGrupo.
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        /// Same pattern as Empleados, wired to FixupPromocionesAplicadas.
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        /// Same pattern as Empleados, wired to FixupEntradasSalidas.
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
        /// Same pattern as Empleados; its Fixup handler sets TipoEmpleadoVendedor on each Factura,
        /// not TipoEmpleado.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> Factura
        {
            get
            {
                if (_factura == null)
                {
                    _factura = new TrackableCollection<Factura>();
                    _factura.CollectionChanged += FixupFactura;
                }
                return _factura;
            }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_factura != null)
                    {
                        _factura.CollectionChanged -= FixupFactura;
                    }
                    _factura = value;
                    if (_factura != null)
                    {
                        _factura.CollectionChanged += FixupFactura;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Factura");
                }
            }
        }
        private TrackableCollection<Factura> _factura;
    
        /// <summary>
        /// Like Empleados, but each member also has its HandleCascadeDelete attached to this
        /// entity's ObjectStateChanging, so a state change here reaches every RecalculoComision in
        /// the list. The setter therefore moves those subscriptions from the outgoing items to the
        /// incoming ones as well as moving the collection handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<RecalculoComision> Recalculo_Comision
        {
            get
            {
                if (_recalculo_Comision == null)
                {
                    _recalculo_Comision = new TrackableCollection<RecalculoComision>();
                    _recalculo_Comision.CollectionChanged += FixupRecalculo_Comision;
                }
                return _recalculo_Comision;
            }
            set
            {
                if (!ReferenceEquals(_recalculo_Comision, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recalculo_Comision != null)
                    {
                        _recalculo_Comision.CollectionChanged -= FixupRecalculo_Comision;
                        // Detaches each outgoing item's cascade handler before the swap, so those
                        // items stop following this entity's state changes.
                        foreach (RecalculoComision item in _recalculo_Comision)
                        {
                            // The loop variable is copied before it is used to build the handler
                            // delegate.
                            RecalculoComision localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _recalculo_Comision = value;
                    if (_recalculo_Comision != null)
                    {
                        _recalculo_Comision.CollectionChanged += FixupRecalculo_Comision;
                        // Attaches each incoming item's cascade handler; this loop sets no back
                        // references and records no additions.
                        foreach (RecalculoComision item in _recalculo_Comision)
                        {
                            RecalculoComision localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Recalculo_Comision");
                }
            }
        }
        private TrackableCollection<RecalculoComision> _recalculo_Comision;
    
        /// <summary>
        /// Same cascade wiring as Recalculo_Comision; its Fixup handler sets TipoEmpleadoDesde on
        /// each CambioTipoEmpleado.
        /// </summary>
        [DataMember]
        public TrackableCollection<CambioTipoEmpleado> CambiosTipoEmpleadoDesde
        {
            get
            {
                if (_cambiosTipoEmpleadoDesde == null)
                {
                    _cambiosTipoEmpleadoDesde = new TrackableCollection<CambioTipoEmpleado>();
                    _cambiosTipoEmpleadoDesde.CollectionChanged += FixupCambiosTipoEmpleadoDesde;
                }
                return _cambiosTipoEmpleadoDesde;
            }
            set
            {
                if (!ReferenceEquals(_cambiosTipoEmpleadoDesde, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cambiosTipoEmpleadoDesde != null)
                    {
                        _cambiosTipoEmpleadoDesde.CollectionChanged -= FixupCambiosTipoEmpleadoDesde;
                        foreach (CambioTipoEmpleado item in _cambiosTipoEmpleadoDesde)
                        {
                            CambioTipoEmpleado localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _cambiosTipoEmpleadoDesde = value;
                    if (_cambiosTipoEmpleadoDesde != null)
                    {
                        _cambiosTipoEmpleadoDesde.CollectionChanged += FixupCambiosTipoEmpleadoDesde;
                        foreach (CambioTipoEmpleado item in _cambiosTipoEmpleadoDesde)
                        {
                            CambioTipoEmpleado localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CambiosTipoEmpleadoDesde");
                }
            }
        }
        private TrackableCollection<CambioTipoEmpleado> _cambiosTipoEmpleadoDesde;
    
        /// <summary>
        /// Second collection of the same entity type, wired to TipoEmpleadoHasta; unlike
        /// CambiosTipoEmpleadoDesde it attaches no cascade handlers, so a deletion here does not
        /// call HandleCascadeDelete on these items.
        /// </summary>
        [DataMember]
        public TrackableCollection<CambioTipoEmpleado> CambiosTipoEmpleadoHasta
        {
            get
            {
                if (_cambiosTipoEmpleadoHasta == null)
                {
                    _cambiosTipoEmpleadoHasta = new TrackableCollection<CambioTipoEmpleado>();
                    _cambiosTipoEmpleadoHasta.CollectionChanged += FixupCambiosTipoEmpleadoHasta;
                }
                return _cambiosTipoEmpleadoHasta;
            }
            set
            {
                if (!ReferenceEquals(_cambiosTipoEmpleadoHasta, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cambiosTipoEmpleadoHasta != null)
                    {
                        _cambiosTipoEmpleadoHasta.CollectionChanged -= FixupCambiosTipoEmpleadoHasta;
                    }
                    _cambiosTipoEmpleadoHasta = value;
                    if (_cambiosTipoEmpleadoHasta != null)
                    {
                        _cambiosTipoEmpleadoHasta.CollectionChanged += FixupCambiosTipoEmpleadoHasta;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CambiosTipoEmpleadoHasta");
                }
            }
        }
        private TrackableCollection<CambioTipoEmpleado> _cambiosTipoEmpleadoHasta;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter. An Unchanged or Modified entity is set to Modified; Added
        /// and Deleted are kept, so a new record stays an insert and a deleted one stays a delete.
        /// The event is then raised with the property name.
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
        /// For collection replacement: raises the event only and leaves the tracker state
        /// untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so listeners subscribe through an INotifyPropertyChanged
        /// reference; the handlers live in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Not a data member, so subscribed listeners are not carried through serialization.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily with HandleObjectStateChanging attached; the setter moves that
        /// subscription from the old tracker to the new one so deletion handling follows whichever
        /// tracker is assigned. Assigning null leaves the field null until the next read creates a
        /// new tracker.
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
        /// When this entity is about to become Deleted, every collection is emptied; other state
        /// changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be attached to another entity's ObjectStateChanging: when that event reports
        /// Deleted, this entity is passed to MarkAsDeleted, and any other new state is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; every Fixup handler
        /// returns at once while it is set, so items the serializer adds do not reset back
        /// references or get recorded as additions.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

    
        /// <summary>
        /// Serialization callback run before members are filled in.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after members are filled in: fixup resumes and tracking is switched on
        /// unconditionally, so every deserialized instance comes back tracked.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Empties all ten collections. Each getter creates an empty collection if none exists, so
        /// no call meets null, and any CollectionChanged events the clears raise pass through the
        /// matching Fixup handler. A derived class may override this.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Empleados.Clear();
            EmpleadosFijos.Clear();
            EmpleadosVar.Clear();
            PromocionesEnGrupo.Clear();
            PromocionesAplicadas.Clear();
            EntradasSalidas.Clear();
            Factura.Clear();
            Recalculo_Comision.Clear();
            CambiosTipoEmpleadoDesde.Clear();
            CambiosTipoEmpleadoHasta.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps Empleado.TipoEmpleado in step with this collection. Added items get their back
        /// reference set to this; if this entity is tracking, an untracked item is made to start
        /// tracking and the addition is recorded under "Empleados". Removed items lose their back
        /// reference only if it still points here, so an item already moved to another TipoEmpleado
        /// keeps its new owner. For a Replace of a with b, NewItems is [b] and OldItems is [a]: b
        /// is attached first, then a is detached.
        /// </summary>
        private void FixupEmpleados(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skips all fixup while the serializer fills the collection, since the incoming graph
            // already carries its back references.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Empleado item in e.NewItems)
                {
                    // Setting the back reference comes before the tracking checks, so it happens
                    // even when tracking is off.
                    item.TipoEmpleado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empleados", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Empleado item in e.OldItems)
                {
                    // The reference check stops a stale removal from clearing a link that another
                    // owner already set.
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empleados", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados for SucursalEmpleadosFijos, recording changes under
        /// "EmpleadosFijos".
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
                    item.TipoEmpleado = this;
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
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosFijos", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados for SucursalEmpleadosVar, recording changes under
        /// "EmpleadosVar".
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
                    item.TipoEmpleado = this;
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
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosVar", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados for PromocionEnGrupo, recording changes under
        /// "PromocionesEnGrupo".
        /// </summary>
        private void FixupPromocionesEnGrupo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    item.TipoEmpleado = this;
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
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados for PromocionAplicada, recording changes under
        /// "PromocionesAplicadas".
        /// </summary>
        private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PromocionAplicada item in e.NewItems)
                {
                    item.TipoEmpleado = this;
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
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados for EntradaSalida, recording changes under
        /// "EntradasSalidas".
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
                    item.TipoEmpleado = this;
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
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntradasSalidas", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados, but the back reference kept in step is
        /// Factura.TipoEmpleadoVendedor.
        /// </summary>
        private void FixupFactura(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.TipoEmpleadoVendedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Factura", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoEmpleadoVendedor, this))
                    {
                        item.TipoEmpleadoVendedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Factura", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados, plus cascade wiring: each added item's HandleCascadeDelete
        /// is attached to this entity's ObjectStateChanging whether or not tracking is on, and
        /// detached again on removal.
        /// </summary>
        private void FixupRecalculo_Comision(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RecalculoComision item in e.NewItems)
                {
                    item.TipoEmpleado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recalculo_Comision", item);
                    }
                    // Delegates may be attached more than once, so an item added twice gets two
                    // subscriptions, and each removal detaches one of them.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RecalculoComision item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoEmpleado, this))
                    {
                        item.TipoEmpleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recalculo_Comision", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same cascade wiring as FixupRecalculo_Comision; the back reference kept in step is
        /// CambioTipoEmpleado.TipoEmpleadoDesde.
        /// </summary>
        private void FixupCambiosTipoEmpleadoDesde(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CambioTipoEmpleado item in e.NewItems)
                {
                    item.TipoEmpleadoDesde = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CambiosTipoEmpleadoDesde", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CambioTipoEmpleado item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoEmpleadoDesde, this))
                    {
                        item.TipoEmpleadoDesde = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CambiosTipoEmpleadoDesde", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEmpleados on TipoEmpleadoHasta, with no cascade subscription,
        /// matching the setter of CambiosTipoEmpleadoHasta.
        /// </summary>
        private void FixupCambiosTipoEmpleadoHasta(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CambioTipoEmpleado item in e.NewItems)
                {
                    item.TipoEmpleadoHasta = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CambiosTipoEmpleadoHasta", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CambioTipoEmpleado item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoEmpleadoHasta, this))
                    {
                        item.TipoEmpleadoHasta = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CambiosTipoEmpleadoHasta", item);
                    }
                }
            }
        }

        #endregion

		/// <summary>
		/// A positive key is cast to int and used as the hash; for example, ID 42 gives 42, and in
		/// an unchecked context ID 4294967338 also gives 42, since only the low 32 bits survive. A
		/// key of zero or below falls back to the object's default hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (ID > 0) return (int)ID;
			return base.GetHashCode();
		}

		#region IDefaultConstructor Members

		/// <summary>
		/// Parameterless constructor; the collections and the tracker are created lazily on first
		/// access, so nothing is set up here.
		/// </summary>
		public TipoEmpleado () { }

		#endregion

		#region IValidatable Members

		/// <summary>
		/// Writes the result of StringUtils.TrimOrEmpty back through the Nombre setter, so a
		/// changed value is recorded and marks the entity Modified, then throws
		/// InvalidPropertyValueException naming "Nombre" if the result is null or empty.
		/// </summary>
		public void Validate()
		{
			/* *** VALIDACION TIPO EMPLEADO ***
				 * Se requiere el nombre del mismo. 
				 */

			Nombre = StringUtils.TrimOrEmpty(Nombre);
			if (String.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
		}

		#endregion
		#region ISTEntity Members

		/// <summary>
		/// Explicit ISTEntity member returning a single constraint over Nombre; the first
		/// constructor argument is passed as null.
		/// </summary>
		List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties ()
		{
			return new List<UniqueConstraint>
						{
							new UniqueConstraint<TipoEmpleado>(null, x => x.Nombre)
						};
		}

		#endregion

		/// <summary>
		/// Returns Nombre as it stands, which is null until a name is assigned.
		/// </summary>
		public override string ToString ()
		{
			return Nombre;
		}

		/// <summary>
		/// Equality is delegated entirely to IsEntityEqual, with this entity and the other object
		/// as arguments.
		/// </summary>
		public override bool Equals (object o)
		{
			return this.IsEntityEqual(o);
		}
	}
}
