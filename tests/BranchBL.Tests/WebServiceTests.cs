/*
 * Checks that branch 1 reaches the central web service through the URL held in its WS_URL
 * parameter, reading the server time and one invoice by ID. The test picks a free local port and
 * stores the URL built from it in the parameter tables. It seeds document and factura 9701, then
 * starts an HTTP listener that serves from the same database. The facade then makes both calls. A
 * finally block stops the listener and deletes every seeded row.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Stubs.PointWS;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    // La sucursal 1 consulta el web service de la casa central en la URL de su parametro WS_URL:
    // la fecha del servidor y una factura por su ID.
    public class WebServiceTests
    {
        /// <summary>
        /// Connection string shared by the seeding, by the listener serving the web service and by
        /// the cleanup.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        /// <summary>
        /// Deletes exactly the rows this test inserts, each parameter instance before its parameter
        /// and the factura before its documento; it runs before seeding to clear leftovers from an
        /// interrupted run and again in cleanup.
        /// </summary>
        private const string Borrar = @"
            DELETE FROM dbo.parametro_inst WHERE id_parametro_inst IN (9701, 9702);
            DELETE FROM dbo.parametro WHERE id_parametro IN (9701, 9702);
            DELETE FROM dbo.factura WHERE id_documento = 9701;
            DELETE FROM dbo.documento WHERE id_documento = 9701;";

        [Fact]
        public void LaSucursalLeeFechaYFacturaDelWebServiceDeLaCasaCentral()
        {
            // Binding to port 0 lets the OS choose a free port; the socket is closed right away so
            // the HTTP listener can take the same port.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // The trailing slash is kept because HttpListener prefixes must end with one.
            string url = "http://localhost:" + puerto + "/PointWS.asmx/";

            // Seeds WS_URL with the URL built above and WS_USUARIO as admin for entity 1, plus
            // document 9701 with a factura whose totals are 100 net plus 22 tax, 122 in all, and
            // which has no lines.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(Borrar + @"
                    INSERT INTO dbo.parametro (id_parametro, codigo, nombre, tipo_parametro, usr_creacion, fecha_creacion) VALUES (9701, 'WS_URL', 'URL del web service', 0, 1, now());
                    INSERT INTO dbo.parametro (id_parametro, codigo, nombre, tipo_parametro, usr_creacion, fecha_creacion) VALUES (9702, 'WS_USUARIO', 'Usuario del web service', 0, 1, now());
                    INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, valor_primitivo, usr_creacion, fecha_creacion) VALUES (9701, 9701, 2, 1, '" + url + @"', 1, now());
                    INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, valor_primitivo, usr_creacion, fecha_creacion) VALUES (9702, 9702, 2, 1, 'admin', 1, now());
                    INSERT INTO dbo.documento (id_documento, fecha_documento, id_tipo_documento, id_empresa, id_moneda, id_sucursal_emision, serie_interna, numero_interno, usr_creacion, fecha_creacion, borrado, renumerando)
                    VALUES (9701, '2026-03-04 10:00', 1, 1, 1, 1, 'A', 4711, 1, now(), false, false);
                    INSERT INTO dbo.factura (id_documento, monto, total_impuestos, total_descuentos, redondeo, descuento, extornada, ingreso_manual, suspendida, tipo, fecha_vencimiento,
                        id_usuario_cajero, id_usuario_vendedor, total_final_iva_incl, total_descuentos_sin_iva, recargo, valor_cotizacion, id_arqueo_apertura, total_neto_sin_iva,
                        total_dto_usuario_sin_iva, total_dto_promo_financieras_iva_inc, total_dto_promo_reglas_sin_iva, total_dto_promo_reglas_iva_inc, dto_promo_reglas,
                        ptaje_dto_total, factor_puntos_generados, comision_vendedor, id_sucursal_factura, active_for_replication)
                    VALUES (9701, 100, 22, 0, 0, 0, false, false, false, 0, '2026-03-04', 2, 2, 122, 0, 0, 1, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 1, false);");

            // Set before Start so the listener reads the invoice from the database the test just
            // seeded.
            PointWSStandIn.ConnectionString = Conexion;
            HttpListener servidor = PointWSStandIn.Start(url);
            try
            {
                var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);

                DateTime fecha = branch.GetServerTime(10);
                // The server time only has to fall within one minute either side of the local
                // clock.
                Assert.InRange(fecha, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                var factura = branch.SearchFacturaWS(new EntityID<Factura>(9701), false);
                Assert.Equal(9701, factura.IDFacturaDTO);
                // Date, branch and seller must match the inserted fecha_documento,
                // id_sucursal_factura and id_usuario_vendedor; no factura lines were inserted, so
                // the line list is empty.
                Assert.Equal(new DateTime(2026, 3, 4, 10, 0, 0), factura.Fecha);
                Assert.Equal(1, factura.IDSucursal);
                Assert.Equal(2, factura.IDVendedor);
                Assert.Empty(factura.FacturaLineas);
            }
            finally
            {
                // Stops the listener before removing the seeded rows, so nothing is served from
                // rows that are being deleted.
                servidor.Stop();
                using (var ctx = new MileLioEntities(Conexion))
                    ctx.ExecuteStoreCommand(Borrar);
            }
        }
    }
}
