/*
 * Records stock compensations and transfers between warehouse locations as stock movements, and
 * adds quantities not to supply to order lines, all through the shared Context. Each stock method
 * looks up two internal movement types by code, takes one timestamp for the whole batch, then
 * calls CreateMovimientosStock once per SKU, or twice for a transfer.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Model;
using System.Data.Objects.SqlClient;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {

        #region Compensación de stock

        internal void RealizarCompensacionStock(Dictionary<long, Double> movimientosARealizar, EntityID<DepositoUbicacion> idUubicacion, string observaciones)
        {
            // A null or empty map does nothing, not even the movement type lookups.
            if (movimientosARealizar == null || movimientosARealizar.Count == 0)
                return;

            // Every movement of one call shares this timestamp.
            DateTime fecha = DateTime.Now;

            // First throws if no internal type has this code, so both types must exist before any
            // movement is created.
            var tComp1 = Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("COMPENSACION_STOCK_POSITIVO")).First();
            var tComp2 = Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("COMPENSACION_STOCK_NEGATIVO")).First();

            foreach (var mov in movimientosARealizar)
            {
                // SingleOrDefault yields null when no SKU has this ID, and that null is passed on.
                SKUEmpresa sku = Context.SKUEmpresaSet.SingleOrDefault(x => x.IDSKUEmpresa == mov.Key);

                // The sign picks the type and zero falls to the negative one: +3 gives the
                // positive type with quantity 3, −2 gives the negative type with 2, and 0 gives
                // the negative type with 0.
                EntityID<TipoMovimientoStock> tMov = mov.Value > 0 ? IDsHelper.GetEntityID(tComp1) : IDsHelper.GetEntityID(tComp2);

                CreateMovimientosStock(sku, tMov, idUubicacion, Math.Abs((decimal)mov.Value), null, fecha, observaciones);
            }
        }
        #endregion

        #region Transfenecia entre depositos
        internal void RealizarTransferenciaEntreDepositos(Dictionary<long, Double> movimientosARealizar, EntityID<DepositoUbicacion> idUbicacionOrigen, EntityID<DepositoUbicacion> idUbicacionDestino, String observaciones)
        {
            if (movimientosARealizar == null || movimientosARealizar.Count == 0)
                return;

            DateTime fecha = DateTime.Now;

            var tComp1 = Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("TRANSFERENCIA_STOCK_POSITIVO")).First();
            var tComp2 = Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("TRANSFERENCIA_STOCK_NEGATIVO")).First();

            foreach (var mov in movimientosARealizar)
            {
                SKUEmpresa sku = Context.SKUEmpresaSet.SingleOrDefault(x => x.IDSKUEmpresa == mov.Key);

                // The sign of the value is ignored here: both 5 and −5 move 5 out of the origin
                // under the negative type and into the destination under the positive type.
                CreateMovimientosStock(sku, IDsHelper.GetEntityID(tComp2), idUbicacionOrigen, Math.Abs((decimal)mov.Value), null, fecha, observaciones, false, true);
                CreateMovimientosStock(sku, IDsHelper.GetEntityID(tComp1), idUbicacionDestino, Math.Abs((decimal)mov.Value), null, fecha, observaciones, false, true);
            }
        }
        #endregion

        internal void ActualizarCantidadesANoEnviarEnPedidos(Dictionary<long, Double> pedidoSKuCantidades)
        {
            var idsPedidosSKU = pedidoSKuCantidades.Keys;
            // Keys with no matching order line are skipped.
            var pedidoSKus = Context.EmptyPedidoSKUSet.Where(x => idsPedidosSKU.Contains(x.IDPedidoProducto)).ToList();
            foreach (var p in pedidoSKus)
            {
                // Adds the absolute value, so 2 and −2 both raise the quantity by 2.
                p.CantidadNoAbastecer += Math.Abs(pedidoSKuCantidades[p.ID]);
                Context.ApplyChanges<PedidoSKU>(p);
            }
        }
    }
}
