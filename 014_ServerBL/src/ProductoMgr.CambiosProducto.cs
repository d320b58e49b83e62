/*
 * Soft-deletes products after a stock check, lists a product's per-company SKUs, finds a product
 * from one of its per-company records, and changes a product's internal code or management unit.
 * DeleteProducto blocks the delete if any per-company record holds non-zero stock, then sets
 * Borrado on the product, its per-company records, its SKUs and their per-company SKUs.
 * CambiarCodigoInternoProducto stores the uppercased code and rebuilds the internal barcodes of
 * the product's SKUs through GenerateCodigoInternoSKU. CambiarUGProducto checks that the new unit
 * is compatible, drops category values the new unit lacks, then calls CambiarCodigoInternoProducto
 * so the barcodes match the new unit. Every change is registered on the shared Context with
 * ApplyChanges.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using System.Data.Objects;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using System.Data.Objects.DataClasses;

#endregion

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr : ServerBLManager
    {
        internal void DeleteProducto(EntityID<Producto> idProducto)
        {
            //me fijo si hay productos de 0 en todas lados
            if (idProducto == null) throw new ArgumentNullException("idProducto");

            // The includes load the per-company records and the SKUs with their SKUsEmpresa, which
            // the loops below check and mark.
            var producto = Context.ProductoSet.Include(x => x.ProductosEmpresa).Include(x => x.SKUs[0].SKUsEmpresa).Where(x => x.IDProducto == idProducto.ID).FirstOrDefault();
            // A missing product is raised as a fixable business error instead of being ignored.
            if (producto == null)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("ProductoNotFound", idProducto.ID) , ExceptionType.HasToBeAbleToFix);

            // The stock manager is built on the same Context, user, company and branch as this
            // manager.
            var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
            bool hayStock = false;
            foreach(var pe in producto.ProductosEmpresa)
            {
                ProductoEmpresa productoEmpresa = pe;
                // Stock is checked for each ProductoEmpresa, and one row that is not all zero
                // aborts the whole delete. A product with no ProductosEmpresa skips the check.
                hayStock = stockMgr.GetConsultaStockProducto(productoEmpresa.IDProductoEmpresa).Any(x => !x.AreAllZero());
                if (hayStock)
                {
                    String msg = ResourceHelper.GetExceptionMsg("CannotDeleteProductoWithStock");
                    throw new BusinessException(msg, ExceptionType.HasToBeAbleToFix);
                }
            }

            // Deletion is logical: rows stay in place and only the Borrado flag is set.
            producto.Borrado = true;
            //ahora borro a todas las empresas asociadas y a los skus
            foreach(var productoEmpresa in producto.ProductosEmpresa)
            {
                productoEmpresa.Borrado = true;
                // Each child entity is passed to ApplyChanges on its own.
                Context.ApplyChanges(productoEmpresa);
            }
            foreach(var sku in producto.SKUs)
            {
                sku.Borrado = true;
                Context.ApplyChanges(sku);
                foreach(var skuEmpresa in sku.SKUsEmpresa)
                {
                    skuEmpresa.Borrado = true;
                    Context.ApplyChanges(skuEmpresa);
                }
            }
            
            // The product itself is applied last, after every child has been flagged.
            Context.ApplyChanges(producto);
        }

        /// <summary>
        /// Flattens the SKUEmpresa of all the product's SKUs. With onlyFromLoggedEmpresa it keeps
        /// only those whose IDEmpresa matches the logged company.
        /// </summary>
        internal List<SKUEmpresa> GetSKUsEmpresaProducto(Producto producto, bool onlyFromLoggedEmpresa)
        {
            if (!onlyFromLoggedEmpresa)
                return producto.SKUs.SelectMany(s => s.SKUsEmpresa, (s, se) => se).ToList();
            else
            {
                // Filtering by company needs a logged Empresa, so a null one is treated as a
                // programming error.
                if (Empresa == null)
                    throw new ErrorDeProgramacionException("No se pueden obtener los SKUEmpresa de un producto (onlyFromLoggedEmpresa = true) si no se está logueado como empresa.");

                return producto.SKUs.SelectMany(s => s.SKUsEmpresa, (s, se) => new { s, se })
                                    .Where(d => d.se.IDEmpresa == Empresa.IDEmpresa)
                                    .Select(d => d.se)
                                    .ToList();
            }
        }

        internal long GetProductoID(EntityID<ProductoEmpresa> idProductoEmpresa)
        {            
            if (idProductoEmpresa == null) throw new ArgumentNullException("idProductoEmpresa");

            // First throws InvalidOperationException when no ProductoEmpresa has that ID.
            return Context.ProductoEmpresaSet.Where(x => x.IDProductoEmpresa == idProductoEmpresa.ID).Select(x => x.Producto.IDProducto).First();        
        }

        internal void CambiarCodigoInternoProducto(EntityID<Producto> productoID, string nuevoCodigo)
        {
            if (productoID == null) throw new ArgumentNullException("productoID");
            // A null or blank code returns silently and changes nothing.
            if (StringUtils.IsNullOrWhiteSpace(nuevoCodigo)) return;
            // The code is stored and encoded in upper case, so "ab12" becomes "AB12".
            nuevoCodigo = nuevoCodigo.ToUpper();

            // Loads barcodes, size, category values and season, which the barcode generation below
            // reads.
            var prod = Context.EmptyProductoSet
                              .Include(x => x.SKUs[0].SKUsEmpresa[0].CodigosBarras)
                              .Include(x => x.SKUs[0].SKUsEmpresa[0].SKU.Talle)
                              .Include(x => x.SKUs[0].Valores)
                              .Include(x => x.Temporada)
                              .Where(x => x.IDProducto == productoID.ID)
                              .FirstOrDefault();

            if (prod == null)
                throw new EntityNotFoundException(typeof(Producto), productoID.ID);

            //guardo el código de estilo
            prod.CodigoInterno = nuevoCodigo;
            // The new code is set before the loop because each barcode is built from
            // prod.CodigoInterno.
            Context.ApplyChanges(prod);

            //me traigo los ids de skus a regenerar
            List<long> idsSku = prod.SKUs.Select(x => x.IDSKU).ToList();

            //me traigo las categorias que van en todos los codigos de barra
            TrackableCollection<ValorCategoria> codigosConCategs = Context.EmptyProductoSet.Where(x => x.IDProducto == prod.IDProducto)
                                                                        .Select(x => x.ValoresCategoria)
                                                                        .FirstOrDefault();
            //me traigo todos los skus que tengan codigo de barras interno
            List<CodigoBarra> codigosBarra = Context.EmptyCodigoBarraSet.Where(x => idsSku.Contains(x.SKUEmpresa.IDSKU) && x.EsInterno).ToList();

            // Only barcodes flagged EsInterno for this product's SKUs are rebuilt. Other barcodes
            // keep their value.
            foreach (var codigo in codigosBarra)
            {
                // Category values of the barcode's own SKU. If no SKU matches, null is passed on.
                var categs = prod.SKUs.Where(x => x.IDSKU == codigo.SKUEmpresa.IDSKU).Select(x => x.Valores).FirstOrDefault();

                // Combines the company, size and quality of the barcode's SKUEmpresa with the
                // product's unit, season, code, product-level category values and SKU-level
                // values.
                string cb = GenerateCodigoInternoSKU(
                                codigo.SKUEmpresa.GetReferenceEntityID(e => e.Empresa),
                                codigo.SKUEmpresa.SKU.Talle.GetEntityID(),
                                codigo.SKUEmpresa.GetReferenceEntityID(c => c.Calidad), 
                                prod.GetReferenceEntityID(x => x.UnidadGestion),                                
                                prod.GetReferenceEntityID(x => x.Temporada),
                                prod.CodigoInterno,
                                codigosConCategs == null ? null : codigosConCategs.ToList(),
                                categs == null ? null : categs.ToList());

                // The old barcode text is overwritten in place and the row is staged for update.
                codigo.CodigoBarras = cb;
                Context.ApplyChanges(codigo);
            }
        }

        /// <summary>
        /// Cambia la unidad de gestión de un producto
        /// </summary>
        internal void CambiarUGProducto(EntityID<Producto> productoID, EntityID<UnidadGestion> unidadGestionID)
        {
            // Both IDs are required, so a null raises ArgumentNullException.
            if (productoID == null) throw new ArgumentNullException("productoID");
            if (unidadGestionID == null) throw new ArgumentNullException("unidadGestionID");

            var prod = Context.EmptyProductoSet
                              .Include(x => x.ValoresCategoria)
                              .Where(x => x.IDProducto == productoID.ID)
                              .FirstOrDefault();

            if (prod == null)
                throw new EntityNotFoundException(typeof(Producto), productoID.ID);

            // On an incompatible unit, both units are loaded only so the error message can name
            // them.
            if(!EsUnidadGestionCompatible(new EntityID<UnidadGestion>(prod.IDUnidadGestion), unidadGestionID))
            {
                var ugOld = Context.EmptyUnidadGestionSet.Where(x => x.IDUnidadGestion == prod.IDUnidadGestion).FirstOrDefault();
                var ugNew = Context.EmptyUnidadGestionSet.Where(x => x.IDUnidadGestion == unidadGestionID.ID).FirstOrDefault();
                throw new BusinessException(ResourceHelper.GetExceptionMsg("NotCompatibleUnidadesGestion", ugOld, ugNew), ExceptionType.MissingOrIncorrectInformation);
            }

            // Categories in the structure of the current unit (listCat1) and of the new unit
            // (listCat2).
            var listCat1 = Context.EmptyEstructuraUnidadGestionSet.Where(x => x.IDUnidadGestion == prod.IDUnidadGestion).Select(x => x.IDCategoria).ToList();
            var listCat2 = Context.EmptyEstructuraUnidadGestionSet.Where(x => x.IDUnidadGestion == unidadGestionID.ID).Select(x => x.IDCategoria).ToList();
            // Example: old {1,2,3} and new {2,3,4} give {1} to remove. Category 4 gets no value
            // added here.
            var idsCateg2Remove = listCat1.Except(listCat2).ToList();

            // Iterates over a copy because Remove changes prod.ValoresCategoria while the loop
            // runs.
            foreach (var valor in prod.ValoresCategoria.ToList())
            {
                if (idsCateg2Remove.Contains(valor.IDCategoria))
                {
                    prod.ValoresCategoria.Remove(valor);
                }
            }            

            // The unit ID is switched only after pruning, since the pruning reads the old ID.
            prod.IDUnidadGestion = unidadGestionID.ID;

            // Barcodes are rebuilt with the existing code so they pick up the new unit. If
            // CodigoInterno is blank, that call returns without rebuilding them.
            Context.ApplyChanges(prod);
            
            //actualizo el código interno
            CambiarCodigoInternoProducto(productoID, prod.CodigoInterno);
        }
    }
}
