/*
 * Drives the live-center geometry page. A segment grid holds the holder's segments, and
 * UpdateGraphicsWindow turns the selected holder into a generated profile in the 3D view, coloring
 * selected segments and, when asked, adding a gauge cylinder. Selection flows both ways: grid
 * selections color solids on each redraw, and selecting a solid in the view runs
 * UpdateGridSelectionOnHolderModelSelectionChange, which keeps one selected solid and pushes its
 * segment index back to the grid. Custom profiles come in from a file or layer through the
 * Mastercam loader, with redraws suspended during the import, and the current profile can be
 * exported to a layer. Next and Finish stay disabled while the grid is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using MachineBuilder.Models;

using MastercamExtensions.GAF.ViewModels;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

using Prism.Events;

using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels.LiveCenterPages
{
    /// <summary>
    /// View model for the holder definition page of the Holder wizard.
    /// </summary>
    public class LiveCenterDefinePageViewModel : GeometryPageViewModel
    {
        /// <summary>
        /// Assigned to solids whose segment is selected, both on redraw and by the selection
        /// handler.
        /// </summary>
        private const string HolderSelectedSegmentColor = "Red";

        /// <summary>
        /// Restored on solids that are not, or are no longer, selected.
        /// </summary>
        private const string HolderSegmentColor = "SteelBlue";

        /// <summary>
        /// Holds one observer per generated solid; it is rebuilt on every redraw, and the old
        /// handlers are unregistered first so earlier solids stop calling back.
        /// </summary>
        private readonly List<PropertyObserver<ToolProfile>> gafHolderObserverList;

        private readonly PropertyObserver<SegmentGridViewModel> gridPropertyObserver;
        
        /// <summary>
        /// Re-entry guard: the selection handler itself changes IsSelected on solids, which would
        /// otherwise fire the same handler again.
        /// </summary>
        private bool ignorePropertyChanges;

        private bool displayGaugeCylinder;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="eventAggregator"></param>
        /// <param name="optionsManager"></param>
        /// <param name="profileGenerator"></param>
        /// <param name="profileLoader"></param>
        /// <param name="toolWizardWarning"></param>
        /// <param name="segmentConverter"></param>
        /// <param name="viewModel"></param>
        public LiveCenterDefinePageViewModel(IEventAggregator eventAggregator,
                                         IApplicationOptionsManager optionsManager,
                                         ILiveCenterProfileGenerator profileGenerator,
                                         IMastercamLiveCenterProfileLoader profileLoader,
                                         IToolManagerWarning toolWizardWarning,
                                         IHolderSegmentConverter segmentConverter,
                                         TlHolderLatheLiveCenterViewModel viewModel)
            : base(eventAggregator,
                   optionsManager,
                   profileLoader,
                   toolWizardWarning,
                   viewModel)
        {
            this.WizardPageTitle = WizardStrings.LiveCenterWizardTitle_Text;

            this.ignorePropertyChanges = false;

            this.HolderSegmentGrid = new SegmentGridViewModel(toolWizardWarning, segmentConverter, viewModel);

            this.gridPropertyObserver = new PropertyObserver<SegmentGridViewModel>(this.HolderSegmentGrid);
            // CanWizardNext and CanWizardFinish both depend on EmptyDatagrid, so the wizard is
            // told to re-query its buttons whenever it changes.
            this.gridPropertyObserver.RegisterHandler(p => p.EmptyDatagrid, p =>
            {
                this.RaisePropertyChanged("CanNext");
                this.RaisePropertyChanged("CanFinish");
            });

            this.gafHolderObserverList = new List<PropertyObserver<ToolProfile>>();

            this.ProfileGenerator = profileGenerator;

            this.AutoGenerateEntityName();
        }

        /// <summary>
        /// Gets the selected live center.
        /// </summary>
        public TlHolderLatheLiveCenterViewModel HolderSelected
        {
            get { 
                return this.EntitySelected as TlHolderLatheLiveCenterViewModel; 
            }
        }

        public SegmentGridViewModel HolderSegmentGrid { get; private set; }

        /// <summary>
        /// Set when the gauge length text box gains or loses focus
        /// </summary>
        public bool DisplayGaugeCylinder
        {
            get
            {
                return this.displayGaugeCylinder;
            }
            set
            {
                // Redraws only on an actual change, so repeated focus events with the same value
                // do not regenerate the profile.
                if (this.displayGaugeCylinder != value)
                {
                    this.displayGaugeCylinder = value;

                    this.UpdateGraphicsWindow();
                }
            }
        }


        /// <summary>
        /// Gets the profile mutator.
        /// </summary>
        protected ILiveCenterProfileGenerator ProfileGenerator { get; private set; }

        /// <summary>
        /// Gets the Mastercam profile loader.
        /// </summary>
        protected IMastercamLiveCenterProfileLoader MastercamHolderProfileLoader
        {
            // Yields null if the base loader is not a live-center loader.
            get { return this.MastercamProfileLoader as IMastercamLiveCenterProfileLoader; }
        }




        /// <summary>
        /// Updates the graphics window to reflect the current state of the wizard.
        /// </summary>
        public override void UpdateGraphicsWindow()
        {
            var model = new MachineModel()
            {
                IsMetric = this.HolderSelected.IsMetric
            };

            this.ResetError();

            // While an import runs, this returns before the view is touched, so the previously
            // shown model stays in place.
            if (this.DisableGraphicsUpdates) { return; }

            // With no segments, the profile is skipped and the view gets an empty model in the
            // holder's unit system.
            if (this.HolderSegmentGrid.HolderSegments.Count > 0)
            {
                // Handlers from the previous redraw are detached before the list is cleared.
                foreach (var observer in this.gafHolderObserverList)
                {
                    observer.UnregisterHandler(p => p.IsSelected);
                }

                this.gafHolderObserverList.Clear();

                ToolProfile profile
                    = ProfileGenerator.Generate(this.HolderSelected.Entity as TlHolderLatheLiveCenter, 1.0d); // Zoom factor -- not important currently


                // Gauge cylinder radius
                double maxRadius = this.HolderSegmentGrid.HolderSegments.Max(s => Math.Max((s.BottomWidth / 2d),( s.TopWidth / 2d)));


                // Component 0 is skipped, and each later component is paired with segment
                // Count-1-index, so the grid order is reversed. Example: 4 components give index
                // 1, 2, 3 paired with segments 2, 1, 0.
                for (int index = 1, segIndex = (profile.Components.Count - 2);
                        index < profile.Components.Count;
                        index++, segIndex--)
                {
                    if (profile.Components[index] is ToolProfile solid)
                    {
                        // Only the selected color is applied here; other solids keep whatever
                        // color they already carry.
                        if (this.HolderSegmentGrid.SelectedSegments.Any(s => s.Segment == segIndex))
                        {
                            solid.HexColor = HolderSelectedSegmentColor;
                        }

                        var changedObserver = new PropertyObserver<ToolProfile>(solid);
                        changedObserver.RegisterHandler(p => p.IsSelected, p =>
                            this.UpdateGridSelectionOnHolderModelSelectionChange());

                        this.gafHolderObserverList.Add(changedObserver);

                        // The last component pairs with segment 0, and it alone carries the gauge
                        // cylinder.
                        if (index == profile.Components.Count - 1)
                        {
                            if (this.displayGaugeCylinder)
                            {
                                // The radius is the largest half-width over every segment's top
                                // and bottom width; for example, widths 10 and 16 give 8.
                                solid.AddGaugeCylinder(maxRadius, this.HolderSelected.GaugeLength);
                            }
                        }
                    }

                }

                model.Components.Add(profile);
            }

            // This is assigned even when there are no segments, replacing whatever the view
            // showed.
            this.View3D.MachineModel = model;

        }

        /// <summary>
        /// Determines if the wizard can move to the next page.
        /// </summary>
        /// <returns>True if the wizard can move to the next page; otherwise, false.</returns>
        protected override bool CanWizardNext()
        {
            // A holder with no segments cannot advance; CanWizardFinish applies the same rule.
            return base.CanWizardNext() && !this.HolderSegmentGrid.EmptyDatagrid;
        }

        /// <summary>
        /// Determines if the wizard can finish.
        /// </summary>
        /// <returns>True if the wizard can finish; otherwise, false.</returns>
        protected override bool CanWizardFinish()
        {

            return base.CanWizardFinish() && !this.HolderSegmentGrid.EmptyDatagrid;

        }

        protected override bool CanDropProfile()
        {
            // Dropping requires a page that could finish and at least one stored profile data
            // entry on the holder.
            return this.CanWizardFinish() && this.HolderSelected.Entity.TlProfileDatas.Count > 0;
        }

        protected override void OnDropProfileClick()
        {
            // Clears every segment from the grid by running its remove-all command with true.
            this.HolderSegmentGrid.RemoveAllSegmentsCommand.Execute(true);
        }

        protected override void OnCustomFileClick()
        {
            this.ImportCustomProfile(this.MastercamHolderProfileLoader.LoadCustomProfileFromFileIntoLiveCenter);
        }

        protected override void OnCustomLayerClick()
        {
            // Same import path as the file variant; only the loader method differs.
            this.ImportCustomProfile(this.MastercamHolderProfileLoader.LoadCustomProfileFromLayerIntoLiveCenter);
        }

        protected override void OnSaveToLayerClick()
        {
            // Only InvalidToolException is turned into an on-page message; any other exception
            // propagates.
            try
            {
                this.MastercamHolderProfileLoader.ExportProfileToLayer(this.HolderSelected);
            }
            catch (InvalidToolException ex)
            {
                this.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs a loader function on the selected holder. A true result means the holder was
        /// changed, so the grid must be rebuilt from it.
        /// </summary>
        protected void ImportCustomProfile(Func<TlHolderLatheLiveCenterViewModel, bool> importFunc)
        {
            bool customProfileImported = false;
            try
            {
                // Makes UpdateGraphicsWindow return early while the import modifies the holder.
                this.DisableGraphicsUpdates = true;

                if (importFunc.Invoke(this.HolderSelected))
                {
                    customProfileImported = true;
                }
            }
            catch (InvalidToolException ex)
            {
                this.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Re-enabled in finally, so a throwing import still leaves graphics updates on.
                this.DisableGraphicsUpdates = false;

                if (customProfileImported)
                {
                    // Runs after updates are re-enabled, so any redraw during the rebuild is not
                    // suppressed.
                    this.HolderSegmentGrid.RebuildSegmentList(true);
                }
            }

        }

        /// <summary>
        /// Handles an IsSelected change on any solid in the 3D view. It enforces a single selection
        /// and mirrors it into the grid.
        /// </summary>
        private void UpdateGridSelectionOnHolderModelSelectionChange()
        {

            var model = this.View3D.MachineModel as MachineModel;
            // Also returns when the call comes from this method's own IsSelected changes below.
            if (null == model || this.ignorePropertyChanges) { return; }

            // The first model component is the profile that UpdateGraphicsWindow added.
            var container = model.Components.FirstOrDefault() as ToolProfile;
            if (null == container) { return; }

            this.ignorePropertyChanges = true;

            int selectionIndex = -1;
            bool selectionFound = false;

            // Uses the same reversed pairing as the redraw loop, segIndex = Count-1-index.
            for (int index = 0, segIndex = (container.Components.Count - 1);
                    index < container.Components.Count;
                    index++, segIndex--)
            {
                if (container.Components[index] is ToolProfile solid)
                {
                    // The first selected solid wins; any later selected one is deselected and
                    // recolored.
                    if (solid.IsSelected && selectionFound)
                    {
                        solid.IsSelected = false;
                        solid.HexColor = HolderSegmentColor;
                    }
                    else
                    {
                        bool isSelected = solid.IsSelected;
                        solid.HexColor = (isSelected) ? HolderSelectedSegmentColor : HolderSegmentColor;

                        if (isSelected)
                        {
                            selectionFound = true;
                            selectionIndex = segIndex;
                        }
                    }
                }
            }

            this.ignorePropertyChanges = false;

            // Set to -1 when no solid is selected; it is set after the guard is released.
            this.HolderSegmentGrid.SelectedSegmentIndex = selectionIndex;
        }
    }
}
