/*
 * Builds a per-SKU stock report for one deposit. The method seeds one zero-stock entry per
 * selected SKU. It then sums SKUEmpresaUbicacion quantities over every location of the deposit and
 * copies those totals onto the entries through a dictionary keyed by SKU id. If asked, it adds
 * reserved quantities from new remitos leaving the deposit and from suspended invoices of branches
 * that sell from it. The SKU filter runs in SQL or in memory, depending on how many ids were
 * passed compared with the ContainsQueryMax application property.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// A null selection means no SKU filter, so every SKU with location rows in the deposit is
        /// aggregated. A non-null empty selection returns an empty list without querying the
        /// database.
        /// </summary>
        public List<BL.Model.ConsultaStock> GetConsultaStockSKUEmpresaEnDeposito(List<SKUEmpresaSelectionData> skusEmpresaSel, long idDeposito, bool calcularReservados, bool ignoreStockZero)
        {
            if (skusEmpresaSel != null)
                skusEmpresaSel = skusEmpresaSel.Distinct().ToList();
            if (skusEmpresaSel != null && !skusEmpresaSel.Any())
                return new List<BL.Model.ConsultaStock>();

            // The deposit is loaded with its Sucursal because every report entry carries both. An
            // unknown id throws before any stock query runs.
            var deposito = Context.EmptyDepositoSet.Include(x => x.Sucursal).SingleOrDefault(x => x.IDDeposito == idDeposito);
            if (deposito == null)
                throw new ArgumentNullException("deposito");

            var retorno = new List<BL.Model.ConsultaStock>();
            // Maps a SKU id to every report entry for that id. A list is kept per key, so later
            // quantity updates reach all entries that share the id.
            var retornoTable = new Dictionary<long, List<BL.Model.ConsultaStock>>();

            List<long> idsSKUs = null;
            if (skusEmpresaSel != null)
                idsSKUs = skusEmpresaSel.Select(x => x.ID).ToList();

            if (idsSKUs != null)
            {
                foreach (var skusEmpresa in skusEmpresaSel)
                {
                    retorno.Add(new Model.ConsultaStock
                    {
                        SKUEmpresaData = skusEmpresa,
                        Sucursal = deposito.Sucursal,
                        Deposito = deposito,
                        Ubicacion = null,
                        CantDeposito = 0,
                    });
                }

                foreach (var cItem in retorno)
                {
                    if (retornoTable.ContainsKey(cItem.SKUEmpresaData.ID))
                        retornoTable[cItem.SKUEmpresaData.ID].Add(cItem);
                    else
                        retornoTable.Add(cItem.SKUEmpresaData.ID, new List<Model.ConsultaStock> { cItem });
                }
            }
            // Decides where the SKU filter runs. With ContainsQueryMax at 1000, 3 ids are sent to
            // SQL via Contains, while 1500 ids are filtered in memory after loading. The value
            // goes through int.Parse, so a non-numeric property throws. A null selection makes
            // this false.
            bool useContainsQueryMax = (idsSKUs != null && (idsSKUs.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"))));

            var query = Context.EmptySKUEmpresaUbicacionSet
                .Where(SkuUbic => SkuUbic.Ubicacion.IDDeposito == idDeposito);

            // Grouping by SKU and deposit gives one row per SKU. For example, SKU 7 held in two
            // locations with 4 and 6 gives CantDeposito 10.
            var conGroup = query
                .GroupBy(SkuUbic => new
                {
                    SkuUbic.IDSKUEmpresa,
                    SkuUbic.Ubicacion.Deposito
                });
            var con =
                conGroup.Select(dep => new
                {
                    dep.Key.IDSKUEmpresa,
                    dep.Key.Deposito.IDSucursal,
                    dep.Key.Deposito,
                    CantDeposito = dep.Sum(x => x.Cantidad)
                });
            // This filter applies after the sum, so a SKU whose locations net to zero (5 and -5)
            // is dropped even though it has location rows.
            if (ignoreStockZero)
                con = con.Where(x => x.CantDeposito != 0);
            if (idsSKUs != null && idsSKUs.Any() && useContainsQueryMax)
                con = con.Where(SkuUbic => idsSKUs.Contains(SkuUbic.IDSKUEmpresa));

            var list = con.ToList();
            if (idsSKUs != null
                && idsSKUs.Any() && !useContainsQueryMax)
            {
                // This is the in-memory counterpart of the Contains filter. It keeps only
                // aggregated rows whose SKU id appears in the selection.
                list = list.Join(idsSKUs, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
            }
            list.ForEach(x =>
            {
                // Seeded entries get the deposit total in both CantDeposito and CantUbicacion. A
                // SKU that was not seeded gets a new entry in retornoTable only, not in retorno.
                if (retornoTable.ContainsKey(x.IDSKUEmpresa))
                    retornoTable[x.IDSKUEmpresa].ForEach(c => { c.CantDeposito = x.CantDeposito; c.CantUbicacion = x.CantDeposito; });
                else
                    retornoTable.Add(x.IDSKUEmpresa, new List<BL.Model.ConsultaStock>
                    {
                        new BL.Model.ConsultaStock
                        {
                            // With a non-empty selection every remaining row is already seeded.
                            // This branch therefore runs only for a null selection, and
                            // SKUEmpresaData stays null.
                            SKUEmpresaData = skusEmpresaSel != null ? skusEmpresaSel.FirstOrDefault(y => y.ID == x.IDSKUEmpresa) : null,
                            CantDeposito = x.CantDeposito,
                            Sucursal = x.Deposito.Sucursal,
                            Deposito = x.Deposito,
                            Ubicacion = null,
                            CantUbicacion = x.CantDeposito,
                            CantReservada = 0,
                            CantAjustar = 0,
                        }
                    });
            });

            if (calcularReservados)
            {
                // Counts units on remito lines whose remito is still NUEVO and leaves from this
                // deposit, summed per SKU.
                var conReservadoRemito =
                    Context.EmptyRemitoLineaSet.Where(rl => rl.Remito.IDDepositoOrigen == idDeposito
                        && rl.Remito.tEstado == (short)EstadoRemito.NUEVO)
                        .GroupBy(rl => new { rl.Remito.IDDepositoOrigen, rl.IDSKUEmpresa })
                        .Select(SkuSucursal => new { SkuSucursal.Key.IDDepositoOrigen, SkuSucursal.Key.IDSKUEmpresa, CantEnviar = SkuSucursal.Sum(lin => lin.CantidadEnviar) });

                if (idsSKUs != null && idsSKUs.Any() && useContainsQueryMax)
                    conReservadoRemito = conReservadoRemito.Where(rl => idsSKUs.Contains(rl.IDSKUEmpresa));

                var listReservadosRemito = conReservadoRemito.ToList();
                if (idsSKUs != null
                    && idsSKUs.Any() && !useContainsQueryMax)
                {
                    listReservadosRemito = listReservadosRemito.Join(idsSKUs, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }

                // Counts units on lines of suspended invoices whose branch uses this deposit for
                // sales. The id is cast to long? to compare with the nullable IDDepositoVentas.
                var conReservadoFactura =
                     Context.EmptyFacturaLineaSet
                            .Where(fl => fl.Factura.Suspendida
                                && fl.Factura.Sucursal.IDDepositoVentas == (long?)idDeposito)
                            .GroupBy(fl => new { fl.Factura.Sucursal.IDDepositoVentas, fl.IDSKUEmpresa })
                            .Select(SkuSucursal => new { SkuSucursal.Key.IDSKUEmpresa, SkuSucursal.Key.IDDepositoVentas, Cantidad = SkuSucursal.Sum(lin => lin.Cantidad) });

                if (idsSKUs != null && idsSKUs.Any() && useContainsQueryMax)
                    conReservadoFactura = conReservadoFactura.Where(fl => idsSKUs.Contains(fl.IDSKUEmpresa));

                var listReservadosFactura = conReservadoFactura.ToList();
                if (idsSKUs != null
                    && idsSKUs.Any() && !useContainsQueryMax)
                {
                    listReservadosFactura = listReservadosFactura.Join(idsSKUs, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
                }
                // Both sources add into the same CantReservada. A SKU with 3 units on a new remito
                // and 2 on a suspended invoice shows 5 reserved.
                foreach (var rs in listReservadosRemito)
                    FindConsultaStockDeposito(retornoTable, rs.IDSKUEmpresa, deposito, true).CantReservada += rs.CantEnviar;
                foreach (var rs in listReservadosFactura)
                    FindConsultaStockDeposito(retornoTable, rs.IDSKUEmpresa, deposito, true).CantReservada += rs.Cantidad;
            }

            // retorno is empty here only when no selection was passed. It is then filled with one
            // entry per table key, with every quantity set to zero and SKUEmpresaData null.
            if (StringUtils.IsEmpty(retorno))
            {
                // Poner todos los stocks en deposito en 0
                retornoTable.ToList().ForEach(x =>
                {
                    retorno.Add(new Model.ConsultaStock
                    {
                        SKUEmpresaData = skusEmpresaSel != null ? skusEmpresaSel.FirstOrDefault(y => y.ID == x.Key) : null,
                        CantDeposito = 0,
                        CantAjustar = 0,
                        CantReservada = 0,
                        CantUbicacion = 0,
                        Deposito = deposito,
                        Sucursal = deposito.Sucursal,
                        Ubicacion = null,
                    });
                });
            }

            // Only entries in retorno reach the caller. Entries created inside retornoTable appear
            // here only through the refill above.
            return retorno;
        }
    }
}
