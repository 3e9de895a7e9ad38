/*
 * Two cut data sources, Manufacturer at 0 and User at 1, with localized description keys from
 * DatabaseEnumStrings.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public enum CutSourceList
	{
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CutSourceList_Manufacturer")]
		Manufacturer,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CutSourceList_User")]
		User
	}
}
