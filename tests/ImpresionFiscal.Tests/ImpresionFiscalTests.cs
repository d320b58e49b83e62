/*
 * Exercises fiscal printing against a simulated printer that is looked up by the same address
 * handed to the printing code. Invoices, lines and payments are Moq mocks exposing only the
 * properties that are read. One test checks numbering, total and change on the printed paper, and
 * the other two check how paper and fiscal-memory states reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using hfl.argentina;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using Moq;
using Xunit;

namespace MileLio.Tests.ImpresionFiscal
{
    public class ImpresionFiscalTests
    {
        private static ParametrosAccesoImpresora Impresora(string direccion)
        {
            return new ParametrosAccesoImpresora { PrinterModelo = "SMH250", PinrterIP = direccion };
        }

        private static IFacturaLinea Linea(string sku, double cantidad, decimal precio)
        {
            var linea = new Mock<IFacturaLinea>();
            linea.SetupGet(x => x.CodigoSKU).Returns(sku);
            linea.SetupGet(x => x.TextoLinea).Returns(sku + " ARTICULO");
            linea.SetupGet(x => x.Cantidad).Returns(cantidad);
            linea.SetupGet(x => x.PrecioUnitarioImpuestoInc).Returns(precio);
            // TotalLinea is price times quantity, so line A1 gives 2 × 100 = 200.
            linea.SetupGet(x => x.TotalLinea).Returns(precio * (decimal)cantidad);
            linea.SetupGet(x => x.Impuesto).Returns(21m);
            return linea.Object;
        }

        [Fact]
        public void UnTiqueConDosItemsYUnPagoSaleNumeradoDeLaImpresora()
        {
            var pago = new Mock<IFacturaMedioPago>();
            pago.SetupGet(x => x.Descripcion).Returns("EFECTIVO");
            pago.SetupGet(x => x.TipoMPago).Returns(TipoMPago.Efectivo);
            pago.SetupGet(x => x.Monto).Returns(400m);
            pago.SetupGet(x => x.ValorCotizacion).Returns(1m);
            var factura = new Mock<IFactura>();
            factura.SetupGet(x => x.LineasReales).Returns(new List<IFacturaLinea> { Linea("A1", 2d, 100m), Linea("B2", 1d, 150.5m) });
            factura.SetupGet(x => x.IFacturaMediosPagoSinVales).Returns(new List<IFacturaMedioPago> { pago.Object });
            factura.SetupGet(x => x.TipoDocumentoCondicionIVA).Returns(CondicionIVA.NO_INSCRIPTO);
            factura.SetupGet(x => x.ValorCotizacion).Returns(1m);
            var impresion = new global::MileLio.ImpresionFiscal.ImpresionFiscal();

            // Two identical prints on the same printer must get consecutive numbers, 1 and then 2.
            RetornoPrintFactura primera = impresion.PrintFactura(factura.Object, 1, "", null, 3, Impresora("127.0.0.1"));
            RetornoPrintFactura segunda = impresion.PrintFactura(factura.Object, 1, "", null, 3, Impresora("127.0.0.1"));

            Assert.Equal("1", primera.Numero);
            Assert.Equal("2", segunda.Numero);
            Assert.Equal("0003", segunda.Serie);
            List<string> papel = ImpresoraHasar.En("127.0.0.1").Papel;
            // The total is 200 + 150.50 = 350.50. Paying 400 in cash leaves change of 49.50.
            Assert.Contains("TOTAL 350.50", papel);
            Assert.Contains("SU VUELTO 49.50", papel);
            Assert.True(impresion.LastDocumentPrintedOK(Impresora("127.0.0.1")));
        }

        [Fact]
        public void UnaImpresoraSinPapelEsUnErrorDeEstado()
        {
            // Setting the out-of-paper flag on the simulated printer makes StatusRequest fail with
            // that state in its message.
            ImpresoraHasar.En("localhost").FaltaPapelReceipt = true;

            Exception error = Assert.ThrowsAny<Exception>(() => new global::MileLio.ImpresionFiscal.ImpresionFiscal().StatusRequest(Impresora("localhost")));

            Assert.Contains("Error en impresora Fiscal: SIN_PAPEL_TICKETS", error.Message);
        }

        [Fact]
        public void UnErrorDeMemoriaFiscalSeInformaComoTal()
        {
            ImpresoraHasar impresora = ImpresoraHasar.En("memoria-fiscal");
            // The Z reports are filled up to capacity, so the status reports a fiscal-memory error
            // instead of throwing.
            while (impresora.Zetas.Count < ImpresoraHasar.CAPACIDAD_ZETAS)
                impresora.Zetas.Add(Tuple.Create(impresora.Zetas.Count + 1, DateTime.Today, 0m));

            var status = new global::MileLio.ImpresionFiscal.ImpresionFiscal().StatusRequest(Impresora("memoria-fiscal"));

            Assert.Equal(Hasar.StatusFiscal.ERROR_MEMORIA_FISCAL, status.StatusFiscal);
        }
    }
}
