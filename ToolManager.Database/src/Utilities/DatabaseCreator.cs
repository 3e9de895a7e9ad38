/*
 * Provides the shared steps for building a SQLite database file from SQL scripts embedded in the
 * assembly. Derived creators load a schema script, and optionally a data script, with
 * RetrieveSqlFromResources and then call CreateDatabaseFile. That method deletes any existing file
 * through DeleteDatabase, creates the directory and file, runs the schema in one transaction and
 * then the data script line by line in a second. Delete failures are shown in a message box and
 * return false, while creation failures are wrapped in a ToolManagerDatabaseException.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Windows;
using System.Data.OleDb;
using System.Reflection;
using System.Globalization;

using ToolManager.Database.Errors;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Utilities
{
    public class DatabaseCreator
    {
        /// <summary>
        /// Only directory-not-found, access and I/O errors are caught and reported; other
        /// exceptions from File.Delete propagate. A file that does not exist counts as success.
        /// </summary>
        public static bool DeleteDatabase(string fileName)
        {
            Exception deleteFailedException = null;
            try
            {
                if(FileExists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (DirectoryNotFoundException dirNotFound)
            {
                deleteFailedException = dirNotFound;
            }
            catch (UnauthorizedAccessException unAuth)
            {
                deleteFailedException = unAuth;
            }
            catch (IOException ioEx)
            {
                deleteFailedException = ioEx;
            }
            if (deleteFailedException != null)
            {
                string errorMessage = ApplicationStrings.DeleteDatabaseFailed;
                errorMessage = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", errorMessage, Environment.NewLine, deleteFailedException.Message);
                MessageBox.Show(errorMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any exception from FileInfo, such as for a null or malformed path, yields false, so
        /// DeleteDatabase treats that path as nothing to delete.
        /// </summary>
        protected static bool FileExists(string filepath)
        {
			try
			{
                return new FileInfo(filepath).Exists;
			}
            catch(Exception)
			{
                return false;
			}
		}

        /// <summary>
        /// fileName is a manifest resource name, not a disk path; for an unknown name
        /// GetManifestResourceStream returns null and the StreamReader constructor throws
        /// ArgumentNullException.
        /// </summary>
        protected static string RetrieveSqlFromResources(string fileName)
        {
            string fileContents;
            using (var streamReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName)))
            {
                fileContents = streamReader.ReadToEnd();
            }
            return fileContents;
        } 

        protected static bool CreateDatabaseFile(string fileName, string failureMessage, string schemaScript, string dataToAddScript = "")
        {
            // DeleteDatabase runs before the blank-name check, so a blank name goes through
            // FileExists, deletes nothing and then returns false here.
            if (!DeleteDatabase(fileName) || string.IsNullOrWhiteSpace(fileName))
            {
                return false;
            }
			try
			{
                string path = Path.GetDirectoryName(fileName);
                // GetDirectoryName returns null for a root path, which returns false with no file
                // made; a bare file name gives an empty string instead, which CreateDirectory
                // rejects, ending in the catch below.
                if (path == null)
				{
                    return false;
				}

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                SQLiteConnection.CreateFile(fileName);


                var csb = new SQLiteConnectionStringBuilder
				{
					DataSource = fileName,
					Version = 3
				};

                using (var conn = new SQLiteConnection(csb.ToString()))
                {
                    conn.Open();
					// The schema script runs as a single command in its own transaction and is
					// committed before any data goes in, so a later data failure leaves the empty
					// schema in place.
					using (var transaction = conn.BeginTransaction())
					{
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = schemaScript;

                            cmd.Transaction = transaction;
                            cmd.ExecuteNonQuery();
                        }

						transaction.Commit();
					}

                    if (!string.IsNullOrEmpty(dataToAddScript))
					{
						using (var transaction = conn.BeginTransaction())
						{
							using (var cmd = conn.CreateCommand())
							{
								var sr = new StringReader(dataToAddScript);
                                string line = sr.ReadLine();
								while (line != null)
								{
                                    //do not insert comments
									if (!line.ToLower().Contains("/*"))
									{
										cmd.CommandText = line;

										cmd.Transaction = transaction;
										cmd.ExecuteNonQuery();
									}
                                    line = sr.ReadLine();
								}
							}

							transaction.Commit();
						}
					}
				}
			}
			catch (Exception ex)
			{
				string errorMessage = failureMessage;
                // Only a SQLiteException found as the inner exception adds its message and stack
                // trace; the outer message is always appended last, and the original exception
                // becomes the inner exception of the one thrown.
                if (ex.InnerException is SQLiteException)
				{
					var innerException = ex.InnerException as SQLiteException;
					errorMessage += Environment.NewLine + innerException.Message;
                    errorMessage += Environment.NewLine + innerException.StackTrace;
				}
                errorMessage = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", errorMessage, Environment.NewLine, ex.Message);
                throw new ToolManagerDatabaseException(errorMessage, ex);
			}

			

			return true;
		}
    }
}
