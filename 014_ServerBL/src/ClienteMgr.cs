/*
 * Searches customer loyalty records at head office. The query starts from the records not marked
 * deleted and adds a filter for each argument that is given. It loads only each record's ID and
 * points in one query, then returns the IDs as selection data together with the sum of their
 * points.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Clientes en la casa central.
    /// </summary>
    internal class ClienteMgr : ServerBLManager
    {
        [DebuggerStepThrough]
        internal ClienteMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Fidelizaciones (tarjetas de puntos) de los clientes, filtradas por tarjeta, cliente y rango de puntos,
        /// junto con el total de puntos de las fidelizaciones encontradas.
        /// </summary>
        internal Tuple<List<FidelizacionClienteSelectionData>, decimal> GetFidelizacionesClientes(EntityID<TarjetaFidelizacion> idTarjetaFidelizacion,
                                                                                                 EntityID<ClienteRetail> idClienteRetail,
                                                                                                 decimal? puntosDesde, decimal? puntosHasta)
        {
            var query = Context.EmptyFidelizacionClienteSet.Where(x => !x.Borrado);

            // A null or missing argument adds no filter, and the filters given are combined with
            // AND. Both point bounds are inclusive: from 10 to 20 keeps records with 10 and with
            // 20 points, and a lower bound above the upper bound returns nothing.
            if (idTarjetaFidelizacion != null)
                query = query.Where(x => x.IDTarjetaFidelizacion == idTarjetaFidelizacion.ID);
            if (idClienteRetail != null)
                query = query.Where(x => x.IDClienteRetail == idClienteRetail.ID);
            if (puntosDesde.HasValue)
                query = query.Where(x => x.Puntos >= puntosDesde.Value);
            if (puntosHasta.HasValue)
                query = query.Where(x => x.Puntos <= puntosHasta.Value);

            var fidelizaciones = query.Select(x => new { x.IDFidelizacionCliente, x.Puntos }).ToList();

            var result = fidelizaciones.Select(x => new FidelizacionClienteSelectionData { ID = x.IDFidelizacionCliente }).ToList();
            // The total comes from the same in-memory list as the result, so it always matches the
            // returned records, and it is 0 when none are found.
            decimal totalPuntos = fidelizaciones.Sum(x => x.Puntos);

            return new Tuple<List<FidelizacionClienteSelectionData>, decimal>(result, totalPuntos);
        }
    }
}
