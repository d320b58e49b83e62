/*
 * Validates a cash-register count (arqueo) for the register the current POS accumulates into, and
 * turns the DTO into an ArqueoCaja entity with one ArqueoValorCaja per kept value. SaveArqueoCaja
 * first rejects inconsistent input, then drops values where both amounts are zero. It records a
 * difference movement for each mismatched value on openings and closings, and sums all differences
 * in company currency. The entity and its values are then applied to the shared Context. A closing
 * also takes the next internal Cierre Z number, may take a preprinted form number, totals sales
 * since the opening, and may create remittance movements depending on a branch parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Properties;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using System.Data;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Model;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;


namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {

        /// <summary>
        /// Returns the entity already applied to Context. BusinessException signals rule breaks
        /// shown to the user, and ErrorDeProgramacionException signals inconsistent input. When
        /// deleteFacturasSuspendidas is true, the suspended invoices of this register are listed in
        /// the comments.
        /// </summary>
        internal ArqueoCaja SaveArqueoCaja(ArqueoCajaDTO arqueo, bool deleteFacturasSuspendidas)
        {
            #region Validaciones
            // Negative amounts are accepted only for payment types flagged CierreCajaNegativo.
            if (arqueo.Valores.Where(x => !x.TipoMedioPago.CierreCajaNegativo).Any(x => x.MontoTeorico < 0 || x.MontoReal < 0))
                throw new BusinessException(ExceptionsMsgs.ArqueoCaja_ValoresNegativos);

            // For payment types not requested during the count, the real amount must equal the
            // theoretical one exactly, with no tolerance.
            if (arqueo.Valores.Where(x => !x.TipoMedioPago.SolicitarEnArqueo).Any(x => x.MontoReal != x.MontoTeorico))
                throw new ErrorDeProgramacionException("No puede haber diferencias en valores que no se deben \"Solicitar en Arqueo\"");

            // Except in partial counts, values that are not payment methods may differ by at most
            // 0.1. For example, theoretical 100.00 against real 100.10 passes, while 100.11
            // throws.
            if (arqueo.TipoArqueo != TipoArqueo.Parcial && arqueo.Valores.Any(x => x.TipoValorArqueo != TipoValorArqueo.MedioPago && Math.Abs(x.MontoReal - x.MontoTeorico) > 0.1M))
                throw new ErrorDeProgramacionException("No se puede guardar un arqueo con diferencias en los comprobantes");

            // The same 0.1 tolerance applies to payment-method values whose type is Vale.
            if (arqueo.TipoArqueo != TipoArqueo.Parcial && arqueo.Valores.Any(x => x.TipoValorArqueo == TipoValorArqueo.MedioPago && x.TipoMedioPago.TipoMPago == TipoMPago.Vale && Math.Abs(x.MontoReal - x.MontoTeorico) > 0.1M))
                throw new ErrorDeProgramacionException("No se puede guardar un arqueo con diferencias en los comprobantes");

            if (Pos.CajaAcumula == null)
                throw new ErrorDeProgramacionException("No se puede realizar un arqueo de caja desde un POS que no utiliza CAJA");

            var IDCaja = arqueo.Caja.IDCaja;
            // Both checks are needed because GetValueOrDefault turns a missing register into 0,
            // which could otherwise match.
            if (IDCaja != Pos.IDCajaAcumula.GetValueOrDefault() || Pos.IDCajaAcumula == null)
                throw new ErrorDeProgramacionException("No se puede realizar el arqueo de Caja desde un POS externo a la CAJA");

            // DateTime.Today is midnight, so any time today passes and only earlier days are
            // rejected.
            if (arqueo.Fecha < DateTime.Today)
                throw new BusinessException(Messages.ArqueoCaja_AnteriorAHoy);

            // An opening needs a closed register and a closing needs an open one. Other count
            // types pass in either state.
            bool cajaAbierta = IsCajaDelPOSAbierta();
            if (cajaAbierta && arqueo.TipoArqueo == TipoArqueo.AperturaCaja)
                throw new BusinessException(Messages.ArqueoCaja_CajaAlreadyAbierta);

            if (!cajaAbierta && arqueo.TipoArqueo == TipoArqueo.CierreCaja)
                throw new BusinessException(Messages.ArqueoCaja_CajaAlreadyCerrada);
            #endregion

            //Borra valores no cargados y vacios
            arqueo.Valores.Where(x => x.MontoReal == 0 && x.MontoTeorico == 0).ToList().ForEach(x => arqueo.RemoveValor(x));

            // Runs after zero values are removed. Every remaining payment-method value must have a
            // type, because the loops below read TipoMedioPago.ID.
            if (arqueo.Valores.Where(x => x.TipoValorArqueo == TipoValorArqueo.MedioPago && x.TipoMedioPago == null).Any())
                throw new ErrorDeProgramacionException("Error en los medios de pago. Cierre y vuelva a abrir la pantalla");

            ArqueoValorCajaDTO efectivo =
                arqueo.Valores.Where(x => x.TipoValorArqueo == TipoValorArqueo.MedioPago && x.TipoMedioPago.TipoMPago == TipoMPago.Efectivo && x.Moneda.ID == Empresa.IDMonedaLocal)
                    .FirstOrDefault();
            
            // First throws if the system movement type DIF_CAJA is missing. Every difference
            // movement created below uses it.
            TipoMovimientoCaja tMovCajaDif =
                Context.EmptyTipoMovimientoCajaSet.Where(x => x.InternoSistema && x.Codigo == "DIF_CAJA").First();
            decimal difTotalML = 0;

            // A closing always gets this audit state, whatever the difference amount. It is copied
            // into the entity below.
            if (arqueo.TipoArqueo == TipoArqueo.CierreCaja)
                arqueo.EstadoAuditoria = EstadoAuditoria.ConfirmadoConDiferencia;

            // IDAperturaCaja is null when the DTO references no opening.
            var arqueoBD = new ArqueoCaja()
            {
                Comentarios = arqueo.Comentarios,
                Fecha = arqueo.Fecha,
                IDAperturaCaja = IDsHelper.IdOrNull(arqueo.AperturaCaja),
                IDCaja = arqueo.Caja.ID,
                IDUsuarioResponsable = arqueo.UsuarioResponsable.ID,
                TipoArqueo = arqueo.TipoArqueo,
                EstadoAuditoria = arqueo.EstadoAuditoria,
                ActiveForReplication = true
            };

            if (arqueo.TipoArqueo == TipoArqueo.CierreCaja)
            {
                var docMgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
                // The closing consumes the next internal number of the Cierre Z document type for
                // this branch, and that number becomes the count's series and number.
                var tDoc = docMgr.GetTipoDocumentoInterno(Enums.TipoDocumento_CierreZ_Code);
                var nroDoc = docMgr.GetNextNumeroTipoDocumento(new EntityID<TipoDocumento>(tDoc.ID), Sucursal.GetEntityID());

                var mapeo = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(tDoc.ID), Pos.GetEntityID());

                SerieNumero preimpresoNumero = null;
                // A preprinted number is taken only when a local printer mapping exists for this
                // document type and POS.
                if (mapeo != null)
                    preimpresoNumero = docMgr.GetSiguienteNumeroPreimpreso(new EntityID<FormularioNumerador>(mapeo.IDImpresoraVirtual.Value), true, true);

                arqueoBD.NumeroInterno = nroDoc.Numero;
                arqueoBD.SerieInterna = nroDoc.Serie;

                if (preimpresoNumero != null)
                {
                    // Links the preprinted form number and the internal number to the opening
                    // count. This needs arqueo.AperturaCaja to be set.
                    var numeradorCierreZ = new DocumentoFormularioOtros()
                    {
                        IDTipoDocumento = tDoc.ID,
                        Detalle = tDoc.Nombre,
                        IDSucursal = Sucursal.ID,
                        IDPos = Pos.ID,
                        IDFormularioNumerador = mapeo.IDImpresoraVirtual.Value,
                        FormularioSerie = preimpresoNumero.Serie,
                        FormularioNumero = preimpresoNumero.Numero,
                        DocumentoSerie = nroDoc.Serie,
                        DocumentoNumero = nroDoc.Numero,
                        IDArqueoApertura = arqueo.AperturaCaja.ID
                    };
                    Context.ApplyChanges(numeradorCierreZ);
                }
            }


            ProductoCommonMgr productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Every differing value adds real minus theoretical, converted to company currency, to
            // difTotalML. For example, real 95 against theoretical 100 in local currency adds -5.
            // Partial counts accumulate the total but create no movements.
            foreach (ArqueoValorCajaDTO dif in arqueo.Valores)
            {
                if (dif.MontoTeorico != dif.MontoReal)
                {
                    difTotalML += productoMgr.ConvertPrecio(dif.MontoReal - dif.MontoTeorico, dif.Moneda.GetEntityID(), Empresa.Moneda.GetEntityID(), false);

                    if (arqueo.TipoArqueo == TipoArqueo.AperturaCaja || arqueo.TipoArqueo == TipoArqueo.CierreCaja)
                    {
                        // Monto keeps the sign of real minus theoretical, so a shortfall is
                        // negative. ArqueoApertura links the new entity only for openings.
                        MovimientoCaja movCaja = new MovimientoCaja()
                        {
                            IDCaja = IDCaja,
                            Descripcion = dif.Nombre,
                            FechaHora = arqueo.Fecha,
                            IDMoneda = dif.Moneda.ID,
                            IDTipoMedioPago = dif.TipoMedioPago.ID,
                            IDTipoMovimientoCaja = tMovCajaDif.ID,
                            IDPlanPagos = dif.GetIdPlanPagos(),
                            Monto = dif.MontoReal - dif.MontoTeorico,
                            ArqueoApertura = arqueo.TipoArqueo == TipoArqueo.AperturaCaja ? arqueoBD : null,
                            IDTipoDocVale = dif.IDTipoDocVale,
                        };
                        CreateMovimientoCaja(movCaja, arqueo.TipoArqueo == TipoArqueo.AperturaCaja);
                    }
                }
            }

            // The summed company-currency difference is written back to the DTO and onto the
            // entity.
            arqueo.MontoDiferencia = difTotalML;
            arqueoBD.MontoDiferencia = arqueo.MontoDiferencia;

            Context.ApplyChanges(arqueoBD);

            //guardo los valores
            ProductoCommonMgr precioMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Each kept value is stored with its amounts in its own currency and converted to
            // company currency.
            foreach (ArqueoValorCajaDTO valor in arqueo.Valores)
            {
                ArqueoValorCaja valorBD = new ArqueoValorCaja()
                {
                    IDMoneda = valor.Moneda.ID,
                    IDTipoMedioPago = IDsHelper.IdOrNull(valor.TipoMedioPago),
                    MontoReal = valor.MontoReal,
                    MontoRealML = precioMgr.ConvertPrecio(valor.MontoReal, valor.Moneda.GetEntityID(), Empresa.Moneda.GetEntityID(), false),
                    MontoTeorico = valor.MontoTeorico,
                    MontoTeoricoML = precioMgr.ConvertPrecio(valor.MontoTeorico, valor.Moneda.GetEntityID(), Empresa.Moneda.GetEntityID(), false),
                    TipoValorArqueo = valor.TipoValorArqueo,
                    Nombre = valor.Nombre,
                    IDTipoDocVale = valor.IDTipoDocVale,
                };
                // An explicit IDPlanPagos wins, and otherwise the ID is taken from the PlanPagos
                // entity, or null when that is absent.
                if (valor.IDPlanPagos.HasValue)
                    valorBD.IDPlanPagos = valor.IDPlanPagos;
                else
                    valorBD.IDPlanPagos = IDsHelper.IdOrNull(valor.PlanPagos);


                // Zero means no manual movement type, so the field is left unset.
                if(valor.IDTipoMovCajaManual != 0 )
                    valorBD.IDTipoMovCajaManual = valor.IDTipoMovCajaManual;

                // Each value is both added to the entity's collection and applied to Context on
                // its own.
                arqueoBD.Valores.Add(valorBD);

                Context.ApplyChanges(valorBD);
            }

            if (deleteFacturasSuspendidas)
            {
                String docApagar = "";

                // Only suspended, non-deleted invoices of this company and branch whose POS
                // accumulates into the same register are collected.
                Context.EmptyFacturaSet.FilterEmpresaAndBorrados(Empresa).
                    Where(x => x.Suspendida == true && x.IDSucursal == Sucursal.ID && x.POS.IDCajaAcumula == Pos.IDCajaAcumula)
                    .ToList().ForEach(x =>
                    {
                        // Builds a list like "A-1#A-2#", with a trailing separator.
                        docApagar += x.SerieYNroInterno + "#" ;
                    });

                // The chained assignment updates the DTO's comments as well as the entity's, and
                // it does so only when at least one invoice was found.
                if (!StringUtils.IsNullOrWhiteSpace(docApagar))
                    arqueoBD.Comentarios = arqueo.Comentarios += Environment.NewLine + "Transacciones Confirmadas no Facturadas: " + docApagar;


            }





            if (arqueo.TipoArqueo == TipoArqueo.CierreCaja)
            {
                // Total sales are computed from the opening this closing refers to.
                arqueoBD.TotalVentasML = CalculateTotalVentasML(arqueo.AperturaCaja.ID);

                ParametroInst p = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, ParametrosCodes.TRANSF_SALDO_CIERRE_CAJA, true);
                // Remittance movements are created only when the parameter exists and its value is
                // not the one for transferring the balance. A missing parameter creates none.
                if (p != null && p.GetLOV().Codigo != ParametrosValues.TRANSF_SALDO_CIERRE_CAJA_Transfiere)
                {
                    List<ArqueoValorCajaDTO> valoresParaRemesa = GetValoresParaRemesa(arqueo);
                    CreateMovimientosCajaRemesa(valoresParaRemesa, Messages.CierreCaja_MovimientosRemesaDesc, true, arqueoBD.Fecha);
                }
            }

            return arqueoBD;
        }
    }
}
