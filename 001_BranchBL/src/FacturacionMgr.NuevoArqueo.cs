/*
 * Builds a new, unsaved cash count (arqueo) for the point of sale's accumulating cash box, either
 * an opening or a closing. It first refuses when the POS has no such box or when an opening or
 * closing for that box is already dated after now. It then seeds the count from the latest earlier
 * count of the other kind, carrying values forward, and adds the period's cash movements into a
 * theoretical amount per payment type (and, for credit cards, per payment plan). Finally it rounds
 * every amount, drops lines whose theoretical amount is zero and links the base count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using System.Data.Common;
using System.Data.Objects;
using MileLio.Commons.Interfaces;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.ServiceModel;
using MileLio.Common.BL;
using Utils = MileLio.Commons.Utils;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Returns the filled ArqueoCajaDTO without saving it; a future-dated opening or closing,
        /// or a closing with no earlier opening, raises a warning-level BusinessException.
        /// </summary>
        internal ArqueoCajaDTO CreateNewArqueoCaja(Utils.TipoArqueo tipoArqueoCaja)
        {
            // Only a POS with an accumulating cash box can be counted; the box's ID is used by
            // every query below.
            if(Pos.CajaAcumula == null)
                throw new Commons.Exceptions.ErrorDeProgramacionException("No se puede realizar un arqueo de caja desde un POS que no utiliza CAJA");
            
            // This timestamp is used only for the future-date check; the count's own Fecha reads
            // the clock again below.
            var now = DateTime.Now;

            // Only openings and closings block here; other count types dated after now do not.
            var aper = Context.EmptyArqueoCajaSet.Any(x => (x.tTipoArqueo == (int)TipoArqueo.Apertura || x.tTipoArqueo == (int)TipoArqueo.CierreCaja) && x.Fecha > now && x.IDCaja == this.Pos.IDCajaAcumula);
            if (aper)
                throw new Commons.Exceptions.BusinessException(Messages.ArqueoCaja_ExisteaperturaOCierreConFechaPosteriorAHoy, Commons.Exceptions.ExceptionType.Warning);

            #region Arqueo Anterior

            var arqueo = new ArqueoCajaDTO()
            {
                Fecha = DateTime.Now,
                Caja = this.Pos.CajaAcumula,
                UsuarioResponsable = this.CallerUser,
                TipoArqueo = tipoArqueoCaja
            };

            // Currencies and payment types are loaded once so the lookups inside the movement loop
            // run in memory.
            var monedas = Context.EmptyMonedaSet.ToList();
            var tiposMedioPago = Context.EmptyTipoMedioPagoSet.ToList();

            ArqueoCaja arqueoBase;
            // An opening is based on the last closing before the count's date; every other type,
            // closing included, is based on the last opening, so a closing works against the
            // opening it closes.
            if (tipoArqueoCaja == TipoArqueo.Apertura)
                arqueoBase = new Common.BL.FacturacionCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).GetUltimoArqueoCajaAntesDeFecha(TipoArqueo.CierreCaja, IDsHelper.GetEntityID<Caja>(this.Pos.CajaAcumula), arqueo.Fecha);
            else
                arqueoBase = new Common.BL.FacturacionCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).GetUltimoArqueoCajaAntesDeFecha(TipoArqueo.Apertura, IDsHelper.GetEntityID<Caja>(this.Pos.CajaAcumula), arqueo.Fecha);
            
            // A closing needs an opening to close; other non-opening types without one go on with
            // no movements.
            if (tipoArqueoCaja == TipoArqueo.CierreCaja && arqueoBase == null)
                throw new Commons.Exceptions.BusinessException("No se puede Cerrar la caja, no existe una apertura de la misma.", Commons.Exceptions.ExceptionType.Warning);
            
            if (arqueoBase != null)
            {
                // Cheque types and remittances are not carried forward. Each copied line starts
                // with its theoretical amount equal to the previous real amount, so a previous
                // real 500 in cash starts this count at 500 before movements are applied.
                arqueoBase.Valores.Where(x => x.TipoMedioPago.TipoMPago != Utils.TipoMPago.ChequesDiferidos &&
                                          x.TipoMedioPago.TipoMPago != Utils.TipoMPago.ChequesElectronicos &&
                                          x.TipoMedioPago.TipoMPago != Utils.TipoMPago.ChequeFisico &&
                                          x.TipoMedioPago.TipoMPago != Utils.TipoMPago.Remesa)
                                             .ToList()
                                             .ForEach(delegate (ArqueoValorCaja item)
                {
                    var myArqueoCaja = new ArqueoValorCajaDTO();
                    myArqueoCaja.MontoTeorico = item.MontoReal;
                    myArqueoCaja.MontoDiferencia = item.MontoDiferencia;
                    myArqueoCaja.MontoReal = item.MontoReal;
                    myArqueoCaja.Leyenda = item.Leyenda;
                    myArqueoCaja.CopyFrom(item);
                    myArqueoCaja.ArqueoCaja = arqueo;
                    myArqueoCaja.TipoValorArqueo = TipoValorArqueo.Base;
                    arqueo.Valores.Add(myArqueoCaja);
                });
            }
            #endregion

            #region Movimientos

            List<VW_Movimientos_Caja> movimientos;
            if (arqueo.TipoArqueo == TipoArqueo.Apertura)
            {
                if (arqueoBase != null)
                {
                    // For an opening, only remittance movements stamped at exactly the base
                    // closing's date and time are counted.
                    var tipoMovCajaRemesa = Context.EmptyTipoMovimientoCajaSet.Where(x => x.Codigo == "REMESA").Select(x => x.IDTipoMovimientoCaja).FirstOrDefault();
                    movimientos = Context.VW_Movimientos_Caja.Where(x => x.Fecha_Hora == arqueoBase.Fecha && x.ID_Caja == arqueoBase.IDCaja && x.ID_Tipo_Movimiento_Caja == tipoMovCajaRemesa).ToList();
                }
                else
                    movimientos = new List<VW_Movimientos_Caja>(0);
            }
            else
            {
                // For other types, every movement tied to the base opening is counted except those
                // at the opening's own timestamp.
                if (arqueoBase != null)
                    movimientos = Context.VW_Movimientos_Caja.Where(x => x.ID_Arqueo_Apertura == arqueoBase.ID && x.Fecha_Hora != arqueoBase.Fecha).ToList();
                else
                {
                    // A closing without a base already threw above, so only other non-opening
                    // types reach this branch and get an empty list.
                    if (tipoArqueoCaja == TipoArqueo.CierreCaja)
                        throw new Commons.Exceptions.ErrorDeProgramacionException("Si trató de cerrar la caja y el arqueo base en NULL");
                    else
                        movimientos = new List<VW_Movimientos_Caja>(0);
                }
            }

            #endregion

            #region Procesar Movimientos

            foreach (var mov in movimientos)
            {
                // This query over arqueo.Valores is re-evaluated whenever it is enumerated, so
                // lookups later in the same iteration also see lines added in it.
                var valoresArqueoMov = arqueo.Valores.Where(x => x.TipoMedioPago.TipoMPago == mov.Tipo_Medio_Pago);
                // First throws if a movement's payment type is not among the loaded payment types.
                var medioPago = tiposMedioPago.Where(x => x.TipoMPago == mov.Tipo_Medio_Pago).First();
                var valorArqueo = default(ArqueoValorCajaDTO);

                var plan = default(PlanPagos);
                // Card movements are matched to the line for their plan; a card movement tied to
                // an invoice payment but without a plan is treated as an error, otherwise it goes
                // to the card line that has no plan.
                if (medioPago.TipoMPago == Utils.TipoMPago.TarjetaCredito)
                {
                    plan = Context.EmptyPlanPagosSet.Where(x => x.IDPlanPagos == mov.ID_Plan_Pagos).FirstOrDefault();

                    if (plan == null && mov.ID_Factura_Medio_Pago != null)
                    {
                        throw new Commons.Exceptions.ErrorDeProgramacionException(StringUtils.FormatString("Plan de pagos no ingresado en el movimiento de Tipo Tarjeta. Id_mov {0}", mov.ID_Movimiento_Caja));
                    }

                    if (plan != null)
                    {
                        valorArqueo = valoresArqueoMov.Where(x => x.PlanPagos != null && x.PlanPagos.IDPlanPagos == plan.IDPlanPagos).FirstOrDefault();
                    }
                    else
                    {
                        valorArqueo = valoresArqueoMov.Where(x => x.PlanPagos == null).FirstOrDefault();
                    }
                }
                else
                {
                    valorArqueo = valoresArqueoMov.Where(x => x.PlanPagos == null).FirstOrDefault();
                }

                //Si no esta en la lista, agrego a la lista el tipo de medio de pago que nunca hubo pero pudo suceder en periodo
                if (valorArqueo == null)
                {
                    // The new line uses the POS's default billing currency and, for a card with a
                    // plan, the plan's name as its label.
                    valorArqueo = new ArqueoValorCajaDTO();
                    valorArqueo.TipoMedioPago = medioPago;
                    valorArqueo.Moneda = monedas.Where(x => x.ID == Pos.IDMonedaFacturacionDefault).First();
                    valorArqueo.ArqueoCaja = arqueo;
                    valorArqueo.TipoValorArqueo = Utils.TipoValorArqueo.Base;
                    valorArqueo.PlanPagos = plan;
                    valorArqueo.IDPlanPagos = IDsHelper.IdOrNull(plan);
                    valorArqueo.IDTipoDocVale = mov.ID_Tipo_Documento_Vale;
                    if (valorArqueo.TipoMedioPago.TipoMPago == Utils.TipoMPago.TarjetaCredito && plan != null)
                        valorArqueo.Nombre = plan.Nombre;
                    else
                        valorArqueo.Nombre = medioPago.Nombre;
                    arqueo.Valores.Add(valorArqueo);
                }

                // For a manual movement, a positive sign adds to the matched line and a negative
                // one subtracts.
                if (mov.Manual)
                {
                    if (valorArqueo == null)
                        throw new Commons.Exceptions.ErrorDeProgramacionException("El Valor arqueo del comprobante se debió haber creado antes");

                    if (mov.Signo == Utils.Signo.Positivo)
                    {
                        valorArqueo.MontoTeorico += (mov.Monto);
                    }
                    else
                    {
                        valorArqueo.MontoTeorico -=  (mov.Monto);
                        if (arqueo.TipoArqueo != TipoArqueo.Apertura)
                        {
                            // Outside an opening, a negative manual movement is also recorded as a
                            // separate cash line to be paid back, keyed by movement type name plus
                            // voucher number; for example, two withdrawals of 200 and 50 under the
                            // same name and voucher lower the matched line by 250 and leave one
                            // such line at 250.
                            var nombreValorArqueo = mov.Tipo_Mov_Caja_Nombre + " " + mov.Nro_Comprobante;
                            var valorArqueoNuevo = valoresArqueoMov.Where(p => p.TipoValorArqueo == TipoValorArqueo.ManualAReingr && p.Nombre == nombreValorArqueo).FirstOrDefault();

                            if (valorArqueoNuevo == null)
                            {
                                valorArqueoNuevo = new ArqueoValorCajaDTO();
                                valorArqueoNuevo.TipoMedioPago = tiposMedioPago.Where(x => x.TipoMPago == Utils.TipoMPago.Efectivo).First();
                                valorArqueoNuevo.Moneda = monedas.Where(x => x.ID == Pos.IDMonedaFacturacionDefault).First();
                                valorArqueoNuevo.ArqueoCaja = arqueo;
                                valorArqueoNuevo.TipoValorArqueo = Utils.TipoValorArqueo.ManualAReingr;
                                valorArqueoNuevo.Nombre = nombreValorArqueo;
                                valorArqueoNuevo.IDTipoMovCajaManual = mov.ID_Tipo_Movimiento_Caja;
                                valorArqueoNuevo.IDTipoDocVale = null;
                                valorArqueoNuevo.PlanPagos = null;
                                valorArqueoNuevo.IDPlanPagos = null;

                                arqueo.Valores.Add(valorArqueoNuevo);
                            }
                            valorArqueoNuevo.MontoTeorico += (mov.Monto);
                        }
                    }
                }
                else
                {
                    // Other movements add their amount with their sign, e.g. a negative 50 lowers
                    // the line's theoretical amount by 50.
                    valorArqueo.MontoTeorico += (mov.Monto * (mov.Signo == Signo.Negativo ? -1 : 1));
                }
            }

            foreach (var valorDeCaja in arqueo.Valores)
            {
                // Rounding to CIFRAS_REDONDEO digits comes before the zero test below, so residues
                // that round to zero count as zero.
                valorDeCaja.MontoReal = Math.Round(valorDeCaja.MontoReal, CIFRAS_REDONDEO);
                valorDeCaja.MontoTeorico = Math.Round(valorDeCaja.MontoTeorico, CIFRAS_REDONDEO);
            }
            // ToList takes a copy first so items can be removed from Valores without changing the
            // sequence being enumerated; a line is dropped when its theoretical amount is zero,
            // even if its real amount is not.
            arqueo.Valores.Where(x => x.MontoTeorico == 0).ToList().ForEach(delegate (ArqueoValorCajaDTO item) { arqueo.Valores.Remove(item); });
            
            // For an opening this links the previous closing, for other types the opening they are
            // based on, or null when there was none.
            arqueo.AperturaCaja = arqueoBase;
            #endregion

            return arqueo;
        }
    }
}
