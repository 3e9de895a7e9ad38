/*
 * Lists the canned cycle kinds as an enum whose members carry Description strings of the form
 * CannedCycleTypeList_Member. TMEnumToDescriptionConverter returns that string for a member and
 * maps it back to the member.
 */
namespace ToolManager.Database
{
    public enum CannedCycleTypeList
    {
        [System.ComponentModel.Description("CannedCycleTypeList_Tap")]
        Tap,
        [System.ComponentModel.Description("CannedCycleTypeList_BoreFeedOut")]
        Borefeedout,
        [System.ComponentModel.Description("CannedCycleTypeList_BoreRapidOut")]
        Borerapidout,
        [System.ComponentModel.Description("CannedCycleTypeList_DrillCounterbore")]
        DrillCounterbore,
        [System.ComponentModel.Description("CannedCycleTypeList_FineBore")]
        FineBore,
        [System.ComponentModel.Description("CannedCycleTypeList_PeckDrill")]
        PeckDrill,
        [System.ComponentModel.Description("CannedCycleTypeList_RigidTapping")]
        RigidTapping,
        [System.ComponentModel.Description("CannedCycleTypeList_ChipBreak")]
        ChipBreak,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom9")]
        custom9,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom10")]
        custom10,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom11")]
        custom11,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom12")]
        custom12,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom13")]
        custom13,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom14")]
        custom14,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom15")]
        custom15,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom16")]
        custom16,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom17")]
        custom17,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom18")]
        custom18,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom19")]
        custom19,
        [System.ComponentModel.Description("CannedCycleTypeList_Custom20")]
        custom20,
    }
}
