/*
 * Generic read and delete helpers that reach an entity set on the Entity Framework context by
 * reflection, picking the property named after the entity type. Every reader follows the same
 * path: choose the normal set or the "Empty"-prefixed one, pass it through the FilterEmpresa
 * extensions with the manager's Empresa, optionally add eager includes, execute with
 * OverwriteChanges, and optionally load the named properties afterwards. The delete and recover
 * methods only change the entity and hand it to Context.ApplyChanges; none of them calls
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MileLio.Entities;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using System.Data.EntityClient;
using System.Data.Objects;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;


namespace MileLio.Common.BL
{
    /// <summary>
    /// Context and Empresa come from BLManager; every instance query here is filtered with the
    /// Empresa given to the constructor.
    /// </summary>
    public class GenericCommonMgr : BLManager
    {

        public GenericCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }


        /// <summary>
        /// Reads the set named after T, e.g. FooSet for a type Foo; GetAllEmptyObject differs only
        /// in reading EmptyFooSet. The lambdas become the name strings the private reader takes
        /// through StringUtils.ParamsAsString.
        /// </summary>
        public List<T> GetAllObject<T>(bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetAllObjectPrivate<T>(false ,propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        public List<T> GetAllEmptyObject<T>(bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetAllObjectPrivate<T>(true, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        /// <summary>
        /// A T with no matching set property makes GetProperty return null, so the chained GetValue
        /// throws NullReferenceException instead of a typed error.
        /// </summary>
        private List<T> GetAllObjectPrivate<T>(bool useEmptySets, bool propertiesAsIncludes = true, params String[] properties) where T : class, ISTEntity
        {
            ObjectQuery<T> oquery=null;
            if (!useEmptySets)
                oquery = (ObjectQuery<T>)Context.GetType().GetProperty(typeof(T).Name + "Set").GetValue(Context, null);
            else oquery = (ObjectQuery<T>)Context.GetType().GetProperty("Empty" + typeof(T).Name + "Set").GetValue(Context, null);
            oquery = oquery.FilterEmpresaAndBorrados(Empresa);

            // Include returns a new query rather than changing the one it is called on, so the
            // lambda must assign back to oquery or the includes would be lost.
            if (properties != null && propertiesAsIncludes) properties.ToList().ForEach(x => oquery = oquery.Include(x));

            // OverwriteChanges makes database values replace those of entities the context already
            // tracks, so a repeated read does not return unsaved in-memory edits.
            var ret = oquery.Execute(MergeOption.OverwriteChanges).ToList();

            // With propertiesAsIncludes false the names are not joined into the query; they go to
            // LoadCollectionPropertiesIfNull on the returned list after execution instead.
            if (ret != null && properties != null && !propertiesAsIncludes)
                Context.LoadCollectionPropertiesIfNull(ret, properties);
            return ret;
        }
         
        
        

        #region Generic CRUD

        /// <summary>
        /// Retorna las entidades de la empresa incluyendo las borradas lógicamente
        /// </summary>
        public List<T> GetAllLogicDeletedObjects<T>() where T : class, ISTEntity
        {
            if (typeof(T).GetProperty("Borrado") == null) throw new ErrorDeProgramacionException("La Entidad " + typeof(T).Name + " no utiliza borrado lógico");
            ObjectQuery<T> oquery = null;
            // Reads the set named with an underscore prefix, e.g. _FooSet, and filters it with
            // FilterEmpresa alone instead of FilterEmpresaAndBorrados as the other readers do.
            var oqueryComplete = (ObjectQuery<T>)Context.GetType().GetProperty("_" + typeof(T).Name + "Set").GetValue(Context, null);

            oquery = oqueryComplete.FilterEmpresa<T>(Empresa);
            var ret = oquery.Execute(MergeOption.OverwriteChanges);
            return ret.ToList();

        }

        public T GetObjectByID<T>(long id, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetObjectByIDPrivate<T>(id,Context,Empresa, false, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        public T GetEmptyObjectByID<T>(long id, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetObjectByIDPrivate<T>(id, Context, Empresa,true, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        /// <summary>
        /// These internal static overloads take the context and Empresa explicitly and only require
        /// T to be a class, which is why the private method checks ISTEntity at runtime.
        /// </summary>
        internal static T GetObjectByID<T>(long id, ObjectContext context, Empresa empresa, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class
        {
            return GetObjectByIDPrivate<T>(id, context, empresa,false, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        internal static T GetEmptyObjectByID<T>(long id, ObjectContext context, Empresa empresa, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class
        {
            return GetObjectByIDPrivate<T>(id, context, empresa, true, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }
        

        private static T GetObjectByIDPrivate<T>(long id, ObjectContext context, Empresa empresa, bool useEmptySets, bool propertiesAsIncludes = true, params String[] properties) where T : class
        {
            if (!typeof(ISTEntity).IsAssignableFrom(typeof(T))) throw new ErrorDeProgramacionException("Se llamo al metodo GetObjectByID con un tipo T que no es ISTEntity");
            var idPropName = typeof(T).GetStaticEntityIDPropertyName();
            ObjectQuery<T> oquery = null;
            if (!useEmptySets)
                oquery = (ObjectQuery<T>)context.GetType().GetProperty(typeof(T).Name + "Set").GetValue(context, null);
            else oquery = (ObjectQuery<T>)context.GetType().GetProperty("Empty" + typeof(T).Name + "Set").GetValue(context, null);

            // The Entity SQL predicate is built from the ID property's name: if
            // GetStaticEntityIDPropertyName returns IDFoo, it reads "it.IDFoo = @id", with the id
            // passed as an ObjectParameter rather than pasted into the text.
            oquery = oquery.FilterEmpresaAndBorrados<T>(empresa).Where("it." + idPropName + " = @id", new ObjectParameter("id", id));
            if (properties != null && propertiesAsIncludes) properties.ToList().ForEach(x => oquery = oquery.Include(x));

            // FirstOrDefault yields null when nothing matches, and the after-load step is then
            // skipped.
            T ret = oquery.Execute(MergeOption.OverwriteChanges).FirstOrDefault();

            if (ret != null && properties != null && !propertiesAsIncludes)
                context.LoadPropertiesIfNull(ret, properties);
            return ret;
        }

        /// <summary>
        /// Retorna una entidad especificando su codigo. Puede recibir property names como lambda expressions, funciona como includes (borrada logica)
        /// </summary>
        public T GetObjectByCode<T>(string code, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class , ISTEntity
        {
            return  GetObjectByCodePrivate<T>(code,false,propertiesAsIncludes,StringUtils.ParamsAsString(properties));
        }

        /// <summary>
        /// Retorna una entidad especificando su codigo. Puede recibir property names como lambda expressions, funciona como includes
        /// </summary>
        public T GetEmptyObjectByCode<T>(string code, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return GetObjectByCodePrivate<T>(code, true, propertiesAsIncludes, StringUtils.ParamsAsString(properties));
        }

        private T GetObjectByCodePrivate<T>(string code, bool useEmptySets, bool propertiesAsIncludes = true, params String[] properties) where T : class, ISTEntity
        {
            if (typeof(T).GetProperty("Codigo") == null) throw new ErrorDeProgramacionException(" SE PASO UN NOMBDE DE TIPO QUE NO TIENE EL ATRIBUTO CODIGO (" + typeof(T).Name + ")");
            ObjectQuery<T> oquery = null;
            if (!useEmptySets)
                oquery = (ObjectQuery<T>)Context.GetType().GetProperty(typeof(T).Name + "Set").GetValue(Context, null);
            else oquery = (ObjectQuery<T>)Context.GetType().GetProperty("Empty" + typeof(T).Name + "Set").GetValue(Context, null);
            // Both sides are uppercased, so a code of "ab1" matches a stored "AB1". A null code
            // throws NullReferenceException at code.ToUpper().
            oquery = oquery.FilterEmpresaAndBorrados(Empresa).Where("ToUpper(it.Codigo) = @codigo", new ObjectParameter("codigo", code.ToUpper()));
            if (properties != null && propertiesAsIncludes) properties.ToList().ForEach(x => oquery = oquery.Include(x));
            T ret = oquery.Execute(MergeOption.OverwriteChanges).FirstOrDefault();

            if (ret != null && properties != null && !propertiesAsIncludes)
                Context.LoadPropertiesIfNull(ret, properties);
            return ret;
        }

        /// <summary>
        /// Logic-(deletes) the entity
        /// </summary>

        public void DeleteObject(ISTEntity obj)
        {

            // The is test is false for null as well as for entities without a change tracker, so
            // both end in the exception in the else branch.
            if (obj is IObjectWithChangeTracker)
            {
                // An entity already in the Deleted state makes the call return without applying
                // anything again.
                if (((IObjectWithChangeTracker)obj).ChangeTracker.State == ObjectState.Deleted) return; 

                //Si no viene con la empresa setada
                PropertyInfo prop = obj.GetType().GetProperty("Empresa");
                // The company check runs only when the manager has an Empresa and the entity type
                // has an Empresa property; an entity whose Empresa value is null passes.
                if (Empresa != null && prop != null)
                {

                    //Y ademas el objeto a eliminar no es de la empresa actual el manager no me sirve
                    Empresa emp = prop.GetValue(obj, null) as Empresa;
                    if (emp != null && !emp.Equals(Empresa)) throw new InvalidOperationException("ERROR DE PROPGRAMACION: se trató el eliminar (generic) una entity con empresa diferente a la empresa del manager");
                }

                // The branch is chosen per type by reflection, so the same call soft-deletes types
                // with Borrado and marks every other type for physical deletion.
                var p = obj.GetType().GetProperty("Borrado");
                if (p != null)
                    //ENTITY TIENE BORRADO LOGICO
                    p.SetValue(obj, true, null);
                else
                    //ENTITY NO TIENE BORRADO LOGICO
                    ((IObjectWithChangeTracker)obj).MarkAsDeleted();
                Context.ApplyChanges((IObjectWithChangeTracker)obj);
            }
            else
            {
                throw new ErrorDeProgramacionException("Llamado a DeleteObject con NULL");
            }


        }

        /// <summary>
        /// Always marks the entity for physical deletion, ignoring any Borrado property. Any
        /// exception from the cast, MarkAsDeleted or ApplyChanges is wrapped in a WarningErrorType
        /// BusinessException with the couldNotDelete message; a null entity gets a MessageErrorType
        /// one instead.
        /// </summary>
        public void RealDeleteEntity(ISTEntity obj)
        {
            if (obj == null)
            {
                String message = MileLio.Commons.Utils.ResourceHelper.FormatMessage(EntityNotExist, obj, (object)null);
                throw new BusinessException(message, Commons.Exceptions.ExceptionType.MessageErrorType);
            }
            try
            {
                ((IObjectWithChangeTracker)obj).MarkAsDeleted();
                Context.ApplyChanges((IObjectWithChangeTracker)obj);
            }
            catch (Exception e)
            {
                String message = MileLio.Commons.Utils.ResourceHelper.FormatMessage("couldNotDelete", obj, obj);
                throw new BusinessException(message, e, Commons.Exceptions.ExceptionType.WarningErrorType);
            }
        }


        /// <summary>
        /// Reverses the soft delete of DeleteObject by setting Borrado back to false; null entities
        /// and types without Borrado both raise ErrorDeProgramacionException.
        /// </summary>
        public void RecoverDeletedEntity(ISTEntity obj)
        {

            if (obj == null) throw new ErrorDeProgramacionException(" LLAMADO A RecoverDeletedEntity con NULL");
            var p = obj.GetType().GetProperty("Borrado");
            if (p != null)
                p.SetValue(obj, false, null);
            else throw new ErrorDeProgramacionException(" " + obj.GetType().Name + " NO TIENE LA PROPERTY BORRADO");
            Context.ApplyChanges((IObjectWithChangeTracker)obj);

        }
        /// <summary>
        /// Uses the default reader with no includes and the same Empresa filtering, so an ID not
        /// found there returns quietly with nothing deleted.
        /// </summary>
        public void DeleteObjectByID<T>(long id) where T : class, ISTEntity
        {
            T obj = GetObjectByID<T>(id);
            if (obj != null) DeleteObject(obj);

        }


        #endregion


    }
}
