/*
 * Drives two ticket lifecycles through BranchFacade against the shared database: suspending and
 * then resuming an unpaid ticket, and voiding a printed cash ticket with a credit note. Both tests
 * start from FacturacionTests.DatosVenta. The void test also seeds DatosAnulacion, so that ticket
 * type 1 has a counter-document type. NuevoTicket builds the same one-shirt ticket for both tests,
 * and each test checks the outcome with raw SQL in a fresh context.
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
    // Suspension y anulacion de tickets contado en el POS 1 de la sucursal 1 (datos iniciales mas el articulo de FacturacionTests).
    public class FacturacionCicloTests
    {
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // Nota de credito contado, contradocumento del ticket contado: devuelve el stock y saca el efectivo de la caja.
        private const string DatosAnulacion = @"
            INSERT INTO dbo.tipo_movimiento_caja (id_tipo_movimiento_caja, codigo, nombre, interno_sistema, requiere_descripcion, signo, borrado, habilitado_mov_manual, es_deposito, requiere_autorizacion, usr_creacion, fecha_creacion)
            VALUES (9002, 'DEV', 'Devolucion', true, false, 1, false, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                            ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                            es_devolucion, modo_impresion, modo, condicion_iva, borrado, usr_creacion, fecha_creacion,
                                            id_tipo_movimiento_stock, id_tipo_movimiento_stock1, id_tipo_movimiento_caja)
            VALUES (9002, 10, 'NCC', 'Nota de credito contado', false, false, true, false, true, true, true, 1, 0, 0, false, false, true, 0, 0, 0, false, 1, now(), 1, 2, 9002)
            ON CONFLICT DO NOTHING;
            UPDATE dbo.tipo_documento SET id_tipo_doc_contra_doc = 9002 WHERE id_tipo_documento = 1 AND id_tipo_doc_contra_doc IS NULL;";

        /// <summary>
        /// Builds an unsaved ticket of type 1 with one shirt at 100 plus 22% tax, so
        /// TotalFinalIVAIncl is 122. No payment is attached; the caller adds one if the ticket is
        /// to be charged.
        /// </summary>
        private static Factura NuevoTicket(BranchFacade branch)
        {
            TipoDocumento ticket = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 1);
            var factura = new Factura { TipoDocumento = ticket, IDMoneda = 1, IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1 };
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = 9001, IDUnidadVenta = 9001, Cantidad = 1, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            return factura;
        }

        // Reanudar devuelve una copia sin numerar del ticket y borra el suspendido con sus lineas (borrado en cascada del modelo).
        [Fact]
        public void TicketSuspendidoSeReanudaEnElPOS()
        {
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta);
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            Factura factura = NuevoTicket(branch);

            // Suspending stores the ticket as suspended without charging it: the checks below find
            // its total of 122 and no cash movement for it.
            branch.SuspenderFactura(factura);

            Assert.True(branch.AreFacturasSuspendidas());
            long id;
            using (var ctx = new MileLioEntities(Conexion))
            {
                // max picks this run's ticket, since earlier runs can leave other suspended
                // tickets on POS 1. id_pos lives on documento, hence the join.
                id = ctx.ExecuteStoreQuery<long>("SELECT max(f.id_documento) FROM dbo.factura f JOIN dbo.documento d USING (id_documento) WHERE f.suspendida AND d.id_pos = 1").Single();
                Assert.Equal(122m, ctx.ExecuteStoreQuery<decimal>("SELECT total_final_iva_incl FROM dbo.factura WHERE id_documento = " + id).Single());
                Assert.Equal(0, ctx.ExecuteStoreQuery<int>("SELECT count(*)::int FROM dbo.movimiento_caja WHERE id_documento = " + id).Single());
            }
            // Lists the suspended tickets that match this document type and currency 1; the ticket
            // just suspended must be among them.
            var paraReanudar = branch.GetFacturasForReaundacion(factura.TipoDocumento, branch.GetAllEmptyObject<Moneda>().Single(x => x.IDMoneda == 1));
            Assert.Contains(paraReanudar, x => x.ID == id);

            Factura reanudada = branch.ReanudarFactura(new EntityID<Factura>(id), new System.Collections.Generic.List<CategoriaProducto>());

            // IDDocumento 0 and Suspendida false show the returned ticket is a fresh, unsaved
            // copy, while its line and its total carry over.
            Assert.Equal(0L, reanudada.IDDocumento);
            Assert.False(reanudada.Suspendida);
            Assert.Equal("Camisa", reanudada.Lineas.Single().TextoLinea);
            Assert.Equal(122m, reanudada.TotalFinalIVAIncl);
            using (var ctx = new MileLioEntities(Conexion))
            {
                // After resuming, neither the documento row nor its lines remain in the database.
                Assert.Equal(0, ctx.ExecuteStoreQuery<int>("SELECT count(*)::int FROM dbo.documento WHERE id_documento = " + id).Single());
                Assert.Equal(0, ctx.ExecuteStoreQuery<int>("SELECT count(*)::int FROM dbo.factura_linea WHERE id_facura = " + id).Single());
            }
        }

        [Fact]
        public void AnularTicketImpresoLoMarcaExtornadoYRevierteCajaYStock()
        {
            using (var ctx = new MileLioEntities(Conexion))
            {
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta);
                // Points ticket type 1 at credit-note type 9002, which moves stock with types 1
                // and 2 and cash with type 9002. The link is only written while
                // id_tipo_doc_contra_doc is still null, so an existing link is left as it is.
                ctx.ExecuteStoreCommand(DatosAnulacion);
            }
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);
            Factura factura = NuevoTicket(branch);
            // Paid exactly 122 in cash, so the sale puts cash in the till that the void has to
            // take back out.
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = 122m });
            Factura guardada = branch.CreateFactura(factura, null, null, 0, 0, null, null).Item2;
            // el ticket impreso: solo se anula lo que salio por la impresora
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand("UPDATE dbo.documento SET fecha_impresion = now() WHERE id_documento = " + guardada.ID);

            // Voids the ticket by issuing its counter-document; the returned credit note links
            // back to the original through IDFacturaAnulacion.
            Factura anulacion = branch.AnularFactura(new EntityID<Factura>(guardada.ID), "devolucion", null, 0);

            Assert.Equal(guardada.ID, anulacion.IDFacturaAnulacion);
            using (var ctx = new MileLioEntities(Conexion))
            {
                // The original ticket stays in the table, flagged extornada, and the new document
                // has type 9002.
                Assert.True(ctx.ExecuteStoreQuery<bool>("SELECT extornada FROM dbo.factura WHERE id_documento = " + guardada.ID).Single());
                Assert.Equal(9002L, ctx.ExecuteStoreQuery<long>("SELECT id_tipo_documento FROM dbo.documento WHERE id_documento = " + anulacion.ID).Single());
                // This is a signed sum over both documents, in which movement types with signo 1
                // count as negative. Devolution type 9002 has signo 1, so the sale's 122 and the
                // 122 that the credit note takes out cancel to 0.
                Assert.Equal(0m, ctx.ExecuteStoreQuery<decimal>("SELECT coalesce(sum(CASE t.signo WHEN 1 THEN -mc.monto ELSE mc.monto END), 0) FROM dbo.movimiento_caja mc JOIN dbo.tipo_movimiento_caja t USING (id_tipo_movimiento_caja) WHERE mc.id_documento IN (" + guardada.ID + ", " + anulacion.ID + ")").Single());
                // The same signed sum for stock: the credit note puts back the unit the sale took,
                // so the net is 0.
                Assert.Equal(0d, ctx.ExecuteStoreQuery<double>("SELECT sum(CASE t.signo WHEN 1 THEN -ms.cantidad ELSE ms.cantidad END) FROM dbo.movimiento_stock ms JOIN dbo.tipo_movimiento_stock t USING (id_tipo_movimiento_stock) WHERE ms.id_sku_empresa = 9001 AND ms.id_documento IN (" + guardada.ID + ", " + anulacion.ID + ")").Single());
            }
        }
    }
}
