/*
 * Edits coolant settings from one CoolantParameters value, either for a list of tool view models
 * or for a single one, and returns a bool.
 */
using System.Collections.Generic;
using ToolManager.Database.Models;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services
{
    public interface IEditCoolantService
    {
        bool EditCoolants(List<TlToolViewModel> toolCoolantsToEdit, CoolantParameters parameters);

        bool EditCoolant(TlToolViewModel toolCoolantToEdit, CoolantParameters parameters);
    }
}
