/*
 * Registers a product end to end against a live MileLio database. It inserts a management unit,
 * unit, quality, season and price list with raw SQL. Through ServerFacade it then sets up a
 * barcode configuration, saves a product with one company record, prices its SKU in the list and
 * reads it back two ways. The assertions check that the single SKU gets the new quality and a
 * barcode equal to the product code, and that the price appears in the product search by code. The
 * finally block removes every row, reaching SKU and barcode rows through the product code.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Alta de producto en casa central sobre la base de MileLio (bash .ci/db): configuración de código de barras, producto con su SKU, precio en una lista, y lectura.
    public class ProductoTests
    {
        /// <summary>
        /// Runs an INSERT ... RETURNING statement and returns its single column as the generated
        /// key. First throws when no row comes back.
        /// </summary>
        private static long Insertar(MileLioEntities ctx, string sql)
        {
            return ctx.ExecuteStoreQuery<long>(sql).First();
        }

        [Fact]
        public void AltaDeProductoCreaSuSKUConCodigoInternoYLeDaPrecioEnLaLista()
        {
            string conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;
            // Ticks modulo 10^8 leave at most eight digits, so the code is "P" plus up to eight
            // digits. For example, ticks ending in 123456789 give "P23456789". The same text also
            // names the price list and drives the cleanup.
            string codigo = "P" + (DateTime.Now.Ticks % 100000000);
            // config starts at 0 because it is only assigned inside the try while the finally
            // block reads it, and C# requires it to be definitely assigned there.
            long ug, unidad, calidad, config = 0, temporada, lista;
            using (var ctx = new MileLioEntities(conexion))
            {
                // Management unit that the product belongs to and that the barcode configuration
                // is keyed on.
                ug = Insertar(ctx, "INSERT INTO dbo.unidad_gestion (nivel, nombre, codigo, usa_talles, es_abstracta, largo_max_cod_prod, largo_max_talle, largo_max_calidad, largo_max_cod_temporada, id_unidad_medida_default, id_tipo_producto_default, usr_creacion, fecha_creacion) VALUES (1, 'Almacen', 'ALM', false, false, 20, 3, 2, 3, 1, 1, 1, now()) RETURNING id_unidad_gestion");
                unidad = Insertar(ctx, "INSERT INTO dbo.unidad (codigo, nombre, usr_creacion, fecha_creacion, cant_decimales) VALUES ('UN', 'Unidad', 1, now(), 0) RETURNING id_unidad");
                // la primera calidad (la de menor orden), aunque la base tenga otras
                calidad = Insertar(ctx, "INSERT INTO dbo.calidad (codigo, nombre, orden, borrado, usr_creacion, fecha_creacion) VALUES ('1', 'Primera', (SELECT coalesce(min(orden), 0) - 1000 FROM dbo.calidad), false, 1, now()) RETURNING id_calidad");
                // Active season; the price list below is tied to it.
                temporada = Insertar(ctx, "INSERT INTO dbo.temporada (nombre, codigo, usr_creacion, fecha_creacion, activo) VALUES ('Permanente', 'PER', 1, now(), true) RETURNING id_temporada");
                // Price list of kind TipoPreciosLista.COMUN in the new season, marked active. It
                // is later picked out of the active lists by its id.
                lista = Insertar(ctx, "INSERT INTO dbo.lista_precio (nombre, id_empresa, estado, tipo_lista, tipo_precios, tipo_redondeo, id_moneda, id_temporada, usr_creacion, fecha_creacion, borrado, active_for_replication, activa) VALUES ('Lista " + codigo + "', 1, 0, 0, "
                    + (int)TipoPreciosLista.COMUN + ", 0, 1, " + temporada + ", 1, now(), false, false, true) RETURNING id_lista_precio");
            }
            try
            {
                var facade = new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, conexion);
                // Loads the management unit created above so the product can carry the entity as
                // well as its id.
                var unidadGestion = facade.GetAllEmptyObject<UnidadGestion>().Single(x => x.IDUnidadGestion == ug);

                // El código de barras es el código del artículo (el generador lo lee como ProductoCodInterno).
                var configuracion = facade.GetOrCreateConfiguracionCodBarras(new EntityID<Empresa>(1), new EntityID<UnidadGestion>(ug), true);
                configuracion.IgnorarCodCalidadInicial = true;
                // Single configuration item: the article code at position 1, 12 digits starting
                // from the first, with "0" as fill character.
                configuracion.Items.Add(new ConfiguracionCodBarrasItem { Posicion = 1, Digitos = 12, DigitosDesde = 1, TipoItemCodigo = TipoItemCodigo.CodigoArticulo, CaracterRelleno = "0", UsrCreacion = 1, FechaCreacion = DateTime.Now });
                facade.SaveConfiguracionCodBarras(configuracion);
                // The id becomes available once the configuration is saved, and is kept for the
                // cleanup in finally.
                config = configuracion.IDConfigCodBarras;

                var producto = new Producto
                {
                    CodigoInterno = codigo, Nombre = "Yerba 1kg", IDTipoProducto = 1, IDUnidadGestion = ug, UnidadGestion = unidadGestion,
                    IDUnidadMedida = unidad, IDUnidadVtaDefecto = unidad, IDUnidadStockDefecto = unidad, ContabilizaStockDefecto = true,
                    UsrCreacion = 1, FechaCreacion = DateTime.Now
                };
                // One company record for company 1 with tax 1, enabled for sale. Saving the
                // product is expected to produce exactly one SKU for it.
                producto.ProductosEmpresa.Add(new ProductoEmpresa { IDEmpresa = 1, IDImpuesto = 1, HabilitadoVenta = true, Activo = true, UsrCreacion = 1, FechaCreacion = DateTime.Now });
                facade.SaveProducto(producto);

                // Exactly one SKU is expected. Its quality must be the one inserted above, whose
                // order was set 1000 below the previous minimum, and its only barcode must equal
                // the product code.
                var skuEmpresa = Assert.Single(facade.GetSKUsEmpresaProducto(producto, true));
                Assert.Equal(calidad, skuEmpresa.IDCalidad);
                Assert.Equal(codigo, Assert.Single(skuEmpresa.CodigosBarras).CodigoBarras);

                // The new list must appear among the active lists; Assert.Single with a predicate
                // also fails if it appears twice.
                var listaPrecio = Assert.Single(facade.GetListasPreciosActivas(), x => x.IDListaPrecio == lista);
                // Prices the new SKU at 150.5 in the new list. The search below reads the price
                // back as the first item of PrecioMargen.
                facade.SaveEdicionPrecios(new List<SKUPrecioEdit> { new SKUPrecioEdit { IDListaPrecio = listaPrecio.IDListaPrecio, IDSKUEmpresa = skuEmpresa.IDSKUEmpresa, Precio = 150.5m } });

                // Lectura como la pantalla de edición de SKUs, y el precio por la búsqueda de productos (vista ALL_SKU_INFO).
                var leido = facade.GetProductoForEditSKUs(producto.ProductosEmpresa.Single().IDProductoEmpresa, null);
                // Reads the product through its company record, whose id was set when the product
                // was saved.
                Assert.Equal(codigo, leido.Producto.CodigoInterno);
                var skuLeido = Assert.Single(leido.SKUsEmpresa);
                Assert.Equal(skuEmpresa.IDSKUEmpresa, skuLeido.IDSKUEmpresa);
                Assert.Equal(codigo, Assert.Single(skuLeido.CodigosBarras).CodigoBarras);
                // Search by product code, priced with the test's list. Exactly one row is
                // expected, carrying the SKU id and the 150.5 price.
                var encontrado = Assert.Single(facade.GetSKUsEmpresaByFilter(new ProductoFilterParam { CodigoInternoProducto = codigo }, null, null, false, true, new EntityID<ListaPrecio>(lista)));
                Assert.Equal(skuEmpresa.IDSKUEmpresa, encontrado.ID_SKU_Empresa);
                Assert.Equal(150.5m, encontrado.PrecioMargen.Item1);
            }
            finally
            {
                using (var ctx = new MileLioEntities(conexion))
                {
                    // Deletes in dependency order: prices of the list, then barcodes, SKU company
                    // rows, SKUs and product company rows found by the code. After those come the
                    // product, the list and season, the configuration items before their
                    // configuration, and finally quality, unit and management unit.
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.precio_sku WHERE id_lista_precio = {0}", lista);
                    // Barcodes are reached through sku_empresa, sku and producto, so this must run
                    // before those rows are deleted.
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.codigo_barra WHERE id_sku_empresa IN (SELECT id_sku_empresa FROM dbo.sku_empresa se JOIN dbo.sku s ON s.id_sku = se.id_sku JOIN dbo.producto p ON p.id_producto = s.id_producto WHERE p.codigo_interno = {0})", codigo);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.sku_empresa WHERE id_sku IN (SELECT s.id_sku FROM dbo.sku s JOIN dbo.producto p ON p.id_producto = s.id_producto WHERE p.codigo_interno = {0})", codigo);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.sku WHERE id_producto IN (SELECT id_producto FROM dbo.producto WHERE codigo_interno = {0})", codigo);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.producto_empresa WHERE id_producto IN (SELECT id_producto FROM dbo.producto WHERE codigo_interno = {0})", codigo);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.producto WHERE codigo_interno = {0}", codigo);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.lista_precio WHERE id_lista_precio = {0}", lista);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.temporada WHERE id_temporada = {0}", temporada);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.config_cod_barras_item WHERE id_config_cod_barras = {0}", config);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.configuracion_cod_barras WHERE id_config_cod_barras = {0}", config);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.calidad WHERE id_calidad = {0}", calidad);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.unidad WHERE id_unidad = {0}", unidad);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.unidad_gestion WHERE id_unidad_gestion = {0}", ug);
                }
            }
        }
    }
}
