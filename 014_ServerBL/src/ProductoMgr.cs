/*
 * Links and unlinks products to a company through the manager's shared Context. Unlinking runs
 * first: for each listed product that has a link to this company, it throws a BusinessException if
 * any of that link's company SKUs has prices, invoice lines, delivery-note lines or order lines,
 * and otherwise marks those SKU rows and the link itself for deletion. Linking then loads the
 * requested products with their links, SKUs and barcodes, creates any missing link with the given
 * tax, and passes each product through SaveProducto. It can also copy barcodes from the same SKU's
 * other company rows. The result pairs the new links created with the links removed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MileLio.Entities;
using System.Data.Metadata.Edm;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL;
using System.Data.SqlClient;
using MileLio.Commons.Utils;
using MileLio.Common.Utils;
using System.Data.Objects.SqlClient;
using MileLio.Commons.Properties;

namespace MileLio.Server.BL
{
    partial class ProductoMgr
    {
        /// <summary>
        /// Permite asociar un producto a una empresa. 
        /// Como dato adicional hay que especificar el impuesto interno que se utilizará para calcular los precios.
        /// </summary>
        /// <param name="productosAsignados">Lista de productos a los que se les quiere asignar la empresa</param>
        /// <param name="productosDesAsignados">Lista de productos a los que se les quiere quitar la empresa</param>
        /// <param name="emp">Empresa que se le quiere asignar</param>
        /// <param name="imp">Impuesto que se le aplicará al producto</param>
        /// <param name="agregarCodigosEmpresas">Indica si se agregan los codigos de barra de las otras empresas</param>
        internal Tuple<int, int> AsignarProductosAEmpresa(List<ProductoSelectionData> productosAsignados, List<ProductoSelectionData> productosDesAsignados,
            EntityID<Empresa> emp, EntityID<Impuesto> imp, bool agregarCodigosEmpresas)
        {
            #region Validaciones

            // Both null checks run before the Context is touched, so a missing company or tax
            // fails as a warning with no changes made.
            if (emp == null) throw new BusinessException(Messages.AsignarProductosAEmpresa_EmptyEmpresa, ExceptionType.Warning);
            
            if (imp == null)throw new BusinessException(Messages.AsignarProductosAEmpresa_EmptyImpuesto, ExceptionType.Warning);

            #endregion Validaciones
            
            // asig counts only links created here; products already linked are still processed but
            // not counted.
            int asig = 0, desasig = 0;
            
            #region Cargo bases

            Context.EmptyUnidadGestionSet.ToList(); //Precargo, para que esté en el cache).
            Context.EmptyTalleSet.ToList(); //Precargo, para que esté en el cache).

            #endregion

            // First throws if no company has this ID. The name is used only to build the error
            // messages below.
            string nombreEmp = Context.EmptyEmpresaSet.Where(x => x.IDEmpresa == emp.ID).Select(x=>x.Nombre).First();

            foreach (var p in productosDesAsignados)
            {
                // SingleOrDefault skips, without counting, a product that has no link to this
                // company, and throws if it has more than one.
                var prodEmp = Context.EmptyProductoEmpresaSet.Include(x => x.SKUsEmpresa)
                .SingleOrDefault(x => x.IDProducto == p.ID && x.IDEmpresa == emp.ID);

                if (prodEmp != null)
                {
                    #region Validaciones

                    var skusProdEmpresa = Context.ALL_SKU_INFO
                        .Where(x=>x.ID_Producto_Empresa == prodEmp.ID)
                        .Select(x => x.ID_SKU_Empresa).Distinct().ToList(); //Puede no esta fetcheada la navegación.

                    // Each check joins the table against the in-memory SKU ID list, and the first
                    // hit aborts the whole call. Products handled earlier in this loop stay marked
                    // for deletion in the Context.
                    var p1 = Context.EmptyPrecioSKUSet.Join(skusProdEmpresa, precio => precio.IDSKUEmpresa, s => s, (precio, s) => precio).FirstOrDefault();
                    if (p1 != null)
                    {
                        throw new BusinessException(
                            StringUtils.FormatString(ExceptionsMsgs.DesasignarProductoEmpresa_WithPrecios, p.CodigoInterno, nombreEmp), ExceptionType.Error);
                    }
                    var p2 = Context.EmptyFacturaLineaSet.Join(skusProdEmpresa, linea => linea.IDSKUEmpresa, s => s, (linea, s) => linea).FirstOrDefault();
                    if (p2 != null)
                    {
                        throw new BusinessException(
                            StringUtils.FormatString(ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnFacturas, p.CodigoInterno, nombreEmp), ExceptionType.Error);
                    }
                    var p3 = Context.EmptyRemitoLineaSet.Join(skusProdEmpresa, linea => linea.IDSKUEmpresa, s => s, (linea, s) => linea).FirstOrDefault();
                    if (p3 != null)
                    {
                        throw new BusinessException(
                            StringUtils.FormatString(ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnRemitos, p.CodigoInterno, nombreEmp), ExceptionType.Error);
                    }
                    var p4 = Context.EmptyPedidoSKUSet.Join(skusProdEmpresa, linea => linea.IDSKUEmpresa, s => s, (linea, s) => linea).FirstOrDefault();
                    if (p4 != null)
                    {
                        throw new BusinessException(
                            StringUtils.FormatString(ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnPedidos, p.CodigoInterno, nombreEmp), ExceptionType.Error);
                    }

                    #endregion

                    // The company SKU rows are marked for deletion before their parent link.
                    var skusEmp = Context._EmptySKUEmpresaSet.Where(x => skusProdEmpresa.Contains(x.IDSKUEmpresa)).ToList();

                    skusEmp.ForEach(x => Context.DeleteObject(x));//borro a skusEmpresa

                    Context.DeleteObject(prodEmp);

                    desasig++;

                }
            }
            

            // IDs that match no stored product simply load nothing and are not reported.
            var ids = productosAsignados.Select(x => x.ID).ToList(); 

            var productos = Context.EmptyProductoSet.Include(x => x.ProductosEmpresa).Include(x => x.SKUs)
                .Include(x=>x.ProductosEmpresa[0].SKUsEmpresa[0].CodigosBarras)
                .Where(x => ids.Contains(x.IDProducto)).ToList();

            #region asigno

            foreach (var prod in productos)
            {
                // An existing link keeps its own tax. For example, a product already linked with
                // tax A and called with tax B adds nothing to asig and keeps tax A.
                var prodEmp = prod.ProductosEmpresa.FirstOrDefault(x => x.IDEmpresa == emp.ID);
                if (prodEmp == null)
                {
                    prodEmp = new ProductoEmpresa
                    {
                        IDProducto = prod.ID,
                        IDEmpresa = emp.ID,
                        IDImpuesto = imp.ID
                    };
                    Context.ApplyChanges(prodEmp);                   
                    asig++;
                }
                // This runs for every loaded product, including ones that were already linked.
                SaveProducto(prod,null,false);  //Para que se recalculen los precios, en caso de haber.

                #region Me fijo si debo agregar codigos de barra de las otras empresas

                if (agregarCodigosEmpresas)
                {
                    // This walks the link's SKUsEmpresa as they stand after SaveProducto.
                    foreach (var newSkuEmp in prodEmp.SKUsEmpresa)
                    {
                        // This gathers the barcodes of every company SKU row that belongs to the
                        // same SKU as newSkuEmp, across all companies and including newSkuEmp
                        // itself.
                        var codsBarra = prod.SKUs.SelectMany(s => s.SKUsEmpresa, (s, skuEmp) => new { s, skuEmp })
                            .SelectMany(d => d.skuEmp.CodigosBarras, (d, cod) => new { d, cod })
                            .Where(x => x.d.s.SKUsEmpresa.Contains(newSkuEmp))
                            .Select(x => x.cod).ToList();

                        foreach (var codigo in codsBarra)
                        {
                            // Barcodes are matched on text plus supplier. For example, code X with
                            // supplier 5 already present is skipped, while code X with supplier 7
                            // is added. Because each added code joins the collection, a repeat
                            // later in codsBarra is not added twice.
                            if (!newSkuEmp.CodigosBarras.Any(x => x.CodigoBarras == codigo.CodigoBarras && x.IDProveedor == codigo.IDProveedor))
                            {
                                var newCb = new CodigoBarra { CodigoBarras = codigo.CodigoBarras, IDProveedor = codigo.IDProveedor };
                                newSkuEmp.CodigosBarras.Add(newCb);
                                Context.ApplyChanges(newCb);
                                Context.ApplyChanges(newSkuEmp);
                            }
                        }
                    }
                }

                #endregion

            }//f foreach

            #endregion

            // Item1 is the number of links created and Item2 the number removed.
            return new Tuple<int, int>(asig, desasig);
        }
    }
}
