using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Gadgets disponibles: los que traen las extensiones (DLLs) de la instalacion,
    /// para el lugar donde se muestran y con los permisos que el usuario tiene.
    /// </summary>
    public partial class GadgetCommonMgr : BLManager
    {
        public GadgetCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Devuelve el gadget con el ID dado (de los disponibles para el tipo), o NULL.
        /// </summary>
        public IGadget GetGadget(GadgetType type, long implGadget, POS pos)
        {
            // Builds every available gadget on each call. Returns null when no gadget has that ID.
            return GetAllAvailableGadgets(type, pos).FirstOrDefault(x => x.GadgetID == implGadget);
        }

        /// <summary>
        /// Todos los gadgets de las extensiones que se pueden mostrar en el lugar dado
        /// y para los que el usuario tiene todos los permisos requeridos.
        /// </summary>
        public List<IGadget> GetAllAvailableGadgets(GadgetType type, POS pos)
        {
            var result = new List<IGadget>();
            var tipos = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetExtensionesTypes(typeof(IGadget));
            // Without extension types there are no gadgets.
            if (tipos == null) return result;

            // Only concrete classes can be instantiated.
            foreach (var t in tipos.Where(x => x.IsClass && !x.IsAbstract))
            {
                var gadget = CreateGadget(t, pos);
                if (gadget == null) continue;
                if (!EsDelTipo(gadget.GadgetType, type)) continue;
                if (!TienePermisos(gadget)) continue;

                result.Add(gadget);
            }

            return result.OrderBy(x => x.GadgetName).ToList();
        }

        private IGadget CreateGadget(Type t, POS pos)
        {
            // The context constructor is tried first, with false as its last argument, then a
            // parameterless one. Types with neither, or that are not IGadget, are skipped.
            ConstructorInfo ctor = t.GetConstructor(new[] { typeof(Empresa), typeof(Sucursal), typeof(POS), typeof(Usuario), typeof(bool) });
            if (ctor != null)
                return ctor.Invoke(new object[] { Empresa, Sucursal, pos, CallerUser, false }) as IGadget;

            ctor = t.GetConstructor(Type.EmptyTypes);
            if (ctor != null)
                return ctor.Invoke(null) as IGadget;

            return null;
        }

        /// <summary>
        /// Los gadgets de facturacion son de la sucursal; los de configuracion y los programados
        /// por el usuario, de la casa central. Los comunes sirven en ambos lugares.
        /// </summary>
        private static bool EsDelTipo(GadgetType tipoGadget, GadgetType type)
        {
            // An exact match, BOTH or COMMON always qualifies.
            if (tipoGadget == type || tipoGadget == GadgetType.BOTH || tipoGadget == GadgetType.COMMON)
                return true;

            // For example, asking for Facturar accepts BRANCH gadgets, and asking for GadgetConfig
            // or UserProgrammed accepts SERVER gadgets.
            switch (type)
            {
                case GadgetType.Facturar:
                case GadgetType.BRANCH:
                    return tipoGadget == GadgetType.BRANCH;
                case GadgetType.GadgetConfig:
                case GadgetType.UserProgrammed:
                case GadgetType.SERVER:
                    return tipoGadget == GadgetType.SERVER;
                default:
                    return false;
            }
        }

        private bool TienePermisos(IGadget gadget)
        {
            // A gadget with no required permissions is shown even without a user.
            if (gadget.RequiredPermissions == null || gadget.RequiredPermissions.Count == 0)
                return true;

            // Permissions are checked against the branch, or the company when there is none. With
            // neither, or with no user, access is denied.
            ISTEntity entidad = (ISTEntity)Sucursal ?? Empresa;
            if (entidad == null || CallerUser == null)
                return false;

            var seguridad = new SeguridadCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var permisos = seguridad.GetAllPermisosUsuario();
            // Permissions are loaded once, and every required one must be held.
            return gadget.RequiredPermissions.All(p => seguridad.UsuarioTienePermiso(p, entidad, true, true, permisos));
        }
    }
}
