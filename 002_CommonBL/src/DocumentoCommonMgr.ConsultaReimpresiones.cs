/*
 * Lists reprint records filtered by any combination of date range, branch, POS and document type,
 * and returns them oldest first as selection rows holding only each record's ID. Each filter is
 * added only when its argument has a value, so passing all nulls returns every reprint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr
    {
        /// <summary>
        /// Reimpresiones de documentos entre las fechas (días completos), de la sucursal, el POS y el tipo de documento indicados
        /// </summary>
        public List<ReimprecionDocumentosSelectionData> GetReimprecionesdocumentos(DateTime? fechaDesde, DateTime? fechaHasta,
                                                                                    long? idSucursal, long? idPOS, long? idTipoDoc)
        {
            IQueryable<ReimpresionDocumento> query = Context.EmptyReimpresionDocumentoSet;

            if (fechaDesde.HasValue)
            {
                // The lower bound is floored and compared with >= so the whole first day is
                // included.
                DateTime desde = fechaDesde.Value.GetDateFloor();
                query = query.Where(x => x.FechaHora >= desde);
            }
            if (fechaHasta.HasValue)
            {
                // The upper bound is raised to the day's ceiling and compared with <=, so a date
                // of the 10th still matches reprints made late on the 10th.
                DateTime hasta = fechaHasta.Value.GetDateCeiling();
                query = query.Where(x => x.FechaHora <= hasta);
            }
            if (idSucursal.HasValue)
            {
                // Each nullable is copied into a plain local first, so the query captures a simple
                // long value.
                long idSuc = idSucursal.Value;
                query = query.Where(x => x.POS.IDSucursal == idSuc);
            }
            if (idPOS.HasValue)
            {
                long idPos = idPOS.Value;
                query = query.Where(x => x.IDPos == idPos);
            }
            if (idTipoDoc.HasValue)
            {
                long idTipo = idTipoDoc.Value;
                query = query.Where(x => x.Documento.IDTipoDocumento == idTipo);
            }

            // Only the ordered IDs are fetched from the database. The second Select runs after
            // ToList, so the DTOs are built in memory.
            return query.OrderBy(x => x.FechaHora)
                        .Select(x => x.IDReimpresionDocumento).ToList()
                        .Select(x => new ReimprecionDocumentosSelectionData { ID = x }).ToList();
        }
    }
}
