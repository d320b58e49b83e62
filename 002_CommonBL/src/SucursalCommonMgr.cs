using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Reglas de las sucursales comunes a la casa central y a las sucursales: objetivos de venta.
    /// </summary>
    public partial class SucursalCommonMgr : BLManager
    {
        public SucursalCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Objetivos

        /// <summary>
        /// Los objetivos vigentes hoy de la sucursal, con lo vendido en su periodo (y hoy).
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosActualesSucursal(EntityID<Sucursal> sucursal, bool includeObjetivoDiario)
        {
            if (sucursal == null)
                throw new ArgumentNullException("sucursal");

            // Passes no code or description filter, so every objective currently in force for the
            // branch is returned.
            return GetObjetivosSucursales(null, null, new[] { sucursal }, includeObjetivoDiario);
        }

        /// <summary>
        /// Los codigos de los objetivos de sucursal definidos.
        /// </summary>
        public List<string> GetNombresObjetivos()
        {
            // Distinct runs in SQL, while null removal and ordering happen in memory.
            return Context.EmptyObjetivoSucursalSet.Select(x => x.Codigo).Distinct().ToList()
                .Where(x => x != null).OrderBy(x => x).ToList();
        }

        /// <summary>
        /// Los objetivos vigentes hoy de las sucursales (todas si no se dan), filtrados por codigo y descripcion,
        /// con lo vendido desde el comienzo de su vigencia y, si se pide, el objetivo y lo vendido del dia.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosSucursales(string codigoObjetivo, string descripcionObjetivo, EntityID<Sucursal>[] sucursales, bool includeObjetivoDiario)
        {
            DateTime hoy = DateTime.Today;
            DateTime ahora = DateTime.Now;

            // In force means it has started by now and has not ended before today, so an objective
            // ending today still counts.
            var query = Context.EmptyObjetivoSucursalSet.Include(x => x.Sucursal)
                .Where(x => x.VigenciaDesde <= ahora && (x.VigenciaHasta == null || x.VigenciaHasta >= hoy));

            if (!StringUtils.IsNullOrWhiteSpace(codigoObjetivo))
                query = query.Where(x => x.Codigo == codigoObjetivo);
            if (!StringUtils.IsNullOrWhiteSpace(descripcionObjetivo))
                query = query.Where(x => x.Descripcion.Contains(descripcionObjetivo));
            // An empty array applies no branch filter. Null entries are skipped, and if every
            // entry is null, the ID list is empty and nothing matches.
            if (sucursales != null && sucursales.Length > 0)
            {
                List<long> ids = sucursales.Where(x => x != null).Select(x => x.ID).ToList();
                query = query.Where(x => ids.Contains(x.IDSucursal));
            }

            var ret = new List<RptObjetivoSucursal>();
            foreach (ObjetivoSucursal objetivo in query.ToList())
            {
                // Sales are queried once per objective, from the start of its vigencia up to now.
                var ventasPeriodo = GetVentas(objetivo.IDSucursal, objetivo.VigenciaDesde, ahora);

                var rpt = new RptObjetivoSucursal()
                {
                    Id = objetivo.IDObjetivoSucursal,
                    Sucursal = objetivo.Sucursal != null ? objetivo.Sucursal.Nombre : null,
                    Codigo = objetivo.Codigo,
                    ObjetivoPeriodoMonto = objetivo.ObjetivoMonto ?? 0,
                    ObjetivoPeriodoUnidades = objetivo.ObjetivoUnidades ?? 0,
                    ValorPeriodoMonto = ventasPeriodo.Item1,
                    ValorPeriodoUnidades = ventasPeriodo.Item2
                };

                if (includeObjetivoDiario)
                {
                    // A non-positive day count is treated as 1 to avoid dividing by zero. For
                    // example, 10000 over 30 days gives 333.33 per day.
                    int dias = objetivo.CantidadDiasVenta > 0 ? objetivo.CantidadDiasVenta : 1;
                    // The day window runs from today's midnight up to now.
                    var ventasDia = GetVentas(objetivo.IDSucursal, hoy, ahora);
                    rpt.ObjetivoDiaMonto = Math.Round(rpt.ObjetivoPeriodoMonto / dias, 2);
                    rpt.ObjetivoDiaUnidades = Math.Round(rpt.ObjetivoPeriodoUnidades / dias, 2);
                    rpt.ValorDiaMonto = ventasDia.Item1;
                    rpt.ValorDiaUnidades = ventasDia.Item2;
                }

                ret.Add(rpt);
            }
            return ret;
        }

        /// <summary>
        /// Importe (en moneda local, IVA incluido) y unidades vendidos por la sucursal entre las fechas, descontadas las devoluciones.
        /// </summary>
        private Tuple<decimal, decimal> GetVentas(long idSucursal, DateTime desde, DateTime hasta)
        {
            // Suspended invoices are excluded, and both date bounds are inclusive. The nullable
            // cast makes an invoice with no lines sum to 0 instead of failing in SQL.
            var facturas = Context.EmptyFacturaSet
                .Where(x => x.IDSucursal == idSucursal && !x.Suspendida && x.FechaDocumento >= desde && x.FechaDocumento <= hasta)
                .Select(x => new
                {
                    x.TotalFinalIVAIncl,
                    x.ValorCotizacion,
                    x.TipoDocumento.EsDevolucion,
                    Unidades = x.Lineas.Sum(l => (double?)l.Cantidad) ?? 0
                }).ToList();

            decimal monto = 0, unidades = 0;
            foreach (var f in facturas)
            {
                // The stored sign is ignored and the document type decides it, so a return of 500
                // or -500 subtracts 500 either way.
                int signo = f.EsDevolucion ? -1 : 1;
                // A ValorCotizacion of 0 is taken as 1, meaning already in local currency. For
                // example, 100 at 350 adds 35000.
                monto += signo * Math.Abs(f.TotalFinalIVAIncl) * (f.ValorCotizacion == 0 ? 1 : f.ValorCotizacion);
                unidades += signo * (decimal)Math.Abs(f.Unidades);
            }
            return new Tuple<decimal, decimal>(monto, unidades);
        }

        #endregion
    }
}
