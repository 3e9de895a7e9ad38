/*
 * Code-behind for the tap drill page that relays WPF events from its controls to the page's view
 * model, and does nothing when the DataContext is not of the expected type. On load, it fills the
 * tip treatment combo box from a fixed two-entry dictionary. It passes grid row selections to a
 * bulk property update and reports which dimension text box has focus. It also asks for validation
 * after a text box pushes its value to its source. When the page loads, the tool grid takes focus
 * and the dimension line display is reset with an empty name.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ToolManager.Shared.Controls;
using ToolManager.ToolWizard.Properties;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for TapDrillView.xaml.
    /// </summary>
    public partial class TapDrillView
    {
        /// <summary>
        /// Maps the selected-value key, "0" or "1", to the localized label shown in the tip
        /// treatment combo box.
        /// </summary>
        private readonly Dictionary<string, string> tipTreatmentList;

        public TapDrillView()
        {
            this.InitializeComponent();

            this.tipTreatmentList = new Dictionary<string, string>
                                 {
                                     { "0", TapDrillViewXaml.TapDrillTypes_Plug },
                                     { "1", TapDrillViewXaml.TapDrillTypes_Bottoming }
                                 };
        }

        private void TipTreatmentSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.DataContext is TapDrillPageViewModel context)
            {
                context.TapDrillSelectionChanged(sender, e);
            }
        }

        private void TipTreatmentLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                // Items are KeyValuePair entries, so the box shows each Value while SelectedValue
                // yields the string key, for example "1" for the bottoming entry.
                comboBox.DisplayMemberPath = "Value";
                comboBox.SelectedValuePath = "Key";
                comboBox.ItemsSource = this.tipTreatmentList;
            }
        }

        private void DropDownGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.DataContext is TapDrillPageViewModel context &&
                sender is DropdownGridView view)
            {
                // Skips the update when the selection is cleared and no row is selected.
                if (view.SelectedRow != null)
                {
                    context.BulkUpdateProperties(view.SelectedRow);
                }
            }
        }

        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is TapDrillPageViewModel context &&
                sender is TextBox)
            {
                // The view model receives the control's XAML name, so renaming an edit box in XAML
                // changes the value passed here.
                context.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (this.DataContext is TapDrillPageViewModel context)
            {
                context.TextBox_KeyDown(sender, e);
            }
        }

        private void TextBoxSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (sender is not TextBox textBox)
            {
                return;
            }

            // Validation runs only for a GeometryPageViewModel context; any other DataContext
            // skips it silently.
            if (this.DataContext is not GeometryPageViewModel context)
            {
                return;
            }

            context.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus the tool selection grid first.
            this.TapDrills.Focus();

            // set the display for all fields line...
            if (this.DataContext is ToolWizardPageViewModel context)
            {
                context.SetDimensionLineType(string.Empty);
            }
        }
    }
}
