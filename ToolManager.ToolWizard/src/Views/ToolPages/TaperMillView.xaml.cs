/*
 * Code-behind for the taper mill page that fills the corner type combo box from the corner type
 * enum and forwards control events to the page's view model. Changing the corner type enables or
 * disables the corner radius and cutting diameter boxes before the view model is told. Focused
 * edit boxes report their XAML name, and text boxes request validation after pushing a value to
 * their source. On load, the cutting diameter box takes focus.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MastercamExtensions.Localization;
using ToolManager.Database;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;
using CornerType = ToolManager.Database.Resources.CornerTypeList;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for TaperMillView.xaml.
    /// </summary>
    public partial class TaperMillView
    {
        /// <summary>
        /// Keys are the enum values as decimal strings and labels are their descriptions; the three
        /// enum values must give distinct keys, because a duplicate key makes the initializer
        /// throw.
        /// </summary>
        private readonly Dictionary<string, string> cornerTypeList;

        public TaperMillView()
        {
            this.InitializeComponent();

            this.cornerTypeList = new Dictionary<string, string>
                                  {
                                      { ((int)CornerType.NoCornerRadius).ToString(), CornerType.NoCornerRadius.ToDescription() },
                                      { ((int)CornerType.CornerRadius).ToString(), CornerType.CornerRadius.ToDescription() },
                                      { ((int)CornerType.FullRadius).ToString(), CornerType.FullRadius.ToDescription() }
                                  };
        }

        private void TaperMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.DataContext is TaperMillPageViewModel context)
            {
                // The sender is cast directly, so this handler must be attached to a ComboBox.
                // Index 0, no corner radius, disables the corner radius box, and any other entry
                // enables it. These indexes assume the entries appear in the order they were
                // added.
                this.CornerRadius.IsEnabled = ((ComboBox)sender).SelectedIndex != 0;
                // The list index is compared to an enum value: CornerRadius is 2, the index of the
                // full-radius entry, so the diameter is disabled for a full radius.
                this.CuttingDiameter.IsEnabled = ((ComboBox)sender).SelectedIndex != (int)CornerType.CornerRadius;

                context.TaperMillSelectionChanged(sender, e);
            }
        }

        private void TaperMillTipTreatmentLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                comboBox.DisplayMemberPath = "Value";
                comboBox.SelectedValuePath = "Key";
                comboBox.ItemsSource = this.cornerTypeList;
            }
        }

        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is TaperMillPageViewModel context &&
                sender is TextBox)
            {
                context.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (this.DataContext is TaperMillPageViewModel context)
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

            // Any other DataContext type skips validation without notice.
            if (this.DataContext is not GeometryPageViewModel context)
            {
                return;
            }

            context.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            this.CuttingDiameter.Focus();
        }
    }
}
