/*
 * Enumerates helix directions with description keys.
 */
namespace ToolManager.Database
{
    //описание указано в файле \Resources\DatabaseEnumStrings.resx
    public enum HelixTypeList
    {
        [System.ComponentModel.Description("HelixTypeList_Up")]
        Up,
        [System.ComponentModel.Description("HelixTypeList_Down")]
        Down,
        [System.ComponentModel.Description("HelixTypeList_Compression")]
        Compression,
        /// <summary>
        /// None is last with value 3, so default(HelixTypeList) is Up, not None.
        /// </summary>
        [System.ComponentModel.Description("HelixTypeList_None")]
        None
    }
}
