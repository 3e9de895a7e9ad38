/*
 * Runs the wizard page for dovetail mills, with the selected tool viewed as an endmill model. It
 * exposes a two-state corner selector over the tool's radius type. After the base validation, a
 * cutting-length edit makes sure the shoulder is at least as long as the cutting depth.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;

using ToolManager.Database.Services;

using ToolManagerResx = ToolManager.Database.Resources.Resources;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class DoveMillPageViewModel : ToolWizardPageViewModel
    {
        public DoveMillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingDoveMill_Label);
        }

        public TlToolEndmillViewModel DovetailObject => EntitySelected as TlToolEndmillViewModel;

        /// <summary>
        /// NoCornerRadius reads as 0 and CornerRadius as 1. Any other radius type, such as
        /// FullRadius, also reads as 0, so the selector cannot show a third state.
        /// </summary>
        public short CornerType
        {
            get
            {
                switch (DovetailObject.TlRadiusType)
                {
                    case Database.Resources.CornerTypeList.NoCornerRadius:
                        return 0; // "Square"
                    case Database.Resources.CornerTypeList.CornerRadius:
                        return 1; // "Radius"
                    default: // Assume Flat
                        return 0; // "Square"
                }
            }
            // Only the value 1 stores CornerRadius; any other value stores NoCornerRadius. Nothing
            // in this class raises a CornerType change notification after the write.
            set
            {
                if (value == 1) // Radius
                {
                    DovetailObject.TlRadiusType = Database.Resources.CornerTypeList.CornerRadius;
                }
                else // assume Square
                {
                    DovetailObject.TlRadiusType = Database.Resources.CornerTypeList.NoCornerRadius;
                }
            }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    if (this.DovetailObject.CuttingDepth > this.DovetailObject.ShoulderLength)
                        this.DovetailObject.ShoulderLength = this.DovetailObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
