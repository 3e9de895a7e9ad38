// Stand-in for the host CAD program's profile loaders (the program's IMastercam*ProfileLoader):
// reading a profile from a file or a level, and writing one to a level, need the host's levels and
// file import, which this stand-in has not; it reports that nothing was loaded or written.
namespace Stubs.Host
{
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.ViewModels;

    /// <summary>The host's levels are not available here.</summary>
    public abstract class HostProfileLoader : IMastercamProfileLoader
    {
        /// <summary>Gets false: there are no host levels, so the level commands stay disabled.</summary>
        public bool IsMastercamAvailable => false;
    }

    /// <summary>Loads no tool profile and writes none.</summary>
    public class ToolProfileLoader : HostProfileLoader, IMastercamToolProfileLoader
    {
        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomToolProfileFromFileIntoTool(TlToolViewModel millTool, PromptBeforeImportDelegate promptForOverwriteFunc) => false;

        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomToolProfileFromLayerIntoTool(TlToolViewModel millTool, PromptBeforeImportDelegate promptForOverwriteFunc) => false;

        /// <summary>Returns false: nothing was written to a level.</summary>
        public bool ExportToolProfileToLayer(TlToolViewModel millTool) => false;
    }

    /// <summary>Loads no holder profile and writes none.</summary>
    public class HolderProfileLoader : HostProfileLoader, IMastercamHolderProfileLoader
    {
        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomProfileFromFileIntoHolder(TlHolderViewModel holder) => false;

        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomProfileFromLayerIntoHolder(TlHolderViewModel holder) => false;

        /// <summary>Writes nothing: there are no host levels.</summary>
        public void ExportProfileToLayer(TlHolderViewModel holder)
        {
        }
    }

    /// <summary>Loads no live-centre profile and writes none.</summary>
    public class LiveCenterProfileLoader : HostProfileLoader, IMastercamLiveCenterProfileLoader
    {
        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomProfileFromFileIntoLiveCenter(TlHolderLatheLiveCenterViewModel liveCenter) => false;

        /// <summary>Returns false: no profile was loaded.</summary>
        public bool LoadCustomProfileFromLayerIntoLiveCenter(TlHolderLatheLiveCenterViewModel liveCenter) => false;

        /// <summary>Writes nothing: there are no host levels.</summary>
        public void ExportProfileToLayer(TlHolderLatheLiveCenterViewModel liveCenter)
        {
        }
    }
}
