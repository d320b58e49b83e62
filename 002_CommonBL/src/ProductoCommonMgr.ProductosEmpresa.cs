/*
 * Finds company-level SKUs and products and deletes a company product. GetSKUEmpersaForFacturacion
 * picks a SKU by id or by barcode, then loads the related data needed for invoicing. The two code
 * lookups match on Producto.CodigoInterno; only GetProductoEmpresaByCodigo limits results to the
 * current Empresa. DeleteProductoEmpresa refuses a product that still has stock. Otherwise it
 * either physically removes the Producto and its SKUs or flags the company's rows as Borrado.
 * Every change is only registered on the shared Context and nothing here saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons;
using MileLio.Common.BL.Model;
using System.Data.Objects;
using System.Data;
using System.Data.SqlClient;
using System.Data.Metadata.Edm;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {

        /// <summary>
        /// When id is given, codigoBarras and both filters are ignored. Otherwise the first barcode
        /// match that passes the quality and unit filters is used, and the result is null if
        /// nothing matches.
        /// </summary>
        public SKUEmpresa GetSKUEmpersaForFacturacion(EntityID<SKUEmpresa> id, string codigoBarras, List<Calidad> calidadesFiltrar, List<UnidadGestion> unidadesFiltrar, bool includeSustitutoYRelacionados = false)
        {
            SKUEmpresa toReturn = null;
            if (id != null)
                toReturn = GetSKUEmpresaByID(id, true);
            else
                toReturn = GetSKUsEmpresaByCodigoBarras(new List<string> { codigoBarras }, calidadesFiltrar, unidadesFiltrar).FirstOrDefault();

            if (toReturn != null)
            {
                // These loads must run in this order, because each one walks through the
                // navigation properties loaded by the previous line: ProductoEmpresa, then
                // Producto.
                Context.LoadPropertiesIfNull(toReturn, x => x.Costo, x => x.ProductoEmpresa, x => x.Propiedades);
                Context.LoadPropertiesIfNull(toReturn.ProductoEmpresa, x => x.Impuesto, x => x.Costo, x => x.Producto, x => x.Propiedades);
                Context.LoadPropertiesIfNull(toReturn.ProductoEmpresa.Producto, x => x.ImagenPrincipal);
                if (includeSustitutoYRelacionados)
                    Context.LoadPropertiesIfNull(toReturn.ProductoEmpresa.Producto, x => x.ProductoSustituto, x => x.ProductosRelacionadosOrigen, x => x.ProductoSustituto.ImagenPrincipal, x => x.ProductosRelacionadosOrigen[0].ProductoDestino, x => x.ProductosRelacionadosOrigen[0].ProductoDestino.ImagenPrincipal);
            }

            return toReturn;
        }

        public Producto GetProductoByCodigo(string cod)
        {
            // Matches across all companies and eagerly includes every ProductoEmpresa of the
            // product.
            return Context.ProductoSet.Include(p => p.ProductosEmpresa).Where(p => p.CodigoInterno == cod).FirstOrDefault();  
        }

        public ProductoEmpresa GetProductoEmpresaByCodigo(string cod, bool includeCategorias = false)
        {
            // Restricted to this manager's Empresa, so the same code returns null for a company
            // that has no row for it.
            var toReturn = Context.EmptyProductoEmpresaSet
                .Include(p => p.Producto)
                .Where(p => p.Producto.CodigoInterno == cod && p.Empresa.IDEmpresa == this.Empresa.IDEmpresa)
                .FirstOrDefault();
            if (toReturn != null && includeCategorias)
                Context.LoadPropertiesIfNull(toReturn.Producto, x => x.ValoresCategoria);
            return toReturn;
        }

        #region-> Utilities

        /// <summary>
        /// Verifica que el producto no tenga stock para poder borrarlo, o bien lo borra logicamente.
        /// </summary>
        internal void DeleteProductoEmpresa(EntityID<ProductoEmpresa> idProducto)
        {
            #region-> Precondition check

            if (idProducto == null)
                throw new ArgumentNullException("idProducto");

            var productoEmpresa = Context.ProductoEmpresaSet.Where(x => x.IDProductoEmpresa == idProducto.ID).FirstOrDefault();
            if (productoEmpresa == null)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("ProductoNotFound", idProducto.ID), ExceptionType.ERROR);

            //Validar que el producto no tenga stock
            var stockCommonMgr = new StockCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

            // Any stock row with a non-zero value blocks the deletion.
            var existsStock = stockCommonMgr.GetConsultaStockProducto(productoEmpresa.IDProductoEmpresa).Any(x => !x.AreAllZero());
            if (existsStock)
            {
                var msg = ResourceHelper.GetExceptionMsg("CannotDeleteProductoWithStock");
                throw new BusinessException(msg, ExceptionType.ERROR);
            }

            #endregion

            Context.LoadPropertiesIfNull(productoEmpresa, x => x.SKUsEmpresa);

            // True when no other company row shares the Producto. For example, a product used by
            // two companies counts 2, so it is only marked as deleted.
            var unicoProducto = Context._ProductoEmpresaSet.Where(x => x.IDProducto == productoEmpresa.IDProducto).Count() == 1;
            var idsSKUEmpresa = productoEmpresa.SKUsEmpresa.Select(x => x.IDSKUEmpresa).ToList();
            // Physical deletion happens only if no stock movement references any of this product's
            // SKUEmpresa ids.
            var existenMovimientos = Context.EmptyMovimientoStockSet.Any(x => idsSKUEmpresa.Contains(x.IDSKUEmpresa));
            if (unicoProducto && !existenMovimientos)
            {
                // ToList takes a copy so that deleting objects does not change the collection
                // being iterated.
                foreach (var skuEmpresa in productoEmpresa.SKUsEmpresa.ToList())
                    Context.DeleteObject(skuEmpresa);

                Context.DeleteObject(productoEmpresa.Producto);
            }
            else
            {
                productoEmpresa.MarkAsUnchanged();
                productoEmpresa.Borrado = true;

                foreach (var sku in productoEmpresa.Producto.SKUs)
                {
                    Context.ApplyChanges<SKU>(sku);
                    foreach (var skuEmpresa in sku.SKUsEmpresa)
                    {
                        // Only this company's SKUEmpresa rows are flagged, and other companies
                        // keep theirs for the same SKU.
                        if (skuEmpresa.Empresa.Equals(productoEmpresa.Empresa))
                        {
                            skuEmpresa.Borrado = true;
                            Context.ApplyChanges<SKUEmpresa>(skuEmpresa);
                        }
                    }
                }

                Context.ApplyChanges<ProductoEmpresa>(productoEmpresa);
            }
        }
        #endregion
    }
}
