/*
 * Resolves the effective price of one SKU in a chosen price list. The instance method reads that
 * SKU's stored price rows from the context and merges them into the in-memory price-list
 * structure, which is either passed in or loaded on demand. It then hands off to the static
 * method, which walks the chain of base lists recursively to compute the final value.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Model;
using System.Data;
using System.Windows;
namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        [System.Diagnostics.DebuggerStepThrough]
        public ProductoCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        public  decimal? GetPrecioRealSKUEmpresa(long idSKUEmpresa, EntityID<ListaPrecio> IDlistaPrecio, List<ListaPrecioSelectionData> AllListaPrecioSelectionDataWithFullStructureLoaded)
        {
            if (IDlistaPrecio == null) throw new ArgumentNullException("IDlistaPrecio", string.Format("IDlistaPrecio inválido para SKUEmpresa {0}", idSKUEmpresa));
            // With no preloaded structure the full list set is fetched here, so passing one in
            // avoids reloading it on repeated calls.
            if (AllListaPrecioSelectionDataWithFullStructureLoaded == null)
                AllListaPrecioSelectionDataWithFullStructureLoaded = this.GetAllListaPrecioSelectionDataWithFullStructureLoaded();

            // ToDictionary throws if two lists share an ID, and the indexer below throws if a
            // stored price belongs to a list that is not loaded.
            var listasDic = AllListaPrecioSelectionDataWithFullStructureLoaded.ToDictionary(x => x.ID);


            IQueryable<PrecioSKU> preciosQuery = this.Context.EmptyPrecioSKUSet.Where(p => p.IDSKUEmpresa == idSKUEmpresa);


            var precios = preciosQuery.Select(p => new { p.IDListaPrecio, p.Precio, p.Porcentaje, p.IDSKUEmpresa }).ToList();



            foreach (var x in precios)
            {
                // Prices are written into the caller's list objects, so they stay cached for later
                // calls; an entry already present for this SKU is kept, not replaced.
                if (!listasDic[x.IDListaPrecio].Precios.ContainsKey(idSKUEmpresa))
                    listasDic[x.IDListaPrecio].Precios.Add(idSKUEmpresa, new PrecioSKUSelectionData()
                    {
                        IDSKUEmpresa = x.IDSKUEmpresa,
                        Precio = x.Precio,
                        Porcentaje = x.Porcentaje,
                        IDListaPrecio = x.IDListaPrecio
                    });
                else
                    System.Windows.WindowExtensions.BreakIntoDebugger();
            }

            // First throws when the requested list is not among the loaded ones.
            var listaPrecio = AllListaPrecioSelectionDataWithFullStructureLoaded.Where(x => x.ID == IDlistaPrecio.ID).First();
            var result = GetPrecioRealSKUEmpresa(listaPrecio, idSKUEmpresa);

            return result;
        }
        public static decimal? GetPrecioRealSKUEmpresa(ListaPrecioSelectionData listaPrecio, long idSKUEmpresa)
        {
            if (listaPrecio != null)
            {
                PrecioSKUSelectionData precio = null;
                listaPrecio.Precios.TryGetValue(idSKUEmpresa, out precio);

                if (precio != null)
                {
                    switch (listaPrecio.TipoPreciosLista)
                    {
                        case TipoPreciosLista.Venta: return precio.Precio;
                        case TipoPreciosLista.BasadaEnOtraLista:
                            {

                                // Example: a base price of 200 with Porcentaje 15 gives 200 * (1 +
                                // 15/100) = 230.
                                var prBase = GetPrecioRealSKUEmpresa(listaPrecio.ListaPrecioBase, idSKUEmpresa);
                                if (!prBase.HasValue) return null;
                                decimal precioBase = prBase.Value;
                                return precioBase * (1 + (decimal)precio.Porcentaje / 100);
                            }
                    }
                }
                // A list with no own price for the SKU, or of another type, inherits its base
                // list's price; recursion ends at a null base, which yields null.
                return GetPrecioRealSKUEmpresa(listaPrecio.ListaPrecioBase, idSKUEmpresa);
            }
            return null;
        }
    }
}
