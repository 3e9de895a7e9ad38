/*
 * Checks that initialize succeeds once the shared test folder exists, and that the last value in
 * ToolWizardLauncherNative.Reported is OpenResult.Success as an int.
 */
namespace ToolManager.Tests
{
    using System.Linq;
    using System.Reflection;
    using Launcher = ToolManager.ToolWizardLauncher.ToolWizardLauncher;
    using ToolManager.ToolWizardLauncher;
    using Xunit;

    public class LauncherTests
    {
        [Fact]
        public void InitializeThroughTheRealServerReportsSuccessToTheHost()
        {
            Assert.NotNull(TestDatabases.SharedFolder);
            var launcher = new Launcher();
            // Reflection calls the private static m_open with 0 before initialize; GetMethod gives
            // null if it is renamed.
            typeof(Launcher)
                .GetMethod("m_open", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 0 });

            Assert.True(launcher.initialize());
            Assert.Equal((int)Launcher.OpenResult.Success, ToolWizardLauncherNative.Reported.Last());
        }
    }
}
