/*
 * Maps each tool type to the page view model class that edits it. It does this with named Unity
 * registrations keyed by the ToolTypeList value's name, and it builds page view models on request
 * with the caller's entity view model injected. The constructor writes every tool-type mapping
 * into the container it receives, so it must run before any tool page is generated. Holder and
 * live-center pages are resolved by type alone, with no mapping added here. Each generate method
 * passes its argument to the constructor parameter named viewModel.
 */
using Unity;
using Unity.Resolution;
using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.ViewModels.HolderPages;
using ToolManager.ToolWizard.ViewModels.LiveCenterPages;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Services
{
    public class ToolWizardPageFactory : IToolWizardPageFactory
    {
        /// <summary>
        /// The container handed in by the caller; the registrations below go into that shared
        /// container, not a private copy.
        /// </summary>
        private readonly IUnityContainer unityContainer;
        /// <summary>
        /// Registration names come from ToolTypeList.ToString(), and
        /// GenerateToolWizardPageViewModel resolves with the same call. Renaming an enum member
        /// therefore changes both sides together, while registering under a literal string would
        /// not.
        /// </summary>
        public ToolWizardPageFactory(IUnityContainer container)
        {
            this.unityContainer = container;

            //Register the page view model for each tool type.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CenterDrillPageViewModel>(ToolTypeList.CenterDrill.ToString());
            // Several tool types share one page class. Standarddrill and SpotDrill both resolve
            // SpotDrillPageViewModel, and the right- and left-handed taps below both resolve
            // TapDrillPageViewModel.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SpotDrillPageViewModel>(ToolTypeList.Standarddrill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SpotDrillPageViewModel>(ToolTypeList.SpotDrill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TapDrillPageViewModel>(ToolTypeList.RightHandedTap.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TapDrillPageViewModel>(ToolTypeList.LeftHandedTap.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, ReamerPageViewModel>(ToolTypeList.Reamer.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BoringPageViewModel>(ToolTypeList.FineBoringTool.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CounterborePageViewModel>(ToolTypeList.CounterBore.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CounterSinkPageViewModel>(ToolTypeList.CounterSink.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.FlatEndmill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.SphericalBallNosedEndmill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EndmillPageViewModel>(ToolTypeList.BullNosedEndmill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, ChamferMillPageViewModel>(ToolTypeList.EndmillChamfer.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, FacemillPageViewModel>(ToolTypeList.FaceMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, SlotMillPageViewModel>(ToolTypeList.SlottingToolSaw.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, RadiusMillPageViewModel>(ToolTypeList.RoundoverTool.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, DoveMillPageViewModel>(ToolTypeList.DovetailCutter.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TaperMillPageViewModel>(ToolTypeList.TaperedEndmill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LollipopMillPageViewModel>(ToolTypeList.LollipopCutter.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, EngraveMillPageViewModel>(ToolTypeList.EngravingBit.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BradPointDrillPageViewModel>(ToolTypeList.BradPointDrill.ToString());
            // The custom tool gets the generic custom page, while the bull-nosed end mill uses
            // the end mill page like the flat and ball-nosed ones.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, CustomToolPageViewModel>(ToolTypeList.CustomTool.ToString());

            this.unityContainer.RegisterType<ToolWizardPageViewModel, ThreadMillPageViewModel>(ToolTypeList.ThreadMill.ToString());
            
            // BarrelMill and OvalFormBarrelMill both map to BarrelMillPageViewModel. The
            // taper-form, lens-form and lens-barrel kinds each get their own page class.
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BarrelMillPageViewModel>(ToolTypeList.BarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, TaperFormBarrelMillPageViewModel>(ToolTypeList.TaperFormBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LensFormBarrelMillPageViewModel>(ToolTypeList.LensFormBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, LensBarrelHybridPageViewModel>(ToolTypeList.LensBarrelMill.ToString());
            this.unityContainer.RegisterType<ToolWizardPageViewModel, BarrelMillPageViewModel>(ToolTypeList.OvalFormBarrelMill.ToString());

            this.unityContainer.RegisterType<ToolWizardPageViewModel, FeedMillPageViewModel>(ToolTypeList.HighFeedMill.ToString());


        }
        /// <summary>
        /// Looks up the named registration for the tool type and builds it with viewModel supplied
        /// for the constructor parameter of that name. For example, SphericalBallNosedEndmill
        /// resolves the name "SphericalBallNosedEndmill" and yields an EndmillPageViewModel holding
        /// the given view model. The override matches by parameter name, so a page class whose
        /// constructor calls that parameter something else would not receive it.
        /// </summary>
        public ToolWizardPageViewModel GenerateToolWizardPageViewModel(ToolTypeList type, TlToolViewModel viewModel)
        {
            return this.unityContainer.Resolve<ToolWizardPageViewModel>(type.ToString(), new ParameterOverride("viewModel", viewModel));
        }

        /// <summary>
        /// Holder pages have a single class and no named mapping here, so the resolve is unnamed.
        /// The view model reaches the page only through a constructor parameter named viewModel.
        /// </summary>
        public HolderDefinePageViewModel GenerateHolderWizardPageViewModel(TlHolderViewModel viewModel)
        {
            return this.unityContainer.Resolve<HolderDefinePageViewModel>(new ParameterOverride("viewModel", viewModel));
        }

        public LiveCenterDefinePageViewModel GenerateLiveCenterWizardPageViewModel(TlHolderLatheLiveCenterViewModel viewModel)
        {
            // Like the holder page: one page type, resolved unnamed with the "viewModel" override.
            return this.unityContainer.Resolve<LiveCenterDefinePageViewModel>(new ParameterOverride("viewModel", viewModel));
        }
    }
}
