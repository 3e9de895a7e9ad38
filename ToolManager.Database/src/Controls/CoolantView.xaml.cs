/*
 * Code-behind for a ribbon-styled dialog window whose OK handler reports acceptance to the caller
 * by setting DialogResult to true before closing.
 */
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Windows.Controls.Ribbon;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Controls
{
	/// <summary>
	/// Interaction logic for CoolantView.xaml
	/// </summary>
	public partial class CoolantView : RibbonWindow
	{
		public CoolantView()
		{
			InitializeComponent();
		}

		private void OkClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
			Close();
		}
	}
}
