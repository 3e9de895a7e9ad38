/*
 * Lets a property grid start tool editing. The constructor loads the EditToolControl inline
 * template. When the edited property's owning item holds a TlToolViewModel, ShowDialog publishes
 * EditToolEvent with empty arguments through that tool's event aggregator, and whatever subscribes
 * does the edit.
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
	public class ToolEditor : DialogPropertyValueEditor
	{
		public ToolEditor()
		{
			ResourceDictionary inlineResource = new ResourceDictionary
			{
				Source = new Uri("ToolManager.Shared;component/Resources/DropdownGridResources.xaml", UriKind.RelativeOrAbsolute)
			};
			DataTemplate template = new DataTemplate();

			if (inlineResource.Count > 0)
			{
				template = (DataTemplate)inlineResource["EditToolControl"];
			}

			InlineEditorTemplate = template;
		}

		public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
		{
			var converted = new ModelPropertyEntryToOwnerActivityConverter().Convert(propertyValue.ParentProperty, typeof(TlToolViewModel), false, null) as ModelItem;

			// Any other owner, or none, produces the tool edit error message and no event.
			if (converted == null || !(converted.GetCurrentValue() is TlToolViewModel))
			{
				MessageBox.Show(ApplicationStrings.ToolEditorEditError);
			}
			else
			{
				var tool = converted.GetCurrentValue() as TlToolViewModel;

				tool?.EventAggregator.GetEvent<EditToolEvent>().Publish(new EditToolEventArgs());
			}

			// This is called unconditionally, after either the message or the publish.
			base.ShowDialog(propertyValue, commandSource);
		}
	}
}
