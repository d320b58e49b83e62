/*
 * Reads the stock movements inside a date range, optionally narrowed by branch, warehouse and
 * company-SKU IDs. It returns only the movement ID and SKU ID of each, ordered by date. The SKU
 * narrowing runs in SQL when the ID count fits "ContainsQueryMax" and as an in-memory join
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Devuelve los movimientos de stock de la sucursal / depósito dentro de las fechas, sin los datos del SKU.
        /// Si filtrarPorSKUs, sólo los de los SKUs de la Empresa indicados.
        /// </summary>
        private List<MovimientoStockSelectionData> GetAllMovimientosDeStockSinSKUData(List<long> idsSKUsEmpresa,
            EntityID<Sucursal> idSucursal,
            EntityID<Deposito> idDeposito,
            DateTime fechaDesde,
            DateTime fechaHasta,
            bool usarHoras,
            bool filtrarPorSKUs)
        {
            // When usarHoras is false, both bounds pass through GetDateFloor and GetDateCeiling.
            // When it is true, the given times are used as they are. Both bounds are inclusive.
            if (!usarHoras)
            {
                fechaDesde = fechaDesde.GetDateFloor();
                fechaHasta = fechaHasta.GetDateCeiling();
            }

            IQueryable<MovimientoStock> q = Context.MovimientoStockSet.Where(mov => mov.Fecha >= fechaDesde && mov.Fecha <= fechaHasta);

            if (idSucursal != null)
            {
                // The ID is copied to a local so the query captures a plain long.
                long idSuc = idSucursal.ID;
                q = q.Where(mov => mov.IDSucursal == idSuc);
            }

            if (idDeposito != null)
            {
                long idDep = idDeposito.ID;
                q = q.Where(mov => mov.Ubicacion.IDDeposito == idDep);
            }

            // A null ID list turns SKU filtering off, so the method returns all movements rather
            // than none.
            filtrarPorSKUs = filtrarPorSKUs && idsSKUsEmpresa != null;
            // Example: with the setting at 2000, 300 IDs filter in SQL. 5000 IDs fetch every
            // movement in range and are filtered at the join below. int.Parse throws if the
            // setting is missing or not a number.
            bool cabenEnContains = filtrarPorSKUs && idsSKUsEmpresa.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));

            if (cabenEnContains)
                q = q.Where(mov => idsSKUsEmpresa.Contains(mov.IDSKUEmpresa));

            var lista = q.OrderBy(mov => mov.Fecha).Select(mov => new { mov.IDMovimientoStock, mov.IDSKUEmpresa }).ToList();

            // Enumerable.Join keeps the order of the outer list, so the date ordering survives the
            // join.
            if (filtrarPorSKUs && !cabenEnContains)
                lista = lista.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();

            return lista.Select(x => new MovimientoStockSelectionData { ID = x.IDMovimientoStock, IDSKUEmpresa = x.IDSKUEmpresa }).ToList();
        }
    }
}
