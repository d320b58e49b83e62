using System.Diagnostics;
using MileLio.Common.BL;
using MileLio.Entities;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Base de los managers de la sucursal: ademas del contexto, el usuario, la empresa y la sucursal,
    /// conoce el POS desde el que se opera.
    /// </summary>
    public abstract class BranchBLManager : BLManager
    {
        protected POS Pos { get; set; }

        [DebuggerStepThrough]
        protected BranchBLManager(MileLioEntities context, Usuario callerUser, Sucursal sucursal, POS pos)
            : base(context, callerUser, sucursal != null ? sucursal.Empresa : null, sucursal)
        {
            Pos = pos;
        }
    }
}
