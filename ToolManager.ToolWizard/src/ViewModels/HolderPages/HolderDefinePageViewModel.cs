/*
 * Drives the holder geometry page of the tool wizard by keeping a segment grid, a lookup of
 * catalog holder profiles and a 3D preview in step with the selected holder. Changing the holder's
 * upper connection type or size looks up matching catalog segments and, after a confirmation when
 * needed, replaces the holder's segments with them. Lower connection changes only regenerate the
 * name. UpdateGraphicsWindow rebuilds the preview from the generated profile and puts an observer
 * on each drawn segment solid, so a click on a solid in the view flows back into the grid's
 * selected segment. The catalog lookup is filled only in the constructor, for the holder's unit
 * system at that time.
 */
using System;
using Prism.Events;
using System.Linq;
using ToolManager.Database.ViewModels;
using System.Collections.Generic;
using MachineBuilder.Models;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.Errors;
using ToolManager.Database.Resources;
using System.Linq.Expressions;
using ToolManager.Database.ProfileUtilities;
using MastercamExtensions.Infrastructure.Services;
using ToolManager.Database.Services;
using System.Globalization;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.HolderPages;

namespace ToolManager.ToolWizard.ViewModels.HolderPages
{
    public class HolderDefinePageViewModel : GeometryPageViewModel
    {
        /// <summary>
        /// Colour names written to a drawn segment solid's HexColor: the first marks a selected
        /// segment, the second an unselected one.
        /// </summary>
        private const string HolderSelectedSegmentColor = "Red";
        private const string HolderSegmentColor = "SteelBlue";

        /// <summary>
        /// Catalog profiles keyed first by upper connection type, then by upper connection size;
        /// each list holds one catalog holder's segments ordered by segment number.
        /// </summary>
        private readonly Dictionary<UpperConnectionTypeList, Dictionary<string, List<TlProfileData>>> catalogHolders;
        /// <summary>
        /// Observers on the solids of the most recently drawn profile; every redraw unregisters and
        /// drops them, so solids from an earlier preview stop reporting selection.
        /// </summary>
        private readonly List<PropertyObserver<ToolProfile>> gafHolderObserverList;
        private readonly PropertyObserver<SegmentGridViewModel> gridPropertyObserver;
        private readonly PropertyObserver<TlHolderViewModel> holderObserver;
        /// <summary>
        /// Set while the selection handler itself writes IsSelected on solids, so the resulting
        /// notifications are ignored instead of re-entering the handler.
        /// </summary>
        private bool ignorePropertyChanges;

        public HolderDefinePageViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator,
            IHolderProfileGenerator holderProfileGenerator, ICatalogDatabaseManager catalogDatabaseManager,
            IToolManagerWarning toolWizardWarning, IMastercamHolderProfileLoader holderProfileLoader,
            IMessageBoxService messageBoxService, IHolderSegmentConverter segmentConverter,
            TlHolderViewModel viewModel)
            : base(eventAggregator, optionsManager, holderProfileLoader, toolWizardWarning, viewModel)
        {
            WizardPageTitle = WizardStrings.HolderWizardTitle_Text;
            
            HolderProfileGenerator = holderProfileGenerator;
            CatalogDatabaseManager = catalogDatabaseManager;
            MessageBoxService = messageBoxService;
            
            HolderSegmentGrid = new SegmentGridViewModel(toolWizardWarning, segmentConverter, viewModel);

            gridPropertyObserver = new PropertyObserver<SegmentGridViewModel>(HolderSegmentGrid);
            // CanWizardNext and CanWizardFinish depend on the grid being non-empty, so both are
            // re-queried whenever that state changes.
            gridPropertyObserver.RegisterHandler(p => p.EmptyDatagrid, p =>
            {
                RaisePropertyChanged("CanNext");
                RaisePropertyChanged("CanFinish");
            });

            ignorePropertyChanges = false;

            catalogHolders = new Dictionary<UpperConnectionTypeList, Dictionary<string, List<TlProfileData>>>();
            gafHolderObserverList = new List<PropertyObserver<ToolProfile>>();
            holderObserver = new PropertyObserver<TlHolderViewModel>(HolderSelected);
            // Upper connection changes may import a catalog profile, while lower connection
            // changes only affect the generated name.
            holderObserver.RegisterHandler(p => p.UpperConnectionSize, p => ImportCatalogDataOnUpperConnectionChange());
            holderObserver.RegisterHandler(p => p.UpperConnectionType, p => ImportCatalogDataOnUpperConnectionChange());
            holderObserver.RegisterHandler(p => p.LowerConnectionSize, p => AutoGenerateEntityName());
            holderObserver.RegisterHandler(p => p.LowerConnectionType, p => AutoGenerateEntityName());
            AutoGenerateEntityName();
            // Filters the catalog by the holder's current IsMetric value, so holders of the other
            // unit system never enter the lookup.
            LoadAvailableCatalogHolders();
            // Used to tell a real type or size change from a repeat notification, and to restore
            // the previous ones if the user declines the replacement.
            OldUpperConnectionSize = HolderSelected.UpperConnectionSize;
            OldUpperConnectionType = HolderSelected.UpperConnectionType;
        }
        public TlHolderViewModel HolderSelected
        {
            get { return EntitySelected as TlHolderViewModel; }
        }
        public SegmentGridViewModel HolderSegmentGrid { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IHolderProfileGenerator HolderProfileGenerator { get; private set; }
        protected ICatalogDatabaseManager CatalogDatabaseManager { get; private set; }
        
        /// <summary>
        /// Null when the base class's loader does not implement the holder loader interface,
        /// because of the as cast.
        /// </summary>
        protected IMastercamHolderProfileLoader MastercamHolderProfileLoader { get => MastercamProfileLoader as IMastercamHolderProfileLoader; }

        protected string OldUpperConnectionSize { get; private set; }

        protected UpperConnectionTypeList OldUpperConnectionType { get; private set; }

        public override void UpdateGraphicsWindow()
        {
            var machineModel = new MachineModel { IsMetric = HolderSelected.IsMetric };
            ResetError();

            // While updates are disabled the error is still reset, but the view keeps its previous
            // model.
            if (DisableGraphicsUpdates)
                return;

            // With no segments the view gets an empty model carrying only the unit flag.
            if (HolderSegmentGrid.HolderSegments.Count > 0)
            {
                // Detach the observers from the previous preview's solids before new ones are
                // created.
                foreach (var observer in gafHolderObserverList)
                {
                    observer.UnregisterHandler(p => p.IsSelected);
                }
                gafHolderObserverList.Clear();

                var holderProfile = HolderProfileGenerator.Generate(HolderSelected.Entity as Database.ToolDatabase.TlHolder, 1d);

                // Component index and grid segment number run in opposite directions: segment =
                // Count - 1 - index. With four components, index 1 is segment 2, index 2 is
                // segment 1 and index 3 is segment 0; index 0 is not visited.
                for (int gafSegment = 1, segment = holderProfile.Components.Count - 2; gafSegment < holderProfile.Components.Count; gafSegment++)
                {
                    if (holderProfile.Components[gafSegment] is ToolProfile toolSolid)
                    {
                        // Solids whose segment is already selected in the grid are drawn in the
                        // selected colour; the others keep the colour the generator gave them.
                        if (HolderSegmentGrid.SelectedSegments.Any(s => s.Segment == segment))
                            toolSolid.HexColor = HolderSelectedSegmentColor;

                        var solidObserver = new PropertyObserver<ToolProfile>(toolSolid);
                        solidObserver.RegisterHandler(p => p.IsSelected, p => UpdateGridSelectionOnHolderModelSelectionChange());
                        gafHolderObserverList.Add(solidObserver);

                        // Only the last component, grid segment 0, gets the total holder height:
                        // the sum of all grid segment heights, rounded to the unit system's
                        // decimal places.
                        if (gafSegment == holderProfile.Components.Count - 1)
                        {
                            var decimalPlaces = HolderSelected.IsMetric ? ToolManagerConstants.MetricRounding : ToolManagerConstants.InchRounding;
                            toolSolid.SourceDescription = string.Format(HolderDefinePageViewXaml.GafDisplayHolderLength_Text,
                                Math.Round(HolderSegmentGrid.HolderSegments.Sum(h => h.Height), decimalPlaces));
                        }
                    }
                    // Decremented for every component, solid or not, so the index-to-segment
                    // mapping stays aligned.
                    segment--;
                }

                machineModel.Components.Add(holderProfile);
            }

            View3D.MachineModel = machineModel;
        }

        protected override bool CanWizardNext()
        {
            // An empty segment grid blocks moving on, in addition to the base checks.
            return base.CanWizardNext() && !HolderSegmentGrid.EmptyDatagrid;
        }

        protected override bool CanWizardFinish()
        {
            return base.CanWizardFinish() && !HolderSegmentGrid.EmptyDatagrid;
        }

        protected override bool CanDropProfile()
        {
            // Dropping the profile needs the page to be finishable and the holder to already have
            // profile data.
            return CanWizardFinish() && HolderSelected.Entity.TlProfileDatas.Count > 0;
        }

        protected override void OnDropProfileClick()
        {
            HolderSegmentGrid.RemoveAllSegmentsCommand.Execute(true);
        }

        protected override void OnCustomFileClick()
        {
            ImportCustomProfile(MastercamHolderProfileLoader.LoadCustomProfileFromFileIntoHolder);
        }

        protected override void OnCustomLayerClick()
        {
            ImportCustomProfile(MastercamHolderProfileLoader.LoadCustomProfileFromLayerIntoHolder);
        }

        protected override void OnSaveToLayerClick()
        {
            try
            {
                MastercamHolderProfileLoader.ExportProfileToLayer(HolderSelected);
            }
            catch (InvalidToolException ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        protected void ImportCustomProfile(Func<TlHolderViewModel, bool> importFunc)
        {
            var hasChanged = false;
            try
            {
                // Graphics updates stay off while the import writes into the holder, and the grid
                // is rebuilt only when the import reports a change. An InvalidToolException is
                // shown as an error; other exceptions still run the finally block and then
                // propagate.
                DisableGraphicsUpdates = true;
                if (importFunc(HolderSelected))
                    hasChanged = true;
            }
            catch (InvalidToolException ex)
            {
                ShowErrorMessage(ex.Message);
            }
            finally
            {
                DisableGraphicsUpdates = false;
                if (hasChanged)
                    HolderSegmentGrid.RebuildSegmentList(true);
            }
        }

        /// <summary>
        /// When clicking on the gaf holder model: If multiple segments are above the mouse click, the top most segments is selected first.
        /// Upon clicking again, the next segment should be selected. Thus: deselect current segment. Select the next segment.
        /// If there are no more segments above. Start from the top again.
        /// </summary>
        private void UpdateGridSelectionOnHolderModelSelectionChange()
        {
            // Nothing to do when the view holds no MachineModel, or when the notification came
            // from this handler's own IsSelected writes.
            if (!(View3D.MachineModel is MachineModel holderModel) || ignorePropertyChanges)
                return;

            // The holder profile is the model's first component, as added by UpdateGraphicsWindow.
            if (holderModel.Components.FirstOrDefault() is ToolProfile holderComponent)
            {
                ignorePropertyChanges = true;

                var selectedIndex = -1;
                var selectedComponentFound = false;
                // Uses the same index-to-segment mapping as UpdateGraphicsWindow. The first
                // selected solid in component order wins, and any later selected solid is
                // deselected. For example, with solids at indices 1 and 3 selected out of four,
                // index 1 stays selected and segment 2 is reported, while index 3 is cleared.
                for (int i = 0, segmentIndex = holderComponent.Components.Count - 1; i < holderComponent.Components.Count; i++)
                {
                    if (holderComponent.Components[i] is ToolProfile toolSolid)
                    {
                        if (toolSolid.IsSelected && selectedComponentFound)
                        {
                            toolSolid.IsSelected = false;
                            toolSolid.HexColor = HolderSegmentColor;
                        }
                        else
                        {
                            var isSelected = toolSolid.IsSelected;
                            toolSolid.HexColor = isSelected ? HolderSelectedSegmentColor : HolderSegmentColor;
                            if (isSelected)
                            {
                                selectedComponentFound = true;
                                selectedIndex = segmentIndex;
                            }
                        }
                    }
                    // Decremented for non-solid components too, keeping the mapping aligned.
                    segmentIndex--;
                }

                ignorePropertyChanges = false;
                // -1 is written when no solid is selected.
                HolderSegmentGrid.SelectedSegmentIndex = selectedIndex;
            }
        }

        private void ImportCatalogDataOnUpperConnectionChange()
        {
            // Catalog profiles are not imported while the grid contains arcs.
            if (HolderSegmentGrid.HasArcs)
                return;
            
            var importHolder = new List<TlProfileData>();
            // A type missing from the outer lookup (loading failed part way) is treated as having
            // no catalog holders.
            if (catalogHolders.TryGetValue(HolderSelected.UpperConnectionType, out var catalogSizes) &&
                catalogSizes.ContainsKey(HolderSelected.UpperConnectionSize))
                importHolder = catalogSizes[HolderSelected.UpperConnectionSize];

            // An empty match, including a type or size with no catalog entry, shows an information
            // message instead of changing anything.
            if (importHolder.Count > 0)
            {
                var replace = true;
                // False on a repeat notification for the current type and size; in that case
                // nothing is replaced or restored.
                var changed = OldUpperConnectionSize != HolderSelected.UpperConnectionSize ||
                              OldUpperConnectionType != HolderSelected.UpperConnectionType;
                // The user is asked only when editing an existing holder with segments and the
                // type or size has actually changed; in every other case the catalog profile
                // replaces the segments without asking.
                if (HolderSelected.Entity.TlProfileDatas.Count > 0 &&
                    !IsCreating &&
                    !HolderSegmentGrid.EmptyDatagrid &&
                    changed)
                {
                    // A dismissed dialog, which gives a null result, counts as declining.
                    replace = ToolWizardWarning.ShowDialog(WarningType.PotentialSegmentListDataLoss) ?? false;
                }

                if (changed)
                {
                    if (replace)
                    {
                        // On acceptance the name is regenerated and the remembered type and size
                        // move forward, so the next change is measured from them.
                        AutoGenerateEntityName();
                        ReplaceHolderSegments(importHolder);
                        OldUpperConnectionSize = HolderSelected.UpperConnectionSize;
                        OldUpperConnectionType = HolderSelected.UpperConnectionType;
                    }
                    else
                    {
                        // Declining writes the previous type and size back into the holder and
                        // leaves its segments unchanged.
                        HolderSelected.UpperConnectionType = OldUpperConnectionType;
                        HolderSelected.UpperConnectionSize = OldUpperConnectionSize;
                    }
                }
            }
            else
                ShowInformationMessage(ApplicationStrings.HolderEmpty);
        }

        private void LoadAvailableCatalogHolders()
        {
            // Clearing first keeps the per-type Add calls below from failing on keys already
            // present.
            catalogHolders.Clear();

            try
            {
                var segments = CatalogDatabaseManager.ProfileSegments;
                // Catalog segments grouped per catalog item, keyed by item ID, each group ordered
                // by segment number.
                var segdictionary = segments.GroupBy(segment => segment.ItemID).ToDictionary(group => group.Key,
                    group => group.OrderBy(seg => seg.Segment).ToList());

                var holders = CatalogDatabaseManager.Holders.Where(h => h.IsMetric == HolderSelected.IsMetric).ToList();

                foreach (UpperConnectionTypeList group in Enum.GetValues(typeof(UpperConnectionTypeList)))
                {
                    catalogHolders.Add(group, new Dictionary<string, List<TlProfileData>>());
                    // Holders without any catalog segments are skipped. If two holders of the same
                    // type share a size, Add throws; the generic catch handles it, and the types
                    // after it stay out of the lookup.
                    foreach (var holder in holders.Where(h => h.UpperConnectionType == (int)group && segdictionary.ContainsKey(h.ID)))
                        catalogHolders[group].Add(holder.UpperConnectionSize, segdictionary[holder.ID]);
                }
            }
            catch (ToolManagerDatabaseException ex)
            {
                ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                // Other failures are shown as the general loading message followed by the
                // exception text on a new line.
                var errorMsg = ApplicationStrings.LoadAvailableCatalogHoldersException;
                errorMsg = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}",
                    errorMsg, Environment.NewLine, ex.Message);

                ShowErrorMessage(errorMsg);
            }
        }

        private void ReplaceHolderSegments(IEnumerable<TlProfileData> profileData)
        {
            // Graphics updates are off during the replacement, and the grid rebuild afterwards
            // runs with them enabled again.
            DisableGraphicsUpdates = true;
            HolderSelected.ReplaceSegments(profileData);
            DisableGraphicsUpdates = false;
            HolderSegmentGrid.RebuildSegmentList(true);
        }
    }
}
