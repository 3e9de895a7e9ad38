/*
 * Lists spindle rotation directions.
 */
namespace ToolManager.Database
{
    public enum SpindleDirectionList
    {
        [System.ComponentModel.Description("SpindleDirectionList_Clockwise")]
        clockwise,
        [System.ComponentModel.Description("SpindleDirectionList_CounterClockwise")]
        counterClockwise,
        /// <summary>
        /// The @ lets the keyword static serve as a name, and at runtime the member name is plain
        /// static.
        /// </summary>
        [System.ComponentModel.Description("SpindleDirectionList_Static")]
        @static
    }
}
