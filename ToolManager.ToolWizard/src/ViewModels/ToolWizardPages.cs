namespace ToolManager.ToolWizard.ViewModels
{
    /// <summary>
    /// The numeric values are the page order in the wizard, starting at 0.
    /// </summary>
    public enum ToolWizardPages
    {   /// <summary>Tool type selection page</summary>
        ToolTypePage = 0,
        /// <summary>Flute dimension page</summary>
        DefineGeometryPage = 1,
        /// <summary>Tool property page</summary>
        PropertiesPage = 2
    }
}
