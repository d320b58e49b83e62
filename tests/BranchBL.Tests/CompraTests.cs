/*
 * Seeds a purchase document type, a supplier and a payment term, then builds a purchase invoice
 * through BranchFacade and checks what lands in the database. FacturacionCommonMgr computes the
 * invoice totals, and the full total is assigned to one FacturaTerminoPago.
 * GenerarVencimientosFacturaCompra expands that term into installments on the Factura, and
 * SaveFacturaCompra stores the invoice with them. A fresh context then reads the invoice back with
 * its Vencimientos to check the term, the due dates and the amounts.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Entities.PresentationModelDefinitions;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    // Factura de compra en la sucursal 1 con un termino de pago de 60 dias en 2 cuotas: los vencimientos quedan a 30 y 60 dias
    // y se guardan con la factura y su termino de pago.
    public class CompraTests
    {
        /// <summary>
        /// Read from the application configuration; each test opens short-lived contexts with it to
        /// seed data and to read results back.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        [Fact]
        public void FacturaDeCompraGuardaSusVencimientos()
        {
            // Every insert ends in ON CONFLICT DO NOTHING, so a rerun on the same database keeps
            // the existing rows instead of failing. The term row asks for 2 installments over 60
            // days with no cash share (ptaje_pago_contado 0). Document type 9101 is neither a sale
            // nor contado and does not move stock.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta + @"
                    INSERT INTO dbo.termino_pago (id_termino_pago, nombre, cant_vencimientos, dias_vencimiento_factura, ptaje_pago_contado, usr_creacion, fecha_creacion)
                    VALUES (9101, '60 dias en 2 cuotas', 2, 60, 0, 1, now()) ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.proveedor (id_proveedor, id_datos_empresa, borrado, usr_creacion, fecha_creacion) VALUES (9101, 1, false, 1, now()) ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                                    ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                                    es_devolucion, modo_impresion, modo, condicion_iva, id_tipo_movimiento_caja, borrado, usr_creacion, fecha_creacion)
                    VALUES (9101, 7, 'FCO', 'Factura de compra', false, true, true, false, false, false, false, 1, 0, 0, false, false, false, 0, 0, 0, 1, false, 1, now()) ON CONFLICT DO NOTHING;");

            var branch = new BranchFacade("admin", "admin", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            // FechaDocumento is the base date the due dates asserted below are counted from.
            var factura = new Factura { TipoDocumento = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 9101), IDMoneda = 1,
                                        IDEmpresa = 1, IDSucursal = 1, IDSucursalFactura = 1, FechaDocumento = new DateTime(2031, 3, 1) };
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = 9001, IDUnidadVenta = 9001, Cantidad = 10, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            // 10 x 100 = 1000 plus 22% tax gives TotalFinalIVAIncl 1220, which the next statement
            // assigns whole to the payment term.
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            factura.TerminosPago.Add(new FacturaTerminoPago { IDTerminoPago = 9101, IDMoneda = 1, Monto = factura.TotalFinalIVAIncl, Descripcion = "" });

            // The installments are generated on the in-memory Factura from its TerminosPago. The
            // checks below read them from the saved invoice, so this call comes before
            // SaveFacturaCompra.
            branch.GenerarVencimientosFacturaCompra(factura);
            branch.SaveFacturaCompra(factura, new FacturaCompraParams { ProveedorActual = branch.GetAllEmptyObject<Proveedor>().Single(x => x.IDProveedor == 9101) });

            using (var ctx = new MileLioEntities(Conexion))
            {
                // Reruns add more invoices for supplier 9101, so the newest one (highest
                // IDDocumento) is the one this run saved.
                var guardada = ctx.EmptyFacturaCompraSet.Include("Vencimientos").Where(x => x.IDProveedor == 9101).OrderByDescending(x => x.IDDocumento).First();
                Assert.Equal(9101, guardada.IDTerminoPago);
                var vencimientos = guardada.Vencimientos.OrderBy(x => x.Cuota).ToList();
                // 60 days in 2 installments places them 30 and 60 days after FechaDocumento.
                Assert.Equal(new[] { new DateTime(2031, 3, 31), new DateTime(2031, 4, 30) }, vencimientos.Select(x => x.FechaVencimiento));
                // 1220 / 2 = 610 per installment.
                Assert.Equal(new[] { 610m, 610m }, vencimientos.Select(x => x.Monto));
                Assert.All(vencimientos, x => Assert.Equal(2, x.TotalCuotas));
            }
        }
    }
}
