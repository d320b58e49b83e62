/*
 * Builds stock-rotation orders against a live MileLio database and checks what gets saved. The
 * test inserts its own branches, SKU, barcode and order document type with raw SQL. It then asks
 * ServerFacade to turn rotation tuples into order selection data, edits that data, saves it, and
 * reads the stored rows back through a fresh context. A finally block deletes every row the test
 * inserted or caused, children before parents.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Pedidos armados en casa central sobre la base de MileLio (bash .ci/db).
    public class PedidosTests
    {
        /// <summary>
        /// Runs an INSERT ... RETURNING statement and reads its single returned column as the new
        /// key. First throws if the statement returns no row.
        /// </summary>
        private static long Insertar(MileLioEntities ctx, string sql)
        {
            return ctx.ExecuteStoreQuery<long>(sql).First();
        }

        [Fact]
        public void RotacionDeStockArmaElPedidoYSeGrabaConLasLineasImportadasPorCodigo()
        {
            string conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;
            // Points the static CommonFacade connection string at the same database the test
            // contexts use, before any facade is created.
            CommonFacade.ConnectionString = conexion;
            // The tick count makes the barcode unique per run, so it cannot match a barcode left
            // by an earlier run. The assertions expect this exact text back as the line's SKU
            // code.
            string codigo = "PED" + DateTime.Now.Ticks;
            long grupo, origen, destino, sku, tipoDoc;
            using (var ctx = new MileLioEntities(conexion))
            {
                grupo = Insertar(ctx, "INSERT INTO dbo.grupo_comercial (usr_creacion, fecha_creacion) VALUES (1, now()) RETURNING id_grupo_comercial");
                origen = Insertar(ctx, "INSERT INTO dbo.sucursal (nombre, id_empresa, id_direccion, comprueba_series_y_numeraciones, borrado, usr_creacion, fecha_creacion, es_consignacion) VALUES ('Deposito central', 1, 7, false, false, 1, now(), false) RETURNING id_sucursal");
                // The destination branch uses address 8, and the saved order is expected to carry
                // that same address.
                destino = Insertar(ctx, "INSERT INTO dbo.sucursal (nombre, id_empresa, id_direccion, comprueba_series_y_numeraciones, borrado, usr_creacion, fecha_creacion, es_consignacion) VALUES ('Local Centro', 1, 8, false, false, 1, now(), false) RETURNING id_sucursal");
                sku = Insertar(ctx, "INSERT INTO dbo.sku_empresa (id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, usr_creacion, fecha_creacion, borrado, id_producto_empresa, active_for_replication) VALUES (1, false, 0, 1, 1, 1, 1, 1, now(), false, 1, false) RETURNING id_sku_empresa");
                // Links the test code to the new SKU. Order lines name the SKU by this code, both
                // the generated line and the one the test adds.
                Insertar(ctx, "INSERT INTO dbo.codigo_barra (codigo_barras, es_interno, id_sku_empresa, usr_creacion, fecha_creacion) VALUES ('" + codigo + "', true, " + sku + ", 1, now()) RETURNING id_codigo_barra");
                // Document type of kind TipoDoc.PEDIDO. The saved order is expected to reference
                // this new type's id.
                tipoDoc = Insertar(ctx, "INSERT INTO dbo.tipo_documento (nombre, tipo, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock, ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, usr_creacion, fecha_creacion, borrado, preimpreso_correlativo, requiere_factura, es_devolucion, modo_impresion, modo, condicion_iva) VALUES ('Pedido', "
                    + (int)TipoDoc.PEDIDO + ", false, false, false, false, false, false, false, 1, 1, 0, 1, now(), false, false, false, false, 0, 0, 0) RETURNING id_tipo_documento");
            }
            try
            {
                ServerFacade facade;
                using (var ctx = new MileLioEntities(conexion))
                    facade = new ServerFacade(ctx, new Usuario { IDUsuario = 1 }, null, null);

                // Two rotation entries share the same SKU, origin and destination. They are
                // expected to merge into one order with a single line of 2 + 3 = 5.
                var pedidos = facade.CreatePedidosFromRotacionStock(new List<Tuple<EntityID<SKUEmpresa>, EntityID<Sucursal>, EntityID<Sucursal>, double>>
                {
                    Tuple.Create(new EntityID<SKUEmpresa>(sku), new EntityID<Sucursal>(origen), new EntityID<Sucursal>(destino), 2d),
                    Tuple.Create(new EntityID<SKUEmpresa>(sku), new EntityID<Sucursal>(origen), new EntityID<Sucursal>(destino), 3d)
                });

                var pedido = Assert.Single(pedidos);
                Assert.Equal("Deposito central", pedido.SucursalOrigen);
                Assert.Equal("Local Centro", pedido.SucursalDestino);
                var linea = Assert.Single(pedido.Lineas);
                Assert.Equal(codigo, linea.CodigoSKU);
                Assert.Equal(5d, linea.Cantidad);

                // Adds a line naming the SKU by its code in lower case, with quantity 4. The
                // expected single stored row of 5 + 4 = 9 holds only if lookup by code ignores
                // case and lines for the same SKU are added together.
                pedido.Lineas.Add(new PedidoSelectionData.PedidoLineaSelectionData { CodigoSKU = codigo.ToLower(), Cantidad = 4 });
                facade.SavePedidos(pedidos);

                using (var ctx = new MileLioEntities(conexion))
                {
                    // Include loads the order's SKU rows in the same query. Filtering on the
                    // freshly created origin branch isolates the orders this test produced.
                    var grabado = ctx.EmptyPedidoSet.Include("SKUs").Where(x => x.IDSucursalOrigen == origen).ToList();
                    Assert.Single(grabado);
                    Assert.Equal(destino, grabado[0].IDSucursalDestino);
                    Assert.Equal(8, grabado[0].IDDireccion);
                    Assert.Equal(EstadoPedido.Nuevo, grabado[0].EstadoPedido);
                    Assert.Equal(tipoDoc, grabado[0].IDTipoDocumento);
                    var sk = Assert.Single(grabado[0].SKUs);
                    Assert.Equal(sku, sk.IDSKUEmpresa);
                    Assert.Equal(9d, sk.CantidadPedida);
                }
            }
            finally
            {
                // Deletes children before parents: order SKU rows, documents, orders, barcode,
                // SKU, both branches, document type and commercial group.
                using (var ctx = new MileLioEntities(conexion))
                {
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.pedido_sku WHERE id_sku_empresa = {0}", sku);
                    // The documents are found through dbo.pedido, so this must run before the
                    // pedido rows are deleted.
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.documento WHERE id_documento IN (SELECT id_documento FROM dbo.pedido WHERE id_sucursal_origen = {0})", origen);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.pedido WHERE id_sucursal_origen = {0}", origen);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.codigo_barra WHERE id_sku_empresa = {0}", sku);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.sku_empresa WHERE id_sku_empresa = {0}", sku);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.sucursal WHERE id_sucursal IN ({0}, {1})", origen, destino);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.tipo_documento WHERE id_tipo_documento = {0}", tipoDoc);
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.grupo_comercial WHERE id_grupo_comercial = {0}", grupo);
                }
            }
        }
    }
}
