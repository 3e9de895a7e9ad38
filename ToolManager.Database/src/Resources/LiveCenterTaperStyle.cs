/*
 * Four live center taper styles, StraightShank 0, Morse 1, Jarno 2 and BrownAndSharpe 3, each
 * labeled through a DatabaseEnumStrings key.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum LiveCenterTaperStyle
	{
		/// <summary>
		/// StraightShank is value 0 and the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterTaperStyle_StraightShank")]
		StraightShank,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterTaperStyle_Morse")]
		Morse,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterTaperStyle_Jarno")]
		Jarno,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LiveCenterTaperStyle_BrownAndSharpe")]
		BrownAndSharpe
	}
}
