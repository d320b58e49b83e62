using System.Diagnostics;
using MileLio.Common.BL;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Fachada de los gadgets de la casa central: trabaja sobre un ServerFacade del usuario ya logueado.
    /// </summary>
    public class GadgetServerFacade : GadgetCommonFacade
    {
        #region Constructores
        [DebuggerStepThrough]
        public GadgetServerFacade(Usuario usuario, Empresa empresa, Sucursal sucursal)
            : base(usuario, sucursal, empresa, false, null)
        {
            // The base constructor takes sucursal before empresa, the reverse of this
            // constructor's parameter order. Facade is assigned only after the base constructor
            // has run.
            base.Facade = new ServerFacade(usuario.IDUsuario,
                                        empresa.GetEntityID().GetIDOrNull(),
                                        sucursal.GetEntityID().GetIDOrNull());
        }
        #endregion
    }
}
