/*
 * Recomputes barrel-mill geometry as the user edits fields on the define-geometry page. It handles
 * both the plain barrel mill and the oval-form variant. The constructor picks a page title from
 * the tool's type and builds a non-cutting geometry view model over the same tool. Each edit runs
 * the base validation first. Then a cut-length edit syncs the shoulder and barrel lengths, and a
 * radius or diameter edit derives CuttingDepth from the profile arc with circle geometry. Each
 * derived depth either pushes ShoulderLength up to it or caps ShoulderLength at OverallLength.
 */
using System;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.Services;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.Views.ToolPages;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Helpers;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class BarrelMillPageViewModel : ToolWizardPageViewModel
    {
        public BarrelMillPageViewModel(
            IEventAggregator eventAggregator,
            IApplicationOptionsManager optionsManager,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolViewModel viewModel
            )
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            // The oval-form type gets its own label; any other type handed to this page, including
            // the plain barrel mill, gets the barrel-mill label.
            string toolType = viewModel.MCToolType == ToolTypeList.OvalFormBarrelMill ? 
                                                        ToolTypePageViewXaml.WizardPageToolTypeGroupMillingOvalFormBarrelMill_Label :
                                                        ToolTypePageViewXaml.WizardPageToolTypeGroupMillingBarrelMill_Label;

            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, toolType);

            this.NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);
        }

        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        /// <summary>
        /// Casts the shared selected entity with as, so it is null when the page was built over a
        /// tool view model of another type; the validation below reads it without a check and
        /// relies on this page being made for barrel-mill tools.
        /// </summary>
        protected TlToolBarrelMillViewModel BarrelMillViewModel
        {
            get { return this.EntitySelected as TlToolBarrelMillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            // The base rules run first; the adjustments below are applied after them and win on
            // any field both touch.
            base.ValidateEditFieldInput(fieldName);

            // Ensure the LengthOfCut is the full length of the cut.
            if (fieldName == "CuttingLength")
            {
                // Shoulder length only grows here: a deeper cut raises it, a shallower one leaves
                // it alone.
                if (BarrelMillViewModel.CuttingDepth > BarrelMillViewModel.ShoulderLength)
                {
                    BarrelMillViewModel.ShoulderLength = BarrelMillViewModel.CuttingDepth;
                }

                // Ensure the barrel length is also the full length of the cut.
                BarrelMillViewModel.BarrelLength = BarrelMillViewModel.CuttingDepth;
            }

            if (BarrelMillViewModel.MCToolType == ToolTypeList.OvalFormBarrelMill)
            {
                // A change to the outer diameter, the profile arc radius or the corner radius can
                // move the depth, so these three field names trigger a recalculation; the names
                // are matched as exact strings.
                if (fieldName == "CuttingDiameter" || 
                    fieldName == nameof(BarrelMillViewModel.ProfileRadius) || 
                    fieldName == "CornerRadius")
                {
                    // In edit mode the stored oval-form depth is kept; only a tool being created
                    // gets it recomputed, while the plain barrel mill below recomputes in both
                    // modes.
                    if (IsCreating)
                    {
                        // If we're creating a tool, set the length of cut.
                        double overallRadiusReal = BarrelMillViewModel.OverallDiameter / 2d;
                        double radiusProfileReal = BarrelMillViewModel.ProfileRadius;
                        double radiusCornerReal = BarrelMillViewModel.PrimaryCornerRadius;

                        // Pythagorean term (profile − corner)² − (profile − overall radius)².
                        // Example: overall diameter 10, profile 10 and corner 2 give 64 − 25 = 39,
                        // so the depth becomes √39 + 2 ≈ 8.24.
                        double subterm = Math.Pow((radiusProfileReal - radiusCornerReal), 2) - Math.Pow((radiusProfileReal - overallRadiusReal), 2);

                        // Skips the update when the corner radius is larger than half the overall
                        // diameter or the term is negative, so Math.Sqrt never receives a negative
                        // value.
                        if (radiusCornerReal <= overallRadiusReal && subterm >= 0)
                        {
                            BarrelMillViewModel.CuttingDepth = Math.Sqrt(subterm) + radiusCornerReal;

                            // A depth deeper than the shoulder raises the shoulder to match;
                            // otherwise the shoulder is only capped at the overall length, and the
                            // raise branch does not apply that cap.
                            if (BarrelMillViewModel.CuttingDepth > BarrelMillViewModel.ShoulderLength)
                            {
                                BarrelMillViewModel.ShoulderLength = BarrelMillViewModel.CuttingDepth;
                            }
                            else if (BarrelMillViewModel.ShoulderLength > BarrelMillViewModel.OverallLength)
                            {
                                BarrelMillViewModel.ShoulderLength = BarrelMillViewModel.OverallLength;
                            }
                        }
                    }
                }

                if (fieldName == "CuttingDiameter")
                {
                    // On an outer diameter edit the shoulder diameter is set equal to the overall
                    // diameter, whether or not the tool is being created.
                    BarrelMillViewModel.ShoulderDiameter = BarrelMillViewModel.OverallDiameter;
                }
            }

            if (BarrelMillViewModel.MCToolType == ToolTypeList.BarrelMill)
            {
                // The plain barrel mill also reacts to tip and shoulder diameter edits, since both
                // enter its depth formula, and it recomputes regardless of IsCreating.
                if (fieldName == "CuttingDiameter" ||
                    fieldName == nameof(BarrelMillViewModel.ProfileRadius) ||
                    fieldName == "CornerRadius" ||
                    fieldName == nameof(BarrelMillViewModel.TipDiameter) ||
                    fieldName == nameof(BarrelMillViewModel.ShoulderDiameter))
                {
                    double overallRadiusReal = BarrelMillViewModel.OverallDiameter / 2d;
                    double radiusProfileReal = BarrelMillViewModel.ProfileRadius;
                    double radiusTipReal = BarrelMillViewModel.TipDiameter / 2d;
                    double radiusCornerReal = BarrelMillViewModel.PrimaryCornerRadius;
                    double radiusShoulderReal = BarrelMillViewModel.ShoulderDiameter / 2d;

                    // Signed difference overall radius − profile radius; it is negative whenever
                    // the profile radius is larger, as in the example below (5 − 8 = −3).
                    double radiusPositiveFromCentertoProfile = overallRadiusReal - radiusProfileReal;
                    
                    // Proceeds only when that difference does not exceed the tip radius, with
                    // 1e-12 of slack for rounding; with a tip radius of 0 this needs a profile
                    // radius at least as large as the outer radius.
                    if (radiusPositiveFromCentertoProfile - radiusTipReal < 1e-12)
                    {
                        // Lower-section term (profile − corner)² − (difference − tip radius)²; a
                        // negative value has no real square root, so the whole update is skipped.
                        double subterm = Math.Pow((radiusProfileReal - radiusCornerReal), 2d) - Math.Pow((radiusPositiveFromCentertoProfile - radiusTipReal), 2d);

                        if (subterm >= 0)
                        {
                            double lowerSectionHeight = Math.Sqrt(subterm) + radiusCornerReal;
                            // Values below 0.00005 skip the update, which avoids a zero or tiny
                            // shoulder contribution.
                            double shoulderHeightSquared = (radiusProfileReal * radiusProfileReal) - Math.Pow(radiusProfileReal + radiusShoulderReal - overallRadiusReal, 2);

                            if (shoulderHeightSquared >= 0.00005)
                            {
                                double shoulderHeight = Math.Sqrt(shoulderHeightSquared);

                                // Example: overall radius 5, profile 8, tip radius 0, corner 1 and
                                // shoulder radius 4 give 49 - 9 = 40, so lowerSectionHeight ≈ 7.32.
                                // The shoulder square is 64 - 49 = 15, sqrt ≈ 3.87, so the depth
                                // ≈ 11.19.
                                BarrelMillViewModel.CuttingDepth = shoulderHeight + lowerSectionHeight;

                                // Same shoulder rule as the oval form: raise it to a deeper cut,
                                // otherwise cap it at the overall length.
                                if (BarrelMillViewModel.CuttingDepth > BarrelMillViewModel.ShoulderLength)
                                {
                                    BarrelMillViewModel.ShoulderLength = BarrelMillViewModel.CuttingDepth;
                                }
                                else if (BarrelMillViewModel.ShoulderLength > BarrelMillViewModel.OverallLength)
                                {
                                    BarrelMillViewModel.ShoulderLength = BarrelMillViewModel.OverallLength;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
