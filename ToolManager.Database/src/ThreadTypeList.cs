/*
 * Two thread insert styles: LayDown (0) and Topnotch (1).
 */
namespace ToolManager.Database
{
    public enum ThreadTypeList
    {
        [System.ComponentModel.Description("ThreadTypeList_LayDown")]
        LayDown,
        [System.ComponentModel.Description("ThreadTypeList_TopNotch")]
        Topnotch
    }
}
