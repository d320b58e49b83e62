/*
 * Head-office stock logic in four areas: stock movement types, auditing of HOLD movements, a
 * per-SKU stock summary, and building and saving orders (pedidos). A HOLD counts as resolved once
 * a movement of the internal RESOLUCION_HOLD type exists for the same SKU, location and document.
 * Confirming and rejecting both create that movement through ResolverHold, and confirming also
 * records an outflow. Movement creation and order acceptance and saving are delegated to a
 * StockCommonMgr built on each call from this manager's context, user, company and branch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.ParamObjects;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Stock en la casa central: tipos de movimiento de stock, auditoría de la mercadería en HOLD y pedidos.
    /// </summary>
    internal class StockMgr : ServerBLManager
    {
        /// <summary>Código del tipo de movimiento (interno) con que se resuelve (cancela) un movimiento HOLD.</summary>
        internal const string CodigoTipoMovimientoResolucionHold = "RESOLUCION_HOLD";

        [DebuggerStepThrough]
        internal StockMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Tipos de movimiento de stock

        /// <summary>
        /// Guarda un tipo de movimiento de stock. De los tipos internos del sistema no se puede cambiar código, signo ni que sea interno.
        /// </summary>
        internal void SaveTipoMovimientoStock(TipoMovimientoStock e)
        {
            // Existing types are checked against their stored copy; new types are applied without
            // this check.
            if (!e.IsNewEntity())
            {
                // These are the fields that may not change on a system type, compared between the
                // stored and the incoming entity.
                var cmp = new string[] { "Codigo", "tSigno", "InternoSistema" };
                var ent = Context.EmptyTipoMovimientoStockSet.Where(x => x.IDTipoMovimientoStock == e.IDTipoMovimientoStock).FirstOrDefault();
                if (ent == null)
                    throw new EntityNotFoundException(typeof(TipoMovimientoStock), e.ID);
                // The stored copy is detached before e, which has the same key, is applied.
                Context.Detach(ent);
                // The check applies when either side is internal, so switching InternoSistema from
                // true to false is refused as well as from false to true; when neither side is
                // internal, any field may change.
                if ((e.InternoSistema || ent.InternoSistema) && !STEntityExtensions.CompareTwoEntitiesByGivenReadonlyPrimitiveFields(ent, e, cmp))
                    throw new BusinessException("No se puede modificar el código, el signo ni el carácter interno de un tipo de movimiento de stock del sistema.",
                        ExceptionType.Unattended);
            }

            // ApplyChanges inserts or updates according to the entity's own change state.
            Context.ApplyChanges(e);
        }

        /// <summary>
        /// Borra un tipo de movimiento de stock que no sea interno del sistema ni tenga movimientos.
        /// </summary>
        internal void DeleteTipoMovimientoStock(TipoMovimientoStock tipo)
        {
            if (tipo == null)
                throw new ArgumentNullException("tipo");

            // The row is reloaded by ID, so the object passed in only supplies the key.
            long id = tipo.ID;
            var ent = Context.EmptyTipoMovimientoStockSet.Where(x => x.IDTipoMovimientoStock == id).FirstOrDefault();
            if (ent == null)
                throw new EntityNotFoundException(typeof(TipoMovimientoStock), id);

            // System types are refused even when no movement uses them.
            if (ent.InternoSistema)
                throw new BusinessException("No se puede borrar un tipo de movimiento de stock del sistema: " + ent.Nombre,
                    ExceptionType.CantDeleteBecauseIsBeingUsed);

            // A single movement of this type is enough to block the delete, so only unused
            // non-system types reach DeleteObject.
            if (Context.EmptyMovimientoStockSet.Any(x => x.IDTipoMovimiento == id))
                throw new BusinessException("No se puede borrar el tipo de movimiento de stock " + ent.Nombre + ": tiene movimientos de stock.",
                    ExceptionType.CantDeleteBecauseIsBeingUsed);

            // The loaded row is deleted outright; this method does not set Borrado, the flag that
            // the listing queries filter on.
            Context.DeleteObject(ent);
        }

        /// <summary>
        /// Both ResolverHold and GetAllMovimientosHoldSinAuditar depend on this lookup, so the HOLD
        /// audit cannot run without an internal type with this code; its absence is raised as a
        /// programming error, not as a business error.
        /// </summary>
        internal TipoMovimientoStock GetTipoMovimientoResolucionDeHold()
        {
            var tipo = Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals(CodigoTipoMovimientoResolucionHold)).FirstOrDefault();
            if (tipo == null)
                throw new ErrorDeProgramacionException("No existe el tipo de movimiento de stock " + CodigoTipoMovimientoResolucionHold);
            return tipo;
        }

        /// <summary>
        /// Tipos de movimiento con que se audita la mercadería en HOLD: al confirmar el faltante la mercadería sale del stock
        /// (signo negativo), al rechazarlo vuelve (signo positivo).
        /// </summary>
        internal List<TipoMovimientoStock> GetAllTipoMovimientoStockParaAuditoriaHold(bool confirmacionHold)
        {
            // Confirming (true) selects negative types and rejecting (false) selects positive
            // ones. Internal and Borrado types are excluded, so RESOLUCION_HOLD never appears in
            // this list.
            int signo = (int)(confirmacionHold ? Signo.NEGATIVO : Signo.POSITIVO);
            return Context.EmptyTipoMovimientoStockSet
                .Where(x => !x.InternoSistema && !x.Borrado && x.tSigno == signo)
                .OrderBy(x => x.Nombre)
                .ToList();
        }

        /// <summary>
        /// Tipos de movimiento que un usuario puede usar en un movimiento de stock manual (los no internos del sistema).
        /// </summary>
        internal List<TipoMovimientoStock> GetAllTipoMovimientoStockParaMovimientoManual()
        {
            // Uses the same filter as the audit list, without the sign condition.
            return Context.EmptyTipoMovimientoStockSet
                .Where(x => !x.InternoSistema && !x.Borrado)
                .OrderBy(x => x.Nombre)
                .ToList();
        }

        #endregion

        #region Auditoría HOLD

        /// <summary>
        /// Confirma el faltante de un movimiento HOLD: resuelve el HOLD y registra la salida con el tipo de movimiento de faltante.
        /// </summary>
        internal void ConfirmarFaltanteHold(EntityID<MovimientoStock> idMovimientoHold, EntityID<TipoMovimientoStock> idTipoMovimientoFalta, string observaciones)
        {
            // This check runs before ResolverHold, so a null type fails before any resolution
            // movement is created.
            if (idTipoMovimientoFalta == null)
                throw new ArgumentNullException("idTipoMovimientoFalta");

            // The HOLD is resolved first, and the outflow then copies the HOLD's SKU, location,
            // quantity and document. Example: a HOLD of 3 units yields a RESOLUCION_HOLD movement
            // of 3 and a movement of 3 with the chosen shortfall type.
            MovimientoStock hold = ResolverHold(idMovimientoHold, observaciones);

            // The HOLD's Cantidad is converted to decimal, and the movement is dated with the
            // current local time, not with the HOLD's date.
            new StockCommonMgr(Context, CallerUser, Empresa, Sucursal).CreateMovimientosStock(
                new EntityID<SKUEmpresa>(hold.IDSKUEmpresa), idTipoMovimientoFalta, new EntityID<DepositoUbicacion>(hold.IDUbicacion),
                (decimal)hold.Cantidad, hold.IDDocumento.HasValue ? new EntityID<Documento>(hold.IDDocumento.Value) : null,
                DateTime.Now, observaciones);
        }

        /// <summary>
        /// Rechaza el faltante de un movimiento HOLD: sólo se resuelve el HOLD, la mercadería queda en stock.
        /// </summary>
        internal void RechazarFaltanteHold(EntityID<MovimientoStock> idMovimientoHold, string observaciones)
        {
            // Rejecting creates only the resolution movement; no stock outflow is recorded.
            ResolverHold(idMovimientoHold, observaciones);
        }

        /// <summary>
        /// Shared by confirm and reject: it validates the HOLD, refuses a second resolution and
        /// records the RESOLUCION_HOLD movement. It returns the HOLD so that the caller can reuse
        /// its SKU, location, quantity and document.
        /// </summary>
        private MovimientoStock ResolverHold(EntityID<MovimientoStock> idMovimientoHold, string observaciones)
        {
            if (idMovimientoHold == null)
                throw new ArgumentNullException("idMovimientoHold");

            var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
            long idTipoHold = stockMgr.GetTipoMovimientoHold().ID;

            MovimientoStock hold = Context.EmptyMovimientoStockSet.Where(x => x.IDMovimientoStock == idMovimientoHold.ID).FirstOrDefault();
            if (hold == null)
                throw new EntityNotFoundException(typeof(MovimientoStock), idMovimientoHold.ID);
            // Only movements of the HOLD type can be resolved; any other type is treated as a
            // programming error.
            if (hold.IDTipoMovimiento != idTipoHold)
                throw new ErrorDeProgramacionException("El movimiento de stock " + hold.ID + " no es un movimiento HOLD");

            TipoMovimientoStock resolucion = GetTipoMovimientoResolucionDeHold();
            // A HOLD counts as already audited when a resolution exists with the same SKU,
            // location and document; the explicit null branch counts two null documents as equal,
            // which plain equality in the translated query may not do. The match uses these three
            // keys only, not the HOLD's ID. Example: a HOLD for SKU 10 at location 4 with no
            // document matches an earlier resolution for SKU 10, location 4 and no document, so
            // the call throws.
            if (GetResolucionesHold(resolucion.ID).Any(r => r.IDSKUEmpresa == hold.IDSKUEmpresa && r.IDUbicacion == hold.IDUbicacion && (r.IDDocumento == hold.IDDocumento || (r.IDDocumento == null && hold.IDDocumento == null))))
                throw new BusinessException("El movimiento HOLD ya fue auditado.", ExceptionType.Operation);

            // The resolution movement carries the HOLD's full quantity; its effect on stock comes
            // from how the resolution type is configured.
            stockMgr.CreateMovimientosStock(new EntityID<SKUEmpresa>(hold.IDSKUEmpresa), resolucion.GetEntityID(),
                new EntityID<DepositoUbicacion>(hold.IDUbicacion), (decimal)hold.Cantidad,
                hold.IDDocumento.HasValue ? new EntityID<Documento>(hold.IDDocumento.Value) : null,
                DateTime.Now, observaciones);

            return hold;
        }

        /// <summary>
        /// Returns an unexecuted query, so callers can compose it into their own query, as the
        /// unaudited-HOLD search does inside its Any filter.
        /// </summary>
        private IQueryable<MovimientoStock> GetResolucionesHold(long idTipoResolucion)
        {
            return Context.EmptyMovimientoStockSet.Where(x => x.IDTipoMovimiento == idTipoResolucion);
        }

        /// <summary>
        /// Movimientos HOLD (mercadería no encontrada) que todavía no se confirmaron ni rechazaron.
        /// </summary>
        internal List<MovimientoStockSelectionData> GetAllMovimientosHoldSinAuditar(DateTime? fechaDesde, DateTime? fechaHasta,
                                                                                    EntityID<Deposito> idDeposito, EntityID<ProductoEmpresa> idProducto)
        {
            // Both bounds are normalized before use, and the date comparisons below are inclusive
            // at both ends.
            fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            long idTipoHold = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal).GetTipoMovimientoHold().ID;
            long idTipoResolucion = GetTipoMovimientoResolucionDeHold().ID;
            var resoluciones = GetResolucionesHold(idTipoResolucion);

            // A HOLD counts as unaudited when no resolution movement matches its SKU, location and
            // document, with the same null-document rule as ResolverHold. The date range applies
            // only to the HOLD, not to its resolution.
            var query = Context.EmptyMovimientoStockSet
                .Where(x => x.IDTipoMovimiento == idTipoHold && x.Fecha >= fechaDesde && x.Fecha <= fechaHasta)
                .Where(x => !resoluciones.Any(r => r.IDSKUEmpresa == x.IDSKUEmpresa && r.IDUbicacion == x.IDUbicacion && (r.IDDocumento == x.IDDocumento || (r.IDDocumento == null && x.IDDocumento == null))));

            // Optional filters: a null deposit or product leaves that dimension unfiltered.
            if (idDeposito != null)
                query = query.Where(x => x.Ubicacion.IDDeposito == idDeposito.ID);
            if (idProducto != null)
                query = query.Where(x => x.SKUEmpresa.IDProductoEmpresa == idProducto.ID);

            // Only the ID and the SKU ID are projected; SKU details are loaded afterwards in one
            // batch for all rows.
            var result = query.Select(x => new MovimientoStockSelectionData { ID = x.IDMovimientoStock, IDSKUEmpresa = x.IDSKUEmpresa }).ToList();

            var idsSKUs = result.Select(x => x.IDSKUEmpresa).Distinct().ToList();
            // The SKU lookup is skipped when no HOLD matched.
            if (idsSKUs.Any())
            {
                // SKUs are fetched for the collected IDs and keyed by ID; a HOLD whose SKU is not
                // returned keeps SKUEmpresa and CodigoInternoSKU unset.
                var skus = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                    .GetSKUsEmpresaByFilter(null, null, true, false, new ProductoFilterParam(idsSKUs))
                    .ToDictionary(x => x.ID);
                foreach (var m in result)
                {
                    SKUEmpresaSelectionData sku;
                    if (skus.TryGetValue(m.IDSKUEmpresa, out sku))
                    {
                        m.SKUEmpresa = sku;
                        m.CodigoInternoSKU = sku.CodigoInterno;
                    }
                }
            }

            return result;
        }

        #endregion

        #region Consolidado de stock

        /// <summary>
        /// Stock de los SKUs dados en la sucursal (o en todas): el stock que se lleva por ubicación, y las entradas y salidas del período.
        /// </summary>
        internal List<SKUEmpresaDisponible> GetSKUsEmpresaDisponible(List<SKUEmpresaSelectionData> skus, EntityID<Sucursal> sucursal,
                                                                    DateTime? fechaDesde, DateTime fechaHasta)
        {
            // fechaHasta is not nullable here, but it is normalized the same way as the start.
            DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            DateTime hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            int positivo = (int)Signo.POSITIVO;

            var idsSKUs = skus.Select(x => x.ID).Distinct().ToList();
            // The upper date bound filters all movements and the lower bound is applied inside
            // each sum, so both entries and exits cover desde through hasta.
            var movs = Context.EmptyMovimientoStockSet.Where(x => idsSKUs.Contains(x.IDSKUEmpresa) && x.Fecha <= hasta);
            // A null branch means all branches. Movements are filtered by their own IDSucursal,
            // while locations below are filtered by the branch of their deposit.
            if (sucursal != null)
                movs = movs.Where(x => x.IDSucursal == sucursal.ID);

            // Entries add the movements whose type is positive, and exits add those of every other
            // sign; the nullable cast with ?? 0 turns a SKU with no rows in range into 0. Example:
            // movements of 5 and 3 with positive types and 2 with a negative type give Entradas 8
            // and Salidas 2.
            var totales = movs.GroupBy(x => x.IDSKUEmpresa)
                .Select(g => new
                {
                    IDSKUEmpresa = g.Key,
                    Entradas = g.Where(y => y.Fecha >= desde && y.TipoMovimiento.tSigno == positivo).Sum(y => (double?)y.Cantidad) ?? 0d,
                    Salidas = g.Where(y => y.Fecha >= desde && y.TipoMovimiento.tSigno != positivo).Sum(y => (double?)y.Cantidad) ?? 0d
                })
                .ToDictionary(x => x.IDSKUEmpresa);

            // StockActual comes from the per-location stock rows, not from the movements, and is
            // not limited by the dates.
            var ubicaciones = Context.EmptySKUEmpresaUbicacionSet.Where(x => idsSKUs.Contains(x.IDSKUEmpresa));
            if (sucursal != null)
                ubicaciones = ubicaciones.Where(x => x.Ubicacion.Deposito.IDSucursal == sucursal.ID);
            var stocks = ubicaciones.GroupBy(x => x.IDSKUEmpresa).Select(g => new { IDSKUEmpresa = g.Key, Stock = g.Sum(y => y.Cantidad) })
                .ToDictionary(x => x.IDSKUEmpresa, x => x.Stock);

            var result = new List<SKUEmpresaDisponible>();
            foreach (var sku in skus)
            {
                var disp = new SKUEmpresaDisponible { SKUEmpresa = sku };
                // A SKU with no movements in range gets 0 entries and 0 exits, and a SKU with no
                // location rows gets stock 0.
                var tot = totales.ContainsKey(sku.ID) ? totales[sku.ID] : null;
                disp.StockActual = stocks.ContainsKey(sku.ID) ? stocks[sku.ID] : 0d;
                // The figures are stored under key 0 of Disponible. The loop runs over skus rather
                // than idsSKUs, so the input order and any duplicate SKUs are kept in the result.
                disp.Disponible.Add(0, new DisponibleCant(tot != null ? tot.Entradas : 0d, tot != null ? tot.Salidas : 0d, disp.StockActual));
                result.Add(disp);
            }
            return result;
        }

        #endregion

        #region Pedidos

        /// <summary>
        /// Orders are accepted one at a time in list order; an exception stops the loop, and the
        /// orders accepted before it are not reverted here.
        /// </summary>
        internal void AceptarPedidos(List<EntityID<Pedido>> idsPedidos)
        {
            var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
            foreach (var idPedido in idsPedidos)
                stockMgr.AceptarPedido(idPedido);
        }

        /// <summary>
        /// Graba como pedidos nuevos los pedidos armados en casa central. Las lineas que solo traen el codigo
        /// (pedidos importados) se buscan por codigo de barras en la empresa de la sucursal de origen.
        /// </summary>
        internal void SavePedidos(List<PedidoSelectionData> pedidos)
        {
            if (pedidos == null)
                throw new ArgumentNullException("pedidos");

            var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
            foreach (var p in pedidos)
            {
                // Only lines with a positive quantity count, and an order left with no lines is
                // skipped without error.
                var lineas = p.Lineas.Where(x => x.Cantidad > 0).ToList();
                if (!lineas.Any())
                    continue;

                // The origin branch must exist, while the destination is optional.
                Sucursal origen = Context.EmptySucursalSet.Where(x => x.IDSucursal == p.IDSucursalOrigen).FirstOrDefault();
                if (origen == null)
                    throw new EntityNotFoundException(typeof(Sucursal), p.IDSucursalOrigen);

                Sucursal destino = null;
                if (p.IDSucursalDestino.HasValue)
                {
                    long idDestino = p.IDSucursalDestino.Value;
                    destino = Context.EmptySucursalSet.Where(x => x.IDSucursal == idDestino).FirstOrDefault();
                    if (destino == null)
                        throw new EntityNotFoundException(typeof(Sucursal), idDestino);
                }

                // The destination's address is used when a destination exists and has one;
                // otherwise the origin's address is used. Example: a destination without an
                // address falls back to the origin's, and if neither branch has one, the order is
                // rejected with a warning naming the branch.
                long? idDireccion = (destino != null ? destino.IDDireccion : null) ?? origen.IDDireccion;
                if (!idDireccion.HasValue)
                    throw new BusinessException(StringUtils.FormatString("La sucursal {0} no tiene dirección para el pedido.",
                        (destino ?? origen).Nombre), ExceptionType.Warning);

                // Lines that carry only a code get their SKU ID here, looked up in the origin
                // branch's company; this must run before the SKU IDs are collected below.
                ResolverSKUsPorCodigo(lineas, origen.IDEmpresa);

                var idsSKUs = lineas.Select(x => x.IDSKUEmpresa).Distinct().ToList();
                // EsSaldo flags are read per SKU; a SKU that is not found gets false on its line.
                var esSaldo = Context.EmptySKUEmpresaSet.Where(x => idsSKUs.Contains(x.IDSKUEmpresa))
                    .Select(x => new { x.IDSKUEmpresa, x.EsSaldo }).ToList().ToDictionary(x => x.IDSKUEmpresa, x => x.EsSaldo);

                var pedido = new Pedido
                {
                    IDSucursalOrigen = origen.IDSucursal,
                    SucursalOrigen = origen,
                    IDSucursalDestino = destino != null ? destino.IDSucursal : (long?)null,
                    IDDireccion = idDireccion.Value,
                    Descripcion = p.Descripcion,
                    EstadoPedido = EstadoPedido.Nuevo
                };

                // Lines for the same SKU are merged into one PedidoSKU with their quantities
                // added. Example: lines of 4 and 6 for SKU 12 give one PedidoSKU with
                // CantidadPedida 10.
                foreach (var grupo in lineas.GroupBy(x => x.IDSKUEmpresa))
                {
                    pedido.SKUs.Add(new PedidoSKU
                    {
                        IDSKUEmpresa = grupo.Key,
                        CantidadPedida = grupo.Sum(x => x.Cantidad),
                        EsSaldo = esSaldo.ContainsKey(grupo.Key) && esSaldo[grupo.Key],
                        Vigente = true
                    });
                }

                // Each order is handed to SavePedido as soon as it is built, so if a later order
                // fails, the earlier ones have already been passed on.
                stockMgr.SavePedido(pedido);
            }
        }

        private void ResolverSKUsPorCodigo(List<PedidoSelectionData.PedidoLineaSelectionData> lineas, long idEmpresa)
        {
            // Only lines whose IDSKUEmpresa is 0 are resolved; lines that already have an ID are
            // left untouched.
            var sinSKU = lineas.Where(x => x.IDSKUEmpresa == 0).ToList();
            if (!sinSKU.Any())
                return;

            // Codes are trimmed and upper-cased, and stored barcodes are upper-cased for the
            // comparison, so an input of " abc1 " matches a stored "abc1".
            var codigos = sinSKU.Select(x => (x.CodigoSKU ?? "").Trim().ToUpper()).Distinct().ToList();
            // When several barcodes fold to the same upper-case code, the SKU of the first row
            // returned is used.
            var skus = Context.EmptyCodigoBarraSet
                .Where(x => codigos.Contains(x.CodigoBarras.ToUpper()) && x.SKUEmpresa.IDEmpresa == idEmpresa)
                .Select(x => new { x.CodigoBarras, x.IDSKUEmpresa }).ToList()
                .GroupBy(x => x.CodigoBarras.ToUpper())
                .ToDictionary(g => g.Key, g => g.First().IDSKUEmpresa);

            foreach (var l in sinSKU)
            {
                long idSKU;
                // An unknown code aborts the call with INPUT_INVALID and reports the code as it
                // was entered.
                if (!skus.TryGetValue((l.CodigoSKU ?? "").Trim().ToUpper(), out idSKU))
                    throw new BusinessException(StringUtils.FormatString("No existe un artículo con el código {0}.", l.CodigoSKU), ExceptionType.INPUT_INVALID);
                l.IDSKUEmpresa = idSKU;
            }
        }

        /// <summary>
        /// Arma un pedido por cada local a reponer desde la sucursal de origen.
        /// Cada item es (ID del SKU, ID de la sucursal que se repone, cantidad).
        /// </summary>
        internal List<PedidoSelectionData> CreatePedidosFromReposicionLocales(EntityID<Sucursal> idSucursalOrigen, List<Tuple<long, long, double>> items)
        {
            if (idSucursalOrigen == null)
                throw new ArgumentNullException("idSucursalOrigen");
            if (items == null)
                throw new ArgumentNullException("items");

            // The single origin becomes Item2 of every item, and the branch being replenished
            // becomes the destination.
            return CreatePedidos(items.Select(x => new Tuple<long, long, long, double>(x.Item1, idSucursalOrigen.ID, x.Item2, x.Item3)));
        }

        /// <summary>
        /// Arma un pedido por cada par de sucursales (origen, destino) de la rotacion de stock.
        /// Cada item es (SKU, sucursal de donde sale, sucursal a donde va, cantidad).
        /// </summary>
        internal List<PedidoSelectionData> CreatePedidosFromRotacionStock(List<Tuple<EntityID<SKUEmpresa>, EntityID<Sucursal>, EntityID<Sucursal>, double>> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            // The EntityIDs are unwrapped into plain IDs in the order SKU, origin, destination,
            // quantity.
            return CreatePedidos(items.Select(x => new Tuple<long, long, long, double>(x.Item1.ID, x.Item2.ID, x.Item3.ID, x.Item4)));
        }

        /// <param name="items">(ID del SKU, ID de la sucursal origen, ID de la sucursal destino, cantidad)</param>
        private List<PedidoSelectionData> CreatePedidos(IEnumerable<Tuple<long, long, long, double>> items)
        {
            // Items with a zero or negative quantity are dropped before anything else.
            var lista = items.Where(x => x.Item4 > 0).ToList();

            // Names for both origins and destinations are loaded in one query; an ID with no
            // matching branch leaves its name null.
            var idsSucursales = lista.Select(x => x.Item2).Union(lista.Select(x => x.Item3)).Distinct().ToList();
            var sucursales = Context.EmptySucursalSet.Where(x => idsSucursales.Contains(x.IDSucursal))
                .Select(x => new { x.IDSucursal, x.Nombre }).ToList().ToDictionary(x => x.IDSucursal, x => x.Nombre);

            var idsSKUs = lista.Select(x => x.Item1).Distinct().ToList();
            // Each SKU takes the first internal barcode found as its code, and a SKU with no
            // internal barcode gets a null CodigoSKU. The lines also keep their SKU ID, so
            // SavePedidos does not look them up by code.
            var codigos = Context.EmptyCodigoBarraSet.Where(x => idsSKUs.Contains(x.IDSKUEmpresa) && x.EsInterno)
                .Select(x => new { x.IDSKUEmpresa, x.CodigoBarras }).ToList()
                .GroupBy(x => x.IDSKUEmpresa).ToDictionary(g => g.Key, g => g.First().CodigoBarras);

            var result = new List<PedidoSelectionData>();
            // Builds one order for each distinct (origin, destination) pair, with lines merged per
            // SKU. Example: items (SKU 7, 1→2, 3), (SKU 7, 1→2, 2) and (SKU 8, 1→3, 5) give two
            // orders: 1→2 with one line of 5 for SKU 7, and 1→3 with one line of 5 for SKU 8.
            foreach (var grupo in lista.GroupBy(x => new { Origen = x.Item2, Destino = x.Item3 }))
            {
                var pedido = new PedidoSelectionData
                {
                    IDSucursalOrigen = grupo.Key.Origen,
                    SucursalOrigen = sucursales.ContainsKey(grupo.Key.Origen) ? sucursales[grupo.Key.Origen] : null,
                    IDSucursalDestino = grupo.Key.Destino,
                    SucursalDestino = sucursales.ContainsKey(grupo.Key.Destino) ? sucursales[grupo.Key.Destino] : null
                };

                foreach (var sku in grupo.GroupBy(x => x.Item1))
                {
                    pedido.Lineas.Add(new PedidoSelectionData.PedidoLineaSelectionData
                    {
                        IDSKUEmpresa = sku.Key,
                        CodigoSKU = codigos.ContainsKey(sku.Key) ? codigos[sku.Key] : null,
                        Cantidad = sku.Sum(x => x.Item4)
                    });
                }

                result.Add(pedido);
            }

            // The orders are only built here, not saved, and are returned to the caller, for
            // example to pass to SavePedidos.
            return result;
        }

        #endregion
    }
}
