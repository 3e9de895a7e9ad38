/*
 * Sets up the holder's property page on top of the shared property page logic, choosing the wizard
 * title by whether the holder is being created or edited.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ViewModels;
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels.HolderPages
{
    public sealed class HolderPropertyPageViewModel : PropertyPageViewModel
    {
        public HolderPropertyPageViewModel(IApplicationOptionsManager optionsManager, IHelpBrowser helpBrowser,
            ICatalogDataManager catalogDataManager, ICatalogDataEditor catalogDataEditor,
            TlHolderViewModel holder, bool isCreating)
            : base(optionsManager, helpBrowser, catalogDataManager, catalogDataEditor, holder)
        {
            WizardPageTitle = isCreating ? WizardStrings.HolderWizardTitle_Text : WizardStrings.EditHolderWizardTitle_Text;
            PropertyTopText = ApplicationStrings.HolderPropertyTopLabel;
            // Only a newly created holder gets a generated name; an edited holder keeps its
            // existing name.
            if (isCreating)
                holder.AutoGenerateName();
        }
    }
}
