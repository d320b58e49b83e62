using System.Diagnostics;
using MileLio.Common.BL;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Base de los managers del servidor (casa central).
    /// </summary>
    public abstract class ServerBLManager : BLManager
    {
        /// <summary>
        /// Only forwards the context and the caller's user, company and branch to BLManager.
        /// </summary>
        [DebuggerStepThrough]
        public ServerBLManager(MileLioEntities context, Usuario usuario, Empresa empresa, Sucursal sucursal)
            : base(context, usuario, empresa, sucursal)
        {
        }
    }
}
