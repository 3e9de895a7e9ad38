/*
 * Code-behind for the face mill page that fills the corner type combo box and turns the dimension
 * boxes on or off to match the chosen corner type. The combo box gets its items only when it
 * raises Loaded, from a dictionary built in the constructor. A change of selection first sets the
 * enabled states and then notifies the view model. Focus, key and binding-update events on the
 * text boxes are passed on to the view model, and are ignored if the DataContext is not of the
 * expected type.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MastercamExtensions.Localization;

using CornerTypeList = ToolManager.Database.Resources.CornerTypeList;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  public partial class FacemillView
  {
    /// <summary>
    /// Keys are corner type enum values written as invariant integer strings, and values are their
    /// display descriptions.
    /// </summary>
    private readonly Dictionary<string, string> cornerTypeList;

    public FacemillView()
    {
      InitializeComponent();
      // The entries are inserted in the order that FaceMillSelectionChanged uses when it maps
      // selection indexes to corner types.
      cornerTypeList = new Dictionary<string, string>() { {((int)CornerTypeList.CornerChamfer).ToString(CultureInfo.InvariantCulture), CornerTypeList.CornerChamfer.ToDescription()},
                                                          {((int)CornerTypeList.NoCornerRadius).ToString(CultureInfo.InvariantCulture), CornerTypeList.NoCornerRadius.ToDescription()},
                                                          {((int)CornerTypeList.CornerRadius).ToString(CultureInfo.InvariantCulture), CornerTypeList.CornerRadius.ToDescription()} };
    }

    /// <summary>
    /// Selection index follows the dictionary order: 0 is the corner chamfer, 1 no corner radius,
    /// anything else the corner radius.
    /// </summary>
    private void FaceMillSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // If the DataContext is some other type, the enabled states stay as they are and the view
      // model is not told.
      if (DataContext is ViewModels.ToolPages.FacemillPageViewModel viewModel)
      {
        // The sender is cast directly, so this handler may only be attached to a ComboBox.
        switch (((ComboBox)sender).SelectedIndex)
        {
          case 0:
            TaperAngleFaceMill.IsEnabled = true;
            FacemillRadius.IsEnabled = false;
            CuttingDiameter.IsEnabled = true;
            break;
          case 1:
            TaperAngleFaceMill.IsEnabled = true;
            FacemillRadius.IsEnabled = true;
            CuttingDiameter.IsEnabled = true;
            break;
          // Corner radius and no selection (index -1) disable taper and diameter and keep only
          // the radius editable.
          default:
            TaperAngleFaceMill.IsEnabled = false;
            FacemillRadius.IsEnabled = true;
            CuttingDiameter.IsEnabled = false;
            break;
        }

        // The view model is notified only after the enabled states have been set.
        viewModel.FaceMillSelectionChanged(sender, e);
      }
    }

    private void FaceMillTipTreatmentLoaded(object sender, RoutedEventArgs e)
    {
      var combobox = sender as ComboBox;
      if (combobox != null)
      {
        // The combo box shows each description. SelectedValue is the key string, so a selected
        // CornerRadius gives that enum's integer value as text.
        combobox.DisplayMemberPath = "Value";
        combobox.SelectedValuePath = "Key";
        // Because the items are assigned here in Loaded, the combo box is empty until it has
        // loaded.
        combobox.ItemsSource = cornerTypeList;
      }
    }

    private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
    {
      if (DataContext is ViewModels.ToolPages.FacemillPageViewModel viewModel && sender is TextBox)
      {
        viewModel.SetDimensionLineType(((TextBox)sender).Name);
      }
    }

    private void TextBoxKeyDown(object sender, KeyEventArgs e)
    {
      if (DataContext is ViewModels.ToolPages.FacemillPageViewModel viewModel)
      {
        viewModel.TextBox_KeyDown(sender, e);
      }
    }

    private void TextBoxSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
    {
      if (!(sender is TextBox textBox))
      {
        return;
      }

      if (!(DataContext is ViewModels.GeometryPageViewModel vm))
      {
        return;
      }

      vm.ValidateEditFieldInput(textBox.Name);
    }

    private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
    {
      CuttingDiameter.Focus();
    }
  }
}
