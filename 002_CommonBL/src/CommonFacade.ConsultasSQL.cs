/*
 * Lists, loads, runs and maintains stored SQL queries and their saved views for the calling user.
 * The listing keeps a query when it has no authorized roles or when the caller holds one of them
 * in the most specific available scope. Running a query turns typed parameter instances into
 * stored procedure parameters and rewrites the query text into plain parameterized SQL. It then
 * appends fixed context parameters for the current time, user, company, branch and POS before the
 * context executes it. Each method opens its own context and rethrows any failure through
 * BLExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Entities.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Returns every query the caller may see, in the order the query projection yields them; a
        /// query restricted to several roles is still added only once.
        /// </summary>
        public List<ConsultaSQLSeleccionData> GetAllConsultasSQLHabilitadasUsuario()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {

                    SeguridadCommonMgr SeguridadMgr = new SeguridadCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The caller's permission rows are loaded once here and reused for every role
                    // check below, instead of being queried per role.
                    List<PermisoSeguridad> roles = context.EmptyPermisoSeguridadSet.Where(x => x.IDUsuario == CallerUser.ID).ToList();

                    // The projection, including each query's role IDs and view summaries, is run
                    // with ToList before the filtering loop, so the role checks work on loaded
                    // data.
                    List<ConsultaSQLSeleccionData> consultas = (from x in context.ConsultaSQLSet
                                                                select new ConsultaSQLSeleccionData()
                                                                {
                                                                    Nombre = x.Nombre,
                                                                    RolesAutorizados = x.RolesAutorizados.Select(y => y.IDRol),
                                                                    Grupo = x.Grupo,
                                                                    SubGrupo = x.SubGrupo,
                                                                    HabilitadaSales = x.HabilitadaSales,
                                                                    Descripcion = x.Descripcion,
                                                                    EsPrincipal = x.EsPrincipal,
                                                                    EsReadonly = x.EsReadonly,
                                                                    ID = x.IDConsultaSQL,
                                                                    Views = x.Views.Select(y => new ConsultaSQLViewSelectionData() {
                                                                        ID = y.IDConsultaSQLView,                                                                        
                                                                        Nombre = y.Nombre
                                                                    })
                                                                }).ToList();

                    List<ConsultaSQLSeleccionData> result = new List<ConsultaSQLSeleccionData>(consultas.Count);

                    // Picks the most specific scope available: the branch if set, otherwise the
                    // company, otherwise the commercial group.
                    ISTEntity callerScope = Sucursal ?? (ISTEntity)Empresa ?? GrupoComercial;
                    foreach (ConsultaSQLSeleccionData consulta in consultas)
                    {
                        // A query with no authorized roles is treated as open to every user.
                        if (consulta.RolesAutorizados.Any())
                        {
                            foreach (long rol in consulta.RolesAutorizados)
                            {
                                if (SeguridadMgr.UsuarioTieneRol(new EntityID<Rol>(rol), callerScope, roles))
                                {
                                    result.Add(consulta);
                                    // Stops at the first role the user holds, so the query is not
                                    // added again for later matching roles.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result.Add(consulta);
                        }
                    }

                    return result;
                }
            }
            catch (Exception exc)
            {
                throw BLExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// Matches the name case-insensitively by upper-casing both sides, loads the query's
        /// parameters with it, and returns null when no query has that name.
        /// </summary>
        public ConsultaSQL GetConsultaSQLByName(string queryName)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConsultaSQL Consulta = context.ConsultaSQLSet
                        .Include(x => x.Parametros)
                        .Where(x => x.Nombre.ToUpper().Equals(queryName.ToUpper()))
                        .FirstOrDefault();
                    return Consulta;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public System.Data.DataTable ExecuteConsulta(ConsultaSQL Consulta, List<ConsultaSQLParamInstance> parameters)
        {
            // Declared outside the try so the catch block can report the rewritten text; if the
            // failure happens before the rewrite, it reports an empty string.
            string query = "";
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    List<StoredProcedureParameter> listaParametros = new List<StoredProcedureParameter>();
                    string nombreParametro;
                    object valor;
                    DbType tipo;

                    // A null list is treated as no user parameters; the context parameters are
                    // still added.
                    if (parameters == null)
                        parameters = new List<ConsultaSQLParamInstance>();

                    foreach (ConsultaSQLParamInstance param in parameters)
                    {
                        nombreParametro = param.Parameter.Nombre;
                        valor = null;
                        tipo = DbType.String;

                        // Converts each value to the CLR type matching its declared DbType. For
                        // example, an Integer parameter with value "42" becomes 42 as Int32, while
                        // a null value stays null but keeps its DbType.
                        switch (param.Parameter.Tipo)
                        {
                            case TipoParametroConsultaSQL.String:
                            case TipoParametroConsultaSQL.StringConPintadoBusqueda:
                            case TipoParametroConsultaSQL.StringConPintadoBusquedaIncluirSinStock:
                                // String-based types, including the search-highlighting variants,
                                // pass the value through unchanged.
                                valor = param.Value == null? null : param.Value;
                                tipo = DbType.String;
                                break;
                            case TipoParametroConsultaSQL.Integer:
                                valor = param.Value == null ? (int?)null : Convert.ToInt32(param.Value);
                                tipo = DbType.Int32;
                                break;
                            case TipoParametroConsultaSQL.Long:
                                valor = param.Value == null ? (long?)null : Convert.ToInt64(param.Value);
                                tipo = DbType.Int64;
                                break;
                            case TipoParametroConsultaSQL.Date:
                            case TipoParametroConsultaSQL.DateWithoutHour:
                                valor = param.Value == null ? (DateTime?)null : Convert.ToDateTime(param.Value);
                                tipo = DbType.DateTime;
                                break;
                            case TipoParametroConsultaSQL.Decimal:
                                valor = param.Value == null ? (decimal?)null : Convert.ToDecimal(param.Value);
                                tipo = DbType.Decimal;
                                break;
                            case TipoParametroConsultaSQL.Boolean:
                                valor = param.Value == null ? (bool?)null : Convert.ToBoolean(param.Value);
                                tipo = DbType.Boolean;
                                break;
                            case TipoParametroConsultaSQL.Entity:
                                // An entity parameter takes the ID of an EntitySelectionData, or
                                // else any value convertible to Int64.
                                if (param.Value == null)
                                    valor = null;
                                else if (param.Value is EntitySelectionData)
                                    valor = (param.Value as EntitySelectionData).ID;
                                else
                                    valor = Convert.ToInt64(param.Value);

                                tipo = DbType.Int64;
                                break;
                            // An unhandled parameter type throws, and the catch below wraps the
                            // exception with the query text.
                            default:
                                throw new Exception(StringUtils.FormatString("No se definió el CASE para el tipo de parámetro {0}", param.Parameter.Tipo));
                        }
						// The parameter keeps its declared nullability and is always input-only.
						listaParametros.Add(new StoredProcedureParameter(nombreParametro, valor, tipo, param.Parameter.IsNulleable, System.Data.ParameterDirection.Input));
                    }
                    // Each line is cut at its first "--" and the pieces are joined with spaces.
                    // For example, "SELECT * FROM T -- all" keeps only "SELECT * FROM T ".
                    string[] querys = Consulta.Query.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                    foreach (string line in querys)
                    {
                        if (line.Contains(@"--"))
                            query += line.Substring(0, line.IndexOf(@"--")) + " ";
                        else
                            query += line + " ";
                    }
                    // Removes any stray CR or LF left behind when the stored text uses line
                    // endings other than Environment.NewLine.
                    query = query.Replace("\n", " ");
                    query = query.Replace("\r", " ");
                    // Turns "{Name}" placeholders into "@Name", which must match the parameter's
                    // Nombre. For example, "ID = {IDCliente}" becomes "ID = @IDCliente". Every
                    // brace in the text is rewritten, not only placeholders.
                    query = query.Replace(@"{", "@");
                    query = query.Replace(@"}", "");
                    // Bracket tokens map to the fixed parameter names added below; these strings
                    // must match those names exactly, including the spelling "LOGED_EMPRESA".
                    query = query.Replace("[NOW]", "@NOW");
                    query = query.Replace("[IDUsuario]", "@CALLER_USER");
                    query = query.Replace("[IDEmpresa]", "@LOGED_EMPRESA");
                    query = query.Replace("[IDSucursal]", "@LOGGED_SUCURSAL");
                    query = query.Replace("[IDPOS]", "@LOGGED_POS");

                    // Context parameters are added whether or not the query uses them. Company,
                    // branch and POS are passed as nullable and become null when the facade has
                    // none set.
                    listaParametros.Add(new StoredProcedureParameter("NOW", DateTime.Now, DbType.DateTime, false, System.Data.ParameterDirection.Input));
                    listaParametros.Add(new StoredProcedureParameter("CALLER_USER", CallerUser.ID, DbType.Int64, false, System.Data.ParameterDirection.Input));
                    listaParametros.Add(new StoredProcedureParameter("LOGED_EMPRESA", Empresa == null? (long?)null : Empresa.ID, DbType.Int64, true, System.Data.ParameterDirection.Input));
                    listaParametros.Add(new StoredProcedureParameter("LOGGED_SUCURSAL", Sucursal == null ? (long?)null : Sucursal.ID, DbType.Int64, true, System.Data.ParameterDirection.Input));
                    listaParametros.Add(new StoredProcedureParameter("LOGGED_POS", Pos == null ? (long?)null : Pos.ID, DbType.Int64, true, System.Data.ParameterDirection.Input));

                    return context.ExecuteQuery(query, listaParametros.ToArray());
                }
            }
            catch(Exception exc)
            {
                // Adds the rewritten query text to the handled exception.
                throw BLExceptionHandler.HandleExceptionInfo(exc, "Query = " + query);
            }
        }
        
        #region CONSULTASQL VIEWS

        /// <summary>
        /// Creates a view under the query when view is null; otherwise updates the given view. In
        /// both cases it persists the view and returns it with its change tracking reset.
        /// </summary>
        public ConsultaSQLView SaveConsultaSQLView(ConsultaSQL consulta, ConsultaSQLView view, string layout, string nombreView, TipoViewConsultaSQL tipoView)
        {
            try
            {
                if (consulta == null)
                    throw new ArgumentNullException("consulta");

                using (MileLioEntities context = CreateNewContext())
                {
                    if (view == null)
                    {
                        view = new ConsultaSQLView()
                        {
                            Layout = layout,
                            Nombre = nombreView,
                            TipoView = tipoView,
                        };

                        // The new view is attached through the parent's Views collection and
                        // applied through the parent, so the view is inserted linked to that
                        // query.
                        consulta.Views.Add(view);
                        context.ApplyChanges(consulta);
                    }
                    else
                    {
                        // Tracking starts before the properties change so that the assignments
                        // below are recorded as modifications for ApplyChanges.
                        view.StartTracking();
                        view.Nombre = nombreView;
                        view.Layout = layout;
                        view.TipoView = tipoView;
                    }

                    // Runs in both branches; for a new view it follows the parent's ApplyChanges.
                    context.ApplyChanges(view);

                    context.SaveChanges();

                    // After saving, the query and all its views are marked unchanged, so a later
                    // save with the same instances does not send these changes again.
                    consulta.AcceptChanges();
                    consulta.Views.ToList().ForEach(x => x.AcceptChanges());

                    return view;
                }
            }
            catch (Exception exc)
            {
                throw BLExceptionHandler.HandleException(exc);
            }
        }

        #endregion

        #region DELETE CONSULTASQL

        /// <summary>
        /// A null argument throws outside the try, so it is not wrapped by BLExceptionHandler.
        /// </summary>
        public void DeleteConsultaSQL(ConsultaSQL entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // Reloads the entity by ID in a fresh context instead of deleting the passed
                    // instance; an ID that is not found is silently ignored.
                    ConsultaSQL delEntity = context.EmptyConsultaSQLSet.FirstOrDefault(x => x.IDConsultaSQL == entity.ID);

                    if (delEntity == null)
                        return;

                    context.DeleteObject(delEntity);
                    context.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw BLExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// Same pattern as DeleteConsultaSQL: null throws unwrapped, the view is looked up by ID,
        /// and a missing view is a no-op.
        /// </summary>
        public void DeleteConsultaSQLView(EntityID<ConsultaSQLView> viewID)
        {
            if (viewID == null)
                throw new ArgumentNullException("viewID");

            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConsultaSQLView delEntity = context.EmptyConsultaSQLViewSet.FirstOrDefault(x => x.IDConsultaSQLView == viewID.ID);

                    if (delEntity == null)
                        return;

                    context.DeleteObject(delEntity);
                    context.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw BLExceptionHandler.HandleException(exc);
            }
        }

        #endregion
    }
}
