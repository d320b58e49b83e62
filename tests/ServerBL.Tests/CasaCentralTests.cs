/*
 * Integration tests that run server business operations against a live database. Each test seeds
 * rows with raw SQL through the entity context, calls one ServerFacade operation, checks its
 * result or its output files, and deletes its rows in a finally block. The tests share only the
 * connection string and the Ingresar helper. They use far-off dates and high ids so their rows
 * stay apart from other data. Seeding runs before each try, so cleanup only runs once the seeding
 * command has returned.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Trabajos de casa central sobre la base con los datos iniciales (bash .ci/db), en fechas que otras pruebas no usan.
    public class CasaCentralTests
    {
        /// <summary>
        /// Read once, when the class is first used. If the "MileLioEntities" entry is missing, the
        /// indexer returns null, and reading ConnectionString then fails inside the type
        /// initializer, failing every test here.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        /// <summary>
        /// Sets the static CommonFacade.ConnectionString, which the whole process shares, and then
        /// builds a facade for company 1 as user admin; all tests but the AFIP one start this way.
        /// </summary>
        private static ServerFacade Ingresar()
        {
            CommonFacade.ConnectionString = Conexion;
            return new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);
        }

        // Dos ventas del vendedor a clientes de la empresa: las comisiones las listan con el nombre y apellido de cada cliente.
        [Fact]
        public void ComisionesGeneradasDeDosVentas()
        {
            // Caja 9101 uses ON CONFLICT DO NOTHING and is never deleted, so reruns reuse it. The
            // CTE inserts one arqueo and two documents, and joining d with a gives one factura per
            // document. Values scale with n = numero_interno - 99000. For example, 99002 gives n =
            // 2: client 2, total 244, net 200, tax 44 and commission 3.0.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"
                    INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES (9101, 'Caja 9101', 1, false, 1, now()) ON CONFLICT DO NOTHING;
                    WITH a AS (INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
                               VALUES ('2031-01-15 08:00', 0, 0, 9101, 2, 0, false, 2, now()) RETURNING id_arqueo_caja),
                         d AS (INSERT INTO dbo.documento (fecha_documento, id_tipo_documento, id_empresa, id_moneda, id_sucursal_emision, id_pos, serie_interna, numero_interno, usr_creacion, fecha_creacion, borrado, renumerando)
                               VALUES ('2031-01-15 10:00', 1, 1, 1, 1, 1, 'A', 99001, 2, now(), false, false), ('2031-01-15 11:00', 1, 1, 1, 1, 1, 'A', 99002, 2, now(), false, false)
                               RETURNING id_documento, numero_interno)
                    INSERT INTO dbo.factura (id_documento, id_cliente, monto, total_final_iva_incl, total_neto_sin_iva, total_impuestos, total_descuentos, redondeo, descuento, extornada, ingreso_manual,
                                             suspendida, tipo, fecha_vencimiento, id_usuario_cajero, id_usuario_vendedor, total_descuentos_sin_iva, recargo, valor_cotizacion, id_arqueo_apertura,
                                             total_dto_usuario_sin_iva, total_dto_promo_financieras_iva_inc, total_dto_promo_reglas_sin_iva, total_dto_promo_reglas_iva_inc, dto_promo_reglas,
                                             ptaje_dto_total, factor_puntos_generados, comision_vendedor, id_sucursal_factura, active_for_replication)
                    SELECT d.id_documento, d.numero_interno - 99000, 122 * (d.numero_interno - 99000), 122 * (d.numero_interno - 99000), 100 * (d.numero_interno - 99000), 22 * (d.numero_interno - 99000),
                           0, 0, 0, false, false, false, 0, '2031-01-15', 2, 2, 0, 0, 1, a.id_arqueo_caja, 0, 0, 0, 0, 0, 0, 0, 1.5 * (d.numero_interno - 99000), 1, false
                    FROM d, a;");
            try
            {
                // From and to are the same day, yet the test expects both invoices at 10:00 and
                // 11:00 back. Ordering by Numero lets the assertions below compare by position.
                var comisiones = Ingresar().GetComisionesGeneradas(new EntityID<Sucursal>(1), new DateTime(2031, 1, 15), new DateTime(2031, 1, 15), null, null, false)
                    .OrderBy(x => x.Numero).ToList();

                // These are the names that the initial data gives clients 1 and 2.
                Assert.Equal(new[] { "Ana Administradora", "Bruno Vendedor" }, comisiones.Select(x => x.Cliente));
                // The commission comes back as double and the totals as decimal, so the expected
                // arrays use matching types.
                Assert.Equal(new[] { 1.5, 3.0 }, comisiones.Select(x => x.ComisionVendedor));
                Assert.Equal(new[] { 122m, 244m }, comisiones.Select(x => x.TotalFinalIVAInc));
                // User 2, both cashier and seller in the seed, is expected under the name
                // "vendedor".
                Assert.All(comisiones, x => Assert.Equal("vendedor", x.Vendedor));
            }
            finally
            {
                // Facturas are deleted before their documents, and the arqueo is deleted last; the
                // date filters keep other rows with the same numbers untouched.
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand(@"
                        DELETE FROM dbo.factura WHERE id_documento IN (SELECT id_documento FROM dbo.documento WHERE numero_interno IN (99001, 99002) AND fecha_documento::date = '2031-01-15');
                        DELETE FROM dbo.documento WHERE numero_interno IN (99001, 99002) AND fecha_documento::date = '2031-01-15';
                        DELETE FROM dbo.arqueo_caja WHERE fecha = '2031-01-15 08:00';");
            }
        }

        // El registro de ventas de una empresa argentina para la AFIP: el archivo de comprobantes de texto tiene cada campo en su ancho,
        // la fecha como AAAAMMDD y la razon social larga recortada a sus 30 caracteres.
        [Fact]
        public void RegistroDeVentasAFIPConCamposDeAnchoFijo()
        {
            // The "N" format gives 32 hex digits with no dashes, so each run writes into its own
            // folder.
            string carpeta = Path.Combine(Path.GetTempPath(), "reginfo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            // Seeds a separate company 9301 with its own 21 IVA tax and an external system named
            // AFIP. Two code mappings turn TCO into 082 for document types and UYU into PES for
            // currencies; the entity kind is the enum cast to int. The buyer is given as free text
            // of 46 characters, longer than its field.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"
                    INSERT INTO dbo.impuesto (id_impuesto, codigo, nombre, tasa, id_impuesto_implementacion, borrado, usr_creacion, fecha_creacion) VALUES (9301, 'IVA21', 'IVA 21', 21, 1, false, 1, now());
                    INSERT INTO dbo.empresa (id_empresa, nombre, nro_reg_impositivo, id_moneda_local, id_pais, id_impuestoiva, id_grupo_comercial, borrado, usr_creacion, fecha_creacion)
                    VALUES (9301, 'MileLio Argentina', '30700000001', 1, 1, 9301, 1, false, 1, now());
                    INSERT INTO dbo.sistema_externo (id_sistema_externo, nombre, id_empresa, usr_creacion, fecha_creacion) VALUES (9301, 'AFIP', 9301, 1, now());
                    INSERT INTO dbo.mapeo_codigos_sistema (id_sistema_externo, codigo_externo, codigo_milelio, entidad, usr_creacion, fecha_creacion)
                    VALUES (9301, '082', 'TCO', " + (int)MapeCodigosSistemaTipoEntidad.TipoDocumento + @", 1, now()), (9301, 'PES', 'UYU', " + (int)MapeCodigosSistemaTipoEntidad.Moneda + @", 1, now());
                    INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES (9301, 'Caja 9301', 1, false, 1, now());
                    WITH a AS (INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
                               VALUES ('2032-03-10 08:00', 0, 0, 9301, 2, 0, false, 2, now()) RETURNING id_arqueo_caja),
                         d AS (INSERT INTO dbo.documento (fecha_documento, id_tipo_documento, id_empresa, id_moneda, id_sucursal_emision, id_pos, serie_interna, numero_interno, usr_creacion, fecha_creacion, borrado, renumerando)
                               VALUES ('2032-03-10 10:30', 1, 9301, 1, 1, 1, '3', 77001, 2, now(), false, false) RETURNING id_documento)
                    INSERT INTO dbo.factura (id_documento, empresa_cliente, monto, total_final_iva_incl, total_neto_sin_iva, total_impuestos, total_descuentos, redondeo, descuento, extornada, ingreso_manual,
                                             suspendida, tipo, fecha_vencimiento, id_usuario_cajero, id_usuario_vendedor, total_descuentos_sin_iva, recargo, valor_cotizacion, id_arqueo_apertura,
                                             total_dto_usuario_sin_iva, total_dto_promo_financieras_iva_inc, total_dto_promo_reglas_sin_iva, total_dto_promo_reglas_iva_inc, dto_promo_reglas,
                                             ptaje_dto_total, factor_puntos_generados, comision_vendedor, id_sucursal_factura, active_for_replication)
                    SELECT d.id_documento, 'Compania de Distribucion Mayorista del Litoral', 1234.5, 1234.5, 1020.25, 214.25, 0, 0, 0, false, false, false, 0, '2032-03-10', 2, 2, 0, 0, 1,
                           a.id_arqueo_caja, 0, 0, 0, 0, 0, 0, 0, 0, 1, false
                    FROM d, a;");
            try
            {
                // Builds the facade for company 9301 rather than through Ingresar, so the report
                // reads that company's mappings; the range runs from March 10 to March 11.
                new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 9301 }, null, true, Conexion)
                    .GenerateVentasMinoristasReport(new DateTime(2032, 3, 10), new DateTime(2032, 3, 11), carpeta);

                // Assert.Single requires that the file holds exactly one line, one per seeded
                // invoice.
                string comprobante = Assert.Single(File.ReadAllLines(Path.Combine(carpeta, "REGINFO_CV_VENTAS_CBTE.TXT")));
                // With fixed widths, the line length stays the same whatever the values.
                Assert.Equal(266, comprobante.Length);
                // The date is written as 20320310, then the mapped type 082, then the seeded
                // series '3' right-aligned in five characters.
                Assert.StartsWith("20320310082    3", comprobante);
                // The name is cut at character 30 ("...Mayor"), and the total 1234.5 follows,
                // padded with spaces and printed with two decimals.
                Assert.Contains("Compania de Distribucion Mayor        1234.50", comprobante);
            }
            finally
            {
                Directory.Delete(carpeta, true);
                // Rows are deleted from dependents up to what they reference: factura, documento,
                // arqueo, caja, mappings, external system, empresa and finally the tax.
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand(@"
                        DELETE FROM dbo.factura WHERE id_documento IN (SELECT id_documento FROM dbo.documento WHERE id_empresa = 9301);
                        DELETE FROM dbo.documento WHERE id_empresa = 9301;
                        DELETE FROM dbo.arqueo_caja WHERE id_caja = 9301;
                        DELETE FROM dbo.caja WHERE id_caja = 9301;
                        DELETE FROM dbo.mapeo_codigos_sistema WHERE id_sistema_externo = 9301;
                        DELETE FROM dbo.sistema_externo WHERE id_sistema_externo = 9301;
                        DELETE FROM dbo.empresa WHERE id_empresa = 9301;
                        DELETE FROM dbo.impuesto WHERE id_impuesto = 9301;");
            }
        }

        // El asiento de un cierre de caja con un recibo eliminado cuyos datos guardados no se pueden leer no sale sin su linea: el cierre queda con error.
        [Fact]
        public void AsientoDeCierreConReciboEliminadoIlegibleQuedaConError()
        {
            // The GUID suffix keeps this run's entry files and log apart from any other run.
            string carpeta = Path.Combine(Path.GetTempPath(), "asientos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            // Gives branch 1 its auxiliary and cost-centre codes, and adds an accounting
            // configuration for company 1. It creates caja 9401 with opening arqueo 9401 (tipo 0)
            // and closing arqueo 9402 (tipo 1), which points back through id_apertura_caja. A
            // single movement of 100 belongs to the opening; its dato6 opens XML elements and
            // never closes them.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"
                    UPDATE dbo.sucursal SET cont_nro_aux = '01', cont_nro_cc = 'CC1' WHERE id_sucursal = 1;
                    INSERT INTO dbo.conf_contable_empresa (id_empresa, usr_creacion, fecha_creacion) VALUES (1, 1, now());
                    INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES (9401, 'Caja 9401', 1, false, 1, now());
                    INSERT INTO dbo.arqueo_caja (id_arqueo_caja, fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion, id_apertura_caja)
                    VALUES (9401, '2033-04-05 08:00', 0, 0, 9401, 2, 0, false, 2, now(), null), (9402, '2033-04-05 20:00', 0, 1, 9401, 2, 0, false, 2, now(), 9401);
                    INSERT INTO dbo.movimiento_caja (fecha_hora, monto, id_caja, id_tipo_movimiento_caja, id_tipo_medio_pago, id_moneda, usr_creacion, fecha_creacion, dato6, manual, extornado, cotizacion, id_arqueo_apertura)
                    VALUES ('2033-04-05 10:00', 100, 9401, 1, 1, 1, 2, now(), '<ReciboXML><IDCliente>', false, false, 1, 9401);");
            try
            {
                // The closing arqueo 9402 is passed. The log file goes inside the temporary folder
                // so the recursive delete removes it, and ';' is passed as the separator.
                var resultado = Ingresar().GenerarAsientos(new EntityID<ArqueoCaja>(9402), true, carpeta, Path.Combine(carpeta, "asientos.log"), false, ';', true, 1);

                // The expected values are 0 and 1 in the first two tuple items, with the error
                // text carried in the third.
                Assert.Equal(0, resultado.Item1);
                Assert.Equal(1, resultado.Item2);
                Assert.Contains("No se pudieron leer los datos del recibo eliminado", resultado.Item3);
            }
            finally
            {
                Directory.Delete(carpeta, true);
                // The movement is deleted before arqueo 9401, and closing 9402 before opening
                // 9401, because each refers to the one deleted after it. The branch codes are set
                // back to null.
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand(@"
                        DELETE FROM dbo.movimiento_caja WHERE id_caja = 9401;
                        DELETE FROM dbo.arqueo_caja WHERE id_arqueo_caja = 9402;
                        DELETE FROM dbo.arqueo_caja WHERE id_arqueo_caja = 9401;
                        DELETE FROM dbo.caja WHERE id_caja = 9401;
                        DELETE FROM dbo.conf_contable_empresa WHERE id_empresa = 1;
                        UPDATE dbo.sucursal SET cont_nro_aux = null, cont_nro_cc = null WHERE id_sucursal = 1;");
            }
        }

        // La liquidacion de la tarjeta (dos cupones en un archivo de texto) la lee el lector de la carpeta de extensiones;
        // un cupon se concilia a mano y el otro queda sin conciliar.
        [Fact]
        public void LiquidacionDeDosCuponesSeLeeYSeConcilia()
        {
            // The financiera and card persist across runs through ON CONFLICT DO NOTHING. Old
            // coupons of card 9101 are removed first, so leftovers from a failed run cannot change
            // the counts below.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"
                    INSERT INTO dbo.financiera (id_financiera, usr_creacion, fecha_creacion) VALUES (9101, 1, now()) ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.tarjeta_credito (id_tarjeta_credito, codigo, nombre, id_financiera, tipo, costo_transaccion, borrado, usr_creacion, fecha_creacion)
                    VALUES (9101, 'VISA', 'Visa', 9101, 0, 0, false, 1, now()) ON CONFLICT DO NOTHING;
                    DELETE FROM dbo.cupones_conciliacion WHERE id_tarjeta_credito = 9101;");
            string archivo = Path.Combine(Path.GetTempPath(), "liquidacion-" + Guid.NewGuid().ToString("N") + ".txt");
            // The file has a '#' heading line, then two semicolon-separated coupons. The third
            // field becomes Cuotas, the fourth NroCupon and the seventh Monto. The second coupon
            // has a negative amount and a lowercase currency.
            File.WriteAllLines(archivo, new[] { "# VISA, febrero",
                "2031-02-03;VISA;1;000101;AU101;4111111111111111;1220.00;UYU",
                "2031-02-04;VISA;3;000102;AU102;4111111111111111;-300.50;uyu" });
            try
            {
                var server = Ingresar();
                var tarjeta = server.GetAllEmptyObject<TarjetaCredito>().Single(x => x.IDTarjetaCredito == 9101);
                var moneda = server.GetAllEmptyObject<Moneda>().Single(x => x.IDMoneda == 1);
                // Lists card 9101's coupons in February 2031 for currency 1, filtered to one
                // conciliation type; only the list in Item1 is kept.
                Func<TipoConciliacion, List<CuponesConciliacion>> cupones = tipo => server.GetCuponesConciliacion(new List<TipoConciliacion> { tipo },
                    new DateTime(2031, 2, 1), new DateTime(2031, 2, 28), moneda, new List<TarjetaCredito> { tarjeta }, null, null).Item1;

                // Exactly one reader must be found among the extensions.
                var lector = Assert.Single(server.GetDllsConciliacionTC());
                // Two are expected, so the '#' line is not counted as a coupon.
                Assert.Equal(2, server.LeerArchivosConciliacion(tarjeta, lector, archivo));

                // Both coupons pass the currency-1 filter, so the lowercase 'uyu' was matched too.
                // -300.50 keeps its sign and decimals.
                var leidos = cupones(TipoConciliacion.SIN_CONCILIAR).OrderBy(x => x.NroCupon).ToList();
                Assert.Equal(new[] { "000101", "000102" }, leidos.Select(x => x.NroCupon));
                Assert.Equal(new decimal?[] { 1220m, -300.50m }, leidos.Select(x => x.Monto));
                Assert.Equal(new int?[] { 1, 3 }, leidos.Select(x => x.Cuotas));

                // Tracking starts before the type changes, so the entity records the change that
                // SaveConciliacion then persists.
                leidos[0].StartTracking();
                leidos[0].TipoConciliacion = TipoConciliacion.CONCILIACION_MANUAL;
                server.SaveConciliacion(new List<CuponesConciliacion> { leidos[0] }, null);

                // After the save, each coupon shows up under exactly one type: 000101 as manual,
                // 000102 still unconciliated.
                Assert.Equal("000101", Assert.Single(cupones(TipoConciliacion.CONCILIACION_MANUAL)).NroCupon);
                Assert.Equal("000102", Assert.Single(cupones(TipoConciliacion.SIN_CONCILIAR)).NroCupon);
            }
            finally
            {
                // Only the file and the coupons are removed; the card and financiera stay for
                // later runs.
                File.Delete(archivo);
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.cupones_conciliacion WHERE id_tarjeta_credito = 9101");
            }
        }
    }
}
