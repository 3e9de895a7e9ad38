/*
 * Three quality levels, Rough 0, SemiFinish 1 and Finish 2, each with a localized description key.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	public enum CutQualityList
	{
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CutQualityList_Rough")]
		Rough,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CutQualityList_SemiFinish")]
		SemiFinish,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CutQualityList_Finish")]
		Finish
	}
}
