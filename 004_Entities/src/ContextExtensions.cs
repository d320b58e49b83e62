/*
 * ApplyChanges attaches a self-tracking graph with AddObject, or with DetectChanges when the root
 * is already tracked. It then resets entries whose tracker is not Added to Unchanged, replays
 * removals from collection properties against their related ends, and accepts relationships that
 * neither end recorded as added. Finally it promotes Modified entries and applies deletions,
 * keeping lazy loading off for the whole run. GetEntitySetName and GetRelatedEnd read conceptual
 * metadata, and StoreReferenceKeyValues copies reference keys into the tracker's
 * ExtendedProperties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// Lleva al ObjectContext los cambios registrados por las entidades self-tracking
    /// (ChangeTracker.State, colecciones agregadas/quitadas) y resuelve el EntitySet de cada entidad.
    /// </summary>
    public static class ContextExtensions
    {
        /// <summary>
        /// Matching uses the CLR type's short Name, so two conceptual types with the same name in
        /// different namespaces resolve to the first one found.
        /// </summary>
        public static string GetEntitySetName(this ISTEntity entity, ObjectContext context)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            return GetEntitySetName(entity.GetType().Name, context);
        }

        /// <summary>
        /// Nombre del EntitySet que contiene al tipo (o al primero de sus tipos base que tenga uno: Factura -> DocumentoSet).
        /// </summary>
        public static string GetEntitySetName(string entityTypeName, ObjectContext context)
        {
            EntityContainer container = context.MetadataWorkspace.GetEntityContainer(context.DefaultContainerName, DataSpace.CSpace);
            // An unknown type name yields null, which skips the loop and reaches the exception.
            EntityType type = context.MetadataWorkspace.GetItems<EntityType>(DataSpace.CSpace).FirstOrDefault(t => t.Name == entityTypeName);
            while (type != null)
            {
                // A set matches only when its element type is exactly the current type. If none
                // matches, the search climbs to the base type, and a type with no set anywhere in
                // its chain ends with type null and throws.
                EntitySet set = container.BaseEntitySets.OfType<EntitySet>().FirstOrDefault(s => s.ElementType == type);
                if (set != null)
                {
                    return set.Name;
                }
                type = type.BaseType as EntityType;
            }
            throw new ErrorDeProgramacionException("No existe un EntitySet para la entidad " + entityTypeName);
        }

        /// <summary>
        /// Resolves the set name from the ObjectSet. A null entity is rejected by the overload it
        /// calls.
        /// </summary>
        public static void ApplyChanges<TEntity>(this ObjectSet<TEntity> objectSet, TEntity entity) where TEntity : class, IObjectWithChangeTracker
        {
            if (objectSet == null)
            {
                throw new ArgumentNullException("objectSet");
            }
            objectSet.Context.ApplyChanges(objectSet.EntitySet.Name, entity);
        }

        /// <summary>
        /// Agrega al contexto el grafo de la entidad y deja a cada entidad en el estado que indica su ChangeTracker.
        /// </summary>
        public static void ApplyChanges<TEntity>(this ObjectContext context, string entitySetName, TEntity entity) where TEntity : IObjectWithChangeTracker
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (String.IsNullOrEmpty(entitySetName))
            {
                throw new ArgumentException("String parameter cannot be null or empty.", "entitySetName");
            }
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            // Lazy loading is switched off so that walking navigation properties while attaching
            // does not load related data. The finally block restores the caller's setting even
            // when a step throws.
            bool lazyLoadingSetting = context.ContextOptions.LazyLoadingEnabled;
            try
            {
                context.ContextOptions.LazyLoadingEnabled = false;

                ObjectStateEntry rootEntry;
                if (!context.ObjectStateManager.TryGetObjectStateEntry(entity, out rootEntry))
                {
                    // The root is not yet known, so the whole reachable graph is added and enters
                    // as Added. ApplyEntityStates then corrects that.
                    context.AddObject(entitySetName, entity);
                }
                else
                {
                    // raíz ya en el contexto: las entidades nuevas que cuelgan de ella entran como Added
                    context.DetectChanges();
                }
                // Existing entities are demoted to Unchanged before any relationship work, so the
                // later relationship checks can tell new entities from old ones by state.
                ApplyEntityStates(context);

                // Entidades quitadas de colecciones: ya no se alcanzan desde el grafo, se relacionan y se quita la relación.
                foreach (var entry in TrackedEntries(context).ToList())
                {
                    // Entries are snapshotted with ToList because relatedEnd.Add below can bring
                    // new entries into the state manager during the loop.
                    var item = (IObjectWithChangeTracker)entry.Entity;
                    // Keys are navigation property names, and each value lists the items removed
                    // from that collection.
                    foreach (var removed in item.ChangeTracker.ObjectsRemovedFromCollectionProperties.ToList())
                    {
                        // A key that is not a navigation property of the entity's conceptual type
                        // gives null, and that key is skipped.
                        IRelatedEnd relatedEnd = GetRelatedEnd(context, entry, removed.Key);
                        if (relatedEnd == null)
                        {
                            continue;
                        }
                        foreach (object removedItem in removed.Value.ToList())
                        {
                            // Add/Remove pasan por las colecciones de las entidades: sin trackear, para no alterar lo registrado
                            var removedTracked = removedItem as IObjectWithChangeTracker;
                            // Both tracking flags are saved here and restored in the finally
                            // block, even if Add or Remove throws.
                            bool itemTracking = item.ChangeTracker.ChangeTrackingEnabled;
                            bool removedTracking = removedTracked != null && removedTracked.ChangeTracker.ChangeTrackingEnabled;
                            item.ChangeTracker.ChangeTrackingEnabled = false;
                            if (removedTracked != null)
                            {
                                removedTracked.ChangeTracker.ChangeTrackingEnabled = false;
                            }
                            try
                            {
                                ObjectStateEntry removedEntry;
                                // A removed item the context has never seen is first attached
                                // through the related end. ApplyEntityStates demotes it unless its
                                // tracker says Added, and AcceptUnrecordedRelationships turns the
                                // new link into an existing one. As a result, the Remove that
                                // follows marks a stored relationship Deleted instead of just
                                // cancelling an Added one.
                                if (!context.ObjectStateManager.TryGetObjectStateEntry(removedItem, out removedEntry))
                                {
                                    relatedEnd.Add(removedItem);
                                    ApplyEntityStates(context);
                                    AcceptUnrecordedRelationships(context);
                                }
                                relatedEnd.Remove(removedItem);
                            }
                            finally
                            {
                                item.ChangeTracker.ChangeTrackingEnabled = itemTracking;
                                if (removedTracked != null)
                                {
                                    removedTracked.ChangeTracker.ChangeTrackingEnabled = removedTracking;
                                }
                            }
                        }
                    }
                }

                // Links left Added between existing entities after the removals are treated as
                // already stored.
                AcceptUnrecordedRelationships(context);

                foreach (var entry in TrackedEntries(context).ToList())
                {
                    var item = (IObjectWithChangeTracker)entry.Entity;
                    // Entities that AcceptChanges reset to Unchanged but whose tracker says
                    // Modified are promoted. Entries already Added or Modified are left alone.
                    if (item.ChangeTracker.State == ObjectState.Modified && entry.State == EntityState.Unchanged)
                    {
                        entry.ChangeState(EntityState.Modified);
                    }
                }

                foreach (var entry in TrackedEntries(context).ToList())
                {
                    // Deletions run last, after relationships are settled. TrackedEntries never
                    // returns Deleted entries, so each entity tracked as Deleted is deleted once.
                    if (((IObjectWithChangeTracker)entry.Entity).ChangeTracker.State == ObjectState.Deleted
                        && entry.State != EntityState.Deleted)
                    {
                        context.DeleteObject(entry.Entity);
                    }
                }
            }
            finally
            {
                context.ContextOptions.LazyLoadingEnabled = lazyLoadingSetting;
            }
        }

        /// <summary>
        /// Guarda en ExtendedProperties las claves de las referencias de la entidad que el contexto conoce,
        /// para que viajen con ella cuando se desconecta.
        /// </summary>
        public static void StoreReferenceKeyValues(this ObjectContext context, IObjectWithChangeTracker entity)
        {
            // Nothing is stored when the entity is not attached. Collection ends are ignored, and
            // so are references without a key. Each key is stored under
            // "RelationshipName.TargetRoleName".
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            ObjectStateEntry entry;
            if (!context.ObjectStateManager.TryGetObjectStateEntry(entity, out entry) || entry.IsRelationship)
            {
                return;
            }

            RelationshipManager relationshipManager = context.ObjectStateManager.GetRelationshipManager(entity);
            foreach (EntityReference reference in relationshipManager.GetAllRelatedEnds().OfType<EntityReference>())
            {
                if (reference.EntityKey != null)
                {
                    entity.ChangeTracker.ExtendedProperties[reference.RelationshipName + "." + reference.TargetRoleName] = reference.EntityKey;
                }
            }
        }

        /// <summary>
        /// A lazily evaluated query over Added, Modified and Unchanged entity entries of
        /// self-tracking types. Callers materialize it with ToList before changing state.
        /// </summary>
        private static IEnumerable<ObjectStateEntry> TrackedEntries(ObjectContext context)
        {
            return context.ObjectStateManager
                .GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Unchanged)
                .Where(e => !e.IsRelationship && e.Entity is IObjectWithChangeTracker);
        }

        // AddObject deja todo el grafo en Added: las entidades que no son nuevas pasan a Unchanged con su clave real.
        private static void ApplyEntityStates(ObjectContext context)
        {
            foreach (var entry in context.ObjectStateManager.GetObjectStateEntries(EntityState.Added)
                .Where(e => !e.IsRelationship && e.Entity is IObjectWithChangeTracker).ToList())
            {
                // Only entries whose tracker says Added stay Added. For example, an Unchanged or
                // Modified child reached from a new root is accepted as Unchanged, and Modified is
                // restored later in ApplyChanges. The ToList matters because AcceptChanges shrinks
                // the Added set.
                if (((IObjectWithChangeTracker)entry.Entity).ChangeTracker.State != ObjectState.Added)
                {
                    entry.AcceptChanges();
                }
            }
        }

        // Una relación entre entidades ya existentes que ninguna de las dos registró como agregada ya existía.
        private static void AcceptUnrecordedRelationships(ObjectContext context)
        {
            foreach (var relationship in context.ObjectStateManager.GetObjectStateEntries(EntityState.Added)
                .Where(e => e.IsRelationship).ToList())
            {
                // The two current values of a relationship entry are the EntityKeys of its ends.
                var end0 = context.ObjectStateManager.GetObjectStateEntry((EntityKey)relationship.CurrentValues[0]);
                var end1 = context.ObjectStateManager.GetObjectStateEntry((EntityKey)relationship.CurrentValues[1]);
                // A link is accepted only when both ends are not Added and neither end lists the
                // other among its added collection items. For example, an existing view whose
                // unchanged parent is already set has its link accepted, while a view newly added
                // to a parent's Views keeps its link Added.
                if (end0.State != EntityState.Added && end1.State != EntityState.Added
                    && !WasRecordedAsAdded(end0.Entity, end1.Entity) && !WasRecordedAsAdded(end1.Entity, end0.Entity))
                {
                    relationship.AcceptChanges();
                }
            }
        }

        private static bool WasRecordedAsAdded(object owner, object item)
        {
            var tracked = owner as IObjectWithChangeTracker;
            // Every collection property of the owner is searched, not a specific one. An owner
            // that is not self-tracking gives false.
            return tracked != null && tracked.ChangeTracker.ObjectsAddedToCollectionProperties.Values.Any(list => list.Contains(item));
        }

        private static IRelatedEnd GetRelatedEnd(ObjectContext context, ObjectStateEntry entry, string navigationPropertyName)
        {
            // When the entity is a derived type stored in a base type's set, its own conceptual
            // type is looked up by name, so navigation properties declared on the derived type are
            // found.
            var entityType = entry.EntitySet.ElementType.Name == entry.Entity.GetType().Name
                ? (EntityType)entry.EntitySet.ElementType
                : context.MetadataWorkspace.GetItems<EntityType>(DataSpace.CSpace).FirstOrDefault(t => t.Name == entry.Entity.GetType().Name);
            NavigationProperty navigationProperty;
            // The lookup is case-sensitive because ignoreCase is false. A missing type or property
            // gives null, which the caller skips.
            if (entityType == null || !entityType.NavigationProperties.TryGetValue(navigationPropertyName, false, out navigationProperty))
            {
                return null;
            }
            // The related end is selected by the relationship's full name and the target end
            // member, which is the end the navigation property points to.
            return context.ObjectStateManager.GetRelationshipManager(entry.Entity)
                .GetRelatedEnd(navigationProperty.RelationshipType.FullName, navigationProperty.ToEndMember.Name);
        }
    }
}
