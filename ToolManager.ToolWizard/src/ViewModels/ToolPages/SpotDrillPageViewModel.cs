/*
 * Spot drill and drill wizard page: it picks the title by tool type, adjusts shoulder and arbor
 * values as single fields are edited, and fills the drill from a standard-size XML element.
 * ValidateEditFieldInput runs the base validation and then branches on the field name. The
 * arborModified flag links two of those branches, so the order of edits matters: after the shank
 * diameter has been edited, later cutting diameter edits no longer move the shoulder or arbor
 * diameters. BulkUpdatePropertiesInternal parses each attribute it finds with
 * ConvertInvariantDecimalStringToDouble, writes it straight into the drill view model, and can
 * start name generation from Name or Size.
 */
using System;
using System.Xml;
using Prism.Events;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.Resources;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    /// <summary>
    /// Wizard page for spot drills and drills; the title uses the spot drill label only when the
    /// tool type is SpotDrill.
    /// </summary>
    public class SpotDrillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Written only by the ShankDiameter branch and read only by the CuttingDiameter branch;
        /// starting false lets a new tool's shoulder and arbor track its diameter at first.
        /// </summary>
        private bool arborModified;

        public SpotDrillPageViewModel(
            IApplicationOptionsManager optionsManager,
            IEventAggregator eventAggregator,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            IToolManagerWarning toolWizardWarning,
            TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            // Only stored on the inherited property; nothing else on this page reads it.
            this.ToolWizardWarning = toolWizardWarning;

            // Every tool type other than SpotDrill gets the drill label, so a plain drill built
            // with this page is titled as a drill.
            var toolTypeLabel = viewModel.MCToolType == ToolTypeList.SpotDrill
                ? ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingSpotDrill_Label
                : ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingDrill_Label;
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, toolTypeLabel);
            this.arborModified = false;
        }

        /// <summary>
        /// The as cast yields null when EntitySelected is not a TlToolDrillViewModel, and the
        /// members below use the result without a check, so this page relies on being built for a
        /// drill view model.
        /// </summary>
        public TlToolDrillViewModel SpotDrillObject
        {
            get { return this.EntitySelected as TlToolDrillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            // Only CuttingDiameter, ShankDiameter and CuttingLength get extra handling here; any
            // other field name goes through the base validation alone.
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == "CuttingDiameter")
            {
                // Shoulder and arbor diameters follow the cutting diameter only while creating a
                // tool and only until the shank diameter has been edited, so a value the user
                // entered is not overwritten.
                if (this.arborModified == false && this.IsCreating)
                {
                    // Both values are copied from OverallDiameter, so a cutting diameter of 0.25
                    // makes the shoulder and arbor diameters 0.25 as well.
                    this.SpotDrillObject.ShoulderDiameter = this.SpotDrillObject.OverallDiameter;
                    this.SpotDrillObject.ArborDiameter = this.SpotDrillObject.OverallDiameter;
                }
            }
            else if (fieldName == "ShankDiameter")
            {
                // Once set this flag stays true for the life of the page.
                this.arborModified = true;
            }
            else if (fieldName == "CuttingLength")
            {
                //// Spotdrill library broke the rule :(
                if (this.SpotDrillObject.CuttingDepth > this.SpotDrillObject.ShoulderLength)
                {
                    // A CuttingDepth of 1.5 with a ShoulderLength of 1.0 raises the shoulder to
                    // 1.5; a cutting depth at or below the shoulder length leaves it as it is.
                    this.SpotDrillObject.ShoulderLength = this.SpotDrillObject.CuttingDepth;
                }
            }
        }

        /// <summary>
        /// Fills the drill from a standard-size XML entry. Attributes are applied in order, so
        /// later ones win: FluteLength overrides CuttingLength, ShoulderLength overrides both for
        /// the shoulder, and ShankDiameter overrides the arbor diameter set from the diameter.
        /// </summary>
        protected override void BulkUpdatePropertiesInternal(XmlElement element)
        {
            // Each local stays 0.0 unless its attribute is present; a parsed value is written to
            // the drill as soon as it is read, so the locals are never used to apply values
            // afterwards.
            var attributeDiameterValue = 0.0;
            var attributeCuttingLengthValue = 0.0;
            var attributeOverallLengthValue = 0.0;
            var attributeFluteLengthValue = 0.0;
            var attributeTipAngleValue = 0.0;
            var attributeShoulderLengthValue = 0.0;
            var attributeShankDiameterValue = 0.0;
            // Diameter is used in preference to DrillDiameter when both are present.
            if (element.HasAttribute("Diameter"))
            {
                attributeDiameterValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["Diameter"].Value);
                this.SpotDrillObject.OverallDiameter = attributeDiameterValue;
                this.SpotDrillObject.ArborDiameter = attributeDiameterValue;
            }
            else if (element.HasAttribute("DrillDiameter"))
            {
                attributeDiameterValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["DrillDiameter"].Value);
                this.SpotDrillObject.OverallDiameter = attributeDiameterValue;
                this.SpotDrillObject.ArborDiameter = attributeDiameterValue;
            }

            // OverallLength is set on its own and no other attribute changes it.
            if (element.HasAttribute("OverallLength"))
            {
                attributeOverallLengthValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["OverallLength"].Value);
                this.SpotDrillObject.OverallLength = attributeOverallLengthValue;
            }

            if (element.HasAttribute("CuttingLength"))
            {
                attributeCuttingLengthValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["CuttingLength"].Value);
                this.SpotDrillObject.CuttingDepth = attributeCuttingLengthValue;
                // CuttingLength sets the cutting depth and shoulder to one value; with
                // CuttingLength 0.5 and FluteLength 0.75 both end at 0.75.
                this.SpotDrillObject.ShoulderLength = attributeCuttingLengthValue;
            }

            if (element.HasAttribute("FluteLength"))
            {
                attributeFluteLengthValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["FluteLength"].Value);
                this.SpotDrillObject.CuttingDepth = attributeFluteLengthValue;
                this.SpotDrillObject.ShoulderLength = attributeFluteLengthValue;
            }

            if (element.HasAttribute("Name"))
            {
                // A trailing space is appended to the seed before the name is generated; Name
                // takes precedence over Size.
                var toolNameCompositeAttributes = element.Attributes["Name"].Value + " ";
                // For a Name of "#3" the seed becomes "#3 ", and it is assigned before
                // AutoGenerateName is called.
                this.SpotDrillObject.StandardSizeNamingSeed = toolNameCompositeAttributes;
                this.SpotDrillObject.AutoGenerateName();
                this.SpotDrillObject.NameAdornerTriggered = true;
            }
            else if (element.HasAttribute("Size"))
            {
                // Size is read only when Name is absent; a Size of "1/4" gives the seed "1/4 ".
                var toolNameCompositeAttributes = element.Attributes["Size"].Value + " ";
                this.SpotDrillObject.StandardSizeNamingSeed = toolNameCompositeAttributes;
                this.SpotDrillObject.AutoGenerateName();
                this.SpotDrillObject.NameAdornerTriggered = true;
            }

            if (element.HasAttribute("TipAngle"))
            {
                attributeTipAngleValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["TipAngle"].Value);
                // The parsed angle is stored as it is, with no range check here.
                this.SpotDrillObject.TipAngle = attributeTipAngleValue;
            }

            if (element.HasAttribute("ShoulderLength"))
            {
                attributeShoulderLengthValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["ShoulderLength"].Value);
                // Unlike the CuttingLength edit rule, this is not compared with CuttingDepth:
                // FluteLength 0.75 followed by ShoulderLength 0.5 leaves the cutting depth at 0.75
                // and the shoulder at 0.5.
                this.SpotDrillObject.ShoulderLength = attributeShoulderLengthValue;
            }

            if (element.HasAttribute("ShankDiameter"))
            {
                attributeShankDiameterValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["ShankDiameter"].Value);
                // This write does not set arborModified, so a bulk update does not stop later
                // cutting diameter edits from changing the arbor.
                this.SpotDrillObject.ArborDiameter = attributeShankDiameterValue;
            }
        }
    }
}
