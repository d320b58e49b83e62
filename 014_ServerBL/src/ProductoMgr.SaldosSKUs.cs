using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Diagnostics.Contracts;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Common.BL;

namespace MileLio.Server.BL
{

    /// <summary>
    /// Manager Class for MileLio.Entities.Producto.
    /// </summary>
    internal partial class ProductoMgr : ServerBLManager
    {

        /// <summary>
        /// Determina si dos unidades de gestion son compatibles en cuanto a su asignación de categorias en el SKU,
        /// para poder transferir stock entre ambas.
        /// </summary>
        /// <param name="idUG1">Unidad de Gestión origen.</param>
        /// <param name="idUG2">Unidad de Gestión destino.</param>
        /// <returns>true si son compatibles, sino false.</returns>
        private bool EsUnidadGestionCompatible(EntityID<UnidadGestion> idUG1, EntityID<UnidadGestion> idUG2)
        {
            //Se obtienen las categorias de la unidad de gestion 1.
            List<long> c1enUG1 =
                (from e in this.Context.EmptyEstructuraUnidadGestionSet
                 where e.IDUnidadGestion == idUG1.ID && e.DefineSKU == true
                 select e.IDCategoria).ToList();

            //Se obtienen las categorias de la unidad de gestion 2.
            List<long> c2enUG2 =
                (from e in this.Context.EmptyEstructuraUnidadGestionSet
                 where e.IDUnidadGestion == idUG2.ID && e.DefineSKU == true
                 select e.IDCategoria).ToList();

            //Si hay alguna categoria que esta en c1enUG1 que no este en c2enUG2, o viceversa, no son compatibles para transferir stock.
            if (c1enUG1.Except(c2enUG2).Any() || c2enUG2.Except(c1enUG1).Any())
                return false;

            //El resto de los casos, si son compatibles para transferir stock entre ellas.
            return true;
        }

        /// <summary>
        /// Actualiza el flag de 'SaldoNivelProducto' que esta el producto empresa cuando se actualiza el flag de 'SaldoNivelProducto' que esta en SKUEmpresa.
        /// </summary>
        /// <param name="producto">Producto Empresa al que se le actualizara el flag.</param>
        /// <param name="saldoNiveProducto">Flag de 'SaldoNivelProducto'.</param>
        /// <returns>Producto Empresa con el flag actualizado.</returns>
        internal ProductoEmpresa UpdateProductoEmpresaSaldoNivelProducto(EntityID<ProductoEmpresa> producto, bool saldoNiveProducto)
        {
            // The SKUEmpresa graph (quality, barcodes, SKU size), the product type and season, the
            // company and the tax are included so the returned entity carries them.
            if (producto == null)
                throw new ArgumentNullException("producto");

            //Se obtiene el producto empresa a partir del ID.
            ProductoEmpresa productoDB = this.Context.EmptyProductoEmpresaSet.Include(x => x.SKUsEmpresa[0].Calidad).Include(x => x.SKUsEmpresa[0].CodigosBarras).Include(x => x.SKUsEmpresa[0].SKU.Talle).Include(x => x.Producto.TipoProducto).Include(x => x.Producto.Temporada).Include(x => x.Empresa).Include(x => x.Impuesto).Where(x => x.IDProductoEmpresa == producto.ID).FirstOrDefault();

            //Si no existe el producto se tira una excepcion.
            if (productoDB == null)
                throw new EntityNotFoundException(typeof(ProductoEmpresa), producto.ID);

            //Si el valor que tenia el saldo es identico al que se envia por parámetro, se devuelve el producto directamente.
            if (productoDB.SaldoNivelProducto == saldoNiveProducto)
                return productoDB;
   
            //Se realizan los cambios correspondientes en la base de datos.
            productoDB.StartTracking();
            productoDB.SaldoNivelProducto = saldoNiveProducto;
            this.Context.ApplyChanges(productoDB);

            //Si el saldo esta en SI, se pone en falso el resto de los casos de SaldoNivelProducto en el SKUEmpresa.
            if (saldoNiveProducto)
            {
                // Turning the product-level flag on clears EsSaldo on every SKUEmpresa, so the
                // flag is kept at one level only. Turning it off leaves the SKU flags as they
                // were.
                foreach (SKUEmpresa sku in productoDB.SKUsEmpresa)
                {
                    sku.StartTracking();
                    sku.EsSaldo = false;
                    this.Context.ApplyChanges(sku);
                }
            }
            // Returns the loaded entity whether or not anything changed.
            return productoDB;
        }

        /// <summary>
        /// Persiste los cambios en el atributo: ALiquidar de productos empresa y en el atributo: EsSaldo en SKU Empresa.
        /// Tambien se aplican estos mismos cambios en la o las calidades del articulo que hayan cambiado.
        /// </summary>
        /// <param name="productos">Lista de ProductoEmpresaSelectionData que tiene los datos a cambiar.</param>
        internal void PasajeLiquidacionSaldo(List<ProductoEmpresaSelectionData> productos)
        {
            // A null list is a no-op. An unknown ID aborts with EntityNotFoundException, and items
            // before it stay applied to the context.
            if (productos == null)
                return;

            ProductoEmpresa productoDB;

            // One query per item, with SKUEmpresa rows included so the loop below reads them from
            // the loaded entity.
            foreach (ProductoEmpresaSelectionData producto in productos)
            {
                //Se obtiene el producto empresa a partir del ID.
                productoDB = Context.EmptyProductoEmpresaSet.Include(x => x.SKUsEmpresa).Where(x => x.IDProductoEmpresa == producto.ID).FirstOrDefault();

                //Si no existe el producto se tira una excepcion.
                if (productoDB == null)
                    throw new EntityNotFoundException(typeof(ProductoEmpresa), ((EntitySelectionData<ProductoEmpresa>)producto).ID);

                //Si el valor que tiene.. 
                if (productoDB.ALiquidar != producto.ALiquidar)
                {
                    productoDB.StartTracking();
                    productoDB.ALiquidar = producto.ALiquidar;
                    this.Context.ApplyChanges(productoDB);
                }

                //Iteracion de los SKUs de este producto
                foreach (SKUEmpresa sku in productoDB.SKUsEmpresa)
                {
                    //Si el valor que tiene el la variable productoDB es identico al que se envia por parametro en la variable producto
                    //se omite el sku.
                    if (sku.EsSaldo != producto.EsSaldo)
                    {
                        // Every SKUEmpresa of the product takes the item's EsSaldo, whatever its
                        // quality.
                        sku.StartTracking();
                        sku.EsSaldo = producto.EsSaldo;
                        this.Context.ApplyChanges(sku);
                    }
                }
            }
        }

        /// <summary>
        /// Persiste el flag en el atributo EsSaldo para los skus que recibe como parámetro.
        /// </summary>
        /// <param name="skus">SKUs que tendran persistido este cambio.</param>
        internal void PasajeLiquidacionSaldo(List<SKUEmpresaSelectionData> skus)
        {
            // A null list is a no-op.
            if (skus == null)
                return;

            // All qualities are loaded once, outside the loop.
            List<Calidad> calidades = this.Context.EmptyCalidadSet.ToList();
            SKUEmpresa otherCalidadSkuEmpresaDB;

            SKUEmpresa skuEmpresaDB;

            foreach (SKUEmpresaSelectionData sku in skus)
            {
                //Se obtiene el sku empresa a partir del ID.
                skuEmpresaDB = Context.EmptySKUEmpresaSet.Include(x => x.ProductoEmpresa.SKUsEmpresa).Where(x => x.IDSKUEmpresa == sku.ID).FirstOrDefault();

                //Si no existe el sku empresa se tira una excepcion.
                if (skuEmpresaDB == null)
                    throw new EntityNotFoundException(typeof(ProductoEmpresa), ((EntitySelectionData<SKUEmpresa>)sku).ID);

                //Se actualiza la liquidación de saldo de la calidad incial (por insier-on-demand).
                if (skuEmpresaDB.EsSaldo != sku.EsSaldo)
                {
                    // Only a changed flag is written.
                    skuEmpresaDB.StartTracking();
                    skuEmpresaDB.EsSaldo = sku.EsSaldo;
                    this.Context.ApplyChanges(skuEmpresaDB);
                }

                //Se actualiza la liquidación de saldo de las otras calidades.
                foreach (Calidad calidad in calidades)
                {
                    // A ProductoCommonMgr is built for every quality of every item, sharing this
                    // Context, user, company and branch.
                    ProductoCommonMgr pcm = new ProductoCommonMgr(this.Context, this.CallerUser, Empresa, Sucursal);
                    otherCalidadSkuEmpresaDB = pcm.GetOtherCalidadFromSKU(skuEmpresaDB.GetEntityID(), calidad.GetEntityID());
                    // A null result or an already matching flag is skipped.
                    if (otherCalidadSkuEmpresaDB != null && otherCalidadSkuEmpresaDB.EsSaldo != sku.EsSaldo)
                    {
                        otherCalidadSkuEmpresaDB.StartTracking();
                        otherCalidadSkuEmpresaDB.EsSaldo = sku.EsSaldo;
                        this.Context.ApplyChanges(otherCalidadSkuEmpresaDB);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene todas las temporadas activas.
        /// </summary>
        /// <returns>Una lista de temporadas activas.</returns>
        internal List<Temporada> GetAllTemporadasActivas()
        {
            // Newest first, by descending ID.
            var temporadas = (from t in this.Context.TemporadaSet
                              where t.Activo == true
                              orderby t.IDTemporada descending
                              select t);

            return temporadas.ToList();
        }

        /// <summary>
        /// Eliminar una unidad de gestion.
        /// </summary>
        /// <param name="e">Unidad de Gestion a eliminar.</param>
        internal void DeleteUnidadGestion(UnidadGestion e)
        {
            // The unit cannot be deleted while inventories, security permissions, products or
            // child units reference it. The checks run in this order, and the first hit decides
            // the message.
            if (this.Context.InventarioSet.Where(x => x.UnidadGestion.IDUnidadGestion == e.ID).Any())
            {
                string msg = ResourceHelper.GetExceptionMsg("unidadGestionWithInventarios");
                throw new BusinessException(msg, ExceptionType.UserException);
            }

            if (this.Context.PermisoSeguridadSet.Where(x => x.UnidadGestion.IDUnidadGestion == e.ID).Any())
            {
                string msg = ResourceHelper.GetExceptionMsg("unidadGestionWithPermisosSeguridad");
                throw new BusinessException(msg, ExceptionType.UserException);
            }

            if (this.Context.ProductoSet.Where(x => x.UnidadGestion.IDUnidadGestion == e.ID).Any())
            {
                string msg = ResourceHelper.GetExceptionMsg("unidadGestionWithProducto");
                throw new BusinessException(msg, ExceptionType.UserException);
            }

            if (this.Context.UnidadGestionSet.Where(x => x.UnidadGestionPadre.IDUnidadGestion == e.ID).Any())
            {
                string msg = ResourceHelper.GetExceptionMsg("unidadGestionWithChildren");
                throw new BusinessException(msg, ExceptionType.UserException);
            }

            e.MarkAsDeleted();
            this.Context.ApplyChanges(e);
        }

        /// <summary>
        /// Genera SKUs instanciados, no persistidos, a partir de las combinaciones validas de los valores recibidos.
        /// </summary>
        /// <param name="cantSKUs">Cantidad esperada de SKUs.</param>
        /// <param name="cantValoresPerSKU">Cantidad de valores por SKU.</param>
        /// <param name="valores">Talles y valores de categoria a combinar.</param>
        /// <param name="skusContabilizanStock">Indica si los SKUs generados contabilizan stock.</param>
        /// <param name="temporada">Temporada a asignar a los SKUs, puede ser null.</param>
        /// <param name="productoRequiereTalle">Indica si el producto requiere talle.</param>
        /// <returns>Lista de SKUs generados.</returns>
        internal List<SKU> GenerateSKUsFromCombinations(int cantSKUs, int cantValoresPerSKU, List<ISTEntity> valores, bool skusContabilizanStock, EntityID<Temporada> temporada, bool productoRequiereTalle)
        {
            //Se obtienen de la base de datos todos los valores que viene en la lista de valores que se envia por parámetro.
            var idsValoresCategorias = valores.Where(x => x is ValorCategoria).Select(x => x.ID).ToList();
            // Only category values are looked up, while sizes are used as given. Each SKU below
            // takes its values from this list, and First throws if an ID in valores is not in the
            // database.
            List<ValorCategoria> listaValoresCategoriaRetornados =
                                 this.Context.EmptyValorCategoriaSet.Where(x => idsValoresCategorias.Contains(x.IDValorCategoria)).ToList();

            //Se generan todas las combinaciones posibles para la cantidad de valores posibles por SKU que se recibe como parámetro.
            List<ISTEntity[]> combinations = new Combinations<ISTEntity>(valores, cantValoresPerSKU).ToList();

            //Para cada una de las combinaciones se chequea que no se hayan dos valores de categorias.
            //(*) En el caso de el talle, no se va a considerar que es lo mismo que un valor de categoria, simplemente como que se
            //uso la categoria fantasma.
            //En el caso de que no se hayan dos valores de categiras particiales, se agregaran a un List.
            List<ISTEntity[]> combinacionesValidas = new List<ISTEntity[]>();
            // The phantom category stands in for sizes, and the same instance is reused for every
            // combination. That way two sizes in one combination are rejected the same way as two
            // values of one category.
            CategoriaProducto fantasma = new CategoriaProducto() { IDCategoriaProducto = -123L };
            // For example, [T1, T2] is rejected, and so is [Red, Blue] when both belong to one
            // category, while [T1, Red] passes.
            foreach(ISTEntity[] array in combinations)
            {   
                bool combinacionValida = true; // combinacionValida = true => combinacion valida, sino false.
                List<ISTEntity> usadas = new List<ISTEntity>();
                foreach(ISTEntity e in array){
                    if(e is Talle)
                    {
                        if(usadas.Contains(fantasma))
                        {
                            combinacionValida = false;
                            break;
                        }else
                            usadas.Add(fantasma);
                    }else if(e is ValorCategoria)
                    {
                        ValorCategoria vc = (ValorCategoria) e;
                        // Compares vc.Categoria, so each value's Categoria should be loaded. Two
                        // values with a null Categoria count as the same category.
                        if (usadas.Contains(vc.Categoria))
                        {
                            combinacionValida = false;
                            break;
                        }else
                            usadas.Add(vc.Categoria);
                    }
                }
                if(combinacionValida)
                    combinacionesValidas.Add(array);
            }

            //Finalmente por cada combinación valida, se genera un SKU instanciado pero no persistido.
            //En el caso de que la combinación incluya un talle, se le asigna al SKU generado, o en caso de que no, se le asigna el talle
            //fantasma.
            //En el caso de que la combinación tenga algún valor de alguna categoria, se debe asignar al SKU cada uno de estos valores.
            List<SKU> retList = new List<SKU>(cantSKUs);
            // cantSKUs only sets the list's initial capacity. The result holds one SKU per valid
            // combination.
            foreach (ISTEntity[] combinacion in combinacionesValidas)
            {
                SKU sku = new SKU();
                sku.ContabilizaStock = skusContabilizanStock;
                // IDTalle -1 is the same no-size value SaveProducto uses for its default SKU.
                if (!productoRequiereTalle)
                    sku.IDTalle = -1L;
                if(temporada!=null)
                    sku.IDTemporada = temporada.ID;
                // Category values are swapped for the instances loaded from the database.
                foreach (ISTEntity e in combinacion)
                {
                    if (e is Talle)
                        sku.Talle = (Talle)e;
                    else
                        sku.Valores.Add(listaValoresCategoriaRetornados.Where(x => x.IDValorCategoria == e.ID).First());
                }
                retList.Add(sku);
            }
            return retList;
        }

        /// <summary>
        /// Este metodo crea un SKUEmpresa, si este es guardado por primera vez, se le asigna a la propiedad ProductoEmpresa el mismo que 
        /// le asignó el usuario desde el cliente, garantizando esto que si las listas de PreciosProveedores están vacias, se le
        /// asigna el mismo ProductoEmpresa que se envio desde el cliente, mientras que si alguna tiene algún Precio, se le
        /// asigna a cada uno el mismo producto empresa desde el cliente.
        /// </summary>
        /// <param name="sku"></param>
        internal void SaveSKUEmpresa(SKUEmpresa sku)
        {
            // si no tiene id de producto empresa
            foreach(PrecioProveedor pp in sku.PreciosProveedores)
                if(pp.ProductoEmpresa == null)
                    pp.ProductoEmpresa = sku.ProductoEmpresa;

            // si no tiene codigos de barra
            if (!sku.CodigosBarras.Any())
            {
                // A SKUEmpresa must have at least one barcode.
                throw new BusinessException(ExceptionsMsgs.SaveSKU_CodigosBarraEmpty, ExceptionType.UserException);
            }

            // si no tiene codigo interno
            if(sku.CodigoInterno == null && sku.CodigosBarras.Any())
            {
                // With no internal code, the first barcode becomes the internal one. The check
                // above guarantees there is one.
                var skubarcode = sku.CodigosBarras.First();
                skubarcode.EsInterno = true;
                this.Context.ApplyChanges(skubarcode);
            }

            // A new cost of 0 is dropped, as in SaveProducto.
            if (sku.Costo!=null && sku.Costo.CostoValor == 0 && sku.Costo.IsNewEntity())
                sku.Costo = null;
            

            // Supplier prices with no ProductoEmpresa were given the SKU's own at the start, so
            // they are saved against it.
            this.Context.ApplyChanges(sku);
        }

    }

}
