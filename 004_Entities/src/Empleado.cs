/*
 * Defines an employee entity on top of ClienteRetail that keeps both ends of its relationships
 * consistent and records changes for later persistence. Each scalar setter records the old value
 * with ChangeTracker and raises a change notification only when the value actually differs. Each
 * navigation setter, and each collection's CollectionChanged event, runs a Fixup method that
 * updates the other side of the link, copies foreign keys and starts tracking on newly attached
 * objects. Every fixup except the cascade-delete wiring in FixupVendedor returns early while
 * IsDeserializing is true, so a graph arriving through the DataContract serializer keeps the links
 * it arrived with. Validate normalizes names and dates before checking required fields, and
 * GetUniqueKeyProperties adds the employee number and identity document to the base uniqueness
 * rules.
 */
namespace MileLio.Entities
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Collections.Generic;
	using System.Linq.Expressions;
	using MileLio.Commons;
	using MileLio.Commons.Utils;
	using MileLio.Commons.Exceptions.Validation;

    /// <summary>
    /// The KnownType entries let the DataContract serializer accept these related types when they
    /// appear in an employee graph. IsReference=true writes shared objects once and refers to them
    /// by reference afterwards, which the two-way links kept below need in order to serialize.
    /// TipoEmpleado.Empleados pointing back at this employee is one such link.
    /// </summary>
    [KnownType(typeof(SucursalEmpleadosFijos))]
    [KnownType(typeof(ClienteMayorista))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TipoEmpleado))]
    [KnownType(typeof(SucursalEmpleadosVar))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(VendedorMayorista))]
    [KnownType(typeof(Area))]
    public class Empleado: ClienteRetail, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public long NumeroEmpleado
        {
            get { return _numeroEmpleado; }
            set
            {
                // Comparing first means that assigning the current value again neither records an
                // original value nor raises PropertyChanged, so the entity is not reported as
                // changed. Every scalar setter in this region follows the same pattern.
                if (_numeroEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroEmpleado", _numeroEmpleado);
                    _numeroEmpleado = value;
                    OnPropertyChanged("NumeroEmpleado");
                }
            }
        }
        private long _numeroEmpleado;
    
        [DataMember]
        public bool EmpleadoHabilitado
        {
            get { return _empleadoHabilitado; }
            set
            {
                if (_empleadoHabilitado != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpleadoHabilitado", _empleadoHabilitado);
                    _empleadoHabilitado = value;
                    OnPropertyChanged("EmpleadoHabilitado");
                }
            }
        }
        private bool _empleadoHabilitado;
    
        [DataMember]
        public decimal LimiteMesMonto
        {
            get { return _limiteMesMonto; }
            set
            {
                if (_limiteMesMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteMesMonto", _limiteMesMonto);
                    _limiteMesMonto = value;
                    OnPropertyChanged("LimiteMesMonto");
                }
            }
        }
        private decimal _limiteMesMonto;
    
        [DataMember]
        public int LimiteMesUnidades
        {
            get { return _limiteMesUnidades; }
            set
            {
                if (_limiteMesUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteMesUnidades", _limiteMesUnidades);
                    _limiteMesUnidades = value;
                    OnPropertyChanged("LimiteMesUnidades");
                }
            }
        }
        private int _limiteMesUnidades;
    
        [DataMember]
        public decimal MontoRestanteMes
        {
            get { return _montoRestanteMes; }
            set
            {
                if (_montoRestanteMes != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoRestanteMes", _montoRestanteMes);
                    _montoRestanteMes = value;
                    OnPropertyChanged("MontoRestanteMes");
                }
            }
        }
        private decimal _montoRestanteMes;
    
        /// <summary>
        /// Stored as double while the monthly limit LimiteMesUnidades is an int, so the remaining
        /// count can hold fractional values. The inequality below is an exact floating-point
        /// comparison.
        /// </summary>
        [DataMember]
        public double UnidadesRestantesMes
        {
            get { return _unidadesRestantesMes; }
            set
            {
                if (_unidadesRestantesMes != value)
                {
                    ChangeTracker.RecordOriginalValue("UnidadesRestantesMes", _unidadesRestantesMes);
                    _unidadesRestantesMes = value;
                    OnPropertyChanged("UnidadesRestantesMes");
                }
            }
        }
        private double _unidadesRestantesMes;
    
        [DataMember]
        public long IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // The stale-reference check is skipped while deserializing, because the key
                    // and the TipoEmpleado reference are restored independently and must not undo
                    // each other. Otherwise a key that no longer matches the attached TipoEmpleado
                    // drops the reference. For example, with TipoEmpleado.IDTipoEmpleado = 5,
                    // setting 7 clears TipoEmpleado and keeps 7. Setting 5 again never reaches
                    // this point because of the equality check above.
                    if (!IsDeserializing)
                    {
                        if (TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value)
                        {
                            TipoEmpleado = null;
                        }
                    }
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        private long _iDTipoEmpleado;
    
        [DataMember]
        public Nullable<System.DateTime> FechaInicioTrabajo
        {
            get { return _fechaInicioTrabajo; }
            set
            {
                if (_fechaInicioTrabajo != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaInicioTrabajo", _fechaInicioTrabajo);
                    _fechaInicioTrabajo = value;
                    OnPropertyChanged("FechaInicioTrabajo");
                }
            }
        }
        private Nullable<System.DateTime> _fechaInicioTrabajo;
    
        [DataMember]
        public Nullable<System.DateTime> FechaUltimoCambioPuesto
        {
            get { return _fechaUltimoCambioPuesto; }
            set
            {
                if (_fechaUltimoCambioPuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaUltimoCambioPuesto", _fechaUltimoCambioPuesto);
                    _fechaUltimoCambioPuesto = value;
                    OnPropertyChanged("FechaUltimoCambioPuesto");
                }
            }
        }
        private Nullable<System.DateTime> _fechaUltimoCambioPuesto;
    
        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    // With ManualPropertySet on, the reference is only stored, with no fixup,
                    // notification or recorded original. previousValue is not needed then and
                    // stays null. Otherwise the old reference goes to FixupTipoEmpleado so this
                    // employee can be removed from its Empleados collection.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleado;
                    _tipoEmpleado = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleado;
    
        [DataMember]
        public TrackableCollection<SucursalEmpleadosFijos> EmpleadosFijos
        {
            get
            {
                // The collection is created on first read and subscribed to FixupEmpleadosFijos at
                // that moment. Every add or remove through it, including the first, therefore
                // passes through the fixup, and the getter never returns null.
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
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set, because a swapped-in collection would bypass the
                    // per-item addition and removal records. Callers must change the existing
                    // collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Handlers move with the collection. The old collection loses its
                    // CollectionChanged subscription and its items' HandleCascadeDelete handlers
                    // are detached from this ChangeTracker. The new collection's items are then
                    // attached, so only current members react to this employee's state changes.
                    if (_empleadosFijos != null)
                    {
                        _empleadosFijos.CollectionChanged -= FixupEmpleadosFijos;
                        foreach (var item in _empleadosFijos)
                        {				
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _empleadosFijos = value;
                    if (_empleadosFijos != null)
                    {
                        _empleadosFijos.CollectionChanged += FixupEmpleadosFijos;
                        foreach (var item in _empleadosFijos)
                        {			
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("EmpleadosFijos");
                }
            }
        }
        private TrackableCollection<SucursalEmpleadosFijos> _empleadosFijos;
    
        [DataMember]
        public Usuario User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    // Same capture rule as TipoEmpleado: the previous User is kept only when
                    // FixupUser will run.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _user;
                    _user = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUser(previousValue);
                        OnNavigationPropertyChanged("User");
                    }
                }
            }
        }
        private Usuario _user;
    
        [DataMember]
        public VendedorMayorista Vendedor
        {
            get { return _vendedor; }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    // Same capture rule. FixupVendedor also uses previousValue to detach the old
                    // vendor's cascade-delete handler.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _vendedor;
                    _vendedor = value;

                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVendedor(previousValue);
                        OnNavigationPropertyChanged("Vendedor");
                    }
                }
            }
        }
        private VendedorMayorista _vendedor;
    
        [DataMember]
        public TrackableCollection<Area> Areas
        {
            get
            {
                // The collection is created lazily and subscribed to FixupAreas, like
                // EmpleadosFijos, so the getter never returns null.
                if (_areas == null)
                {
                    _areas = new TrackableCollection<Area>();
                    _areas.CollectionChanged += FixupAreas;
                }
                return _areas;
            }
            set
            {
                if (!ReferenceEquals(_areas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unlike EmpleadosFijos, no cascade-delete handlers are moved here, because
                    // FixupAreas never attaches any to Area items. The same holds for the
                    // ClientesMayoristas and EmpleadosVar setters below.
                    if (_areas != null)
                    {
                        _areas.CollectionChanged -= FixupAreas;
                    }
                    _areas = value;
                    if (_areas != null)
                    {
                        _areas.CollectionChanged += FixupAreas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Areas");
                }
            }
        }
        private TrackableCollection<Area> _areas;
    
        [DataMember]
        public TrackableCollection<ClienteMayorista> ClientesMayoristas
        {
            get
            {
                // The collection is created lazily and wired to FixupClientesMayoristas before it
                // is first returned.
                if (_clientesMayoristas == null)
                {
                    _clientesMayoristas = new TrackableCollection<ClienteMayorista>();
                    _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
                }
                return _clientesMayoristas;
            }
            set
            {
                if (!ReferenceEquals(_clientesMayoristas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged -= FixupClientesMayoristas;
                    }
                    _clientesMayoristas = value;
                    if (_clientesMayoristas != null)
                    {
                        _clientesMayoristas.CollectionChanged += FixupClientesMayoristas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ClientesMayoristas");
                }
            }
        }
        private TrackableCollection<ClienteMayorista> _clientesMayoristas;
    
        [DataMember]
        public TrackableCollection<SucursalEmpleadosVar> EmpleadosVar
        {
            get
            {
                // The collection is created lazily and wired to FixupEmpleadosVar before it is
                // first returned.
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
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("EmpleadosVar");
                }
            }
        }
        private TrackableCollection<SucursalEmpleadosVar> _empleadosVar;

        #endregion
    
        #region ChangeTracking

        /// <summary>
        /// Base navigation properties are cleared first, then each link declared here. Setting the
        /// references to null goes through their setters, so the fixups also detach this employee
        /// from the other ends. The collections are emptied in place rather than replaced, since
        /// their setters throw while tracking is on.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            TipoEmpleado = null;
            EmpleadosFijos.Clear();
            User = null;
            Vendedor = null;
            Areas.Clear();
            ClientesMayoristas.Clear();
            EmpleadosVar.Clear();
        }
    
        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            // Skipped during deserialization so the incoming graph's links and keys stay exactly
            // as received.
            if (IsDeserializing)
            {
                return;
            }

            // Unlinks this employee from the old type's Empleados. The Contains checks make both
            // the removal and the later addition do nothing when the collection is already in the
            // wanted state.
            if (previousValue != null && previousValue.Empleados.Contains(this))
            {
                previousValue.Empleados.Remove(this);
            }

            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.Empleados.Contains(this))
                {
                    TipoEmpleado.Empleados.Add(this);
                }
                // Copies the key from the new reference. IDTipoEmpleado's setter clears
                // TipoEmpleado only when the IDs differ, so this assignment keeps the reference
                // just set. Setting TipoEmpleado to null leaves IDTipoEmpleado at its old value.
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }

            // If the reference is put back to the one stored under "TipoEmpleado", that entry is
            // removed, so reverting no longer counts as a change. Otherwise the previous reference
            // is recorded as the original. A newly attached TipoEmpleado also starts tracking so
            // that its own changes are captured.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Delete original FK if changed
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && (ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado))
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// One-to-one link. The previous Usuario's Empleado is cleared only if it still points
        /// here, so a user already moved to another employee is left alone, and the new user's
        /// Empleado is pointed at this employee. Unlike FixupVendedor, no cascade-delete handler is
        /// wired for User.
        /// </summary>
        private void FixupUser(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && ReferenceEquals(previousValue.Empleado, this))
            {
                previousValue.Empleado = null;
            }

            if (User != null)
            {
                User.Empleado = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Delete original FK if changed
                if (ChangeTracker.OriginalValues.ContainsKey("User") && (ChangeTracker.OriginalValues["User"] == User))
                {
                    ChangeTracker.OriginalValues.Remove("User");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                }
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled)
                {
                    User.StartTracking();
                }
            }
        }
    
        private void FixupVendedor(VendedorMayorista previousValue)
        {
            // Cascade-delete wiring runs before the IsDeserializing check. The current Vendedor's
            // HandleCascadeDelete is therefore subscribed to this ChangeTracker's
            // ObjectStateChanging even while a graph is being deserialized, and the replaced
            // Vendedor's handler is removed.
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }
    
            if (Vendedor != null)
            {			
                ChangeTracker.ObjectStateChanging += Vendedor.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            // From here the steps mirror FixupUser: clear the old vendor's back-link if it points
            // here, point the new one here, record or drop the original value, and start tracking
            // on the new vendor.
            if (previousValue != null && ReferenceEquals(previousValue.Empleado, this))
            {
                previousValue.Empleado = null;
            }

            if (Vendedor != null)
            {
                Vendedor.Empleado = this;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Delete original FK if changed
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor") && (ChangeTracker.OriginalValues["Vendedor"] == Vendedor))
                {
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                }
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Vendedor.StartTracking();
                }
            }
        }
    
        private void FixupEmpleadosFijos(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Each added item's Empleado is pointed at this employee. While tracking is on, the
            // item starts tracking if needed and the addition is recorded under "EmpleadosFijos".
            if (e.NewItems != null)
            {
                foreach (SucursalEmpleadosFijos item in e.NewItems)
                {
                    item.Empleado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpleadosFijos", item);
                    }
					// Subscribed whether or not tracking is enabled, so the item's
					// HandleCascadeDelete reacts to this employee's state changes. The matching
					// unsubscribe for removed items is below, and the collection setter does the
					// same for whole-collection swaps.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (SucursalEmpleadosFijos item in e.OldItems)
                {
                    // A removed item loses its back-reference only when that reference still
                    // points here, so an item already moved to another employee keeps its new
                    // owner.
                    if (ReferenceEquals(item.Empleado, this))
                    {
                        item.Empleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosFijos", item);
                    }

					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Many-to-many link. Instead of setting a single back-reference, this employee is added to
        /// or removed from each Area's Empleados. The Contains guards keep an existing membership
        /// from being duplicated and skip the removal when there is none.
        /// </summary>
        private void FixupAreas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Area item in e.NewItems)
                {
                    if (!item.Empleados.Contains(this))
                    {
                        item.Empleados.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Areas", item);
                    }

                }
            }

            if (e.OldItems != null)
            {
                foreach (Area item in e.OldItems)
                {
                    if (item.Empleados.Contains(this))
                    {
                        item.Empleados.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Areas", item);
                    }

                }
            }
        }

        private void FixupClientesMayoristas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ClienteMayorista item in e.NewItems)
                {
                    // The back-reference on ClienteMayorista is its Vendedor property, and it
                    // holds this Empleado. It is unrelated to this class's own Vendedor property
                    // of type VendedorMayorista.
                    item.Vendedor = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesMayoristas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ClienteMayorista item in e.OldItems)
                {
                    // Cleared only if it still points at this employee; the removal is recorded
                    // while tracking is on.
                    if (ReferenceEquals(item.Vendedor, this))
                    {
                        item.Vendedor = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesMayoristas", item);
                    }
                }
            }
        }
    
        private void FixupEmpleadosVar(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Same pattern as FixupEmpleadosFijos: set the back-reference, start tracking and
            // record the addition. No cascade-delete handler is attached to SucursalEmpleadosVar
            // items.
            if (e.NewItems != null)
            {
                foreach (SucursalEmpleadosVar item in e.NewItems)
                {
                    item.Empleado = this;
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
                    if (ReferenceEquals(item.Empleado, this))
                    {
                        item.Empleado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpleadosVar", item);
                    }
                }
            }
        }

        #endregion

		public override int GetHashCode()
		{
			// Once ID is positive it is the hash, so two instances with the same stored ID hash
			// alike; for example, ID 42 gives 42. Entities with ID 0 or less fall back to
			// base.GetHashCode(). The hash therefore changes when an ID is first assigned, and a
			// hashed collection already holding the object must be rebuilt. Equals is not
			// overridden in this class.
			if (ID > 0) return (int)ID;
			return base.GetHashCode();
		}

		public string UserId
		{
			// Returns the linked Usuario's NombreUsuario, or an empty string when no User is
			// attached, so this property never yields null because of a missing user.
			get { return User == null ? "" : User.NombreUsuario; }
		}

		public bool EsVendedorMayorista
		{
			// True exactly when a VendedorMayorista object is attached through Vendedor. It
			// reflects the reference held in memory, since no separate key for it is kept here.
			get { return Vendedor != null; }
		}

		public void SetUsuario(Usuario user)
		{
			// Goes through the User setter, so FixupUser links both sides and records the change
			// unless ManualPropertySet is on.
			User = user;
		}

        public Empleado()
        {
            // New employees start enabled and with Sexo set to Indefinido. Both values are
            // assigned through the normal setters, not the backing fields.
            EmpleadoHabilitado = true;
            Sexo = MileLio.Commons.Utils.Sexo.Indefinido;            
        }


        public override void Validate()
        {
            // Runs the base validation first. The names, the document and both dates are then
            // normalized before any check, so the checks below and the stored entity see the same
            // normalized values.
            base.Validate();
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Apellido = StringUtils.TrimOrEmpty(Apellido);
            DocumentoIdentidad = StringUtils.TrimOrEmpty(DocumentoIdentidad);

            FechaInicioTrabajo = DateTimeUtil.GetDateFloorOrNull(FechaInicioTrabajo);
            FechaUltimoCambioPuesto = DateTimeUtil.GetDateFloorOrNull(FechaUltimoCambioPuesto);

            // A start date with no last position change copies the start date into it. The
            // ordering check at the end then passes for that case.
            if (FechaInicioTrabajo != null && FechaUltimoCambioPuesto == null)
                FechaUltimoCambioPuesto = FechaInicioTrabajo;

            // Nombre, Apellido and DocumentoIdentidad are required. The first empty one, in this
            // order, throws with that property's name.
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");

            if (string.IsNullOrEmpty(Apellido))
                throw new InvalidPropertyValueException(this, "Apellido");

            if (string.IsNullOrEmpty(DocumentoIdentidad))
                throw new InvalidPropertyValueException(this, "DocumentoIdentidad");

            // Either the key or the navigation reference satisfies the document-type requirement.
            // A TipoDocIdentidad still unsaved with key 0 passes as long as the reference is set.
            if (IDTipoDocIdentidad == 0 && TipoDocIdentidad == null)
                throw new InvalidPropertyValueException(this, "TipoDocIdentidad");

            // The Empresa requirement is checked through ReferenceNulleableID on the Empresa
            // reference. A null result fails validation.
            if (this.ReferenceNulleableID<Empleado, Empresa>(x => x.Empresa) == null)
                throw new InvalidPropertyValueException(this, "Empresa");

            // Checked only when both dates are present. A start date later than the last position
            // change throws with the offending FechaUltimoCambioPuesto value and the "> Fecha
            // Inicio Trabajo" text.
            if (FechaUltimoCambioPuesto != null && FechaInicioTrabajo != null && FechaInicioTrabajo > FechaUltimoCambioPuesto)
                throw new InvalidPropertyValueException(this, "FechaUltimoCambioPuesto",
                    FechaUltimoCambioPuesto,
                    "> Fecha Inicio Trabajo");
        }

        public override List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Extends the base list. NumeroEmpleado alone must be unique and carries no message.
            var list = base.GetUniqueKeyProperties();

            list.Add(new UniqueConstraint<Empleado>(null, x => x.NumeroEmpleado));
            // DocumentoIdentidad together with the document type's IDTipoDocumentoIdentidad forms
            // a second unique key. Its message is UniqueConstraints.Empeado_DocIdentidad formatted
            // with the current DocumentoIdentidad.
            list.Add(new UniqueConstraint<Empleado>(
                StringUtils.FormatString(UniqueConstraints.Empeado_DocIdentidad, DocumentoIdentidad),
                    x => x.DocumentoIdentidad, x => x.TipoDocIdentidad.IDTipoDocumentoIdentidad));

            return list;
        }

		public override string ToString()
		{
			// Shows the employee by NombreApellido, which this class takes from its base.
			return NombreApellido;
		}
    }
}
