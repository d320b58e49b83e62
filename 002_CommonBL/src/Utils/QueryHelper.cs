/*
 * Keeps one lazily built MileLioEntities context for queries, reused across GetContext calls, and
 * attaches a SavingChanges handler that makes any save on it throw. Dispose unhooks that handler
 * and drops the context, so the next GetContext builds a new one.
 */
using System;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using System.Data.Objects;

namespace MileLio.Common.BL.Utils
{
    public class QueryHelper : IDisposable
    {
        private MileLioEntities Context { get; set; }

        /// <param name="callerUser">Usuario que es el dueno de los datos</param>
        public MileLioEntities GetContext(Usuario callerUser = null)
        {
            if (Context == null)
            {
                Context = CommonFacade.CreateEmptyContext();
                Context.SavingChanges += new EventHandler(Context_SavingChanges);
            }
            // Assigned on every call, so passing null clears a user set by an earlier call.
            Context.CallerUser = callerUser;
            return Context;
        }

        void Context_SavingChanges(object sender, EventArgs e)
        {
            throw new ErrorDeProgramacionException("No se puede hacer save del context perteneciente a un QueryHelper");
        }

        public void ReCreateContext()
        {
            this.Dispose();
            // Dispose already nulls Context when it succeeds; this also clears it when disposing
            // failed and was only logged.
            Context = null;
        }

        public void Dispose()
        {
            if (Context != null)
            {
                try
                {
                    // A new delegate to the same method and instance equals the one added in
                    // GetContext, so this removes it.
                    Context.SavingChanges -= new EventHandler(Context_SavingChanges);
                    Context.Dispose();
                    Context = null;
                }
                catch (Exception ex)
                {
                    // Errors while disposing are logged rather than rethrown.
                    LogHelper.LogUnhandledException(ex);
                }
            }
        }
    }
}
