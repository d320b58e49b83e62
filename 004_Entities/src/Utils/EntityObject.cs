/*
 * Deep-copies Entity Framework entity objects by reflection: a new instance is built through its
 * parameterless constructor, each public property is copied, and related collections are cloned
 * recursively. A thread-static list records, for every object cloned in the current top-level
 * call, its original EntityKey and its clone. This lets a self-reference point at the matching
 * clone instead of the original. Only the outermost call creates and clears that list. A failure
 * on one property is logged, and the remaining properties are still copied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using MileLio.Commons.Utils;


namespace MileLio.Entities.Utils
{
    /// <summary>
    /// One entry per cloned object, holding its entity set, its original key and the new instance.
    /// These entries are searched when a property refers to an entity of the same type.
    /// </summary>
    public class SelfReferencesTracking
    {
        public string EntitySetName;
        public EntityObject NewEntityObject;
        public EntityKey OriginalKeys;
    }

    public static class EntityObjectExtension
    {

        /// <summary>
        /// ThreadStatic keeps clones running on different threads from sharing entries. Null means
        /// no clone is in progress on this thread.
        /// </summary>
        [ThreadStatic]
        private static List<SelfReferencesTracking> _tracking;

        /// <summary>
        /// Clona los objetos haciendo recursividad a todos sus hijos
        /// </summary>
        public static EntityObject Clone(this EntityObject entityObject)
        {
            // Requires a public parameterless constructor and a non-null EntityKey. Both are used
            // before the per-property try, so a failure here propagates to the caller.
            object clonedEntityObject = entityObject.GetType().GetConstructor(new Type[0]).Invoke(new object[0]);
            var trackingEntry = new SelfReferencesTracking() { EntitySetName = entityObject.EntityKey.EntitySetName, OriginalKeys = entityObject.EntityKey, NewEntityObject = (EntityObject)clonedEntityObject };
            bool isRootClone = _tracking == null;
            if (isRootClone)
                _tracking = new List<SelfReferencesTracking>();
            _tracking.Add(trackingEntry);
            PropertyInfo[] properties = entityObject.GetType().GetProperties();
            foreach (PropertyInfo unaPropiedad in properties)
            {
                try
                {
                    var propiedad = unaPropiedad;
                    var propertyValue = unaPropiedad.GetValue(entityObject, null);
                    // Properties that are members of the entity key are skipped, so the clone
                    // keeps its default key values.
                    if (entityObject.EntityKey.EntityKeyValues.Where(x => x.Key == propiedad.Name).Count() == 0)
                    {
                        if (unaPropiedad.PropertyType != typeof(EntityKey) && unaPropiedad.PropertyType != typeof(EntityState) && unaPropiedad.PropertyType != typeof(EntityReference<>))
                        {
                            if (unaPropiedad.GetCustomAttributes(typeof(EdmRelationshipNavigationPropertyAttribute), false).Count() == 1)
                            {
                                // A navigation value of the entity's own type is resolved through
                                // the tracking list. A null value throws here and is logged, which
                                // leaves the property unset in the clone.
                                if (propertyValue.GetType() == entityObject.GetType())
                                {
                                    var selfRefrencedEntityObject = (EntityObject)unaPropiedad.GetValue(entityObject, null);
                                    EntityObject referencedObject = null;
                                    // Scans entries of the same entity set and takes the first
                                    // whose key member matches by name and value. Once found, the
                                    // match is kept and assigned again for later entries. If
                                    // nothing matches, null is assigned.
                                    foreach (SelfReferencesTracking str in _tracking.Where(x => x.EntitySetName == selfRefrencedEntityObject.EntityKey.EntitySetName))
                                    {
                                        foreach (EntityKeyMember referencedKey in selfRefrencedEntityObject.EntityKey.EntityKeyValues)
                                        {
                                            foreach (EntityKeyMember originalKey in str.OriginalKeys.EntityKeyValues)
                                            {
                                                if (referencedObject == null)
                                                {
                                                    if (originalKey.Key == referencedKey.Key && originalKey.Value == referencedKey.Value)
                                                    {
                                                        referencedObject = str.NewEntityObject;
                                                    }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        unaPropiedad.SetValue(clonedEntityObject, referencedObject, null);
                                    }
                                }
                                else
                                {
                                    if (unaPropiedad.GetValue(entityObject, null).GetType().IsGenericType)
                                    {
                                        // Collections whose element type is the entity's own type
                                        // are left unset in the clone.
                                        if (propertyValue.GetType().GetGenericArguments().First().FullName.Equals(entityObject.GetType().FullName) == false)
                                        {
                                            var unaPropiedadRE = (RelatedEnd)unaPropiedad.GetValue(entityObject, null);
                                            // Loads the related end when it is not loaded yet.
                                            // This needs the source entity to be attached to a
                                            // context, and a failure is logged like any other
                                            // property error.
                                            if (!unaPropiedadRE.IsLoaded)
                                                unaPropiedadRE.Load();
                                            // Builds an EntityCollection of the property's element
                                            // type to receive the cloned elements.
                                            Type constructedListType = typeof(EntityCollection<>).MakeGenericType(unaPropiedad.PropertyType.GetGenericArguments()[0]);
                                            object lista = Activator.CreateInstance(constructedListType);
                                            foreach (var x in (IEnumerable)unaPropiedadRE)
                                            {
                                                var addMethod = lista.GetType().GetMethod("Add");
                                                // Each element is cloned by a recursive call, which
                                                // shares _tracking and so can resolve references
                                                // back to objects already cloned.
                                                addMethod.Invoke(lista, new object[] { ((EntityObject)x).Clone() });
                                            }
                                            unaPropiedad.SetValue(clonedEntityObject, lista, null);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Scalars and other non-navigation values are copied by
                                // assignment, so reference-typed values end up shared with the
                                // source rather than cloned.
                                unaPropiedad.SetValue(clonedEntityObject, unaPropiedad.GetValue(entityObject, null), null);
                            }
                        }
                    }
                }
                catch (InvalidCastException ice)
                {
                    LogHelper.LogUnhandledException(ice, null);
                }
                catch (Exception ex)
                {
                    LogHelper.LogUnhandledException(ex, null);
                }
            }
            // Only the outermost call clears the list. Nested calls return with the entries still
            // in place for their caller.
            if (isRootClone)
                _tracking = null;
            return (EntityObject)clonedEntityObject;
        }
    }
}
