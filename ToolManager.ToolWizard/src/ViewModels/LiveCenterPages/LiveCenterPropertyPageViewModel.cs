using System.Runtime.CompilerServices;

using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;

using ToolManager.Database.Services;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels.LiveCenterPages
{
    public sealed class LiveCenterPropertyPageViewModel : PropertyPageViewModel
    {
        private readonly PropertyObserver<TlHolderLatheLiveCenterViewModel> observer;

        private readonly int addToOffset;
   
        public LiveCenterPropertyPageViewModel(IApplicationOptionsManager optionsManager,
                                           IHelpBrowser helpBrowser,
                                           ICatalogDataManager catalogDataManager,
                                           Database.Services.CatalogDataEditor.ICatalogDataEditor catalogDataEditor,
                                           TlHolderLatheLiveCenterViewModel item,
                                           bool isCreating,
                                           int addToOffset)
            : base(optionsManager, helpBrowser, catalogDataManager, catalogDataEditor, item)
        {
            this.addToOffset = addToOffset; // Apply offset numbers (user pref)
            this.WizardPageTitle = isCreating ? WizardStrings.LiveCenterWizardTitle_Text : WizardStrings.EditLiveCenterWizardTitle_Text;
            this.PropertyTopText = WizardStrings.LiveCenterPropertiesTopLabel_Text;
            this.observer = new PropertyObserver<TlHolderLatheLiveCenterViewModel>(item);
            this.observer.RegisterHandler(p => p.ToolNumber, p => this.RaisePropertyChanged("ToolNumber")); // Needed this to explicitly apply offset #
            // Only a new holder is auto-named, so an edited holder keeps its existing name.
            if (isCreating)
            {
                item.AutoGenerateName();
            }
        }

        /// <summary>
        /// Intercepts every property notification, but only ToolNumber triggers the offset update,
        /// which runs before the notification is passed on. Example: ToolNumber 5 with addToOffset
        /// 100 sets ToolOffsetNumber to 105.
        /// </summary>
        protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var viewModel = this.EntitySelected as TlHolderLatheLiveCenterViewModel;

            if (propertyName == "ToolNumber" && viewModel != null)
            {
                viewModel.ToolOffsetNumber = viewModel.ToolNumber + addToOffset;
            }

            base.RaisePropertyChanged(propertyName);
        }
    }
}
