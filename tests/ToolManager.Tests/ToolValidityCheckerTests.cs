/*
 * These tests run ToolValidityChecker.CheckToolValidity on a tool that passes, then break one
 * dimension and expect an InvalidToolException with a specific code. A passing check is simply one
 * that does not throw. The tools are sized in inches.
 */
namespace ToolManager.Tests
{
    using ToolManager.Database.Resources;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ValidityChecking;
    using Xunit;

    public class ToolValidityCheckerTests
    {
        [Fact]
        public void AcceptsAGoodFlatEndMillAndRejectsItWithACuttingDepthLongerThanTheTool()
        {
            var endmill = FlatEndMill();
            // The check has no return value, so getting past this line is the pass.
            ToolValidityChecker.CheckToolValidity(endmill);

            // A 5 in flute is longer than the 4 in tool, which gives IllegalFluteLength.
            endmill.CuttingDepth = 5.0;
            var error = Assert.Throws<InvalidToolException>(() => ToolValidityChecker.CheckToolValidity(endmill));

            Assert.Equal(InvalidToolCode.IllegalFluteLength, error.ErrorCode);
        }

        [Fact]
        public void RejectsAnNptThreadMillWhoseThreadIsDeeperThanItsRadius()
        {
            var threadMill = new TlToolThreading
            {
                MCToolType = (int)ToolTypeList.ThreadMill,
                TlThreadShape = (int)ThreadShapeList.NPT,
                ThreadPitch = 0.1,
                OverallLength = 4.0,
                ShoulderLength = 1.2,
                CuttingDepth = 1.0,
                OverallDiameter = 0.5,
                ArborDiameter = 0.5,
                ShoulderDiameter = 0.5,
                NeckDiameter = 0.5,
            };
            // At a 0.1 in pitch the NPT thread mill's thread fits within its radius, so the check
            // passes.
            ToolValidityChecker.CheckToolValidity(threadMill);

            // A 0.3 in pitch cuts a thread deeper than the 0.25 in radius.
            threadMill.ThreadPitch = 0.3;
            var error = Assert.Throws<InvalidToolException>(() => ToolValidityChecker.CheckToolValidity(threadMill));

            Assert.Equal(InvalidToolCode.ThreadPitchTooLargeForDiameter, error.ErrorCode);
        }

        /// <summary>
        /// A 1/2 in flat end mill, 4 in long, with a 1 in flute below a 1.2 in shoulder.
        /// </summary>
        private static TlToolEndmill FlatEndMill()
        {
            // All four diameters are equal at 0.5 in, so only the lengths separate a good tool
            // from a bad one.
            return new TlToolEndmill
            {
                MCToolType = (int)ToolTypeList.FlatEndmill,
                OverallLength = 4.0,
                ShoulderLength = 1.2,
                CuttingDepth = 1.0,
                OverallDiameter = 0.5,
                ArborDiameter = 0.5,
                ShoulderDiameter = 0.5,
                NeckDiameter = 0.5,
            };
        }
    }
}
