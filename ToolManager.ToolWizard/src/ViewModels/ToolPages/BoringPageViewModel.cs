/*
 * Runs the wizard page for boring tools. It sets the page title and exposes the selected tool as a
 * boring view model. It also maps that tool's radius type to and from a two-state corner selector,
 * and a property observer keeps the selector refreshed when the radius type changes. Field edits
 * pass through the base validation first; after that, a cutting-length edit makes sure the
 * shoulder is at least as long as the cutting depth.
 */
using System.Windows;

using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using ToolManager.Database.Services;
using ToolManager.Database.ToolDatabase;

using ToolManagerResx = ToolManager.Database.Resources.Resources;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class BoringPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Watches the tool object that BoringObject returns when the constructor runs, and turns
        /// its TlRadiusType changes into CornerType notifications.
        /// </summary>
        private readonly PropertyObserver<TlToolBoringViewModel> toolObserver;

        public BoringPageViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator, 
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingBoring_Label);

            toolObserver = new PropertyObserver<TlToolBoringViewModel>(this.BoringObject);
            // The CornerType setter only writes TlRadiusType. The notification that refreshes the
            // selector comes from this handler.
            toolObserver.RegisterHandler(t => t.TlRadiusType, t => RaisePropertyChanged("CornerType"));
        }

        public TlToolBoringViewModel BoringObject => ToolSelected as TlToolBoringViewModel;

        /// <summary>
        /// Gives a two-state view of TlRadiusType: NoCornerRadius reads as 0 and CornerRadius reads
        /// as 1. Any other radius type, such as FullRadius, also reads as 0.
        /// </summary>
        public short CornerType
        {
            get
            {
                switch (BoringObject.TlRadiusType)
                {
                    case Database.Resources.CornerTypeList.NoCornerRadius:
                        return 0; // "Square"
                    case Database.Resources.CornerTypeList.CornerRadius:
                        return 1; // "Radius"
                    default: // Assume Flat
                        return 0; // "Square"
                }
            }
            set
            {
                // Only the value 1 selects CornerRadius. A value of 0, 2 or anything else stores
                // NoCornerRadius.
                if (value == 1) // Radius
                {
                    BoringObject.TlRadiusType = Database.Resources.CornerTypeList.CornerRadius;
                }
                else // assume Square
                {
                    BoringObject.TlRadiusType = Database.Resources.CornerTypeList.NoCornerRadius;
                }
            }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    // For example, a depth of 1.25 with a shoulder of 1.0 raises the shoulder to
                    // 1.25, while a shoulder of 1.5 is left as it is.
                    if (this.BoringObject.CuttingDepth > this.BoringObject.ShoulderLength)
                        this.BoringObject.ShoulderLength = this.BoringObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
