/*
 * Backs the general tool property page of the wizard, offering coolant editing and feed/speed
 * calculation as commands, a sorted material list and unit-dependent SFM labels. A property
 * observer forwards the tool's ToolNumber, IsMetric and NameAdornerTriggered changes into this
 * view model's own notifications. The overridden RaisePropertyChanged turns a tool-number
 * notification into renumbered length and diameter offsets when that option is on. Offset
 * increments, services and the creating flag are fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using ToolManager.Database.Models;
using ToolManager.Database.Options;
using ToolManager.Database.Resources;
using ToolManager.Database.Services;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.Shared.Models;
using ToolManager.Shared.Services;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public sealed class ToolPropertyPageViewModel : PropertyPageViewModel
    {
        private readonly PropertyObserver<TlToolViewModel> toolObserver;

        /// <summary>
        /// These are added to the tool number to get the length and diameter offset numbers, and
        /// are only used when doesAddToOffsetLOffDOff is true.
        /// </summary>
        private readonly int addToLoff;
        private readonly int addToDoff;
        private readonly bool doesAddToOffsetLOffDOff;

        private readonly IFeedSpeedCalculator feedSpeedCalculator;

        private readonly IEditCoolantService editCoolantService;
        private readonly CoolantParameters coolantParameters;

        /// <summary>
        /// True while a new tool is being created; it suppresses the name adorner.
        /// </summary>
        private readonly bool isCreating;
      
        public ToolPropertyPageViewModel(IApplicationOptionsManager optionsManager,
            IHelpBrowser helpBrowser,
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            TlToolViewModel mill,
            int addToLoff,
            int addToDoff,
            bool doesAddToOffsetLOffDOff,
            IFeedSpeedCalculator feedSpeedCalculator,
            IEditCoolantService editCoolantService,
            CoolantParameters coolantParameters,
            bool isCreating) : base(optionsManager, helpBrowser, catalogDataManager, catalogDataEditor, mill)
        {
            EditCoolantCommand = new DelegateCommand(OnEditToolCoolantCommand);
            // The can-execute check only tests the readonly calculator field, so the command's
            // enabled state never changes for the life of the page.
            CalculateFeedSpeedCommand = new DelegateCommand(OnCalculateFeedSpeedCommand, CanCalculateSpeedFeedCommand);

            ToolGradeManager = new ToolGradeDataManagerViewModel(catalogDataManager, catalogDataEditor, mill);

            WizardPageTitle = WizardStrings.ToolWizardTitle_Generic_Text;

            PropertyTopText = ApplicationStrings.ToolPropertyTopLabel;

            this.addToDoff = addToDoff;
            this.addToLoff = addToLoff;
            this.doesAddToOffsetLOffDOff = doesAddToOffsetLOffDOff;
            this.feedSpeedCalculator = feedSpeedCalculator;
            this.editCoolantService = editCoolantService;
            this.coolantParameters = coolantParameters;
            this.isCreating = isCreating;

            toolObserver = new PropertyObserver<TlToolViewModel>(mill);

            // Re-raising ToolNumber here goes through the override below, and that is what updates
            // the offset numbers when the tool's number changes.
            toolObserver
               .RegisterHandler(p => p.ToolNumber, p =>
               {
                   RaisePropertyChanged(nameof(TlToolViewModel.ToolNumber));
               });

            toolObserver
               .RegisterHandler(p => p.IsMetric, p =>
               {
                   RaisePropertyChanged(nameof(SfmLabel));
                   RaisePropertyChanged(nameof(SfmToolTip));
               });

            toolObserver
               .RegisterHandler(p => p.NameAdornerTriggered, p =>
               {
                   RaisePropertyChanged(nameof(HasNameAdorner));
               });

            // Runs after the observers are registered, so any change it makes to an observed tool
            // property is forwarded through them.
            mill.AutoGenerateName();

            InitializeDatabaseLists();
        }

        public ICommand EditCoolantCommand { get; private set; }
        public ICommand CalculateFeedSpeedCommand { get; private set; }
        public ToolGradeDataManagerViewModel ToolGradeManager { get; private set; }
        /// <summary>
        /// Maps material ID to name and is filled once in the constructor.
        /// </summary>
        public Dictionary<Guid, string> MaterialList { get; private set; }

        public string SfmLabel
        {
            get { return !EntitySelected.IsMetric ? PropertiesPageViewXaml.OperationSFM_Inch_Text : PropertiesPageViewXaml.OperationSFM_Metric_Text; }
        }

        public string SfmToolTip
        {
            get { return !EntitySelected.IsMetric ? PropertiesPageViewXaml.OperationSFM_Inch_ToolTip : PropertiesPageViewXaml.OperationSFM_Metric_ToolTip; }
        }

        public bool HasNameAdorner
        {
            // Shown only if the tool flagged it, the page is not creating a tool and the
            // AutoNaming general option is on. The setter writes the flag through to the tool,
            // whose observer then re-raises this property.
            get { return EntitySelected.NameAdornerTriggered && !isCreating && OptionsManager.Find<GeneralOptions>().AutoNaming; }
            set
            {
                if (EntitySelected.NameAdornerTriggered != value)
                {
                    EntitySelected.NameAdornerTriggered = value;
                }
            }
        }

        protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var mill = EntitySelected as TlToolViewModel;

            // With the option on, tool number 5, addToLoff 0 and addToDoff 100 give length offset
            // 5 and diameter offset 105. Both offsets are assigned before the base notification
            // for ToolNumber is raised.
            if (propertyName == nameof(TlToolViewModel.ToolNumber) && mill != null && doesAddToOffsetLOffDOff)
            {
                mill.LengthOffsetNum = mill.ToolNumber + addToLoff;
                mill.DiameterOffsetNum = mill.ToolNumber + addToDoff;
            }

            base.RaisePropertyChanged(propertyName);
        }

        private void InitializeDatabaseLists()
        {
            // The materials are sorted by name before conversion, and ToDictionary throws if two
            // materials share an ID.
            MaterialList = CatalogDataManager.GetToolMaterials().OrderBy(m => m.Name).ToDictionary(m => m.ID, m => m.Name);
        }

        private void OnEditToolCoolantCommand()
        {
            // Non-tool entities are ignored; the service receives the coolant parameters given at
            // construction.
            if (EntitySelected is TlToolViewModel)
            {
                editCoolantService.EditCoolant(EntitySelected as TlToolViewModel, coolantParameters);
            }
        }

        private void OnCalculateFeedSpeedCommand()
        {
            if (EntitySelected is TlToolViewModel && feedSpeedCalculator != null)
            {
                var wizTool = EntitySelected as TlToolViewModel;
                // Stays zero unless the tool is a threading tool, so only threading tools pass a
                // pitch to the calculator.
                var threadPitch = 0.0;

                if (EntitySelected is TlToolThreadingViewModel)
                {
                    threadPitch = (EntitySelected as TlToolThreadingViewModel).ThreadPitch;
                }

                var diameter = wizTool.OverallDiameter;
                var type = wizTool.MCToolType;

                // since ball nose tips are really close to zero, we need to use the actual diameter
                if (wizTool is TlToolEndmillViewModel)
                {
                    if (type == ToolTypeList.SphericalBallNosedEndmill || type == ToolTypeList.TaperedEndmill)
                    {
                        diameter = (wizTool as TlToolEndmillViewModel).TipDiameter;
                    }
                }

                // Spindle direction and tool type go in as their integer enum values, and the
                // drill flag comes from the view model's runtime type.
                var toolFeedSpeed = feedSpeedCalculator.RecalculateFeedsAndSpeeds(
                    wizTool.FluteCount,
                    diameter,
                    wizTool.TlToolMaterialID,
                    wizTool is TlToolDrillViewModel,
                    wizTool.MaterialFPTAdjust,
                    wizTool.MaterialSFMAdjust,
                    (int) wizTool.SpindleDir,
                    (int) wizTool.MCToolType,
                    wizTool.IsMetric,
                    threadPitch);

                // A null result leaves all four rates on the tool unchanged.
                if (toolFeedSpeed == null)
                {
                    return;
                }

                wizTool.SpindleSpeed = toolFeedSpeed.SpindleSpeed;
                wizTool.FeedRate = toolFeedSpeed.FeedRate;
                wizTool.RetractRate = toolFeedSpeed.RetractRate;
                wizTool.PlungeRate = toolFeedSpeed.PlungeRate;
            }
        }

        private bool CanCalculateSpeedFeedCommand()
        {
            return feedSpeedCalculator != null;
        }
    }
}
