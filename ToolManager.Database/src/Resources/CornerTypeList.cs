/*
 * Five corner types valued 0 to 4 in declared order, each labeled through a DatabaseEnumStrings
 * key.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum CornerTypeList
	{
		/// <summary>
		/// NoCornerRadius is value 0, so it is also the default of an unset field.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CornerTypeList_NoCornerRadius")]
		NoCornerRadius,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CornerTypeList_CornerChamfer")]
		CornerChamfer,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CornerTypeList_CornerRadius")]
		CornerRadius,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CornerTypeList_FullRadius")]
		FullRadius,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CornerTypeList_CornerRoundover")]
		CornerRoundover
	}
}
