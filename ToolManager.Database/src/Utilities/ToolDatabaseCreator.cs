using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Utilities
{
	/// <summary>
	/// Builds a tool database from the shared tool schema script plus the base data script, both
	/// embedded in this assembly.
	/// </summary>
	public class ToolDatabaseCreator : DatabaseCreator
	{
		/// <summary>
		/// Creates a tool database file filled with the base data.
		/// </summary>
		/// <param name="fileName">Name of file to use for database</param>
		/// <returns>Whether or not the database was successfully created</returns>
		public static bool CreateDatabase(string fileName)
		{
			string schemaScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.CreateToolDatabase.sql");
			string dataToAddScript = RetrieveSqlFromResources("ToolManager.Database.Utilities.SqlScripts.InsertBaseData.sql");
			// Any existing file at fileName is deleted first by CreateDatabaseFile, with no backup
			// kept here.
			return CreateDatabaseFile(fileName, ApplicationStrings.CreateDatabaseFailed, schemaScript, dataToAddScript);
		}
    }
}
