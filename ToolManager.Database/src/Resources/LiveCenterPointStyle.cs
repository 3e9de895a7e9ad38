/*
 * Eight live center point styles valued 0 to 7 in declared order, each tied to a
 * DatabaseEnumStrings key built from the type name, an underscore and the member name.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	public enum LiveCenterPointStyle
	{
		/// <summary>
		/// StandardPoint, value 0, is the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_StandardPoint")]
		StandardPoint,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_Bullnose")]
		Bullnose,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_LongPoint")]
		LongPoint,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_CarbideTipPoint")]
		CarbideTipPoint,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_PipeNose")]
		PipeNose,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_TracerPoint")]
		TracerPoint,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_CenterExtractor")]
		CenterExtractor,

		/// <summary>
		/// Interchangable is last at 7; new styles appended after it leave existing values
		/// unchanged.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterPointStyle_Interchangable")]
		Interchangable
	}
}
