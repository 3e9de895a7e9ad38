/*
 * Seven ISO group values with localized description keys; UNDEFINED comes first at 0, so an unset
 * value reads as UNDEFINED, and the single-letter groups follow at 1 to 6.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public enum ISOGroupValueList
	{
		/// <summary>
		/// Keep UNDEFINED first; moving it changes the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_UNDEFINED")]
		UNDEFINED,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_P")]
		P,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_M")]
		M,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_K")]
		K,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_N")]
		N,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_S")]
		S,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "ISOGroupValueList_H")]
		H
	}
}
