namespace ToolManager.Database.Services
{
    /// <summary>
    /// The shared, read-only catalog database; its connection is built by
    /// CatalogDatabase.GetDatabaseCatalogConnection.
    /// </summary>
    public interface ICatalogDatabase : IDatabase
    {
    }
}
