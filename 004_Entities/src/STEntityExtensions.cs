using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Collections;
using System.Reflection;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public static class STEntityExtensions
    {
        /// <summary>
        /// OPERACIONES DE TRACKING
        /// A diferencia de lo que ocurre con la librería
        /// ObjectChangeTracker.cs que he importado de
        /// Codeproject no existen versiones recursivas del "StartTracking"
        /// y "StopTracking". La razón es que esto no es recomendable,
        /// pues trackear siempre todas las relaciones perjudica
        /// al rendimiento (sobre todo en entidades con muchas relaciones).
        /// Así pues, el programador deberá siempre de llamar a estos
        /// métodos para comenzar a trackear la entidades (y mantenerla y sus
        /// conexiones con las que ya haya trackeadas actualizadas) y dejar
        /// de trackear las entidades que no haga falta.
        /// 
        /// También he implementado StartCollectionTrackings y StopCollectionTrackings, que
        /// simplemente aplican el StartNulleableTracking y StopNulleableTracking de las
        /// entidades de la colección pasada como parámetro
        /// 
        /// NOTA: La forma en la que está implementada la L.I. en ChangeTracker (pagador, pagadores, nómina...)
        /// no me parece que sea muy adecuada, pues me parece que entonces se tarda en resolver mucho más de lo
        /// debido, pues se tienen que resolver todas las relaciones (que no estén trackeadas)...
        /// Así pues, en el tracking a mano aplico los cambios en las referencias (para que ya estén cacheadas)....
        /// y en el "algoritmo recursivo", no lo aplico.
        /// 
        /// NOTA: Se ha restringido a las entidades que implementen la interfaz, a sabiendas
        /// de que no para todas las entidades (ej: Tipificador simple), 
        /// el tracking es posible aplicarlo
        /// 
        /// NOTA: a pesar de que por motivos de eficiencia los métodos de trackeo no son recursivos,
        /// creo por otro lado que no puedo hacer que se sustituyan los pagadores o las temporadas,
        /// pues si no podría darse el caso de que dos tuvieran por ejemplo la misma temporada original
        /// pero que no lo supieran (pues se ha borrado la info de que presuntamente estaban relacionados) y
        /// en estado de "Deleted" el EF los borraría a ambos (lo cual es incorrecto).
        /// </summary>
        public static void StartNulleableTracking(this ISTEntity entity)
        {
            // A null entity is ignored. A non-null one must also implement
            // IObjectWithChangeTracker.
            if (entity != null)
            {
                (entity as IObjectWithChangeTracker).StartTracking();
            }
        }

        public static void StopNulleableTracking(this ISTEntity entity)
        {
            if (entity != null)
            {
                (entity as IObjectWithChangeTracker).StopTracking();
            }
        }

        public static void StartCollectionTrackings<T>(this IEnumerable<T> collection) where T:ISTEntity
        {
            if (collection != null)
            {
                // The collection is enumerated once into a list; null items are skipped by
                // StartNulleableTracking.
                collection.ToList().ForEach(x => x.StartNulleableTracking());
            }
        }

        public static void StopCollectionTrackings<T>(this IEnumerable<T> collection) where T : ISTEntity
        {
            if (collection != null)
            {
                collection.ToList().ForEach(x => x.StopNulleableTracking());
            }
        }

        /// <summary>
        /// OPCIONES RÁPIDAS DE "COLECCIÓN/ENTIDAD TRACKEADA"
        /// A partir del argumento del Lambda, creo que es
        /// suficiente, pues nosotros vamos a indicar a "StartTracking"
        /// entidades que van a relacionarse directamente con la que
        /// nosotros mandamos trackear y que están NO trackeadas
        /// -todas las entidades de primer nivel de conexión con la que mandamos trackear-.
        /// En el caso de que llamemos a este método para una colección, como "BonificacionesContratos"
        /// por ejemplo, la comprobación es que la "colección" no sea nula, no la que trackeamos.
        /// </summary>
        public static void StartTrackings<TEntity>(this TEntity entity,
            params Expression<Func<TEntity, object>>[] selectors) where TEntity : ISTEntity
        {
            // A null entity or selector array does nothing. The root is tracked before its
            // first-level relations.
            if (selectors != null && entity != null)
            {
                entity.StartNulleableTracking();

                foreach (var selector in selectors)
                {
                    string propertyName = GetSelectorPropertyName(selector);
                    if (propertyName.IndexOf(".") != -1)
                        throw new ErrorDeProgramacionException("No se puede llamar a StartTrackings con expresiones indirectas");

                    // Looked up on the runtime type, so properties of derived entities are found.
                    var primaryEntity = entity.GetType().GetProperty(propertyName).GetValue(entity, null);

                    if (primaryEntity != null)
                    {
                        // Each selector must reach a single entity or a collection of entities; a
                        // null value is skipped.
                        if (primaryEntity is ISTEntity)
                        {
                            (primaryEntity as IObjectWithChangeTracker).StartTracking();
                        }
                        else if( primaryEntity is IEnumerable)
                        {
                            // Items in the collection are not null-checked and must support change
                            // tracking.
                            foreach (var entityInCollection in (primaryEntity as IEnumerable))
                            {
                                (entityInCollection as IObjectWithChangeTracker).StartTracking();
                            }
                        }
                    }
                }
            }
        }

        public static void StopTrackings<TEntity>(this TEntity entity,
            params Expression<Func<TEntity, object>>[] selectors) where TEntity : ISTEntity
        {
            if (selectors != null && entity != null)
            {
                entity.StopNulleableTracking();

                foreach (var selector in selectors)
                {
                    string propertyName = GetSelectorPropertyName(selector);
                    if (propertyName.IndexOf(".") != -1)
                        throw new ErrorDeProgramacionException("No se puede llamar a StopTrackings con expresiones indirectas");

                    var primaryEntity = entity.GetType().GetProperty(propertyName).GetValue(entity, null);

                    if (primaryEntity != null)
                    {
                        if (primaryEntity is ISTEntity)
                        {
                            (primaryEntity as IObjectWithChangeTracker).StopTracking();
                        }
                        else if (primaryEntity is IEnumerable)
                        {
                            foreach (var entityInCollection in (primaryEntity as IEnumerable))
                            {
                                (entityInCollection as IObjectWithChangeTracker).StopTracking();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Boxing a value-type property wraps the body in a Convert, which is unwrapped first: x
        /// =&gt; x.IDDeposito gives "IDDeposito". Anything other than a member read directly on the
        /// parameter returns its expression text, such as "x.Deposito.StocksCierres", which callers
        /// reject by its dot.
        /// </summary>
        private static string GetSelectorPropertyName<TEntity>(Expression<Func<TEntity, object>> selector)
        {
            Expression body = selector.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            MemberExpression member = body as MemberExpression;
            if (member == null || member.Expression != selector.Parameters[0])
                return body.ToString();
            return member.Member.Name;
        }

        /// <summary>
        /// Nullable wrappers are unwrapped, so long? and DateTime? count. Arrays such as byte[] and
        /// navigation properties never do.
        /// </summary>
        private static bool IsSimpleType(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        public static bool IsEntityEqual(this ISTEntity o1, object o2)
        {
            if (!(o2 is ISTEntity))
            {
                return false;
            }

            // Only entities of the same runtime type can be equal.
            if (o2 == null || o1.GetType() != o2.GetType())
                return false;

            long id1 = o1.ID;
            long id2 = (o2 as ISTEntity).ID;

            // A positive ID decides alone: two instances with ID 7 are equal, and ID 7 against ID
            // 0 is not. With ID 0 or below, only the same instance matches.
            if (id1 > 0)
                return (id1 == id2);

            return ReferenceEquals(o1, o2);
        }

        /// <summary>
        /// Compara dos entidades a partir de un listado de propiedades simples pasadas
        /// por parámetro
        /// </summary>
        private static bool CompareTwoEntitiesByGivenPrimitiveFields(ISTEntity originalEntity, ISTEntity editedEntity, string[] properties, bool modificable)
        {
            // Any null entity, including both, gives false.
            if (originalEntity != null && editedEntity != null)
            {
                // Properties come from the edited entity's runtime type and are read from the
                // original too, so both must be of that type.
                foreach (PropertyInfo property in editedEntity.GetType().GetProperties())
                {
                    // RowVersion is never compared. With modificable true, the listed properties
                    // are skipped and every other simple property is compared; with false, only
                    // the listed ones are compared. For example, listing Comentarios with true
                    // lets Comentarios differ, while a FechaCierre difference returns false.
                    if (property.Name != "RowVersion" && IsSimpleType(property.PropertyType) && ((modificable && !properties.Contains(property.Name)) || (!modificable && properties.Contains(property.Name))))
                    {
                        var aux2 = property.GetValue(editedEntity, null);
                        var aux1 = property.GetValue(originalEntity, null);
                        // Both null counts as equal; only one null counts as a difference.
                        if (aux2 != null && aux1 != null)
                        {
                            if (!aux2.Equals(aux1))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (aux2 != null || aux1 != null)
                            {
                                return false;
                            }
                        }
                    }
                }
                // Also true when no property was compared.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Compara dos entidades a partir de un listado de propiedades simples pasadas
        /// por parámetro y éstas son editables
        /// </summary>
        public static bool CompareTwoEntitiesByGivenEditablePrimitiveFields(ISTEntity original, ISTEntity edited, string[] modificableProperties)
        {
            return CompareTwoEntitiesByGivenPrimitiveFields(original, edited, modificableProperties, true);
        }

        /// <summary>
        /// Compara dos entidades a partir de un listado de propiedades simples pasadas
        /// por parámetro y que NO son editables
        /// </summary>
        public static bool CompareTwoEntitiesByGivenReadonlyPrimitiveFields(ISTEntity original, ISTEntity edited, string[] readonlyProperties)
        {
            return CompareTwoEntitiesByGivenPrimitiveFields(original, edited, readonlyProperties, false);
        }

        public static bool IsNewEntity(this ISTEntity entity)
        {
            // ID zero or negative means new, the same threshold used by IsEntityEqual and
            // GetHashCode.
            return (entity.ID <= 0);
        }

        /// <summary>
        /// Método auxiliar para calcular el nombre de la propiedad estática 
        /// del tipo que indica su ID
        /// </summary>
        public static string GetStaticEntityIDPropertyName(this Type entityType)
        {
            Type entityTypeUp = entityType;
            // Walks up to the class directly below object and reads the static property there. For
            // StockCierre the loop does not run and the result is "IDStockCierre".
            while (entityTypeUp.BaseType != typeof(object))
            {
                entityTypeUp = entityTypeUp.BaseType;
            }
            PropertyInfo pi = entityTypeUp.GetProperty("StaticIDPropertyName");
            // Entity types without a single key have no such property and are rejected.
            if (pi == null)
                throw new ErrorDeProgramacionException("La entidad " + entityType.Name + " no tiene la propiedad 'StaticIDPropertyName' porque no tiene una única clave.");
            return (string)pi.GetValue(null, null);
        }

    }
}
