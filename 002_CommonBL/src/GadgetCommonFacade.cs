/*
 * Gadget operations that run through a CommonFacade built from the session's user, company, branch
 * and POS. The constructor creates that facade only when crearFacade is true. Otherwise a derived
 * class must set Facade before any property or SaveGadgetSettings is used, because they all read
 * from it.
 */
using MileLio.Entities;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Fachada de los gadgets: trabaja sobre la fachada (comun, de sucursal o de servidor) de la sesion.
    /// </summary>
    public class GadgetCommonFacade
    {
        protected CommonFacade Facade { get; set; }

        public Usuario CallerUser { get { return Facade.CallerUser; } }
        public Empresa Empresa { get { return Facade.Empresa; } }
        public Sucursal Sucursal { get { return Facade.Sucursal; } }
        public POS Pos { get { return Facade.Pos; } }

        /// <param name="crearFacade">Si es false, la clase derivada crea su propia fachada</param>
        public GadgetCommonFacade(Usuario usuario, Sucursal sucursal, Empresa empresa, bool crearFacade, POS pos)
        {
            // Company, branch and POS are optional and become null IDs, while the user must be
            // given.
            if (crearFacade)
                this.Facade = new CommonFacade(usuario.GetEntityID(),
                                               empresa != null ? empresa.GetEntityID() : null,
                                               sucursal != null ? sucursal.GetEntityID() : null,
                                               pos != null ? pos.GetEntityID() : null);
        }

        protected GadgetType GadgetType
        {
            get
            {
                // Server and branch facades map to their gadget types, and any other facade type
                // is COMMON. SaveGadgetSettings stores settings under that type.
                switch (Facade.FacadeType)
                {
                    case FacadeType.ServerFacade: return GadgetType.SERVER;
                    case FacadeType.BranchFacade: return GadgetType.BRANCH;
                    default: return GadgetType.COMMON;
                }
            }
        }

        public void SaveGadgetSettings(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, string settings)
        {
            Facade.SaveGadgetSettings(empresa, usuario, gadgetID, gadgetUsuarioID, settings, this.GadgetType);
        }
    }
}
