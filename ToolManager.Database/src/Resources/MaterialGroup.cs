/*
 * Fifteen material groups valued 0 to 14 in declared order, each with a LocalizedDescription
 * naming the DatabaseEnumStrings key MaterialGroup_ followed by the member name.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public enum MaterialGroup
	{
		/// <summary>
		/// ISO is value 0, so an unset group reads as ISO.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_ISO")]
		ISO,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_CMC")]
		CMC,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_BS")]
		BS,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_EN")]
		EN,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_SS")]
		SS,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_ASTM")]
		ASTM,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_AISI")]
		AISI,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_SAE")]
		SAE,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_WNR")]
		WNR,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_DIN")]
		DIN,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_AFNOR")]
		AFNOR,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_UNI")]
		UNI,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_UNE")]
		UNE,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_JIS")]
		JIS,

		/// <summary>
		/// COMMERCIAL is last at 14; inserting a member anywhere above renumbers every member after
		/// it, which matters wherever these values are kept as numbers.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "MaterialGroup_COMMERCIAL")]
		COMMERCIAL
	}
}
