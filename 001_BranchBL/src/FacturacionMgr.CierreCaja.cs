/*
 * Handles cash-register tasks for the current point of sale. It checks whether the register is
 * open, records the delivery of closing counts, and detects counts with unaudited final
 * differences. It also seeds a new count's values from the last earlier count, and checks that a
 * manual invoice's number fits the dates of invoices around it. Lookups of openings and earlier
 * counts go through FacturacionCommonMgr, built from this manager's context, user, company and
 * branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons.Properties;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL;
using System.Transactions;
using MileLio.Commons.Interfaces;
using System.Data;

namespace MileLio.Branch.BL
{
	public partial class FacturacionMgr : BranchBLManager
	{
		#region Cierre de Caja
		/// <summary>
		/// The register counts as open when an opening is found for this POS.
		/// </summary>
		public bool IsCajaDelPOSAbierta()
		{
			return this.GetAperturaCajaActual() != null;
		}

		public Tuple<EntityID<ArqueoCaja>, DateTime> GetAperturaCajaActual()
		{
			FacturacionCommonMgr facturacionCommonMgr = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
			return facturacionCommonMgr.GetAperturaCajaActual(this.Pos);
		}

		internal void SaveEntregasCajas(List<EntityID<ArqueoCaja>> cierresCaja, DateTime fecha, string comentarios)
		{
			// A null list is a no-op, so no delivery is recorded.
			if (cierresCaja == null)
				return;
			// Each closing is checked before it is updated; if a later entry throws, earlier
			// entries have already been passed to ApplyChanges.
			foreach (var cierreCaja in cierresCaja) {
				ArqueoCaja cc = this.Context.EmptyArqueoCajaSet.FirstOrDefault(x => x.IDArqueoCaja == cierreCaja.ID);
				if (cc == null)
					throw new EntityNotFoundException(typeof(ArqueoCaja), cierreCaja.ID);
				if (cc.TipoArqueo != TipoArqueo.Cierre)
					throw new BusinessException(Messages.EntregaCaja_ArqueoDebeSerCierre, ExceptionType.UsuarioPorDatos);
				// A closing counts as already delivered if it has a delivery date or non-blank
				// delivery comments.
				if (cc.FechaEntrega.HasValue || !StringUtils.IsNullOrWhiteSpace(cc.ComentariosEntrega))
					throw new BusinessException(Messages.EntregaCaja_CierreYaEntregado, ExceptionType.UsuarioPorDatos);
				cc.FechaEntrega = fecha;
				cc.ComentariosEntrega = comentarios;
				this.Context.ApplyChanges<ArqueoCaja>(cc);
			}
		}

		internal bool HayArqueosConDiferenciasNoAuditados()
		{
			// With no accumulating register set on the POS, there is nothing to audit.
			if (!this.Pos.IDCajaAcumula.HasValue)
				return false;
			// Projecting to long? makes FirstOrDefault return null when no row matches, so
			// HasValue tells whether any count is in the final-difference state.
			return this.Context.EmptyArqueoCajaSet
				.Where(x => x.IDCaja == this.Pos.IDCajaAcumula && x.tEstadoAuditoria == (int)EstadoAuditoria.ConDiferenciaFinal)
				.Select(x => (long?)x.IDArqueoCaja).FirstOrDefault().HasValue;
		}

		internal void AddValoresUltimoArqueoToNewArqueo(ArqueoCajaDTO newArqueo)
		{
			var ultimoCierre = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).
				GetUltimoArqueoCajaAntesDeFecha(null, newArqueo.Caja.GetEntityID(), newArqueo.Fecha);
            List<long?> planesPagoACargar = ultimoCierre.Valores.Where(x => x.IDPlanPagos != null).Select(x => x.IDPlanPagos).ToList();
            if (planesPagoACargar.Any())
                (from x in this.Context.EmptyPlanPagosSet where planesPagoACargar.Contains(x.IDPlanPagos) select x).ToList();
			foreach (var valor in ultimoCierre.Valores) {
				// A value matches on type, payment plan, voucher type, manual movement type (null
				// taken as 0), name, payment medium and currency.
				var nvValor = newArqueo.Valores.Where(x => x.TipoValorArqueo == valor.TipoValorArqueo &&
					x.IDPlanPagos == valor.IDPlanPagos &&
					x.IDTipoDocVale == valor.IDTipoDocVale &&
					x.IDTipoMovCajaManual == (valor.IDTipoMovCajaManual ?? 0) &&
					x.Nombre == valor.Nombre &&
					IDsHelper.IdOrNull(x.TipoMedioPago) == valor.IDTipoMedioPago &&
					x.Moneda.ID == valor.IDMoneda
					).FirstOrDefault();
				// Values missing from the new count are added with the previous count's keys.
				if (nvValor == null) {
					nvValor = new ArqueoValorCajaDTO() {
						TipoValorArqueo = valor.TipoValorArqueo,
						PlanPagos = valor.PlanPagos,
						IDTipoDocVale = valor.IDTipoDocVale,
						Nombre = valor.Nombre,
						IDTipoMovCajaManual = valor.IDTipoMovCajaManual ?? 0,
						TipoMedioPago = valor.TipoMedioPago,
						Moneda = valor.Moneda
					};
					newArqueo.Valores.Add(nvValor);
				}
				// Only MontoReal is carried over; other fields of a matched value stay as they
				// are.
				nvValor.MontoReal = valor.MontoReal;
			}
		}

		public void CheckFacturaManualSerieNumeroFecha( Factura factura)
		{
			ParametroInst pCheckFechaDoc = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal)
				.GetValorParametro(this.Sucursal, ParametrosCodes.CONTROL_FECHA_DOCUMENTO_MANUAL, true);
			// A missing parameter is treated as a setup error, even when the check would be off.
			if (pCheckFechaDoc == null) {
				throw new ErrorDeProgramacionException("No se definió el parametro 'CONTROL_FECHA_DOCUMENTO_MANUAL'");
			}
			// Numbers must follow dates within a branch, document type and series. For example, if
			// this invoice is number 100, a number 99 dated past this date's ceiling is rejected
			// first. Failing that, a number 101 dated before its floor is rejected.
			if (pCheckFechaDoc.GetBoolean()) {
				var idsucursal = factura.ReferenceID(x => x.Sucursal);
				var fechaDocCeiling = DateTimeUtil.GetDateCeiling(factura.FechaDocumento);
				var fechaDocFloor = DateTimeUtil.GetDateFloor(factura.FechaDocumento);

				var r = this.Context.EmptyFacturaSet.Where(x => 
					x.FechaDocumento > fechaDocCeiling &&
					x.IDSucursal == idsucursal &&
					x.IDTipoDocumento == factura.IDTipoDocumento &&
					x.SerieInterna == factura.SerieInterna &&
					x.NumeroInterno < factura.NumeroInterno
					).Select(x => new { x.FechaDocumento, x.SerieInterna, x.NumeroInterno }).FirstOrDefault();
				if (r == null) {
					r = this.Context.EmptyFacturaSet.Where(x =>
						x.FechaDocumento < fechaDocFloor &&
						x.IDSucursal == idsucursal &&
						x.IDTipoDocumento == factura.IDTipoDocumento &&
						x.SerieInterna == factura.SerieInterna &&
						x.NumeroInterno > factura.NumeroInterno
						).Select(x => new { x.FechaDocumento, x.SerieInterna, x.NumeroInterno }).FirstOrDefault();
					if (r != null) {
						throw new BusinessException(
							StringUtils.FormatString(ExceptionsMsgs.Facturacion_Manual_Existe_NumeroPosteriorYFechaAnterior, r.SerieInterna, r.NumeroInterno, r.FechaDocumento), 
							ExceptionType.UsuarioPorDatos);
					}
				} else {
					throw new BusinessException(
						StringUtils.FormatString(ExceptionsMsgs.Facturacion_Manual_Existe_NumeroAnteriorYFechaPosterior, r.SerieInterna, r.NumeroInterno, r.FechaDocumento), 
						ExceptionType.UsuarioPorDatos);
				}
			}
		}

		#endregion

	}
}
