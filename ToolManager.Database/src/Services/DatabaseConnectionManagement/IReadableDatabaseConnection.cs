/*
 * Adds read access to a connection, with one getter per entity kind, each returning a List of that
 * kind. Lathe holders come from their own getter as TlHolderLathe, apart from GetHolders.
 */
using System.Collections.Generic;

using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    public interface IReadableDatabaseConnection : IDatabaseConnection
    {
        /// <summary>
        /// Every getter's reload flag is optional and defaults to false. C# binds the default value
        /// at the call site, so changing it here only affects callers once they are recompiled.
        /// </summary>
        List<TlToolMill> GetTools(bool reload = false);

        List<TlHolder> GetHolders(bool reload = false);

        List<TlHolderLathe> GetLatheHolders(bool reload = false);

        List<TlAssembly> GetAssemblies(bool reload = false);

        List<TlWorkMaterial> GetWorkMaterials(bool reload = false);

        List<TlCutParam> GetCutParams(bool reload = false);

        List<TlManufacturer> GetManufacturers(bool reload = false);

        List<TlToolGrade> GetToolGrades(bool reload = false);

        List<TlOpType> GetOperationTypes(bool reload = false);

        List<TlOpGroup> GetOperationGroups(bool reload = false);

        List<TlToolMaterial> GetToolMaterials(bool reload = false);

        List<TlCoolant> GetCoolants(bool reload = false);

        List<TlProfileData> GetProfileDatas(bool reload = false);
    }
}
