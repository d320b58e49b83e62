/*
 * Holds one assignment of a promotion to a promotion group, optionally limited to an employee
 * type. It also stores an order, commission percentages, and many-to-many lists of payment plans,
 * financial promotions and other assignments it disables. Each scalar setter records the old value
 * in ChangeTracker and calls OnPropertyChanged, which moves any state except Added and Deleted to
 * Modified. Reference setters run a Fixup method that keeps the other side's PromocionesEnGrupo
 * collection and the foreign key in step. Collection properties route CollectionChanged to
 * handlers that mirror adds and removes on the inverse collection. All fixup is skipped while
 * IsDeserializing is set, between the two serialization callbacks.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MileLio.Commons.Interfaces;
    using System.Linq.Expressions;
    using System.Diagnostics.CodeAnalysis;
    using MileLio.Commons.Utils;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Specialized;

	[KnownType(typeof(Promocion))]
	[KnownType(typeof(PlanPagos))]
	[KnownType(typeof(PromocionFinanciera))]
	[KnownType(typeof(PromocionesGrupo))]
	[KnownType(typeof(PromocionEnGrupo))]
	[KnownType(typeof(TipoEmpleado))]
	[DataContract(IsReference=true)]
    public partial class PromocionEnGrupo : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
		/// <summary>
		/// Read-only view of the key. The empty private setter lets the member take part in
		/// serialization while discarding any value written to it, so only IDPromocionEnGrupo
		/// restores the key.
		/// </summary>
		[DataMember()]
		public long ID
		{
			get
			{
				return _iDPromocionEnGrupo;
			}
			private set { }
		}
		
		/// <summary>
		/// Returns the same key name as IDPropertyName, so callers can get it without an instance.
		/// </summary>
		[DataMember()]
		public static string StaticIDPropertyName
		{
			get
			{
				return "IDPromocionEnGrupo";
			}
		}

		[DataMember()]
		public string IDPropertyName
		{
			get
			{
				return "IDPromocionEnGrupo";
			}
			private set { }
		}
		
		/// <summary>
		/// The key is the single property IDPromocionEnGrupo, so this and HasOnePropertyID both
		/// return true.
		/// </summary>
		[DataMember()]
		public static bool StaticHasOnePropertyID
		{
			get
			{
				return true;
			}
		}
		
		[DataMember()]
		public bool HasOnePropertyID
		{
			get
			{
				return true;
			}
			private set { }
		}
		

        #region Primitive Properties

        /// <summary>
        /// Primary key. Unlike the other scalars, changing it records no original value.
        /// </summary>
        [DataMember()]
		public long IDPromocionEnGrupo
        {
            get
            {
                return _iDPromocionEnGrupo;
            }
            set
            {
                if (_iDPromocionEnGrupo != value)
                {
                    // Key changes are refused on a tracked entity that is not Added. For example,
                    // changing 5 to 6 on a tracked Unchanged entity throws. The same change on an
                    // untracked or Added entity is stored and marks nothing beyond what
                    // OnPropertyChanged does.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPromocionEnGrupo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPromocionEnGrupo = value;
                    OnPropertyChanged("IDPromocionEnGrupo");
                }
            }
        }
        private long _iDPromocionEnGrupo;

        /// <summary>
        /// Setting an equal value does nothing. Otherwise the old value is recorded before the
        /// field is overwritten, so the tracker keeps what was there before, and then
        /// OnPropertyChanged marks the entity Modified.
        /// </summary>
        [DataMember()]
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                if (_orden != value)
                {
                    ChangeTracker.RecordOriginalValue("Orden", _orden);
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }
        private int _orden;

        /// <summary>
        /// Stored and change-tracked like Orden; nothing in this class reads it.
        /// </summary>
        [DataMember()]
        public int DeshabilitarPlanPagosCuotasMayor
        {
            get
            {
                return _deshabilitarPlanPagosCuotasMayor;
            }
            set
            {
                if (_deshabilitarPlanPagosCuotasMayor != value)
                {
                    ChangeTracker.RecordOriginalValue("DeshabilitarPlanPagosCuotasMayor", _deshabilitarPlanPagosCuotasMayor);
                    _deshabilitarPlanPagosCuotasMayor = value;
                    OnPropertyChanged("DeshabilitarPlanPagosCuotasMayor");
                }
            }
        }
        private int _deshabilitarPlanPagosCuotasMayor;

        /// <summary>
        /// Stored and change-tracked like Orden; nothing in this class reads it.
        /// </summary>
        [DataMember()]
        public bool DeshabilitarPlanPagosConDtoFactura
        {
            get
            {
                return _deshabilitarPlanPagosConDtoFactura;
            }
            set
            {
                if (_deshabilitarPlanPagosConDtoFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("DeshabilitarPlanPagosConDtoFactura", _deshabilitarPlanPagosConDtoFactura);
                    _deshabilitarPlanPagosConDtoFactura = value;
                    OnPropertyChanged("DeshabilitarPlanPagosConDtoFactura");
                }
            }
        }
        private bool _deshabilitarPlanPagosConDtoFactura;

        /// <summary>
        /// Foreign key to Promocion. Validate treats 0 as missing unless a Promocion object is
        /// attached.
        /// </summary>
        [DataMember()]
        public long IDPromocion
        {
            get
            {
                return _iDPromocion;
            }
            set
            {
                if (_iDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocion", _iDPromocion);
                    // Outside deserialization, a key that no longer matches the attached Promocion
                    // drops that reference, so the key and the navigation property never disagree.
                    // Setting Promocion to null runs FixupPromocion, which removes this entity
                    // from the old promotion's PromocionesEnGrupo. That fixup leaves IDPromocion
                    // alone because the new reference is null. During deserialization the
                    // reference is kept, because members arrive in an unknown order.
                    if (!IsDeserializing)
                    {
                        if (Promocion != null && Promocion.IDPromocion != value)
                        {
                            Promocion = null;
                        }
                    }
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
                }
            }
        }
        private long _iDPromocion;

        /// <summary>
        /// Foreign key to PromocionesGrupo. It follows the same rules as IDPromocion: 0 counts as
        /// missing in Validate unless the group object is attached, and a mismatching key drops the
        /// attached group.
        /// </summary>
        [DataMember()]
        public long IDPromocionesGrupo
        {
            get
            {
                return _iDPromocionesGrupo;
            }
            set
            {
                if (_iDPromocionesGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocionesGrupo", _iDPromocionesGrupo);
                    if (!IsDeserializing)
                    {
                        if (PromocionesGrupo != null && PromocionesGrupo.IDPromocionesGrupo != value)
                        {
                            PromocionesGrupo = null;
                        }
                    }
                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
                }
            }
        }
        private long _iDPromocionesGrupo;

        /// <summary>
        /// Audit fields for the creating user and time. They are tracked like any other scalar;
        /// nothing here fills them in.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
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

        /// <summary>
        /// Comparison on Nullable is lifted: null to 5 counts as a change and is recorded, while
        /// null to null is ignored.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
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

        /// <summary>
        /// Dato1 to Dato6 are stored and change-tracked; nothing in this class reads them.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
        /// String != compares contents, so assigning an equal string held in another instance
        /// records nothing.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
        /// Arrays are compared by reference. Assigning a new array with the same bytes still
        /// records the old array and marks the entity Modified.
        /// </summary>
        [DataMember()]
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

        /// <summary>
        /// Validate requires 0..100 inclusive. PtajePagaEmpresa and Comision are derived from this
        /// value.
        /// </summary>
        [DataMember()]
        public double PtajeComision
        {
            get
            {
                return _ptajeComision;
            }
            set
            {
                if (_ptajeComision != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajeComision", _ptajeComision);
                    _ptajeComision = value;
                    OnPropertyChanged("PtajeComision");
                }
            }
        }
        private double _ptajeComision;

        /// <summary>
        /// Validate requires 0..100 inclusive. Nothing requires it to be at most PtajeComision, so
        /// PtajePagaEmpresa can range from -100 to 100.
        /// </summary>
        [DataMember()]
        public double PtajePagaTercero
        {
            get
            {
                return _ptajePagaTercero;
            }
            set
            {
                if (_ptajePagaTercero != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajePagaTercero", _ptajePagaTercero);
                    _ptajePagaTercero = value;
                    OnPropertyChanged("PtajePagaTercero");
                }
            }
        }
        private double _ptajePagaTercero;

        [DataMember()]
        public Nullable<long> IDTipoEmpleado
        {
            get
            {
                return _iDTipoEmpleado;
            }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // The comparison is lifted, so setting null while a TipoEmpleado is attached
                    // drops the reference. That runs FixupTipoEmpleado, which itself sets
                    // IDTipoEmpleado to null again through this setter before the outer assignment
                    // finishes.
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
        private Nullable<long> _iDTipoEmpleado;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference to the promotion. Reassigning the same instance does nothing because the check
        /// is by reference.
        /// </summary>
        [DataMember()]
        public Promocion Promocion
        {
            get
            {
                return _promocion;
            }
            set
            {
                if (!ReferenceEquals(_promocion, value))
                {
                    // With ManualPropertySet on, only the field is assigned: no previous value is
                    // kept, no fixup runs and no notification is raised. Otherwise FixupPromocion
                    // updates both sides and the key.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _promocion; _promocion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPromocion(previousValue);
                        // Navigation changes raise PropertyChanged without touching the object
                        // state; the fixup records the change in OriginalValues instead.
                        OnNavigationPropertyChanged("Promocion");
                    }
                }
            }
        }
        private Promocion _promocion;

        /// <summary>
        /// Reference to the promotion group. It works like Promocion: reassigning the same instance
        /// does nothing, and with ManualPropertySet on only the field is assigned.
        /// </summary>
        [DataMember()]
        public PromocionesGrupo PromocionesGrupo
        {
            get
            {
                return _promocionesGrupo;
            }
            set
            {
                if (!ReferenceEquals(_promocionesGrupo, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _promocionesGrupo; _promocionesGrupo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPromocionesGrupo(previousValue);
                        OnNavigationPropertyChanged("PromocionesGrupo");
                    }
                }
            }
        }
        private PromocionesGrupo _promocionesGrupo;

        /// <summary>
        /// Lazily created on first read and subscribed to FixupPlanesPagosDeshabilita, so it is
        /// never null when read. Each add or remove is mirrored in the plan's
        /// PromocionesDeshabilita.
        /// </summary>
        [DataMember()]
        public TrackableCollection<PlanPagos> PlanesPagosDeshabilita
        {
            get
            {
                if (_planesPagosDeshabilita == null)
                {
                    _planesPagosDeshabilita = new TrackableCollection<PlanPagos>();
                    _planesPagosDeshabilita.CollectionChanged += FixupPlanesPagosDeshabilita;
                }
                return _planesPagosDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_planesPagosDeshabilita, value))
                {
                    // Replacing the whole collection is only allowed when tracking is off or
                    // ManualPropertySet is on. The handler is moved from the old collection to the
                    // new one. Items already in the new collection get no fixup, because only
                    // later changes raise CollectionChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_planesPagosDeshabilita != null)
                    {
                        _planesPagosDeshabilita.CollectionChanged -= FixupPlanesPagosDeshabilita;
                    }
                    _planesPagosDeshabilita = value;
                    if (_planesPagosDeshabilita != null)
                    {
                        _planesPagosDeshabilita.CollectionChanged += FixupPlanesPagosDeshabilita;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PlanesPagosDeshabilita");
                }
            }
        }
        private TrackableCollection<PlanPagos> _planesPagosDeshabilita;

        /// <summary>
        /// Lazily created and kept in step with each financial promotion's PromocionesDesahbilita.
        /// The setter follows the same rules as PlanesPagosDeshabilita.
        /// </summary>
        [DataMember()]
        public TrackableCollection<PromocionFinanciera> PromocionesFinancieraDeshabilita
        {
            get
            {
                if (_promocionesFinancieraDeshabilita == null)
                {
                    _promocionesFinancieraDeshabilita = new TrackableCollection<PromocionFinanciera>();
                    _promocionesFinancieraDeshabilita.CollectionChanged += FixupPromocionesFinancieraDeshabilita;
                }
                return _promocionesFinancieraDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesFinancieraDeshabilita, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesFinancieraDeshabilita != null)
                    {
                        _promocionesFinancieraDeshabilita.CollectionChanged -= FixupPromocionesFinancieraDeshabilita;
                    }
                    _promocionesFinancieraDeshabilita = value;
                    if (_promocionesFinancieraDeshabilita != null)
                    {
                        _promocionesFinancieraDeshabilita.CollectionChanged += FixupPromocionesFinancieraDeshabilita;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesFinancieraDeshabilita");
                }
            }
        }
        private TrackableCollection<PromocionFinanciera> _promocionesFinancieraDeshabilita;

        /// <summary>
        /// Together with PromocionesDeshabilitadasPor this forms a self-referencing many-to-many
        /// pair. B in A.PromocionesDeshabilita always goes with A in
        /// B.PromocionesDeshabilitadasPor.
        /// </summary>
        [DataMember()]
        public TrackableCollection<PromocionEnGrupo> PromocionesDeshabilita
        {
            get
            {
                if (_promocionesDeshabilita == null)
                {
                    _promocionesDeshabilita = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                }
                return _promocionesDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesDeshabilita, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesDeshabilita != null)
                    {
                        _promocionesDeshabilita.CollectionChanged -= FixupPromocionesDeshabilita;
                    }
                    _promocionesDeshabilita = value;
                    if (_promocionesDeshabilita != null)
                    {
                        _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesDeshabilita");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesDeshabilita;

        /// <summary>
        /// Inverse of PromocionesDeshabilita: the assignments that list this one among those they
        /// disable. It is lazily created, and its setter follows the same rules.
        /// </summary>
        [DataMember()]
        public TrackableCollection<PromocionEnGrupo> PromocionesDeshabilitadasPor
        {
            get
            {
                if (_promocionesDeshabilitadasPor == null)
                {
                    _promocionesDeshabilitadasPor = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesDeshabilitadasPor.CollectionChanged += FixupPromocionesDeshabilitadasPor;
                }
                return _promocionesDeshabilitadasPor;
            }
            set
            {
                if (!ReferenceEquals(_promocionesDeshabilitadasPor, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesDeshabilitadasPor != null)
                    {
                        _promocionesDeshabilitadasPor.CollectionChanged -= FixupPromocionesDeshabilitadasPor;
                    }
                    _promocionesDeshabilitadasPor = value;
                    if (_promocionesDeshabilitadasPor != null)
                    {
                        _promocionesDeshabilitadasPor.CollectionChanged += FixupPromocionesDeshabilitadasPor;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesDeshabilitadasPor");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesDeshabilitadasPor;

        /// <summary>
        /// Reference to the employee type. It works like Promocion, but its fixup also clears
        /// IDTipoEmpleado when set to null.
        /// </summary>
        [DataMember()]
        public TipoEmpleado TipoEmpleado
        {
            get
            {
                return _tipoEmpleado;
            }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoEmpleado; _tipoEmpleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleado;

		#endregion

		#region Extended Properties
		
		
		/// <summary>
		/// The three Aux properties hold arbitrary objects. They are not data members, so they are
		/// not serialized, and they are neither change-tracked nor raise notifications. Nothing in
		/// this class reads them.
		/// </summary>
		public object PromocionesDeshabilitaAux
		{
			get { 
					return _PromocionesDeshabilitaAux; 
				}
		
			set { 
					_PromocionesDeshabilitaAux = value; 
				}
		
		}						
		private object _PromocionesDeshabilitaAux;
		
		public object PlanesPagosDeshabilitaAux
		{
			get { 
					return _PlanesPagosDeshabilitaAux; 
				}
		
			set { 
					_PlanesPagosDeshabilitaAux = value; 
				}
		
		}						
		private object _PlanesPagosDeshabilitaAux;
		
		public object PromocionesFinancieraDeshabilitaAux
		{
			get { 
					return _PromocionesFinancieraDeshabilitaAux; 
				}
		
			set { 
					_PromocionesFinancieraDeshabilitaAux = value; 
				}
		
		}						
		private object _PromocionesFinancieraDeshabilitaAux;
				

		#endregion

		#region ChangeTracking
		
		#region Change Tracking

        /// <summary>
        /// Created lazily on first read. The setter moves the HandleObjectStateChanging
        /// subscription, so only the current tracker's move to Deleted clears navigation
        /// properties. Assigning null makes the next read create a fresh tracker.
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
        private ObjectChangeTracker _changeTracker;

        #endregion


		#region ISTEntity Members


		/// <summary>
		/// Returns null, not an empty list, so callers must handle null.
		/// </summary>
		public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
		{
			return null;
		}


		/// <summary>
		/// A missing promotion or group is accepted if either the key is non-zero or the object is
		/// attached. For example, IDPromocion 0 with an unsaved Promocion attached passes. Range
		/// checks are inclusive: 0 and 100 pass, 100.5 fails. A NaN percentage passes both
		/// comparisons. The first failing check throws, so only one problem is reported per call.
		/// </summary>
		public void Validate() {
			if (IDPromocion == 0 && Promocion == null) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Promocion");
			if (IDPromocionesGrupo == 0 && PromocionesGrupo == null) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "PromocionesGrupo");
			if (PtajeComision < 0 || PtajeComision > 100) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "PtajeComision", PtajeComision, "0..100");
			if (PtajePagaTercero < 0 || PtajePagaTercero > 100) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "PtajePagaTercero", PtajePagaTercero, "0..100");
		}

		/// <summary>
		/// Saved entities hash by their key, cast to int without a checked context, so a key above
		/// int range wraps. Unsaved ones (ID 0) use the default object hash. The hash therefore
		/// changes when the key is first assigned, so an entity should not stay in a hashed
		/// collection across that change.
		/// </summary>
		public override int GetHashCode()
		{
			if (ID > 0)
				return (int)ID;
			else
				return base.GetHashCode();
		}

		/// <summary>
		/// Equality is delegated to STEntityExtensions.IsEntityEqual.
		/// </summary>
		public override bool Equals(object o)
		{

			return STEntityExtensions.IsEntityEqual(this, o);
		}
		
		public override string ToString()
		{
            if (TipoEmpleado == null && !IDTipoEmpleado.HasValue)
                return string.Format("{0} - {1} (TODOS)", PromocionesGrupo, Promocion, TipoEmpleado);
            else if (TipoEmpleado != null)
                return string.Format("{0} - {1} ({2})", PromocionesGrupo, Promocion, TipoEmpleado);
            else
                return string.Format("{0} - {1} (ID_TEmp: {2})", PromocionesGrupo, Promocion, IDTipoEmpleado);

		}

		#endregion
		#endregion
		
		#region IObjectWithChangeTracker Members
		
		/// <summary>
		/// Subscribed to the current ChangeTracker. On a move to Deleted it detaches every
		/// relationship, and the fixups remove this entity from the other ends.
		/// </summary>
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

			// Any other new state is ignored; only Deleted cascades.
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
		
		#endregion
		#region Private Members

		/// <summary>
		/// Backing flag for IsDeserializing. It is a data member, so its value is part of the
		/// serialized form.
		/// </summary>
		[DataMember()]
		private bool _isDeserializing = false;
		protected bool IsDeserializing
		{
			get { return _isDeserializing; }
			private set { _isDeserializing = value; }
		}

		/// <summary>
		/// Runs before members are read, so the foreign-key setters keep their references and the
		/// fixup methods return early while the graph is only partly built.
		/// </summary>
		[OnDeserializing()]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		/// <summary>
		/// Runs after all members are read. It clears the flag so later changes get full fixup, and
		/// it turns tracking on, so from here key changes are guarded and relationship edits are
		/// recorded.
		/// </summary>
		[OnDeserialized()]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
			
		}

		/// <summary>
		/// This method is called when the object is deleted.
		/// Any reference navigation properties are nulled out so that the object can be garbage collected if needed.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			// Each assignment goes through its setter, so the fixups remove this entity from the
			// promotion's, group's and employee type's PromocionesEnGrupo.
			Promocion = null;
			PromocionesGrupo = null;
			PlanesPagosDeshabilita.Clear();
			PromocionesFinancieraDeshabilita.Clear();
			PromocionesDeshabilita.Clear();
			PromocionesDeshabilitadasPor.Clear();
			TipoEmpleado = null;
		}


		#region Notification Methods

		/// <summary>
		/// Backing delegate for the explicitly implemented PropertyChanged. Subscribers must go
		/// through the INotifyPropertyChanged interface.
		/// </summary>
		private event PropertyChangedEventHandler _propertyChanged;
		
		///<summary>
		///An implementation of INotifyPropertyChanged interface.
		///</summary>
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

		///<summary>
		///Raises PropertyChange event for a property.
		///</summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Unchanged or Modified becomes Modified. Added stays Added so the entity is still
			// inserted, and Deleted stays Deleted so an edit cannot undo a deletion. The state is
			// set even when tracking is off.
			if (ChangeTracker.State != ObjectState.Added &&
				ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		///<summary>
		///Raises PropertyChange event for an navigation property.
		///</summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		#region Association Fixup



        /// <summary>
        /// Runs after _promocion already holds the new value. It removes this entity from the
        /// previous promotion's list, adds it to the new one, and copies the new key. The copy goes
        /// through the IDPromocion setter, which keeps the reference because the keys match.
        /// Clearing the reference leaves IDPromocion as it was.
        /// </summary>
        private void FixupPromocion(Promocion previousValue)
        {
            if (IsDeserializing)
            {
                // The navigation property is being deserialized.
            }
            else
            {
                if (previousValue != null && previousValue.PromocionesEnGrupo.Contains(this))
                {
                    previousValue.PromocionesEnGrupo.Remove(this);
                }

                if (Promocion != null)
                {
                    if (!Promocion.PromocionesEnGrupo.Contains(this))
                    {
                        Promocion.PromocionesEnGrupo.Add(this);
                    }
                    IDPromocion = Promocion.IDPromocion;
                } 
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    // Setting back to the recorded original removes the entry instead of recording
                    // again. For example, after P1 to P2 recorded P1, switching back to P1 finds
                    // P1 under "Promocion" and removes it, so the relationship no longer counts as
                    // changed.
                    if (ChangeTracker.OriginalValues.ContainsKey("Promocion") && ChangeTracker.OriginalValues["Promocion"] == Promocion)
                    {
                        ChangeTracker.OriginalValues.Remove("Promocion");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("Promocion", previousValue);
                    }
                    // A newly attached promotion that is not yet tracked starts tracking here, so
                    // edits made through it are recorded as well.
                    if (Promocion != null && !Promocion.ChangeTracker.ChangeTrackingEnabled)
                    {
                        Promocion.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupPromocion for the group: move this entity between the groups'
        /// PromocionesEnGrupo, copy IDPromocionesGrupo, and record or undo the original. Clearing
        /// the group keeps IDPromocionesGrupo.
        /// </summary>
        private void FixupPromocionesGrupo(PromocionesGrupo previousValue)
        {
            if (IsDeserializing)
            {
                // The navigation property is being deserialized.
            }
            else
            {
                if (previousValue != null && previousValue.PromocionesEnGrupo.Contains(this))
                {
                    previousValue.PromocionesEnGrupo.Remove(this);
                }

                if (PromocionesGrupo != null)
                {
                    if (!PromocionesGrupo.PromocionesEnGrupo.Contains(this))
                    {
                        PromocionesGrupo.PromocionesEnGrupo.Add(this);
                    }
                    IDPromocionesGrupo = PromocionesGrupo.IDPromocionesGrupo;
                } 
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("PromocionesGrupo") && ChangeTracker.OriginalValues["PromocionesGrupo"] == PromocionesGrupo)
                    {
                        ChangeTracker.OriginalValues.Remove("PromocionesGrupo");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("PromocionesGrupo", previousValue);
                    }
                    if (PromocionesGrupo != null && !PromocionesGrupo.ChangeTracker.ChangeTrackingEnabled)
                    {
                        PromocionesGrupo.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Like FixupPromocion, but when the reference becomes null the key is set to null too
        /// unless skipKeys is true. The setter passes the default false, so clearing TipoEmpleado
        /// makes the row apply to all employee types.
        /// </summary>
        private void FixupTipoEmpleado(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // The navigation property is being deserialized.
            }
            else
            {
                if (previousValue != null && previousValue.PromocionesEnGrupo.Contains(this))
                {
                    previousValue.PromocionesEnGrupo.Remove(this);
                }

                if (TipoEmpleado != null)
                {
                    if (!TipoEmpleado.PromocionesEnGrupo.Contains(this))
                    {
                        TipoEmpleado.PromocionesEnGrupo.Add(this);
                    }
                    IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
                } 
              else if(!skipKeys)
                {
                    // Goes through the IDTipoEmpleado setter; TipoEmpleado is already null there,
                    // so it does not loop back here.
                    IDTipoEmpleado = null;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado") && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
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
        }

        /// <summary>
        /// Mirrors changes to PlanesPagosDeshabilita on each plan's PromocionesDeshabilita. The
        /// Contains checks end the back-and-forth once the other side's handler calls back, so each
        /// pair is added or removed once on each side.
        /// </summary>
        private void FixupPlanesPagosDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PlanPagos item in e.NewItems)
                {
                    if (!item.PromocionesDeshabilita.Contains(this))
                    {
                        item.PromocionesDeshabilita.Add(this);
                    }

                    // Only when this entity is tracked: untracked new plans start tracking and the
                    // addition is recorded. Removed plans keep their tracking; only the removal is
                    // recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagosDeshabilita", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PlanPagos item in e.OldItems)
                {
                    if (item.PromocionesDeshabilita.Contains(this))
                    {
                        item.PromocionesDeshabilita.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagosDeshabilita", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as FixupPlanesPagosDeshabilita, with the inverse side being
        /// PromocionFinanciera.PromocionesDesahbilita.
        /// </summary>
        private void FixupPromocionesFinancieraDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionFinanciera item in e.NewItems)
                {
                    if (!item.PromocionesDesahbilita.Contains(this))
                    {
                        item.PromocionesDesahbilita.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesFinancieraDeshabilita", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionFinanciera item in e.OldItems)
                {
                    if (item.PromocionesDesahbilita.Contains(this))
                    {
                        item.PromocionesDesahbilita.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesFinancieraDeshabilita", item);
                    }
                }
            }
        }

        /// <summary>
        /// Adding B to A.PromocionesDeshabilita adds A to B.PromocionesDeshabilitadasPor. B's
        /// handler then finds B already in A.PromocionesDeshabilita and stops. Removals follow the
        /// same path in reverse.
        /// </summary>
        private void FixupPromocionesDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    if (!item.PromocionesDeshabilitadasPor.Contains(this))
                    {
                        item.PromocionesDeshabilitadasPor.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesDeshabilita", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    if (item.PromocionesDeshabilitadasPor.Contains(this))
                    {
                        item.PromocionesDeshabilitadasPor.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesDeshabilita", item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of FixupPromocionesDeshabilita from the other end of the self-referencing pair.
        /// It records changes under "PromocionesDeshabilitadasPor".
        /// </summary>
        private void FixupPromocionesDeshabilitadasPor(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    if (!item.PromocionesDeshabilita.Contains(this))
                    {
                        item.PromocionesDeshabilita.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesDeshabilitadasPor", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    if (item.PromocionesDeshabilita.Contains(this))
                    {
                        item.PromocionesDeshabilita.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesDeshabilitadasPor", item);
                    }
                }
            }
        }


		#endregion

		#endregion
    }
}
