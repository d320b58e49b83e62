/*
 * Resolves the numeric ID of an entity, or of an entity it references, without needing the
 * referenced object to be loaded. ReferenceNulleableID does the work; ReferenceID and
 * GetReferenceEntityID wrap its result as 0 or as an EntityID, and the remaining helpers map
 * between null and IDs.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IDs de entidades y de sus referencias: toma el ID de la entidad referenciada si está cargada
    /// y si no la propiedad de clave foránea "ID" + nombre de la referencia (p.ej. Sucursal -> IDSucursal).
    /// </summary>
    public static class IDsHelper
    {
        /// <summary>
        /// Returns the loaded reference's ID, or else the value of the foreign-key property named
        /// after it. Example: with Sucursal null and IDSucursal 5, it gives 5; with IDSucursal 0 or
        /// missing, it gives null.
        /// </summary>
        public static long? ReferenceNulleableID<TEntity, TRef>(this TEntity entity, Expression<Func<TEntity, TRef>> reference)
            where TRef : class
        {
            if (entity == null)
            {
                return null;
            }

            // Compiles the expression again on every call before running it on the entity.
            TRef value = reference.Compile()(entity);
            if (value != null)
            {
                // Only the class constraint is checked at compile time, so a reference type that
                // doesn't implement ISTEntity throws InvalidCastException here.
                return ((ISTEntity)value).ID;
            }

            // The fallback needs a plain member access such as x => x.Sucursal; any other
            // expression body gives null.
            var member = reference.Body as MemberExpression;
            if (member == null)
            {
                return null;
            }
            // Looks up the property on the runtime type, so a derived type's foreign key is found
            // too.
            PropertyInfo idProperty = entity.GetType().GetProperty("ID" + member.Member.Name);
            object id = idProperty == null ? null : idProperty.GetValue(entity, null);
            // Convert.ToInt64 accepts int, long and other numeric keys; 0 counts as no reference.
            if (id == null || Convert.ToInt64(id) == 0)
            {
                return null;
            }
            return Convert.ToInt64(id);
        }

        /// <summary>
        /// Uses 0 for "no reference" instead of null.
        /// </summary>
        public static long ReferenceID<TEntity, TRef>(this TEntity entity, Expression<Func<TEntity, TRef>> reference)
            where TRef : class
        {
            return ReferenceNulleableID(entity, reference) ?? 0;
        }

        /// <summary>
        /// Wraps the resolved ID in an EntityID, or returns null when there is none.
        /// </summary>
        public static EntityID<TRef> GetReferenceEntityID<TEntity, TRef>(TEntity entity, Expression<Func<TEntity, TRef>> reference)
            where TRef : class, ISTEntity
        {
            long? id = ReferenceNulleableID(entity, reference);
            return id.HasValue ? new EntityID<TRef>(id.Value) : null;
        }

        public static EntityID<T> GetEntityID<T>(T entity) where T : ISTEntity
        {
            return entity == null ? null : new EntityID<T>(entity.ID);
        }

        public static long? GetIDOrNull<T>(EntityID<T> id) where T : ISTEntity
        {
            return id == null ? (long?)null : id.ID;
        }

        public static long? IdOrNull(ISTEntity entity)
        {
            return entity == null ? (long?)null : entity.ID;
        }

        public static long CeroIfNull(long? id)
        {
            return id ?? 0;
        }
    }
}
