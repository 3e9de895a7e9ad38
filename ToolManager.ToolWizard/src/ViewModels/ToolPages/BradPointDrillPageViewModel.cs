/*
 * Runs the wizard page for brad point drills and keeps related dimensions consistent as the user
 * edits. While a new tool is being created, a diameter edit copies OverallDiameter into the
 * shoulder and arbor diameters. That copying stops once the shank diameter has been edited. A
 * cutting-length edit makes sure the shoulder is at least as long as the cutting depth. The page
 * can also fill several dimensions and the naming seed in one pass from the attributes of an XML
 * element.
 */
using System.Windows;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using System.Xml;

using ToolManager.Database.Services;
using ToolManager.Database.Services.ToolManagerWarning;

using ToolManagerResx = ToolManager.Database.Resources.Resources;
using System;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class BradPointDrillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Becomes true on the first ShankDiameter edit and is never reset in this class. From then
        /// on, diameter edits stop overwriting the shoulder and arbor diameters.
        /// </summary>
        private bool arborModified;

        public BradPointDrillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, IToolManagerWarning toolWizardWarning, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.ToolWizardWarning = toolWizardWarning;

            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingBradptDrill_Label);

            this.arborModified = false;
        }

        public TlToolDrillViewModel BradPointDrillObject => EntitySelected as TlToolDrillViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingDiameter":
                    // This copy happens only while creating a tool and before any shank edit: an
                    // OverallDiameter of 6.0 makes both the shoulder and arbor diameters 6.0. When
                    // an existing tool is edited, nothing is copied.
                    if (!arborModified && IsCreating)
                    {
                        BradPointDrillObject.ShoulderDiameter = BradPointDrillObject.OverallDiameter;
                        BradPointDrillObject.ArborDiameter = BradPointDrillObject.OverallDiameter;
                    }
                    break;
                case "ShankDiameter":
                    arborModified = true;
                    break;
                case "CuttingLength":
                    // For example, a depth of 0.75 with a shoulder of 0.5 raises the shoulder to
                    // 0.75, while a longer shoulder is left as it is.
                    if (this.BradPointDrillObject.CuttingDepth > this.BradPointDrillObject.ShoulderLength)
                        this.BradPointDrillObject.ShoulderLength = this.BradPointDrillObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies one XML element of standard-size values. Each attribute is optional, and a
        /// missing attribute leaves its property unchanged. Numeric text goes through the invariant
        /// decimal conversion before it is assigned.
        /// </summary>
        protected override void BulkUpdatePropertiesInternal(XmlElement element)
        {
            if (element.HasAttribute("Diameter"))
            {
                // Diameter sets both the overall and arbor diameters; ShoulderDiameter is not
                // touched here.
                double diameter = ConvertInvariantDecimalStringToDouble(element.Attributes["Diameter"].Value);
                BradPointDrillObject.OverallDiameter = diameter;
                BradPointDrillObject.ArborDiameter = diameter;
            }
            if (element.HasAttribute("OverallLength"))
            {
                double overallLength = ConvertInvariantDecimalStringToDouble(element.Attributes["OverallLength"].Value);
                BradPointDrillObject.OverallLength = overallLength;
            }
            if (element.HasAttribute("FluteLength"))
            {
                // Flute length is written to both cutting depth and shoulder length, so the two
                // start out equal.
                double fluteLength = ConvertInvariantDecimalStringToDouble(element.Attributes["FluteLength"].Value);
                BradPointDrillObject.CuttingDepth = fluteLength;
                BradPointDrillObject.ShoulderLength = fluteLength;
            }
            if (element.HasAttribute("Name"))
            {
                // The seed, with a trailing space appended, is stored before AutoGenerateName
                // runs. NameAdornerTriggered is set after the name has been generated.
                var size = element.Attributes["Name"].Value + " ";
                BradPointDrillObject.StandardSizeNamingSeed = size;
                BradPointDrillObject.AutoGenerateName();
                BradPointDrillObject.NameAdornerTriggered = true;
            }
        }
    }
}
