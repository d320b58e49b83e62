/*
 * Exercises stock handling against a live MileLio database. Most tests call Abrir, which upserts
 * shared fixtures (articles 9211 to 9232, a second location, movement types and a supplier), and
 * then drive ServerFacade or BranchFacade. They cover entries, exits and transfers, hold auditing,
 * pack components, protection of system movement types, purchase orders received and deleted, and
 * the first deposit of a new branch. They also cover delivery notes moved between deposits with a
 * shortage resolved, and invoicing a delivery note. Many tests read stock before acting and assert
 * deltas, since the fixed-id fixtures persist across runs and may already hold stock.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Stock por ubicación en casa central sobre la base de MileLio (bash .ci/db): cada movimiento suma su cantidad con el signo de su tipo.
    public class StockTests
    {
        /// <summary>
        /// Connection string read once from the application config and shared by all tests and
        /// helpers.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // Artículos 9211..9232 (con su calidad y código de barras), una segunda ubicación del depósito 1, tipos de movimiento de entrada, de salida y de salida con documento, y un proveedor.
        private const string Datos = @"
            INSERT INTO dbo.calidad (id_calidad, codigo, nombre, orden, borrado, usr_creacion, fecha_creacion) VALUES (9201, '92', 'Calidad 9201', 9201, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.unidad (id_unidad, codigo, nombre, cant_decimales, usr_creacion, fecha_creacion) VALUES (9001, 'UN', 'Unidad', 0, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto (id_producto, codigo_interno, nombre, requiere_talle, usa_lote, stock_a_nivel_producto, id_tipo_producto, id_unidad_gestion, id_unidad_medida,
                                      id_unidad_vta_defecto, id_unidad_stock_defecto, borrado, cambiar_desc, cambiar_precio, temporalidad, temporada_a_nivel_producto,
                                      contabiliza_stock_defecto, usr_creacion, fecha_creacion)
            SELECT i, 'ST' || i, 'Articulo ' || i, false, false, false, 1, 9001, 9001, 9001, 9001, false, false, false, 0, false, true, 1, now() FROM generate_series(9211, 9232) i ON CONFLICT DO NOTHING;
            INSERT INTO dbo.producto_empresa (id_producto_empresa, a_liquidar, edad_requerida_vta, saldo_nivel_producto, habilitado_venta, importado, costo_a_nivel_producto,
                                              precio_comp_nivel_prod, precio_prov_nivel_prod, garantia_dias, id_producto, id_empresa, id_impuesto, borrado, activo,
                                              active_for_replication, tag_on, es_saldo, usr_creacion, fecha_creacion)
            SELECT i, false, 0, false, true, false, false, false, false, 0, i, 1, 1, false, true, false, false, false, 1, now() FROM generate_series(9211, 9232) i ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku (id_sku, contabiliza_stock, id_producto, borrado, usr_creacion, fecha_creacion) SELECT i, true, i, false, 1, now() FROM generate_series(9211, 9232) i ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku_empresa (id_sku_empresa, id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado, id_producto_empresa,
                                         active_for_replication, usr_creacion, fecha_creacion)
            SELECT i, i, false, 0, 1, 9001, 9001, 9201, false, i, false, 1, now() FROM generate_series(9211, 9232) i ON CONFLICT DO NOTHING;
            INSERT INTO dbo.codigo_barra (codigo_barras, es_interno, id_sku_empresa, usr_creacion, fecha_creacion)
            SELECT 'ST' || i, true, i, 1, now() FROM generate_series(9211, 9232) i WHERE NOT EXISTS (SELECT 1 FROM dbo.codigo_barra WHERE id_sku_empresa = i);
            INSERT INTO dbo.deposito_ubicacion (id_deposito_ubicacion, id_deposito, borrado, usr_creacion, fecha_creacion) VALUES (9201, 1, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.tipo_movimiento_stock (id_tipo_movimiento_stock, codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
            VALUES (9201, 'ENT9201', 'Entrada', 0, false, false, false, 1, now()), (9202, 'SAL9202', 'Salida', 1, false, false, false, 1, now()),
                   (9203, 'DOC9203', 'Salida con documento', 1, false, true, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.proveedor (id_proveedor, nombre, codigo, id_datos_empresa, borrado, usr_creacion, fecha_creacion) VALUES (9201, 'Proveedor', 'PRV9201', 1, false, 1, now()) ON CONFLICT DO NOTHING;";

        /// <summary>
        /// Location 1 of the base data, where Mover and most movements in these tests act.
        /// </summary>
        private static readonly EntityID<DepositoUbicacion> Ubicacion1 = new EntityID<DepositoUbicacion>(1);

        /// <summary>
        /// Runs the fixture SQL before logging in as admin for company 1. Every insert either uses
        /// ON CONFLICT DO NOTHING or checks NOT EXISTS, so calling this from each test leaves
        /// existing rows untouched.
        /// </summary>
        private static ServerFacade Abrir()
        {
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(Datos);
            return new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);
        }

        /// <summary>
        /// Total stock of one SKU as the facade reports it; tests compare it before and after
        /// acting.
        /// </summary>
        private static double Stock(ServerFacade f, long sku)
        {
            return f.GetStockTotalSKUEmpresa(new EntityID<SKUEmpresa>(sku), null);
        }

        /// <summary>
        /// One movement of the given type for a single SKU and quantity at location 1, dated now.
        /// </summary>
        private static void Mover(ServerFacade f, long tipo, long sku, double cantidad)
        {
            f.CreateMovimientosStock(new Dictionary<long, double> { { sku, cantidad } }, new EntityID<TipoMovimientoStock>(tipo), Ubicacion1, null, DateTime.Now, "test");
        }

        [Fact]
        public void EntradasSalidasYTransferenciaDanElStockDeCadaSKU()
        {
            var f = Abrir();
            // Starting stock is read first because these SKUs may still hold stock from earlier
            // runs.
            double a = Stock(f, 9211), b = Stock(f, 9212);

            // In the fixtures, type 9201 has signo 0 and types 9202 and 9203 have signo 1. The
            // test expects 0 to add and 1 to subtract.
            f.CreateMovimientosStock(new Dictionary<long, double> { { 9211, 10 }, { 9212, 4 } }, new EntityID<TipoMovimientoStock>(9201), Ubicacion1, null, DateTime.Now, "entrada");
            f.CreateMovimientosStock(new Dictionary<long, double> { { 9211, 3 }, { 9212, 1 } }, new EntityID<TipoMovimientoStock>(9202), Ubicacion1, null, DateTime.Now, "salida");
            // Moves 2 units of 9211 from location 1 to 9201 using the exit type. The total is
            // expected to stay put, so 9211 ends at a + 10 - 3 = a + 7 and 9212 at b + 4 - 1 = b +
            // 3.
            f.TransferirStockEntreUbicaciones(new Dictionary<long, double> { { 9211, 2 } }, new EntityID<TipoMovimientoStock>(9202), Ubicacion1,
                new EntityID<DepositoUbicacion>(9201), null, DateTime.Now, "transferencia");

            Assert.Equal(a + 7, Stock(f, 9211));
            Assert.Equal(b + 3, Stock(f, 9212));
            using (var ctx = new MileLioEntities(Conexion))
                Assert.True(ctx.ExecuteStoreQuery<double>("SELECT cantidad FROM dbo.sku_empresa_ubicacion WHERE id_sku_empresa = 9211 AND id_deposito_ubicacion = 9201").Single() >= 2);

            // un tipo que requiere documento no acepta un movimiento sin él
            Assert.ThrowsAny<Exception>(() => Mover(f, 9203, 9211, 1));
            // Deleting product 9211, which now has movements, is expected to fail. The next check
            // shows that neither failed call changed its stock.
            Assert.ThrowsAny<Exception>(() => f.DeleteProducto(new EntityID<Producto>(9211)));
            Assert.Equal(a + 7, Stock(f, 9211));
        }

        [Fact]
        public void HoldSeAuditaPorElIDQueDevuelveLaLista()
        {
            var f = Abrir();
            try
            {
                // Uses the existing movement type with code HOLD, not a fixture type, to move 2
                // units of SKU 9221.
                Mover(f, f.GetAllEmptyObject<TipoMovimientoStock>().Single(x => x.Codigo == "HOLD").ID, 9221, 2);
                // Stock right after the hold is the baseline; rejecting the shortage is expected
                // to give the 2 units back.
                double conHold = Stock(f, 9221);

                // Single fails if more than one unaudited hold exists for SKU 9221, which is why
                // finally clears its movements.
                var hold = Assert.Single(f.GetAllMovimientosHoldSinAuditar(null, null, null, null), x => x.IDSKUEmpresa == 9221);
                // Audits by the id the list item returns from GetSelectionEntityID.
                f.RechazarFaltanteHold(hold.GetSelectionEntityID(), "encontrado");

                Assert.Equal(conHold + 2, Stock(f, 9221));
                Assert.DoesNotContain(f.GetAllMovimientosHoldSinAuditar(null, null, null, null), x => x.IDSKUEmpresa == 9221);
                // A second rejection of the same hold must fail and leave stock at conHold + 2, so
                // the units come back only once.
                Assert.ThrowsAny<Exception>(() => f.RechazarFaltanteHold(hold.GetSelectionEntityID(), "otra vez"));
                Assert.Equal(conHold + 2, Stock(f, 9221));
            }
            finally
            {
                // Clears every movement of SKU 9221 so the next run finds exactly one unaudited
                // hold again.
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.movimiento_stock WHERE id_sku_empresa = 9221");
            }
        }

        [Fact]
        public void PackGuardaLosComponentesQueTraeLaLista()
        {
            var f = Abrir();
            try
            {
                // The single SKU of product 9213, loaded as the edit screen loads it, becomes the
                // pack.
                var pack = f.GetProductoForEditSKUs(9213, null).SKUsEmpresa.Single();
                // Two components are passed as a separate list: 2 of 9214 and 1 of 9215.
                f.SaveSKUEmpresa(pack, new List<SKUComponente> { new SKUComponente { IDCompuesto = 9213, IDComponente = 9214, Cantidad = 2 },
                                                                 new SKUComponente { IDCompuesto = 9213, IDComponente = 9215, Cantidad = 1 } });

                var leido = f.GetProductoForEditSKUs(9213, null).SKUsEmpresa.Single();
                // Components are sorted by id and turned into "id xqty" strings, so ids and
                // quantities are compared in one assertion. For example, 9214 with quantity 2
                // gives "9214 x2".
                Assert.Equal(new[] { "9214 x2", "9215 x1" }, leido.Componentes.OrderBy(x => x.IDComponente).Select(x => x.IDComponente + " x" + x.Cantidad));
            }
            finally
            {
                // Removing the components lets the next run save the same pack from scratch.
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.sku_componente WHERE id_compuesto = 9213");
            }
        }

        [Fact]
        public void TipoDeMovimientoDelSistemaNoCambiaSuCodigo()
        {
            var f = Abrir();
            // A fixture type, not internal to the system, saves normally after an edit.
            var propio = f.GetAllEmptyObject<TipoMovimientoStock>().Single(x => x.IDTipoMovimientoStock == 9201);
            propio.Nombre = "Entrada";
            f.SaveTipoMovimientoStock(propio);

            // Takes the first type flagged InternoSistema. The save must still be refused after
            // the flag is cleared in memory and the code changed, so the refusal cannot depend on
            // the edited flag alone.
            var delSistema = f.GetAllEmptyObject<TipoMovimientoStock>().First(x => x.InternoSistema);
            delSistema.InternoSistema = false;
            delSistema.Codigo = "OTRO";
            Assert.Throws<BusinessException>(() => f.SaveTipoMovimientoStock(delSistema));
        }

        [Fact]
        public void OrdenRecibidaYBorradaDejaElStockComoEstaba()
        {
            var f = Abrir();
            double a = Stock(f, 9231), b = Stock(f, 9232);
            // "R" plus ticks gives a per-run supplier document number, shared by the order and its
            // delivery.
            string nro = "R" + DateTime.Now.Ticks;

            // The order is received at branch 1, and its partial delivery is already received
            // today into location 1.
            var orden = new Orden { Fecha = DateTime.Today, IDProveedor = 9201, NroOrdenProveedor = nro, IDSucursalRecepcion = 1 };
            var entrega = new OrdenEntregaParcial { IDProveedor = 9201, NroDocProveedor = nro, FechaEstimadaEntrega = DateTime.Today, FechaRecepcionReal = DateTime.Today, IDDepositoUbicacionIngreso = 1 };
            // Both the order and the delivery list 6 of 9231 and 2 of 9232, delivered in full.
            foreach (var x in new[] { Tuple.Create(9231L, 6d), Tuple.Create(9232L, 2d) })
            {
                orden.SKUs.Add(new OrdenSKU { IDSKUEmpresa = x.Item1, Cantidad = x.Item2 });
                entrega.SKUs.Add(new OrdenEntregaParcialSKU { IDSKUEmpresa = x.Item1, CantEstimada = x.Item2, CantEntregada = x.Item2 });
            }
            orden.EntregasParciales.Add(entrega);
            // Saving is expected to put the received quantities into stock: 9231 rises by 6 and
            // 9232 by 2.
            f.SaveOrden(orden, true);
            Assert.Equal(a + 6, Stock(f, 9231));
            Assert.Equal(b + 2, Stock(f, 9232));

            // editar la entrega recibida no la rechaza como duplicada de sí misma, y una línea nueva entra al stock
            double c = Stock(f, 9230);
            // The saved delivery is the one with an id above 0. It is edited and given 3 of SKU
            // 9230, and only that new line's 3 units are expected to enter stock.
            var recibida = orden.EntregasParciales.Single(x => x.ID > 0);
            recibida.Comentarios = "revisada";
            recibida.SKUs.Add(new OrdenEntregaParcialSKU { IDSKUEmpresa = 9230, CantEstimada = 3, CantEntregada = 3 });
            f.SaveOrdenEntregaParcial(recibida);
            Assert.Equal(c + 3, Stock(f, 9230));

            // Deleting the order is expected to take back the units its delivery added, returning
            // 9231 and 9232 to their starting values.
            f.DeleteOrden(orden.GetEntityID());
            Assert.Equal(a, Stock(f, 9231));
            Assert.Equal(b, Stock(f, 9232));

            // el consolidado de stock da el mismo stock, el que se lleva por ubicación
            var consolidado = f.GetSKUsEmpresaDisponible(new ProductoFilterParam(new List<long> { 9231, 9232 }), null, null, DateTime.Today, null, false);
            Assert.Equal(a, consolidado.Single(x => x.SKUEmpresa.ID == 9231).StockActual);
            Assert.Equal(b, consolidado.Single(x => x.SKUEmpresa.ID == 9232).StockActual);
        }

        [Fact]
        public void ElPrimerDepositoDeUnaSucursalNuevaEsElDeVentasYSeEncuentraPorCodigoYNombre()
        {
            // "D" plus ticks modulo 10^8 gives a per-run code, used for the branch code and name
            // and for the deposit code and name.
            string codigo = "D" + DateTime.Now.Ticks % 100000000;
            long idSucursal;
            using (var ctx = new MileLioEntities(Conexion))
                idSucursal = ctx.ExecuteStoreQuery<long>("INSERT INTO dbo.sucursal (nombre, codigo, id_empresa, comprueba_series_y_numeraciones, borrado, usr_creacion, fecha_creacion, es_consignacion) VALUES ('Sucursal "
                    + codigo + "', '" + codigo + "', 1, false, false, 1, now(), false) RETURNING id_sucursal").Single();
            var f = new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);
            var sucursal = f.GetAllEmptyObject<Sucursal>().Single(x => x.IDSucursal == idSucursal);

            // First deposit saved for a branch that has none yet.
            f.SaveDeposito(new Deposito { Codigo = codigo, Nombre = "Deposito " + codigo, IDSucursal = idSucursal, Sucursal = sucursal });

            var porCodigo = f.GetDeposito(codigo, null);
            Assert.Equal("Deposito " + codigo, porCodigo.Nombre);
            // The lookup by name must return the same deposit as the lookup by code.
            Assert.Equal(porCodigo.ID, f.GetDeposito(null, "Deposito " + codigo).ID);
            using (var ctx = new MileLioEntities(Conexion))
                Assert.Equal(porCodigo.ID, ctx.ExecuteStoreQuery<long>("SELECT id_deposito_ventas FROM dbo.sucursal WHERE id_sucursal = " + idSucursal + " AND id_deposito_transferencias = id_deposito_ventas").Single());
        }

        // Remitos del depósito 1 al 9202 (ubicación 9202) de la sucursal 1, con su tipo de documento y sus movimientos de salida y de entrada;
        // el POS 9202 con su caja abierta y un término de pago, para facturarlos.
        private const string DatosRemito = @"
            INSERT INTO dbo.deposito (id_deposito, codigo, nombre, deposito_con_interfaz_stock, es_logico, id_sucursal, id_unicacion_default, borrado, usr_creacion, fecha_creacion)
            VALUES (9202, 'D9202', 'Deposito 9202', false, false, 1, 9202, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.deposito_ubicacion (id_deposito_ubicacion, id_deposito, borrado, usr_creacion, fecha_creacion) VALUES (9202, 9202, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.direccion (id_direccion, usr_creacion, fecha_creacion, borrado) VALUES (9201, 1, now(), false) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.tipo_movimiento_stock (id_tipo_movimiento_stock, codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
            VALUES (9204, 'REMS9204', 'Salida por remito', 1, false, true, false, 1, now()), (9205, 'REME9205', 'Entrada por remito', 0, false, true, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                            ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                            es_devolucion, modo_impresion, modo, condicion_iva, borrado, usr_creacion, fecha_creacion, id_tipo_movimiento_stock, id_tipo_movimiento_stock1)
            VALUES (9201, 1, 'REM9201', 'Remito', false, true, false, false, true, false, false, 1, 0, 0, false, false, false, 0, 0, 0, false, 1, now(), 9204, 9205) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES (9202, 'Caja 9202', 1, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.pos (id_pos, numero, descripcion, es_fijo, id_sucursal, puede_cerrar_vta, id_moneda_fact_default, id_tipo_documento_fact_default, admite_facturar_empleados,
                                 id_caja_acumula, borrado, usr_creacion, fecha_creacion)
            VALUES (9202, 92, 'Caja 9202', true, 1, true, 1, 1, false, 9202, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
            SELECT now(), 0, 0, 9202, 2, 0, false, 2, now()
            WHERE coalesce((SELECT tipo_arqueo FROM dbo.arqueo_caja WHERE id_caja = 9202 ORDER BY fecha DESC, id_arqueo_caja DESC LIMIT 1), 1) <> 0;
            INSERT INTO dbo.termino_pago (id_termino_pago, nombre, cant_vencimientos, dias_vencimiento_factura, ptaje_pago_contado, usr_creacion, fecha_creacion)
            VALUES (9201, 'Contado', 1, 0, 100, 1, now()) ON CONFLICT DO NOTHING;";

        /// <summary>
        /// Upserts the delivery-note fixtures, then saves a note of document type 9201 from deposit
        /// 1 to deposit 9202, with one line for the given SKU and quantity. Callers keep using this
        /// same instance and read its ids afterwards.
        /// </summary>
        private static Remito GuardarRemito(ServerFacade f, long sku, double cantidad)
        {
            // DatosRemito adds a type 0 cash-box count only when the latest count for box 9202 is
            // not type 0. When there is none, coalesce gives 1, so the count is also added then.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(DatosRemito);
            var remito = new Remito { IDTipoDocumento = 9201, IDDepositoOrigen = 1, IDDepositoDestino = 9202, IDDireccionDestino = 9201, IDEmpresa = 1, IDSucursal = 1 };
            remito.Lineas.Add(new RemitoLinea { IDSKUEmpresa = sku, CantidadEnviar = cantidad });
            f.SaveRemito(remito);
            return remito;
        }

        /// <summary>
        /// Adds up the location stock rows for one SKU and location. coalesce turns the missing-row
        /// case into 0, so Single always gets one value.
        /// </summary>
        private static double StockEn(long sku, long ubicacion)
        {
            using (var ctx = new MileLioEntities(Conexion))
                return ctx.ExecuteStoreQuery<double>("SELECT coalesce(sum(cantidad), 0) FROM dbo.sku_empresa_ubicacion WHERE id_sku_empresa = {0} AND id_deposito_ubicacion = {1}", sku, ubicacion).Single();
        }

        // El remito confirmado sale del origen al entregarse; enviado, se recibe con una unidad de menos, y la falta rechazada entra al destino.
        [Fact]
        public void RemitoSaleDelOrigenAlEntregarseYSeResuelveLaDiferenciaDeLoRecibido()
        {
            var f = Abrir();
            // Origin location 1 and destination 9202 are measured first; the note then moves 3
            // units of 9216.
            double origen = StockEn(9216, 1), destino = StockEn(9216, 9202);
            var remito = GuardarRemito(f, 9216, 3);

            f.ConfirmarRemito(remito);
            // The delivery list has one pair whose second item is the note's only line id; after
            // delivery the 3 units must be gone from location 1.
            f.EntregarRemito(remito, new List<Tuple<long, long>> { Tuple.Create(1L, remito.Lineas.Single().ID) });
            Assert.Equal(origen - 3, StockEn(9216, 1));

            // Send dates are filled in before sending: today, with arrival expected tomorrow.
            remito.FechaEnviar = DateTime.Today;
            remito.FechaEstimadaArribo = DateTime.Today.AddDays(1);
            f.EnviarRemito(remito);
            // Receiving 2 of the 3 units sent leaves a shortage of 1. The note ends
            // RECEPCIONADO_CON_DIF, and only 2 units reach location 9202.
            remito.Lineas.Single().CantidadRecibida = 2;
            f.RecepcionarRemito(remito, new EntityID<DepositoUbicacion>(9202));
            Assert.Equal(EstadoRemito.RECEPCIONADO_CON_DIF, remito.EstadoRemito);
            Assert.Equal(destino + 2, StockEn(9216, 9202));

            // la pantalla de diferencias muestra cada línea con su artículo
            var linea = f.GetAllEmptyObject<RemitoLinea>(null, true, x => x.SKUEmpresa).Single(x => x.IDRemito == remito.ID);
            var acciones = new List<ArticuloRemito>();
            // One RECHAZAR_FALTA action for the line. The action list itself is also handed to the
            // action's constructor.
            acciones.Add(new ArticuloRemito(linea, ArticuloRemito.AccionesDiferenciasRemito.RECHAZAR_FALTA, acciones));
            // Rejecting the shortage resolves the note and adds the missing unit to the
            // destination, which ends at destino + 3. The origin stays at origen - 3.
            f.ResolverDiferenciasRemito(remito, acciones);
            Assert.Equal(EstadoRemito.RESUELTO, remito.EstadoRemito);
            Assert.Equal(destino + 3, StockEn(9216, 9202));
            Assert.Equal(origen - 3, StockEn(9216, 1));
        }

        // La factura de un remito nombra el producto de cada línea (el formato TXT_LIN_FACTURA de los datos iniciales).
        [Fact]
        public void FacturaDeUnRemitoNombraElProducto()
        {
            var f = Abrir();
            var remito = GuardarRemito(f, 9217, 2);
            // Logs in as vendedor at branch 1 on POS 9202, whose cash box DatosRemito opened.
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(9202), false);

            // Invoices the note with document type 1, currency 1, no promotions and payment term
            // 9201.
            branch.FacturarRemito(remito.GetEntityID(), new EntityID<TipoDocumento>(1), false, false, new EntityID<Moneda>(1), null,
                new List<PromocionEnGrupo>(), new EntityID<TerminoPago>(9201), "Contado");

            using (var ctx = new MileLioEntities(Conexion))
                Assert.Equal("Articulo 9217", ctx.ExecuteStoreQuery<string>("SELECT fl.texto_linea FROM dbo.factura_linea fl JOIN dbo.remito r ON r.id_factura = fl.id_facura WHERE r.id_documento = {0}", remito.ID).Single());
        }
    }
}
