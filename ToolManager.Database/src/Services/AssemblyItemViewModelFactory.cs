/*
 * Builds the view model that edits a tool-database record by looking up a named registration in a
 * Unity container. The constructor fills the injected container with mappings from
 * TlAssemblyItemViewModel to concrete view-model classes, keyed either by a record class name or
 * by a ToolTypeList name. GenerateViewModel picks the key from the record: its kind for
 * TlToolThreading records, and its runtime class name for every other record. It then passes the
 * record into the chosen view model's constructor. The registrations are made in the constructor,
 * so they exist before any lookup.
 */
using Unity;
using Unity.Injection;
using Unity.Resolution;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services
{
    public class AssemblyItemViewModelFactory : IAssemblyItemViewModelFactory
    {
        /// <summary>
        /// Registers into the container it is given, not into a private child, so these mappings
        /// are visible to every other user of that container. Class names and ToolTypeList names
        /// share one key space, so a class name equal to a kind name would make both lookups reach
        /// the same registration.
        /// </summary>
        public AssemblyItemViewModelFactory(IUnityContainer container)
        {
            Container = container;

            // Most view-model classes are registered under a record class name and also under one
            // or more ToolTypeList names, as TlToolViewModel is here under TlToolMill and
            // CustomTool. Within GenerateViewModel, kind names are looked up only for
            // TlToolThreading records. The empty member arrays add no injection settings, so Unity
            // picks the constructor by its own rules.
            Container.RegisterType<TlAssemblyItemViewModel, TlToolViewModel>(nameof(TlToolMill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolViewModel>(ToolTypeList.CustomTool.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(nameof(TlToolEndmill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.FlatEndmill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.SphericalBallNosedEndmill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.EndmillChamfer.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.FaceMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.RoundoverTool.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.DovetailCutter.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.TaperedEndmill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.LollipopCutter.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.BullNosedEndmill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolEndmillViewModel>(ToolTypeList.EngravingBit.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolSlotMillViewModel>(nameof(TlToolSlotMill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolSlotMillViewModel>(ToolTypeList.SlottingToolSaw.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolReamerViewModel>(nameof(TlToolReamer), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolReamerViewModel>(ToolTypeList.Reamer.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolDrillViewModel>(nameof(TlToolDrill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolDrillViewModel>(ToolTypeList.SpotDrill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolDrillViewModel>(ToolTypeList.Standarddrill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolDrillViewModel>(ToolTypeList.BradPointDrill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolDrillViewModel>(ToolTypeList.CounterSink.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBoringViewModel>(nameof(TlToolBoring), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBoringViewModel>(ToolTypeList.FineBoringTool.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolCounterBoreViewModel>(nameof(TlToolCounterBore), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolCounterBoreViewModel>(ToolTypeList.CounterBore.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolCenterDrillViewModel>(nameof(TlToolCenterDrill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolCenterDrillViewModel>(ToolTypeList.CenterDrill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(nameof(TlToolBarrelMill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(ToolTypeList.BarrelMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(ToolTypeList.TaperFormBarrelMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(ToolTypeList.LensFormBarrelMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(ToolTypeList.LensBarrelMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolBarrelMillViewModel>(ToolTypeList.OvalFormBarrelMill.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolFeedMillViewModel>(nameof(TlToolFeedMill), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolFeedMillViewModel>(ToolTypeList.HighFeedMill.ToString(), new InjectionMember[] { });
            // Tap and thread-mill view models have no class-name key, and this constructor
            // registers nothing under TlToolThreading, so these are reached only through the kind
            // lookup. Example: a TlToolThreading record whose MCToolType holds LeftHandedTap
            // resolves under "LeftHandedTap" and yields TlToolTapViewModel.
            Container.RegisterType<TlAssemblyItemViewModel, TlToolTapViewModel>(ToolTypeList.RightHandedTap.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolTapViewModel>(ToolTypeList.LeftHandedTap.ToString(), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlToolThreadMillViewModel>(ToolTypeList.ThreadMill.ToString(), new InjectionMember[] { });

            // Holders are keyed by class name alone, so they are found only through the
            // runtime-type lookup in GenerateViewModel.
            Container.RegisterType<TlAssemblyItemViewModel, TlHolderViewModel>(nameof(TlHolder), new InjectionMember[] { });
            Container.RegisterType<TlAssemblyItemViewModel, TlHolderLatheLiveCenterViewModel>(nameof(TlHolderLatheLiveCenter), new InjectionMember[] { });
        }

        /// <summary>
        /// Set once in the constructor; subclasses can resolve through it but cannot replace it.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// The chosen view model receives the record through a constructor parameter named ent;
        /// renaming that parameter in a view-model class stops the override from matching.
        /// </summary>
        public TlAssemblyItemViewModel GenerateViewModel(TlAssemblyItem model)
        {
            // The is test also matches subclasses of TlToolThreading, which then go by their kind
            // rather than by their own class name.
            if (model is TlToolThreading)
            {
                // A null MCToolType becomes 0 cast to ToolTypeList, and the key is that enum
                // value's ToString. A number with no enum member gives its digits, which match
                // none of the names registered here.
                var toolType = (ToolTypeList)((model as TlToolThreading).MCToolType ?? 0);
                return Container.Resolve<TlAssemblyItemViewModel>(toolType.ToString(),
                    new ParameterOverride("ent", model));
            }

            // Example: a TlToolDrill record uses key "TlToolDrill" and yields
            // TlToolDrillViewModel. The key is the exact runtime class, so a subclass of a
            // registered record needs its own registration.
            return Container.Resolve<TlAssemblyItemViewModel>(model.GetType().Name,
                new ParameterOverride("ent", model));
        }

        /// <summary>
        /// Cut parameters are resolved with no name, so none of the mappings made in the
        /// constructor take part; the record again arrives through the parameter named ent.
        /// </summary>
        public TlCutParamViewModel GenerateViewModel(TlCutParam model)
        {
            return Container.Resolve<TlCutParamViewModel>(new ParameterOverride("ent", model));
        }
    }
}
