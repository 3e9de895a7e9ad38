/*
 * Defines the standards a material can be listed under, hardness scales and ISO material groups.
 * These members are tagged with ToolManagerLocalizableDescription from the Resources namespace
 * instead of the DescriptionAttribute that the other enums in this namespace use.
 */
using ToolManager.Database.Resources;

namespace ToolManager.Database
{
    public enum MaterialGroup
    {
        [ToolManagerLocalizableDescription("MaterialGroup_ISO")]
        ISO,
        /// <summary>
        /// iso is a separate member with value 1 beside ISO at 0, but it carries the same key. Both
        /// show the same text, so a description lookup cannot tell them apart.
        /// </summary>
        [ToolManagerLocalizableDescription("MaterialGroup_ISO")]
        iso,
        [ToolManagerLocalizableDescription("MaterialGroup_UNI")]
        UNI,
        [ToolManagerLocalizableDescription("MaterialGroup_DIN")]
        DIN,
        [ToolManagerLocalizableDescription("MaterialGroup_EN")]
        EN,
        [ToolManagerLocalizableDescription("MaterialGroup_UNE")]
        UNE,
        [ToolManagerLocalizableDescription("MaterialGroup_BS")]
        BS,
        [ToolManagerLocalizableDescription("MaterialGroup_AISI")]
        AISI,
        [ToolManagerLocalizableDescription("MaterialGroup_ASTM")]
        ASTM,
        [ToolManagerLocalizableDescription("MaterialGroup_SAE")]
        SAE,
        [ToolManagerLocalizableDescription("MaterialGroup_WNR")]
        WNR,
        [ToolManagerLocalizableDescription("MaterialGroup_AFNOR")]
        AFNOR,
        [ToolManagerLocalizableDescription("MaterialGroup_JIS")]
        JIS,
        [ToolManagerLocalizableDescription("MaterialGroup_SS")]
        SS,
        [ToolManagerLocalizableDescription("MaterialGroup_CMC")]
        CMC,
        /// <summary>
        /// commercial is the last of sixteen members, with value 15.
        /// </summary>
        [ToolManagerLocalizableDescription("MaterialGroup_COMMERCIAL")]
        commercial
    }

    /// <summary>
    /// HRC is 0, so an unset hardness reads as HRC.
    /// </summary>
    public enum MaterialHardness
    {
        [ToolManagerLocalizableDescription("MaterialHardness_HRC")]
        HRC,
        [ToolManagerLocalizableDescription("MaterialHardness_HB")]
        HB,
        [ToolManagerLocalizableDescription("MaterialHardness_HRA")]
        HRA,
        [ToolManagerLocalizableDescription("MaterialHardness_HRB")]
        HRB
    }
    public enum ISOGroupValueList
    {
        [ToolManagerLocalizableDescription("ISOGroupValueList_P")]
        P,
        [ToolManagerLocalizableDescription("ISOGroupValueList_M")]
        M,
        [ToolManagerLocalizableDescription("ISOGroupValueList_K")]
        K,
        [ToolManagerLocalizableDescription("ISOGroupValueList_N")]
        N,
        [ToolManagerLocalizableDescription("ISOGroupValueList_S")]
        S,
        [ToolManagerLocalizableDescription("ISOGroupValueList_H")]
        H,
        /// <summary>
        /// UNDEFINED is last with value 6, so default(ISOGroupValueList) is P.
        /// </summary>
        [ToolManagerLocalizableDescription("ISOGroupValueList_UNDEFINED")]
        UNDEFINED
    }

}
