/*
 * Reads orders from the entity context and filters them either by one order ID or by type,
 * finished flag, supplier, client, reception branch and creation-date range. Each order is
 * projected into OrdenSelectionData with its partial deliveries and lines. The distinct SKU IDs of
 * all lines are then loaded in one call through a ProductoCommonMgr that shares this manager's
 * context, user, company and branch, and the result is attached to each line. Last, each partial
 * delivery gets a reference back to its parent order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using System.Transactions;

using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region OrdenesManagement
        
        /// <summary>
        /// A non-null ordenID overrides every other filter, including mostrarFinalizadas and the
        /// dates.
        /// </summary>
        public List<OrdenSelectionData> GetOrdenesByFilter(EntityID<Orden> ordenID, TipoOrden? tipoOrden = null, bool mostrarFinalizadas = false,
            EntityID<Proveedor> proveedor = null, EntityID<Cliente> cliente = null, EntityID<Sucursal> sucursal = null, DateTime? ordenDesde = null, DateTime? ordenHasta = null)
        {
            List<OrdenSelectionData> result = new List<OrdenSelectionData>();

            ordenDesde = ordenDesde.GetDateFloorOrMinDate();
            ordenHasta = ordenHasta.GetDateCeilingOrMaxDate();

            IQueryable<Orden> queryOrden = (from x in Context.EmptyOrdenSet select x);

            if (ordenID != null)
                queryOrden = queryOrden.Where(x => x.IDOrden == ordenID.ID);
            else
            {
                //filter by tipoOrden
                if (tipoOrden != null)
                {
                    // The enum is compared by its int value because tTipoOrden holds the type as
                    // an int.
                    queryOrden = queryOrden.Where(x => x.tTipoOrden == (int)tipoOrden);
                }

                // Finalizada must equal the flag exactly, so false returns only open orders and
                // true only finished ones, never both.
                queryOrden = queryOrden.Where(x => x.Finalizada == mostrarFinalizadas);

                //filter by proveedor
                if (proveedor != null)
                    queryOrden = queryOrden.Where(x => x.Proveedor.IDProveedor == proveedor.ID);
               
                //filter by cliente
                if (cliente != null)
                    queryOrden = queryOrden.Where(x => x.Cliente.IDCliente == cliente.ID);
                
                // filter by sucursal
                if (sucursal != null)
                    queryOrden = queryOrden.Where(x => x.IDSucursalRecepcion == sucursal.ID);

                // filter by date
                // Desde (fecha y hora de creación)
                if (ordenDesde.HasValue)
                    queryOrden = queryOrden.Where(x => x.FechaCreacion >= ordenDesde);

                // Hasta (fecha y hora de creación)
                if (ordenHasta.HasValue)
                    queryOrden = queryOrden.Where(x => x.FechaCreacion <= ordenHasta);
            }

            // ToList runs the query, and the nested partial-delivery and line projections are
            // built from the same query. CantidadTotalEnviada checks Any() first because Sum over
            // an empty set comes back from the store as null, so an order with no lines gets 0.
            result = queryOrden
                .Select(o => new OrdenSelectionData
                {
                    ID = o.IDOrden,
                    FechaCreacion = o.FechaCreacion,
                    FechaEntregaComlpetoEstimado = o.Entregacompletaest,
                    Finalizado = o.Finalizada,

                    NroOrdenProveedor = o.NroOrdenProveedor,
                    Sucursal = o.SucursalRecepcion == null ? (string)null : o.SucursalRecepcion.Nombre,
                    Proveedor = o.Proveedor == null ? (string)null : o.Proveedor.Nombre,
                    Cliente = o.Cliente == null ? (string)null : o.Cliente.Nombre,

                    TipoOrden = (TipoOrden)o.tTipoOrden,
                    
                    EntregasParciales = o.EntregasParciales.Select(x => new OrdenEntregaParcialSelectionData
                    {
                        FechaDocProveedor = x.FechaDocProveedor,
                        FechaRecepcion = x.FechaRecepcionReal,
                        ID = x.IDOrdenEntregaParcial,
                        NroDocProveedor = x.NroDocProveedor,
                        Proveedor = x.Proveedor == null ? (string)null : x.Proveedor.Nombre
                    }),
                    Lineas = o.SKUs.Select(x => new OrdenLineaSelectionData
                    {
                        ID = x.IDOrdenSKU,
                        IDSKUEmpresa = x.IDSKUEmpresa,
                        Cantidad = x.Cantidad
                    }),
                    CantidadTotalEnviada = o.SKUs.Any() ? o.SKUs.Sum(x => x.Cantidad) : 0
                    
                }).ToList();

            // Order A with lines on SKUs 5 and 7 plus order B with a line on SKU 7 gives [5, 7],
            // so each SKU is fetched once.
            var skusIds = result.SelectMany(o => o.Lineas, (o, l) => l.IDSKUEmpresa).Distinct().ToList();
            Dictionary<long, SKUEmpresaSelectionData> dictSkusEmpresa = null;

            ProductoCommonMgr productoMgr = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
            ProductoFilterParam skuFilter = new ProductoFilterParam(skusIds);
            // The returned SKUs are keyed by ID for the per-line lookups below. A duplicate ID
            // would make ToDictionary throw.
            dictSkusEmpresa = productoMgr
                .GetSKUsEmpresaByFilter(null, null, false, false, skuFilter, null, false)
                .ToDictionary(x => x.ID);

            foreach (OrdenSelectionData o in result)
            {
                foreach (OrdenLineaSelectionData l in o.Lineas)
                {
                    try
                    {
                        // The dictionary indexer throws when the SKU was not returned. That case
                        // is rethrown as ErrorDeProgramacionException naming the missing ID.
                        l.SKUEmpresa = dictSkusEmpresa[l.IDSKUEmpresa];
                    }
                    catch (Exception)
                    {
                        throw new ErrorDeProgramacionException(string.Format("No se encontró el SKUEmpresa ID {0}.", l.IDSKUEmpresa));
                    }
                }
            }

            // The parent link is set after materialization because the projection cannot refer to
            // the OrdenSelectionData object it is still building.
            foreach (OrdenSelectionData o in result)
            {
                foreach (OrdenEntregaParcialSelectionData l in o.EntregasParciales)
                    l.Orden = o;
            }
            
            // Returns an empty list when no order matches. The SKU lookup is still called, with an
            // empty ID list.
            return result;
        }
        #endregion
    }
}
