using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Ribbon;

namespace ToolManager.Database.Services.CatalogDataEditor
{
  /// <summary>
  /// Interaction logic for CatalogDataEditorView.xaml
  /// </summary>
  public partial class CatalogDataEditorView : RibbonWindow
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CatalogDataEditorView"/> class.
    /// </summary>
    public CatalogDataEditorView()
    {
      InitializeComponent();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Called when [yes clicked event].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
    private void OnYesClickedEvent(object sender, RoutedEventArgs e)
    {
      // The typed name reaches the item only now, so a cancelled dialog leaves it unchanged.
      ItemName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
      // Close the dialog.
      this.DialogResult = true;
    }

    /// <summary>
    /// Windows the key down.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
    private void WindowKeyDown(object sender, KeyEventArgs e)
    {
      // Enter confirms the dialog only when the name is not empty. With an empty name the key is
      // left unhandled and the dialog stays open.
      if (e.Key == Key.Return)
      {
        if (ItemName.Text.Length > 0)
        {
          ItemName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
          // Close the dialog.
          this.DialogResult = true;
          // Marking the key as handled stops Return from reaching other handlers once the dialog
          // is closing.
          e.Handled = true;
        }
      }
    }

    #endregion

  }
}
