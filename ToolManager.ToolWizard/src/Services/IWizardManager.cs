using ToolManager.Shared.Models;
using ToolManager.Shared.Services;
using ToolManager.ToolWizard.Models;

namespace ToolManager.ToolWizard.Services
{
    /// <summary>
    ///     Initializes and launches the wizards of this module.
    /// </summary>
    public interface IWizardManager
    {
        /// <summary>
        /// Runs the tool wizard and returns its result. The calculator is passed in so the wizard
        /// can work out feeds and speeds.
        /// </summary>
        ToolServiceReturn LaunchToolWizard(IFeedSpeedCalculator feedSpeedCalculator, ToolWizardParameters parameters);

        HolderServiceReturn LaunchHolderWizard(HolderWizardParameters parameters);

        /// <summary>
        /// Prepares the wizard UI ahead of the first launch.
        /// </summary>
        void PreInitializeUI();
    }
}
