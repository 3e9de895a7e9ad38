/*
 * Lets the user edit tool coolants in a modal dialog working on copies, and writes the copies back
 * to the tools only when the dialog is accepted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ToolManager.Database.Controls;
using ToolManager.Database.Models;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using MastercamExtensions.Infrastructure.Services.Help;

namespace ToolManager.Database.Services
{
	public class EditCoolantService : IEditCoolantService
	{
		private readonly IHelpBrowser helpBrowser;
		public EditCoolantService(IHelpBrowser helpBrowser)
		{
			this.helpBrowser = helpBrowser;
		}

		/// <summary>
		/// Shows the coolant dialog modally over the given coolants; a null DialogResult counts as
		/// cancelled.
		/// </summary>
		private bool InitiateEditing(List<TlCoolant> coolants, CoolantParameters parameters)
		{
			var coolantViewModel = new TlCoolantViewModel(coolants);
			var viewModel = new CoolantViewModel(helpBrowser)
			{
				Coolant = coolantViewModel,
				CoolantParameters = parameters
			};
			var coolantView = new CoolantView { DataContext = viewModel };
			coolantView.ShowDialog();
			return coolantView.DialogResult ?? false;
		}

		public bool EditCoolants(List<TlToolViewModel> toolCoolantsToEdit, CoolantParameters parameters)
		{
			// Copies keep each original's ID, so after acceptance the tools hold edited coolants
			// with the same IDs; on cancel the tools keep their original coolants untouched.
			var initialCoolants = toolCoolantsToEdit
				.Select(t => new TlCoolant(t.ToolCoolant) { ID = t.ToolCoolant.ID })
				.ToList();

			if (!InitiateEditing(initialCoolants, parameters))
			{
				return false;
			}

			// The edited copies are in the same order as the tools they were made from.
			var index = 0;

			foreach (var toolCoolant in toolCoolantsToEdit)
			{
				// Each tool receives the edited copy made from its own coolant.
				toolCoolant.ToolCoolant = initialCoolants[index++];
			}

			return true;
		}

		public bool EditCoolant(TlToolViewModel toolCoolantToEdit, CoolantParameters parameters)
		{
			// Single-tool form of EditCoolants: the copy is assigned back only when the dialog
			// returns true.
			var initialCoolant = new TlCoolant(toolCoolantToEdit.ToolCoolant) { ID = toolCoolantToEdit.ToolCoolant.ID };

			if (!InitiateEditing(new List<TlCoolant> { initialCoolant }, parameters))
			{
				return false;
			}

			toolCoolantToEdit.ToolCoolant = initialCoolant;
			return true;
		}
	}
}
