/*
 * Runs the wizard page for center drills, where the cutting depth is derived from the tool's
 * geometry instead of being entered freely. Shank, drill-length, drill-diameter and shoulder-angle
 * edits recompute the depth while a tool is being created, and the shoulder length follows it. A
 * bulk update from an XML element copies each attribute that is present. It then always recomputes
 * depth and shoulder length. CalculateShoulderLength holds the shared formula, which combines the
 * overall and drill diameters, the shoulder angle and the drill length.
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
    public class CenterDrillPageViewModel : ToolWizardPageViewModel
    {
        public CenterDrillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, IToolManagerWarning toolWizardWarning, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.ToolWizardWarning = toolWizardWarning;

            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCenterDrill_Label);
        }

        public TlToolCenterDrillViewModel CenterDrillObject => EntitySelected as TlToolCenterDrillViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    // Shoulder length is set equal to cutting depth outright, so it can go down as
                    // well as up.
                    this.CenterDrillObject.ShoulderLength = this.CenterDrillObject.CuttingDepth;
                    break;
                case "ShankDiameter":
                case "CenterDrillLength":
                case "CenterDrillDiameter":
                case "ShoulderAngle":
                    // A shank edit first copies ArborDiameter into OverallDiameter, because the
                    // calculation below reads OverallDiameter.
                    if (fieldName == "ShankDiameter")
                        this.CenterDrillObject.OverallDiameter = this.CenterDrillObject.ArborDiameter;
                    // The depth is recomputed only while a new tool is being created; an existing
                    // tool keeps its stored depth after these edits.
                    if (IsCreating)
                    {
                        // The result is rounded to 5 decimals for metric tools and 6 for inch
                        // tools, and shoulder length then takes the same rounded value.
                        this.CenterDrillObject.CuttingDepth = Math.Round(CalculateShoulderLength(), this.CenterDrillObject.IsMetric ? 5 : 6);
                        this.CenterDrillObject.ShoulderLength = this.CenterDrillObject.CuttingDepth;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies each attribute that is present from the XML element. A missing attribute leaves
        /// its property unchanged. ShankDiameter fills both the arbor and overall diameters, and
        /// Size becomes the naming seed with a trailing space before the name is generated.
        /// </summary>
        protected override void BulkUpdatePropertiesInternal(XmlElement element)
        {
            if (element.HasAttribute("OverallLength"))
            {
                double overallLength = ConvertInvariantDecimalStringToDouble(element.Attributes["OverallLength"].Value);
                CenterDrillObject.OverallLength = overallLength;
            }
            if(element.HasAttribute("ShankDiameter"))
            {
                double shankDiameter = ConvertInvariantDecimalStringToDouble(element.Attributes["ShankDiameter"].Value);
                CenterDrillObject.ArborDiameter = shankDiameter;
                CenterDrillObject.OverallDiameter = shankDiameter;
            }
            if (element.HasAttribute("DrillDiameter"))
            {
                double drillDiameter = ConvertInvariantDecimalStringToDouble(element.Attributes["DrillDiameter"].Value);
                CenterDrillObject.DrillDiameter = drillDiameter;
            }
            if (element.HasAttribute("DrillLength"))
            {
                double drillLength = ConvertInvariantDecimalStringToDouble(element.Attributes["DrillLength"].Value);
                CenterDrillObject.DrillLength = drillLength;
            }
            if(element.HasAttribute("Size"))
            {
                var size = element.Attributes["Size"].Value + " ";
                CenterDrillObject.StandardSizeNamingSeed = size;
                CenterDrillObject.AutoGenerateName();
                CenterDrillObject.NameAdornerTriggered = true;
            }
            if(element.HasAttribute("DrillAngle"))
            {
                double drillAngle = ConvertInvariantDecimalStringToDouble(element.Attributes["DrillAngle"].Value);
                CenterDrillObject.TipAngle = drillAngle;
            }
            if (element.HasAttribute("ShoulderAngle"))
            {
                double shoulderAngle = ConvertInvariantDecimalStringToDouble(element.Attributes["ShoulderAngle"].Value);
                CenterDrillObject.ShoulderAngle = shoulderAngle;
            }
            // This runs after all attributes have been applied, and whether or not a tool is being
            // created. That way the depth reflects whichever diameters, drill length and shoulder
            // angle the element supplied.
            this.CenterDrillObject.CuttingDepth = Math.Round(CalculateShoulderLength(), this.CenterDrillObject.IsMetric ? 5 : 6);
            this.CenterDrillObject.ShoulderLength = this.CenterDrillObject.CuttingDepth;
        }

        /// <summary>
        /// Computes the axial length of a taper with included angle ShoulderAngle, stepping from
        /// DrillDiameter out to OverallDiameter, and adds DrillLength. Example: 0.25 and 0.0625
        /// diameters at 60 degrees give 0.09375 × tan 60° ≈ 0.16238, and a 0.1 drill length brings
        /// the total to about 0.26238. At 180 degrees the tangent is 0, so the result is just
        /// DrillLength.
        /// </summary>
        private double CalculateShoulderLength()
        {
            return (CenterDrillObject.OverallDiameter - CenterDrillObject.DrillDiameter) / 2 
                * Math.Tan((90 - CenterDrillObject.ShoulderAngle / 2) * (Math.PI / 180 )) + CenterDrillObject.DrillLength; 
        }
    }
}
