/*
 * Two thread types with fixed values 0 and 1, each paired with a key in DatabaseEnumStrings.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
    public enum ThreadTypeList
    {
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadTypeList_TopNotch")]
        TopNotch = 0,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadTypeList_LayDown")]
        LayDown = 1
    }
}
