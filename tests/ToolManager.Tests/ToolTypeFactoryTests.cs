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
        public void BuildsAMetricEndMillOfTheGivenType()
        {
            var factory = new ToolTypeFactory(new UnityContainer());

            var tool = Assert.IsType<TlToolEndmill>(factory.GenerateModel(ToolTypeList.BullNosedEndmill, true));

            Assert.Equal((int)ToolTypeList.BullNosedEndmill, tool.MCToolType);
            Assert.True(tool.IsMetric);
            Assert.Equal(12.0, tool.OverallDiameter);
            Assert.IsType<TlMillingOpParams>(tool.TlOpParams);
        }

        [Fact]
        public void BuildsAnInchRightHandedTapWithHolemakingParameters()
        {
            var factory = new ToolTypeFactory(new UnityContainer());

            var tap = Assert.IsType<TlToolThreading>(factory.GenerateModel(ToolTypeList.RightHandedTap, false));

            Assert.Equal((int)ToolTypeList.RightHandedTap, tap.MCToolType);
            Assert.False(tap.IsMetric);
            Assert.IsType<TlHolemakingOpParams>(tap.TlOpParams);
        }
    }
}
