/*
 * Declares builders of profile data lists: one from a mill tool's parameters and two from DXF
 * files, where the tool variant can hand back diameter, length and flute through ref arguments.
 */
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
	public interface IProfileBuilder
	{
		List<TlProfileData> BuildParametricToolProfile(TlToolMill millTool);
		List<TlProfileData> BuildCustomDxfToolProfile(string filepath, string installDir, string modulePath, short isMetric, ref double dia, ref double len, ref double flute);
		List<TlProfileData> BuildCustomDxfHolderProfile(string filepath, string installDir, string moduleDir, short isMetric);
	}
}
