using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.ProfileUtilities
{
	/// <summary>
	/// Shared base for loaders; IsMastercamAvailable tells callers whether the host is present
	/// before they use layer operations.
	/// </summary>
	public interface IMastercamProfileLoader
	{
		bool IsMastercamAvailable { get; }
	}

	/// <summary>
	/// Use this delegate when then profile being loaded is custom, to see if it should be overwritten before prompting for loading from the custom tool.  Once we allow editing of
	/// parametric tool profiles, then only custom tools will be prompted to overwrite.
	/// </summary>
	/// <returns>True if this user action should cause an overwrite of a custom tool, false if the profile should not be overwritten.</returns>
	public delegate bool PromptBeforeImportDelegate();
	
	/// <summary>
	/// Load methods return a bool for success and call the delegate before replacing an existing
	/// custom profile.
	/// </summary>
	public interface IMastercamToolProfileLoader : IMastercamProfileLoader
	{
		bool LoadCustomToolProfileFromFileIntoTool(TlToolViewModel millTool, PromptBeforeImportDelegate promptForOverwriteFunc);
		bool LoadCustomToolProfileFromLayerIntoTool(TlToolViewModel millTool, PromptBeforeImportDelegate promptForOverwriteFunc);

		bool ExportToolProfileToLayer(TlToolViewModel millTool);
	}
}
