/*
 * Tests ExploradorClase, which lists the members of a type that rules may use, driven by the
 * RuleProperty and RuleFunction attributes on the small classes nested here and on the real
 * Factura entity.
 */
using System.Linq;
using Brilania.PromocionesCommons.Attributes;
using MileLio.Commons.ClassExplorerUtils;
using MileLio.Entities;
using Xunit;

namespace RuleEngine.Tests
{
    public class ExploradorClaseTests
    {
        [RuleProperty(Description = "Cliente")]
        public class Cliente { }

        /// <summary>
        /// Venta covers each case once: a plain int, an int marked Ignore, an attributed
        /// class-typed property, an unmarked property of its own type, and one marked and one
        /// unmarked method.
        /// </summary>
        public class Venta
        {
            public int Cantidad { get; set; }
            [RuleProperty(Ignore = true)]
            public int Interno { get; set; }
            [RuleProperty(Description = "Quién compra")]
            public Cliente Comprador { get; set; }
            public Venta Otra { get; set; }

            [RuleFunction(Description = "Suma", ParamsDesc = new[] { "valor" })]
            public decimal Sumar(decimal valor) { return Cantidad + valor; }
            public decimal NoMarcada() { return 0; }
        }

        [Fact]
        public void ListsOnlyTheMembersRulesMayUse()
        {
            var explorador = new ExploradorClase(typeof(Venta));

            // Interno is left out because of Ignore; among the class-typed properties only
            // Comprador is listed, not Otra.
            Assert.Equal(new[] { "Cantidad" }, explorador.getPropiedadesBasicas().Select(x => x.Name).ToArray());
            var compleja = explorador.getPropiedadesComplejas().Single();
            Assert.Equal("Comprador", compleja.Name);
            Assert.Equal("Quién compra", compleja.Description);
            var funcion = explorador.GetObjectFunctionsForRule().Single();
            // The function is described by its name and parameter type names.
            Assert.Equal("Sumar(Decimal)", funcion.ToString());
            Assert.Equal("valor", funcion.getParamsDescriptions());

            // The lower-case "sumar" still finds Sumar, so the lookup ignores case: 5 + 2 = 7.
            Assert.Equal(7m, ExploradorClase.InvokeMethod(new Venta { Cantidad = 5 }, "sumar", new object[] { 2m }));
        }

        [Fact]
        public void ListsTheBasicPropertiesOfFacturaForTheRuleEditor()
        {
            // Factura also holds a System.Windows.Media.Brush (ComisionVendedorColorReal): listing must still work under Mono.
            var nombres = new ExploradorClase(typeof(Factura)).getPropiedadesBasicas().Select(x => x.Name).ToList();

            Assert.Contains("ComisionVendedor", nombres);
            Assert.Contains("FechaVencimiento", nombres);
            Assert.Contains("POSNumero", nombres);
            // The Brush property is left out of the basic list.
            Assert.DoesNotContain("ComisionVendedorColorReal", nombres);
        }
    }
}
