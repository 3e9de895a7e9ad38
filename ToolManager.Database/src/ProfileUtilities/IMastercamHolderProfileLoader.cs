/*
 * Extends the Mastercam profile loader to load a holder's custom profile from a file or layer, or
 * export it to a layer.
 */
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.ProfileUtilities
{
	public interface IMastercamHolderProfileLoader : IMastercamProfileLoader
	{
		bool LoadCustomProfileFromFileIntoHolder(TlHolderViewModel holder);
		bool LoadCustomProfileFromLayerIntoHolder(TlHolderViewModel holder);

		void ExportProfileToLayer(TlHolderViewModel holder);
	}
}
