namespace ToolManager.Tests
{
    using System;
    using System.Data.SQLite;
    using System.IO;
    using System.Runtime.InteropServices;
    using ToolManager.Database.Utilities;

    /// <summary>
    /// Makes the database files the program opens from the project's own embedded SQL scripts, the
    /// way DatabaseCreator does (the schema as one command, the data one line at a time, comment
    /// lines skipped). The creators themselves cannot run under Mono: DatabaseCreator.DeleteDatabase
    /// names WPF's MessageBox.
    /// </summary>
    public class TestDatabases : DatabaseCreator
    {
        private const string Scripts = "ToolManager.Database.Utilities.SqlScripts.";

        private static readonly Lazy<string> Run = new Lazy<string>(() =>
        {
            string folder = Path.Combine(Path.GetTempPath(), "ToolManager.Tests." + Guid.NewGuid().ToString("N"));
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(folder, true);
            return folder;
        });

        private static readonly Lazy<string> Shared = new Lazy<string>(() =>
        {
            SQLiteProviderConfiguration.Register();
            string folder = NewFolder();
            FillSharedFolder(folder);
            Environment.SetEnvironmentVariable("TOOLMANAGER_SHARED_FOLDER", folder);
            return folder;
        });

        /// <summary>
        /// Gets the shared folder of this test run: a temporary folder, filled once, that the host
        /// settings stand-in (MastercamSettings.SharedFolder) points at. Getting it also registers
        /// the SQLite provider, as the program's start does.
        /// </summary>
        public static string SharedFolder => Shared.Value;

        /// <summary>
        /// Makes the files the program finds in the shared folder (<c>common\ToolData</c> below it):
        /// the defaults, catalog and user catalog databases and the user's search database.
        /// </summary>
        public static void FillSharedFolder(string sharedFolder)
        {
            string toolData = Path.Combine(sharedFolder, "common", "ToolData");
            Directory.CreateDirectory(toolData);
            CreateToolDatabase(Path.Combine(toolData, "DatabaseDefaults.tooldb"), "InsertDefaultsData");
            CreateToolDatabase(Path.Combine(toolData, "DatabaseCatalog.tooldb"), "InsertCatalogData");
            CreateToolDatabase(Path.Combine(toolData, "UserCatalog.tooldb"), "InsertUserCatalogData");
            Create(Path.Combine(toolData, "ToolManager.userdb"), "CreateUserDatabase", null);

            // The program names the folder "common\ToolData" (and "common\\ToolData" for the user
            // database). MONO_IOMAP maps the backslashes for the program's own file calls, but
            // SQLite's native library opens the name as written, where a backslash is no
            // separator: links under those names lead it to the same folder.
            if (Path.DirectorySeparatorChar == '/')
            {
                symlink(toolData, Path.Combine(sharedFolder, @"common\ToolData"));
                symlink(toolData, Path.Combine(sharedFolder, @"common\\ToolData"));
            }
        }

        /// <summary>
        /// Makes a tool library file in a new temporary folder from the tool schema and the named
        /// data script: InsertBaseData for a new, empty project library (as ToolDatabaseCreator
        /// makes it), InsertDefaultsData for one holding a tool of every type and a holder in each
        /// unit system, and a work material.
        /// </summary>
        public static string NewLibrary(string dataScript)
        {
            return CreateToolDatabase(Path.Combine(NewFolder(), "Library.tooldb"), dataScript);
        }

        /// <summary>
        /// Sets the schema version in a database file's header, as a file of another program
        /// version holds it.
        /// </summary>
        public static void SetVersion(string fileName, int version)
        {
            using (var connection = Open(fileName))
            using (var command = new SQLiteCommand("UPDATE \"_Header\" SET \"version\" = @version", connection))
            {
                command.Parameters.AddWithValue("@version", version);
                command.ExecuteNonQuery();
            }
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Run.Value, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string CreateToolDatabase(string fileName, string dataScript)
        {
            return Create(fileName, "CreateToolDatabase", dataScript);
        }

        private static string Create(string fileName, string schemaScript, string dataScript)
        {
            SQLiteConnection.CreateFile(fileName);
            using (var connection = Open(fileName))
            {
                using (var transaction = connection.BeginTransaction())
                {
                    Execute(connection, RetrieveSqlFromResources(Scripts + schemaScript + ".sql"));
                    if (dataScript != null)
                    {
                        foreach (string line in RetrieveSqlFromResources(Scripts + dataScript + ".sql").Split('\n'))
                        {
                            if (!line.Contains("/*") && line.Trim().Length > 0)
                            {
                                Execute(connection, line);
                            }
                        }
                    }

                    transaction.Commit();
                }
            }

            return fileName;
        }

        private static SQLiteConnection Open(string fileName)
        {
            var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = fileName }.ToString());
            connection.Open();
            return connection;
        }

        private static void Execute(SQLiteConnection connection, string sql)
        {
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);
    }
}
