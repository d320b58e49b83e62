/*
 * Reads stock-count (inventario) data for list and detail views. GetInventariosByFilter builds one
 * query from optional filters and projects each count with its SKU quantity totals.
 * GetInvetarioSKUs loads one count's header and its SKU lines. It then adds to each line the
 * company SKU fetched through a ProductoCommonMgr built from this manager's context, user, company
 * and branch, and expands the stored per-sector quantity string. Both methods read from Context
 * and Empresa held by the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Objects;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Each filter is added only when its argument is set, so null ids and a false
        /// soloNoFinalizados leave the query wider. The query runs once, at ToList.
        /// </summary>
        public List<InventarioSelectionData> GetInventariosByFilter(string usuario, EntityID<Sucursal> idSucursal, EntityID<Deposito> idDeposito, bool soloNoFinalizados)
        {
            var dbInvsQuery =
                from inv in Context.InventarioSet.PropertyStartsWithUsingLikeIgnoreCase("UsuarioResponsable.NombreUsuario", usuario)
                select inv;
            // When a company is set, counts are limited to depots belonging to that company's
            // branches.
            if (Empresa != null)
                dbInvsQuery = dbInvsQuery.Where(x => x.Deposito.Sucursal.IDEmpresa == Empresa.IDEmpresa);
            if (idDeposito != null)
                dbInvsQuery = dbInvsQuery.Where(x => x.IDDeposito == idDeposito.ID);
            if (idSucursal != null)
                dbInvsQuery = dbInvsQuery.Where(x => x.Deposito.IDSucursal == idSucursal.ID);
            // A count still open is one whose FechaFin is null.
            if (soloNoFinalizados)
                dbInvsQuery = dbInvsQuery.Where(x => x.FechaFin == null);

            var result =
                from inv in dbInvsQuery
                select new InventarioSelectionData
                {
                    ID = inv.IDInventario,
                    FechaFin = inv.FechaFin,
                    FechaInicio = inv.FechaInicio,
                    NombreDeposito = inv.Deposito.Nombre,
                    NombreUsuario = inv.UsuarioResponsable.NombreUsuario,
                    Sucursal = inv.Deposito.Sucursal.Nombre,
                    CantidadTeorica = inv.SKUs.Sum(x => x.CantidadTeorica),
                    CantidadContada = inv.SKUs.Sum(x => x.CantidadContada)
                };
            return result.ToList();
        }


        public List<InventarioSKUSelectionData> GetInvetarioSKUs(EntityID<Inventario> idInventario)
        {
            if (idInventario == null)
                throw new ArgumentNullException("idInventario");
            // The header and line queries filter on the same id. If no count matches, inv1 is null
            // and every line gets a null Inventario.
            var invDBQuery = Context.EmptyInventarioSet.Where(
                    inv => inv.IDInventario == idInventario.ID);

            InventarioSelectionData inv1 = invDBQuery.Select(
                    inv => new InventarioSelectionData
                    {
                        ID = inv.IDInventario,
                        FechaInicio = inv.FechaInicio,
                        FechaFin = inv.FechaFin,
                        NombreDeposito = inv.Deposito.Nombre,
                        NombreUsuario = inv.UsuarioResponsable.NombreUsuario,
                        Sucursal = inv.Deposito.Sucursal.Nombre
                    }).FirstOrDefault();

            var invSKUsDbQuery = Context.EmptyInventarioSKUSet.Where(l => l.IDInventario == idInventario.ID);

            var data = invSKUsDbQuery.Select(
                l => new
                {
                    l.IDInventarioSKU,
                    l.CantidadContada,
                    l.CantidadTeorica,
                    l.CantidadesSectores,
                    l.IDSKUempresa
                }).ToList();
            
            var result = new List<InventarioSKUSelectionData>();
            // Distinct ids let one product lookup serve all lines that share a SKU.
            List<long> ids = data.Select(x => x.IDSKUempresa).Distinct().ToList();
            if (ids.Any())
            {
                ProductoFilterParam params1 = new ProductoFilterParam();
                params1.IdsSKUsEmpresa = ids;

                var skusEmpresas = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetSKUsEmpresaByFilter(null, null, true, false, params1);
                foreach (var l in data)
                {
                    // First throws if the batch returned by GetSKUsEmpresaByFilter does not
                    // contain this line's SKU.
                    var skuEmpresa = skusEmpresas.Where(x => x.ID == l.IDSKUempresa).First();
                    var isk = new InventarioSKUSelectionData
                    {
                        ID = l.IDInventarioSKU,
                        Inventario = inv1,
                        IDSKUEmpresa = l.IDSKUempresa,
                        CantidadTeorica = l.CantidadTeorica,
                        CantidadContada = l.CantidadContada,
                        SKUEmpresa = skuEmpresa,
                        CodigoBarras = skuEmpresa.CodigoInterno
                    };

                    // CantidadesSectores holds "code=quantity" entries separated by ";", and empty
                    // entries are dropped. For example, "S1=4;;S2=7" adds ("S1",4) and ("S2",7). A
                    // null value yields no sectors.
                    var sectores = (l.CantidadesSectores ?? "").Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var sector in sectores)
                    {
                        var cod = sector.Substring(0,sector.IndexOf("="));
                        var rest = sector.Substring(sector.IndexOf("=")+1);
                        // int.Parse throws on a non-numeric quantity.
                        int q = int.Parse(rest);
                        isk.AddSector(cod, q);
                    }
                    result.Add(isk);
                }
            }
            else
            {
                // When the count has no lines, an empty list is returned.
                result = new List<InventarioSKUSelectionData>();
            }
            return result;
        }

    }
}
