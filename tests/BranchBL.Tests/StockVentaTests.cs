/*
 * Checks that a sale made through BranchFacade takes stock out of the SKU's locations and that
 * rolling that sale back puts it all back. The test seeds a product chain (producto,
 * producto_empresa, sku, sku_empresa) with the sale data from FacturacionTests, then reads the
 * summed location stock. It then saves a two-unit ticket paid in cash and reads the stock again.
 * Last, it rolls the ticket back by its ID and reads the stock a third time. Each step has to run
 * in that order, because each stock reading is compared against the first one.
 */
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    // Stock por ubicación de una venta en el POS 1 de la sucursal 1 que se deshace (datos iniciales mas la caja abierta de FacturacionTests).
    public class StockVentaTests
    {
        /// <summary>
        /// Connection string for the MileLioEntities context, read from the application config; the
        /// seed, the stock reads and the facade all work against this database.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        /// <summary>
        /// Seeds product 9241 and its company and SKU rows, all with the same ID 9241 so the sale
        /// line can refer to it as IDSKUEmpresa 9241; ON CONFLICT DO NOTHING lets the script run
        /// again on a database that already has the rows.
        /// </summary>
        private const string Articulo = @"
            INSERT INTO dbo.producto (id_producto, codigo_interno, nombre, requiere_talle, usa_lote, stock_a_nivel_producto, id_tipo_producto, id_unidad_gestion, id_unidad_medida,
                                      id_unidad_vta_defecto, id_unidad_stock_defecto, borrado, cambiar_desc, cambiar_precio, temporalidad, temporada_a_nivel_producto,
                                      contabiliza_stock_defecto, usr_creacion, fecha_creacion)
            VALUES (9241, 'PAN', 'Pantalon', false, false, false, 1, 9001, 9001, 9001, 9001, false, false, false, 0, false, true, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto_empresa (id_producto_empresa, a_liquidar, edad_requerida_vta, saldo_nivel_producto, habilitado_venta, importado, costo_a_nivel_producto,
                                              precio_comp_nivel_prod, precio_prov_nivel_prod, garantia_dias, id_producto, id_empresa, id_impuesto, borrado, activo,
                                              active_for_replication, tag_on, es_saldo, usr_creacion, fecha_creacion)
            VALUES (9241, false, 0, false, true, false, false, false, false, 0, 9241, 1, 1, false, true, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku (id_sku, contabiliza_stock, id_producto, borrado, usr_creacion, fecha_creacion) VALUES (9241, true, 9241, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku_empresa (id_sku_empresa, id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado, id_producto_empresa,
                                         active_for_replication, usr_creacion, fecha_creacion)
            VALUES (9241, 9241, false, 0, 1, 9001, 9001, 1, false, 9241, false, 1, now()) ON CONFLICT DO NOTHING;";

        /// <summary>
        /// Reads the total quantity of SKU 9241 over all its rows in sku_empresa_ubicacion;
        /// coalesce makes the sum 0 instead of NULL when the SKU has no location rows yet.
        /// </summary>
        private static double Stock()
        {
            using (var ctx = new MileLioEntities(Conexion))
                return ctx.ExecuteStoreQuery<double>("SELECT coalesce(sum(cantidad), 0) FROM dbo.sku_empresa_ubicacion WHERE id_sku_empresa = 9241").Single();
        }

        [Fact]
        public void VentaDeshechaDejaElStockComoEstaba()
        {
            // The FacturacionTests sale data runs first, so the tax, currency and open cash
            // register it sets up exist before the article that depends on them.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta + Articulo);
            // Stock before the sale; the later assertions compare against this value instead of a
            // fixed number, so leftover stock from earlier runs does not matter.
            double antes = Stock();

            // Opens the facade as the vendedor user on branch 1, POS 1.
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            // Single throws unless exactly one document type has ID 1.
            TipoDocumento ticket = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 1);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().First(x => x.TipoMPago == TipoMPago.EFECTIVO);
            var factura = new Factura { TipoDocumento = ticket, IDMoneda = 1, IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1 };
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Pantalon", IDSKUEmpresa = 9241, IDUnidadVenta = 9001, Cantidad = 2, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            // Totals are computed after the line is added, so they include it.
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            // The payment of 244 is the 2 × 100 of the line plus 22 percent of that 200.
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = 244m });

            // CreateFactura returns a tuple; Item2 is the saved invoice, whose entity ID the
            // rollback needs.
            Factura guardada = branch.CreateFactura(factura, null, null, 0, 0, null, null).Item2;
            // Two units were sold, so the location stock must drop by exactly 2.
            Assert.Equal(antes - 2, Stock());

            branch.RollBackFactura(guardada.GetEntityID());
            Assert.Equal(antes, Stock());
        }
    }
}
