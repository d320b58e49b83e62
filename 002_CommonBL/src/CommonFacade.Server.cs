using System;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Empleados

        /// <summary>
        /// Guarda el empleado (alta o modificacion). Si es nuevo y se indica sucursal,
        /// queda asignado como empleado fijo de esa sucursal con su tipo de empleado.
        /// Las fachadas de casa central y de sucursal dan su propia forma de guardarlo.
        /// </summary>
        public virtual void SaveEmpleado(Empleado e, EntityID<Sucursal> idSucursal = null)
        {
            try
            {
                using (var ctx = this.CreateNewContext())
                {
                    // The SucursalEmpleadosFijos row is created only for a new employee saved with
                    // a branch. It requires e.TipoEmpleado to be set, since its ID is copied.
                    if (idSucursal != null && e.IsNewEntity())
                    {
                        var fijo = new SucursalEmpleadosFijos
                                       {
                                           IDSucursal = idSucursal.ID,
                                           Empleado = e,
                                           FechaComienzoCargo = e.FechaInicioTrabajo,
                                           IDTipoEmpleado = e.TipoEmpleado.ID
                                       };

                        ctx.ApplyChanges(fijo);
                    }

                    ctx.ApplyChanges(e);
                    ctx.SaveChanges();
                    // After a successful save the caller's object is marked unchanged, so saving
                    // it again sends no changes.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion
    }
}
