/*
 * Creates a new tool-database record for a chosen ToolTypeList kind and unit system. The
 * constructor maps each supported kind name to the record class that stores it. GenerateModel
 * resolves the mapping named after the kind and feeds the kind and the metric flag into the
 * record's constructor. Kind names here match the kind keys in AssemblyItemViewModelFactory, so a
 * kind added to one factory needs a matching registration in the other to get both a record and a
 * view model.
 */
using Unity;
using Unity.Injection;
using Unity.Resolution;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
    public class ToolTypeFactory : IToolTypeFactory
    {
        /// <summary>
        /// Injected container that holds the registrations below and serves every GenerateModel
        /// call.
        /// </summary>
        private readonly IUnityContainer unityContainer;

        /// <summary>
        /// Registrations go into the caller's container and are keyed only by kind name. Unlike the
        /// view-model factory there are no class-name keys, because GenerateModel starts from a
        /// kind rather than from an existing record.
        /// </summary>
        public ToolTypeFactory(IUnityContainer container)
        {
            unityContainer = container;

            // Several tool kinds share one record class, and the kind passed to GenerateModel is
            // what tells them apart. Each is built by its (type, metric) constructor, which gets the
            // two values GenerateModel passes; every registration needs its own constructor member.
            unityContainer.RegisterType<TlAssemblyItem, TlToolMill>(ToolTypeList.CustomTool.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolFeedMill>(ToolTypeList.HighFeedMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBarrelMill>(ToolTypeList.BarrelMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBarrelMill>(ToolTypeList.TaperFormBarrelMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBarrelMill>(ToolTypeList.LensFormBarrelMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBarrelMill>(ToolTypeList.LensBarrelMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBarrelMill>(ToolTypeList.OvalFormBarrelMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolReamer>(ToolTypeList.Reamer.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            // ThreadMill and both tap kinds build the same TlToolThreading class.
            // AssemblyItemViewModelFactory tells such records apart by MCToolType to choose
            // TlToolThreadMillViewModel or TlToolTapViewModel.
            unityContainer.RegisterType<TlAssemblyItem, TlToolThreading>(ToolTypeList.ThreadMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolThreading>(ToolTypeList.RightHandedTap.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolThreading>(ToolTypeList.LeftHandedTap.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolDrill>(ToolTypeList.SpotDrill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolDrill>(ToolTypeList.Standarddrill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolDrill>(ToolTypeList.BradPointDrill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolDrill>(ToolTypeList.CounterSink.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolBoring>(ToolTypeList.FineBoringTool.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolCenterDrill>(ToolTypeList.CenterDrill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolCounterBore>(ToolTypeList.CounterBore.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            // Ten kinds, from FlatEndmill to EngravingBit, all produce TlToolEndmill, so the
            // record's class alone does not identify which of them it was built for.
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.FlatEndmill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.SphericalBallNosedEndmill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.EndmillChamfer.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.FaceMill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.RoundoverTool.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.DovetailCutter.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.TaperedEndmill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.LollipopCutter.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.BullNosedEndmill.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolEndmill>(ToolTypeList.EngravingBit.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));
            unityContainer.RegisterType<TlAssemblyItem, TlToolSlotMill>(ToolTypeList.SlottingToolSaw.ToString(), new InjectionConstructor(typeof(ToolTypeList), typeof(bool)));

        }

        /// <summary>
        /// Example: GenerateModel(ToolTypeList.SpotDrill, true) resolves key "SpotDrill" and calls
        /// the TlToolDrill constructor with SpotDrill and true. A kind with no registration in the
        /// constructor has no mapping to a record class here.
        /// </summary>
        public TlAssemblyItem GenerateModel(ToolTypeList type, bool metric)
        {
            // ParameterOverride matches by parameter name, so the record constructors must name
            // their parameters type and metric; the order of the overrides in the array does not
            // matter.
            return unityContainer.Resolve<TlAssemblyItem>(type.ToString(),
                new ResolverOverride[]
                {
                    new ParameterOverride("metric",  metric),
                    new ParameterOverride("type",  type),
                }
            );
        }
    }
}
