/*
 * Base class for business-logic managers that hold an Entity Framework object context together
 * with the calling user, company and branch. The constructor demands a user. Refresh reloads a
 * tracked entity from the database, overwriting local values, and then marks it unchanged. It then
 * does the same for each property named by the given lambdas, handling collections item by item
 * and single related entities on their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public abstract class BLManager
    {
        #region Propiedades

        protected const string EntityNotExist = "entityNotExists";
        protected MileLioEntities Context;
        public Usuario CallerUser { get; set; }
        protected Empresa Empresa { get; set; }
        protected Sucursal Sucursal { get; set; }

        #endregion

        #region Constructors

        [DebuggerStepThrough]
        public BLManager(MileLioEntities context, Usuario usuario, Empresa empresa, Sucursal sucursal)
        {
            Context = context;
            CallerUser = usuario;
            Empresa = empresa;
            Sucursal = sucursal;
            // Checked after the assignments, so a null user aborts construction; a null company or
            // branch is accepted.
            if(CallerUser == null)
                throw new ErrorDeProgramacionException("NO SE LE SETEÓ EL USUARIO AL MANAGER!");
        }

        #endregion

        /// <summary>
        /// EL ISTENTITY TIENE Q SER TRACKER
        /// </summary>
        public void Refresh<T>(T entity, params Expression<Func<T, object>>[] propertiesToRefresh) where T : ISTEntity, IObjectWithChangeTracker
        {
            ObjectStateEntry ose;
            // An entity the context does not track is not reloaded, but its listed properties are
            // still processed below.
            if (Context.ObjectStateManager.TryGetObjectStateEntry(entity, out ose))
            {
                // StoreWins discards local edits; AcceptChanges then clears the self-tracking
                // state so the reloaded values are not reported as modifications.
                Context.Refresh(RefreshMode.StoreWins, entity);
                entity.AcceptChanges();
            }

            if (propertiesToRefresh != null)
            {
                foreach (var p in propertiesToRefresh)
                {
                    // The lambda is turned into a property name and looked up by reflection; a
                    // name the entity type lacks throws.
                    var propName = StringUtils.ParamAsString(p);
                    var propInfo = entity.GetType().GetProperty(propName);
                    if (propInfo == null)
                        throw new ErrorDeProgramacionException("No se encontró la propiedad " + propName + " en la entidad " + entity.GetType().Name);

                    var val = propInfo.GetValue(entity, null);
                    if (val is IList)
                    {
                        IList lst = new List<ISTEntity>(); //force IEnumerable usage bellow.

                        ObjectStateEntry osEntry;
                        foreach (var tmp in (val as IList))
                        {
                            // Only items the context tracks and that carry an entity key are
                            // collected, so new or detached items are left untouched.
                            if (Context.ObjectStateManager.TryGetObjectStateEntry(tmp, out osEntry))
                            {
                                if (osEntry.EntityKey != null)
                                    lst.Add(tmp);
                            }
                        }

                        // The cast selects the Refresh overload that reloads a whole collection at
                        // once.
                        Context.Refresh(RefreshMode.StoreWins, (IEnumerable)lst);

                        foreach (IObjectWithChangeTracker tmp in lst)
                        {
                            if (tmp != null)
                                tmp.AcceptChanges();
                        }
                    }
                    else if (val is IObjectWithChangeTracker)
                    {
                        ObjectStateEntry osEntry;
                        // A single related entity is reloaded only under the same tracked-with-key
                        // condition as collection items.
                        if (Context.ObjectStateManager.TryGetObjectStateEntry(val, out osEntry))
                        {
                            if (osEntry.EntityKey != null)
                            {
                                Context.Refresh(RefreshMode.StoreWins, val);
                                (val as IObjectWithChangeTracker).AcceptChanges();
                            }
                        }
                    }
                }
            }
        }
    }
}
