/*
 * Enumerates tool types, from custom tools through drills, taps, reamers, boring tools, endmills,
 * mills and cutters, with an explicit integer value and a DatabaseEnumStrings key for each member.
 * It is the type that IDefaultDatabaseManager.GetDefaultTool and IToolTypeFactory.GenerateModel
 * take, together with a metric flag, to produce a TlAssemblyItem. Because the values are explicit,
 * each member keeps its number when members are reordered or inserted.
 */
using MastercamExtensions.Localization;

namespace ToolManager.Database.Resources
{
    public enum ToolTypeList
    {
        /// <summary>
        /// CustomTool is 0, so it is also the value of default(ToolTypeList) and of any field of
        /// this type that is left unassigned.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_CustomTool")]
        CustomTool = 0,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_CenterDrill")]
        CenterDrill = 1,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_SpotDrill")]
        SpotDrill = 2,
        /// <summary>
        /// The key is a string literal matching the member's exact spelling, lower-case d included.
        /// Renaming the member leaves the key unchanged.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_Standarddrill")]
        Standarddrill = 3,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_RightHandedTap")]
        RightHandedTap = 4,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_LeftHandedTap")]
        LeftHandedTap = 5,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_Reamer")]
        Reamer = 6,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_FineBoringTool")]
        FineBoringTool = 7,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_CounterBore")]
        CounterBore = 8,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_CounterSink")]
        CounterSink = 9,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_FlatEndmill")]
        FlatEndmill = 10,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_SphericalBallNosedEndmill")]
        SphericalBallNosedEndmill = 11,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_EndmillChamfer")]
        EndmillChamfer = 12,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_FaceMill")]
        FaceMill = 13,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_SlottingToolSaw")]
        SlottingToolSaw = 14,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_RoundoverTool")]
        RoundoverTool = 15,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_DovetailCutter")]
        DovetailCutter = 16,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_TaperedEndmill")]
        TaperedEndmill = 17,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_LollipopCutter")]
        LollipopCutter = 18,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_BullNosedEndmill")]
        BullNosedEndmill = 19,
        /// <summary>
        /// Numbering jumps from 19 to 21, so no member has value 20: (ToolTypeList)20 has no name,
        /// Enum.IsDefined reports false for it, and ToString returns "20".
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_EngravingBit")]
        EngravingBit = 21,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_BradPointDrill")]
        BradPointDrill = 22,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_HighFeedMill")]
        HighFeedMill = 23,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_ThreadMill")]
        ThreadMill = 24,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_BarrelMill")]
        BarrelMill = 25,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_TaperFormBarrelMill")]
        TaperFormBarrelMill = 26,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_LensFormBarrelMill")]
        LensFormBarrelMill = 27,
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_LensBarrelMill")]
        LensBarrelMill = 28,
        /// <summary>
        /// Values end at 29. A new member given a number already in use would become an alias and
        /// share that number with the existing member.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(DatabaseEnumStrings), "ToolTypeList_OvalFormBarrelMill")]
        OvalFormBarrelMill = 29
    }
}
