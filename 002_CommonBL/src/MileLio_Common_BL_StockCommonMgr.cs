/*
 * Builds a stock query per company SKU and per branch, returning ConsultaStock rows that carry
 * on-hand, pending, reserved and in-transit quantities. GetConsultaStockSKUsEmpresa first checks
 * the date options and fills in open date bounds. It then decides which SKU/branch pairs get a row
 * and indexes those rows by SKU ID in retornoTable. Next, a series of grouped database queries
 * each add one figure to the matching row through FindConsultaStockSucursal. Each query filters by
 * SKU either in SQL or in memory, depending on a configured list-size limit. Consolidar runs on
 * every indexed row only after all figures are accumulated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using System.Data;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using System.Linq.Expressions;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    /// <summary>
    /// BL para Stock Functions class.
    /// </summary>
    public partial class StockCommonMgr : BLManager
    {
        #region Métodos Públicos

        /// <summary>
        /// Returns one ConsultaStock per SKU/branch pair. A null skusEmpresaSel means no SKU
        /// filter, while an empty list returns an empty result. The optional dates limit the
        /// documents taken into account. With usarFechaHastaComoColumnaStockEnDeposito, fechaHasta
        /// also becomes the moment at which the deposit stock is measured. ignoreStockZero only
        /// drops zero sums from the deposit and pending-order queries.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUsEmpresa(List<SKUEmpresaSelectionData> skusEmpresaSel, List<long> idsSucursales, bool calcularStockTeorico,
                                                                bool soloCalcularStockEnviarConRemitosPreviosAEntrega = false, DateTime? fechaDesde = null, DateTime? fechaHasta = null,
                                                                bool ignoreStockZero = false, bool usarFechaHastaComoColumnaStockEnDeposito = false)
        {
           // Dates are only meaningful for the theoretical columns or for the stock-at-date mode,
           // so passing a date without either option is rejected as a warning.
           if(!calcularStockTeorico && !usarFechaHastaComoColumnaStockEnDeposito && (fechaHasta.HasValue || fechaDesde.HasValue))
                throw new BusinessException(ExceptionsMsgs.ConsultaStock_StockTeorico_CalculoFecha, ExceptionType.TypeWarning);

            // The stock-at-date mode needs fechaHasta; the message names fechaDesde, but the
            // condition tests fechaHasta.
            if (usarFechaHastaComoColumnaStockEnDeposito && !fechaHasta.HasValue)
                throw new ErrorDeProgramacionException("No se puede \"usarFechaHastaComoColumnaStockEnDeposito \" si no se pasa la fechaDesde");

            // Missing bounds become 1900-01-01 and now plus 50 years, so every later range
            // comparison can treat both bounds as present.
            if (!fechaDesde.HasValue)
                fechaDesde = new DateTime(1900, 1, 1);

            if (!fechaHasta.HasValue)
                fechaHasta = DateTime.Now.AddYears(50);

            // This runs after the defaults are applied, so a single supplied bound is also
            // compared against its default. For example, a fechaHasta earlier than 1900 fails
            // here.
            if (fechaHasta < fechaDesde)
                throw new BusinessException(ExceptionsMsgs.RangoFechas_Invalido, ExceptionType.TypeWarning);


            List<ConsultaStock> retorno = new List<ConsultaStock>();

            // An empty branch list returns an empty result without touching the database. A null
            // list would throw, because Any is called on it.
            if (!idsSucursales.Any())
                return new List<ConsultaStock>();

            // Only an empty selection returns early; a null selection goes on as "all SKUs".
            if (skusEmpresaSel != null && !skusEmpresaSel.Any())
                return new List<ConsultaStock>();

            // Depositos is eagerly loaded so the per-pair check below can test s.Depositos.Any()
            // without issuing another query.
            var sucursalesSeleccionadas = Context.EmptySucursalSet.Include(x => x.Depositos).Where(x => idsSucursales.Contains(x.IDSucursal)).ToList();

            // Stays null when there is no SKU selection, and every later SKU filter is skipped on
            // null.
            var idsSKUsEmpresa = skusEmpresaSel == null ? null : skusEmpresaSel.Select(x=>x.ID).ToList();
            
            // Decides, once for the whole method, whether the SKU filter is pushed into SQL as
            // Contains or applied in memory after loading. For example, with a limit of 2000 and
            // 2500 selected SKUs, each query loads all its rows and then joins them against the
            // IDs locally.
            bool idsSKUsEmpresaCabenEnContains = idsSKUsEmpresa != null && idsSKUsEmpresa.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));

            // The lists here hold the same ConsultaStock instances as retorno. Updates made
            // through the table therefore show up in the returned list.
            Dictionary<long, List<ConsultaStock>> retornoTable = new Dictionary<long,List<ConsultaStock>>();
            
            if(skusEmpresaSel != null)
            {
                // Every selected SKU is tested against every selected branch. A duplicate SKU in
                // the selection produces duplicate rows.
                foreach (var sSelData in skusEmpresaSel)
                {

                    sucursalesSeleccionadas.ForEach(s =>
                    {
                        // A branch with any deposit always gets a row. The later checks only run,
                        // each as a separate query, while no reason has been found yet.
                        bool encontreObjetoMostrarEnGrilla = s.Depositos.Any();

                        if (!encontreObjetoMostrarEnGrilla)
                        {
                            // This check is per branch only and does not look at the SKU, so one
                            // suspended invoice makes every selected SKU visible for that branch.
                            encontreObjetoMostrarEnGrilla = Context.FacturaSet.Where(x => x.IDSucursal == s.IDSucursal && x.Suspendida == true).Any();
                        }

                        // Orders destined to this branch for this SKU, in CONFIRMADO or PENDIENTE
                        // state, whose limit date falls in the range or is null.
                        if (!encontreObjetoMostrarEnGrilla)
                            encontreObjetoMostrarEnGrilla = Context.PedidoSKUSet.Where(x => x.Pedido.IDSucursalDestino == s.IDSucursal && x.IDSKUEmpresa == sSelData.ID
                                                                                            && ((x.Pedido.tEstado == (int)EstadoPedido.CONFIRMADO || x.Pedido.tEstado == (int)EstadoPedido.PENDIENTE)
                                                                                                        && (((x.Pedido.Fechalimite >= fechaDesde) && (x.Pedido.Fechalimite <= fechaHasta)) || (x.Pedido.Fechalimite == null)))).Any();

                        // Confirmed or sent delivery notes into this branch for this SKU,
                        // confirmed or received on or after fechaDesde.
                        if (!encontreObjetoMostrarEnGrilla)
                            encontreObjetoMostrarEnGrilla = ((from rl in Context.EmptyRemitoLineaSet
                                                              where rl.Remito.DepositoDestino.IDSucursal == s.IDSucursal
                                                                && rl.IDSKUEmpresa == sSelData.ID
                                                                && ((rl.Remito.FechaConfirmado >= fechaDesde) || (rl.Remito.FechaRecibido >= fechaDesde))
                                                                && ((((rl.Remito.FechaConfirmado <= fechaHasta) || (rl.Remito.FechaRecibido <= fechaHasta)) || (rl.Remito.FechaConfirmado == null && rl.Remito.FechaRecibido == null))
                                                                        && ((rl.Remito.tEstado == (int)EstadoRemito.Confirmado) || (rl.Remito.tEstado == (int)EstadoRemito.Enviado)))
                                                              select rl).Any());
                        // New or pre-delivery notes into this branch whose estimated arrival is in
                        // the range or not set.
                        if (!encontreObjetoMostrarEnGrilla)
                            encontreObjetoMostrarEnGrilla = ((from rl in Context.EmptyRemitoLineaSet
                                                              where rl.Remito.DepositoDestino.IDSucursal == s.IDSucursal
                                                                    && rl.IDSKUEmpresa == sSelData.ID
                                          && (((rl.Remito.FechaEstimadaArribo >= fechaDesde) && (rl.Remito.FechaEstimadaArribo <= fechaHasta)) || (rl.Remito.FechaEstimadaArribo == null))
                                                                    && (rl.Remito.tEstado == (int)EstadoRemito.NUEVO || rl.Remito.tEstado == (int)EstadoRemito.PreRemito)
                                                              select rl).Any());

                        if (encontreObjetoMostrarEnGrilla)
                            retorno.Add(new ConsultaStock() { SKUEmpresaData = sSelData, Sucursal = s });
                    });
                }

                // Groups the visible rows by SKU ID so later lookups can go by SKU first and then
                // by branch.
                foreach (var fila in retorno)
                {
                    if (retornoTable.ContainsKey(fila.SKUEmpresaData.ID))
                        retornoTable[fila.SKUEmpresaData.ID].Add(fila);
                    else
                        retornoTable.Add(fila.SKUEmpresaData.ID, new List<ConsultaStock>() { fila });
                }
            }

            // Both queries are deferred and are embedded as subqueries in the queries below, not
            // run here.
            var ubicacionesSucursales = (from d in Context.EmptyDepositoSet
                                         from du in d.Ubicaciones
                                         where idsSucursales.Contains(d.IDSucursal)
                                         select du.IDDepositoUbicacion);
            var depositosSucursales = (from d in Context.EmptyDepositoSet where idsSucursales.Contains(d.IDSucursal) select d.IDDeposito);

            IQueryable<SKUEmpresaUbicacion> qdb1 = Context.EmptySKUEmpresaUbicacionSet.Where(SkuUbic => ubicacionesSucursales.Contains(SkuUbic.IDUbicacion));
            // Sums location quantities per SKU and per branch of the location's deposit. For
            // example, 4 and 6 units in two locations of one branch give CantDeposito 10.
            var qGroupBy1 = qdb1.GroupBy(SkuUbic => new { IDSKUEmpresa = SkuUbic.IDSKUEmpresa, IDSucursal = SkuUbic.Ubicacion.Deposito.IDSucursal });

            var qb1 = qGroupBy1.Select(SkuSucursal =>
            new
            {
                IDSKUEmpresa = SkuSucursal.Key.IDSKUEmpresa,
                IdSucursal = SkuSucursal.Key.IDSucursal,
                CantDeposito = SkuSucursal.Sum(x => x.Cantidad),
            });
            if (ignoreStockZero)
                qb1 = qb1.Where(x => x.CantDeposito != 0);
            if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                qb1 = qb1.Where(SkuUbic => idsSKUsEmpresa.Contains(SkuUbic.IDSKUEmpresa));
            // The in-memory Join emits one row per matching ID, so it also acts as the SKU filter
            // when the list is too long for Contains.
            var resultado1 = qb1.ToList();
            if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
            {
                resultado1 = resultado1.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
            }
            // This assigns rather than adds, because the query yields at most one sum per
            // SKU/branch.
            resultado1.ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IdSucursal).CantDeposito = s.CantDeposito; });

            // Rebuilds stock as it stood at fechaHasta by undoing the movements dated on or after
            // it; this only happens when fechaHasta is in the past.
            if (usarFechaHastaComoColumnaStockEnDeposito && fechaHasta < DateTime.Now)
            {
                IQueryable<MovimientoStock> qdb2 = Context.MovimientoStockSet.Where(mov => ubicacionesSucursales.Contains(mov.IDUbicacion) && mov.Fecha >= fechaHasta);
                // Grouping also by the movement type's sign lets the database sum each direction
                // separately. Groups that sum to zero are then dropped.
                var qGroupBy2 = qdb2.GroupBy(mov => new { IDSKUEmpresa = mov.IDSKUEmpresa, TipoMovimiento = mov.TipoMovimiento.tSigno, IDSucursal = mov.Ubicacion.Deposito.IDSucursal });

                var qb2 = qGroupBy2.Select(MovSigno =>
                new
                {
                    IDSKUEmpresa = MovSigno.Key.IDSKUEmpresa,
                    IDSucursal = MovSigno.Key.IDSucursal,
                    Signo = MovSigno.Key.TipoMovimiento,
                    Cantidad = MovSigno.Sum(x => x.Cantidad),
                });
                qb2 = qb2.Where(x => x.Cantidad != 0);
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                    qb2 = qb2.Where(mov => idsSKUsEmpresa.Contains(mov.IDSKUEmpresa));
                var resultado2 = qb2.ToList();
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                {
                    resultado2 = resultado2.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }

                // Nets the sign groups in memory. For example, current stock 10 with +4 entries
                // and 1 exit since fechaHasta gives CantidadConSigno 3, so CantDeposito becomes 7.
                var ressumarizado2 = resultado2.GroupBy(x => new { x.IDSKUEmpresa, x.IDSucursal }).Select(x => new
                {
                    IDSKUEmpresa = x.Key.IDSKUEmpresa,
                    IDSucursal = x.Key.IDSucursal,
                    CantidadConSigno = x.Sum(y => y.Cantidad * (y.Signo == (int)Signo.Positivo ? 1 : -1))
                }).ToList();
                foreach (var item in ressumarizado2)
                {
                    FindConsultaStockSucursal(retornoTable, item.IDSKUEmpresa, item.IDSucursal, true).CantDeposito -= item.CantidadConSigno;
                }
            }
            if (calcularStockTeorico)
            {

                #region Pendiente

                // Orders arriving at the selected branches, in CONFIRMADO or PENDIENTE state, with
                // a limit date in the range or no limit date.
                IQueryable<PedidoSKU> qdb3 =
                    from p in Context.EmptyPedidoSet
                    from pSku in p.SKUs
                    where idsSucursales.Contains(p.IDSucursalDestino.Value)
                       && ((p.tEstado == (int)EstadoPedido.CONFIRMADO) || (p.tEstado == (int)EstadoPedido.PENDIENTE))
                       && (((p.Fechalimite >= fechaDesde) && (p.Fechalimite <= fechaHasta)) || (p.Fechalimite == null))
                    select pSku;
                var qGroupBy3 = qdb3.GroupBy(pSku => new { IDSKUEmpresa = pSku.IDSKUEmpresa, IDSucursal = pSku.Pedido.IDSucursalDestino.Value });

                var qb3 = qGroupBy3.Select(SkuSucursal =>
                new
                {
                    IDSKUEmpresa = SkuSucursal.Key.IDSKUEmpresa,
                    IDSucursal = SkuSucursal.Key.IDSucursal,
                    CantPedida = SkuSucursal.Sum(lin => lin.CantidadPedida) - SkuSucursal.Sum(lin => lin.CantidadAbastecida) - SkuSucursal.Sum(lin => lin.CantidadNoAbastecer)
                });
                if (ignoreStockZero)
                    qb3 = qb3.Where(x => x.CantPedida != 0);
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                    qb3 = qb3.Where(pSku => idsSKUsEmpresa.Contains(pSku.IDSKUEmpresa));
                var resultado3 = qb3.ToList();
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                {
                    resultado3 = resultado3.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }
                resultado3.ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantPedida += s.CantPedida; });

                #endregion

                #region Pendiente Confirmar

                // Delivery-note lines into the branches' deposits, confirmed on or after
                // fechaDesde, and either not received or received outside the range. Rows are not
                // grouped, because the delivered date decides which column each line feeds.
                IQueryable<RemitoLinea> qdb4 = from r in Context.EmptyRemitoLineaSet
                                               where depositosSucursales.Contains(r.Remito.IDDepositoDestino.Value)
                                                  && (r.Remito.FechaConfirmado >= fechaDesde)
                                                  && ((r.Remito.FechaRecibido == null) || !((r.Remito.FechaRecibido >= fechaDesde) && (r.Remito.FechaRecibido <= fechaHasta)))
                                               select r;

                var qb4 = qdb4.Select(r =>
                new
                {
                    IDSKUEmpresa = r.IDSKUEmpresa,
                    IDSucursal = r.Remito.DepositoDestino.IDSucursal,
                    FechaEntregado = r.Remito.FechaEntregado,
                    FechaRecibido = r.Remito.FechaRecibido,
                    FechaEstimadaArribo = r.Remito.FechaEstimadaArribo,
                    CantEnviar = r.CantidadEnviar - r.CantidadNoEncontrada
                });

                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                    qb4 = qb4.Where(r => idsSKUsEmpresa.Contains(r.IDSKUEmpresa));
                var resultado4 = qb4.ToList();
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                {
                    resultado4 = resultado4.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }

                // Lines delivered within the range reduce CantStockHabilitadoVenta by the quantity
                // sent minus the quantity not found.
                resultado4.Where(x => (x.FechaEntregado >= fechaDesde) && (x.FechaEntregado <= fechaHasta)).ToList()
                          .ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantStockHabilitadoVenta -= s.CantEnviar; });

                // All other lines count as in transit. This includes a null FechaEntregado, since
                // lifted comparisons with null are false and the negated test is then true.
                resultado4.Where(x => !((x.FechaEntregado >= fechaDesde) && (x.FechaEntregado <= fechaHasta))).ToList()
                          .ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantEnTransitoRecibir += s.CantEnviar; });

                #endregion Pendiente Confirmar

                # region SKU Reservado Pedido Incoming

                // Reserves what the branch still owes on confirmed orders where it is the origin.
                // PENDIENTE orders are not counted, and the whole block is skipped in the
                // delivery-notes-only mode.
                if (!soloCalcularStockEnviarConRemitosPreviosAEntrega)
                {
                    IQueryable<PedidoSKU> qdb6 =
                        from p in Context.EmptyPedidoSet
                        from pSku in p.SKUs
                        where idsSucursales.Contains(p.IDSucursalOrigen)
                           && (p.tEstado == (int)EstadoPedido.CONFIRMADO)
                           && (((p.Fechalimite >= fechaDesde) && (p.Fechalimite <= fechaHasta)) || (p.Fechalimite == null))
                        select pSku;
                    var qGroupBy6 = qdb6.GroupBy(pSku => new { IDSKUEmpresa = pSku.IDSKUEmpresa, IDSucursalOrigen = pSku.Pedido.IDSucursalOrigen });

                    var qb6 = qGroupBy6.Select(SkuSucursal =>
                    new
                    {
                        IDSKUEmpresa = SkuSucursal.Key.IDSKUEmpresa,
                        IDSucursalOrigen = SkuSucursal.Key.IDSucursalOrigen,
                        CantPendiente = (SkuSucursal.Sum(lin => lin.CantidadPedida) - SkuSucursal.Sum(lin => lin.CantidadAbastecida)) - SkuSucursal.Sum(lin => lin.CantidadNoAbastecer)
                    });
                    if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                        qb6 = qb6.Where(pSku => idsSKUsEmpresa.Contains(pSku.IDSKUEmpresa));
                    var resultado6 = qb6.ToList();
                    if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                    {
                        resultado6 = resultado6.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                    }
                    resultado6.ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursalOrigen).CantReservada += s.CantPendiente; });
                }

                #endregion SKU Reservado Pedido Incoming

                # region Reservado

                // Outgoing delivery-note lines from the branches' deposits, in state NUEVO,
                // Confirmado, Enviado or Recibido, with estimated arrival in the range or unset.
                IQueryable<RemitoLinea> qdb5 =
                 from p in Context.EmptyRemitoLineaSet
                 where depositosSucursales.Contains(p.Remito.IDDepositoOrigen)
                    && ((((p.Remito.tEstado == (int)EstadoRemito.NUEVO) || (p.Remito.tEstado == (int)EstadoRemito.Confirmado))
                    || (p.Remito.tEstado == (int)EstadoRemito.Enviado)) || (p.Remito.tEstado == (int)EstadoRemito.Recibido))
                    && (((p.Remito.FechaEstimadaArribo >= fechaDesde) && (p.Remito.FechaEstimadaArribo <= fechaHasta)) || (p.Remito.FechaEstimadaArribo == null))
                 select p;
                // State and whether a linked order exists are kept as group keys so the
                // reservation rules below can pick groups in memory.
                var qGroupBy5 = qdb5.GroupBy(r => new { IDSKUEmpresa = r.IDSKUEmpresa, IDSucursal = r.Remito.DepositoOrigen.IDSucursal, tEstado = r.Remito.tEstado, TienePedido = r.Remito.IDPedido != null });

                var qb5 = qGroupBy5.Select(SkuSucursal =>
                new
                {
                    IDSKUEmpresa = SkuSucursal.Key.IDSKUEmpresa,
                    IDSucursal = SkuSucursal.Key.IDSucursal,
                    tEstado = SkuSucursal.Key.tEstado,
                    TienePedido = SkuSucursal.Key.TienePedido,
                    CantEnviar = SkuSucursal.Sum(lin => lin.CantidadEnviar - lin.CantidadNoEncontrada)
                });
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                    qb5 = qb5.Where(r => idsSKUsEmpresa.Contains(r.IDSKUEmpresa));
                var resultado5 = qb5.ToList();
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                {
                    resultado5 = resultado5.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }

                #endregion Reservado

                # region Factura Suspendidas

                // The suspended invoices of the selected branches are used as a subquery, so their
                // lines count as reserved stock.
                var qtmpFacturasSuspendidas = from f in Context.EmptyFacturaSet
                                              where f.Suspendida == true
                                                && idsSucursales.Contains(f.IDSucursal)
                                              select f.IDDocumento;

                IQueryable<FacturaLinea> qdb8 =
                  (from fl in Context.EmptyFacturaLineaSet where qtmpFacturasSuspendidas.Contains(fl.IDFacura) select fl);
                var qGroupBy8 = qdb8.GroupBy(fl => new { IDSKUEmpresa = fl.IDSKUEmpresa, IDSucursal = fl.Factura.IDSucursal });

                var qb8 = qGroupBy8.Select(SkuSucursal =>
                new
                {
                    IDSKUEmpresa = SkuSucursal.Key.IDSKUEmpresa,
                    IDSucursal = SkuSucursal.Key.IDSucursal,
                    Cantidad = SkuSucursal.Sum(lin => lin.Cantidad)
                });

                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && idsSKUsEmpresaCabenEnContains)
                    qb8 = qb8.Where(fl => idsSKUsEmpresa.Contains(fl.IDSKUEmpresa));
                var resultado8 = qb8.ToList();
                if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !idsSKUsEmpresaCabenEnContains)
                {
                    resultado8 = resultado8.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }

                #endregion

                // NUEVO notes reserve stock only in the delivery-notes-only mode and only when
                // they have an order. A NUEVO note without an order never adds here.
                resultado5.Where(x => soloCalcularStockEnviarConRemitosPreviosAEntrega && x.tEstado == (int)EstadoRemito.NUEVO && x.TienePedido).ToList()
                                                .ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantReservada += s.CantEnviar; });
                // Confirmed, sent and received notes, together with suspended invoice lines,
                // always add to CantReservada, regardless of the flags.
                resultado5.Where(x => x.tEstado == (int)EstadoRemito.Confirmado).ToList()
                                                .ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantReservada += s.CantEnviar; });
                resultado8.ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantReservada += s.Cantidad; });
                resultado5.Where(x => x.tEstado == (int)EstadoRemito.Recibido || x.tEstado == (int)EstadoRemito.Enviado).ToList()
                                                .ForEach(s => { FindConsultaStockSucursal(retornoTable, s.IDSKUEmpresa, s.IDSucursal).CantReservada += s.CantEnviar; });

            }

            // Consolidar runs only after every query above has added its figures, so it sees the
            // final quantities of each row held in retornoTable.
            if (!MileLio.Commons.Utils.StringUtils.IsEmpty(retorno))
            {
                retornoTable.ToList().ForEach(x =>
                {
                    x.Value.ForEach(s =>
                    {
                        s.Consolidar();
                    });
                });
            }

            // Returns the list whose instances were updated through retornoTable.
            return retorno;
        }
        #endregion Métodos Públicos

    }
}
