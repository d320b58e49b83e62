/*
 * Answers stock queries for a company's SKUs: by product and branch, at one depot location, and as
 * the real stock a depot held at a past date. Product ids are first turned into SKU_Empresa ids
 * with a SQL query, then loaded as selection data and passed to an overload that builds the
 * per-branch result. GetStocksRealAFecha takes each SKU's current depot stock and subtracts the
 * signed total of every movement recorded at that depot since the date. The two Find helpers share
 * a dictionary keyed by SKU id, which holds the result rows so later steps can update them in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{

    public partial class StockCommonMgr : BLManager
    {
        #region Consultas_Stock

        /// <summary>
        /// Consulta Stock para la Empresa del logeo. Si se le pasa sucursales retorna el stock en esas sucursales, sino retorna el consolidado por empresa
        /// </summary>
        /// <param name="idsProductos"></param>
        /// <param name="idsSucursales"></param>
        /// <returns></returns>
        public List<Model.ConsultaStock> GetConsultaStockSKUsEmpresa(List<long> idsProductos, List<long> idsSucursales, bool calcularStockTeorico)
        {
            List<long> idsSkuEmpresa = new List<long>();

            string sql2 = @"select ID_SKU_Empresa from SKU_Empresa 
 inner join Producto_Empresa on SKU_Empresa.ID_Producto_Empresa = Producto_Empresa.ID_Producto_Empresa 
 inner join (SELECT ID FROM unnest(@param_PROD) AS t(ID)) filter on filter.id = Producto_Empresa.ID_Producto";

            // The product ids go in as one array parameter expanded with unnest, so the inner join
            // keeps only SKUs of those products; a product id repeated in the list repeats its SKU
            // rows.
            var res = Context.ExecuteQuery(sql2, new Entities.Utils.StoredProcedureParameter("param_PROD", idsProductos.ToArray(), System.Data.DbType.Object, false));
            foreach (System.Data.DataRow r in res.Rows)
            {
                idsSkuEmpresa.Add((long)r[0]);

            }
            List<SKUEmpresaSelectionData> skuEmpresas;
            // When no SKU matched, the selection lookup is skipped and the overload gets an empty
            // list.
            if (idsSkuEmpresa.Any())
            {
                skuEmpresas = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                    .GetSKUsEmpresaByFilter(null, null, true, false, new ProductoFilterParam(idsSkuEmpresa), null, false);
            }
            else
                skuEmpresas = new List<SKUEmpresaSelectionData>();

            return GetConsultaStockSKUsEmpresa(skuEmpresas, idsSucursales, calcularStockTeorico);
        }

        /// <summary>
        /// Consulta el Stock de los SKUs de la Empresa en la ubicación de depósito indicada
        /// </summary>
        /// <param name="sKUsEmpresaSelection"></param>
        /// <param name="idDepositoUbicacion"></param>
        /// <returns></returns>
        public List<Model.ConsultaStock> GetConsultaStockSKUEmpresaEnUbicacion(List<SKUEmpresaSelectionData> sKUsEmpresaSelection, long idDepositoUbicacion)
        {
            List<Model.ConsultaStock> retorno = new List<Model.ConsultaStock>();
            // Single throws if the location id does not exist; Deposito.Sucursal and the shelf
            // parts are included because the result rows expose them.
            var ubicacion = Context.EmptyDepositoUbicacionSet.Include(x => x.Deposito.Sucursal).Include(x => x.Pasillo).Include(x => x.Estanteria).Include(x => x.Estante).Single(x => x.IDDepositoUbicacion == idDepositoUbicacion);

            List<long> idsSKUEmpresa = sKUsEmpresaSelection.Select(x => x.ID).ToList();
            // Only rows for this location and the selected SKUs are read; ToDictionary throws if
            // one SKU has two rows at the same location.
            var stocks = Context.EmptySKUEmpresaUbicacionSet.Where(
                x => x.IDUbicacion == idDepositoUbicacion && idsSKUEmpresa.Contains(x.IDSKUEmpresa)).ToDictionary(x => x.IDSKUEmpresa, x => x.Cantidad);

            foreach (var sku in sKUsEmpresaSelection)
            {
                double cantidad = 0;
                // TryGetValue leaves cantidad at 0 when the SKU has no row, so every selected SKU
                // gets a row, with 0 if it has no stock there.
                stocks.TryGetValue(sku.ID, out cantidad);
            
                retorno.Add(new Model.ConsultaStock()
                {
                    SKUEmpresaData = sku,
                    Deposito = ubicacion.Deposito,
                    Ubicacion = ubicacion,
                    Sucursal = ubicacion.Deposito.Sucursal,
                    CantDeposito = cantidad
                });
            }

            return retorno;
        }

        public List<Model.ConsultaStock> GetConsultaStockProducto(long idProductoEmpresa, bool calcularStockTeorico = false, Commons.Utils.EntityID<Sucursal> idSucursalStock = null)
        {
            var productoEmpresa = new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal).GetObjectByID<Entities.ProductoEmpresa>(idProductoEmpresa);
            List<Model.ConsultaStock> retorno = new List<Model.ConsultaStock>();
            List<long> sucursales = new List<long>();
            // A user logged into a branch may only query that branch; asking for another one
            // throws, and an omitted branch defaults to the logged one.
            if (Sucursal != null)
            {
                if (idSucursalStock != null && idSucursalStock.ID != Sucursal.ID)
                    throw new Commons.Exceptions.ErrorDeProgramacionException("No se puede consultar el Stock de Otra sucursal estando logueado a una Sucursal");
                idSucursalStock = IDsHelper.GetEntityID(Sucursal);
            }
            if (idSucursalStock != null)
                sucursales.Add(idSucursalStock.ID);
            else
            {
                Empresa emp;
                // The logged company is reused when it owns the product; for any other company its
                // Sucursales collection is loaded explicitly first.
                if (Empresa != null && productoEmpresa.IDEmpresa == Empresa.IDEmpresa)
                    emp = Empresa;
                else
                {
                    emp = productoEmpresa.Empresa;
                    Context.LoadProperty(emp, x => x.Sucursales);
                }
                // If the collection is still empty, the branch ids are read straight from
                // SucursalSet for that company.
                if (emp.Sucursales.Any())
                    sucursales.AddRange(emp.Sucursales.Select(x => x.IDSucursal));
                else
                    sucursales.AddRange(Context.SucursalSet.Where(x => x.IDEmpresa == emp.IDEmpresa).Select(x => x.IDSucursal).ToList());
            }

            // The Producto id is passed, not the ProductoEmpresa id, because the SKU query filters
            // on Producto_Empresa.ID_Producto.
            retorno = GetConsultaStockSKUsEmpresa(new List<long>() { productoEmpresa.Producto.ID }, sucursales, calcularStockTeorico);

            return retorno;
        }

        /// <summary>
        /// Calcula la cantidad por stock de productos en un depósito a partir de una fecha.
        /// </summary>
        /// <param name="skusEmpresaSel"> Si es mayor a MileLio.Commons.Utils.PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax") consulta a toda la colección</param>
        /// <param name="idDeposito"></param>
        /// <returns></returns>
        public List<Model.ConsultaStock> GetStocksRealAFecha(List<SKUEmpresaSelectionData> skusEmpresaSel, EntityID<Deposito> idDeposito, DateTime fecha, bool ignoreStockZero)
        {
            // A null selection means all SKUs in the depot; an empty one returns an empty result
            // without querying.
            if (skusEmpresaSel != null && !skusEmpresaSel.Any())
                return new List<Model.ConsultaStock>();

            var deposito = Context.EmptyDepositoSet.Include(x => x.Sucursal).SingleOrDefault(x => x.IDDeposito == idDeposito.ID);

            if (deposito == null)
                throw new ArgumentNullException("deposito");

            Dictionary<long, List<Model.ConsultaStock>> table = new Dictionary<long, List<Model.ConsultaStock>>();
            List<Model.ConsultaStock> retorno = new List<Model.ConsultaStock>();

            List<long> idsSKUsEmpresa = skusEmpresaSel == null ? null : skusEmpresaSel.Select(x => x.ID).ToList();
            // Up to ContainsQueryMax ids the SKU filter goes into the database query; above it,
            // the grouped totals for the whole depot are read and filtered in memory. E.g. with a
            // limit of 1000, 1500 ids take the in-memory join.
            bool containsWhere = idsSKUsEmpresa != null && idsSKUsEmpresa.Count <= int.Parse(Commons.Utils.PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));

            // Each selected SKU is seeded with a 0 row, so SKUs with no stock and no movements
            // still appear.
            if (skusEmpresaSel != null)
                foreach (var skuSel in skusEmpresaSel)
                {
                    retorno.Add(new Model.ConsultaStock()
                    {
                        SKUEmpresaData = skuSel,
                        Sucursal = deposito.Sucursal,
                        Deposito = deposito,
                        CantDeposito = 0
                    });
                }

            
            //Asegura que el valor de todos los skuEmpresas sean 0;
            foreach (var cs in retorno)
            {
                // The table indexes the result rows by SKU id, so the updates below change the
                // same objects that retorno holds.
                var c = cs;
                if (table.ContainsKey(c.SKUEmpresaData.ID))
                    table[c.SKUEmpresaData.ID].Add(c);
                else
                    table.Add(c.SKUEmpresaData.ID, new List<Model.ConsultaStock> { c });
            }

            // Current stock per SKU in the depot; each value overwrites the seeded 0.
            var stocks = GetConsultaStockSKUEmpresaEnDeposito(skusEmpresaSel, deposito.ID, false, ignoreStockZero);

            foreach (var q in stocks)
            {
                Model.ConsultaStock c = q;
                // With createIfNull true, a SKU not yet in the table gets a new row, which reaches
                // the result only through the final step.
                var csDep = FindConsultaStockDeposito(table, c.IDSkuEmpresa, deposito, true);
                csDep.CantDeposito = c.CantDeposito;
            }

            // Movements on or after the date are included, so the result is the stock as it stood
            // just before that moment.
            var qCantRealizadas = Context.MovimientoStockSet.Where(mov => mov.Fecha >= fecha && mov.Ubicacion.IDDeposito == deposito.ID);

            // Totals are grouped by SKU and movement sign in the database, so only one sum per
            // pair comes back.
            var mtSig = qCantRealizadas.GroupBy(mov => new { mov.IDSKUEmpresa, mov.TipoMovimiento.tSigno })
                .Select(MovSigno => new { MovSigno.Key.IDSKUEmpresa, MovSigno.Key.tSigno, Total = MovSigno.Sum(x => x.Cantidad) });

            if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && containsWhere)
                mtSig = mtSig.Where(mov => idsSKUsEmpresa.Contains(mov.IDSKUEmpresa));

            var stockMovs = mtSig.ToList();

            if (idsSKUsEmpresa != null && idsSKUsEmpresa.Any() && !containsWhere)
            {
                stockMovs = stockMovs.Join(idsSKUsEmpresa, x => x.IDSKUEmpresa, y => y, (x, y) => x).ToList();
            }
            // Positive-sign totals count +1 and all others -1. E.g. 4 received and 1 issued since
            // the date gives a net of +3.
            var dic = stockMovs.GroupBy(x => x.IDSKUEmpresa).Select(x => new { IDSKUEmpresa = x.Key, Cantidad = x.Sum(y => y.Total * (y.tSigno == (int)Signo.Positivo ? +1 : -1)) }).ToList();

            foreach (var q in dic)
            {
                Model.ConsultaStock csDep = FindConsultaStockDeposito(table, q.IDSKUEmpresa, deposito, true);

                // Undoing the net movement rewinds current stock to the date: 10 now minus a net
                // of +3 gives 7.
                csDep.CantDeposito -= q.Cantidad;
            }

            // retorno is only empty when no selection was given; then every row built in the table
            // becomes the result.
            if (Commons.Utils.StringUtils.IsEmpty(retorno))
                retorno.AddRange(table.SelectMany(x => x.Value));

            return retorno;
        }


        /// <summary>
        /// Returns the row for the SKU and branch, matched by IDSucursal; when none exists it adds
        /// and returns a new one if createIfNull is true, or returns null otherwise.
        /// </summary>
        private Model.ConsultaStock FindConsultaStockSucursal(Dictionary<long, List<Model.ConsultaStock>> table, long idSkuEmpresa, long idSucursal, bool createIfNull = true)
        {
            if (table.ContainsKey(idSkuEmpresa))
            {
                var cs = table[idSkuEmpresa].Where(x => x.IDSucursal == idSucursal).FirstOrDefault();
                // Returns the match found, or null when creation is not wanted.
                if (cs != null || (cs == null && !createIfNull))
                    return cs;

                var nuevo = new Model.ConsultaStock()
                {
                    IDSucursal = idSucursal,
                    IDSkuEmpresa = idSkuEmpresa
                };
                table[idSkuEmpresa].Add(nuevo);
                return nuevo;
            }
            else
            {
                if (!createIfNull)
                    return null;

                var nuevo = new Model.ConsultaStock()
                {
                    IDSucursal = idSucursal,
                    IDSkuEmpresa = idSkuEmpresa
                };
                table.Add(idSkuEmpresa, new List<Model.ConsultaStock> { nuevo });
                return nuevo;
            }
        }

        /// <summary>
        /// Same lookup-or-create as the branch helper, but it matches rows by comparing Deposito
        /// with ==, and new rows copy the depot's Sucursal.
        /// </summary>
        private Model.ConsultaStock FindConsultaStockDeposito(Dictionary<long, List<Model.ConsultaStock>> table, long idSkuEmpresa, Deposito deposito, bool createIfNull)
        {
            if (table.ContainsKey(idSkuEmpresa))
            {

                // GetStocksRealAFecha passes the same depot object it seeded the rows with, so its
                // seeded rows are the ones matched here.
                var cs = table[idSkuEmpresa].Where(x => x.Deposito == deposito).FirstOrDefault();
                if (cs != null || (cs == null && !createIfNull))
                    return cs;

                var nuevo = new Model.ConsultaStock()
                {
                    Deposito = deposito,
                    Sucursal = deposito.Sucursal,
                    IDSkuEmpresa = idSkuEmpresa
                };
                table[idSkuEmpresa].Add(nuevo);
                return nuevo;
            }
            else
            {
                if (!createIfNull)
                    return null;

                var nuevo = new Model.ConsultaStock()
                {
                    Deposito = deposito,
                    Sucursal = deposito.Sucursal,
                    IDSkuEmpresa = idSkuEmpresa
                };
                table.Add(idSkuEmpresa, new List<Model.ConsultaStock> { nuevo });
                return nuevo;
            }
        }
        #endregion
    }

}
