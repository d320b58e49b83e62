using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    internal partial class SeguridadMgr
    {
        /// <summary>
        /// Guarda (alta o modificación) un cambio de tipo de empleado.
        /// </summary>
        /// <param name="validarRepetido">Si es true, no se admite otro cambio desde el mismo tipo de empleado
        /// para la misma sucursal (o para todas las sucursales)</param>
        internal void SaveCambioTipoEmpleado(CambioTipoEmpleado e, bool validarRepetido)
        {
            // TipoSucursal == false: el cambio vale para todas las sucursales
            if (!e.TipoSucursal)
                e.IDSucursal = null;

            // The record's own id is excluded so that editing a change does not collide with
            // itself.
            if (validarRepetido)
            {
                long idCambio = e.IDCambioTipoEmpleado;
                long? idTipoDesde = e.IDTipoEmpleadoDesde;
                long? idSucursal = e.IDSucursal;

                // The explicit null branch makes a change for all sucursales (null IDSucursal)
                // match other such changes, not only ones with equal ids.
                bool repetido = Context.EmptyCambioTipoEmpleadoSet.Any(x => x.IDCambioTipoEmpleado != idCambio &&
                                                                            x.IDTipoEmpleadoDesde == idTipoDesde &&
                                                                            ((idSucursal == null && x.IDSucursal == null) || x.IDSucursal == idSucursal));
                if (repetido)
                    throw new BusinessException("Ya existe un cambio de tipo de empleado desde el mismo tipo de empleado para la sucursal indicada.",
                                                ExceptionType.ValidationEntity);
            }

            Context.ApplyChanges(e);
        }
    }
}
