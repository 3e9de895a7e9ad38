/*
 * Lets a property grid open holder editing. The constructor loads the HolderCollectionControl
 * inline template when the shared dictionary has entries. When the property's owning item holds a
 * TlHolderViewModel, ShowDialog publishes EditHolderEvent through that holder's event aggregator,
 * and a subscriber performs the edit.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using MastercamExtensions.Infrastructure.Commands;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Presentation;
using ToolManager.Database.ViewModels;
using System.Activities.Presentation.Converters;
using System.Activities.Presentation.Model;
using ToolManager.Database.Resources;
using ToolManager.Database.Events;

namespace ToolManager.Database.Controls
{
	public class HolderEditor : DialogPropertyValueEditor
	{
		public HolderEditor()
		{
			ResourceDictionary inlineResource = new ResourceDictionary
			{
				Source = new Uri("ToolManager.Shared;component/Resources/DropdownGridResources.xaml", UriKind.RelativeOrAbsolute)
			};
			DataTemplate template = new DataTemplate();

			if (inlineResource.Count > 0)
			{
				template = (DataTemplate)inlineResource["HolderCollectionControl"];
			}

			InlineEditorTemplate = template;
		}

		public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
		{
			var converted = new ModelPropertyEntryToOwnerActivityConverter().Convert(propertyValue.ParentProperty, typeof(TlHolderViewModel), false, null) as ModelItem;

			// A missing owner, or one of another type, shows an error message instead of
			// publishing.
			if (converted == null || !(converted.GetCurrentValue() is TlHolderViewModel))
			{
				MessageBox.Show(ApplicationStrings.HolderEditorEditError);
			}
			else
			{
				var holder = converted.GetCurrentValue() as TlHolderViewModel;

				holder?.EventAggregator.GetEvent<EditHolderEvent>().Publish(new EditHolderEventArgs());
			}

			// This runs after either branch, so the base dialog behavior follows both the error
			// message and the published event.
			base.ShowDialog(propertyValue, commandSource);
		}
	}
}
