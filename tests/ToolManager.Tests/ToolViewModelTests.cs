/*
 * Checks that a metric slotting saw, built by the program's model and view-model factories, takes
 * its secondary corner radius from profile parameters, held to half the flute length.
 */
namespace ToolManager.Tests
{
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.Resources;
    using ToolManager.Database.ViewModels;
    using Xunit;

    /// <summary>The tool editors' view models, as the program's view-model factory builds them.</summary>
    public class ToolViewModelTests
    {
        private readonly ProgramServices program = new ProgramServices();

        /// <summary>
        /// With FluteLength 8 the limit is 4, so a 1.5 radius comes back unchanged and a 6.0 radius
        /// comes back as 4.0.
        /// </summary>
        [Theory]
        [InlineData(1.5, 1.5)]
        [InlineData(6.0, 4.0)]
        public void ASlotMillTakesTheSecondaryCornerRadiusOfAProfileWithinHalfItsCuttingDepth(double profileRadius, double radius)
        {
            // The saw must get a slot mill view model, or the profile update below is never
            // reached.
            var saw = Assert.IsType<TlToolSlotMillViewModel>(
                this.program.ViewModels().GenerateViewModel(this.program.ToolTypes.GenerateModel(ToolTypeList.SlottingToolSaw, true)));

            saw.UpdateValuesFromProfileParams(new ToolProfileParams
            {
                IsMetric = true,
                ToolLength = 50,
                FluteLength = 8,
                PrimaryDiameter = 60,
                CornerType = CornerTypeList.CornerRadius,
                CornerRadius2 = profileRadius,
            });

            // The profile's corner type carries over as the secondary radius type.
            Assert.Equal(CornerTypeList.CornerRadius, saw.SecondaryRadiusType);
            Assert.Equal(radius, saw.SecondaryCornerRadius);
        }
    }
}
