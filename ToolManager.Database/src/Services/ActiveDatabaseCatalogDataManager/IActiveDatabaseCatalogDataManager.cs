/*
 * Exposes six catalog lists as properties, offers deletion only for manufacturers and tool grades,
 * and has a separate SaveChanges. WorkMaterials and ToolMaterials both hold TlMaterial, so an
 * item's type does not tell which list it came from.
 */
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Services.ActiveDatabaseCatalogDataManager
{
    public interface IActiveDatabaseCatalogDataManager
    {
        List<TlManufacturer> Manufacturers { get; }

        List<TlToolGrade> ToolGrades { get; }

        List<TlMaterial> WorkMaterials { get; }

        List<TlOpType> OperationTypes { get; }

        List<TlOpGroup> OperationGroups { get; }

        List<TlMaterial> ToolMaterials { get; }

        void DeleteManufacturer(TlManufacturer value);

        void DeleteToolGrade(TlToolGrade value);

        void SaveChanges();
    }
}
