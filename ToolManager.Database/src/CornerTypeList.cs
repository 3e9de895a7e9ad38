/*
 * Enumerates cutter corner shapes from None (0, no corner radius) through Corner, Full and Chamfer
 * to Roundover (4), each with a description key.
 */
namespace ToolManager.Database
{
    public enum CornerTypeList
    {
        [System.ComponentModel.Description("CornerTypeList_NoCornerRadius")]
        None,
        [System.ComponentModel.Description("CornerTypeList_CornerRadius")]
        Corner,
        [System.ComponentModel.Description("CornerTypeList_FullRadius")]
        Full,
        [System.ComponentModel.Description("CornerTypeList_CornerChamfer")]
        Chamfer,
        [System.ComponentModel.Description("CornerTypeList_CornerRoundover")]
        Roundover
    }
}
