/*
 * Holds the security-side business rules over an Entity Framework context: dynamic entity searches
 * built from key/value filters, saving employees with their side records, employee-type change
 * rules, function-grouping trees, and permission lookups along an estructura hierarchy. Instance
 * methods share the Context from the base manager and only stage changes with ApplyChanges or
 * DeleteObject; none of them calls SaveChanges, so the caller must persist. The static helpers
 * work only on the permission lists they are given, walking parents through
 * ConfiguracionCommonMgr.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Text.RegularExpressions;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL;

#endregion

namespace MileLio.Server.BL
{
    internal partial class SeguridadMgr : ServerBLManager
    {

        #region Constructors RELEASE

        [System.Diagnostics.DebuggerStepThrough]
        internal SeguridadMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal) { }
        #endregion


        #region Methods

        internal List<T> SearchEmpleadoByFields<T>(List<KeyValuePair<string, string>> filters, string[] propertiesToInclude)
            where T : ISTEntity
        {
            var entitySetName = ContextExtensions.GetEntitySetName(typeof(T).Name, Context);
            // Without a set name no query can be built, so an unmapped T fails fast.
            if (string.IsNullOrEmpty(entitySetName))
                throw new ErrorDeProgramacionException(" NO SE ENCONTRO EL ENTITY SET NAME (" + typeof(T).Name + ")");

            var whereFilter = "";
            var filterParams = new List<ObjectParameter>();

            // Parameter names use the filter index, so they stay unique even when empty filters
            // are skipped.
            for (int i = 0; i < filters.Count; i++)
            {
                if (!string.IsNullOrEmpty(filters[i].Value))
                {
                    // The key is concatenated into the query text, so it must be a plain dotted
                    // identifier path; the value only ever travels as a parameter.
                    if (!Regex.IsMatch(filters[i].Key ?? "", @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
                        throw new ErrorDeProgramacionException(" NOMBRE DE PROPIEDAD NO VALIDO (" + filters[i].Key + ")");

                    object objToCompare = null;

                    try
                    {
                        // String properties are forced into the LIKE branch, so "0012" on a text
                        // column still matches as a prefix. An unresolvable path yields null and
                        // is treated as non-string. Convert.ToDecimal follows the current culture.
                        if (GetPropertyPathType(typeof(T), filters[i].Key) == typeof(string))
                            throw new FormatException();
                        var numConverted = Convert.ToDecimal(filters[i].Value);

                        whereFilter += " AND it." + filters[i].Key + " = @PARAM_" + i;
                        objToCompare = numConverted;
                    }
                    catch (FormatException)
                    {
                        whereFilter += " AND ToUpper(it." + filters[i].Key + ") LIKE @PARAM_" + i;
                        objToCompare = filters[i].Value.ToUpper() + "%";
                    }
                    filterParams.Add(new ObjectParameter("PARAM_" + i, objToCompare));
                }
            }

            // Entities with a Borrado property are limited to rows not marked deleted.
            if (typeof (T).GetProperty("Borrado") != null)
            {
                whereFilter += " AND it.Borrado = @borrado";
                filterParams.Add(new ObjectParameter("borrado", false));
            }

            if (whereFilter.Trim() != "")
            {
                // Every clause starts with " AND ", so dropping the first four characters removes
                // the leading " AND" and leaves the first condition.
                whereFilter = whereFilter.Substring(4);
            }

            ObjectQuery<T> query = null;

            if (whereFilter.Trim().Equals(""))
                query = Context.CreateQuery<T>(entitySetName).OfType<T>();
            else
                query = Context.CreateQuery<T>(entitySetName).OfType<T>().Where(whereFilter, filterParams.ToArray());

            if (propertiesToInclude != null)
            {
                for (int i = 0; i < propertiesToInclude.Length; i++)
                {
                    query = query.Include(propertiesToInclude[i]);
                }
            }
            // OverwriteChanges refreshes already-tracked entities with store values, discarding
            // unsaved in-memory edits on them.
            var result = query.Execute(MergeOption.OverwriteChanges);
            
            return result.ToList();
        }

        /// <summary>
        /// Follows each dotted segment by reflection and returns the final property type, or null
        /// as soon as a segment does not exist.
        /// </summary>
        private static Type GetPropertyPathType(Type type, string path)
        {
            foreach (var name in path.Split('.'))
            {
                var prop = type.GetProperty(name);
                if (prop == null) return null;
                type = prop.PropertyType;
            }
            return type;
        }

        /// <summary>
        /// Stages an employee save together with extra records for a newly created user and a
        /// retail-client adjustment for a new employee.
        /// </summary>
        internal void SaveEmpleado(Empleado e, EntityID<Sucursal> idSucursal = null)
        {
            //--------------------------------------------------------------------------
            // Creando UN window por defecto SI el empleado para el que se ejecuta el save 
            // necesita windows (user != null)  y el objeto es nuevo
            //--------------------------------------------------------------------------
            if (e.User != null && e.User.IsNewEntity() )
            {
                // A new user always gets one home gadget window added to its collection.
                e.User.GadgetWindows.Add(new GadgetWindowUsuario
                                             {
                                                 Nombre = Messages.HomeGadgetWindowName,
                                                 Numero = -1111,
                                                 Layout = ""
                                             });

                // The fixed-branch assignment is only created for a new user and only when a
                // branch ID is supplied; it copies the employee's start date and type.
                if (idSucursal != null)
                {
                    var fijo = new SucursalEmpleadosFijos
                                   {
                                       IDSucursal = idSucursal.ID,
                                       Empleado = e,
                                       FechaComienzoCargo = e.FechaInicioTrabajo,
                                       IDTipoEmpleado = e.TipoEmpleado.ID
                                   };

                    Context.ApplyChanges(fijo);
                }
            }

            // For a new employee, a retail client with the same identity document has its document
            // type set to 4, and is only staged when it differs.
            if (e.IsNewEntity())
            {
                //-------------------------------------------------------
                // Verificando si el retail buscar EMPLEADO busca un clientefinalretail para agregarlo a la lista.. 
                //-------------------------------------------------------
                ClienteFinalRetail clienteFinal =
                    Context._EmptyClienteFinalRetail.Where((x => x.DocumentoIdentidad.Equals(e.DocumentoIdentidad)))
                        .FirstOrDefault();

                if (clienteFinal != null && clienteFinal.IDTipoDocIdentidad != 4)
                {
                    clienteFinal.IDTipoDocIdentidad = 4;
                    Context.ApplyChanges(clienteFinal);
                }
            }

            // The employee itself is applied last, after any related objects that reference it.
            Context.ApplyChanges(e);
        }

        /// <summary>
        /// Lists employee-type change rules with both type names resolved in one projection;
        /// TodasLasSucursales is true when TipoSucursal is false.
        /// </summary>
        internal List<CambioTipoEmpleadoSelectionData> GetCambiosTipoEmpleado()
        {
            var result =
                (from cte in Context.CambioTipoEmpleadoSet
                 select new CambioTipoEmpleadoSelectionData
                            {
                                ID = cte.IDCambioTipoEmpleado,
                                NombreTipoEmpleadoDesde = cte.TipoEmpleadoDesde.Nombre,
                                NombreTipoEmpleadoHasta = cte.TipoEmpleadoHasta.Nombre,
                                DiasCambio = cte.DiasCambio,
                                IdSucursal = cte.IDSucursal,
                                TodasLasSucursales = cte.TipoSucursal == false
                            }).ToList();


            // Branch names are fetched in a second single query for the distinct IDs, then looked
            // up by dictionary instead of per row.
            var idsSucursal = result.Where(x => x.IdSucursal.HasValue).Select(x => x.IdSucursal).Distinct();
            var nombreSucursal =
                Context.EmptySucursalSet.Where(x => idsSucursal.Contains(x.IDSucursal)).Select(
                    x => new { x.IDSucursal, x.Nombre }).ToDictionary(x => x.IDSucursal);

            result.Where(x => x.IdSucursal.HasValue).ToList().ForEach(x => x.NombreSucursal = nombreSucursal[x.IdSucursal.Value].Nombre);
            // Rules without a branch ID are labelled "TODAS".
            result.Where(x => !x.IdSucursal.HasValue).ToList().ForEach(x => x.NombreSucursal = "TODAS");
            return result;
        }

        /// <summary>
        /// Throws EntityNotFoundException when the ID does not exist; otherwise the delete is only
        /// staged.
        /// </summary>
        internal void DeleteCambioTipoEmpleado(long idCambioTipoEmpleado)
        {
            var cte =
                Context.EmptyCambioTipoEmpleadoSet.Where(x => x.IDCambioTipoEmpleado == idCambioTipoEmpleado).FirstOrDefault();
            if (cte == null) throw new EntityNotFoundException(typeof (CambioTipoEmpleado), idCambioTipoEmpleado);
            Context.DeleteObject(cte);
        }

        /// <summary>
        /// Roots are groupers with no parent; each one gets its whole subtree loaded before
        /// returning.
        /// </summary>
        internal List<FuncionAgrupador> GetAllFuncionAgrupadorRoot()
        {
            var result =
                Context.FuncionAgrupadorSet.Where(f => f.FuncionAgrupadorPadre == null).ToList();

            result.ForEach(x => LoadFuncionAgrupadorPrivate(x));

            return result;
        }

        /// <summary>
        /// Depth-first: loads this node's functions and children only if not yet loaded, then
        /// recurses into every child.
        /// </summary>
        private void LoadFuncionAgrupadorPrivate(FuncionAgrupador func)
        {
            Context.LoadPropertiesIfNull(
                func, x => x.Funciones);

            Context.LoadPropertiesIfNull(
                func, x => x.FuncionesAgrupadoresHijos);

            foreach (var sFunc in func.FuncionesAgrupadoresHijos) LoadFuncionAgrupadorPrivate(sFunc);
        }

        /// <summary>
        /// Collects the role functions of permissions assigned to e and to each ancestor up to the
        /// top. The HashSet removes repeats: a role with {f1,f2} on a branch and one with {f2,f3}
        /// on its parent give {f1,f2,f3}, in no set order.
        /// </summary>
        internal static List<Funcion> GetFunciones(List<PermisoSeguridad> permisos, ISTEntity e)
        {
            var set = new HashSet<Funcion>();

            while (e != null)
            {
                var entidad = ConfiguracionCommonMgr.EstructuraToEntidad(e);
                permisos.Where(v => v.Entidad == entidad && v.IDEntidad == e.ID).ToList().ForEach(p => p.Rol.Funciones.ToList().ForEach(f => set.Add(f)));

                //Siguiente nivel
                e = ConfiguracionCommonMgr.GetParentEstructura(e);
            }

            return set.ToList();
        }

        /// <summary>
        /// Only permissions assigned directly to e, matched by entity kind and ID; ancestors are
        /// not consulted.
        /// </summary>
        public static List<PermisoSeguridad> GetPermisosEntidad(ISTEntity e, List<PermisoSeguridad> permisos)
        {
            var entidad = ConfiguracionCommonMgr.EstructuraToEntidad(e);
            return permisos.Where(v => v.Entidad == entidad && v.IDEntidad == e.ID).ToList();
        }

        public static List<PermisoSeguridad> GetPermisosHeredadosEntidad(ISTEntity e, List<PermisoSeguridad> permisos)
        {
            var set = new HashSet<PermisoSeguridad>();

            // Starts at the parent, so e's own permissions are excluded and only inherited ones
            // are gathered.
            e = ConfiguracionCommonMgr.GetParentEstructura(e);
            while (e != null)
            {
                var entidad = ConfiguracionCommonMgr.EstructuraToEntidad(e);
                permisos.Where(v => v.Entidad == entidad && v.IDEntidad == e.ID).ToList().ForEach(p => set.Add(p));
                //Siguiente nivel
                e = ConfiguracionCommonMgr.GetParentEstructura(e);
            }

            return set.ToList();
        }

        #region SavePermisosSeguridad

        /// <summary>
        /// Deletes by ID first, then stages new permissions; a null or empty delete list is
        /// skipped, but toAdd must not be null.
        /// </summary>
        internal void SavePermisosSeguridad(List<long> idsPermisosSeguridadtoDelete, List<PermisoSeguridad> toAdd)
        {
            if (idsPermisosSeguridadtoDelete != null && idsPermisosSeguridadtoDelete.Any())
            {
                var toDelete =
                Context.EmptyPermisoSeguridadSet.Where(x => idsPermisosSeguridadtoDelete.Contains(x.IDPermisoSeguridad)).ToList();

                foreach (var td in toDelete)
                    Context.DeleteObject(td);
            }

            foreach (var elem in toAdd)
            {
                // Each permission is rebuilt from its reference IDs, so only those values are
                // inserted and the incoming object's graph and state are never attached.
                var newpermiso = new PermisoSeguridad
                {
                    Entidad = elem.Entidad,
                    IDUnidadGestion = elem.ReferenceNulleableID(x => x.UnidadGestion),
                    IDUsuario = elem.ReferenceID(x => x.Usuario),
                    IDRol = elem.ReferenceID(x => x.Rol),
                    IDEntidad = elem.IDEntidad
                };                

                Context.ApplyChanges(newpermiso);
            }
        }

        #endregion

        #endregion
    }
}
