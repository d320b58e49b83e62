/*
 * Builds a sales session for one branch and POS, and provides checks and settings used around it.
 * Each constructor resolves the caller user, branch (Sucursal), company (Empresa), commercial
 * group and POS into the facade's properties, and can write a login audit entry. The static
 * helpers run before a session exists: they check a branch/POS pair for the login screen, list
 * branches for configuration, and read branch properties that turn app start-up and updates on or
 * off. The instance methods use the loaded Sucursal, Pos and Empresa to read and write the app
 * version and to build the central server connection string. Each method opens its own context,
 * and any exception is passed to BLExceptionHandler.HandleException, whose result is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons.Utils;

using MileLio.Common.BL;

using MileLio.Entities;
using System.Data.Objects;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data.Entity;
using MileLio.Common.BL.Utils;

namespace MileLio.Branch.BL
{
    public partial class BranchFacade : CommonFacade
    {
        /// <summary>
        /// Fixed value identifying this facade as the branch facade.
        /// </summary>
        public override FacadeType FacadeType
        {
            get
            {
                return FacadeType.BranchFacade;
            }
        }

        #region Constructor

        /// <summary>
        /// Credential-based login: validates user and password, then loads the branch with
        /// Empresa.Moneda, the company with its Sucursales, the commercial group and the POS with
        /// ImagenFondo and CajaAcumula.FondosFijos, all from one context that is disposed at the
        /// end.
        /// </summary>
        public BranchFacade(string usuario, string password, EntityID<Sucursal> sucursalID, EntityID<POS> posID, bool log = true)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    //Hacemos login
                    LoginCommonMgr lcMgr = new LoginCommonMgr();
                    this.CallerUser = lcMgr.ValidateUser(usuario, password, context);
                    // A null result from ValidateUser means the credentials were rejected, so
                    // nothing else is loaded.
                    if (this.CallerUser == null) throw new BusinessException(Messages.Facade_UsuarioInvalido);

                    //Ponemos la sucursal/POS asignados
                    this.Sucursal = context.SucursalSet.Include(x => x.Empresa.Moneda)
                        .Where(x => x.IDSucursal == sucursalID.ID)
                        .FirstOrDefault();

                    if (this.Sucursal == null) throw new BusinessException(Messages.Facade_SucursalInvalida);

                    // Uses First, not FirstOrDefault: the company id comes from the branch just
                    // loaded, and a miss would throw InvalidOperationException, which the catch
                    // hands to BLExceptionHandler.
                    this.Empresa = context.EmpresaSet.Include(x => x.Sucursales).Where(x => x.IDEmpresa == this.Sucursal.Empresa.IDEmpresa).First();
                    this.GrupoComercial = this.Empresa.GrupoComercial;

                    // Filters on both POS id and branch id, so a POS that belongs to another
                    // branch comes back null and raises Facade_POSInvalido.
                    this.Pos = context.POSSet.Include(x => x.ImagenFondo).Include(x => x.CajaAcumula.FondosFijos).Where(x => x.IDPOS == posID.ID && x.IDSucursal == sucursalID.ID).FirstOrDefault();
                    if (this.Pos == null) throw new BusinessException(Messages.Facade_POSInvalido);
                    if (Pos.IDSucursal != Sucursal.IDSucursal) throw new BusinessException(string.Format(Messages.Facade_POSFromAnotherSucursal, Pos.Numero, Sucursal.Nombre));

                    //Ponemos los permisos para el caller
                    lcMgr.CheckSalesLogin(this.CallerUser, this.Sucursal, context);

                    // Set after the permission check and before the audit entry is added and saved
                    // below.
                    context.CallerUser = this.CallerUser;

                    //Log del usuario
                    if (log)
                    {
                        // Runs only when log is true; pass false to build a facade without
                        // recording a login.
                        LogHelper.LogLogin(this.CallerUser.IDUsuario, this.CallerUser.NombreUsuario);

                        //Ponemos un audit log de login
                        AddAuiditLog(context, "LOGIN");
                        // Persists the context changes, including whatever AddAuiditLog placed in
                        // it, before the context is disposed.
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }

        /// <summary>
        /// ID-based constructor: no password validation and no CheckSalesLogin call. It loads the
        /// user with Empleado.Areas and uses First throughout, so a missing user, branch or POS
        /// raises InvalidOperationException instead of a BusinessException with a specific message.
        /// </summary>
        public BranchFacade(EntityID<Usuario> usuario, EntityID<Sucursal> sucursal, EntityID<POS> pos, bool log = true)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    this.CallerUser = context.UsuarioSet.Include(x => x.Empleado.Areas).Where(x => x.IDUsuario == usuario.ID).First();
                    this.Sucursal = context.SucursalSet.Include(x => x.Empresa.Moneda).Where(x => x.IDSucursal == sucursal.ID).First();
                    this.Empresa = context.EmpresaSet.Include(x => x.Sucursales).Where(x => x.IDEmpresa == this.Sucursal.IDEmpresa).First();
                    this.GrupoComercial = this.Empresa.GrupoComercial;
                    // Same branch-and-POS filter as the credential constructor, so a POS from
                    // another branch is not found.
                    this.Pos = context.POSSet.Include(x => x.ImagenFondo).Include(x => x.CajaAcumula.FondosFijos).Where(x => x.IDPOS == pos.ID && x.IDSucursal == sucursal.ID).First();

                    context.CallerUser = this.CallerUser;

                    //Log del usuario
                    if (log)
                    {
                        LogHelper.LogLogin(this.CallerUser.IDUsuario, this.CallerUser.NombreUsuario);

                        //Ponemos un audit log de login
                        AddAuiditLog(context, "LOGIN");
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }

        #endregion Constructor

        /// <summary>
        /// Metodo que permite obtener la sucursal y el POS con las sucursales activas 
        /// MileLio.Branch.BL.BranchFacade.GetSucursalAndPOSForLogin
        /// </summary>
        /// <param name="sucursalSoloCargadoNombre"></param>
        /// <param name="PosSoloCargadoDescripcion"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idPOS"></param>
        /// <param name="connectionString"></param>
        public static void GetSucursalAndPOSForLogin(out Sucursal sucursalSoloCargadoNombre, out POS PosSoloCargadoDescripcion, EntityID<Sucursal> idSucursal, EntityID<POS> idPOS, string connectionString)
        {
            try
            {
                using (var context = CreateEmptyContext(connectionString))
                {
                    // One projection query returns only the branch name, POS description and both
                    // ids. On a match, the outputs are lightweight Sucursal and POS objects built
                    // from just those fields.
                    var temp = context.EmptyPOSSet.Where(x => x.IDPOS == idPOS.ID && x.IDSucursal == idSucursal.ID)
                            .Select(x => new { SucNombre = x.Sucursal.Nombre, x.IDSucursal, posDesc = x.Descripcion, x.IDPOS }).FirstOrDefault();

                    if (temp != null)
                    {
                        sucursalSoloCargadoNombre = new Sucursal(temp.SucNombre, temp.IDSucursal);
                        PosSoloCargadoDescripcion = new POS(temp.posDesc, temp.IDPOS);
                    }
                    else
                    {
                        // On a miss the outputs are null, and the lookups below work out which
                        // entity is missing so the caller gets a specific message. Example: branch
                        // 5 exists but POS 9 belongs to branch 7; the branch lookup succeeds, the
                        // POS lookup filtered by both ids returns null, and Facade_POSInvalido is
                        // thrown.
                        sucursalSoloCargadoNombre = null;
                        PosSoloCargadoDescripcion = null;

                        // SingleOrDefault throws if more than one row matches, and returns null if
                        // none does.
                        var sucursal = context.EmptySucursalSet.SingleOrDefault(x => x.IDSucursal == idSucursal.ID);
                        if (sucursal == null) throw new BusinessException(Messages.Facade_SucursalInvalida);

                        //Ponemos el POS asignado
                        var pos = context.EmptyPOSSet
                            .SingleOrDefault(x => x.IDPOS == idPOS.ID && x.IDSucursal == idSucursal.ID);

                        if (pos == null) throw new BusinessException(Messages.Facade_POSInvalido);
                        if (pos.IDSucursal != sucursal.IDSucursal) throw new BusinessException(string.Format(Messages.Facade_POSDeOtraSucursal, pos.Descripcion, sucursal.Nombre));
                    }
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }

        /// <summary>
        /// Retrieves all sucursales.
        /// </summary>
        public static List<Sucursal> GetSucursalesForConfiguracion(string connectionString)
        {
            // Returns every branch, unfiltered, with its company and POS list eagerly loaded.
            return CreateEmptyContext(connectionString).EmptySucursalSet.Include(x => x.Empresa).Include(x => x.POSs).ToList();
        }

        public static bool CanStartUpApp(EntityID<Sucursal> sucursal, EntityID<POS> pos)
        {
            try
            {
                if (sucursal == null) throw new ArgumentNullException("sucursal");

                using (var context = CreateEmptyContext())
                {
                    // Reads the start-up flag for this branch and POS. A blank or whitespace value
                    // means enabled. Otherwise bool.Parse accepts "true" or "false" in any case;
                    // other text throws FormatException, which goes to BLExceptionHandler.
                    var string_can = context.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_APP_SALES_HABILITADA", sucursal.ID, pos.ID, true);
                    if (StringUtils.IsNullOrWhiteSpace(string_can)) return true;
                    else return bool.Parse(string_can);
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }
        public static bool CanDownloadUpdate(Sucursal sucursal)
        {
            try
            {
                if (sucursal == null) throw new ArgumentNullException("sucursal");

                using (var context = CreateEmptyContext())
                {
                    // Same rule as CanStartUpApp, but the property is read at branch level, with
                    // no POS id.
                    var string_can = context.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_CAN_UPDATE_SALES", sucursal.ID, null, true);
                    if (StringUtils.IsNullOrWhiteSpace(string_can)) return true;
                    else return bool.Parse(string_can);
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }

        /// <summary>
        /// Retrieves the publisher (main) server connection string.
        /// </summary>
        /// <returns></returns>
        protected override string GetMainServerConnectionString()
        {

            try
            {
                using (var context = CreateNewContext())
                {

                    // Parameters are looked up on the branch, or on the company when Sucursal is
                    // null.
                    var confMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);


                    ParametroInst parSyncUser = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.USUARIO_SINCRONIZACION, true);
                    ParametroInst parSyncPassword = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.PASSWORD_SINCRONIZACION, true);

                    // Both synchronization credentials must be non-blank; otherwise a
                    // BusinessException of type Wcf is thrown before any server configuration is
                    // read.
                    if (parSyncUser == null || StringUtils.IsNullOrWhiteSpace(parSyncUser.GetString())) throw new BusinessException("No se definió el parámetro USUARIO_SINCRONIZACION en mileLio Manager", Commons.Exceptions.ExceptionType.Wcf);
                    if (parSyncPassword == null || StringUtils.IsNullOrWhiteSpace(parSyncPassword.GetString())) throw new BusinessException("No se definió el parámetro PASSWORD_SINCRONIZACION en mileLio Manager", Commons.Exceptions.ExceptionType.Wcf);

                    var userLogin = parSyncUser.GetString();
                    var passwordLogin = parSyncPassword.GetString();

                    //Hago que si el nombre del server es SRV01 busque al servidor central externo como medida transitoria en lo que se soluciona el nombre SRV01.
                    var nombreMainServer = context.GetConfigurationDBValue("PUBLISHER_SERVER_NAME");
                    // The comparison ignores case and surrounding spaces, so " srv01 " is also
                    // replaced.
                    if (StringUtils.EqualsIgnoreCaseTrimmed(nombreMainServer, "SRV01"))
                        nombreMainServer = "srv01.central.example,14331";

                    //Lugar donde se pone la DB que se debe sincronizar, en principio en milelio.manager nunca debería andar sacado.
                    var publisherDB = context.GetConfigurationDBValue("PUBLISHER_DB");

                    //Estos datos se obtienen del config de la BD, previamente se guardaron en la base del manager (config del manager -> DB en pantalla deconfiguracion inicial App_Manager)
                    if (StringUtils.IsNullOrWhiteSpace(publisherDB))
                        throw new BusinessException("Error al obtener el parámetro del Servidor Central: CONFIG_DB_PARAM_PUBLISHER_DB", Commons.Exceptions.ExceptionType.Wcf);
                    // Checked after the substitution above, so only a blank configured name fails
                    // here.
                    if (StringUtils.IsNullOrWhiteSpace(nombreMainServer))
                        throw new BusinessException("Error al obtener el parámetro del Servidor Central: CONFIG_DB_PARAM_PUBLISHER_SERVER_NAME", Commons.Exceptions.ExceptionType.Wcf);


                    // Builds an Entity Framework connection string: {0} server, {1} database, {2}
                    // false giving Integrated Security=False so the SQL login in {3}/{4} is used,
                    // with a 15-second connection timeout and multiple active result sets enabled.
                    return StringUtils.FormatString("metadata=res://*/EFModel.csdl|res://*/EFModel.ssdl|res://*/EFModel.msl;provider=System.Data.SqlClient;provider connection string=\"Data Source={0};Initial Catalog={1};Integrated Security={2};User id={3};Password={4};Connection Timeout=15;MultipleActiveResultSets=True\"", nombreMainServer, publisherDB, false, userLogin, passwordLogin);
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }
        /// <summary>
        /// Reads the app version property stored for this facade's branch and POS, so the facade
        /// must have been built by a constructor first.
        /// </summary>
        public string GetVersionSistema()
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    return context.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_APP_VERSION", Sucursal.ID, Pos.ID, false);
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }
        /// <summary>
        /// Writes under the same property key, branch and POS that GetVersionSistema reads. No
        /// SaveChanges call is made here; storing the value is left to SavePropiedadSucursal.
        /// </summary>
        public void SetVersionSistema(string version)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.SavePropiedadSucursal("PROPIEDAD_SUCURSAL_APP_VERSION", version, Sucursal.ID, Pos.ID);
                }
            }
            catch (Exception sEx)
            {
                throw BLExceptionHandler.HandleException(sEx);
            }
        }
    }
}
