/*
 * Lists thread shapes as an enum with fixed integer values 0 to 7. Each member is tagged with a
 * DatabaseEnumStrings key made of the enum name, an underscore and the member name.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
    public enum ThreadShapeList
    {
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_Unified")]
        Unified = 0,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_Metric")]
        Metric = 1,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_Acme")]
        Acme = 2,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_AcmeStub")]
        AcmeStub = 3,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_ButtressPull")]
        ButtressPull = 4,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_ButtressPush")]
        ButtressPush = 5,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_NPT")]
        NPT = 6,
        /// <summary>
        /// Undefined holds 7, the value after the seven shapes numbered 0 to 6.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ThreadShapeList_Undefined")]
        Undefined = 7
    }
}
