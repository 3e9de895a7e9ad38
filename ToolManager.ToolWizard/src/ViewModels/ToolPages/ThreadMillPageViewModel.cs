/*
 * Runs the thread mill page of the tool wizard. ThreadInfo shows the selected tool's thread pitch
 * in a unit-dependent form, and an observer re-announces it when the tool's IsMetric flag changes.
 * Edit validation keeps the shoulder length at or above the cutting depth.
 */
using System;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class ThreadMillPageViewModel : ToolWizardPageViewModel
    {
        private readonly PropertyObserver<TlToolViewModel> toolObserver;

        public ThreadMillPageViewModel(IEventAggregator eventAggregator,
            IApplicationOptionsManager optionsManager,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader,
                defaultDatabaseManager, viewModel)
        {
            WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingThreadMill_Label);

            NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);

            toolObserver = new PropertyObserver<TlToolViewModel>(viewModel);

            // Switching units changes what ThreadInfo shows for the same stored pitch, so the view
            // has to be told to re-read it.
            toolObserver
               .RegisterHandler(p => p.IsMetric, p =>
               {
                   RaisePropertyChanged(nameof(ThreadInfo));
               });
        }

        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        /// <summary>
        /// Metric tools show the pitch as stored; otherwise the reciprocal is shown. For example, a
        /// stored pitch of 0.05 reads as 20, and the setter reverses that, so entering 20 stores
        /// 0.05.
        /// </summary>
        public double ThreadInfo
        {
            get
            {
                if (ThreadMillViewModel.IsMetric)
                {
                    return ThreadMillViewModel.ThreadPitch;
                }

                if (ThreadMillViewModel.ThreadPitch.Equals(0.0))
                {
                    return 0.0;
                }

                return 1.0 / ThreadMillViewModel.ThreadPitch;
            }
            set
            {
                // A zero entry is ignored, which avoids dividing by zero, but the notification
                // still fires so the view shows the pitch that was kept.
                if (!value.Equals(0.0))
                {
                    ThreadMillViewModel.ThreadPitch = ThreadMillViewModel.IsMetric ? value : 1.0 / value;
                }

                RaisePropertyChanged(nameof(ThreadInfo));
            }
        }

        /// <summary>
        /// This is a plain as-cast, so it is null whenever the selected entity is not a thread mill
        /// view model.
        /// </summary>
        protected TlToolThreadMillViewModel ThreadMillViewModel
        {
            get { return EntitySelected as TlToolThreadMillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            // Raises the shoulder to the cutting depth. For example, depth 12 with shoulder 10
            // leaves both at 12, while a shoulder already at or above the depth is left alone.
            if (fieldName == "CuttingLength"
                && ThreadMillViewModel.CuttingDepth > ThreadMillViewModel.ShoulderLength)
            {
                ThreadMillViewModel.ShoulderLength = ThreadMillViewModel.CuttingDepth;
            }
        }
    }
}
