/*
 * Defines the upper and lower connection types of a tool holder, each with a description key.
 */
using ToolManager.Database.Resources;

namespace ToolManager.Database
{
    /// <summary>
    /// ISO is 0 and HSK is 7, because the numbers follow declaration order.
    /// </summary>
    public enum UpperConnectionTypeList
    {
        [System.ComponentModel.Description("UpperConnectionTypeList_ISO")]
        ISO,
        [System.ComponentModel.Description("UpperConnectionTypeList_BT")]
        BT,
        [System.ComponentModel.Description("UpperConnectionTypeList_CAT")]
        CAT,
        [System.ComponentModel.Description("UpperConnectionTypeList_DV")]
        DV,
        [System.ComponentModel.Description("UpperConnectionTypeList_KM")]
        KM,
        [System.ComponentModel.Description("UpperConnectionTypeList_OD")]
        OD,
        [System.ComponentModel.Description("UpperConnectionTypeList_CAPTO")]
        CAPTO,
        [System.ComponentModel.Description("UpperConnectionTypeList_HSK")]
        HSK
    }

    public enum LowerConnectionTypeList
    {
        [System.ComponentModel.Description("LowerConnectionTypeList_ER")]
        ER,
        [System.ComponentModel.Description("LowerConnectionTypeList_Chuck")]
        Chuck,
        [System.ComponentModel.Description("LowerConnectionTypeList_ID")]
        ID,
        /// <summary>
        /// OD also appears in UpperConnectionTypeList, with value 5, while here it is 3. The two
        /// enums are separate types, so the members share only their spelling and each has its own
        /// key.
        /// </summary>
        [System.ComponentModel.Description("LowerConnectionTypeList_OD")]
        OD,
        [System.ComponentModel.Description("LowerConnectionTypeList_DA")]
        DA,
        [System.ComponentModel.Description("LowerConnectionTypeList_SYOZ")]
        SYOZ,
        [System.ComponentModel.Description("LowerConnectionTypeList_TG")]
        TG,
        [System.ComponentModel.Description("LowerConnectionTypeList_EOC")]
        EOC
    }
}
