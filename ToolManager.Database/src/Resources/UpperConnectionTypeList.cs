/*
 * Lists eight upper connection types with fixed values 0 to 7, each tagged with a
 * DatabaseEnumStrings key made of UpperConnectionTypeList_ followed by the member name.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
    public enum UpperConnectionTypeList
    {
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_BT")]
        BT = 0,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_DV")]
        DV = 1,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_CAT")]
        CAT = 2,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_ISO")]
        ISO = 3,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_HSK")]
        HSK = 4,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_CAPTO")]
        CAPTO = 5,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_OD")]
        OD = 6,
        /// <summary>
        /// The trailing comma after the last member is legal C# and lets a new member be appended
        /// without editing this line.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "UpperConnectionTypeList_KM")]
        KM = 7,
    }
}
