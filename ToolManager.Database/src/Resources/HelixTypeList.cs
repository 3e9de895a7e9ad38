/*
 * Four helix types, None 0, Up 1, Down 2 and Compression 3, each labeled through a
 * DatabaseEnumStrings key.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum HelixTypeList
	{
		/// <summary>
		/// None is value 0 and so the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "HelixTypeList_None")]
		None,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "HelixTypeList_Up")]
		Up,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "HelixTypeList_Down")]
		Down,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "HelixTypeList_Compression")]
		Compression
	}
}
