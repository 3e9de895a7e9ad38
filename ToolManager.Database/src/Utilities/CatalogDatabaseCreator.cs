using ToolManager.Database.Resources;
using System.IO;

namespace ToolManager.Database.Utilities
{
    /// <summary>
    /// This class handles the recreation of the ToolCatalogDB.
    /// </summary>
    public class CatalogDatabaseCreator : DatabaseCreator
    {
        /// <summary>
        /// This method deletes the existing catalog database and recreates it, 
        /// then inserts the original catalog data back into the new file.
        /// </summary>
        /// <param name="fileName">The path of the catalog.</param>
        /// <returns>Indicates if the file was deleted and restored successfully.</returns>
        public static bool RecreateDatabaseCatalog(string fileName)
        {
            // A backup is made only when the catalog exists; any earlier backup is deleted first
            // because File.Move throws if the target exists.
            if (File.Exists(fileName))
            {
                if (File.Exists(fileName + "bak"))

                    File.Delete(fileName + "bak");

                // The backup name is the path with "bak" appended directly, so a ".db" file
                // becomes ".dbbak".
                File.Move(fileName, fileName + "bak");
            }
            var catalogSql = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.CreateToolDatabase.sql");
            var catalogDataSql = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.InsertCatalogData.sql");
            // The old file is moved away before creation, so if creation fails the catalog exists
            // only as the backup.
            return CreateDatabaseFile(fileName, ApplicationStrings.RecreateDatabaseCatalogException, catalogSql, catalogDataSql);
        }
    }
}
