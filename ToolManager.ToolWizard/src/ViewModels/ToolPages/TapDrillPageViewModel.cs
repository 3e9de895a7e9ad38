/*
 * Backs the tap page of the tool wizard for a threading view model, translating between stored
 * values and what the page shows. Thread pitch is shown as stored for metric tools and as its
 * reciprocal otherwise. The tip angle maps to a two-entry combo index, and the left-handed flag
 * sets tool type and spindle direction together. A PropertyObserver re-raises ThreadInfo and
 * TipTreatment when IsMetric or TipAngle change on the model. BulkUpdatePropertiesInternal applies
 * optional XML attributes to the same tool, and field validation lifts ShoulderLength to
 * CuttingDepth.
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
    public class TapDrillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// True when the tool had a 120 tip angle at construction; choosing index 0 in
        /// TapDrillSelectionChanged then keeps 120 instead of switching to 118.
        /// </summary>
        private readonly bool useOldTipAngle;
        private readonly PropertyObserver<TlToolThreadingViewModel> toolObserver;

        public TapDrillPageViewModel(
            IApplicationOptionsManager optionsManager,
            IEventAggregator eventAggregator,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            IToolManagerWarning toolWizardWarning,
            TlToolThreadingViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.ToolWizardWarning = toolWizardWarning;

            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingTap_Label);
            this.useOldTipAngle = Math.Abs(this.TapDrillObject.TipAngle - 120) < 0.00005;

            this.toolObserver = new PropertyObserver<TlToolThreadingViewModel>(viewModel);
            // Both handlers only raise change notifications, so the values derived from IsMetric
            // and TipAngle refresh in the view no matter which code changed them.
            this.toolObserver.RegisterHandler(
                (p) => p.IsMetric,
                (p) => { this.RaisePropertyChanged(nameof(this.ThreadInfo)); });
            this.toolObserver.RegisterHandler(
                (p) => p.TipAngle,
                (p) => { this.RaisePropertyChanged(nameof(this.TipTreatment)); });
        }

        public TlToolThreadingViewModel TapDrillObject
        {
            get { return this.EntitySelected as TlToolThreadingViewModel; }
        }

        /// <summary>
        /// For metric tools this is the pitch itself; otherwise it is the reciprocal, so pitch 0.05
        /// shows as 20. A zero pitch shows 0 rather than dividing by zero.
        /// </summary>
        public double ThreadInfo
        {
            get
            {
                if (this.TapDrillObject.IsMetric)
                {
                    return this.TapDrillObject.ThreadPitch;
                }

                return this.TapDrillObject.ThreadPitch.Equals(0) ? 0 : 1 / this.TapDrillObject.ThreadPitch;
            }

            set
            {
                // A zero entry leaves the pitch unchanged, but the notification still goes out, so
                // the view shows the stored value again. Any other entry stores the inverse of the
                // getter, so 20 on a non-metric tool stores 0.05.
                if (!value.Equals(0))
                {
                    this.TapDrillObject.ThreadPitch = this.TapDrillObject.IsMetric ? value : 1 / value;
                }

                this.RaisePropertyChanged(nameof(this.ThreadInfo));
            }
        }

        /// <summary>
        /// Tool type and spindle direction are written as a pair: right-handed with clockwise,
        /// left-handed with counter-clockwise.
        /// </summary>
        public bool LeftHanded
        {
            get { return this.TapDrillObject.MCToolType == ToolTypeList.LeftHandedTap; }
            set
            {
                if (!value)
                {
                    this.TapDrillObject.MCToolType = ToolTypeList.RightHandedTap;
                    this.TapDrillObject.SpindleDir = SpindleDirectionList.Clockwise;
                }
                else
                {
                    this.TapDrillObject.MCToolType = ToolTypeList.LeftHandedTap;
                    this.TapDrillObject.SpindleDir = SpindleDirectionList.CounterClockwise;
                }

                // Set for either choice, after the type has changed.
                this.TapDrillObject.NameAdornerTriggered = true;
            }
        }

        /// <summary>
        /// Combo index for the tip: 0 for 120 or 118, and 1 for 180 or any other angle, each
        /// compared within 0.00005.
        /// </summary>
        public int TipTreatment
        {
            get
            {
                if (Math.Abs(this.TapDrillObject.TipAngle - 180) < 0.00005)
                {
                    return 1;
                }

                if (Math.Abs(this.TapDrillObject.TipAngle - 120) < 0.00005
                    || Math.Abs(this.TapDrillObject.TipAngle - 118) < 0.00005)
                {
                    return 0;
                }

                return 1;
            }
        }

        /// <summary>
        /// Inverse of TipTreatment for the combo box in sender, which the cast requires to be a
        /// ComboBox. Any other index, such as -1 when nothing is selected, leaves TipAngle alone.
        /// The new angle reaches TipTreatment through the observer.
        /// </summary>
        public void TapDrillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    this.TapDrillObject.TipAngle = this.useOldTipAngle ? 120 : 118;
                    break;
                case 1:
                    this.TapDrillObject.TipAngle = 180;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// After base validation, a CuttingLength edit raises ShoulderLength to CuttingDepth when
        /// the depth is longer, so afterwards the shoulder is not shorter than the cutting depth.
        /// </summary>
        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == "CuttingLength")
            {
                // Tapdrill broke the rule :(
                if (this.TapDrillObject.CuttingDepth > this.TapDrillObject.ShoulderLength)
                {
                    this.TapDrillObject.ShoulderLength = this.TapDrillObject.CuttingDepth;
                }
            }
        }

        /// <summary>
        /// Applies each attribute present on element and skips the rest, with numbers parsed
        /// through ConvertInvariantDecimalStringToDouble. Order matters: Diameter also sets
        /// ArborDiameter, and a later ShankDiameter overrides it.
        /// </summary>
        protected override void BulkUpdatePropertiesInternal(XmlElement element)
        {
            var attributeOverallLengthValue = 0.0;
            var attributeDiameterValue = 0.0;
            var attributeFluteValue = 0.0;
            var attributeThreadInfoValue = 0.0;
            var attributeShankDiameterValue = 0.0;
            var attributeTipAngleValue = 0.0;
            if (element.HasAttribute("OverallLength"))
            {
                attributeOverallLengthValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["OverallLength"].Value);
                this.TapDrillObject.OverallLength = attributeOverallLengthValue;
            }

            if (element.HasAttribute("Diameter"))
            {
                attributeDiameterValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["Diameter"].Value);
                this.TapDrillObject.OverallDiameter = attributeDiameterValue;
                this.TapDrillObject.ArborDiameter = attributeDiameterValue;
            }

            if (element.HasAttribute("FluteLength"))
            {
                attributeFluteValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["FluteLength"].Value);
                // The flute length makes cutting depth and shoulder length equal.
                this.TapDrillObject.CuttingDepth = attributeFluteValue;
                this.TapDrillObject.ShoulderLength = attributeFluteValue;
            }

            if (element.HasAttribute("ThreadInfo"))
            {
                attributeThreadInfoValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["ThreadInfo"].Value);
                // Goes through the ThreadInfo property, so the value is read as a pitch or its
                // reciprocal according to the tool's current IsMetric, and 0 is ignored.
                this.ThreadInfo = attributeThreadInfoValue;
            }

            if (element.HasAttribute("Name"))
            {
                // The name attribute plus a trailing space becomes the seed that AutoGenerateName
                // uses.
                var toolNameCompositeAttributes = element.Attributes["Name"].Value + " ";
                this.TapDrillObject.StandardSizeNamingSeed = toolNameCompositeAttributes;
                this.TapDrillObject.AutoGenerateName();
                this.TapDrillObject.NameAdornerTriggered = true;
            }

            if (element.HasAttribute("ShankDiameter"))
            {
                attributeShankDiameterValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["ShankDiameter"].Value);
                this.TapDrillObject.ArborDiameter = attributeShankDiameterValue;
            }

            if (element.HasAttribute("TipAngle"))
            {
                attributeTipAngleValue = this.ConvertInvariantDecimalStringToDouble(element.Attributes["TipAngle"].Value);
                this.TapDrillObject.TipAngle = attributeTipAngleValue;
                // TipTreatment is raised here as well as by the TipAngle observer handler.
                this.RaisePropertyChanged(nameof(this.TipTreatment));
            }
        }
    }
}
