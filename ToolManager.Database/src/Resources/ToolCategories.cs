/*
 * Five tool categories with fixed values 0 to 4. Each member carries a DatabaseEnumStrings key
 * written as a string literal, so renaming a member does not rename its key.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
    public enum ToolCategories
    {
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolCategories_Endmills")]
        Endmills = 0,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolCategories_Drills")]
        Drills = 1,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolCategories_Borings")]
        Borings = 2,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolCategories_Threadings")]
        Threadings = 3,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolCategories_Reamers")]
        Reamers = 4
    }
}
