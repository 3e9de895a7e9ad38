/*
 * Rebuilds the defaults database from the embedded tool schema and default-data scripts, first
 * keeping any existing file as a backup.
 */
using System.Windows;
using System.IO;

using ToolManager.Database.Resources;

namespace ToolManager.Database.Utilities
{
    public class DefaultDatabaseCreator : DatabaseCreator
    {
		public static bool RecreateDefaultsDatabase(string fileName)
		{
			if (File.Exists(fileName))
			{
				if (File.Exists(fileName + "bak"))
				{
					File.Delete(fileName + "bak");
				}
				// The backup name has "bak" appended directly, so tools.db becomes tools.dbbak; an
				// older backup is deleted first because File.Move throws when the target exists.
				File.Move(fileName, fileName + "bak");
			}

			string schemaScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.CreateToolDatabase.sql");
			string dataToAddScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.InsertDefaultsData.sql");
			return CreateDatabaseFile(fileName, ApplicationStrings.RecreateDefaultsDatabaseException, schemaScript, dataToAddScript);
		}
    }
}
