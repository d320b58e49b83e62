/*
 * Saves and reads back an invoice simulation. Each run upserts one article with its unit, company,
 * SKU and SKU company rows, then opens a ServerFacade as admin for company 1. It builds an invoice
 * for branch 1 with one line of that SKU, stores it as a simulation and finds it again by date,
 * series and number.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Simulación de facturas en casa central: el Manager ingresa sin sucursal, como lo abre el ejemplo.
    public class SimulacionFacturaTests
    {
        /// <summary>
        /// Connection string read once from the application config and shared by the test.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // El artículo 9301 de la empresa 1.
        private const string Datos = @"
            INSERT INTO dbo.unidad (id_unidad, codigo, nombre, cant_decimales, usr_creacion, fecha_creacion) VALUES (9001, 'UN', 'Unidad', 0, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto (id_producto, codigo_interno, nombre, requiere_talle, usa_lote, stock_a_nivel_producto, id_tipo_producto, id_unidad_gestion, id_unidad_medida,
                                      id_unidad_vta_defecto, id_unidad_stock_defecto, borrado, cambiar_desc, cambiar_precio, temporalidad, temporada_a_nivel_producto,
                                      contabiliza_stock_defecto, usr_creacion, fecha_creacion)
            VALUES (9301, 'SIM', 'Articulo 9301', false, false, false, 1, 9001, 9001, 9001, 9001, false, false, false, 0, false, true, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto_empresa (id_producto_empresa, a_liquidar, edad_requerida_vta, saldo_nivel_producto, habilitado_venta, importado, costo_a_nivel_producto,
                                              precio_comp_nivel_prod, precio_prov_nivel_prod, garantia_dias, id_producto, id_empresa, id_impuesto, borrado, activo,
                                              active_for_replication, tag_on, es_saldo, usr_creacion, fecha_creacion)
            VALUES (9301, false, 0, false, true, false, false, false, false, 0, 9301, 1, 1, false, true, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku (id_sku, contabiliza_stock, id_producto, borrado, usr_creacion, fecha_creacion) VALUES (9301, true, 9301, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku_empresa (id_sku_empresa, id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado, id_producto_empresa,
                                         active_for_replication, usr_creacion, fecha_creacion)
            VALUES (9301, 9301, false, 0, 1, 9001, 9001, 1, false, 9301, false, 1, now()) ON CONFLICT DO NOTHING;";

        // La simulación de una factura de la sucursal 1 toma el texto de línea (TXT_LIN_FACTURA) del grupo comercial, se guarda y se vuelve a leer.
        [Fact]
        public void SimulacionDeFacturaSinSucursalSeGuardaYSeLee()
        {
            // Datos inserts fixed ids with ON CONFLICT DO NOTHING, so running it on every test
            // leaves rows from earlier runs as they are.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(Datos);
            var server = new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);
            // Branch 1 is loaded with its Empresa, and SKU 9301 with its sale unit and SKU values,
            // through the include expressions. The invoice therefore carries loaded entities
            // rather than bare ids.
            Sucursal sucursal = server.GetAllEmptyObject<Sucursal>(null, true, x => x.Empresa).Single(x => x.IDSucursal == 1);
            SKUEmpresa sku = server.GetAllEmptyObject<SKUEmpresa>(null, true, x => x.UnidadVentas, x => x.SKU.Valores).Single(x => x.IDSKUEmpresa == 9301);
            // Ticks modulo 10^9 give a per-run invoice number, which is how this simulation is
            // told apart from others with series SIM.
            long numero = DateTime.Now.Ticks % 1000000000;
            var factura = new Factura { Sucursal = sucursal, IDTipoDocumento = 1, IDMoneda = 1, IDVendedor = 2, SerieInterna = "SIM", NumeroInterno = numero, FechaDocumento = DateTime.Now };
            // One line: 2 units at 100 with tax 22 and VAT tax id 1.
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 2, PrecioUnitario = 100m, Impuesto = 22, IDImpuestoIVA = 1 });

            server.CreateSimulacionFactura(factura);

            // Looks up today's simulations with series SIM and this number. Exactly one must
            // match, and its single line must point back to SKU 9301.
            Factura simulada = Assert.Single(server.GetFacturasSimulacion(DateTime.Today, DateTime.Today, "SIM", numero)).Factura;
            Assert.Equal(9301L, Assert.Single(simulada.Lineas).SKUEmpresa.IDSKUEmpresa);
        }
    }
}
