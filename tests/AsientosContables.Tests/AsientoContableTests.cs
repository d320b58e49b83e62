/*
 * Tests for the accounting entries of AsientosCommon. Each test builds an AsientoContable from
 * lines made by Linea and checks balancing, rounding, the file round trip and summarizing against
 * hand-worked amounts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileLio.AsientosCommon;
using Xunit;

namespace MileLio.AsientosContables.Tests
{
    public class AsientoContableTests
    {
        /// <summary>
        /// Puts the same amount in both ImporteMO and ImporteML, with currency UYU and empty
        /// auxiliary and cost centre, so two lines differ only in account, side, amount and
        /// comment.
        /// </summary>
        private static AsientoContableLN Linea(string cta, bool esDebe, decimal importe, string comentarios = "Ventas")
        {
            return new AsientoContableLN { Cta = cta, Comentarios = comentarios, EsDebe = esDebe, NombreAuxiliar = "", Auxiliar = "", CC = "", CodMoneda = "UYU", ImporteMO = importe, ImporteML = importe };
        }

        [Fact]
        public void Entry_balances_rounds_and_round_trips_through_a_file()
        {
            var asiento = new AsientoContable(15, new DateTime(2024, 3, 31), "CENTRO");
            // A debit of 100.004 against credits of 80 + 20 = 100 leaves a difference of 0.004.
            // The test expects this to count as balanced, and expects rounding to two decimals to
            // bring the debit to 100.
            asiento.Lineas.Add(Linea("1101", true, 100.004m));
            asiento.Lineas.Add(Linea("4101", false, 80m));
            asiento.Lineas.Add(Linea("2201", false, 20m));

            Assert.True(asiento.AsientoBalancea());
            asiento.RedondearLineas(2);
            Assert.Equal(100m, asiento.Lineas[0].ImporteML);

            string file = Path.GetTempFileName();
            try
            {
                asiento.ExportToFile(file);
                var leido = AsientoContable.ReadFromFileFile(file);

                Assert.Equal(new DateTime(2024, 3, 31), leido.Fecha);
                Assert.Equal("P", leido.FlagBalancea);
                Assert.Equal("CENTRO", leido.Sucursal);
                Assert.Equal(15, leido.IDCierreCaja);
                Assert.Equal(3, leido.Lineas.Count);
                // The expected order puts the two credit lines, in the order they were added,
                // ahead of the debit line.
                Assert.Equal(new[] { "4101", "2201", "1101" }, leido.Lineas.Select(x => x.Cta));
                Assert.Equal(0m, leido.DiferenciaDebeHaber());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Unbalanced_entry_is_flagged_and_only_small_differences_are_rounded()
        {
            var asiento = new AsientoContable(new DateTime(2024, 3, 1), "CENTRO");
            asiento.Lineas.Add(Linea("1101", true, 100.03m));
            asiento.Lineas.Add(Linea("4101", false, 100m));

            Assert.False(asiento.AsientoBalancea());
            // Credits of 100 minus debits of 100.03 give -0.03, which is expected to be small
            // enough to call for a two-decimal rounding adjustment.
            Assert.Equal(-0.03m, asiento.DiferenciaDebeHaber());
            Assert.True(asiento.NecesitaAjustarRedondeo(2));

            // Only ImporteML changes here, and a difference of 10 is expected to be too large for
            // a rounding adjustment.
            asiento.Lineas[0].ImporteML = 110m;
            Assert.False(asiento.NecesitaAjustarRedondeo(2));
        }

        [Fact]
        public void SumarizarLineas_groups_equal_lines_and_nets_the_given_accounts()
        {
            var asiento = new AsientoContable(new DateTime(2024, 3, 1), "CENTRO");
            asiento.Lineas.Add(Linea("4101", false, 30m));
            asiento.Lineas.Add(Linea("4101", false, 70m));
            asiento.Lineas.Add(Linea("1101", true, 100m));
            asiento.Lineas.Add(Linea("9901", true, 5m, "Redondeo"));
            asiento.Lineas.Add(Linea("9901", false, 2m, "Redondeo"));

            // Account 4101 is not in the list, yet its 30 and 70 are expected to merge into one
            // line of 100. The 9901 debit of 5 and credit of 2 are expected to net to a debit of 3
            // that keeps its comment.
            asiento.SumarizarLineas(new List<string> { "9901" });

            Assert.Equal(100m, asiento.Lineas.Single(x => x.Cta == "4101").ImporteML);
            var neto = asiento.Lineas.Single(x => x.Cta == "9901");
            Assert.True(neto.EsDebe);
            Assert.Equal(3m, neto.ImporteML);
            Assert.Equal("Redondeo", neto.Comentarios);
        }
    }
}
