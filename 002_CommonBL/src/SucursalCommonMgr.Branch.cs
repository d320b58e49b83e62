using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class SucursalCommonMgr
    {
        #region Depositos

        /// <summary>
        /// Indica si la sucursal tiene configurado el deposito del que salen sus ventas.
        /// </summary>
        public bool IsDepositoVentasConfigurado(EntityID<Sucursal> idSucursal)
        {
            if (idSucursal == null)
                throw new ArgumentNullException("idSucursal");

            // An unknown branch also yields null here, so it reports false just like an
            // unconfigured one.
            return Context.EmptySucursalSet.Where(x => x.IDSucursal == idSucursal.ID).Select(x => x.IDDepositoVentas).FirstOrDefault().HasValue;
        }

        /// <summary>
        /// Los depositos (no borrados) de la sucursal.
        /// </summary>
        public List<DepositoSelectionData> GetAllDepositos(EntityID<Sucursal> idSucursal)
        {
            if (idSucursal == null)
                throw new ArgumentNullException("idSucursal");

            // Deleted deposits are excluded, and the result is sorted by name.
            return Context.EmptyDepositoSet
                .Where(d => !d.Borrado && d.IDSucursal == idSucursal.ID)
                .OrderBy(d => d.Nombre)
                .Select(d => new DepositoSelectionData()
                {
                    ID = d.IDDeposito,
                    Codigo = d.Codigo,
                    Nombre = d.Nombre,
                    Sucursal = d.Sucursal.Nombre,
                    EsLogico = d.EsLogico
                }).ToList();
        }

        #endregion

        #region Empleados

        /// <summary>
        /// Las excepciones (puestos transitorios) de empleados en la sucursal, filtradas por empleado, tipo de empleado
        /// y periodo (las vigentes en algun momento entre las fechas), cada filtro si se da.
        /// </summary>
        public List<SucursalEmpleadosVar> GetExcepcionesEmpleado(EntityID<Empleado> empleado, EntityID<TipoEmpleado> tipoEmpleado,
            DateTime? fechaDesde, DateTime? fechaHasta)
        {
            var query = Context.EmptySucursalEmpleadosVarSet.Include(x => x.Empleado).Include(x => x.TipoEmpleado).AsQueryable();

            // Without a branch context, exceptions of all branches are returned.
            if (Sucursal != null)
            {
                long idSucursal = Sucursal.IDSucursal;
                query = query.Where(x => x.IDSucursal == idSucursal);
            }
            if (empleado != null)
                query = query.Where(x => x.IDEmpleado == empleado.ID);
            if (tipoEmpleado != null)
                query = query.Where(x => x.IDTipoEmpleado == tipoEmpleado.ID);
            if (fechaDesde.HasValue)
            {
                DateTime desde = fechaDesde.Value.Date;
                // Overlap test: an exception with no VigenciaHasta is treated as still in force.
                query = query.Where(x => x.VigenciaHasta == null || x.VigenciaHasta >= desde);
            }
            if (fechaHasta.HasValue)
            {
                // The upper bound is exclusive on the next midnight, so the whole last day counts.
                // For example, a fechaHasta of day D at 15:00 becomes D+1 00:00.
                DateTime hasta = fechaHasta.Value.Date.AddDays(1);
                query = query.Where(x => x.VigenciaDesde < hasta);
            }

            return query.OrderByDescending(x => x.VigenciaDesde).ToList();
        }

        #endregion
    }
}
