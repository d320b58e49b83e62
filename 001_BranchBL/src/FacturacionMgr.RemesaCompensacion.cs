/*
 * Records cash movements for a remittance and for moving an amount between payment methods, each
 * movement created through CreateMovimientoCaja. The remittance path writes one "REMESA" movement
 * per value with a nonzero real amount. The compensation path first checks that the items,
 * converted to the target currency, add up to the given amount. It then writes one negative
 * movement for the source payment method and one positive movement per item, all sharing one batch
 * ID.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;

#endregion

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        internal void CreateMovimientosCajaRemesa(List<ArqueoValorCajaDTO> valores, string descripcion, bool movimientosFromArqueo, DateTime? fecha = null)
        {
            var tipoMovCaja = Context.EmptyTipoMovimientoCajaSet.Where(x => x.Codigo == "REMESA").FirstOrDefault();
            // A missing "REMESA" type stops the whole remittance before any movement is created.
            if (tipoMovCaja == null) throw new BusinessException(StringUtils.FormatString(ExceptionsMsgs.TipoMovimientoCaja_NotFound, "REMESA"), ExceptionType.Error);
            foreach (var item in valores)
            {
                // Zero amounts create no movement, so the result can hold fewer movements than
                // values.
                if (item.MontoReal != 0)
                {
                    EntityID<TipoDocumento> tipoDevID = (item.IDTipoDocVale != null ? new EntityID<TipoDocumento>(item.IDTipoDocVale.Value) : null);
                    var idplan = item.GetIdPlanPagos();
                    EntityID<PlanPagos> planPagos = (idplan != null ? new EntityID<PlanPagos>(idplan.Value) : null);
                    CreateMovimientoCaja(tipoMovCaja.GetEntityID(), item.TipoMedioPago.GetEntityID(), item.Moneda.GetEntityID(), planPagos,
                        item.MontoReal, item.Nombre.TrimOrEmpty() + " | " + descripcion.TrimOrEmpty(),
                        null, !movimientosFromArqueo, fecha, tipoDevID);
                }
            }
        }

        internal List<MovimientoCaja> CompensarMediosPago(EntityID<TipoMedioPago> medioPago, EntityID<Moneda> moneda, EntityID<PlanPagos> planPagos, decimal monto,
            string descripcion, List<CompensacionMedioPagoItem> items)
        {
            decimal montoItems = 0;
            ProductoCommonMgr mgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            foreach (var item in items)
            {
                // For example, items of 60 and 40 already in the target currency sum to 100 and
                // pass a monto of 100.
                montoItems += mgr.ConvertPrecio(item.Monto, item.Moneda.GetEntityID(), moneda, false);
            }
            // The comparison is exact, so any rounding left by conversion rejects the
            // compensation.
            if (montoItems != monto) throw new BusinessException(Messages.CompensacionMedioPago_MontoNoCoincide, ExceptionType.Validation);
            // First() throws InvalidOperationException when no internal type with this code
            // exists.
            var tipoMovCaja = Context.EmptyTipoMovimientoCajaSet.Where(x => x.InternoSistema && x.Codigo == "COMP_MEDIO_PAGO").First();
            Guid referenciaCaja = Guid.NewGuid();
            MovimientoCaja movCaja = CreateMovimientoCaja(tipoMovCaja.GetEntityID(),
                medioPago, moneda, planPagos, -1 * monto, descripcion, null, true, batchID: referenciaCaja);
            List<MovimientoCaja> result = new List<MovimientoCaja>() { movCaja };
            foreach (var item in items)
            {
                // Each item keeps its own currency and unconverted amount.
                result.Add(CreateMovimientoCaja(tipoMovCaja.GetEntityID(), item.TipoMedioPago.GetEntityID(),
                    item.Moneda.GetEntityID(), item.PlanPagos.GetEntityID(), item.Monto,
                    descripcion, null, true, batchID: referenciaCaja));
            }
            return result;
        }
    }
}
