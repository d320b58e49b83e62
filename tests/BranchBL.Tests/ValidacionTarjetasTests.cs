using System.Collections.Generic;
using System.Net;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.CreditValidation.LAPOS;
using MileLio.CreditValidation.MOC;
using MileLio.Stubs.MOC;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    public class ValidacionTarjetasTests
    {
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

        private static CreditValidatorParams Operacion(CreditValidatorParams.TipoOperacion tipo, decimal monto, string original = null)
        {
            return new CreditValidatorParams { Operacion = tipo, Monto = monto, MileLioMonedaCode = "UYU", TarjetaCod = "visa", Cuotas = 1, NroDGI = "A-0001", NroDocOriginal = original };
        }

        [Fact]
        public void LAPOSApruebaLaCompraYAnulaSoloSuTicket()
        {
            using (CreditValidator lapos = new LAPOSWrapperIngenico(Config(null)))
            {
                CreditValidatorResult compra = lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Compra, 150.5m));
                Assert.True(compra.Aprobado);
                Assert.Equal("VISA", compra.MileLioTarjetaCode);
                Assert.True(lapos.ConfirmTransaction("A-0001", compra));

                Assert.False(lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Reverso, 150.5m, "999999")).Aprobado);
                Assert.True(lapos.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Reverso, 150.5m, compra.NroTicket)).Aprobado);
            }
        }

        [Fact]
        public void MOCAutorizaEnElSwitchConfirmaYRechazaDevolucionSinOriginal()
        {
            string url = "http://localhost:8741/MOC/";
            HttpListener sw = SwitchMOCStandIn.Start(url);
            try
            {
                using (CreditValidator moc = new MOCCreditValidator(Config(url)))
                {
                    CreditValidatorResult compra = moc.DoQuery(Operacion(CreditValidatorParams.TipoOperacion.Compra, 80m));
                    Assert.True(compra.Aprobado);
                    Assert.True(moc.ConfirmTransaction("A-0001", compra));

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
