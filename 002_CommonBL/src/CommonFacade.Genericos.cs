/*
 * These are business-facade operations: generic load, delete and refresh of entities by type;
 * login and password checks, user photo change and audit logging; saving of user gadgets and
 * gadget windows; and product, category and SKU queries. Most methods follow one path: obtain a
 * MileLioEntities context, build a manager with CallerUser, Empresa and Sucursal, delegate to it,
 * call SaveChanges for writes, and pass any exception through BLExceptionHandler before
 * rethrowing. Methods taking a QueryHelper get their context from GetContext and hand it back to
 * DisposeIfNeeded in finally, while the others own a fresh context inside a using block. The
 * internal delete and refresh variants accept a caller's context and only dispose one they
 * obtained themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using System.Data.Objects;

namespace MileLio.Common.BL
{
	public partial class CommonFacade
	{
		#region Generic methods

		/// <summary>
		/// Forwards every argument unchanged to GetObjectByCodeInternal; the properties expressions
		/// select related data, and propertiesAsIncludes tells the manager how to treat them.
		/// </summary>
		public T GetObjectByCode<T>(string code, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			return this.GetObjectByCodeInternal<T>(code, qHelper, propertiesAsIncludes, properties);
		}

		/// <summary>
		/// Protected worker behind the public GetAllEmptyObject. Keeping the logic here lets a
		/// derived facade reuse it without going through the public entry point.
		/// </summary>
		protected List<T> GetAllEmptyObjectInternal<T>(QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				// A new GenericCommonMgr is built per call, so no manager state survives between
				// calls; only the context may, when it belongs to the QueryHelper.
				return (new GenericCommonMgr(context, CallerUser, Empresa, Sucursal)).GetAllEmptyObject<T>(propertiesAsIncludes, properties);
			}
			catch (Exception ex)
			{
				// The extra info records the entity type, whether a helper was supplied, the
				// include flag and the requested properties, so a wrapped exception identifies
				// which generic query failed.
				string extraInfo = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null) +
					"; Properties as Includes: " + propertiesAsIncludes + "; Properties: " + StringUtils.ParamsAsString<T>(properties).ParamsToString();
				throw BLExceptionHandler.HandleExceptionInfo(ex, extraInfo);
			}
			finally
			{
				// Runs on success and failure alike, so the context is released even when
				// HandleExceptionInfo throws.
				DisposeIfNeeded(qHelper, context);
			}
		}

		public List<T> GetAllEmptyObject<T>(QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			return GetAllEmptyObjectInternal<T>(qHelper, propertiesAsIncludes, properties);
		}

		/// <summary>
		/// Same shape as GetAllEmptyObjectInternal, but loads one entity by its numeric id instead
		/// of the whole set.
		/// </summary>
		protected T GetEmptyObjectByIDInternal<T>(long id, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new GenericCommonMgr(context, CallerUser, Empresa, Sucursal)).GetEmptyObjectByID<T>(id, propertiesAsIncludes, properties);
			}
			catch (Exception ex)
			{
				string extraInfo = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null) +
					"; Properties as Includes: " + propertiesAsIncludes + "; Properties: " + StringUtils.ParamsAsString<T>(properties).ParamsToString();
				throw BLExceptionHandler.HandleExceptionInfo(ex, extraInfo);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}
		public T GetEmptyObjectByID<T>(long id, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			return GetEmptyObjectByIDInternal<T>(id, qHelper, propertiesAsIncludes, properties);
		}

		/// <summary>
		/// Same shape again, keyed by a string code; code is passed as given, with no check for
		/// null or empty here.
		/// </summary>
		protected T GetEmptyObjectByCodeInternal<T>(string code, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new GenericCommonMgr(context, CallerUser, Empresa, Sucursal)).GetEmptyObjectByCode<T>(code, propertiesAsIncludes, properties);
			}
			catch (Exception ex)
			{
				string extraInfo = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null) +
					"; Properties as Includes: " + propertiesAsIncludes + "; Properties: " + StringUtils.ParamsAsString<T>(properties).ParamsToString();
				throw BLExceptionHandler.HandleExceptionInfo(ex, extraInfo);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}
		public T GetEmptyObjectByCode<T>(string code, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
			where T : class, ISTEntity
		{
			return GetEmptyObjectByCodeInternal<T>(code, qHelper, propertiesAsIncludes, properties);
		}

		#region Delete

		/// <summary>
		/// When context is null the method gets its own via GetContext and disposes it in finally;
		/// a caller-supplied context is left open so it can keep being used in a larger unit of
		/// work.
		/// </summary>
		protected void DeleteObjectInternal(ISTEntity obj, MileLioEntities context = null)
		{
			bool createContext = (context == null);
			MileLioEntities ctx = GetContext(null, context);
			try
			{
				(new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal)).DeleteObject(obj);

				// The manager call only marks the delete; nothing reaches the database until this
				// SaveChanges.
				ctx.SaveChanges();

				(obj as IObjectWithChangeTracker).AcceptChanges();
			}
			catch (Exception ex)
			{
				// If SaveChanges throws, AcceptChanges is never reached, so the entity's change
				// tracker still shows the pending delete.
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				// Disposal is guarded by createContext, not by whether ctx is null, so a context
				// passed in by the caller is never disposed here.
				if(createContext)
					DisposeIfNeeded(null, ctx);
			}
		}

		/// <summary>
		/// Public entry point; it always passes no context, so each call uses and releases a
		/// context of its own.
		/// </summary>
		public void DeleteObject(ISTEntity obj)
		{
			DeleteObjectInternal(obj);
		}
	
		/// <summary>
		/// Deletes by id without the caller holding the entity; T picks the entity set. Context
		/// ownership works as in DeleteObjectInternal.
		/// </summary>
		protected void DeleteObjectByIDInternal<T>(long id, MileLioEntities context = null)
			where T: class, ISTEntity
		{
			bool createContext = (context == null);
			MileLioEntities ctx = GetContext(null, context);
			try
			{
				(new GenericCommonMgr(ctx == null ? CreateNewContext() : ctx, CallerUser, Empresa, Sucursal)).DeleteObjectByID<T>(id);

				// Commits the delete marked by the manager; a failure goes through HandleException
				// and the finally still runs.
				ctx.SaveChanges();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				if (createContext)
					DisposeIfNeeded(null, ctx);
			}
		}
		/// <summary>
		/// Always runs in a context of its own, as the optional context is not exposed.
		/// </summary>
		public void DeleteObjectByID<T>(long id)
			where T: class, ISTEntity
		{
			DeleteObjectByIDInternal<T>(id);
		}	
		#endregion

		#region Refresh
		/// <summary>
		/// Reloads an existing entity and the listed related properties from the store through the
		/// manager.
		/// </summary>
		protected void RefreshInternal<T>(T entity, 
											  MileLioEntities context,
											  params Expression<Func<T, object>>[] propertiesToRefresh)
			where T : ISTEntity, IObjectWithChangeTracker
		{
			// A null entity returns before any context is obtained, so nothing is created or
			// disposed.
			if (entity == null)
				return;

			bool createContext = (context == null);
			MileLioEntities ctx = GetContext(null, context);

			try
			{
				// New entities have no stored row to reload, so they are left untouched and the
				// context is only released.
				if (!entity.IsNewEntity())
					(new GenericCommonMgr(ctx, CallerUser, Empresa, Sucursal)).Refresh<T>(entity, propertiesToRefresh);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				if (createContext)
					DisposeIfNeeded(null, ctx);
			}
		}
		/// <summary>
		/// The refresh must run in the context that belongs to qHelper, so the helper is mandatory
		/// here.
		/// </summary>
		public void Refresh<T>(T entity, 
							   QueryHelper qHelper,
							   params Expression<Func<T, object>>[] propertiesToRefresh)
			where T : ISTEntity, IObjectWithChangeTracker
		{
			if (qHelper == null)
				throw new ArgumentException("qHelper");

			// Passing the helper's context makes createContext false inside RefreshInternal when
			// that context is non-null, so the helper keeps ownership of it.
			this.RefreshInternal<T>(entity, qHelper.GetContext(), propertiesToRefresh);
		}
		#endregion
		#endregion

		#region Seguridad

		/// <summary>
		/// Static, so it works without a facade instance; it uses an empty context rather than one
		/// tied to a caller.
		/// </summary>
		public static void CheckUser(string usuario, string password)
		{
			try
			{
				using (MileLioEntities context = CreateEmptyContext())
				{
					LoginCommonMgr loginMgr = new LoginCommonMgr();

					Usuario usr = loginMgr.ValidateUser(usuario, password, context);
	
					// A null result means the credentials did not validate. The BusinessException
					// is thrown inside the try, so it too passes through HandleException.
					if (usr == null)
						throw (new BusinessException(Messages.Facade_UsuarioInvalido));
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		/// <summary>
		/// The user is fetched by the security manager in a fresh context that is disposed when the
		/// method returns.
		/// </summary>
		public Usuario GetUsuario(string username, string password)
		{
            try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					return new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal).GetUsuario(username, password);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		public static bool IsLicenceValid(String nombreAplicacion)
		{
			return LicenceManager.IsValidLicence("", "", "");
		}

		/// <summary>
		/// Writes an audit record on ctx.Connection, so ctx must be non-null. Empresa, Sucursal and
		/// Pos each become a nullable id, with null when the facade has none, e.g. Sucursal null
		/// and Pos with ID 7 give null and 7.
		/// </summary>
		public void AddAuiditLog(MileLioEntities ctx, string AUDIT_TYPE, string observaciones = null)
		{
			ApplicationHelper.AuditLog(
				AUDIT_TYPE,
				IDsHelper.GetIDOrNull<Empresa>(IDsHelper.GetEntityID<Empresa>(this.Empresa)),
				this.Sucursal != null ? new long?(this.Sucursal.ID) : null,
				this.Pos != null ? new long?(this.Pos.ID) : null,
				observaciones,
				ctx.Connection
			);
		}

		/// <summary>
		/// The manager applies the password change to the context; the change is only stored by the
		/// SaveChanges that follows.
		/// </summary>
		public void CambiarClaveUsr(string oldPassword, string newPassword)
		{
            try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal).CambiarClaveUsr(oldPassword, newPassword);
					// Persists the new password in the same context the manager changed.
					context.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

        // If new photo, that old on is deleted.
        public void CambiarUsuarioYFoto(string username, Imagen imagen)
        {
            // Failures in the main change are wrapped by HandleException; failures while removing
            // the old image are swallowed further down.
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The manager returns the image being replaced, or null when there is none to
                    // remove.
                    var oldImagen = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal).CambiarUsuarioYFoto(username, imagen);

                    // The user and photo change is committed before the old image is touched, so
                    // it stays stored even if the cleanup below fails.
                    context.SaveChanges();

                    // If new photo, that old on is deleted.
                    if (oldImagen != null)
                    {
                        // A second SaveChanges in its own try means a failed image delete only
                        // leaves the old image row in place.
                        try
                        {
                            context.DeleteObject(oldImagen);

                            context.SaveChanges();
                        }
                        catch { } // Not important errors.
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
		#endregion

		#region Gadgets

		/// <summary>
		/// Looks the row up by id first; an id with no match makes the call a no-op rather than an
		/// error.
		/// </summary>
		public void DeleteUserGadget(long idGadgetUsuario)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					GadgetUsuario gadUsr = context.EmptyGadgetUsuarioSet.FirstOrDefault(x => x.IDGadgetUsuario == idGadgetUsuario);
					if (gadUsr != null)
					{
						context.DeleteObject(gadUsr);
						context.SaveChanges();
					}
				}
			}
			catch (Exception ex)
			{
				// The entity type name is passed as extra context for the wrapped exception.
				throw BLExceptionHandler.HandleException(ex, typeof(GadgetUsuario).Name);
			}
		}

		/// <summary>
		/// pagina is optional; null is passed through as is to the configuration manager.
		/// </summary>
		public List<GadgetUsuario> GetUserGadgets(GadgetType type, int? pagina = null)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
					return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetUserGadgets(type, pagina);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// The manager builds or updates the gadget and returns it; a null return means there is
		/// nothing to store.
		/// </summary>
		public void SaveGadgetSettings(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, string settings, GadgetType type)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					var g = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).SaveGadgetSettings(empresa, usuario, gadgetID, gadgetUsuarioID, settings, type);
					if (g != null)
					{
						// ApplyChanges puts the entity's tracked state into the context so
						// SaveChanges writes it.
						context.ApplyChanges<GadgetUsuario>(g);
						context.SaveChanges();
						// Resets the change tracker after a successful save, so the returned
						// object no longer reports pending changes.
						g.AcceptChanges();
					}
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex, typeof(GadgetUsuario).Name);
			}
		}

		/// <summary>
		/// The UI object is never attached to the context; its values are copied onto a BL copy
		/// that is saved, then copied back.
		/// </summary>
		public void SaveUserGadget(GadgetUsuario gadgetUI, GadgetType type)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					GadgetUsuario gadgetBL = null;
					// An existing gadget is reloaded by id; a new one starts from an empty
					// GadgetUsuario.
					if (!gadgetUI.IsNewEntity())
						gadgetBL = context.EmptyGadgetUsuarioSet.Where(x => x.IDGadgetUsuario == gadgetUI.ID).FirstOrDefault();					
					else
						gadgetBL = new GadgetUsuario();

					// An existing id with no stored row ends the call silently, with nothing saved
					// and gadgetUI left unchanged.
					if (gadgetBL == null)
						return;

					gadgetUI.CopyTo(gadgetBL);
					// The creation date and creating user are set explicitly from the UI object
					// after CopyTo, so these two fields end up equal to the UI values.
					gadgetBL.FechaCreacion = gadgetUI.FechaCreacion;
					gadgetBL.UsrCreacion = gadgetUI.UsrCreacion;
					// The manager prepares the gadget in the context, and SaveChanges below
					// commits it.
					new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).SaveUserGadget(gadgetBL, type);
					
					context.SaveChanges();
					gadgetBL.AcceptChanges();
					// Copying back gives the caller's object whatever values the stored copy holds
					// after the manager call and the save.
					gadgetBL.CopyTo(gadgetUI);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion
		
		#region GadgetWindows
		public List<GadgetWindowUsuario> GetUserGadegtWindows()
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
					return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetUserGadegtWindows();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Same copy-in, save, copy-back flow as SaveUserGadget, but the window is applied to the
		/// context directly instead of through the configuration manager.
		/// </summary>
		public void SaveUserGadegtWindow(GadgetWindowUsuario windowUI)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					GadgetWindowUsuario windowBL = null;

					if (!windowUI.IsNewEntity())
						windowBL = context.EmptyGadgetWindowUsuarioSet.Where(x => x.IDGadgetWindowUsuario == windowUI.ID).FirstOrDefault();					
					else
						windowBL = new GadgetWindowUsuario();				

					// An existing id with no stored row returns without saving or copying anything
					// back.
					if (windowBL == null)
						return;

					windowUI.CopyTo(windowBL);
					// ApplyChanges uses the window's tracked state to decide whether SaveChanges
					// inserts or updates it.
					context.ApplyChanges<GadgetWindowUsuario>(windowBL);
					context.SaveChanges();
					windowBL.AcceptChanges();
					windowBL.CopyTo(windowUI);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		public void DeleteUserGadegtWindow(GadgetWindowUsuario window)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
				{
					// The manager marks the window for deletion; the SaveChanges that follows
					// commits it.
					new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).DeleteUserGadegtWindow(window);
					context.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		/// <summary>
		/// The new window is built in a context that is disposed on return, so it comes back
		/// detached.
		/// </summary>
		public GadgetWindowUsuario CreateNewGadgetWindow()
		{
			try
			{
				using(MileLioEntities context = CreateNewContext())
					return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).CreateNewGadgetWindow();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Productos

		#region Unidad Gestion

		/// <summary>
		/// Uses the helper's context when given; DisposeIfNeeded in finally receives the same
		/// helper.
		/// </summary>
		public List<UnidadGestion> GetFirstLevelUnidadesGestion(QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context , CallerUser, Empresa, Sucursal)).GetFirstLevelUnidadesGestion();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		/// <summary>
		/// Static: works only on the list passed in, whose units must already have their structures
		/// loaded, and needs no context.
		/// </summary>
		public static List<EstructuraUnidadGestion> GetAllEstructurasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas)
		{
			try
			{
				return ProductoCommonMgr.GetAllEstructurasDeUnidadGestion(idUnidadGestion, AllUnidadesGestionConEstructurasCargadas);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}			
		}

		/// <summary>
		/// qHelper has no default here, unlike most of the query methods in this region.
		/// </summary>
		public List<UnidadGestion> GetAllEstructurasDeUnidadGestionConValores(QueryHelper qHelper)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetAllEstructurasDeUnidadGestionConValores();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		/// <summary>
		/// Runs in a fresh context of its own, disposed once the manager returns.
		/// </summary>
		public List<SKUEmpresaSelectionData> GetProductosSugeridosCliente(ClienteFinalRetail cliente, List<UnidadGestion> allUnidadesGestionFiltradas)
		{
			try
			{
				using (var context = CreateNewContext())
				{
					return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosSugeridosCliente(cliente, allUnidadesGestionFiltradas);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region EstructuraSKU
		/// <summary>
		/// Static and context-free like GetAllEstructurasDeUnidadGestion, working on an
		/// already-loaded list of units.
		/// </summary>
		public static List<EstructuraUnidadGestion> GetAllEstructurasUnidadGestionForSKU(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas)
		{
			try
			{
				return ProductoCommonMgr.GetAllEstructurasUnidadGestionForSKU(idUnidadGestion, AllUnidadesGestionConEstructurasCargadas);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}			
		}
		#endregion

		#region CategoriaProducto
		/// <summary>
		/// Instance overload that queries through a context; the static overload below reads an
		/// already-loaded list instead. It always passes false as the manager's second argument.
		/// </summary>
		public List<CategoriaProducto> GetCategoriasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetCategoriasDeUnidadGestion(idUnidadGestion, false);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		public static List<CategoriaProducto> GetCategoriasDeUnidadGestion(UnidadGestion unidadGestion, List<UnidadGestion> allUnidadesGestionConEstructurasCargadas)
		{
			try
			{
				return ProductoCommonMgr.GetCategoriasDeUnidadGestion(unidadGestion, allUnidadesGestionConEstructurasCargadas);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// The predicate keeps every row when includeBorrados is true; when false only rows with
		/// Borrado false remain, e.g. three rows with one deleted give three or two.
		/// </summary>
		public List<CategoriaProducto> GetAllCategoriaProducto(bool includeBorrados, QueryHelper qHelper)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				// ToList runs the query before finally hands the context to DisposeIfNeeded.
				return context.CategoriaProductoSet
						.Where(x => includeBorrados || x.Borrado == false)
						.ToList();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}
		#endregion

		#region Estructura
		/// <summary>
		/// Static pass-through to the configuration manager, wrapping any exception.
		/// </summary>
		public static Entidad EstructuraToEntidad(ISTEntity e)
		{
			try
			{
				return ConfiguracionCommonMgr.EstructuraToEntidad(e);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}			
		}

		public static ISTEntity GetParentEstructura(ISTEntity e)
		{
			try
			{
				return ConfiguracionCommonMgr.GetParentEstructura(e);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Area

		/// <summary>
		/// Both filters are handed unchanged to the configuration manager in a fresh context.
		/// </summary>
		public List<AreaSelectionData> GetAreasByFilters(string codigo, string nombre)
		{
			try
			{
				using (MileLioEntities context = CreateNewContext())
					return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetAreasByFilters(codigo, nombre);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Productos

		/// <summary>
		/// Filtering by units of management is done by the manager from the list supplied.
		/// </summary>
		public List<ProductoSelectionData> GetProductosByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosByFilter(filter, unidadesGestionFiltrar);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		#endregion

		#region ProductosEmpresa

		/// <summary>
		/// Same shape as GetProductosByFilter, but returns company products instead.
		/// </summary>
		public List<ProductoEmpresaSelectionData> GetProductosEmpresaByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosEmpresaByFilter(filter, unidadesGestionFiltrar);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		#endregion

		#region SKUEmpresa

		/// <summary>
		/// The manager takes these arguments in a different order: the filter moves to fifth place,
		/// after conPrecio, so keep the call in step if either signature changes.
		/// </summary>
		public List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilter(ProductoFilterParam filter, List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas,
																		bool conCategorias, bool conPrecio = false, EntityID<ListaPrecio> listaPrecios =  null,
																		bool conStock = false, EntityID<Sucursal> sucursalStock = null, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUsEmpresaByFilter(calidadesFiltrar, allUnidadesGestionFiltradas, conCategorias, conPrecio, filter, listaPrecios, conStock, sucursalStock);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		public SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDSinCategorias(EntityID<SKUEmpresa> idSkuEmpresa, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUsEmpresaSelectionByIDSinCategorias(idSkuEmpresa);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		/// <summary>
		/// Both an id and a barcode are passed on, and the manager picks the SKU from them;
		/// substitutes and related items are only requested when includeSustitutoYRelacionados is
		/// true.
		/// </summary>
		public SKUEmpresa GetSKUEmpersaForFacturacion(EntityID<SKUEmpresa> idSKUEmpresa, string codigoBarras, 
															List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas,
															bool includeSustitutoYRelacionados = false, QueryHelper qHelper = null)
		{
			MileLioEntities context = GetContext(qHelper);
			try
			{
				return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUEmpersaForFacturacion(idSKUEmpresa, codigoBarras,
																													calidadesFiltrar, allUnidadesGestionFiltradas,
																													includeSustitutoYRelacionados);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, context);
			}
		}

		#endregion

		#endregion

	}
}
