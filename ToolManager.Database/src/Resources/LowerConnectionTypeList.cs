/*
 * Eight lower connection types valued 0 to 7, each paired with a DatabaseEnumStrings key that
 * repeats the type name and member name.
 */
using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public enum LowerConnectionTypeList
	{
		/// <summary>
		/// ID is value 0 and therefore the default.
		/// </summary>
		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_ID")]
		ID,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_OD")]
		OD,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_Chuck")]
		Chuck,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_ER")]
		ER,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_TG")]
		TG,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_DA")]
		DA,

		[LocalizedDescription(typeof(DatabaseEnumStrings), "LowerConnectionTypeList_SYOZ")]
		SYOZ,
		
		/// <summary>
		/// EOC is last at 7; append new types after it to keep existing numbers.
		/// </summary>
		[LocalizedDescription(typeof (DatabaseEnumStrings), "LowerConnectionTypeList_EOC")]
		EOC
	}
}
