/*
 * Gathers closing cash counts and passes them to GenerarAsientosPrivate with the company id and
 * output options. Cash counts can be chosen in two ways: by company plus an optional date, or by
 * the id of a single count. Both ways keep only closing counts and eagerly load Valores with their
 * PlanPagos and TarjetaCredito. When a single count is not found, or it was already passed to
 * accounting and regeneration is not forced, a line is logged and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons;
using MileLio.CommisionsEngine;
using System.Data;
using DevExpress.XtraReports.UI;
using RuleFunctions;

namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {

        #region Constructors

        internal AsientosMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #endregion

        #region Business Logic

        private const int CIFRAS_REDONDEO = 2;

        // GENERAR ASIENTOS DEL/LOS DÍA/AS INDICADO/S
        internal Tuple<int, int, string> GenerarAsientos(EntityID<Empresa> idEmpresa, DateTime? fechaProcesar, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFiltaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            // With a date given, counts already passed to accounting are selected again even
            // without forzarRegeneracion.
            bool procesarPorFecha = fechaProcesar != null;

            // Counts whose FechaPasajeContabilidad is set are skipped only when no date is given
            // and regeneration is not forced.
            IQueryable<ArqueoCaja> consulta =
                from x in this.Context.ArqueoCajaSet.Include(x => x.Valores[0].PlanPagos.TarjetaCredito)
                where
                   x.tTipoArqueo == (int)TipoArqueo.Cierre && 
                   x.Caja.Sucursal.IDEmpresa == idEmpresa.ID && 
                   (x.FechaPasajeContabilidad == null || procesarPorFecha || forzarRegeneracion)
                select x;

            if (procesarPorFecha)
            {
                var fechaDesde = fechaProcesar.GetDateFloorOrMinDate();
                var fechaHasta = fechaProcesar.GetDateCeilingOrMaxDate();
                // Both bounds are strict, so an opening date exactly equal to either bound is left
                // out.
                consulta = consulta.Where(x => x.AperturaCaja.Fecha > fechaDesde && x.AperturaCaja.Fecha < fechaHasta);
            }

            // Sorting by opening date, then branch name, sets the order the list is handed on in.
            var arqueosCaja = (
                from x in consulta
                orderby new { Fecha = x.AperturaCaja.Fecha, Nombre = x.Caja.Sucursal.Nombre } ascending
                select x
            ).ToList();

            return GenerarAsientosPrivate(arqueosCaja, idEmpresa.ID, outputDir, logFile, actualizarFechaPasajeContabilidad, fieldSeparator, incluirFiltaRotulos, maxDifRedondeoInternoAutomatico);
        }

        // GENERAR ASIENTOS DEL ARQUEO INDICADO
        internal Tuple<int, int, string> GenerarAsientos(EntityID<ArqueoCaja> idArqueo, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFiltaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            // Filtering by id gives zero or one closing count.
            List<ArqueoCaja> arqueosCaja = (Context.ArqueoCajaSet
                                        .Include(x => x.Valores[0].PlanPagos.TarjetaCredito)
                                        .Where(x => x.tTipoArqueo == (int)TipoArqueo.Cierre && x.IDArqueoCaja == idArqueo.ID)).ToList();

            var arq = (from x in arqueosCaja select x).FirstOrDefault();

            if (arq == null)
            {
                LogLine(StringUtils.FormatString("No se encontró el cierre de caja [{0}]", idArqueo.ID), logFile);
                return null;
            }

            // An already passed count is refused unless forzarRegeneracion is true.
            if (arq.FechaPasajeContabilidad != null && !forzarRegeneracion)
            {
                LogLine(StringUtils.FormatString("El cierre de caja [{0}] ya ha sido pasado a contabilidad. Ingrese ForzarRegeneracion para volver a generarlo de todas formas.", idArqueo.ID), logFile);
                return null;
            }
            // The company id is read from the count's cash box branch; First throws if no row
            // matches.
            long idEmpresa = (from x in Context.EmptyArqueoCajaSet
                              where x.IDArqueoCaja == arq.IDArqueoCaja
                              select x.Caja.Sucursal.IDEmpresa).First();

            return GenerarAsientosPrivate(arqueosCaja, idEmpresa, outputDir, logFile, actualizarFechaPasajeContabilidad, fieldSeparator, incluirFiltaRotulos, maxDifRedondeoInternoAutomatico);
        }

        #endregion

    }
}
