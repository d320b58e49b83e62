/*
 * Records cash-register movements for the current point of sale and builds the list of cash values
 * to remit when a register is closed. Single movements are validated, filled in against the POS's
 * accumulating register and passed to FacturacionCommonMgr to be stored. A currency compensation
 * converts an amount and writes two opposite movements, one per currency, that share one batch
 * GUID. GetValoresParaRemesa works on a cash count, either a new one or a clone of the one given.
 * It keeps only cash values whose payment type allows automatic remittance and adjusts their
 * theoretical amounts according to the branch's closing-transfer parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Interfaces;
using System.Data.Objects;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;


namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        private const int CIFRAS_REDONDEO = 2;

        public FacturacionMgr(MileLioEntities context, Usuario callerUser, Sucursal sucursal, POS pos)
            : base(context, callerUser, sucursal, pos)
        {

        }

        internal void CreateMovimientoCaja(MovimientoCaja e, bool useIDAperturaFromMovimeinto = false)
        {
            // A new common manager is built on each call from this manager's context, user,
            // company and branch. The POS is passed separately together with the flag that decides
            // where the opening ID comes from.
            var commonMgr = new MileLio.Common.BL.FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            commonMgr.CreateMovimientoCaja(e, Pos, useIDAperturaFromMovimeinto);
        }

        internal MovimientoCaja CreateMovimientoCaja(EntityID<TipoMovimientoCaja> tipoMovCajaID, EntityID<TipoMedioPago> tipoMedioPagoID, EntityID<Moneda> monedaID,
                                        EntityID<PlanPagos> planPagosID,
                                        decimal montoMonedaOrigen, 
                                        string descripcion, string nroComprobante, bool manual, DateTime? fecha = null,
                                        EntityID<TipoDocumento> tipoDocVale = null, Guid? batchID = null)
        {
            if (tipoMovCajaID == null)
                throw new ArgumentNullException("tipoMovCajaID");
            if (tipoMedioPagoID == null)
                throw new ArgumentNullException("tipoMedioPagoID");
            if (monedaID == null)
                throw new ArgumentNullException("monedaID");
            // Every movement is booked on the POS's accumulating register, so a POS without one
            // fails with a BusinessException before any entity is built.
            if (Pos.IDCajaAcumula == null)
                throw new BusinessException(ExceptionsMsgs.CreateMovimientoCaja_CajaPOSNull, ExceptionType.EmptyFieldInfo);

            MovimientoCaja e = new MovimientoCaja()
            {
                IDTipoMedioPago = tipoMedioPagoID.ID,
                IDTipoMovimientoCaja = tipoMovCajaID.ID,
                Manual = manual,
                FechaHora = fecha ?? DateTime.Now,
                IDMoneda = monedaID.ID,
                Descripcion = descripcion,
                Monto = montoMonedaOrigen,
                IDCaja = Pos.IDCajaAcumula.Value,
                IDPlanPagos = planPagosID != null ? planPagosID.ID : (long?)null,
                IDTipoDocVale = tipoDocVale != null ? tipoDocVale.ID : (long?)null,
                NroComprobante = nroComprobante
            };
            // The batch is stored as the GUID's string form and is set only when supplied, which
            // lets related movements be grouped.
            if (batchID.HasValue)
                e.BatchID = batchID.Value.ToString();

            // The entity passed in is the one stored, so the caller gets back the same instance
            // after the overload has handled it.
            CreateMovimientoCaja(e);

            return e;
        }

        /// <summary>
        /// Genera los movimientos de caja para compensar una operación que involucra diferentes cambios en operaciones entre monedas.
        /// </summary>
        internal List<MovimientoCaja> CompensarMoneda(
                                EntityID<TipoMedioPago> tipoMedioPago, 
                                EntityID<Moneda> monedaOrigen,
                                EntityID<Moneda> monedaDestino,
                                EntityID<PlanPagos> planPagos,
                                decimal montoMonedaOrigen,
                                string descripcion, string nroComprobante)
        {
            if (tipoMedioPago == null)
                throw new ArgumentNullException("tipoMedioPago");
            if (monedaOrigen == null)
                throw new ArgumentNullException("monedaOrigen");
            if (monedaDestino == null)
                throw new ArgumentNullException("monedaDestino");

            // First throws if there is no internal movement type with code COMP_MONEDA.
            var tmc = Context.EmptyTipoMovimientoCajaSet.Where(x => x.InternoSistema == true && x.Codigo == "COMP_MONEDA").First();

            //calculo el monto en moneda destino.
            var montoMonedaDestino = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(montoMonedaOrigen, monedaOrigen, monedaDestino, false, null);
            // One GUID ties both halves of the compensation together.
            Guid batchID = Guid.NewGuid();
            // The origin amount is taken out and the converted amount is put in. For example, if
            // ConvertPrecio turns 100 into 85, the pair is -100 in the origin currency and +85 in
            // the destination currency. Both movements are flagged manual.
            var mov1 = CreateMovimientoCaja(tmc.GetEntityID<TipoMovimientoCaja>(), tipoMedioPago, monedaOrigen, planPagos, -montoMonedaOrigen, descripcion, nroComprobante, true, batchID: batchID);
            var mov2 = CreateMovimientoCaja(tmc.GetEntityID<TipoMovimientoCaja>(), tipoMedioPago, monedaDestino, planPagos, montoMonedaDestino, descripcion, nroComprobante, true, batchID: batchID);

            return new List<MovimientoCaja>()
            {
                mov1,
                mov2
            };
        }


        internal List<ArqueoValorCajaDTO> GetValoresParaRemesa(ArqueoCajaDTO arqueo = null)
        {
            // With no count supplied, a fresh register count is used as it stands.
            if (arqueo == null)
                arqueo = CreateNewArqueoCaja(TipoArqueo.Caja);
            else
            {
                // The count is cloned so the caller's object stays unchanged. The counted amounts
                // then become the theoretical ones and the real amounts are reset, so the
                // remittance starts from what was actually counted.
                arqueo = arqueo.Clone();
                arqueo.Valores.ToList().ForEach(x =>
                {
                    x.MontoTeorico = x.MontoReal;
                    x.MontoReal = 0M;
                });
            }
            // Borro los valores que no sean efectivo.
            arqueo.Valores.Where(x => x.TipoValorArqueo != TipoValorArqueo.Efectivo).ToList().ForEach(x => RemoveArqueoValor(arqueo, x));

            // Borro los valores que no sean de remesas automaticas.
            foreach (var valor in arqueo.Valores.ToList())
            {
                TipoMedioPagoEmpresa tmpe = null;
                if (valor.TipoMedioPago != null)
                    tmpe = valor.TipoMedioPago.TiposMediosPagoEmpresa.Where(x => x.IDEmpresa == Empresa.ID).FirstOrDefault();
                // If the loaded navigation has no row for this company, the row is queried from
                // the database instead.
                if (tmpe == null && valor.TipoMedioPago != null)
                {
                    tmpe = Context.EmptyTipoMedioPagoSet.Where(x => x.IDTipoMedioPago == valor.TipoMedioPago.ID)
                                .Select(u => u.TiposMediosPagoEmpresa.Where(x => x.IDEmpresa == Empresa.ID).FirstOrDefault())
                                .FirstOrDefault(); // hago el include a posteriori por que sino no funciona el where
                }
                // Values with no payment type, or with no company configuration, are kept; only
                // those explicitly marked non-automatic are removed. Looping over a ToList copy
                // allows removal during the loop.
                if (tmpe != null && !tmpe.RemesaAutomatica)
                    arqueo.Valores.Remove(valor);
            }


            var param = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, ParametrosCodes.TRANSF_SALDO_CIERRE_CAJA, true);
            var lov = param.GetLOV().Codigo;
            // The Transfiere setting is treated exactly like transferring all cash.
            if (lov == ParametrosValues.TRANSF_SALDO_CIERRE_CAJA_Transfiere)
                lov = ParametrosValues.TRANSF_SALDO_CIERRE_CAJA_Todo_Efectivo;

            //En base al tipo de SVE elegidos en el goble de parámetros
            if (lov == ParametrosValues.TRANSF_SALDO_CIERRE_CAJA_Solo_Fondo_Fijo)
            {
                // Each positive fixed fund is subtracted from the first cash value, with a floor
                // of zero. For example, cash of 1000 with funds of 300 and 200 leaves 500 to
                // remit, while a single fund of 1200 leaves 0.
                foreach (var fondoFijo in arqueo.Caja.FondosFijos)
                {
                    if (fondoFijo.Monto > 0)
                    {
                        var valor = arqueo.Valores.Where(x => x.TipoValorArqueo == TipoValorArqueo.Efectivo).FirstOrDefault();
                        if (valor != null)
                        {
                            valor.MontoTeorico -= fondoFijo.Monto;
                            if (valor.MontoTeorico < 0)
                                valor.MontoTeorico = 0M;
                        }
                    }
                }
            }

            // Si transfiere todo : pongo en todos los valores contables el monto en 0
            else if (lov == ParametrosValues.TRANSF_SALDO_CIERRE_CAJA_Todo_Efectivo)
            {
                // Zeroing every cash value makes it drop out in the removal step that follows.
                arqueo.Valores.Where(x => x.TipoMedioPago.TipoMPago == TipoMPago.Efectivo).ToList().ForEach(x => x.MontoTeorico = 0);
            }

            // Si el teorico es 0, se quita el valor
            arqueo.Valores.Where(x => x.MontoTeorico == 0).ToList().ForEach(x => arqueo.Valores.Remove(x));
            // Negative cash values are dropped, but negative non-cash values remain.
            arqueo.Valores.Where(x => x.MontoTeorico < 0 && x.TipoMedioPago.TipoMPago == TipoMPago.Efectivo).ToList().ForEach(x => arqueo.Valores.Remove(x));
            // Real amounts are set to the theoretical ones, so each remaining value is remitted in
            // full.
            arqueo.Valores.ToList().ForEach(x => x.MontoReal = x.MontoTeorico);

            List<ArqueoValorCajaDTO> result = arqueo.Valores.ToList();

            return result;
        }
    }
}
