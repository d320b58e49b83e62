/*
 * Adds Entity SQL filters, expression-based includes and reflective navigation loading to Entity
 * Framework ObjectQuery and ObjectContext. GetPasos turns a property lambda into a list of
 * PasoCamino steps. GetPath joins those steps into the dotted string that Include takes, while
 * LoadCaminos walks them over live objects, calling LoadProperty where a step is empty or a reload
 * is forced. Filters append Where clauses over "it." whose parameter names come from one static
 * counter, so several filters chained on one query never share a name. A last helper reports
 * whether a transaction is open for the context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Transactions;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// Filtros, includes y cargas de propiedades sobre las consultas y el contexto de MileLio.
    /// </summary>
    public static class ObjectQueryExtensions
    {
        /// <summary>
        /// Shared by every query in the process and only changed through Interlocked, so concurrent
        /// callers still get distinct numbers.
        /// </summary>
        private static int nroParametro;

        /// <summary>
        /// Appends the next counter value to the base name: if nothing else used the counter, two
        /// calls with "like" give "like1" and "like2". Two LIKE filters on one query therefore get
        /// separate ObjectParameters.
        /// </summary>
        private static string NuevoParametro(string nombre)
        {
            return nombre + Interlocked.Increment(ref nroParametro);
        }

        #region Caminos de propiedades

        /// <summary>
        /// Los nombres de propiedades del camino de la expresion, desde el parametro.
        /// </summary>
        private static List<PasoCamino> GetPasos(Expression e)
        {
            // The walk starts at the outermost member and goes back toward the parameter, so steps
            // are inserted at the front. For x => x.Empleado.Areas it meets Areas first and ends
            // with [Empleado, Areas].
            var pasos = new List<PasoCamino>();
            while (e != null)
            {
                switch (e.NodeType)
                {
                    // Casts, such as the boxing Convert around a value-type property returned as
                    // object, are skipped without adding a step.
                    case ExpressionType.Convert:
                    case ExpressionType.ConvertChecked:
                    case ExpressionType.TypeAs:
                        e = ((UnaryExpression)e).Operand;
                        break;
                    case ExpressionType.Parameter:
                        e = null;
                        break;
                    case ExpressionType.MemberAccess:
                        var me = (MemberExpression)e;
                        pasos.Insert(0, new PasoCamino { Propiedad = me.Member.Name });
                        e = me.Expression;
                        break;
                    // The index belongs to the step just inserted at the front, which is the array
                    // property. The index expression is compiled and run, so a constant or a
                    // captured variable both work, but it must produce an int.
                    case ExpressionType.ArrayIndex:
                        var be = (BinaryExpression)e;
                        if (pasos.Count > 0) pasos[0].Indice = (int)Expression.Lambda(be.Right).Compile().DynamicInvoke();
                        e = be.Left;
                        break;
                    case ExpressionType.Call:
                        var mc = (MethodCallExpression)e;
                        // The recursive call already walks the list expression back to the
                        // parameter, so its steps plus the ones collected so far form the whole
                        // path and the loop ends here.
                        if (mc.Method.Name == "get_Item" && mc.Object != null)
                        {
                            // x => x.Lineas[0].SKU: el SKU de cada linea, como en Include
                            var previos = GetPasos(mc.Object);
                            previos.AddRange(pasos);
                            return previos;
                        }
                        // The selector may arrive as a plain lambda (Enumerable) or wrapped in a
                        // Quote (Queryable). The result is source steps, then selector-body steps,
                        // then the steps collected so far: x => x.Lineas.Select(l => l.SKU) gives
                        // [Lineas, SKU].
                        if ((mc.Method.Name == "Select" || mc.Method.Name == "SelectMany") && mc.Arguments.Count == 2)
                        {
                            var previos = GetPasos(mc.Arguments[0]);
                            var lambda = mc.Arguments[1] as LambdaExpression ?? (LambdaExpression)((UnaryExpression)mc.Arguments[1]).Operand;
                            previos.AddRange(GetPasos(lambda.Body));
                            previos.AddRange(pasos);
                            return previos;
                        }
                        // Sets index 0 on the last step of the source, so LoadCaminos follows only
                        // the first element, while Include still receives the plain property name.
                        if (mc.Method.Name == "First" || mc.Method.Name == "FirstOrDefault" || mc.Method.Name == "Single" || mc.Method.Name == "SingleOrDefault")
                        {
                            var previos = GetPasos(mc.Arguments[0]);
                            if (previos.Count > 0) previos[previos.Count - 1].Indice = 0;
                            previos.AddRange(pasos);
                            return previos;
                        }
                        // Any other method call, and below any other node type, throws
                        // ArgumentException with the expression text.
                        throw new ArgumentException("Expresion de propiedad no soportada: " + e);
                    default:
                        throw new ArgumentException("Expresion de propiedad no soportada: " + e);
                }
            }
            return pasos;
        }

        /// <summary>
        /// Keeps only property names and drops every index. An expression that is just the
        /// parameter (x =&gt; x) gives an empty string.
        /// </summary>
        internal static string GetPath(Expression e)
        {
            return string.Join(".", GetPasos(e).Select(p => p.Propiedad).ToArray());
        }

        /// <summary>
        /// One step of a navigation path. A null Indice means every element of a collection step is
        /// followed; a value restricts loading to that single element.
        /// </summary>
        private class PasoCamino
        {
            public string Propiedad;
            public int? Indice;
        }

        #endregion

        #region Filtros

        /// <summary>
        /// Filtra por la empresa (si la entidad tiene IDEmpresa y se dio empresa).
        /// </summary>
        public static ObjectQuery<T> FilterEmpresa<T>(this ObjectQuery<T> query, Empresa empresa)
        {
            // The IDEmpresa check is done by reflection on the CLR type of T.
            if (empresa == null || typeof(T).GetProperty("IDEmpresa") == null)
                return query;

            // A fresh name, such as idEmpresa7, is used as @idEmpresa7 and bound to the company's
            // IDEmpresa.
            string p = NuevoParametro("idEmpresa");
            return query.Where("it.IDEmpresa = @" + p, new ObjectParameter(p, empresa.IDEmpresa));
        }

        /// <summary>
        /// Filtra por la empresa y deja afuera las entidades borradas.
        /// </summary>
        public static ObjectQuery<T> FilterEmpresaAndBorrados<T>(this ObjectQuery<T> query, Empresa empresa)
        {
            query = query.FilterEmpresa(empresa);

            // Runs after the company filter. Borrado is compared with a literal, so no parameter
            // is needed; types without Borrado are left as they are.
            if (typeof(T).GetProperty("Borrado") != null)
                query = query.Where("it.Borrado = false");

            return query;
        }

        /// <summary>
        /// La propiedad (camino con puntos) empieza con el valor, sin distinguir mayusculas. Sin valor no filtra.
        /// </summary>
        public static ObjectQuery<T> PropertyStartsWithUsingLikeIgnoreCase<T>(this ObjectQuery<T> query, string property, string value)
        {
            // A value made only of whitespace counts as no value.
            if (value == null || value.Trim().Length == 0)
                return query;

            // The property path is placed in the Entity SQL text as given, so it must be a valid
            // dotted member path of T; only the value is bound. For example, " ana " on "Nombre"
            // gives ToUpper(it.Nombre) LIKE @likeN bound to "ANA%".
            string p = NuevoParametro("like");
            return query.Where("ToUpper(it." + property + ") LIKE @" + p, new ObjectParameter(p, ValorLike(value)));
        }

        /// <summary>
        /// Alguna de las propiedades empieza con el valor, sin distinguir mayusculas. Sin valor no filtra.
        /// </summary>
        public static ObjectQuery<T> PropertiesWithORStartsWithUsingLikeIgnoreCase<T>(this ObjectQuery<T> query, string value, params string[] properties)
        {
            if (value == null || value.Trim().Length == 0 || properties == null || properties.Length == 0)
                return query;

            // All properties share one parameter: "Nombre" and "Apellido" give ToUpper(it.Nombre)
            // LIKE @likeN OR ToUpper(it.Apellido) LIKE @likeN.
            string p = NuevoParametro("like");
            string where = string.Join(" OR ", properties.Select(x => "ToUpper(it." + x + ") LIKE @" + p).ToArray());
            return query.Where(where, new ObjectParameter(p, ValorLike(value)));
        }

        /// <summary>
        /// Builds a prefix pattern: " ab " becomes "AB%". It is upper-cased to match the ToUpper
        /// applied to the column.
        /// </summary>
        private static string ValorLike(string value)
        {
            return value.Trim().ToUpper() + "%";
        }

        #endregion

        #region Carga de propiedades

        /// <summary>
        /// Carga las propiedades de navegacion del camino que todavia no estan cargadas (NULL o coleccion vacia).
        /// </summary>
        public static void LoadPropertiesIfNull<T>(this ObjectContext context, T entity, params Expression<Func<T, object>>[] properties)
        {
            LoadProperties(context, entity, false, properties);
        }

        /// <summary>
        /// Carga de la base las propiedades de navegacion del camino, aunque ya esten cargadas.
        /// </summary>
        public static void LoadPropertiesForced<T>(this ObjectContext context, T entity, params Expression<Func<T, object>>[] properties)
        {
            // The forced load uses OverwriteChanges, so related entities already in the context
            // are replaced with database values.
            LoadProperties(context, entity, true, properties);
        }

        public static void LoadCollectionPropertiesIfNull<T>(this ObjectContext context, IEnumerable<T> entities, params Expression<Func<T, object>>[] properties)
        {
            if (entities == null)
                return;

            // The sequence is copied first, so the source is enumerated once, before any
            // LoadProperty call; a null sequence does nothing.
            foreach (T entity in entities.ToList())
                LoadProperties(context, entity, false, properties);
        }

        /// <summary>
        /// Como LoadPropertiesIfNull, con los caminos de propiedades como texto ("Empleado.Areas").
        /// </summary>
        public static void LoadPropertiesIfNull<T>(this ObjectContext context, T entity, params string[] properties)
        {
            // A null array does nothing. Each text path is split on dots into steps that carry no
            // index.
            if (properties != null)
                LoadCaminos(context, entity, false, properties.Select(CaminoDeTexto));
        }

        public static void LoadCollectionPropertiesIfNull<T>(this ObjectContext context, IEnumerable<T> entities, params string[] properties)
        {
            if (entities == null || properties == null)
                return;

            foreach (T entity in entities.ToList())
                LoadCaminos(context, entity, false, properties.Select(CaminoDeTexto));
        }

        /// <summary>
        /// Text paths never carry an index, so every collection step follows all its elements:
        /// "Empleado.Areas" gives [Empleado, Areas].
        /// </summary>
        private static List<PasoCamino> CaminoDeTexto(string camino)
        {
            return camino.Split('.').Select(x => new PasoCamino { Propiedad = x }).ToList();
        }

        private static void LoadProperties<T>(ObjectContext context, T entity, bool forzar, Expression<Func<T, object>>[] properties)
        {
            // The Select is deferred, so each lambda is converted as LoadCaminos reaches it. An
            // unsupported expression throws only after the paths before it have been loaded.
            if (properties != null)
                LoadCaminos(context, entity, forzar, properties.Select(x => GetPasos(x.Body)));
        }

        private static void LoadCaminos(ObjectContext context, object entity, bool forzar, IEnumerable<List<PasoCamino>> caminos)
        {
            if (entity == null)
                return;

            foreach (var camino in caminos)
            {
                List<object> actuales = new List<object> { entity };
                foreach (PasoCamino paso in camino)
                {
                    List<object> siguientes = new List<object>();
                    foreach (object obj in actuales)
                    {
                        // A null reference along the path ends that branch without error.
                        if (obj == null)
                            continue;

                        PropertyInfo pi = obj.GetType().GetProperty(paso.Propiedad);
                        if (pi == null)
                            throw new ArgumentException("No se encontró la propiedad " + paso.Propiedad + " en " + obj.GetType().Name);

                        object valor = pi.GetValue(obj, null);
                        // An empty collection is treated like null. A collection that is loaded
                        // but really empty is queried again on every call that is not forced.
                        bool vacio = valor == null || (valor is ICollection && ((ICollection)valor).Count == 0);

                        ObjectStateEntry ose;
                        // LoadProperty is called only for tracked entities that are neither Added
                        // nor Detached. New or untracked objects keep the value they already have.
                        if ((forzar || vacio) && context.ObjectStateManager.TryGetObjectStateEntry(obj, out ose)
                            && ose.State != EntityState.Added && ose.State != EntityState.Detached)
                        {
                            // AppendOnly leaves entities already in the context untouched;
                            // OverwriteChanges, used when forced, replaces them with database
                            // values.
                            context.LoadProperty(obj, paso.Propiedad, forzar ? MergeOption.OverwriteChanges : MergeOption.AppendOnly);
                            // Read again because LoadProperty fills the property on the object
                            // itself.
                            valor = pi.GetValue(obj, null);
                        }

                        // A string is IEnumerable too, but it must be followed as a single value.
                        if (valor is IEnumerable && !(valor is string))
                        {
                            var elementos = ((IEnumerable)valor).Cast<object>().ToList();
                            if (paso.Indice.HasValue)
                            {
                                // An index past the end adds nothing for that object instead of
                                // throwing.
                                if (paso.Indice.Value < elementos.Count)
                                    siguientes.Add(elementos[paso.Indice.Value]);
                            }
                            else
                                siguientes.AddRange(elementos);
                        }
                        else if (valor != null)
                            siguientes.Add(valor);
                    }
                    actuales = siguientes;
                }
            }
        }

        #endregion

        #region Transacciones

        /// <summary>
        /// Indica si hay una transaccion abierta sobre la conexion del contexto (o una transaccion ambiente).
        /// </summary>
        public static bool IsTransactionStarted(this ObjectContext context)
        {
            // An ambient System.Transactions transaction counts as started even when the
            // connection is closed.
            if (Transaction.Current != null)
                return true;

            EntityConnection conn = context.Connection as EntityConnection;
            // Without an open EntityConnection there can be no local transaction.
            if (conn == null || conn.State != ConnectionState.Open)
                return false;

            // The current transaction is read by reflection: first a property named
            // CurrentTransaction (public or not), then a private field. If neither member exists,
            // the result is false.
            PropertyInfo pi = typeof(EntityConnection).GetProperty("CurrentTransaction", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (pi != null)
                return pi.GetValue(conn, null) != null;

            FieldInfo fi = typeof(EntityConnection).GetField("_currentTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null && fi.GetValue(conn) != null;
        }

        #endregion
    }
}

namespace MileLio
{
    /// <summary>
    /// Include con expresiones sobre las consultas de MileLio (admite x => x.Lineas[0].SKU).
    /// Esta en el espacio de nombres raiz para que las consultas de MileLio lo usen antes que
    /// el Include de Entity Framework, que no admite indices ni devuelve ObjectQuery.
    /// </summary>
    public static class IncludeExtensions
    {
        /// <summary>
        /// Include con expresion: x => x.Empleado.Areas incluye "Empleado.Areas";
        /// x => x.Lineas.Select(l => l.SKU) o x => x.Lineas[0].SKU incluyen "Lineas.SKU".
        /// </summary>
        public static ObjectQuery<T> Include<T>(this ObjectQuery<T> query, Expression<Func<T, object>> path)
        {
            // ObjectQuery has its own Include(string) instance method, which is chosen over this
            // extension, so the call does not recurse.
            return query.Include(MileLio.Entities.ObjectQueryExtensions.GetPath(path.Body));
        }

        public static IQueryable<T> Include<T>(this IQueryable<T> query, Expression<Func<T, object>> path)
        {
            // A source that is not an ObjectQuery, such as an in-memory AsQueryable, is returned
            // unchanged and the include is skipped.
            ObjectQuery<T> oquery = query as ObjectQuery<T>;
            if (oquery == null)
                return query;
            return oquery.Include(MileLio.Entities.ObjectQueryExtensions.GetPath(path.Body));
        }
    }
}
