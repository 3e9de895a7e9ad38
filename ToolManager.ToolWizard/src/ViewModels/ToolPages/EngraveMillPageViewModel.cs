/*
 * Runs the wizard page for engraving mills, with the selected tool viewed as an endmill model.
 * While a new tool is being created, a cutting-diameter edit copies OverallDiameter into the
 * shoulder and arbor diameters. That copying stops once the shank diameter is edited. A
 * cutting-length edit makes sure the shoulder is at least as long as the cutting depth.
 */
using System.Windows;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;

using ToolManager.Database.Services;

using ToolManagerResx = ToolManager.Database.Resources.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class EngraveMillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Becomes true on the first ShankDiameter edit and is never reset in this class. From then
        /// on, diameter edits leave the shoulder and arbor diameters alone.
        /// </summary>
        private bool arborModified;

        public EngraveMillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingEngrave_Label);

            this.arborModified = false;
        }

        public TlToolEndmillViewModel EngraveMillObject => EntitySelected as TlToolEndmillViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingDiameter":
                    // This applies only while creating and before any shank edit: an
                    // OverallDiameter of 0.125 becomes both the shoulder and arbor diameter. When
                    // an existing tool is edited, nothing is copied.
                    if (!arborModified && IsCreating)
                    {
                        this.EngraveMillObject.ShoulderDiameter = this.EngraveMillObject.OverallDiameter;
                        this.EngraveMillObject.ArborDiameter = this.EngraveMillObject.OverallDiameter;
                    }
                    break;
                case "ShankDiameter":
                    arborModified = true;
                    break;
                case "CuttingLength":
                    // For example, a depth of 0.2 with a shoulder of 0.15 sets the shoulder to
                    // 0.2, while a shoulder that is already longer is left as it is.
                    if (this.EngraveMillObject.CuttingDepth > this.EngraveMillObject.ShoulderLength)
                        this.EngraveMillObject.ShoulderLength = this.EngraveMillObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
