/*
 * Checks FacturacionCommonMgr totals and payment signs on in-memory entities only, with no
 * database.
 */
using MileLio.Common.BL;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.BranchBL
{
    public class FacturacionCommonMgrTests
    {
        [Fact]
        public void TotalesDeFacturaConDescuentosDeLineaYDeFactura()
        {
            var factura = new Factura { Descuento = 10 };
            factura.Lineas.Add(new FacturaLinea { PrecioUnitario = 100m, Cantidad = 2, Impuesto = 22, Descuento = 10 });
            factura.Lineas.Add(new FacturaLinea { PrecioUnitario = 50m, Cantidad = 1, Impuesto = 10 });

            new FacturacionCommonMgr(null, new Usuario(), null, null).CalculateFacturaTotals(factura, true);

            // First row: 100 x 2 = 200, less 10% = 180, plus 22% = 219.60. Second row: 50 plus 10%
            // = 55. Monto, 274.60, is the sum of the two rows.
            Assert.Equal(219.60m, factura.Lineas[0].TotalLinea);
            Assert.Equal(274.60m, factura.Monto);
            // The invoice-level 10% applies afterwards: 274.60 x 0.9 = 247.14, taxes (39.60 + 5) x
            // 0.9 = 40.14, and net (180 + 50) x 0.9 = 207.
            Assert.Equal(247.14m, factura.TotalFinalIVAIncl);
            Assert.Equal(40.14m, factura.TotalImpuestos);
            Assert.Equal(207.00m, factura.TotalNeto);
        }

        [Fact]
        public void MedioDePagoDeUnaDevolucionVaConSignoNegativo()
        {
            var devolucion = new Factura { TipoDocumento = new TipoDocumento { EsDevolucion = true } };
            var medio = new FacturaMedioPago { Monto = 40m };
            devolucion.MediosPago.Add(medio);

            // EsDevolucion on the owning invoice's type turns the 40 into -40.
            Assert.Equal(-40m, medio.GetMontoSigned());
        }
    }
}
