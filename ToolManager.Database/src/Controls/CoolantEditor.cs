/*
 * Opens coolant editing for the tool or tools selected in a property grid. The constructor picks
 * the inline template. ShowDialog then resolves the property's owner, reads the designer selection
 * and passes the chosen tools to the static EditCoolantService.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using MastercamExtensions.Infrastructure.Commands;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Presentation;
using System.Activities.Presentation.View;
using ToolManager.Database.Services;
using ToolManager.Database.ViewModels;
using System.Activities.Presentation.Converters;
using System.Activities.Presentation.Model;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Controls
{
	public class CoolantEditor : DialogPropertyValueEditor
	{
		/// <summary>
		/// This is shared by every instance and is read without a null check, so it must be
		/// assigned before any ShowDialog call reaches a tool selection.
		/// </summary>
		public static IEditCoolantService EditCoolantService { get; set; }

		public CoolantEditor()
		{
			ResourceDictionary inlineResource = new ResourceDictionary();
			inlineResource.Source = new Uri("ToolManager.Shared;component/Resources/DropdownGridResources.xaml", UriKind.RelativeOrAbsolute);
			DataTemplate template = new DataTemplate();
			
			// An empty dictionary leaves the blank DataTemplate in place instead of doing a keyed
			// lookup.
			if (inlineResource.Count > 0)
			{
				template = (DataTemplate)inlineResource["CoolantEditControl"];
			}

			InlineEditorTemplate = template;
		}

		public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
		{
			var converted = new ModelPropertyEntryToOwnerActivityConverter().Convert(propertyValue.ParentProperty, typeof(ToolManager.Database.ViewModels.TlToolViewModel), false, null) as ModelItem;

			// The owner check only gates the whole operation; the selection decides which tools
			// are edited, and a selection count of zero does nothing.
			if (converted != null && converted.GetCurrentValue() is TlToolViewModel)
			{
				var selection = converted.GetEditingContext().Items.GetValue<Selection>();
				
				if (selection != null)
				{
					if (selection.SelectionCount == 1)
					{
						if (selection.PrimarySelection != null)
						{
							var tool = selection.PrimarySelection.GetCurrentValue() as TlToolViewModel;
							if (tool != null)
							{
								EditCoolantService.EditCoolant(tool, new Database.Models.CoolantParameters());
							}
						}
					}
					else if (selection.SelectionCount > 1)
					{
						// OfType drops selected items whose values are not TlToolViewModel, so a
						// mixed selection of three items holding two tools passes a list of two.
						EditCoolantService.EditCoolants(selection.SelectedObjects.Select(item => item.GetCurrentValue()).OfType<TlToolViewModel>().ToList(), new Database.Models.CoolantParameters());
					}
				}
			}
			else
			{
				MessageBox.Show(ApplicationStrings.HolderEditorEditError);
			}
		}
	}
}
