/*
 * Checks that ToolTypeFactory, given only an empty UnityContainer, builds the entity class, tool
 * type, unit system and operation parameters that match each requested tool type and metric flag.
 */
namespace ToolManager.Tests
{
    using ToolManager.Database.Resources;
    using ToolManager.Database.Services;
    using ToolManager.Database.ToolDatabase;
    using Unity;
    using Xunit;

    public class ToolTypeFactoryTests
    {
        [Fact]
        public void BuildsANewToolEntityOfTheGivenTypeAndUnits()
        {
            var factory = new ToolTypeFactory(new UnityContainer());

            var endmill = Assert.IsType<TlToolEndmill>(factory.GenerateModel(ToolTypeList.BullNosedEndmill, true));
            var tap = Assert.IsType<TlToolThreading>(factory.GenerateModel(ToolTypeList.RightHandedTap, false));

            Assert.Equal((int)ToolTypeList.BullNosedEndmill, endmill.MCToolType);
            Assert.True(endmill.IsMetric);
            // The new metric bull-nosed end mill is expected to carry an overall diameter of 12.0
            // already.
            Assert.Equal(12.0, endmill.OverallDiameter);
            Assert.IsType<TlMillingOpParams>(endmill.TlOpParams);
            Assert.Equal((int)ToolTypeList.RightHandedTap, tap.MCToolType);
            Assert.False(tap.IsMetric);
            Assert.IsType<TlHolemakingOpParams>(tap.TlOpParams);
        }
    }
}
