/*
 * Tests credit card validation in three ways: the branch's choice of validator, the LAPOS Ingenico
 * wrapper, and the MOC validator against an HTTP switch. Config and Operacion build the shared
 * configuration and request objects that every validator receives. Mapeo supplies the card and
 * currency code mappings the configuration carries. The MOC test starts an HTTP listener before
 * the validator exists and stops it in a finally block.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using MileLio.Branch.BL;
using MileLio.Common.BL.Model;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.CreditValidation.LAPOS;
using MileLio.CreditValidation.MOC;
using MileLio.Entities;
using MileLio.Stubs.MOC;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    public class ValidacionTarjetasTests
    {
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        /// <summary>
        /// Minimal IMapeoCodigosSistema: only the external code, the MileLio code and the entity
        /// kind are settable, and the other members return fixed empty values or null.
        /// </summary>
        private class Mapeo : IMapeoCodigosSistema
        {
            public string NombreSistemaExterno => "";
            public string CodigoExterno { get; set; }
            public string DescripcionExterna => "";
            public string DatosAdicionales => "";
            public string CodigoMileLio { get; set; }
            public MapeCodigosSistemaTipoEntidad Entidad { get; set; }
            public long? IDSucursal => null;
        }

        /// <summary>
        /// Builds the validator configuration; switchMOC becomes DireccionIPServidorCentral, so it
        /// is null for LAPOS and the listener URL for MOC. The mappings turn external card code VI
        /// into VISA and currency 858 into UYU.
        /// </summary>
        private static CreditValidatorConfig Config(string switchMOC)
        {
            return new CreditValidatorConfig
            {
                Empresa = "10", Sucursal = "20", Caja = "30",
                DireccionIPServidorCentral = switchMOC, RutaArchivoConexion = "COM1",
                NombreComercio = "MileLio", NroRegistroImpositivo = "20123456789",
                ListaMapeos = new List<IMapeoCodigosSistema>
                {
                    new Mapeo { CodigoExterno = "VI", CodigoMileLio = "VISA", Entidad = MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO },
                    new Mapeo { CodigoExterno = "858", CodigoMileLio = "UYU", Entidad = MapeCodigosSistemaTipoEntidad.MONEDA }
                }
            };
        }

        /// <summary>
        /// Builds a request on card code "visa" in UYU with one installment and document number
        /// A-0001; original carries the ticket of the operation being reversed or refunded, and is
        /// null for a purchase.
        /// </summary>
        private static CreditValidatorParams Operacion(CreditValidatorParams.TipoOperacion tipo, decimal monto, string original = null)
        {
            return new CreditValidatorParams { Operacion = tipo, Monto = monto, MileLioMonedaCode = "UYU", TarjetaCod = "visa", Cuotas = 1, NroDGI = "A-0001", NroDocOriginal = original };
        }

        // La sucursal elige el validador entre las opciones de VALIDADOR_TX_CREDITO (LAPOS Ingenico en el COM1): el POS 32 lo crea.
        [Fact]
        public void ElPOSCreaElValidadorQueEligeLaSucursal()
        {
            // Creates POS 9032 (number 32) on branch 1 and parameter instances that pick the LAPOS
            // Ingenico value of VALIDADOR_TX_CREDITO, set RUTA_ARCH_CONECION_VAL_TC to COM1 and
            // SERVER_SWITCH_FINANCIERO to empty. The CASE gives the route row ID 9033 and the
            // switch row 9034, and ON CONFLICT keeps reruns from failing.
            using (var ctx = new MileLioEntities(Conexion))
                ctx.ExecuteStoreCommand(@"
                    INSERT INTO dbo.pos (id_pos, numero, descripcion, es_fijo, id_sucursal, puede_cerrar_vta, id_moneda_fact_default, id_tipo_documento_fact_default, admite_facturar_empleados,
                                         borrado, usr_creacion, fecha_creacion)
                    VALUES (9032, 32, 'Caja 32', true, 1, true, 1, 1, false, false, 1, now()) ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, id_parametro_valor, usr_creacion, fecha_creacion)
                    SELECT 9032, id_parametro, 2, 1, id_parametro_valor, 1, now() FROM dbo.parametro_valor WHERE codigo = 'VALIDADOR_TX_CREDITO_LAPOS_INGENICO' ON CONFLICT DO NOTHING;
                    INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, valor_primitivo, usr_creacion, fecha_creacion)
                    SELECT CASE codigo WHEN 'RUTA_ARCH_CONECION_VAL_TC' THEN 9033 ELSE 9034 END, id_parametro, 2, 1, CASE codigo WHEN 'RUTA_ARCH_CONECION_VAL_TC' THEN 'COM1' ELSE '' END, 1, now()
                    FROM dbo.parametro WHERE codigo IN ('RUTA_ARCH_CONECION_VAL_TC', 'SERVER_SWITCH_FINANCIERO') ON CONFLICT DO NOTHING;");
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(9032), false);
            // Saves a local printer mapping for the card voucher printer ID on POS 9032 before the
            // validator is created.
            branch.SaveMapeoImpresoraLocal(new List<MapeoImpresoraLocal> { new MapeoImpresoraLocal(MapeoImpresoraLocal.ID_IMPRESORA_VOUCHER_TC, null, MapeoImpresoraLocal.NOMBRE_IMPRESORA_FISCAL,
                                           "SMH250", null, "127.0.0.132", null, null, new global::MileLio.ImpresionFiscal.ImpresionFiscal().GetImprimibleID(), null) }, new EntityID<POS>(9032));

            // IsType demands the exact class, so a subclass of LAPOSWrapperIngenico would fail;
            // the using block disposes the validator.
            using (CreditValidator validador = branch.CreateCreditValidator())
                Assert.IsType<LAPOSWrapperIngenico>(validador);
        }

        [Fact]
        public void LAPOSApruebaLaCompraYAnulaSoloSuTicket()
        {
            // Passing null leaves no central switch address, since LAPOS uses the COM1 connection
            // path from Config.
            using (CreditValidator lapos = new LAPOSWrapperIngenico(Config(null)))
            {
                CreditValidatorResult compra = lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Compra, 150.5m));
                Assert.True(compra.Aprobado);
                Assert.Equal("VISA", compra.MileLioTarjetaCode);
                // Confirms the purchase under the same document number that the request carried as
                // NroDGI.
                Assert.True(lapos.ConfirmTransaction("A-0001", compra));

                // A reversal that points at a ticket never issued must be refused, while one that
                // points at the purchase's own ticket is approved.
                Assert.False(lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Reverso, 150.5m, "999999")).Aprobado);
                Assert.True(lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Reverso, 150.5m, compra.NroTicket)).Aprobado);
            }
        }

        [Fact]
        public void MOCAutorizaEnElSwitchConfirmaYRechazaDevolucionSinOriginal()
        {
            string url = "http://localhost:8741/MOC/";
            // The listener must be running before the MOC validator sends anything; the finally
            // block stops it even when an assertion fails.
            HttpListener sw = SwitchMOCStandIn.Start(url);
            try
            {
                using (CreditValidator moc = new MOCCreditValidator(Config(url)))
                {
                    CreditValidatorResult compra = moc.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Compra, 80m));
                    Assert.True(compra.Aprobado);
                    Assert.True(moc.ConfirmTransaction("A-0001", compra));

                    // Refunds are checked against the original: an unknown ticket is refused, 81
                    // against a purchase of 80 is refused, and 30 against that same purchase is
                    // approved.
                    Assert.False(moc.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Devolucion, 80m, "424242")).Aprobado);
                    Assert.False(moc.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Devolucion, 81m, compra.NroTicket)).Aprobado);
                    Assert.True(moc.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Devolucion, 30m, compra.NroTicket)).Aprobado);
                }
            }
            finally
            {
                sw.Stop();
            }
        }
    }
}
