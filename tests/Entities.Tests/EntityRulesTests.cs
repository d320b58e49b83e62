/*
 * Unit tests of entity logic that needs no database: VAT per rate on a Factura after its total
 * discount, how two discounts combine, and how a tracked entity's ChangeTracker records collection
 * and property changes.
 */
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.Entities
{
    public class EntityRulesTests
    {
        [Fact]
        public void FacturaIvaPorTasaAplicaDescuentoYRedondeaADosCifras()
        {
            var factura = new Factura();
            factura.Lineas.Add(new FacturaLinea { Impuesto = 22, TotalLinea = 122m });
            factura.Lineas.Add(new FacturaLinea { Impuesto = 10, TotalLinea = 55.55m });
            factura.DescuentoTotalPorcentaje = 10;

            // 22 * 0.9 = 19.8; 5.05 * 0.9 = 4.545 -> redondeo bancario a 4.54
            Assert.Equal(19.80m, factura.GetTotalIVA(22));
            Assert.Equal(4.54m, factura.GetTotalIVA(10));
            // Discounts of 10% and 20% combine as 1 − 0.9 × 0.8 = 0.28, that is 28%, not 30%.
            Assert.Equal(28m, Factura.MultipicarDescuentos(10, 20));
        }

        [Fact]
        public void ColeccionTrackeadaAnulaAltaSeguidaDeBaja()
        {
            var tipo = new TipoCarton();
            // Starts from Unchanged so that the later edits count as changes.
            tipo.MarkAsUnchanged();
            var carton = new Carton();

            tipo.Cartons.Add(carton);
            // Adding to the collection also sets the back-reference on the carton.
            Assert.Same(tipo, carton.TipoCarton);
            Assert.Contains(carton, tipo.ChangeTracker.ObjectsAddedToCollectionProperties["Cartons"]);

            tipo.Cartons.Remove(carton);
            // Adding the same carton and then removing it leaves no entry in either list, not a
            // pair that cancels out.
            Assert.False(tipo.ChangeTracker.ObjectsAddedToCollectionProperties.ContainsKey("Cartons"));
            Assert.False(tipo.ChangeTracker.ObjectsRemovedFromCollectionProperties.ContainsKey("Cartons"));

            tipo.Nombre = "Caja chica";
            // Setting a scalar property moves the tracker to Modified and keeps the old value
            // under the property name.
            Assert.Equal(ObjectState.Modified, tipo.ChangeTracker.State);
            Assert.True(tipo.ChangeTracker.OriginalValues.ContainsKey("Nombre"));
        }
    }
}
