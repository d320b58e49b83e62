using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    public partial class ServerFacade
    {
        /// <summary>
        /// Contexto para los métodos estáticos de la fachada: el del QueryHelper, o uno nuevo sin usuario.
        /// </summary>
        protected static MileLioEntities GetContextStatic(QueryHelper qHelper)
        {
            if (qHelper != null)
                return qHelper.GetContext();

            return CreateEmptyContext();
        }

        /// <summary>
        /// Libera el contexto si no pertenece a un QueryHelper.
        /// </summary>
        protected static void DisposeIfNeededStatic(QueryHelper qHelper, MileLioEntities context)
        {
            // A context from a QueryHelper stays open for the helper's later queries; only one
            // created here, with no helper, is disposed.
            if (qHelper == null && context != null)
                context.Dispose();
        }
    }
}
