namespace ToolManager.Tests
{
    using ToolManager.Database.Resources;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ValidityChecking;
    using Xunit;

    public class ToolValidityCheckerTests
    {
        [Fact]
        public void AcceptsANewFlatEndMill()
        {
            var endmill = new TlToolEndmill(ToolTypeList.FlatEndmill, false);

            ToolValidityChecker.CheckToolValidity(endmill);
        }

        [Fact]
        public void RejectsACuttingDepthLongerThanTheTool()
        {
            var endmill = new TlToolEndmill(ToolTypeList.FlatEndmill, false);
            endmill.CuttingDepth = endmill.OverallLength + 1.0;

            var error = Assert.Throws<InvalidToolException>(() => ToolValidityChecker.CheckToolValidity(endmill));

            Assert.Equal(InvalidToolCode.IllegalFluteLength, error.ErrorCode);
        }
    }
}
