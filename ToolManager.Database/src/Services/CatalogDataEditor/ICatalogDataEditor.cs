/*
 * Declares generic edit and create operations. The class, new() constraint limits T to reference
 * types that have a public parameterless constructor.
 */
using System.Windows;
using MastercamExtensions.Localization;
using Resources = ToolManager.Database.Resources.DatabaseServicesStrings;

namespace ToolManager.Database.Services.CatalogDataEditor
{
    public interface ICatalogDataEditor
    {
        bool EditCatalogDataName<T>(T dataItem) where T : class, new();

        T CreateNewCatalogDataItem<T>() where T : class, new();
    }
}
