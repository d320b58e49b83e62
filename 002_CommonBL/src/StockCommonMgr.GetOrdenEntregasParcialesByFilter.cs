using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Manager que encapsula parte de la funcionalidad relacionada con los ordenes y sus entregas
    /// </summary>
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Consulta la colección de resultados de entregas segun filtro ingresado.
        /// </summary>
        public List<OrdenEntregaParcialSelectionData> GetOrdenEntregasParcialesByFilter(TipoOrden tipoOrden,
            bool mostrarFinalizadas,
			 EntityID<Proveedor> proveedor,
			 EntityID<Cliente> cliente,
			 EntityID<Sucursal> sucursal,
			 DateTime? ordenDesde,
			 DateTime? ordenHasta)
        {
            // The first argument is passed as null, and every other filter is forwarded unchanged.
            var ordenes = GetOrdenesByFilter(null, tipoOrden, mostrarFinalizadas,
                proveedor, cliente, sucursal, ordenDesde, ordenHasta);

            var res = new List<OrdenEntregaParcialSelectionData>();
            // Flattens each matching order's partial deliveries into one list, order by order. If
            // no orders match, the result is an empty list rather than null.
            foreach (var orden in ordenes)
            {
                res.AddRange(orden.EntregasParciales);
            }

            return res;
        }
    }
}
