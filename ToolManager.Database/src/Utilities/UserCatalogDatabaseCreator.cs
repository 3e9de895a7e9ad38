/*
 * Rebuilds the user catalog database from the embedded tool schema and the user catalog data
 * script, after renaming any existing file to a backup with "bak" appended.
 */
using System.Data.SQLite;
using System.IO;
using System.Windows;

using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Utilities
{
	public class UserCatalogDatabaseCreator : DatabaseCreator
	{
		public static bool RecreateUserCatalogDatabase(string fileName)
		{
			if (File.Exists(fileName))
			{
				if (File.Exists(fileName + "bak"))
				{
					File.Delete(fileName + "bak");
				}
				// CreateDatabaseFile deletes whatever is at fileName, so this move is what keeps
				// the previous contents.
				File.Move(fileName, fileName + "bak");
			}

			string schemaScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.CreateToolDatabase.sql");
			string dataToAddScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.InsertUserCatalogData.sql");
			return CreateDatabaseFile(fileName, ApplicationStrings.RecreateDatabaseCatalogException, schemaScript, dataToAddScript);
		}
    }
}
