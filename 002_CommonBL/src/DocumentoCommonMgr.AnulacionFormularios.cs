/*
 * Voids ranges of pre-printed form numbers and finds the numbering form that covers a given series
 * and number. AnularFormulario checks the range and resolves the POS and the cash opening. It
 * rejects the range if any number in it is already on a printed document or was reprinted, then
 * applies one AnulacionFormulario per number to the Context. When asked, each void is then passed
 * to ExecuteAfterAnulacionFormulario, which reads a configuration parameter to pick an external
 * IShopping interface and report it there. GetFormularioNumerador requires Sucursal to be set.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Text;

using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// Both bounds are inclusive: desde 5 and hasta 7 produce three voids, for numbers 5, 6 and
        /// 7.
        /// </summary>
        public void AnularFormulario(DateTime fecha, string seriePreImpresa, Int64 numeroPreImpresoDesde, Int64 numeroImpresoHasta,
            EntityID<MotivoReimpresionDocumento> motivoID, EntityID<FormularioNumerador> formularioID, EntityID<POS> posID, string comentarios, EntityID<ArqueoCaja> aperturaCaja, bool useGivenApertura, bool llamarInterfazShopping)
        {
            #region args
            // Equal bounds are allowed and void a single number.
            if (numeroImpresoHasta < numeroPreImpresoDesde)
                throw new ErrorDeProgramacionException("El numeroPreImpresoDesde no puede ser mayor al numeroImpresoHasta");
            if (motivoID == null)
                throw new ArgumentNullException("motivoID");
            if (formularioID == null)
                throw new ArgumentNullException("formularioID");
            #endregion

            POS pos = Context.EmptyPOSSet.Where(x => x.IDPOS == posID.ID).FirstOrDefault();
            if (pos == null)
                throw new EntityNotFoundException(typeof(POS), posID.ID);

            // A cash opening is looked up only when none is given and the caller did not ask to
            // keep the given one. With useGivenApertura true and a null aperturaCaja, the voids
            // are stored with a null IDArqueoApertura.
            if (aperturaCaja == null && !useGivenApertura)
            {
                var mgr = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
                Tuple<EntityID<ArqueoCaja>, DateTime> apertura = mgr.GetAperturaCajaActual(pos);
                if (apertura == null)
                    throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.UserException);
                aperturaCaja = new EntityID<ArqueoCaja>(apertura.Item1.ID);
            }

            // The series is upper-cased before the lookups below and before being stored on each
            // void.
            seriePreImpresa = seriePreImpresa.ToUpper();
            var forumlarioUnicoEmpresa = this.Context.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == formularioID.ID).Select(x => x.NroUnicoEmpresa).First();
            // If either the stored form or the given form is numbered company-wide, a document on
            // any form with the same series and a number in the range blocks the void. Otherwise
            // only documents on this form count.
            Int64? existeportiket = this.Context.EmptyDocumentoFormularioSet.Where(x => (x.Formulario.NroUnicoEmpresa || forumlarioUnicoEmpresa || x.IDFormulario == (Int64?)formularioID.ID) && x.SeriePreImp == seriePreImpresa 
                                                                                    && (x.NumeroPreImp >= numeroPreImpresoDesde && x.NumeroPreImp <= numeroImpresoHasta)).Select(x => (Int64?)x.IDDocumento).FirstOrDefault();
            if (existeportiket != null)
                throw new BusinessException(StringUtils.FormatString(Messages.AnularFormulario_DocumentoImpreso, existeportiket),ExceptionType.UserException);

            // This reprint check does not filter by form: any reprint whose original series and
            // number fall in the range blocks the whole void.
            var esreimpreso = this.Context.EmptyReimpresionDocumentoSet.Where(x => x.SeriePreImpOriginal == seriePreImpresa 
                                                                                    && (x.NumeroPreImpOriginal >= numeroPreImpresoDesde && x.NumeroPreImpOriginal <= numeroImpresoHasta)).Select(x => (Int64?)x.IDDocumento).FirstOrDefault();

            if (esreimpreso != null)
                throw new BusinessException(StringUtils.FormatString(Messages.AnularFormulario_DocumentoReimpreso, esreimpreso),ExceptionType.UserException);
            
            
            // Selection data for every number is collected first, so that reporting starts only
            // after all voids have been applied.
            List<AnulacionFormularioSelectionData> anulaciones = new List<AnulacionFormularioSelectionData>();
            for (int i = (int)numeroPreImpresoDesde; i <= numeroImpresoHasta; i++)
            {
                var anulacion = new AnulacionFormulario()
                {
                    IDMotivoReimpresionDocumento = motivoID.ID,
                    IDPOS = posID.ID,
                    FechaHora = fecha,
                    Comentario = comentarios,
                    SeriePreImpOriginal = seriePreImpresa,
                    NumeroPreImpOriginal = i,
                    IDArqueoApertura = (aperturaCaja == null) ? (Int64?)null : aperturaCaja.ID,
                    IDFormulario = formularioID.ID,
                };
                Context.ApplyChanges(anulacion);
                anulaciones.Add((AnulacionFormularioSelectionData)new AnulacionFormularioSelectionData().CreateSelectionDataFromEntity(anulacion));
            }
            // Each void is reported separately, and the string returned by each report is not used
            // here.
            if (llamarInterfazShopping)
            {
                foreach (var anulacion in anulaciones)
                {
                    ExecuteAfterAnulacionFormulario(anulacion);
                }
            }
           
        }

       

        internal string ExecuteAfterAnulacionFormulario(AnulacionFormularioSelectionData anulacion)
        {
            var configMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // The parameter is read from the branch when Sucursal is set, otherwise from the
            // company.
            ParametroInst param = configMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, true);

            // A missing parameter, a parameter with no LOV, or the NONE code means no external
            // program runs and null is returned.
            if (param != null && param.GetLOV() != null && param.GetLOV().Codigo != ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE)
            {
                // A local printer mapping for this form and POS is required, because the document
                // type sent to the interface comes from it.
                Model.MapeoImpresoraLocal mapeoImpresora = configMgr.FindMapeoImpresoraLocal(new EntityID<FormularioNumerador>(anulacion.IDFormulario.Value), new EntityID<POS>(anulacion.IDPos));
                if (mapeoImpresora == null)
                {
                    throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, "Formulario: (" + anulacion.ID + ")"), ExceptionType.ConfigurationException);
                }
                var tipoDoc =Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == mapeoImpresora.IDTipoDocumento).FirstOrDefault();
                if (tipoDoc == null)
                    throw new ErrorDeProgramacionException(String.Format("No se encontró el tipo de documento {0}", mapeoImpresora.IDTipoDocumento));
                IShopping interfaz = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetInterfazShopping(param.GetLOV().Codigo);
                // When no interface exists for the configured code, nothing is reported.
                if (interfaz == null)
                    return null;
                //Obtiene los parámetros que le pasa a la interfaz
                var param2 = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).
                    GetValorParametro(Sucursal, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, true);
                // Only code mappings whose external system name matches the interface's CodeName
                // are passed along.
                List<IMapeoCodigosSistema> codSistemas = 
                    Context.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == interfaz.CodeName).ToList().Cast<IMapeoCodigosSistema>().ToList();
                // The extra parameter string is sent as "" when EXEC_PROG_AFTER_FACTURA_PARAMS has
                // no value for the branch.
                return interfaz.ReportarAnulacionFormulario(anulacion.SerieOriginal,
                                                anulacion.NumeroOriginal, 
                                                tipoDoc.CondicionIVA,
                                                tipoDoc.EsDevolucion,  
                                                anulacion.Fecha,
                                                param2 != null ? param2.GetString() : "",
                                                codSistemas,
                                                Context.Connection);
            }
            return null;
        }

        /// <summary>
        /// Returns null when no form of the branch has the given series as its last printed series,
        /// or when none of their ranges holds the number.
        /// </summary>
        public FormularioNumerador GetFormularioNumerador(string seriePreImpresa, long numeroPreImpreso)
        {
            #region validados

            if (Sucursal == null)
                throw new ArgumentNullException("Sucursal");

            #endregion

            var formumeradores = Context.FormularioNumeradorSet.Where(x => x.IDSucursal == Sucursal.ID && x.UltimaSerieImpresa == seriePreImpresa).OrderBy(x => x.UltimoNumeroImpreso).ToList();

            if (!formumeradores.Any())
                return null;

            // Of the forms whose NumeroInicial..NumeroFinal range holds the number, the one with
            // the highest UltimoNumeroImpreso is returned. For number 150, with forms covering
            // 1–200 (last printed 120) and 100–300 (last printed 140), the second one is chosen.
            var posfilter = formumeradores.Where(x => numeroPreImpreso >= x.NumeroInicial && numeroPreImpreso <= x.NumeroFinal).OrderBy(x => x.UltimoNumeroImpreso).ToList();
            return posfilter.LastOrDefault();

        }


    }
}
