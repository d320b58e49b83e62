using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Documentos en el POS: menu de tipos de documento, vales y numeradores de formularios.
    /// </summary>
    internal class DocumentoMgr : BranchBLManager
    {
        internal DocumentoMgr(MileLioEntities context, Usuario callerUser, Sucursal sucursal, POS pos)
            : base(context, callerUser, sucursal, pos)
        {
        }

        #region Menu de documentos

        /// <summary>
        /// Los tipos de documento de esa clase configurados en el menu del POS.
        /// </summary>
        internal List<ConfiguracionMenuPOS> GetConfiguracionMenu(TipoDoc tipoDoc, bool includeTipoDocumentoImage, bool? onlyTiposDocManual)
        {
            var query = Context.EmptyConfiguracionMenuPOSSet
                               .Include(x => x.TipoDocumento)
                               .Include(x => x.Moneda)
                               .Where(x => x.IDPOS == Pos.ID && !x.TipoDocumento.Borrado && x.TipoDocumento.tTipo == (int)tipoDoc);
            // A null value keeps both manual and non-manual document types.
            if (onlyTiposDocManual.HasValue)
                query = query.Where(x => x.TipoDocumento.Manual == onlyTiposDocManual.Value);

            List<ConfiguracionMenuPOS> res = query.ToList();
            // The menu image is loaded item by item after the query, and only when asked for.
            if (includeTipoDocumentoImage)
                res.ForEach(x => Context.LoadPropertiesIfNull(x.TipoDocumento, t => t.ImagenMenu));
            return res;
        }

        /// <summary>
        /// El tipo de documento con que el POS factura por defecto (el primero de su menu si no tiene uno).
        /// </summary>
        internal ConfiguracionMenuPOS GetTipoDocumentoDefaultForFacturacion()
        {
            var menu = GetConfiguracionMenu(TipoDoc.FACTURA, false, null);
            // Falls back to the first menu entry when the POS default is not in the menu, and
            // returns null when the menu is empty. The menu has no OrderBy, so "first" is whatever
            // the store returns.
            return menu.FirstOrDefault(x => x.IDTipoDocumento == Pos.IDTipoDocumentoFacturacionDefault) ?? menu.FirstOrDefault();
        }

        /// <summary>
        /// De los tipos dados, el del ultimo documento impreso en el POS.
        /// </summary>
        internal TipoDocumento GetLastTipoDocumentoImpreso(List<TipoDocumento> tiposDoc)
        {
            // Null or empty input returns null without querying.
            if (tiposDoc == null || !tiposDoc.Any()) return null;

            List<long> ids = tiposDoc.Select(x => x.ID).ToList();
            // Only printed documents count, and the latest FechaImpresion wins. The nullable
            // projection makes no match come back as null instead of 0.
            long? idTipo = Context.EmptyDocumentoSet
                                  .Where(x => x.IDPOS == Pos.ID && x.FechaImpresion != null && ids.Contains(x.IDTipoDocumento))
                                  .OrderByDescending(x => x.FechaImpresion)
                                  .Select(x => (long?)x.IDTipoDocumento)
                                  .FirstOrDefault();
            // First cannot fail here, because idTipo was drawn from the ids of tiposDoc.
            return idTipo.HasValue ? tiposDoc.First(x => x.ID == idTipo.Value) : null;
        }

        #endregion

        #region Vales

        /// <summary>
        /// Un vale vencido se usa sin autorizacion si no pasaron mas dias que los del parametro DIAS_ACEPT_VALE_VENC.
        /// </summary>
        internal bool CanUseValeVencidoAutomaticamente(Vale vale)
        {
            if (vale == null) throw new ArgumentNullException("vale");
            if (!vale.Vencido) return true;

            ParametroInst dias = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, ParametrosCodes.DIAS_ACEPT_VALE_VENC, true);
            // If the parameter is missing, no expired vale is used without authorization.
            if (dias == null) return false;
            // The limit is inclusive: with DIAS_ACEPT_VALE_VENC at 5, a vale 5 days overdue is
            // accepted and one 6 days overdue is not.
            return vale.DiasVencidos <= dias.GetInt();
        }

        /// <summary>
        /// Los vales de los clientes con ese documento de identidad.
        /// </summary>
        internal List<ValeSelectionData> GetVales(string documentoIdentidad, bool includeCancelados, bool includeUtilizados)
        {
            if (StringUtils.IsNullOrWhiteSpace(documentoIdentidad)) throw new ArgumentNullException("documentoIdentidad");

            // Trimmed so surrounding spaces do not cause a miss. Clients are resolved first, then
            // their vales are limited to this company.
            string doc = documentoIdentidad.Trim();
            List<long> clientes = Context.EmptyClienteSet.OfType<ClienteRetail>()
                                         .Where(x => x.DocumentoIdentidad == doc)
                                         .Select(x => x.IDCliente)
                                         .ToList();

            var query = Context.EmptyValeSet.Where(x => clientes.Contains(x.IDCliente) && x.IDEmpresa == Empresa.ID);
            if (!includeCancelados)
                query = query.Where(x => x.FechaCancelacion == null);
            if (!includeUtilizados)
                query = query.Where(x => x.FechaUso == null);

            // Only ids are read from the store; ValeSelectionData is built in memory after ToList,
            // ordered by document date.
            return query.OrderBy(x => x.FechaDocumento)
                        .Select(x => x.IDDocumento)
                        .ToList()
                        .Select(id => new ValeSelectionData { ID = id })
                        .ToList();
        }

        /// <summary>
        /// Crea un vale del cliente por el monto dado, con el vencimiento de su tipo de documento.
        /// </summary>
        internal Vale CreateVale(EntityID<Cliente> idCliente, EntityID<Moneda> idMoneda, decimal montoIVAInc, DateTime fechaDoc, EntityID<TipoDocumento> idTipoDoc, SerieNumero numero)
        {
            if (idCliente == null) throw new ArgumentNullException("idCliente");
            if (idMoneda == null) throw new ArgumentNullException("idMoneda");
            if (idTipoDoc == null) throw new ArgumentNullException("idTipoDoc");
            // Zero and negative amounts are rejected.
            if (montoIVAInc <= 0) throw new BusinessException(Literales.Vale_MontoInvalido, ExceptionType.Validation);

            TipoDocumento tipoDoc = Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == idTipoDoc.ID);
            // Expiry counts from the date part of fechaDoc, so 15:30 plus DiasVencimiento 30 lands
            // at midnight 30 days later. MontoSinIVA takes the same amount. Without a numero the
            // vale gets serie "TEMP" and number 0.
            var vale = new Vale
            {
                IDCliente = idCliente.ID,
                IDMoneda = idMoneda.ID,
                IDTipoDocumento = tipoDoc.ID,
                IDEmpresa = Empresa.ID,
                IDSucursal = Sucursal.ID,
                IDPOS = Pos.ID,
                FechaDocumento = fechaDoc,
                Vencimiento = fechaDoc.Date.AddDays(tipoDoc.DiasVencimiento),
                MontoIVAInc = montoIVAInc,
                MontoSinIVA = montoIVAInc,
                SerieInterna = numero != null ? numero.Serie : "TEMP",
                NumeroInterno = numero != null ? numero.Numero : 0
            };
            Context.ApplyChanges(vale);
            return vale;
        }

        /// <summary>
        /// Crea el vale manual (preimpreso, con su serie y numero) que entrega la factura.
        /// </summary>
        internal Vale CreateValeManual(Factura factura, EntityID<Moneda> idMoneda, EntityID<TipoDocumento> idTipoDoc, decimal monto, SerieNumero numero)
        {
            if (factura == null) throw new ArgumentNullException("factura");
            if (numero == null) throw new ArgumentNullException("numero");
            // A vale needs a client, so an invoice without one is rejected before anything is
            // created.
            if (!factura.IDCliente.HasValue) throw new BusinessException(Literales.Vale_SinCliente, ExceptionType.Validation);

            Vale vale = CreateVale(new EntityID<Cliente>(factura.IDCliente.Value), idMoneda, monto, factura.FechaDocumento, idTipoDoc, numero);
            // Links the new vale to the invoice; like the vale itself, this is only applied to the
            // context and not saved.
            factura.ValeAutoGenerado = vale;
            return vale;
        }

        #endregion

        #region Numeradores

        /// <summary>
        /// Cambio de libreta de formularios preimpresos: el numerador sigue desde la serie y el numero dados.
        /// </summary>
        internal void CambioLibreta(EntityID<FormularioNumerador> form, string serie, long numero)
        {
            if (form == null) throw new ArgumentNullException("form");
            if (StringUtils.IsNullOrWhiteSpace(serie)) throw new ArgumentNullException("serie");
            if (numero <= 0) throw new ArgumentNullException("numero");

            // Looked up by IDImpresora matching the given id; no match throws
            // EntityNotFoundException.
            FormularioNumerador numerador = Context.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == form.ID).FirstOrDefault();
            if (numerador == null)
                throw new EntityNotFoundException(typeof(FormularioNumerador), form.ID);

            // Tracking starts before the edits so the self-tracking entity records them as
            // modifications.
            numerador.StartTracking();
            numerador.UltimaSerieImpresa = serie;
            // Stores numero - 1 as the last printed number so the next form gets numero; starting
            // a new book at 501 stores 500.
            numerador.UltimoNumeroImpreso = numero - 1;
            Context.ApplyChanges(numerador);
        }

        #endregion
    }
}
