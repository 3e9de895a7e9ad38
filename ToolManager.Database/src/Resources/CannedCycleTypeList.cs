/*
 * Lists canned cycle types as a plain enum of twenty members with implicit values 0 to 19, each
 * carrying a LocalizedDescription that names a DatabaseEnumStrings key made of the type name, an
 * underscore and the member name.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum CannedCycleTypeList
	{
		/// <summary>
		/// First member, so it has value 0 and is the default of an unset field.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_DrillCounterbore")]
		DrillCounterbore,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_PeckDrill")]
		PeckDrill,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_ChipBreak")]
		ChipBreak,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Tap")]
		Tap,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_BoreFeedOut")]
		BoreFeedOut,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_BoreRapidOut")]
		BoreRapidOut,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_FineBore")]
		FineBore,

		/// <summary>
		/// RigidTapping, value 7, is the last named cycle before the numbered custom slots.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_RigidTapping")]
		RigidTapping,

		/// <summary>
		/// Custom9 has value 8, so each CustomN member's value is N minus 1, down to Custom20 at
		/// 19.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom9")]
		Custom9,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom10")]
		Custom10,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom11")]
		Custom11,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom12")]
		Custom12,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom13")]
		Custom13,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom14")]
		Custom14,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom15")]
		Custom15,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom16")]
		Custom16,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom17")]
		Custom17,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom18")]
		Custom18,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom19")]
		Custom19,

		/// <summary>
		/// Last member at 19; appending keeps existing values, while inserting shifts every later
		/// one.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "CannedCycleTypeList_Custom20")]
		Custom20
	}
}
