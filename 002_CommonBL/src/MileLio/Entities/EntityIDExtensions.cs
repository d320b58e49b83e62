using System;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Extension-syntax wrappers over IDsHelper.
    /// </summary>
    public static class EntityIDExtensions
    {
        /// <summary>
        /// Devuelve el EntityID de la entidad (NULL si la entidad es NULL).
        /// </summary>
        public static EntityID<T> GetEntityID<T>(this T entity) where T : ISTEntity
        {
            return IDsHelper.GetEntityID<T>(entity);
        }

        public static EntityID<TRef> GetReferenceEntityID<TEntity, TRef>(this TEntity entity, Expression<Func<TEntity, TRef>> reference)
            where TRef : class, ISTEntity
        {
            return IDsHelper.GetReferenceEntityID(entity, reference);
        }

        public static long? GetIDOrNull<T>(this EntityID<T> id) where T : ISTEntity
        {
            return IDsHelper.GetIDOrNull(id);
        }

        /// <summary>
        /// El ID, o -1 si no hay EntityID.
        /// </summary>
        public static long GetIDOrMenos1IfNull<T>(this EntityID<T> id) where T : ISTEntity
        {
            // -1 stands for "no ID", for example in place of a null EntityID.
            return id == null ? -1 : id.ID;
        }

        /// <summary>
        /// El ID de la entidad, o -1 si la entidad es NULL.
        /// </summary>
        public static long IdOrMenos1IfNull(this ISTEntity entity)
        {
            return entity == null ? -1 : entity.ID;
        }

        /// <summary>
        /// Counterpart of the -1 convention: null and -1 both count as missing. For example, -1
        /// gives true and 0 gives false.
        /// </summary>
        public static bool IsNullOrMenos1(this long? id)
        {
            return !id.HasValue || id.Value == -1;
        }

        public static long CeroIfNull(this long? id)
        {
            return IDsHelper.CeroIfNull(id);
        }
    }
}
