using MileLio.Entities;
using MileLio.Server.BL;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Branch.BL;

namespace MileLio.Gadgets
{
    /// <summary>
    /// Guarda informacion de la session que se esta usando.
    /// ATENCION: No se debe usar sin antes inicializarse.
    /// </summary>
    public class GadgetSessionManager
    {
        /// <summary>
        /// One instance per process, shared by every gadget and facade.
        /// </summary>
        private static GadgetSessionManager instance;

        public Empresa Empresa { get; set; }
        public Usuario Usuario { get; set; }
        public Sucursal Sucursal { get; set; }
        public POS Pos { get; set; }

        private GadgetSessionManager(Usuario usuario, Empresa empresa, Sucursal sucursal, POS pos)
        {
            this.Pos = pos;
            this.Usuario = usuario;
            this.Empresa = empresa;
            this.Sucursal = sucursal;
        }
               
        /// <summary>
        /// Arguments are used only on the first call. Later calls return the existing instance
        /// unchanged, even with a different user, company, branch or POS.
        /// </summary>
        public static GadgetSessionManager GetInstance(Usuario usuario, Empresa empresa, Sucursal sucursal, POS pos)
        {
            if (instance == null)
            {
                instance = new GadgetSessionManager(usuario, empresa, sucursal, pos);
            }
            return instance;
        }

        /// <summary>
        /// Throws until the four-argument overload has run at least once.
        /// </summary>
        public static GadgetSessionManager GetInstance()
        {
            if (instance == null)
                throw new ErrorDeProgramacionException("Ya debería estar creada la instance en GadgetSessionManager.");

            return instance;
        }

        /// <summary>
        /// Crea un Server Facade y actualiza instancias de: Usuario, Empresa y Sucursal.
        /// </summary>
        /// <returns></returns>
        public GadgetServerFacade CreateServerFacade()
        {
            // Stored values are replaced with what the facade returns, so later facades start from
            // those instead of the original arguments. This facade does not take the POS.
            GadgetServerFacade facade = new GadgetServerFacade(this.Usuario, this.Empresa, this.Sucursal);
            this.Usuario = facade.CallerUser;
            this.Empresa = facade.Empresa;
            this.Sucursal = facade.Sucursal;
            return facade;
        }

        /// <summary>
        /// Crea un Branch Facade y actualiza instancias de: Usuario, Empresa y Sucursal.
        /// </summary>
        /// <returns></returns>
        public GadgetBranchFacade CreateBranchFacade()
        {
            // Built from the branch and POS without the company, which then comes back from the
            // facade.
            GadgetBranchFacade facade = new GadgetBranchFacade(this.Usuario, this.Sucursal, this.Pos);
            this.Usuario = facade.CallerUser;
            this.Sucursal = facade.Sucursal;
            this.Empresa = facade.Empresa;
            return facade;
        }

        /// <summary>
        /// Crea un Common Facade y actualiza instancias de: Usuario, Empresa y Sucursal.
        /// </summary>
        /// <returns></returns>
        public GadgetCommonFacade CreateCommonFacade()
        {
            GadgetCommonFacade facade = new GadgetCommonFacade(this.Usuario, this.Sucursal, this.Empresa, true, this.Pos);
            this.Usuario = facade.CallerUser;
            this.Sucursal = facade.Sucursal;
            this.Empresa = facade.Empresa;
            return facade;
        }
    }
}
