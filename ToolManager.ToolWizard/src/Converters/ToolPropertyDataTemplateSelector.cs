/*
 * Chooses the data template for a tool property page from the runtime type of the page's
 * EntitySelected view model. Any item that is not a ToolPropertyPageViewModel, and any entity type
 * not listed, falls through to CustomTemplate. Templates are plain settable properties, so any
 * left unset yield null.
 */
using System.Windows;
using System.Windows.Controls;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Converters
{
    public class ToolPropertyDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EndmillTemplate { get; set; }

        public DataTemplate ReamerTemplate { get; set; }

        public DataTemplate DrillTemplate { get; set; }

        public DataTemplate BoringTemplate { get; set; }

        public DataTemplate ThreadMillTemplate { get; set; }

        public DataTemplate TapTemplate { get; set; }

        public DataTemplate CustomTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var castedVm = item as ToolPropertyPageViewModel;
            // Also covers a null item, since "as" gives null.
            if (castedVm == null) return CustomTemplate;

            // Endmill, feed mill and barrel mill entities share one template.
            if (castedVm.EntitySelected is TlToolEndmillViewModel ||
                castedVm.EntitySelected is TlToolFeedMillViewModel ||
                castedVm.EntitySelected is TlToolBarrelMillViewModel)
                return EndmillTemplate;

            // The checks run in order and the first match wins.
            if (castedVm.EntitySelected is TlToolReamerViewModel) return ReamerTemplate;

            if (castedVm.EntitySelected is TlToolBoringViewModel) return BoringTemplate;

            if (castedVm.EntitySelected is TlToolDrillViewModel) return DrillTemplate;

            if (castedVm.EntitySelected is TlToolTapViewModel) return TapTemplate;

            if (castedVm.EntitySelected is TlToolThreadMillViewModel) return ThreadMillTemplate;

            return CustomTemplate;
        }
    }
}
