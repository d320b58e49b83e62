/*
 * Builds a server-side facade bound to a caller user, an optional Empresa and Sucursal, and the
 * GrupoComercial row, then offers operations on logically deleted entities and startup flags. Each
 * constructor or method opens its own short-lived context, does its work inside it, and passes any
 * exception through BLExceptionHandler.HandleException before rethrowing. The entity operations
 * build a GenericCommonMgr from CallerUser, Empresa and Sucursal, so they act with whatever a
 * constructor stored there.
 */
#region Usings



using System;

using System.Collections.Generic;

using System.Data;

using System.Data.Objects;

using System.Linq;




using System.Linq.Expressions;





using MileLio.Common.BL;

using MileLio.Common.BL.Utils;

using MileLio.Commons.Exceptions;

using MileLio.Commons.Interfaces;

using MileLio.Commons.Utils;

using MileLio.Commons.Properties;


using MileLio.Commons;



using MileLio.Entities;



#endregion



namespace MileLio.Server.BL

{
	public partial class ServerFacade : CommonFacade

	{

		#region Propiedades



		public override FacadeType FacadeType { get { return FacadeType.ServerFacade; } }



		#endregion



		#region Constructor



		/// <summary>
		/// Loads everything by id through the Empty sets; First throws if the user, company or
		/// branch id has no row, and that error is rethrown after passing through the handler.
		/// </summary>
		public ServerFacade(long idUsuario, long? idEmpresa, long? idSucursal)

			: base()

		{

			try

			{

				using (var ctx = CreateNewContext())

				{

					this.CallerUser = ctx.EmptyUsuarioSet.Include(x => x.Empleado.Areas).First(x => x.IDUsuario == idUsuario);

					ctx.CallerUser = this.CallerUser;



					if (idEmpresa != null)

						this.Empresa = ctx.EmptyEmpresaSet.Include(x => x.Sucursales).First(x => x.IDEmpresa == idEmpresa);

					if (idSucursal != null)

						this.Sucursal = ctx.EmptySucursalSet.First(x => x.IDSucursal == idSucursal);



					// Takes the first GrupoComercial row; GetGrupoComercial below treats having
					// none as an implementation error.
					this.GrupoComercial = ctx.EmptyGrupoComercialSet.First();



				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}



		/// <summary>
		/// Stores the given entities as they are without reloading them; only GrupoComercial is
		/// read from ctx, which this constructor does not dispose.
		/// </summary>
		public ServerFacade(MileLioEntities ctx, Usuario usuario, Empresa empresa, Sucursal sucursal)

			: base()

		{

			try

			{

				this.CallerUser = usuario;

				this.Empresa = empresa;

				this.Sucursal = sucursal;

				this.GrupoComercial = ctx.GrupoComercialSet.First();



			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}







		public ServerFacade(string usuario, string password, Empresa empresa, Sucursal sucursal, bool log = true, string connectionString = null)

			: base()

		{

			try

			{

				// The connection string is static, so it is shared by every facade, and the
				// default null replaces any value set earlier.
				CommonFacade.ConnectionString = connectionString;



				using (var ctx = CreateNewContext())

				{

					var loginMgr = new LoginCommonMgr();

					this.CallerUser = loginMgr.ValidateUser(usuario, password, ctx);



					// ValidateUser returning null means the credentials did not match.
					if (this.CallerUser == null)

						throw new BusinessException(Messages.Facade_UsuarioInvalido);



					ctx.CallerUser = this.CallerUser;





					// The passed Empresa and Sucursal only supply ids; both are re-read in this
					// context so CheckManagerLogin below sees loaded entities.
					if (empresa != null)

						this.Empresa = ctx.EmpresaSet.Include(x => x.Sucursales).Where(x => x.IDEmpresa == empresa.IDEmpresa).First();



					if (sucursal != null)

						this.Sucursal = ctx.SucursalSet.Where(x => x.IDSucursal == sucursal.IDSucursal).First();



					this.GrupoComercial = ctx.GrupoComercialSet.First();



					loginMgr.CheckManagerLogin(this.CallerUser, this.Sucursal, this.Empresa, ctx);





					// With log false, nothing is logged and SaveChanges is not called, so the
					// login leaves no audit row.
					if (log)

					{

						LogHelper.LogLogin(CallerUser.IDUsuario, CallerUser.NombreUsuario);

						AddAuiditLog(ctx, "LOGIN");



						ctx.SaveChanges();

					}

				}



			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}







		/// <summary>
		/// A missing or blank property means enabled; otherwise bool.Parse decides, so "False"
		/// gives false and a value such as "1" throws FormatException, which is rethrown after
		/// passing through the handler.
		/// </summary>
		public static bool CanStartUpApp()

		{

			try

			{

				using (var ctx = CreateEmptyContext())

				{

					string value = ctx.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_APP_MANAGER_HABILITADA", null, null, false);



					if (StringUtils.IsNullOrWhiteSpace(value))

						return true;



					return bool.Parse(value);

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}



		/// <summary>
		/// Same rule as CanStartUpApp, applied to the update property.
		/// </summary>
		public static bool CanDownloadUpdate()

		{

			try

			{

				using (var ctx = CreateEmptyContext())

				{

					string value = ctx.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_CAN_UPDATE_MANAGER", null, null, false);



					if (StringUtils.IsNullOrWhiteSpace(value))

						return true;



					return bool.Parse(value);

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}



		#endregion





		public List<T> GetAllLogicDeletedObjects<T>() where T : class, ISTEntity

		{

			try

			{

				using (var ctx = CreateNewContext())

				{

					GenericCommonMgr mgr = new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal);



					return mgr.GetAllLogicDeletedObjects<T>();

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}





		/// <summary>
		/// After saving, AcceptChanges resets the object's change tracker so its state matches what
		/// was stored.
		/// </summary>
		public void RecoverDeletedEntity(ISTEntity obj)

		{

			try

			{

				using (var ctx = CreateNewContext())

				{

					GenericCommonMgr mgr = new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal);



					mgr.RecoverDeletedEntity(obj);



					ctx.SaveChanges();



					(obj as IObjectWithChangeTracker).AcceptChanges();

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}





		/// <summary>
		/// Deletes the row permanently through the manager, then saves; unlike
		/// RecoverDeletedEntity, the object's tracker is not reset.
		/// </summary>
		public void RealDeleteEntity(ISTEntity obj)

		{

			try

			{

				using (var ctx = CreateNewContext())

				{

					GenericCommonMgr mgr = new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal);



					mgr.RealDeleteEntity(obj);



					ctx.SaveChanges();

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}







		public static GrupoComercial GetGrupoComercial()

		{

			try

			{

				using (var ctx = CreateEmptyContext())

				{

					var grpComercial = from e in ctx.GrupoComercialSet

									   select e;



					// Count and First run as two separate queries; zero rows raises a
					// BusinessException instead of letting First fail.
					if (grpComercial.Count() == 0)

						throw new BusinessException("Error de Implementación: Se debe definir el Grupo Comercial", ExceptionType.Error);



					return grpComercial.First();

				}

			}

			catch (Exception ex)

			{

				throw BLExceptionHandler.HandleException(ex);

			}

		}



	}

}
