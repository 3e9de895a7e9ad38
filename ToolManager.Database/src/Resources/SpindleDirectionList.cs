/*
 * Three spindle directions, Clockwise 0, CounterClockwise 1 and Static 2, each with a localized
 * description key.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	public enum SpindleDirectionList
	{
		[LocalizedDescription(typeof(DatabaseEnumStrings), "SpindleDirectionList_Clockwise")]
		Clockwise,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "SpindleDirectionList_CounterClockwise")]
		CounterClockwise,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "SpindleDirectionList_Static")]
		Static
	}
}
