/*
 * Members of DocumentoCommonMgr that handle pre-printed forms. They read the series and number
 * pairs attached to a document, query the form-control view with optional filters, create the four
 * fiscal form numerators for a branch, and decide whether an electronic (CFE) invoice may be
 * deleted. Every member works through the shared Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Interfaces;
using System.Data;
using MileLio.Common.BL.ParamObjects;
using ZaltaRio;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// Finds the document by POS, type, internal series and number. It maps that document's
        /// forms to SerieNumero pairs, or returns an empty list when no document matches or it has
        /// no Formularios.
        /// </summary>
        public List<SerieNumero> GetFormulariosDocumento(EntityID<TipoDocumento> tipoDoc, string serieInterna, long numeroIntenro, long pos)
        {
            if (tipoDoc == null)
                throw new ArgumentNullException("tipoDoc");

            // When several documents match, FirstOrDefault means only the first one's forms are
            // returned.
            var docFormularios = Context.EmptyDocumentoSet.Where(x => x.IDPOS == pos && x.IDTipoDocumento == tipoDoc.ID && x.SerieInterna == serieInterna && x.NumeroInterno == numeroIntenro)
                                    .Select(x => x.Formularios).FirstOrDefault();

            if (docFormularios != null)
                return docFormularios.Select(x => new SerieNumero() { Serie = x.SeriePreImp, Numero = x.NumeroPreImp }).ToList();

            return new List<SerieNumero>();
        }

        internal List<VWControlFormularios> GetControlFormularios(EntityID<Sucursal> sucursal, EntityID<FormularioNumerador> formulario, DateTime? fechaDesde, DateTime? fechaHasta,
                                                    string seriePreImp, long? numeroPreImpDesde, long? numeroPreImpHasta)
        {
            // Both bounds are normalized so each has a value, which the .Value reads in the query
            // below rely on.
            fechaDesde = MileLio.Commons.Utils.DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = MileLio.Commons.Utils.DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            // Rows with no FechaImpresion pass the date range whatever the bounds are. Rows with
            // an empty series or a number of 0 are always excluded.
            var result = (from cf in Context.VWControlFormulariosSet
                          where
                            ((cf.FechaImpresion == default(DateTime?) || cf.FechaImpresion >= fechaDesde.Value) && (cf.FechaImpresion == default(DateTime?) || cf.FechaImpresion <= fechaHasta.Value))
                          &&
                            (cf.SeriePreImpresa != null && cf.SeriePreImpresa != "" && cf.NumeroPreImpreso != 0)
                          select cf);

            // Each optional filter is added to the query only when its argument is given. A null
            // entity, blank series or null number skips that filter.
            if (sucursal != null)
                result = result.Where(x => x.IDSucursal == sucursal.ID);

            if (formulario != null)
                result = result.Where(x => x.IDFormulario == formulario.ID);

            if (!StringUtils.IsNullOrWhiteSpace(seriePreImp))
                result = result.Where(x => x.SeriePreImpresa == seriePreImp);

            if (numeroPreImpDesde.HasValue)
                result = result.Where(x => x.NumeroPreImpreso >= numeroPreImpDesde.Value);

            if (numeroPreImpHasta.HasValue)
                result = result.Where(x => x.NumeroPreImpreso <= numeroPreImpHasta.Value);

            // Results are sorted by series first and then by number within a series.
            return result.OrderBy(x => x.SeriePreImpresa).ThenBy(x => x.NumeroPreImpreso).ToList();
        }

        /// <summary>
        /// Builds the four fiscal numerators FF-A, FF-B, NCF-A and NCF-B and registers each with
        /// the Context. For nroFiscal 7, the series is "0007" (zero-padded to four characters),
        /// while the name uses the unpadded value, e.g. "FF-A-7".
        /// </summary>
        internal void CreateFormulariosFiscales(EntityID<Sucursal> sucursal, int nroFiscal)
        {
            for (int i = 1; i <= 4; i++)
            {
                FormularioNumerador f = new FormularioNumerador()
                {
                    UltimaSerieImpresa = nroFiscal.ToString().PadLeft(4, '0'),
                    UltimoNumeroImpreso = 0,
                    IDSucursal = sucursal.ID,
                    NroUnicoEmpresa = false
                };

                switch (i)
                {
                    case 1:
                        f.Nombre = "FF-A"; break;
                    case 2:
                        f.Nombre = "FF-B"; break;
                    case 3:
                        f.Nombre = "NCF-A"; break;
                    case 4:
                        f.Nombre = "NCF-B"; break;
                }

                f.Nombre = f.Nombre + "-" + nroFiscal;
                Context.ApplyChanges<FormularioNumerador>(f);
            }
        }

        /// <summary>
        /// Returns silently when the invoice is not CFE or its electronic state is unknown. Throws
        /// when the invoice is missing, or when its state is Anulado, Firmado or Revertido.
        /// Eliminado passes.
        /// </summary>
        public void CheckCanDeleteFacturaCFE(EntityID<MileLio.Entities.Factura> factura, bool markCFEForDelete)
        {
            TipoDocumento td = Context.EmptyFacturaSet.Where(x => x.IDDocumento == factura.ID).Select(x => x.TipoDocumento).FirstOrDefault();

            if (td == null)
                throw new EntityNotFoundException(typeof(Factura), factura.ID);

            if (!td.EsCFE)
                return;

            // The configuration manager shares this manager's Context, caller, company and branch,
            // so it reads the same data.
            ConfiguracionCommonMgr cMgr = new ConfiguracionCommonMgr(this.Context, this.CallerUser, Empresa, Sucursal);
            EFactura facturaElectronica = new EFactura(Empresa.NroRegImpositivo, cMgr.GetParametrosFacturacionElectronica());

            EstadoCFE? estadoDocumento = facturaElectronica.GetEstadoFactura(factura.ID);

            if (estadoDocumento == null)
                return;

            switch (estadoDocumento.Value)
            {
                case EstadoCFE.Eliminado:
                    break;
                case EstadoCFE.Anulado:
                case EstadoCFE.Firmado:
                case EstadoCFE.Revertido:
                    throw new BusinessException(StringUtils.FormatString("La factura {0} ya está firmada, no es posible eliminarla", factura.ID));
                case EstadoCFE.SinFirma:
                    // This is the only path that changes anything: an unsigned invoice is marked
                    // as not to be signed, and only when the caller asks for it.
                    if (markCFEForDelete)
                        facturaElectronica.MarcarFacturaParaNoFirmar(factura.ID);
                    break;
            }
        }
    }
}
