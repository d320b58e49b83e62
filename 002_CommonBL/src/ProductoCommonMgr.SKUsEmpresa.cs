using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Objects;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Funcionalidad de negocio relacionada con productos y talles, accesible por todos los usuarios de aplicaciones MileLio
    /// </summary>
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// Devuelve los SKUEmpresa de la empresa actual, correspondientes a la lista de códigos de barras de entrada.
        /// <param name="codigosBarras">Lista, no necesariamente ordenada, de Códigos de Barras</param>
        /// <param name="includeValores">Indica si queremos incluir explícitamente los valores del SKUEmpresa (tanto su SKU como su Producto)</param>
        /// <returns>La lista de SKUEmpresa correspondientes a los códigos de barras de entrada</returns>
        /// <exception cref="ArgumentNullException">codigosBarras es null</exception>
        /// </summary>
        public List<SKUEmpresa> GetSKUsEmpresaByCodigoBarras(List<string> codigosBarras, List<Calidad> calidadesFiltrar, List<UnidadGestion> unidadesGestionFiltrar, long? idProveedor = null, bool includeValores = true)
        {
            // Requires a logged company, since codes are matched within it.
            if (Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUEmpresaByCodigoBarras logueado como Grupo Comercial");

            // All units and qualities are loaded so that UnidadGestion and Calidad, read in the
            // filters below, resolve from the context.
            Context.UnidadGestionSet.ToList();
            Context.CalidadSet.ToList();

            // Both sides are uppercased, so matching ignores case. A null code throws here.
            codigosBarras = codigosBarras.Select(x => x.ToUpper()).ToList();

            // De esta forma ya se obtienen los SKUEmpresa cargados en el ProductoEmpresa en lugar de los ProductosEmpresa en si
            var _codigosBarras = Context.CodigoBarraSet.Where(cod => codigosBarras.Contains(cod.CodigoBarras.ToUpper()) && cod.SKUEmpresa.IDEmpresa == this.Empresa.IDEmpresa).ToList();

            if (!_codigosBarras.Any())
                return new List<SKUEmpresa>();

            // Several barcodes of one SKU give repeated ids. The IN query returns each SKU once.
            var idSKUsEmpresa = _codigosBarras.Select(x => new EntityID<SKUEmpresa>(x.IDSKUEmpresa)).ToList();

            var skusAux = GetSKUsEmpresaByIDs(idSKUsEmpresa, includeValores); // El load se hace en el GetX

            var ret = new List<SKUEmpresa>();
            foreach (var skuEmpresa in skusAux)
            {
                // An empty filter list disables that filter.
                if (!unidadesGestionFiltrar.IsEmpty() && !unidadesGestionFiltrar.Select(x => x.ID).ToList().Contains(skuEmpresa.ProductoEmpresa.Producto.UnidadGestion.ID))
                    continue;
                if (skuEmpresa != null && !calidadesFiltrar.IsEmpty() && !calidadesFiltrar.Select(x => x.ID).ToList().Contains(skuEmpresa.Calidad.ID))
                    continue;
                ret.Add(skuEmpresa);
            }

            return ret;
        }

        /// <summary>
        /// Recupera el SKU empresa a partir de su ID
        /// </summary>
        /// <param name="SKUEmpersaID">El EntityID a buscar. No puede ser null</param>
        /// <param name="includeValores">Indica que realice include de los figuras en el SKU, junto a la query principal</param>
        /// <exception cref="ArgumentNullException">SKUEmpersaID is null</exception>
        /// <returns>El SKUEmpresa correspondiente</returns>
        public SKUEmpresa GetSKUEmpresaByID(EntityID<SKUEmpresa> SKUEmpersaID, bool includeValores = true, bool includeSkusSucursal = false)
        {
            if (this.Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUEmpresaByID logueado como Grupo Comercial");

            if (SKUEmpersaID == null)
                throw new ArgumentNullException("SKUEmpersaID");

            Context.UnidadGestionSet.ToList(); // Hack, se hace load con el frontal, ver mejora.
            Context.CalidadSet.ToList();
            // Throws if the id does not exist.
            SKUEmpresa ret = Context._SKUEmpresaSet.Include(x => x.SKU.Producto.Temporada).Single(x => x.IDSKUEmpresa == SKUEmpersaID.ID);

            // Deleted SKUs, or SKUs of a deleted base SKU, raise a business error instead of being
            // returned.
            if (ret.Borrado || ret.SKU.Borrado) // Control de errores en promos futuras y en operaciones que referencien artículos viejos y oxidados
                throw new BusinessException(string.Format(ExceptionsMsgs.ArticuloDisabled, ret.CodigoInterno), ExceptionType.Error);

            // Barcodes are always reloaded, even if they are already loaded.
            Context.LoadPropertiesForced(ret, x => x.CodigosBarras);

            // SKUEmpresa
            Context.LoadPropertiesIfNull(ret.SKU, x => x.Producto);
            Context.LoadPropertiesIfNull(ret.SKU, x => x.Talle);
            Context.LoadPropertiesIfNull(ret.ProductoEmpresa, x => x.Impuesto);
            Context.LoadPropertiesIfNull(ret.SKU.Producto, x => x.Temporada);
            Context.LoadPropertiesIfNull(ret.SKU.Producto, x => x.UnidadMedida);

            if (includeValores)
            {
                Context.LoadPropertiesIfNull(ret.SKU, x => x.Valores);
                Context.LoadPropertiesIfNull(ret.SKU.Producto, x => x.ValoresCategoria);
            }

            if (includeSkusSucursal)
            {
                Context.LoadPropertiesIfNull(ret, x => x.Sucursales[0].Sucursal);
            }

            return ret;
        }

        /// <summary>
        /// Recupera los SKUEmpresa correspondientes a una lista de IDs
        /// <param name="SKUsEmpersaIDs">La lista de EntityID a buscar</param>
        /// <param name="includeValoresCategoria">Boolen que indica si se incluyen los valores explícitamente en el SKUEmpresa y Producto</param>
        /// </summary>
        public List<SKUEmpresa> GetSKUsEmpresaByIDs(List<EntityID<SKUEmpresa>> SKUsEmpersaIDs, bool includeValoresCategoria = false)
        {
            if (Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUsEmpresaByIDs logueado como Grupo Comercial");

            // A null list returns empty, unlike GetSKUEmpresaByID, which throws.
            if (SKUsEmpersaIDs == null)
                return new List<SKUEmpresa>();

            Context.UnidadGestionSet.ToList(); // Hack, se hace load con el frontal, ver mejora.
            Context.CalidadSet.ToList();
            //Entity Framework 4 por alguna extraña razón cachea el IN arrojando joins asquerosos y resultados incorrectos (en account manager)
            var ids = SKUsEmpersaIDs.Select(x => x.ID).ToList();
            if (!includeValoresCategoria)
            {
                return Context._SKUEmpresaSet.Include(x => x.CodigosBarras).Include(x => x.SKU.Producto).Include(x => x.SKU.Talle).Include(x => x.ProductoEmpresa.Impuesto).Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();
            }
            else
            {
                return Context._SKUEmpresaSet.Include(x => x.CodigosBarras).Include(x => x.SKU.Producto).Include(x => x.SKU.Talle).Include(x => x.ProductoEmpresa.Impuesto).Include(x => x.SKU.Valores).Include(x => x.SKU.Producto.ValoresCategoria).Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();
            }
        }

        /// <summary>
        /// Recupera el productoEmpresa dado un id de producto (Considerando que parto de un producto histórico)
        /// </summary>
        /// <param name="idProducto">el EntityID a buscar. No puede ser null</param>
        /// <exception cref="ArgumentNullException">idProducto is null</exception>
        public ProductoEmpresa GetProductoEmpresa(EntityID<Producto> idProducto)
        {
            if (this.Empresa == null)
                throw new ErrorDeProgramacionException("No se puede llamar a GetProductoEmpresa(Producto) si no se está logueado a una empresa");

            if (idProducto == null)
                throw new ArgumentNullException("idProducto");

            // Null if not found; throws if the company has two rows for the product.
            return Context.ProductoEmpresaSet
                .SingleOrDefault(x => x.IDProducto == idProducto.ID && x.IDEmpresa == this.Empresa.ID);
        }

        /// <summary>
        /// Recupera el ID del productoEmpresa dado un id de producto (Considerando que parto de un producto histórico)
        /// </summary>
        /// <param name="idProducto">el EntityID a buscar. No puede ser null</param>
        /// <exception cref="ArgumentNullException">idProducto is null</exception>
        public EntityID<ProductoEmpresa> GetProductoEmpresaID(EntityID<Producto> idProducto)
        {
            if (this.Empresa == null)
                throw new ErrorDeProgramacionException("No se puede llamar a GetProductoEmpresa(Producto) si no se está logueado a una empresa");

            if (idProducto == null)
                throw new ArgumentNullException("idProducto");

            // The cast to long? makes FirstOrDefault return null, not 0, when there is no row.
            var id = (from x in Context.ProductoEmpresaSet
                      where x.IDProducto == idProducto.ID && x.IDEmpresa == this.Empresa.ID
                      select (long?)x.IDProductoEmpresa).FirstOrDefault();
            if(!id.HasValue){
                return null;
            }else{
                return new EntityID<ProductoEmpresa>(id.Value);
            }
        }

        /// <summary>
        /// Recupera los SKUEmpresa, dada una lista de los IDs, para agregar a una lista de precios.
        /// <param name="ids">Los ID's de SKUEmpresa a buscar.</param>
        /// </summary>
        public List<SKUEmpresa> GetSKUsEmpresaForListaPrecio(List<long> ids)
        {
            // There is no company check here. The ids alone select the rows.
            List<SKUEmpresa> skusEmpresa = Context.SKUEmpresaSet.Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();
            Context.LoadCollectionPropertiesIfNull(skusEmpresa,
                                                   x => x.SKU.Talle,
                                                   x => x.SKU.Producto,
                                                   x => x.ProductoEmpresa.Impuesto,
                                                   x => x.ProductoEmpresa.Producto);

            // The result is discarded. The query only loads the barcodes into the context so they
            // attach to the SKUs above.
            Context.CodigoBarraSet.Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();

            return skusEmpresa;
        }
    }
}
