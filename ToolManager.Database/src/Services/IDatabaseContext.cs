/*
 * Describes a context over the tool database in terms of Entity Framework ObjectContext types. It
 * has twenty IObjectSet properties, one per entity type, an ObjectStateManager that tracks loaded
 * entities, and methods to open and close the connection, save, delete an entity and run raw SQL.
 * Because it extends IDisposable, each context obtained should be disposed when its work is done.
 */
using System;
using System.Data;
using System.Data.Entity.Core.Objects;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
    /// <summary>
    /// Interface that represents the Tool Database object.
    /// </summary>
    public interface IDatabaseContext : IDisposable
    {
        /// <summary>
        /// Each IObjectSet can be queried and also offers AddObject, Attach and DeleteObject, so
        /// callers can both read entities and stage changes to them through the set.
        /// </summary>
        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlAssembly> TlAssemblies { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlAssemblyItem> TlAssemblyItems { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlCutParam> TlCutParams { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlManufacturer> TlManufacturers { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlMaterial> TlMaterials { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlOpGroup> TlOpGroups { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlOpType> TlOpTypes { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlToolGrade> TlToolGrades { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlToolGroup> TlToolGroups { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlProfileData> TlProfileDatas { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlAssemblyComponent> TlAssemblyComponents { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlMatrix4x4> TlMatrix4x4s { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlCoolant> TlCoolants { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlOpParams> TlOpParams { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlConnection> TlConnections { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlConnectionMap> TlConnectionMaps { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlLocator> TlLocators { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlGraphicsFile> TlGraphicsFiles { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlGraphicsFileCollection> TlGraphicsFileCollections { get; }

        System.Data.Entity.Core.Objects.IObjectSet<ToolManager.Database.ToolDatabase.TlAccessoryCollection> TlAccessoryCollections { get; }

        /// <summary>
        /// ObjectStateManager holds a state entry for each tracked entity, such as Added, Modified
        /// or Deleted.
        /// </summary>
        System.Data.Entity.Core.Objects.ObjectStateManager ObjectStateManager { get; }

        /// <summary>
        /// A System.Data.ConnectionState value, for example Closed or Open.
        /// </summary>
        System.Data.ConnectionState ConnectionState { get; }

        /// <summary>
        /// Opening, closing and saving each return an int, whose meaning is set by the
        /// implementation.
        /// </summary>
        int OpenConnection();

        int CloseConnection();

        int SaveChanges();

        void DeleteObject(object ent);

        /// <summary>
        /// The MergeOption argument decides how result rows that match entities already in
        /// ObjectStateManager are merged; with NoTracking, the results are not tracked at all.
        /// </summary>
        System.Data.Entity.Core.Objects.ObjectResult<TEntity> ExecuteStoreQuery<TEntity>(string sql, string entitySetName, System.Data.Entity.Core.Objects.MergeOption option) where TEntity : class;
    }
}
