using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

// Las pruebas de la sucursal comparten la caja 1 del POS 1: corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MileLio.Tests.BranchBL
{
    // Turno de caja del POS 1: apertura con 500 en efectivo y venta contado de 122; el cierre espera 622 en efectivo.
    // Los POS 30 y 31, cada uno con su caja: la apertura que sigue a un cierre, y un arqueo con diferencia pendiente de auditar.
    public class CajaTests
    {
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        // El POS 90nn con su caja 90nn, cerrada recien: el cierre conto el efectivo dado (0: ningun valor).
        private static BranchFacade POSCerrado(int id, int efectivo)
        {
            // ON CONFLICT DO NOTHING lets reruns reuse caja and POS {0}, but every call adds a new
            // closing (tipo_arqueo 1). The valor row takes the id from RETURNING and is skipped
            // when efectivo is 0. The POS number is id - 9000, so 9030 gives POS 30.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(string.Format(@"
                    INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion) VALUES ({0}, 'Caja {0}', 1, false, 1, now()) ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.pos (id_pos, numero, descripcion, es_fijo, id_sucursal, puede_cerrar_vta, id_moneda_fact_default, id_tipo_documento_fact_default, admite_facturar_empleados,
                                         id_caja_acumula, borrado, usr_creacion, fecha_creacion)
                    VALUES ({0}, {0} - 9000, 'Caja {0}', true, 1, true, 1, 1, false, {0}, false, 1, now()) ON CONFLICT DO NOTHING;
                    WITH c AS (INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
                               VALUES (now(), 0, 1, {0}, 2, 0, false, 2, now()) RETURNING id_arqueo_caja)
                    INSERT INTO dbo.arqueo_valor_caja (nombre, monto_real, monto_real_ml, monto_teorico, monto_teorico_ml, tipovalorarqueo, id_arqueo_caja, id_moneda, id_tipo_medio_pago, usr_creacion, fecha_creacion)
                    SELECT 'Efectivo', {1}, {1}, {1}, {1}, 0, id_arqueo_caja, 1, 1, 2, now() FROM c WHERE {1} > 0;", id, efectivo));
            return new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(id), false);
        }

        [Fact]
        public void CierreEsperaLaAperturaMasLaVentaEnEfectivo()
        {
            using (var ctx = new MileLioEntities(Conexion))
            {
                ctx.ExecuteStoreCommand(FacturacionTests.DatosVenta);
                // la caja queda cerrada para abrirla por la fachada
                ctx.ExecuteStoreCommand(@"INSERT INTO dbo.arqueo_caja (fecha, monto_diferencia, tipo_arqueo, id_caja, id_usr_responsable, estado_auditoria, active_for_replication, usr_creacion, fecha_creacion)
                                          VALUES (now() - interval '1 minute', 0, 1, 1, 2, 0, false, 2, now())");
            }
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);

            ArqueoCajaDTO apertura = branch.CreateNewArqueoCaja(TipoArqueo.Apertura);
            // The opening is saved with no values. Its 500 in cash goes in by SQL right after.
            apertura.Valores.Clear();
            branch.SaveArqueoCaja(apertura, false);
            // el efectivo contado en la apertura (SaveArqueoCaja no graba valores bajo Mono: ArqueoValorCajaDTO.Nombre carga WPF)
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"INSERT INTO dbo.arqueo_valor_caja (monto_real, monto_real_ml, monto_teorico, monto_teorico_ml, tipovalorarqueo, id_arqueo_caja, id_moneda, id_tipo_medio_pago, usr_creacion, fecha_creacion)
                                          SELECT 500, 500, 0, 0, 0, max(id_arqueo_caja), 1, 1, 2, now() FROM dbo.arqueo_caja WHERE id_caja = 1 AND tipo_arqueo = 0");

            TipoDocumento ticket = branch.GetAllEmptyObject<TipoDocumento>().Single(x => x.IDTipoDocumento == 1);
            var factura = new Factura { TipoDocumento = ticket, IDMoneda = 1, IDVendedor = branch.CallerUser.ID, IDSucursalFactura = 1 };
            // 100 plus 22% tax makes the 122 paid in cash below.
            factura.Lineas.Add(new FacturaLinea { TextoLinea = "Camisa", IDSKUEmpresa = 9001, IDUnidadVenta = 9001, Cantidad = 1, PrecioUnitario = 100m, PrecioUnitarioLista = 100m, Impuesto = 22 });
            new MileLio.Common.BL.FacturacionCommonMgr(null, branch.CallerUser, null, null).CalculateFacturaTotals(factura, true);
            factura.MediosPago.Add(new FacturaMedioPago { TipoMedioPago = efectivo, IDMoneda = 1, ValorCotizacion = 1, Monto = 122m });
            branch.CreateFactura(factura, null, null, 0, 0, null, null);

            ArqueoCajaDTO cierre = branch.CreateNewArqueoCaja(TipoArqueo.CierreCaja);
            // 500 counted at opening + 122 cash sale = 622. Values with no payment type are left
            // out of the sum.
            Assert.Equal(622m, cierre.Valores.Where(x => x.TipoMedioPago != null && x.TipoMedioPago.ID == efectivo.ID).Sum(x => x.MontoTeorico));
        }

        // La apertura que sigue a un cierre con 1529 en efectivo trae lo contado una vez y, tal como se ofrece, abre sin diferencia.
        [Fact]
        public void AperturaSiguienteTraeLoContadoEnElCierreUnaVez()
        {
            BranchFacade branch = POSCerrado(9030, 1529);
            ArqueoCajaDTO apertura = branch.CreateNewArqueoCaja(TipoArqueo.Apertura);

            branch.AddValoresUltimoArqueoToNewArqueo(apertura);

            // A sum of exactly 1529, not a multiple of it, shows the closing's count is added
            // once.
            Assert.Equal(1529m, apertura.Valores.Sum(x => x.MontoReal));
            // Taking the offered amounts as counted leaves real equal to theoretical, so the
            // difference is 0.
            Assert.Equal(0m, branch.SaveArqueoCaja(apertura, false).MontoDiferencia);
        }

        // Una apertura con diferencia queda pendiente de auditar (PENDIENTE_CON_DIF) hasta que se audita.
        [Fact]
        public void ArqueoConDiferenciaQuedaPendienteHastaAuditarlo()
        {
            // Earlier runs leave arqueos on caja 9031. Marking them AUDITADO first leaves the one
            // saved below as the only one pending there. On a first run nothing matches.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand("UPDATE dbo.arqueo_caja SET estado_auditoria = " + (int)EstadoAuditoria.AUDITADO + " WHERE id_caja = 9031");
            // A closing with no values, so the 500 counted below has nothing behind it and the
            // opening carries a difference.
            BranchFacade branch = POSCerrado(9031, 0);
            ArqueoCajaDTO apertura = branch.CreateNewArqueoCaja(TipoArqueo.Apertura);
            TipoMedioPago efectivo = branch.GetAllEmptyObject<TipoMedioPago>().Single(x => x.TipoMPago == TipoMPago.EFECTIVO);
            apertura.Valores.Add(new ArqueoValorCajaDTO { ArqueoCaja = apertura, TipoValorArqueo = TipoValorArqueo.MedioPago, TipoMedioPago = efectivo,
                                                          Moneda = branch.GetAllEmptyObject<Moneda>().Single(x => x.IDMoneda == 1), Nombre = efectivo.Nombre, MontoReal = 500m });

            ArqueoCaja guardada = branch.SaveArqueoCaja(apertura, false);

            Assert.Equal(EstadoAuditoria.PENDIENTE_CON_DIF, guardada.EstadoAuditoria);
            Assert.True(branch.HayArqueosConDiferenciasNoAuditados());
            branch.AuditarArqueoCaja(new EntityID<ArqueoCaja>(guardada.IDArqueoCaja), EstadoAuditoria.AUDITADO, "contado de nuevo");
            Assert.False(branch.HayArqueosConDiferenciasNoAuditados());
        }
    }
}
