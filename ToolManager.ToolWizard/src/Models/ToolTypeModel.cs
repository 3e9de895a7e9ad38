/*
 * One entry in a tool-type list, pairing a ToolTypeList value with an image, a label and a group;
 * new entries start as a custom tool with empty text and no image.
 */
using System.Windows.Media;
using ToolManager.Database.Resources;

namespace ToolManager.ToolWizard.Models
{
    public class ToolTypeModel
    {
        public ToolTypeModel()
        {
            ToolType = ToolTypeList.CustomTool;
            Label = string.Empty;
            Group = string.Empty;
        }	
        public ToolTypeList ToolType { get; set; }
        public ImageSource ImageSource { get; set; }
        public string Label { get; set; }
        public string Group { get; set; }
    }
}
