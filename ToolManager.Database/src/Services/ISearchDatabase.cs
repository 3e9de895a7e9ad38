/*
 * Extends IDatabase with read access to catalog lists and holder segments, a Find that takes
 * search criteria and a document type, and a holder lookup by Guid. Find returns ViewModelBase
 * items, so callers cast each result to its concrete view model to reach its specific members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MastercamExtensions.Infrastructure.ViewModels;
using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services
{
    public interface ISearchDatabase : IDatabase
    {
        List<TlProfileData> HolderSegments { get; set; }

        List<TlMaterial> GetWorkMaterialList();

        List<TlToolGrade> GetToolGrades();

        List<TlManufacturer> GetManufacturers();

        List<TlMaterial> GetDatabaseToolMaterials();

        List<TlOpType> GetDatabaseOpTypes();

        ObservableCollection<ViewModelBase> Find(ObservableCollection<SearchCriterion> searchCriteria, DatabaseDocumentType documentType);

        TlHolderViewModel GetAssemblyHolder(Guid holderId);
    }
}
