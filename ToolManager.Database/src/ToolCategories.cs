/*
 * Top-level tool categories with description keys. Drills is 0, so an unset category reads as
 * Drills, and Threadings is 4.
 */
namespace ToolManager.Database
{
    public enum ToolCategories
    {
        [System.ComponentModel.Description("ToolCategories_Drills")]
        Drills,
        [System.ComponentModel.Description("ToolCategories_Endmills")]
        Endmills,
        [System.ComponentModel.Description("ToolCategories_Reamers")]
        Reamers,
        [System.ComponentModel.Description("ToolCategories_Boring")]
        Boring,
        [System.ComponentModel.Description("ToolCategories_Threadings")]
        Threadings
    }
}
