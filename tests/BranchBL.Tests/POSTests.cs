/*
 * Sets up POS 9024 with till 9024 on branch 1 and runs four flows through its BranchFacade. The
 * flows are pricing from the branch price list with printing on a Hasar fiscal printer, change
 * tickets, a till close with a shortfall and its remittance, and voiding unprinted forms. POS24
 * seeds FacturacionTests.DatosVenta and then DatosPOS, which adds a second SKU, barcodes, a price
 * list at 150 for SKU 9001, fiscal ticket type 9024, a form numerator, a void reason and the
 * close-transfer parameter. VentaContado saves a cash sale paid to the cent, and the printing
 * tests read the printed lines back from ImpresoraHasar.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using hfl.argentina;
using MileLio.Branch.BL;
using MileLio.Common.BL.Model;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    // El POS 24 de la sucursal 1, con su caja 24 abierta: venta con el precio de la lista de la sucursal impresa en la fiscal Hasar, su ticket de cambio,
    // cierre de caja con diferencia y su remesa, formularios anulados.
    public class POSTests
    {
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // Lista de precios de la sucursal (camisa a 150), ticket fiscal en la Hasar 127.0.0.124 del POS 24, motivo de anulacion, remesa del cierre.
        private static readonly string DatosPOS = @"
            INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES (9024, 'Caja 24', 1, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.pos (id_pos, numero, descripcion, es_fijo, id_sucursal, puede_cerrar_vta, id_moneda_fact_default, id_tipo_documento_fact_default, admite_facturar_empleados,
                                 id_caja_acumula, borrado, usr_creacion, fecha_creacion)
            VALUES (9024, 24, 'Caja 24', true, 1, true, 1, 1, false, 9024, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
            SELECT now(), 0, 0, 9024, 2, 0, false, 2, now()
            WHERE coalesce((SELECT tipo_arqueo FROM dbo.arqueo_caja WHERE id_caja = 9024 ORDER BY fecha DESC, id_arqueo_caja DESC LIMIT 1), 1) <> 0;
            INSERT INTO dbo.sku (id_sku, contabiliza_stock, id_producto, borrado, usr_creacion, fecha_creacion) VALUES (9024, true, 9001, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.sku_empresa (id_sku_empresa, id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado, id_producto_empresa,
                                         active_for_replication, usr_creacion, fecha_creacion)
            VALUES (9024, 9024, false, 0, 1, 9001, 9001, 1, false, 9001, false, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.codigo_barra (id_codigo_barra, codigo_barras, es_interno, id_sku_empresa, usr_creacion, fecha_creacion)
            VALUES (9024, '9001', true, 9001, 1, now()), (9025, '9024', true, 9024, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.temporada (id_temporada, nombre, codigo, usr_creacion, fecha_creacion, activo) VALUES (9024, 'Todo el año', 'T24', 1, now(), true) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.lista_precio (id_lista_precio, nombre, id_empresa, estado, tipo_lista, tipo_precios, tipo_redondeo, id_moneda, id_temporada, usr_creacion, fecha_creacion, borrado, active_for_replication, activa)
            VALUES (9024, 'Lista POS', 1, 0, 0, " + (int)TipoPreciosLista.Venta + @", 0, 1, 9024, 1, now(), false, false, true) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.precio_sku (id_precio_sku, porcentaje, precio, id_lista_precio, id_sku_empresa, usr_creacion, fecha_creacion) VALUES (9024, 0, 150, 9024, 9001, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.lista_precio_sucursal (id_lista_precio_sucursal, vigencia_desde, id_lista_precio, id_sucursal, orden_busqueda, usr_creacion, fecha_creacion)
            VALUES (9024, now() - interval '1 day', 9024, 1, 1, 1, now()) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                            ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                            es_devolucion, modo_impresion, modo, condicion_iva, borrado, usr_creacion, fecha_creacion, id_tipo_movimiento_stock, id_tipo_movimiento_stock1, id_tipo_movimiento_caja)
            VALUES (9024, 0, 'TFI', 'Ticket fiscal', false, true, true, false, true, true, true, 1, 0, 0, false, false, false, " + (int)ModoImpresion.ImpresionEnDesarrollo
            + ", 0, " + (int)CondicionIVA.CONSUMIDOR_FINAL + @", false, 1, now(), 1, 2, 1) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.formulario_numerador (id_impresora, numero_inicial, numero_final, nombre, id_sucursal, usr_creacion, fecha_creacion, interno_sistema, nro_unico_empresa)
            VALUES (9024, 1, 999999, 'Fiscal POS 24', 1, 1, now(), false, false) ON CONFLICT DO NOTHING;
            INSERT INTO dbo.motivo_reimpresion_documento (id_motivo_reimp_doc, motivo, borrado, usr_creacion, fecha_creacion) VALUES (9024, 'Formulario roto', false, 1, now()) ON CONFLICT DO NOTHING;
            -- el cierre remite el efectivo menos el fondo fijo
            INSERT INTO dbo.parametro_valor (id_parametro_valor, valor, codigo, id_parametro, usr_creacion, fecha_creacion)
            SELECT 9024, 'Solo el fondo fijo', 'TRANSF_SALDO_CIERRE_CAJA_Solo_Fondo_Fijo', id_parametro, 1, now() FROM dbo.parametro WHERE codigo = 'TRANSF_SALDO_CIERRE_CAJA' ON CONFLICT DO NOTHING;
            INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, id_parametro_valor, usr_creacion, fecha_creacion)
            SELECT 9024, id_parametro, 2, 1, 9024, 1, now() FROM dbo.parametro_valor WHERE id_parametro_valor = 9024 ON CONFLICT DO NOTHING;";

        /// <summary>
        /// DatosVenta runs first because DatosPOS builds on its 9001 product, unit and
        /// product-company rows. The till-opening insert in DatosPOS only fires when the latest
        /// arqueo of till 9024 is not an opening.
        /// </summary>
        private static BranchFacade POS24()
        {
            using (var ctx = new MileLioEntities(Conexion))
            {
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta);
                ctx.ExecuteStoreCommand(DatosPOS);
            }
            return new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(9024), false);
        }

        /// <summary>
        /// Adds one line per SKU, each of quantity 1 at the given price with 22% tax. It then adds
        /// a single cash payment equal to TotalFinalIVAIncl, so no change is due. idCliente may be
        /// null for an anonymous sale. Returns the saved Factura from CreateFactura.
        /// </summary>
        private static Factura VentaContado(BranchFacade branch, long idTipoDocumento, decimal precio, long? idCliente, params long[] skus)
        {
            var factura = new Factura { TipoDocumento = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == idTipoDocumento), IDMoneda = 1,
                                        IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1, IDCliente = idCliente };
            foreach (long sku in skus)
                factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = sku, IDUnidadVenta = 9001, Cantidad = 1, PrecioUnitario = precio, PrecioUnitarioLista = precio, Impuesto = 22 });
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = factura.TotalFinalIVAIncl });
            return branch.CreateFactura(factura, null, null, 0, 0, null, null).Item2;
        }

        // El precio sale de la lista de la sucursal; el ticket fiscal de dos articulos lleva el documento del cliente, el vendedor y el nombre del tipo de documento.
        [Fact]
        public void VentaConPrecioDeListaSeImprimeEnLaHasarConElDocumentoDelCliente()
        {
            BranchFacade branch = POS24();
            SKUEmpresa sku;
            // Loads SKU 9001 with its product-company tax in one query; the context is disposed
            // before the entity is used.
            using (var ctx = new MileLioEntities(Conexion))
                sku = ctx.EmptySKUEmpresaSet.Include(x => x.ProductoEmpresa.Impuesto).Single(x => x.IDSKUEmpresa == 9001);
            // Asks the branch for a line of one unit of SKU 9001. Its PrecioUnitario comes from
            // price list 9024, which is bound to branch 1: 150, as asserted below.
            decimal precio = branch.CreateRemitoLinea(branch.Sucursal, sku, new Remito(), 1, null, null).PrecioUnitario;
            // Maps printer 9024, the id of the form numerator seeded above, to an SMH250 fiscal
            // printer at a network address for POS 9024, using the printable ID from the fiscal
            // printing module.
            branch.SaveMapeoImpresoraLocal(new List<MapeoImpresoraLocal> { new MapeoImpresoraLocal(9024, 9024, MapeoImpresoraLocal.NOMBRE_IMPRESORA_FISCAL, "SMH250",
                                           null, "127.0.0.124", null, null, new global::MileLio.ImpresionFiscal.ImpresionFiscal().GetImprimibleID(), null) }, new EntityID<POS>(9024));
            // Two SKUs at 150 each plus 22% tax: 300 x 1.22 = 366, the TOTAL printed on the
            // ticket. Client 2 supplies the customer document line checked below.
            Factura venta = VentaContado(branch, 9024, precio, 2, 9001, 9024);

            // Prints the saved sale with printer 9024 and returns its selection data, which
            // carries the document type name and the branch name.
            FacturaSelectionData impresa = branch.PrintFactura(venta.ID, 9024);

            Assert.Equal(150m, precio);
            Assert.Equal("Ticket fiscal", impresa.TipoDocumentoNombre);
            Assert.Equal("Centro", impresa.SucursalNombre);
            // Papel holds the lines printed at that address, so the checks match the exact printed
            // text.
            List<string> papel = ImpresoraHasar.En("127.0.0.124").Papel;
            Assert.Contains("Bruno TIPO_DNI 22222222 -", papel);
            Assert.Contains("Vend: 2 Bruno Vendedor", papel);
            Assert.Contains("TOTAL 366.00", papel);
        }

        // El ticket de cambio de una venta impresa sale en la Hasar, uno con todo o uno por articulo: el encabezado, la referencia y las cantidades.
        [Fact]
        public void TicketDeCambioDeUnaVentaImpresaSaleEnLaHasar()
        {
            BranchFacade branch = POS24();
            long imprimible = new global::MileLio.ImpresionFiscal.ImpresionFiscal().GetImprimibleID();
            // Both the fiscal slot and the change-ticket slot point at the same Hasar, so the sale
            // and its change tickets land on one Papel.
            branch.SaveMapeoImpresoraLocal(new List<MapeoImpresoraLocal> {
                new MapeoImpresoraLocal(9024, 9024, MapeoImpresoraLocal.NOMBRE_IMPRESORA_FISCAL, "SMH250", null, "127.0.0.124", null, null, imprimible, null),
                new MapeoImpresoraLocal(MapeoImpresoraLocal.ID_IMPRESORA_TICKET_CAMBIO, null, MapeoImpresoraLocal.NOMBRE_IMPRESORA_FISCAL, "SMH250", null, "127.0.0.124", null, null, imprimible, null) },
                new EntityID<POS>(9024));
            Factura venta = VentaContado(branch, 9024, 150m, null, 9001, 9024);
            branch.PrintFactura(venta.ID, 9024);
            List<string> papel = ImpresoraHasar.En("127.0.0.124").Papel;
            // The lines already on the paper, including the sale ticket, are skipped so that the
            // counts only see change tickets.
            int desde = papel.Count;

            branch.ImprimirTicketCambio(new EntityID<Factura>(venta.ID), false);
            // The two calls differ only in the flag. Together they yield one ticket with both
            // articles plus one ticket for each article.
            branch.ImprimirTicketCambio(new EntityID<Factura>(venta.ID), true);

            List<string> tickets = papel.Skip(desde).ToList();
            // 1 combined ticket + 2 single tickets = 3 headers and 3 references. Each article
            // shows once in the combined ticket and once on its own, hence 2.
            Assert.Equal(3, tickets.Count(x => x == "Ticket de cambio"));
            Assert.Equal(3, tickets.Count(x => x.StartsWith("REF: ")));
            Assert.Equal(2, tickets.Count(x => x == " 1   9001-Camisa"));
            Assert.Equal(2, tickets.Count(x => x == " 1   9024-Camisa"));
        }

        // El cierre de la caja con 10 de menos en efectivo se guarda con su diferencia y ofrece remitir el efectivo contado.
        [Fact]
        public void CierreConDiferenciaSeGuardaYOfreceLaRemesa()
        {
            BranchFacade branch = POS24();
            // Ticket type 1 at 100 is paid with 122 in cash, which adds to the theoretical cash of
            // till 9024.
            VentaContado(branch, 1, 100m, null, 9001);
            // The new close carries a MontoTeorico for each payment value, taken from what the
            // till has received.
            ArqueoCajaDTO cierre = branch.CreateNewArqueoCaja(TipoArqueo.CierreCaja);
            ArqueoValorCajaDTO efectivo = cierre.Valores.Single(x => x.TipoMedioPago.TipoMPago == TipoMPago.EFECTIVO);
            // Counts 10 less than expected, so MontoReal minus MontoTeorico = -10.
            efectivo.MontoReal = efectivo.MontoTeorico - 10m;

            ArqueoCaja guardado = branch.SaveArqueoCaja(cierre, false);
            // Built from the close just saved; a single value is offered, and it carries the
            // counted cash.
            List<ArqueoValorCajaDTO> remesa = branch.GetValoresParaRemesa(cierre);

            Assert.Equal(-10m, guardado.MontoDiferencia);
            Assert.Equal(efectivo.MontoReal, remesa.Single().MontoReal);
            // The shortfall is also booked as a DIF_CAJA cash movement of -10, found by the
            // timestamp of the saved close.
            using (var ctx = new MileLioEntities(Conexion))
                Assert.Equal(-10m, ctx.ExecuteStoreQuery<decimal>("SELECT m.monto FROM dbo.movimiento_caja m JOIN dbo.tipo_movimiento_caja t USING (id_tipo_movimiento_caja) "
                                                                  + "WHERE t.codigo = 'DIF_CAJA' AND m.fecha_hora = {0}", guardado.Fecha).Single());
        }

        // Un rango de formularios sin imprimir se anula, uno por numero.
        [Fact]
        public void RangoDeFormulariosSinImprimirSeAnula()
        {
            BranchFacade branch = POS24();
            // A series derived from the clock ties the count below to the rows written by this
            // run.
            string serie = "F" + DateTime.Now.Ticks % 100000;

            // Numbers 5 through 7 inclusive give 3 voided forms, one row each, for printer 9024
            // with void reason 9024.
            branch.AnularFormulario(DateTime.Now, serie, 5, 7, new EntityID<MotivoReimpresionDocumento>(9024), new EntityID<FormularioNumerador>(9024),
                                    new EntityID<POS>(9024), "rotos", null, false, false);

            using (var ctx = new MileLioEntities(Conexion))
                Assert.Equal(3L, ctx.ExecuteStoreQuery<long>("SELECT count(*) FROM dbo.anulacion_formulario WHERE id_impresora = 9024 AND serie_pre_imp_original = '" + serie + "'").Single());
        }
    }
}
