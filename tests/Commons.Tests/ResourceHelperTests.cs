using MileLio.Commons.Utils;
using Xunit;

namespace MileLio.Commons.Tests
{
    public class ResourceHelperTests
    {
        [Fact]
        public void Display_names_come_from_the_entity_then_the_common_property_resources()
        {
            // "ChequeEmitido_Numero" is an entity property; "Activo" only exists as the common "Property_Activo".
            Assert.Equal("[Numero,Activo]", ResourceHelper.GetPropertiesDisplayName("ChequeEmitido", "Numero", "Activo"));
            // The entity name comes out as its display text, while the property name is used as
            // given.
            Assert.Equal("Cheque emitido: Numero", ResourceHelper.FormatMessage("{0}: {1}", "ChequeEmitido", "Numero"));
        }
    }
}
