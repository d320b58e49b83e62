/*
 * Seeds a sellable shirt and an open till on POS 1, sells the shirt for cash through BranchFacade
 * and checks the stored rows with SQL. DatosVenta is internal so that the other test classes reuse
 * it as their base data, and every insert in it is ON CONFLICT DO NOTHING. Its till-opening arqueo
 * is only added when the latest arqueo of caja 1 is not already an opening; with no arqueo at all,
 * the coalesce to 1 treats the till as closed. Each test builds the invoice, has
 * FacturacionCommonMgr compute its totals, pays the total in cash and calls CreateFactura.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    // Venta contado en el POS 1 de la sucursal 1, sobre la base con los datos iniciales (bash .ci/db):
    // el vendedor factura un articulo y cobra el total en efectivo; la factura queda con numero temporal, en la caja abierta,
    // y mueve la caja y el stock.
    public class FacturacionTests
    {
        /// <summary>
        /// Connection string from the application configuration, used to seed data and to read the
        /// stored rows back.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // Un articulo a la venta (producto, SKU y SKU de la empresa) y la caja 1 abierta.
        internal const string DatosVenta = @"
            INSERT INTO dbo.unidad (id_unidad, codigo, nombre, cant_decimales, usr_creacion, fecha_creacion) VALUES (9001, 'UN', 'Unidad', 0, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto (id_producto, codigo_interno, nombre, requiere_talle, usa_lote, stock_a_nivel_producto, id_tipo_producto, id_unidad_gestion, id_unidad_medida,
                                      id_unidad_vta_defecto, id_unidad_stock_defecto, borrado, cambiar_desc, cambiar_precio, temporalidad, temporada_a_nivel_producto,
                                      contabiliza_stock_defecto, usr_creacion, fecha_creacion)
            VALUES (9001, 'CAM', 'Camisa', false, false, false, 1, 9001, 9001, 9001, 9001, false, false, false, 0, false, true, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto_empresa (id_producto_empresa, a_liquidar, edad_requerida_vta, saldo_nivel_producto, habilitado_venta, importado, costo_a_nivel_producto,
                                              precio_comp_nivel_prod, precio_prov_nivel_prod, garantia_dias, id_producto, id_empresa, id_impuesto, borrado, activo,
                                              active_for_replication, tag_on, es_saldo, usr_creacion, fecha_creacion)
            VALUES (9001, false, 0, false, true, false, false, false, false, 0, 9001, 1, 1, false, true, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku (id_sku, contabiliza_stock, id_producto, borrado, usr_creacion, fecha_creacion) VALUES (9001, true, 9001, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku_empresa (id_sku_empresa, id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado, id_producto_empresa,
                                         active_for_replication, usr_creacion, fecha_creacion)
            VALUES (9001, 9001, false, 0, 1, 9001, 9001, 1, false, 9001, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
            SELECT now() - interval '1 hour', 0, 0, 1, 2, 0, false, 2, now()
            WHERE coalesce((SELECT tipo_arqueo FROM dbo.arqueo_caja WHERE id_caja = 1 ORDER BY fecha DESC, id_arqueo_caja DESC LIMIT 1), 1) <> 0;";

        [Fact]
        public void VentaContadoEnEfectivoQuedaEnLaCajaYMueveStock()
        {
            // Runs first, so that SKU 9001 exists and caja 1 is open before the sale.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(DatosVenta);

            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            TipoDocumento ticket = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 1);
            // Single requires exactly one payment type of kind EFECTIVO in the data.
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);

            var factura = new Factura { TipoDocumento = ticket, IDMoneda = 1, IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1 };
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = 9001, IDUnidadVenta = 9001, Cantidad = 1, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            // 100 x 1 plus 22% tax gives 122, the cash amount paid below.
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = 122m });

            // Item1 carries the payment result, including the change owed; Item2 is the saved
            // Factura.
            var resultado = branch.CreateFactura(factura, null, null, 0, 0, null, null);

            Factura guardada = resultado.Item2;
            // The payment was exactly 122, so no change is owed.
            Assert.Equal(0m, resultado.Item1.VueltoEfectivoEnMonedaFactura);
            // The ticket is saved under the temporary series TEMP rather than under a final
            // number.
            Assert.Equal("TEMP", guardada.SerieInterna);
            using (var ctx = new MileLioEntities(Conexion))
            {
                Assert.Equal(122m, ctx.ExecuteStoreQuery<decimal>("SELECT total_final_iva_incl FROM dbo.factura WHERE id_documento = " + guardada.ID).Single());
                // The whole 122 enters the till as this document's cash movements.
                Assert.Equal(122m, ctx.ExecuteStoreQuery<decimal>("SELECT sum(monto) FROM dbo.movimiento_caja WHERE id_documento = " + guardada.ID).Single());
                // One unit of SKU 9001 is recorded as moved by this document.
                Assert.Equal(1d, ctx.ExecuteStoreQuery<double>("SELECT sum(cantidad) FROM dbo.movimiento_stock WHERE id_sku_empresa = 9001 AND id_documento = " + guardada.ID).Single());
            }
        }

        // Una venta contado no impresa se deshace: el efectivo no se toma por puntos de fidelizacion (TipoMPago: 0 son puntos).
        [Fact]
        public void VentaContadoEnEfectivoSeDeshace()
        {
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(DatosVenta);

            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);
            var factura = new Factura { TipoDocumento = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 1), IDMoneda = 1, IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1 };
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = 9001, IDUnidadVenta = 9001, Cantidad = 1, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = 122m });
            // Only the new ID is kept; the rollback below works from it alone.
            long id = branch.CreateFactura(factura, null, null, 0, 0, null, null).Item2.ID;

            // Undoes the unprinted sale; afterwards no factura row with that ID remains.
            branch.RollBackFactura(new EntityID<Factura>(id));

            using (var ctx = new MileLioEntities(Conexion))
                Assert.Equal(0L, ctx.ExecuteStoreQuery<long>("SELECT count(*) FROM dbo.factura WHERE id_documento = " + id).Single());
        }
    }
}
