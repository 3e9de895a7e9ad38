using Unity;
using Unity.Resolution;
using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.ViewModels.HolderPages;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Services
{
    /// <summary>
    /// Maps each tool type to the page view model that defines its geometry, keyed by the enum's
    /// name in the Unity container.
    /// </summary>
    public class ToolWizardPageFactory : IToolWizardPageFactory
    {
        private readonly IUnityContainer unityContainer;
        public ToolWizardPageFactory(IUnityContainer container)
        {
            this.unityContainer = container;

            //Register the page view model for each tool type.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CenterDrillPageViewModel>(ToolTypeList.tltoolCenterDrill.ToString());
            // Several tool types share one page view model; the registration name, not the class,
            // tells them apart.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SpotDrillPageViewModel>(ToolTypeList.tltoolSpotDrill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SpotDrillPageViewModel>(ToolTypeList.tltoolNCSpot.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TapDrillPageViewModel>(ToolTypeList.tltoolTapDrill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TapDrillPageViewModel>(ToolTypeList.tltoolNPTtap.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, ReamerPageViewModel>(ToolTypeList.tltoolReamer.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BoringPageViewModel>(ToolTypeList.tltoolBoring.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CounterborePageViewModel>(ToolTypeList.tltoolCounterbore.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CounterSinkPageViewModel>(ToolTypeList.tltoolCounterSink.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.tltoolEndMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.tltoolEndMillBallNose.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.tltoolCustom.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, ChamferMillPageViewModel>(ToolTypeList.tltoolChamferMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, FacemillPageViewModel>(ToolTypeList.tltoolFaceMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SlotMillPageViewModel>(ToolTypeList.tltoolSlotMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, RadiusMillPageViewModel>(ToolTypeList.tltoolRadiusMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, DoveMillPageViewModel>(ToolTypeList.tltoolDoveMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TaperMillPageViewModel>(ToolTypeList.tltoolTaperMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LollipopMillPageViewModel>(ToolTypeList.tltoolLollipopMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EngraveMillPageViewModel>(ToolTypeList.tltoolEngrave.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BradPointDrillPageViewModel>(ToolTypeList.tltoolBradPoint.ToString());
            // Unknown tool types get the generic custom page, while tltoolCustom itself uses the
            // end mill page.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CustomToolPageViewModel>(ToolTypeList.tltoolUnknown.ToString());

            // A type with no registration here makes Resolve fail when the wizard asks for its
            // page, so every selectable type needs a line.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, ThreadMillPageViewModel>(ToolTypeList.tltoolThreadMill.ToString());
            
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BarrelMillPageViewModel>(ToolTypeList.tltoolBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TaperFormBarrelMillPageViewModel>(ToolTypeList.tltoolTaperFormBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LensFormBarrelMillPageViewModel>(ToolTypeList.tltoolLensFormBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LensBarrelHybridPageViewModel>(ToolTypeList.tltoolLensBarrelHybridTaperedMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BarrelMillPageViewModel>(ToolTypeList.tltoolTrueHelicalBarrelMill.ToString());

            this.unityContainer.RegisterType<ToolWizardPageViewModel, FeedMillPageViewModel>(ToolTypeList.tltoolFeedMill.ToString());


        }
        /// <summary>
        /// The key must match the ToString name used at registration, and the page constructor
        /// parameter must be called "viewModel" for the override to apply.
        /// </summary>
        public ToolWizardPageViewModel GenerateToolWizardPageViewModel(ToolTypeList type, TlToolViewModel viewModel)
        {
            return this.unityContainer.Resolve<ToolWizardPageViewModel>(type.ToString(), new ParameterOverride("viewModel", viewModel));
        }

        public HolderDefinePageViewModel GenerateHolderWizardPageViewModel(TlHolderViewModel viewModel)
        {
            // Holders have a single page type, so it is resolved unnamed with the same "viewModel"
            // override.
            return this.unityContainer.Resolve<HolderDefinePageViewModel>(new ParameterOverride("viewModel", viewModel));
        }
    }
}
