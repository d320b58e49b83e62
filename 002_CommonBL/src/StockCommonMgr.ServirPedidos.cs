/*
 * Builds the rows for serving pending orders by product at the current branch. It reads open order
 * lines, optionally narrowed by the product filter, and keeps only those with quantity still
 * pending after subtracting what sits in new delivery notes. Each surviving line gets its
 * available stock and a label made from the product code, SKU-defining category values and quality
 * code. Lines are then grouped per label, destination and order into ServirPedidoPorProductoItem
 * rows with sub-items. Finally, every row sharing a label receives the largest Stock among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Besides filtering, this method can append ids to filter.IdsSKUsEmpresa, so the caller's
        /// filter object may be changed after the call.
        /// </summary>
        public List<ServirPedidoPorProductoItem> GetItemsForServirPedidoPorProducto(ProductoFilterParam filter,
                                                                                    bool mostrarSuspendidosPorCredito,
                                                                                    DateTime fechaLimitePosteriorA,
                                                                                    DateTime? fechaStock, List<UnidadGestion> allUnidadesGestionFiltradas)
        {
            // Quality is required because every returned row takes IDCalidad from
            // filter.Calidad.ID.
            if (filter.Calidad == null)
                throw new BusinessException(ExceptionsMsgs.ServirPedidoPorProducto_FiltrarPorCalidad);

            List<ServirPedidoPorProductoItemAux> items = new List<ServirPedidoPorProductoItemAux>();

            // The limit is rounded with DateTimeUtil.GetDateCeiling before it is compared with
            // each order's Fechalimite.
            fechaLimitePosteriorA = DateTimeUtil.GetDateCeiling(fechaLimitePosteriorA);

            //Armar consulta de pedidosSKU que me sirven
            List<SKUEmpresaSelectionData> skusEmpres = new List<SKUEmpresaSelectionData>();

            IQueryable<PedidoSKU> qEmpty = Context.EmptyPedidoSKUSet.Include(x => x.RemitoLineasAbastecidas);

            // A line qualifies when its order is PENDIENTE and originates at this branch. Its
            // order must also have no deadline or one on or after the limit. The order must have
            // no client, or suspended clients must be allowed, or the client must not be
            // suspended.
            IQueryable<PedidoSKU> q = qEmpty.Where(pSku => pSku.Pedido.tEstado == (byte)EstadoPedido.PENDIENTE
                                                            && pSku.Pedido.IDSucursalOrigen == this.Sucursal.ID
                                                            && (pSku.Pedido.Fechalimite == null
                                                                || pSku.Pedido.Fechalimite >= fechaLimitePosteriorA)
                                                            && (pSku.Pedido.Cliente == null
                                                                || mostrarSuspendidosPorCredito
                                                                || pSku.Pedido.Cliente.Suspendido == false));

            // When the filter holds criteria beyond quality, matching SKUs are resolved first and
            // the query is restricted to their ids with Contains.
            if (!filter.IsEmptyOnlyCalidad())
            {
                //Obtengo los SKUs e Ids para poder hacer Contains abajo en la query
                skusEmpres = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, true, false, filter);
                var idsSkusEmpres = skusEmpres.Select(x => x.ID);

                q = q.Where(x => idsSkusEmpres.Contains(x.IDSKUEmpresa));
            }

            // The cast to double? makes the sum null when no NUEVO delivery lines exist, and ??
            // turns that into 0. Pending before reservation is ordered minus not-to-supply minus
            // already supplied.
            var lRet = q.Select(x => new
            {
                Pedido = x.Pedido,
                SucursalDestino = x.Pedido.SucursalDestino,
                DepositoDestino = x.Pedido.DepositoDestino.Nombre,
                Cliente = x.Pedido.Cliente,
                ClienteSucursal = x.Pedido.Direccion.DatosEmpresasDirecciones.FirstOrDefault().NombreSucursal,
                IDSKUEmpresa = x.IDSKUEmpresa,
                IDPedidoSKU = x.IDPedidoProducto,
                CantidadPendienteSinReservada = (x.CantidadPedida - x.CantidadNoAbastecer - x.CantidadAbastecida),
                CantidadEnRemitosNuevos = x.RemitoLineasAbastecidas.Where(rSku => rSku.Remito.tEstado == (byte)EstadoRemito.NUEVO).Sum(rSku => (double?)rSku.CantidadEnviar) ?? 0
            }).ToList();

            // With only quality set, the SKUs are resolved afterwards from the ids that actually
            // appear in the pending lines, so the stock query has their data.
            if (filter.IsEmptyOnlyCalidad())
            {
                //Obtener SKUsEmpres y setearlo a la lista para obtener datos en la consulta de stock
                var idsSKUsEmpresa = lRet.Select(p => p.IDSKUEmpresa).Distinct().ToList();

                // Ids are appended, not replaced, so ids already present in the filter stay.
                filter.IdsSKUsEmpresa.AddRange(idsSKUsEmpresa);
                skusEmpres = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, true, false, filter);
            }

            //Mejorando rendimiento, entrego en items los datos que necesito en el camino para la próxima consulta
            foreach (var pedidoSKU in lRet)
            {
                // SingleOrDefault throws if two entries share an id; a missing entry raises
                // EntityNotFoundException below.
                var skuEmpresa = skusEmpres.SingleOrDefault(x => x.ID == pedidoSKU.IDSKUEmpresa);

                if (skuEmpresa == null)
                    throw new EntityNotFoundException(typeof(SKUEmpresa), pedidoSKU.IDSKUEmpresa);

                // Example: ordered 10, not to supply 2, supplied 3 and 4 in new delivery notes
                // leaves CantidadPendiente 1.
                var item = new ServirPedidoPorProductoItemAux
                {
                    SKUEmpresa = skuEmpresa,
                    Pedido = pedidoSKU.Pedido,
                    IDPedidoSKU = pedidoSKU.IDPedidoSKU,
                    SucursalDestino = pedidoSKU.SucursalDestino,
                    DepositoDestino = pedidoSKU.DepositoDestino,
                    ClienteDestino = pedidoSKU.Cliente as ClienteMayorista,
                    ClienteSucursal = pedidoSKU.ClienteSucursal,
                    CantidadPendiente = pedidoSKU.CantidadPendienteSinReservada - pedidoSKU.CantidadEnRemitosNuevos
                };

                // Lines fully covered, or over-covered by new delivery notes, are dropped.
                if (item.CantidadPendiente > 0)
                    items.Add(item);
            }

            //Traigo el stock actual de todos los items involucrados
            var skusEmpresFromItems = items.Select(x => x.SKUEmpresa).Distinct().ToList();
            // Stock is queried only for this branch, at fechaStock when it is given.
            var stocks = this.GetConsultaStockSKUsEmpresa(skusEmpresFromItems, new List<long> { Sucursal.ID }, true, true, null, fechaStock);
            // All management-unit structures are loaded once and filtered in memory per item.
            var allUndsGestion = Context.EstructuraUnidadGestionSet.ToList();
            var idsSKUs = items.Select(x => x.SKUEmpresa.IDSKU).Distinct().ToList();
            // SKUs are keyed by IDSKU with product type, category values and values loaded for the
            // label-building loop.
            var skus = Context.EmptySKUSet.Include(x => x.Producto.TipoProducto).Include(x => x.Producto.ValoresCategoria).Include(x => x.Valores).Where(x => idsSKUs.Contains(x.IDSKU)).ToDictionary(x => x.IDSKU);

            foreach (var item in items)
            {
                // Only structures for the item's product type that have DefineX set are
                // considered.
                var undsGestionWithCatDefineX = allUndsGestion.Where(x => skus[item.SKUEmpresa.IDSKU].Producto.TipoProducto.IDTipoProducto == x.IDTipoProducto && x.DefineX);

                var undsGestionWithCatDefineSKU = undsGestionWithCatDefineX.Where(x => x.DefineSKU).ToList();

                // Example: code P1 with SKU-defining values Rojo and M and quality A gives "P1 -
                // Rojo - M (A)". The values follow the order of the loaded structures.
                item.Item = item.SKUEmpresa.ProductoCodigo;

                if (undsGestionWithCatDefineSKU.Any())
                {
                    foreach (var unidadGestion in undsGestionWithCatDefineSKU)
                    {
                        var cat = skus[item.SKUEmpresa.IDSKU].GetValorCategoria(new EntityID<CategoriaProducto>(unidadGestion.IDCategoria));

                        item.ValoresCategoria.Add(cat);

                        item.Item += " - " + cat.Valor;
                    }
                }

                item.Item += " (" + item.SKUEmpresa.CalidadCod + ")";

                // Single throws unless exactly one stock row matches this SKU, SKU-company and
                // branch.
                item.Stock = stocks.Single(x => x.SKUEmpresaData.IDSKU == item.SKUEmpresa.IDSKU && x.IDSkuEmpresa == item.SKUEmpresa.ID && x.IDSucursal == Sucursal.ID).CantDisponibleTeorica;
            }
            var ret = new List<ServirPedidoPorProductoItem>();

            // Lines from the same order with the same label and destination become one row.
            // Different orders stay separate rows.
            foreach (var group in items.GroupBy(x => new
            {
                x.Item,
                x.ClienteDestino,
                x.SucursalDestino,
                x.DepositoDestino,
                x.Pedido,
                x.ClienteSucursal
            }))
            {
                var newItem = new ServirPedidoPorProductoItem
                {
                    Item = group.Key.Item,
                    IDCalidad = filter.Calidad.ID,
                    IDProducto = group.First().SKUEmpresa.IDProducto,
                    IDPedido = group.Key.Pedido.ID,
                    FechaPedido = group.Key.Pedido.FechaPedido,
                    FechaLimitePedido = group.Key.Pedido.Fechalimite,
                    ValoresCategoria = group.First().ValoresCategoria, //Hago el first debido a que deberían ser todos iguales
                    ClienteSucursal = group.Key.ClienteSucursal,
                    SuPedido = group.Key.Pedido.NroPedidoExterno
                };

                if (group.Key.ClienteDestino != null)
                {
                    newItem.ClienteDestinoID = group.Key.ClienteDestino.ID;
                    // EmpresaCliente is shown when it has text; otherwise FullNombre is used.
                    newItem.ClienteDestinoNombre =
                        group.Key.ClienteDestino.EmpresaCliente.IsNullOrWhiteSpace()
                            ? group.Key.ClienteDestino.FullNombre
                            : group.Key.ClienteDestino.EmpresaCliente;
                    newItem.ClienteDestinoPrioridad = group.Key.ClienteDestino.PrioridadEntrega;
                    newItem.ClienteDestinoSuspendido = group.Key.ClienteDestino.Suspendido;
                    newItem.TipoDocumentoRemitoClienteID = group.Key.ClienteDestino.IDTipoDocRemitoDefault;
                }

                // The depot name is set only when there is a destination branch.
                if (group.Key.SucursalDestino != null)
                {
                    newItem.SucursalDestinoEsConsignacion = group.Key.SucursalDestino.EsConsignacion;
                    newItem.SucursalDestinoID = group.Key.SucursalDestino.ID;
                    newItem.SucursalDestinoNombre = group.Key.SucursalDestino.Nombre;
                    newItem.DepositoDestinoNombre = group.Key.DepositoDestino;
                    newItem.SucursalDestinoPrioridad = group.Key.SucursalDestino.PrioridadEntrega;
                }

                // Each underlying order line is kept as a sub-item of the grouped row.
                foreach (var i in group)
                    newItem.AddSubItem(i);

                ret.Add(newItem);
            }

            // Rows of different orders with the same label all get the highest Stock found among
            // them.
            foreach (var group in ret.GroupBy(x => x.Item))
            {
                var products = group.ToList();

                products.ForEach(x => x.Stock = group.Max(y => y.Stock));
            }

            return ret;
        }
    }
}
