/*
 * Holds in-memory catalog lists for manufacturers, tool grades, work and tool materials, operation
 * types and operation groups. The constructor creates every list empty, and only the constructor
 * assigns them, so each getter always returns the same instance. Callers fill the lists.
 * ClearCatalogData empties all six in place, so references held elsewhere stay valid and see the
 * cleared contents.
 */
using System.Collections.Generic;
using MastercamExtensions.Infrastructure.ViewModels;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.LocalCatalogDataManager
{
    public class LocalCatalogDataManager: ILocalCatalogDataManager
    {
        public LocalCatalogDataManager()
        {
            Manufacturers = new List<TlManufacturer>();
            ToolGrades = new List<TlToolGrade>();
            WorkMaterials = new List<TlMaterial>();
            OperationTypes = new List<TlOpType>();
            OperationGroups = new List<TlOpGroup>();
            ToolMaterials = new List<TlMaterial>();
        }

        public List<TlManufacturer> Manufacturers { get; private set; }
        public List<TlToolGrade> ToolGrades { get; private set; }
        public List<TlMaterial> WorkMaterials { get; private set; }
        public List<TlOpType> OperationTypes { get; private set; }
        public List<TlOpGroup> OperationGroups { get; private set; }
        public List<TlMaterial> ToolMaterials { get; private set; }

        public void ClearCatalogData()
        {
            Manufacturers.Clear();
            ToolGrades.Clear();
            WorkMaterials.Clear();
            OperationGroups.Clear();
            OperationTypes.Clear();
            ToolMaterials.Clear();
        }
    }
}
