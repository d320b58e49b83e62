using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections.Generic;using MileLio.Entities;using MileLio.Promociones.Commons.Entities;
[assembly:  EdmSchemaAttribute()]
namespace PointEntities.EntityModel
{
	#region Contexts
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	public partial class EFModelContainer : ObjectContext
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new EFModelContainer object using the connection string found in the 'EFModelContainer' section of the application configuration file.
		/// </summary>
		public EFModelContainer() : base("name=EFModelContainer", "EFModelContainer")
		{
			this.ContextOptions.LazyLoadingEnabled = false;
			OnContextCreated();
		}
		
		/// <summary>
		/// Initialize a new EFModelContainer object.
		/// </summary>
		public EFModelContainer(string connectionString) : base(connectionString, "EFModelContainer")
		{
			this.ContextOptions.LazyLoadingEnabled = false;
			OnContextCreated();
		}
		
		/// <summary>
		/// Initialize a new EFModelContainer object.
		/// </summary>
		public EFModelContainer(EntityConnection connection) : base(connection, "EFModelContainer")
		{
			this.ContextOptions.LazyLoadingEnabled = false;
			OnContextCreated();
		}
		
		#endregion
		
		#region Partial Methods
		
		partial void OnContextCreated();

		#endregion
		
		#region ObjectSet Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Acceso> Accesoes
		{
			get
			{
				if ((_Accesoes == null))
				{
					_Accesoes = base.CreateObjectSet<Acceso>("Accesoes");
				}
				return _Accesoes;
			}
		}
		private ObjectSet<Acceso> _Accesoes;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Accion> Acciones
		{
			get
			{
				if ((_Acciones == null))
				{
					_Acciones = base.CreateObjectSet<Accion>("Acciones");
				}
				return _Acciones;
			}
		}
		private ObjectSet<Accion> _Acciones;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ACEquivalenciaPromocionAlgoritmo> ACEquivalenciaPromocionAlgoritmoes
		{
			get
			{
				if ((_ACEquivalenciaPromocionAlgoritmoes == null))
				{
					_ACEquivalenciaPromocionAlgoritmoes = base.CreateObjectSet<ACEquivalenciaPromocionAlgoritmo>("ACEquivalenciaPromocionAlgoritmoes");
				}
				return _ACEquivalenciaPromocionAlgoritmoes;
			}
		}
		private ObjectSet<ACEquivalenciaPromocionAlgoritmo> _ACEquivalenciaPromocionAlgoritmoes;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ADPasoConfiguracion> ADPasoConfiguracions
		{
			get
			{
				if ((_ADPasoConfiguracions == null))
				{
					_ADPasoConfiguracions = base.CreateObjectSet<ADPasoConfiguracion>("ADPasoConfiguracions");
				}
				return _ADPasoConfiguracions;
			}
		}
		private ObjectSet<ADPasoConfiguracion> _ADPasoConfiguracions;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AlgoritmoComprobanteFiscal> AlgoritmoComprobanteFiscals
		{
			get
			{
				if ((_AlgoritmoComprobanteFiscals == null))
				{
					_AlgoritmoComprobanteFiscals = base.CreateObjectSet<AlgoritmoComprobanteFiscal>("AlgoritmoComprobanteFiscals");
				}
				return _AlgoritmoComprobanteFiscals;
			}
		}
		private ObjectSet<AlgoritmoComprobanteFiscal> _AlgoritmoComprobanteFiscals;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AlgoritmoJobComprobanteFiscal> AlgoritmoJobComprobanteFiscals
		{
			get
			{
				if ((_AlgoritmoJobComprobanteFiscals == null))
				{
					_AlgoritmoJobComprobanteFiscals = base.CreateObjectSet<AlgoritmoJobComprobanteFiscal>("AlgoritmoJobComprobanteFiscals");
				}
				return _AlgoritmoJobComprobanteFiscals;
			}
		}
		private ObjectSet<AlgoritmoJobComprobanteFiscal> _AlgoritmoJobComprobanteFiscals;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AlgoritmoJobTipoComprobanteFiscal> AlgoritmoJobTipoComprobanteFiscals
		{
			get
			{
				if ((_AlgoritmoJobTipoComprobanteFiscals == null))
				{
					_AlgoritmoJobTipoComprobanteFiscals = base.CreateObjectSet<AlgoritmoJobTipoComprobanteFiscal>("AlgoritmoJobTipoComprobanteFiscals");
				}
				return _AlgoritmoJobTipoComprobanteFiscals;
			}
		}
		private ObjectSet<AlgoritmoJobTipoComprobanteFiscal> _AlgoritmoJobTipoComprobanteFiscals;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Arbol> Arboles
		{
			get
			{
				if ((_Arboles == null))
				{
					_Arboles = base.CreateObjectSet<Arbol>("Arboles");
				}
				return _Arboles;
			}
		}
		private ObjectSet<Arbol> _Arboles;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Bonificacion> Bonificacions
		{
			get
			{
				if ((_Bonificacions == null))
				{
					_Bonificacions = base.CreateObjectSet<Bonificacion>("Bonificacions");
				}
				return _Bonificacions;
			}
		}
		private ObjectSet<Bonificacion> _Bonificacions;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CartonSKU> CartonSKUs
		{
			get
			{
				if ((_CartonSKUs == null))
				{
					_CartonSKUs = base.CreateObjectSet<CartonSKU>("CartonSKUs");
				}
				return _CartonSKUs;
			}
		}
		private ObjectSet<CartonSKU> _CartonSKUs;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CartonSKUUF> CartonSKUUFs
		{
			get
			{
				if ((_CartonSKUUFs == null))
				{
					_CartonSKUUFs = base.CreateObjectSet<CartonSKUUF>("CartonSKUUFs");
				}
				return _CartonSKUUFs;
			}
		}
		private ObjectSet<CartonSKUUF> _CartonSKUUFs;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CasoUsoGridView> CasoUsoGridViews
		{
			get
			{
				if ((_CasoUsoGridViews == null))
				{
					_CasoUsoGridViews = base.CreateObjectSet<CasoUsoGridView>("CasoUsoGridViews");
				}
				return _CasoUsoGridViews;
			}
		}
		private ObjectSet<CasoUsoGridView> _CasoUsoGridViews;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ClasificacionBonificacion> ClasificacionBonificacions
		{
			get
			{
				if ((_ClasificacionBonificacions == null))
				{
					_ClasificacionBonificacions = base.CreateObjectSet<ClasificacionBonificacion>("ClasificacionBonificacions");
				}
				return _ClasificacionBonificacions;
			}
		}
		private ObjectSet<ClasificacionBonificacion> _ClasificacionBonificacions;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Pais> Paises
		{
			get
			{
				if ((_Paises == null))
				{
					_Paises = base.CreateObjectSet<Pais>("Paises");
				}
				return _Paises;
			}
		}
		private ObjectSet<Pais> _Paises;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<PVComponenteUF> PVComponenteUFs
		{
			get
			{
				if ((_PVComponenteUFs == null))
				{
					_PVComponenteUFs = base.CreateObjectSet<PVComponenteUF>("PVComponenteUFs");
				}
				return _PVComponenteUFs;
			}
		}
		private ObjectSet<PVComponenteUF> _PVComponenteUFs;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Recurso> Recursoes
		{
			get
			{
				if ((_Recursoes == null))
				{
					_Recursoes = base.CreateObjectSet<Recurso>("Recursoes");
				}
				return _Recursoes;
			}
		}
		private ObjectSet<Recurso> _Recursoes;

		#endregion

		#region AddTo Methods
	
		#endregion

        #region Process scheduler
        public ObjectSet<PlanificadorDeProcesos> PlanificadorDeProceso
        {
            get
            {
                if ((_PlanificadorDeProceso == null))
                {
                    _PlanificadorDeProceso = base.CreateObjectSet<PlanificadorDeProcesos>();
                }
                return _PlanificadorDeProceso;
            }
        }
        private ObjectSet<PlanificadorDeProcesos> _PlanificadorDeProceso;

        #endregion

        #region Sales channel levels
        public ObjectSet<CanalDeVentaNivel> PLNiveles
        {
            get
            {
                if ((_Niveles == null))
                {
                    _Niveles = base.CreateObjectSet<CanalDeVentaNivel>("PLNiveles");
                }
                return _Niveles;
            }
        }
        private ObjectSet<CanalDeVentaNivel> _Niveles;


        #endregion

    }

	#endregion
	
}
