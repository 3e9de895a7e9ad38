/*
 * Four hardness scales, HB 0, HRA 1, HRB 2 and HRC 3, each labeled by a DatabaseEnumStrings key.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum MaterialHardness
	{
		/// <summary>
		/// HB is value 0 and the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialHardness_HB")]
		HB,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialHardness_HRA")]
		HRA,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialHardness_HRB")]
		HRB,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialHardness_HRC")]
		HRC
	}
}
