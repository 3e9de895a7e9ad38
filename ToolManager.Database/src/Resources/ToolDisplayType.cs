/*
 * Tags four display types, values 0 to 3, with fixed, non-localized DescriptionAttribute strings.
 */
using System.ComponentModel;

namespace ToolManager.Database.Resources
{
    public enum ToolDisplayType
    {
        [Description("AUTO")]
        Parametric = 0,
        [Description("FILE")]
        CustomFile = 1,
        [Description("LEVEL")]
        CustomLayer = 2,
        [Description("STORED")]
        StoredProfile = 3
    }
}
