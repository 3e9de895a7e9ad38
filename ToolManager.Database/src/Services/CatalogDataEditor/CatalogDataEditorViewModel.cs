using System;
using MastercamExtensions.Infrastructure.ViewModels;

namespace ToolManager.Database.Services.CatalogDataEditor
{
  /// <summary>
  /// The parameterless constructor creates a fresh T for "add new". The other constructor wraps an
  /// existing item for editing, and DocumentTitle shows which of the two modes is in use.
  /// </summary>
  public class CatalogDataEditorViewModel<T> : ViewModelBase where T : new()
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CatalogDataEditorViewModel{T}"/> class.
    /// </summary>
    public CatalogDataEditorViewModel()
      : base(new T())
    {
      this.DocumentTitle = CatalogDataEditorViewXaml.CatalogDataEditor_Title_AddNew;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CatalogDataEditorViewModel{T}"/> class.
    /// </summary>
    public CatalogDataEditorViewModel(T item)
      : base(item)
    {
      this.DocumentTitle = CatalogDataEditorViewXaml.CatalogDataEditor_Title_Edit;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the document title.
    /// </summary>
    /// <value>The document title.</value>
    public String DocumentTitle { get; private set; }

    #endregion

  }
}
