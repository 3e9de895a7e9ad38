/*
 * Taper mill wizard page: it shows the corner type as a three-entry combo index, writes combo
 * selections back to the tool, and keeps corner radius and diameter consistent as fields are
 * edited. An observer on TlRadiusType raises CornerType, so the combo follows every type change,
 * including those made by TaperMillSelectionChanged. ValidateEditFieldInput runs the base
 * validation first. Then a taper angle or diameter edit recomputes or corrects the radius, a
 * radius edit either drives the diameter or is capped by it, and a cutting length edit may raise
 * the shoulder length.
 */
using System;
using Prism.Events;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.Database.Services;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    /// <summary>
    /// Wizard page for taper mills; corner types map to combo indexes 0 Sharp, 1 Radius and 2
    /// FullRadius.
    /// </summary>
    public class TaperMillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Kept for the life of the page; its single handler is registered in the constructor and
        /// never removed here.
        /// </summary>
        private readonly PropertyObserver<TlToolEndmillViewModel> toolObserver;

        public TaperMillPageViewModel(
            IApplicationOptionsManager optionsManager,
            IEventAggregator eventAggregator,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolEndmillViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingTaperMill_Label);

            this.toolObserver = new PropertyObserver<TlToolEndmillViewModel>(viewModel);
            // CuttingType has no setter, so this notification is the only way the combo index
            // refreshes when the model's corner type changes.
            this.toolObserver.RegisterHandler(
                (p) => p.TlRadiusType,
                (p) => { this.RaisePropertyChanged(nameof(this.CornerType)); });
        }

        public TlToolEndmillViewModel TaperMillObject
        {
            get { return this.EntitySelected as TlToolEndmillViewModel; }
        }

        /// <summary>
        /// Read-only; the combo writes back through TaperMillSelectionChanged instead of a setter.
        /// </summary>
        public short CornerType
        {
            get
            {
                switch (this.TaperMillObject.TlRadiusType)
                {
                    case CornerTypeList.NoCornerRadius:
                        return 0;
                    case CornerTypeList.CornerRadius:
                        return 1;
                    case CornerTypeList.FullRadius:
                        return 2;
                    default:
                        // Any other corner type shows as Sharp in the combo.
                        return 0;
                }
            }
        }

        public void TaperMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender is cast straight to ComboBox; an index of -1, when nothing is selected,
            // falls to default and changes nothing.
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0://Sharp
                    this.TaperMillObject.TlRadiusType = CornerTypeList.NoCornerRadius;
                    break;
                case 1://Radius
                    this.TaperMillObject.TlRadiusType = CornerTypeList.CornerRadius;
                    break;
                case 2://Full radius
                    this.TaperMillObject.TlRadiusType = CornerTypeList.FullRadius;
                    break;
                default:
                    break;
            }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == nameof(TlToolEndmillViewModel.TaperAngle)
                || fieldName == "CuttingDiameter")
            {
                // A full radius is half the diameter, truncated to four decimals: diameter 0.33335
                // gives 0.16667 then 0.1666.
                if (this.TaperMillObject.TlRadiusType == CornerTypeList.FullRadius)
                {
                    this.TaperMillObject.CornerRadius = this.TaperMillObject.OverallDiameter / 2;
                    this.TaperMillObject.CornerRadius = Math.Round(Math.Floor(this.TaperMillObject.CornerRadius * 10000) / 10000, 4);
                }
                else
                {
                    // Saved so the check below can tell whether the correction moved the radius.
                    var oldCornerRadius = this.TaperMillObject.CornerRadius;
                    if (this.IsCreating)
                    {
                        // Only while creating; when an existing tool is edited the radius is left
                        // alone, so the comparison below finds no change and ModelIsDirty is not
                        // raised.
                        ToolConverters.CorrectRadiusOnCornerTypeChange(this.TaperMillObject.Entity as TlToolMill);
                    }

                    // ModelIsDirty is raised only when the correction moved the radius by more
                    // than 0.00005.
                    if (Math.Abs(this.TaperMillObject.CornerRadius - oldCornerRadius) > 0.00005)
                    {
                        this.RaisePropertyChanged(nameof(this.ModelIsDirty));
                    }
                }
            }
            else if (fieldName == nameof(TlToolEndmillViewModel.CornerRadius))
            {
                if (this.TaperMillObject.TlRadiusType == CornerTypeList.FullRadius)
                {
                    // For a full radius the diameter follows the radius: radius 0.12345 gives
                    // diameter 0.2469.
                    this.TaperMillObject.OverallDiameter = Math.Round(Math.Floor(this.TaperMillObject.CornerRadius * 2 * 10000) / 10000, 4);
                }
                else
                {
                    // Otherwise the radius is capped at half the diameter, truncated to four
                    // decimals, so it never rounds above the real limit.
                    var maxCornerRadius = this.TaperMillObject.OverallDiameter / 2;
                    // A diameter of 0.5 gives a cap of 0.25; a diameter of 0.33335 gives 0.1666,
                    // so an entered radius of 0.1667 is cut back to 0.1666.
                    maxCornerRadius = Math.Round(Math.Floor(maxCornerRadius * 10000) / 10000, 4);
                    if (this.TaperMillObject.CornerRadius > maxCornerRadius)
                    {
                        // A radius at or below the cap is kept as entered.
                        this.TaperMillObject.CornerRadius = maxCornerRadius;
                    }
                }

                // Raised after every corner radius edit, whether or not the corner type changed.
                this.RaisePropertyChanged(nameof(this.CornerType));
            }
            else if (fieldName == "CuttingLength")
            {
                //// Taper mill broke the rule :(
                if (this.TaperMillObject.CuttingDepth > this.TaperMillObject.ShoulderLength)
                {
                    // A cutting depth of 2.0 with a shoulder length of 1.75 raises the shoulder to
                    // 2.0; a shorter cutting depth leaves the shoulder alone.
                    this.TaperMillObject.ShoulderLength = this.TaperMillObject.CuttingDepth;
                }
            }
        }
    }
}
