/*
 * Defines cut quality levels, and whether cutting data comes from the manufacturer or the user.
 */
namespace ToolManager.Database
{
    public enum CutQualityList
    {
        /// <summary>
        /// None shares the Rough description with rough, so converting that text back yields only
        /// one of the two fields.
        /// </summary>
        [System.ComponentModel.Description("CutQualityList_Rough")]
        None = 0,
        [System.ComponentModel.Description("CutQualityList_Finish")]
        finish = 1,
        [System.ComponentModel.Description("CutQualityList_SemiFinish")]
        semiFinish = 2,
        [System.ComponentModel.Description("CutQualityList_Rough")]
        rough = 3
    }

    public enum CutSourceList
    {
        [System.ComponentModel.Description("CutSourceList_Manufacturer")]
        Manufacturer,
        [System.ComponentModel.Description("CutSourceList_User")]
        User
    }
}
