/*
 * Creates the point-of-sale credit-card validator and runs a few card-payment and document
 * helpers. It reads shared state (Pos, Sucursal, Empresa, CallerUser). CreateCreditValidator
 * builds a configuration from the POS voucher printer, branch and company data and branch
 * parameters. It then loads the external code mappings for the chosen validator, with
 * branch-specific rows replacing general ones, and creates the concrete validator from the
 * parameter's LOV code. GetCreditValidatorBehaviour uses the same code switch but only returns a
 * static behaviour. Each public method passes any exception to BLExceptionHandler.HandleException
 * and throws what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Entities.Utils;
using MileLio.Commons.CreditValidations;

namespace MileLio.Branch.BL
{
    public partial class BranchFacade : CommonFacade
    {
        //validador
        public CreditValidator CreateCreditValidator(ParametroInst Param_VALIDADOR_TX_CREDITO, bool editable = false)
        {
            try
            {
                // The printer is looked up for the current POS before the parameter is checked, so
                // this lookup runs even when no validator is configured.
                MapeoImpresoraLocal mapeoImpresora = GetMapeoImpresoraVouchersTC(Pos.ID);
                // The editable flag unlocks amount, installments, currency and plan together,
                // while the operation is never editable. With address "Main 1" and a blank phone,
                // DirTelImpresion becomes "Main 1 - Tel: ".
                CreditValidatorConfig creditValConf = new CreditValidatorConfig
                {
                    ImrimirTransaccion = true,
                    NombreImpresora = mapeoImpresora.NombreImpresoraSistema,
                    NombreComercio = Sucursal.Nombre,
                    NroRegistroImpositivo = Empresa.NroRegImpositivo,
                    DirTelImpresion = Sucursal.Direccion + " - Tel: " + (!Sucursal.Telefono1.IsNullOrWhiteSpace() ? Sucursal.Telefono1 : ""),
                    Empresa = Empresa.CodigoValidacionTC,
                    Sucursal = Sucursal.CodigoValidacionTC,
                    Caja = Pos.CodigoValidacionTC,
                    DireccionIPServidorCentral = GetValorParametro(Sucursal, ParametrosCodes.SERVER_SWITCH_FINANCIERO, true).GetString(),
                    RutaArchivoConexion = GetValorParametro(Sucursal, ParametrosCodes.RUTA_ARCH_CONECION_VAL_TC, true).GetString(),
                    ModificarMonto = editable,
                    ModificarCuota = editable,
                    ModificarMoneda = editable,
                    ModificarPlan = editable,
                    ModificarOperacion = false
                };

                // A null parameter, a parameter with no LOV, or the NONE code all count as not
                // configured and raise the same BusinessException.
                if ((Param_VALIDADOR_TX_CREDITO == null) || (Param_VALIDADOR_TX_CREDITO.GetLOV() == null) || (Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_NONE))
                    throw new BusinessException(string.Format(ExceptionsMsgs.ParameterNotConfigured, ParametrosCodes.VALIDADOR_TX_CREDITO));

                // The LOV code is used as the external system name, so mappings match only when
                // SistemaExterno.Nombre equals it exactly.
                string cod = Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo;
                // This takes rows for this branch plus general rows with no branch. ToList runs
                // the query before Cast, so the cast to IMapeoCodigosSistema happens in memory and
                // not in the database query.
                creditValConf.ListaMapeos = CreateNewContext().EmptyMapeoCodigosSistemaSet
                                                              .Where(x => x.SistemaExterno.Nombre == cod && (x.IDSucursal == Sucursal.ID || x.IDSucursal == null))
                                                              .ToList()
                                                              .Cast<IMapeoCodigosSistema>()
                                                              .ToList();

                // These are the MileLio codes the branch defines itself. They decide which general
                // rows are dropped below.
                List<string> confParticular = creditValConf.ListaMapeos
                                                            .Where(x => x.IDSucursal == Sucursal.ID)
                                                            .Select(x => x.CodigoMileLio)
                                                            .ToList();

                // A branch row replaces the general row for the same code. For example, general
                // rows for codes 1 and 2 plus a branch row for code 1 leave the branch row for 1
                // and the general row for 2.
                creditValConf.ListaMapeos.RemoveAll(x => x.IDSucursal == null && confParticular.Contains(x.CodigoMileLio));

                CreditValidator creditValidator;
                // The MOC case compares against MOCCreditValidator.Code rather than a
                // ParametrosValues constant. Any code with no branch here is treated as a
                // programming error.
                if (Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_TransAct)
                    creditValidator = new MileLio.CreditValidation.TransAct.TransActWrapper(creditValConf);
                else if (Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo == MileLio.CreditValidation.MOC.MOCCreditValidator.Code)
                    creditValidator = new MileLio.CreditValidation.MOC.MOCCreditValidator(creditValConf);
                else if (Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_LAPOS_INGENICO)
                    creditValidator = new MileLio.CreditValidation.LAPOS.LAPOSWrapperIngenico(creditValConf);
                else if (Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_LAPOS_VERIFONE)
                    creditValidator = new MileLio.CreditValidation.LAPOS.LAPOSWrapperVerifone(creditValConf);
                else
                    throw new ErrorDeProgramacionException("No se definió el tipo de validador financiero para el parámetro: " + Param_VALIDADOR_TX_CREDITO.GetLOV().Codigo);

                return creditValidator;
            }
            catch (Exception ex) { throw BLExceptionHandler.HandleException(ex); }
        }
        /// <summary>
        /// Returns the behaviour declared by the validator type without building a configuration or
        /// querying mappings. Both LAPOS variants share LAPOSWrapperGeneric's behaviour.
        /// </summary>
        public CreditValidatorBehaviour GetCreditValidatorBehaviour(ParametroInst CreditValidationParam)
        {
            try
            {
                // The ArgumentNullException is raised inside the try, so it also passes through
                // BLExceptionHandler.HandleException.
                if (CreditValidationParam == null)
                    throw new ArgumentNullException("CreditValidationParam");

                ParametroInst param = CreditValidationParam;

                if ((param == null) || (param.GetLOV() == null) || (param.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_NONE))
                    throw new BusinessException(string.Format(ExceptionsMsgs.ParameterNotConfigured, ParametrosCodes.VALIDADOR_TX_CREDITO));
                if (param.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_TransAct)
                    return MileLio.CreditValidation.TransAct.TransActWrapper.GetCreditValidatorBehaviour();
                else if (param.GetLOV().Codigo == MileLio.CreditValidation.MOC.MOCCreditValidator.Code)
                    return MileLio.CreditValidation.MOC.MOCCreditValidator.GetCreditValidatorBehaviour();
                else if (param.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_LAPOS_INGENICO)
                    return MileLio.CreditValidation.LAPOS.LAPOSWrapperGeneric.GetCreditValidatorBehaviour();
                else if (param.GetLOV().Codigo == ParametrosValues.VALIDADOR_TX_CREDITO_LAPOS_VERIFONE)
                    return MileLio.CreditValidation.LAPOS.LAPOSWrapperGeneric.GetCreditValidatorBehaviour();
                else
                    throw new ErrorDeProgramacionException("No se definió el tipo de validador financiero para el parámetro: " + param.GetLOV().Valor);
            }
            catch (Exception ex) { throw BLExceptionHandler.HandleException(ex); }
        }
        /// <summary>
        /// Marks a card payment as returned by stamping TarjetaCreditoFechaDevuelto with the local
        /// current time.
        /// </summary>
        public void SetMPTarjetaCreditoDevuleto(EntityID<FacturaMedioPago> medioPago)
        {
            try
            {
                using (MileLioEntities _context = CreateNewContext())
                {
                    // SingleOrDefault throws if more than one row has this ID. A missing row ends
                    // with an ArgumentNullException naming medioPago.
                    FacturaMedioPago mp = _context.EmptyFacturaMedioPagoSet.SingleOrDefault(x => x.IDFacturaMediopago == medioPago.ID);
                    if (mp == null)
                        throw new ArgumentNullException("medioPago");
                    // Tracking starts before the date is set, so the change is recorded and
                    // written by SaveChanges.
                    mp.StartTracking();
                    mp.TarjetaCreditoFechaDevuelto = DateTime.Now;
                    _context.SaveChanges();
                }
            }
            catch (Exception ex) { throw BLExceptionHandler.HandleException(ex); }
        }

        #region mantener Oct2017
        /// <summary>
        /// Takes TransAct document numbers from an internal numerator named TRANSACT_DOCS, one per
        /// branch.
        /// </summary>
        public SerieNumero GetNextNroDocumentoForTransAct()
        {
            try
            {
                using (MileLioEntities _context = CreateNewContext())
                {
                    FormularioNumerador formularioNum = _context.EmptyFormularioNumeradorSet.Where(x => x.InternoSistema == true && x.Nombre == "TRANSACT_DOCS" && x.IDSucursal == Sucursal.ID).FirstOrDefault();
                    // On first use the numerator is created with series "A" and last number 0. It
                    // is saved at once, so GetEntityID below refers to a stored row.
                    if (formularioNum == null)
                    {
                        formularioNum = new FormularioNumerador
                        {
                            Nombre = "TRANSACT_DOCS",
                            UltimaSerieImpresa = "A",
                            UltimoNumeroImpreso = 0,
                            IDSucursal = Sucursal.ID,
                            InternoSistema = true
                        };
                        _context.ApplyChanges(formularioNum);
                        _context.SaveChanges();
                    }
                    // The next number comes from DocumentoCommonMgr, which shares this context.
                    // The numerator just created is therefore visible to it.
                    return new DocumentoCommonMgr(_context, CallerUser, Empresa, Sucursal).GetSiguienteNumeroPreimpreso(formularioNum.GetEntityID(), false, true);
                }
            }
            catch (Exception ex) { throw BLExceptionHandler.HandleException(ex); }
        }
        /// <summary>
        /// The context comes from qHelper rather than a new one. Disposal is left to
        /// DisposeIfNeeded.
        /// </summary>
        public IdentificacionTarjetaBanco CheckBINTarjeta(string bin, QueryHelper qHelper)
        {
            MileLioEntities _context = GetContext(qHelper);
            try
            {
                return new ConfiguracionMgr(_context, CallerUser, Sucursal, Pos).CheckBINTarjeta(bin);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // Runs in finally, so cleanup happens whether the BIN check succeeds or throws.
                DisposeIfNeeded(qHelper, _context);
            }
        }
        /// <summary>
        /// ConfiguracionMgr records the BIN identification in the context. Nothing is written until
        /// the SaveChanges that follows.
        /// </summary>
        public void SaveIdentificacionTarjetaBanco(EntityID<Banco> banco, EntityID<TarjetaCredito> tarjeta, EntityID<Pais> pais, string bin, int largoNumero)
        {
            try
            {
                using (MileLioEntities _context = CreateNewContext())
                {
                    new ConfiguracionMgr(_context, CallerUser, Sucursal, Pos).SaveIdentificacionTarjetaBanco(banco, tarjeta, pais, bin, largoNumero);
                    _context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// The query is always limited to the current branch. The caller's filters are passed
        /// through to DocumentoCommonMgr.GetRemitosByFilter, and the final argument is fixed to
        /// true.
        /// </summary>
        public List<RemitoSelectionData> GetRemitosNoFacturadosByFilter(
                EntityID<TipoDocumento> tipoDoc, EntityID<Deposito> depositoOrigen, EntityID<Sucursal> sucursalDestino, EstadoRemito? estado
                , DateTime? envioDesde, DateTime? envioHasta, EntityID<Cliente> cliente)
        {
            try
            {
                using (MileLioEntities _context = CreateNewContext())
                {
                    // The result is built inside the using block, so the list is complete before
                    // the context is disposed.
                    return new DocumentoCommonMgr(_context, CallerUser, Empresa, Sucursal)
                                    .GetRemitosByFilter(
                                     null
                                    , Sucursal.GetEntityID()
                                    , depositoOrigen
                                    , sucursalDestino
                                    , estado, envioDesde, envioHasta, cliente, tipoDoc, null, null, true
                                    );
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
    }
}
