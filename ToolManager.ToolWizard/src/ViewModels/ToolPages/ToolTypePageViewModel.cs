/*
 * Holds the tool type chosen on the wizard's type page, starting at a flat end mill, and notifies
 * the view only when the selection actually changes.
 */
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class ToolTypePageViewModel : WizardPageViewModel
    {
        private ToolTypeList selectedType;

        public ToolTypePageViewModel()
        {
            WizardPageTitle = WizardStrings.ToolWizardTitle_Generic_Text;
            SelectedType = ToolTypeList.FlatEndmill;
        }

        public ToolTypeList SelectedType
        {
            get { return selectedType; }
            set
            {
                // Assigning the type that is already selected raises no notification.
                if (selectedType != value)
                {
                    selectedType = value;

                    RaisePropertyChanged(nameof(SelectedType));
                }
            }
        }
    }
}
