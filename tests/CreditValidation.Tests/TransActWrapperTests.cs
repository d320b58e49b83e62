/*
 * Exercises TransActWrapper for approval, refusal, refunds and unmapped cards. Each test sets the
 * static TransActLIB.Lector value as the card read, then calls DoQuery with requests built by
 * Sale. CreateWrapper maps external card code 1 to VISA and currency 858 to UYU. Because Lector is
 * static, each test sets it before the query that depends on it.
 */
using System.Collections.Generic;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Exceptions.CreditValidation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.CreditValidation.TransAct;
using TransActLibVS2010;
using Xunit;

namespace MileLio.Tests.CreditValidation
{
    public class TransActWrapperTests
    {
        /// <summary>
        /// Mapping entry tagged with the external system name TransAct; only the codes and the
        /// entity kind vary.
        /// </summary>
        private class Mapeo : IMapeoCodigosSistema
        {
            public string NombreSistemaExterno => "TransAct";
            public string CodigoExterno { get; set; }
            public string DescripcionExterna => "";
            public string DatosAdicionales => "";
            public string CodigoMileLio { get; set; }
            public MapeCodigosSistemaTipoEntidad Entidad { get; set; }
            public long? IDSucursal => null;
        }

        private static TransActWrapper CreateWrapper()
        {
            return new TransActWrapper(new CreditValidatorConfig
            {
                Empresa = "10",
                Sucursal = "20",
                Caja = "30",
                DireccionIPServidorCentral = "127.0.0.1",
                ListaMapeos = new List<IMapeoCodigosSistema>
                {
                    new Mapeo { CodigoExterno = "1", CodigoMileLio = "VISA", Entidad = MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO },
                    new Mapeo { CodigoExterno = "858", CodigoMileLio = "UYU", Entidad = MapeCodigosSistemaTipoEntidad.MONEDA }
                }
            });
        }

        /// <summary>
        /// Builds a one-installment purchase in lower-case "uyu" on card "visa" unless another card
        /// code is given; tests turn it into a refund by changing Operacion.
        /// </summary>
        private static CreditValidatorParams Sale(decimal monto, string tarjeta = "visa")
        {
            return new CreditValidatorParams { Operacion = CreditValidatorParams.TipoOperacion.Compra, Monto = monto, MileLioMonedaCode = "uyu", TarjetaCod = tarjeta, Cuotas = 1, NroDGI = "A-1001" };
        }

        [Fact]
        public void ACardSaleIsApprovedOrRefused()
        {
            using (var wrapper = CreateWrapper())
            {
                TransActLIB.Lector = "4111111111111111=3012";
                // The amount 100.004 comes back as 100, and the result reports the mapped codes
                // VISA and UYU in upper case.
                var result = wrapper.DoQuery(Sale(100.004m));
                Assert.True(result.Aprobado);
                Assert.Equal("VISA", result.MileLioTarjetaCode);
                Assert.Equal("UYU", result.MileLioMonedaCode);
                Assert.Equal(100m, result.Monto);
                Assert.True(wrapper.ConfirmTransaction("1001", result));

                // A reader value differing only in the last card digit must be refused.
                TransActLIB.Lector = "4111111111111112=3012";
                Assert.False(wrapper.DoQuery(Sale(100)).Aprobado);
            }
        }

        [Fact]
        public void AVoidNeedsTheOriginalDocument()
        {
            using (var wrapper = CreateWrapper())
            {
                TransActLIB.Lector = "5555555555554444=3012";
                var sale = wrapper.DoQuery(Sale(50));
                var refund = Sale(50);
                refund.Operacion = CreditValidatorParams.TipoOperacion.Devolucion;
                // A refund without NroDocOriginal throws, and once the sale's ticket is set the
                // same request is approved.
                Assert.Throws<CreditValidationException>(() => wrapper.DoQuery(refund));
                refund.NroDocOriginal = sale.NroTicket;
                Assert.True(wrapper.DoQuery(refund).Aprobado);
            }
        }

        [Fact]
        public void ACardMissingFromTheMappingIsNotFound()
        {
            // AMEX has no TARJETA_CREDITO mapping, so the lookup fails with
            // TarjetaCreditoNotFoundException instead of a refusal.
            using (var wrapper = CreateWrapper())
                Assert.Throws<TarjetaCreditoNotFoundException>(() => wrapper.DoQuery(Sale(10, "AMEX")));
        }
    }
}
