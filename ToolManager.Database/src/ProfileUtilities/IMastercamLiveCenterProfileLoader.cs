/*
 * Extends the general profile loader for live centers: it loads a custom profile from a file or a
 * layer into a live-center view model, reporting a bool, or exports the profile to a layer.
 */
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.ProfileUtilities
{
    public interface IMastercamLiveCenterProfileLoader : IMastercamProfileLoader
    {
        bool LoadCustomProfileFromFileIntoLiveCenter(TlHolderLatheLiveCenterViewModel liveCenter);

        bool LoadCustomProfileFromLayerIntoLiveCenter(TlHolderLatheLiveCenterViewModel liveCenter);

        void ExportProfileToLayer(TlHolderLatheLiveCenterViewModel liveCenter);
    }
}
