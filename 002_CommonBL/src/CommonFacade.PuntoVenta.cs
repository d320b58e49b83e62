/*
 * Exposes point-of-sale operations as facade methods over data-access managers: cash counts,
 * invoice and receipt remarks, exchange rates, local printer maps, pre-printed form numbering and
 * voiding, security checks, entry/exit records, employee position, parameters and invoice
 * printing. Most methods obtain an entity context, build a FacturacionCommonMgr,
 * ConfiguracionCommonMgr, DocumentoCommonMgr or SeguridadCommonMgr with the facade's shared
 * CallerUser, Empresa and Sucursal, and delegate to it. Methods with an optional QueryHelper get
 * their context from GetContext and hand it to DisposeIfNeeded in a finally block; the others
 * create a fresh context in a using block. Most writes are persisted by a SaveChanges call that
 * follows the manager call or entity edit, and every caught exception is rethrown as whatever
 * BLExceptionHandler.HandleException returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Model;
using MileLio.Commons.Utils;
using MileLioEntities = MileLio.Entities.MileLioEntities;
using MileLio.Common.BL.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Filters cash counts by id, branch, register, date range, user and optional type;
        /// isForEntregaCaja defaults to false and is passed unchanged to
        /// FacturacionCommonMgr.GetArqueosCaja, which builds the selection list.
        /// </summary>
        public List<ArqueoCajaSelectionData> GetArqueosCaja(EntityID<ArqueoCaja> id, Sucursal sucursal, Caja caja,
            DateTime fechaDesde, DateTime fechaHasta, Usuario usuario, TipoArqueo? tipo, bool isForEntregaCaja = false, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            // The context comes from GetContext(qHelper) and is not wrapped in using; the finally
            // block passes it back to DisposeIfNeeded, so whether it is disposed is decided there,
            // on success and on failure alike.
            MileLioEntities context = GetContext(qHelper);
            try
            {
                FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                var ret = mgr.GetArqueosCaja(id, sucursal, caja, fechaDesde, fechaHasta, usuario,tipo,isForEntregaCaja);
                return ret;
            }
            catch (Exception ex)
            {
                // The exception thrown is the one HandleException returns, which need not be ex
                // itself, so callers should not rely on catching the original exception type.
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Lets the manager record the new audit state and comments on the cash count, then
        /// persists everything with one SaveChanges on a context used only for this call.
        /// </summary>
        public void AuditarArqueoCaja(EntityID<ArqueoCaja> arqueoID, EstadoAuditoria nuevoEstado, string comentarios)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.AuditarArqueoCaja(arqueoID, nuevoEstado, comentarios);
                    // Without this SaveChanges, the manager's changes would be lost when the using
                    // block disposes the context.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates only the Observaciones of an existing invoice; every other field is left as
        /// stored.
        /// </summary>
        public void ModificarObservacionesFactura(EntityID<Factura> idFactura, string obs)
        {
            try
            {
                // This check sits inside the try, so even the ArgumentNullException reaches the
                // caller through HandleException.
                if (idFactura == null)
                    throw new ArgumentNullException("idFactura");

                using (MileLioEntities context = CreateNewContext())
                {
                    // Looks up by IDDocumento; FirstOrDefault yields null when no row matches,
                    // which the next check turns into an EntityNotFoundException carrying the
                    // requested id.
                    Factura f = context.EmptyFacturaSet.Where(x => x.IDDocumento == idFactura.ID).FirstOrDefault();
                    if (f == null)
                        throw new EntityNotFoundException(typeof(Factura), idFactura.ID);

                    // obs is assigned exactly as given, with no trimming or length check in this
                    // method.
                    f.Observaciones = obs;
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same lookup-and-update as ModificarObservacionesFactura, applied to purchase invoices
        /// through EmptyFacturaCompraSet.
        /// </summary>
        public void ModificarObservacionesFacturaCompra(EntityID<FacturaCompra> idFactura, string obs)
        {
            try
            {
                if (idFactura == null)
                    throw new ArgumentNullException("idFactura");

                using (MileLioEntities context = CreateNewContext())
                {
                    FacturaCompra f = context.EmptyFacturaCompraSet.Where(x => x.IDDocumento == idFactura.ID).FirstOrDefault();
                    if (f == null)
                        throw new EntityNotFoundException(typeof(FacturaCompra), idFactura.ID);

                    f.Observaciones = obs;
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same pattern for receipts: a null id throws, a missing Recibo raises
        /// EntityNotFoundException, otherwise only Observaciones is changed and saved.
        /// </summary>
        public void ModificarObservacionesRecibo(EntityID<Recibo> idRecibo, string obs)
        {
            try
            {
                if (idRecibo == null)
                    throw new ArgumentNullException("idRecibo");

                using (MileLioEntities context = CreateNewContext())
                {
                    Recibo r = context.EmptyReciboSet.Where(x => x.IDDocumento == idRecibo.ID).FirstOrDefault();
                    if (r == null)
                        throw new EntityNotFoundException(typeof(Recibo), idRecibo.ID);

                    r.Observaciones = obs;
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the id and date of the register opening that FacturacionCommonMgr treats as
        /// current for the given POS; a null POS is rejected before any context is created.
        /// </summary>
        public Tuple<EntityID<ArqueoCaja>, DateTime> GetAperturaCajaActual(POS POS)
        {
            try
            {
                if (POS == null)
                    throw new ArgumentNullException("POS");

                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // Returning inside the using block still disposes the context before the
                    // caller receives the tuple.
                    return mgr.GetAperturaCajaActual(POS);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets the current rates for the facade's branch; when Sucursal is null, -1 is passed as
        /// the branch id instead of raising an error.
        /// </summary>
        public List<MonedaCotizacion> GetCotizacionesActuales()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // How the manager treats the -1 branch id is decided inside
                    // GetCotizacionesActuales.
                    return mgr.GetCotizacionesActuales(Sucursal != null ? Sucursal.IDSucursal : -1);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Uses the facade's own branch through Sucursal.GetEntityID(), together with the currency
        /// and the conversion date, to pick the applicable rate.
        /// </summary>
        public MonedaCotizacion GetCotizacionMoneda(EntityID<Moneda> moneda, DateTime fechaConversion)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetCotizacionMoneda(Sucursal.GetEntityID(), moneda, fechaConversion);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Passes the whole printer map and the POS id to ConfiguracionCommonMgr in a context
        /// created for this call.
        /// </summary>
        public void SaveMapeoImpresoraLocal(List<MapeoImpresoraLocal> mapa, EntityID<POS> idPos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.SaveMapeoImpresoraLocal(mapa,idPos);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Reads the stored local printer map of one POS through ConfiguracionCommonMgr.
        /// </summary>
        public List<MapeoImpresoraLocal> GetMapeoImpresoraLocal(EntityID<POS> idPos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetMapeoImpresoraLocal(idPos);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// mapa is optional and reaches the manager as null when omitted; the manager then decides
        /// which mapping it checks for the POS.
        /// </summary>
        public List<MapeoImpresoraLocal> CheckConfiguracionImpresoras(EntityID<POS> idPos, List<MapeoImpresoraLocal> mapa = null)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.CheckConfiguracionImpresoras(idPos, mapa);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Persists a self-tracking FormularioNumerador: ApplyChanges attaches it with its recorded
        /// state, SaveChanges writes it, and AcceptChanges then marks it unchanged for the caller's
        /// further use.
        /// </summary>
        public void SaveFormularioNumerador(FormularioNumerador e)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    // Runs only after a successful save; if SaveChanges throws, this line is
                    // skipped and the entity keeps its change-tracking state.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this file, this call also receives the entity being
                // saved.
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Voids the pre-printed forms of a series from numeroPreImpresoDesde to
        /// NumeroPreImpresoHasta, with reason, form, POS, comments and register opening;
        /// useGivenApertura and llamarInterfazShopping pass unchanged to DocumentoCommonMgr, and
        /// one SaveChanges commits the result.
        /// </summary>
        public void AnularFormulario(DateTime fecha, string seriePreImpresa, long numeroPreImpresoDesde, long NumeroPreImpresoHasta,
            EntityID<MotivoReimpresionDocumento> motivo, EntityID<FormularioNumerador> formulario, EntityID<POS> pos, string comentarios, EntityID<ArqueoCaja> aperturaCaja,
            bool useGivenApertura,bool llamarInterfazShopping)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.AnularFormulario(fecha, seriePreImpresa, numeroPreImpresoDesde, NumeroPreImpresoHasta, motivo, formulario,
                        pos, comentarios, aperturaCaja, useGivenApertura, llamarInterfazShopping);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks DocumentoCommonMgr for the numbering form that matches a pre-printed series and
        /// number.
        /// </summary>
        public FormularioNumerador GetFormularioNumerador(string seriePreImpresa, long numeroPreImpreso)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetFormularioNumerador(seriePreImpresa, numeroPreImpreso);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Every filter is nullable and passed through as given; how a null filter is treated is
        /// decided by DocumentoCommonMgr.
        /// </summary>
        public List<ReimprecionDocumentosSelectionData> GetReimprecionesdocumentos(DateTime? fechaDesde, DateTime? fechaHasta,
                                                                                    long? idSucursal, long? idPOS, long? idTipoDoc)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetReimprecionesdocumentos(fechaDesde, fechaHasta, idSucursal, idPOS,idTipoDoc);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Lists form voidings by optional date range, branch and POS, delegated entirely to the
        /// manager.
        /// </summary>
        public List<AnulacionFormularioSelectionData> GetAnulacionesFormularios(DateTime? fechaDesde,
            DateTime? fechaHasta, EntityID<Sucursal> sucursalID, EntityID<POS> posID)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetAnulacionesFormularios(fechaDesde, fechaHasta, sucursalID, posID);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #region Seguridad

        /// <summary>
        /// Checks a named permission for a user id on an entity. Both boolean flags are fixed to
        /// true and the unit argument is null; the cast on null selects the manager overload that
        /// takes a UnidadGestion.
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, long idUsuario, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.UsuarioTienePermiso(nombrePermiso, entidadFisica, true, true, idUsuario, (UnidadGestion)null);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Same check with the same fixed flags, but against a list of PermisoFuncionUsuario
        /// supplied by the caller, such as the one GetAllPermisosUsuario returns, rather than a
        /// user id.
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, List<MileLio.Common.BL.Model.PermisoFuncionUsuario> permisos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.UsuarioTienePermiso(nombrePermiso, entidadFisica, true, true, permisos, (UnidadGestion)null);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Batch form of the list-based check: the manager returns name and result pairs for the
        /// requested permission names, with both flags true and a null unit.
        /// </summary>
        public List<KeyValuePair<string, bool>> UsuarioTienePermisos(List<string> nombresPermisos, ISTEntity entidadFisica, List<MileLio.Common.BL.Model.PermisoFuncionUsuario> permisos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.UsuarioTienePermisos(nombresPermisos, entidadFisica, true, true, permisos, null);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Takes no user argument, so the user it covers depends on the CallerUser that the manager
        /// is built with.
        /// </summary>
        public List<PermisoFuncionUsuario> GetAllPermisosUsuario()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetAllPermisosUsuario();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Filters users by id, a combined search text, first name, last name and soloHabilitados,
        /// all passed through to SeguridadCommonMgr.GetUsuariosByFilters.
        /// </summary>
        public List<UsuarioSelectionData> GetUsuariosByFilters(EntityID<Usuario> id, string nombreUsuarioOrNroEmpleadoOrCodigoBarras, string nombre, string apellido, bool soloHabilitados, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetUsuariosByFilters(id, nombreUsuarioOrNroEmpleadoOrCodigoBarras, nombre, apellido,soloHabilitados);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Loads every PermisoSeguridad row of the user into a list first, then lets the manager
        /// decide from that list whether it grants the role on the entity.
        /// </summary>
        public bool UsuarioTieneRol(EntityID<Usuario> usuario, EntityID<Rol> rol, ISTEntity entidad, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            var context = GetContext(qHelper);
            bool result;
            try
            {
                List<PermisoSeguridad> perm = context.EmptyPermisoSeguridadSet.Where(x => x.IDUsuario == usuario.ID).ToList();
                var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                // The manager gets only the preloaded rows, not the user id, so the answer depends
                // entirely on the list read just above.
                result = mgr.UsuarioTieneRol(rol, entidad, perm);
                return result;
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }
        #endregion

        #region EntradasSalidasSistema

        /// <summary>
        /// Historical query: a date range is passed and the last argument is false, whereas
        /// GetEntradasSalidasActivas passes true with no dates.
        /// </summary>
        public List<EntradaSalida> GetEntradasSalidas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario,
            DateTime? fechaDesde, DateTime? fechaHasta)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetEntradasSalidas(sucursal, usuario, fechaDesde, fechaHasta, false);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same manager call with both dates null and the flag true; which records count as active
        /// is decided by the manager.
        /// </summary>
        public List<EntradaSalida> GetEntradasSalidasActivas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetEntradasSalidas(sucursal, usuario, null, null, true);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same ApplyChanges, SaveChanges, AcceptChanges sequence as SaveFormularioNumerador, but
        /// errors go to HandleException without the entity.
        /// </summary>
        public void SaveEntradaSalida(EntradaSalida registro)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    context.ApplyChanges(registro);
                    context.SaveChanges();
                    registro.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Roles Empleados

        /// <summary>
        /// Resolves the employee's position as of DateTime.Now, in local time, defaulting to the
        /// facade's own branch.
        /// </summary>
        public TipoEmpleado GetPuestoActualEmpleado(EntityID<Usuario> idUsuario, EntityID<Sucursal> idSucursal = null, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);

            try
            {
                // An explicit idSucursal wins; the facade's Sucursal is used only when the
                // argument is omitted.
                if (idSucursal == null)
                    idSucursal = Sucursal.GetEntityID();

                // Still null here means neither the caller nor the facade supplied a branch, so
                // the lookup is refused before reaching the manager.
                if (idSucursal == null)
                    throw new ArgumentNullException("idSucursal");

                var mgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetPuestoEmpleado(idUsuario, idSucursal, DateTime.Now);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        #endregion

        #region Parametros

        /// <summary>
        /// Reads a parameter value by code for an entity; recursivo is passed through unchanged to
        /// ConfiguracionCommonMgr.GetValorParametro.
        /// </summary>
        public ParametroInst GetValorParametro(ISTEntity entity, string codParametro, bool recursivo, MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                var mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetValorParametro(entity, codParametro, recursivo);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Overload taking an already loaded Parametro; the manager is built with a null context,
        /// and this method neither creates nor disposes one.
        /// </summary>
        public ParametroInst GetValorParametro(Parametro param, ISTEntity entity, bool recursivo)
        {
            try
            {
                var mgr = new ConfiguracionCommonMgr(null, CallerUser, Empresa, Sucursal);
                return mgr.GetValorParametro(param,entity,recursivo);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Facturacion

        /// <summary>
        /// Takes raw ids, wraps idPos in EntityID&lt;POS&gt; and runs the context-taking
        /// PrintFactura overload inside one transaction on the context's connection.
        /// </summary>
        public FacturaSelectionData PrintFactura(long idFactura, long idPos, bool callIShopping = false)
        {
            try
            {
                FacturaSelectionData ret = null;

                using (var sContext = CreateNewContext())
                {
                    // The connection is opened explicitly so that BeginTransaction below has an
                    // open connection to work on.
                    if (sContext.Connection.State != System.Data.ConnectionState.Open)
                        sContext.Connection.Open();

                    LogHelper.LogFacturacionMessage("Conectando a la base de datos para obtener la factura");

                    //una sola conexion a la base por reporteFactura
                    using (var trans = sContext.Connection.BeginTransaction())
                    {
                        // If this call throws, Commit is skipped and the using block disposes the
                        // uncommitted transaction, rolling it back before HandleException runs.
                        ret = PrintFactura(sContext, idFactura, new EntityID<POS>(idPos), callIShopping);

                        // Committed only after the result is built, so ret reaches the caller only
                        // when the commit succeeds.
                        trans.Commit();
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
    }
}
