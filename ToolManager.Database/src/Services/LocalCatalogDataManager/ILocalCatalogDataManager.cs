/*
 * Exposes catalog lookup lists as get-only properties, plus a method that clears them.
 * WorkMaterials and ToolMaterials both use TlMaterial, whereas the connection getters return
 * TlWorkMaterial and TlToolMaterial.
 */
using System.Collections.Generic;

using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.LocalCatalogDataManager
{
    public interface ILocalCatalogDataManager
    {
        List<TlManufacturer> Manufacturers { get; }

        List<TlToolGrade> ToolGrades { get; }

        List<TlMaterial> WorkMaterials { get; }

        List<TlOpType> OperationTypes { get; }

        List<TlOpGroup> OperationGroups { get; }

        List<TlMaterial> ToolMaterials { get; }

        void ClearCatalogData();
    }
}
