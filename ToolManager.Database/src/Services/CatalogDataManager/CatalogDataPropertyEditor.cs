/*
 * Property value editor whose inline template is the "CatalogDataEditor" DataTemplate from a
 * resource dictionary loaded from the ToolManager.Shared assembly. If the dictionary has no
 * entries, an empty DataTemplate is used instead.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class CatalogDataPropertyEditor : PropertyValueEditor
    {
        public CatalogDataPropertyEditor()
        {
            var resourceDictionary = new ResourceDictionary
                                         {
                                             Source = new Uri("ToolManager.Shared;component/Resources/DropdownGridResources.xaml", UriKind.RelativeOrAbsolute)
                                         };

            // The fallback covers only an empty dictionary; a non-empty one without the key yields
            // null from the indexer.
            this.InlineEditorTemplate = resourceDictionary.Count > 0 ? (DataTemplate)resourceDictionary["CatalogDataEditor"] : new DataTemplate();
        }
    }
}
