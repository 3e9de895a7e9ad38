/*
 * Runs the wizard page for endmills. It exposes the non-cutting geometry view model and a
 * corner-type selector cast directly from the radius-type enum. A property observer refreshes the
 * selector whenever the radius type changes elsewhere. While a new tool is being created, diameter
 * edits carry OverallDiameter into the shoulder and arbor diameters until the shank or shoulder
 * diameter is edited. They also keep the corner radius consistent with the corner type, and redraw
 * the graphics when that radius moves.
 */
using System.Windows;

using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ValidityChecking;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;
using ToolManager.Database.Services;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Resources;

using ToolManagerResx = ToolManager.Database.Resources.Resources;
using System;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class EndmillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Raises CornerType notifications when TlRadiusType changes on the endmill object resolved
        /// at construction.
        /// </summary>
        private readonly PropertyObserver<TlToolEndmillViewModel> toolObserver;
        /// <summary>
        /// Set by a ShankDiameter or ShoulderDiameter edit and never cleared in this class. After
        /// that, cutting-diameter edits stop overwriting the shoulder and arbor diameters.
        /// </summary>
        private bool arborModified;

        public EndmillPageViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingEndMill_Label);

            this.NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);
            this.arborModified = false;

            toolObserver = new PropertyObserver<TlToolEndmillViewModel>(this.EndmillObject);
            toolObserver.RegisterHandler(t => t.TlRadiusType, t => RaisePropertyChanged("CornerType"));
        }
        
        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        public TlToolEndmillViewModel EndmillObject => EntitySelected as TlToolEndmillViewModel;

        public short CornerType
        {
            // Unlike the two-state pages, every CornerTypeList value maps straight to its numeric
            // value here, and a short is cast back to the enum on set.
            get { return (short)EndmillObject.TlRadiusType; }
            set
            {
                // Writing the same value again changes nothing and raises no notification.
                if (value != (short)EndmillObject.TlRadiusType)
                {
                    EndmillObject.TlRadiusType = (CornerTypeList)value;
                    RaisePropertyChanged("CornerType");
                }            
            }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingDiameter":
                    if (!arborModified && IsCreating)
                    {
                        this.EndmillObject.ShoulderDiameter = this.EndmillObject.OverallDiameter;
                        this.EndmillObject.ArborDiameter = this.EndmillObject.OverallDiameter;
                    }
                    // A full radius is always half the diameter: an OverallDiameter of 0.5 gives a
                    // CornerRadius of 0.25, whether or not a tool is being created.
                    if (EndmillObject.TlRadiusType == CornerTypeList.FullRadius)
                    {
                        EndmillObject.CornerRadius = EndmillObject.OverallDiameter / 2;
                    }
                    else
                    {
                        // The old radius is kept so that a change made by the correction below can
                        // be detected.
                        double oldCornerRadius = EndmillObject.CornerRadius;
                        if (IsCreating)
                            ToolConverters.CorrectRadiusOnCornerTypeChange((EndmillObject.Entity as TlToolMill));
                        // Changes of 0.00005 or less count as unchanged: moving from 0.03 to
                        // 0.0301 marks the model dirty and redraws, while moving to 0.03003 does
                        // neither.
                        if (Math.Abs(EndmillObject.CornerRadius - oldCornerRadius) > 0.00005)
                        {
                            this.RaisePropertyChanged(nameof(this.ModelIsDirty));
                            this.UpdateGraphicsWindow();
                        }
                    }
                    break;
                case "ShankDiameter":
                    arborModified = true;
                    break;
                case "ShoulderDiameter":
                    arborModified = true;
                    break;
                case "CuttingLength":
                    // For example, a depth of 1.0 with a shoulder of 0.8 raises the shoulder to
                    // 1.0, while longer shoulders stay as they are.
                    if (this.EndmillObject.CuttingDepth > this.EndmillObject.ShoulderLength)
                        this.EndmillObject.ShoulderLength = this.EndmillObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
