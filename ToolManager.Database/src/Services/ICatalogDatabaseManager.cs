/*
 * Exposes seven getter-only List properties: holders and profile segments, alongside tool
 * materials, manufacturers, operation groups, operation types and tool grades.
 */
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
    public interface ICatalogDatabaseManager
    {
        List<TlHolder> Holders { get; }
        List<TlProfileData> ProfileSegments { get; }
        List<TlMaterial> ToolMaterials { get; }
        List<TlManufacturer> Manufacturers { get; }
        List<TlOpGroup> OperationGroups { get; }
        List<TlOpType> OperationTypes { get; }
        List<TlToolGrade> ToolGrades { get; }
    }
}
