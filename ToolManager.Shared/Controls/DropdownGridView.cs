using System.Windows.Controls;
using System.Xml;

namespace ToolManager.Shared.Controls
{
    /// <summary>
    /// A drop-down list of table rows (XML elements, e.g. from an XmlDataProvider); picking one raises SelectionChanged.
    /// </summary>
    public class DropdownGridView : ComboBox
    {
        /// <summary>
        /// Gets the picked row, or null when nothing is picked.
        /// </summary>
        public XmlElement SelectedRow => this.SelectedItem as XmlElement;
    }
}
