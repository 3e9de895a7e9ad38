using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.ViewModels.HolderPages;
using ToolManager.ToolWizard.ViewModels.LiveCenterPages;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Services
{
    /// <summary>
    ///     Generates the view models for the pages of the tool, holder and live-centre wizards.
    /// </summary>
    public interface IToolWizardPageFactory
    {
        /// <summary>
        /// Builds the page view model for the given tool type around an existing tool view model.
        /// </summary>
        ToolWizardPageViewModel GenerateToolWizardPageViewModel(ToolTypeList type, TlToolViewModel toolViewModel);

        HolderDefinePageViewModel GenerateHolderWizardPageViewModel(TlHolderViewModel holderViewModel);

        LiveCenterDefinePageViewModel GenerateLiveCenterWizardPageViewModel(TlHolderLatheLiveCenterViewModel liveCenterViewModel);
    }
}
