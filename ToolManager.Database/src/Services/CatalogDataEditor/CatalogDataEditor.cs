using System.Diagnostics.CodeAnalysis;
using MastercamExtensions.Infrastructure.ViewModels;

namespace ToolManager.Database.Services.CatalogDataEditor
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class CatalogDataEditor : ICatalogDataEditor
  {
    #region ICatalogDataEditor Members

    /// <summary>
    /// Edits the name of the catalog data.
    /// </summary>
    /// <param name="dataItem">The data item.</param>
    public bool EditCatalogDataName<T>(T dataItem) where T : class, new()
    {
      bool dialogResult = false;

      // The view model wraps the caller's item. The name box writes to that object only when
      // the dialog is accepted, so cancelling leaves it unchanged.
      T catalogData = RunDialog<T>(new CatalogDataEditorViewModel<T>(dataItem));
      if (catalogData != null)
      {
        // This reassigns only the local parameter, so the return value is the only result the
        // caller sees.
        dataItem = catalogData;
        dialogResult = true;
      }

      return dialogResult;
    }

    /// <summary>
    /// Creates the new catalog data item.
    /// </summary>
    public T CreateNewCatalogDataItem<T>() where T : class, new()
    {
      // This returns null when the dialog is cancelled; otherwise it returns the new T built by
      // the view model.
      return RunDialog<T>(new CatalogDataEditorViewModel<T>());
    }

    /// <summary>
    /// Runs the dialog.
    /// </summary>
    /// <param name="vm">The vm.</param>
    private static T RunDialog<T>(ViewModelBase vm) where T : class, new()
    {
      CatalogDataEditorView view = new CatalogDataEditorView();

      // Set the DataContext to the view model.
      view.DataContext = vm;

      bool? dialogResult = view.ShowDialog();
      // A null DialogResult (the window was closed) is treated the same as a cancel.
      if (dialogResult.GetValueOrDefault())
      {
        // The cast assumes that the view model's ModelObject is a T.
        return (T) (vm.ModelObject);
      }

      return default(T);
    }

    #endregion
  }
}
