/*
 * Recreates the user database from the embedded user schema script alone, with no data script and
 * no backup, so any existing file at that path is lost.
 */
using System.Data.SQLite;
using System.Windows;

using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Utilities
{
    public class UserDatabaseCreator : DatabaseCreator
    {
		public static bool RecreateUserDatabase(string fileName)
		{
			string schemaScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.CreateUserDatabase.sql");
			return CreateDatabaseFile(fileName, ApplicationStrings.RecreateUserDatabaseException, schemaScript);
		}

    }
}
