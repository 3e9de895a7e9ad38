/*
 * Builds the Entity Framework connection string for the shared tool catalog, an SQLite file named
 * DatabaseCatalog.tooldb under the shared folder's common\ToolData path. If that file does not
 * exist yet, it is created through CatalogDatabaseCreator.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.Errors;
using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Database.Utilities;

namespace ToolManager.Database.Services
{
	public class CatalogDatabase : Database, ICatalogDatabase
	{
		#region ICatalogDatabase

		/// <summary>
		/// Overwrites whatever builder the caller passed in. Returns true when the file already
		/// existed; otherwise it returns the result of RecreateDatabaseCatalog.
		/// </summary>
		public static bool GetDatabaseCatalogConnection(ref EntityConnectionStringBuilder connection)
		{
			// Get the proper location of the database
			bool bIsNewDataBase = true;

			string dataFolder = Path.Combine(MastercamSettings.SharedFolder, "common\\ToolData");
			string dbPath = Path.Combine(dataFolder, "DatabaseCatalog.tooldb");

			SqlConnectionStringBuilder fileBuilder = new SqlConnectionStringBuilder();
			connection = new EntityConnectionStringBuilder();

			fileBuilder.DataSource = dbPath;
			connection.Provider = "System.Data.SQLite";
			// The model's conceptual, storage and mapping metadata are read as embedded resources
			// of the ToolManager.Database assembly.
			connection.Metadata = "res://ToolManager.Database/ToolDatabase.ToolDatabase.csdl|res://ToolManager.Database/ToolDatabase.ToolDatabase.ssdl|res://ToolManager.Database/ToolDatabase.ToolDatabase.msl";
			// The SQL Server builder only formats the Data Source key with the file path, which
			// the SQLite provider then uses.
			connection.ProviderConnectionString = fileBuilder.ToString();
			try
			{
				// If the database file doesn't exist, then initialize and populate the database.
				if (!File.Exists(dbPath))
				{
					// If the folder doesn't exist, create the folder.
					if (!Directory.Exists(dataFolder))
					{
						Directory.CreateDirectory(dataFolder);
					}

					bIsNewDataBase = CatalogDatabaseCreator.RecreateDatabaseCatalog(dbPath);
				}
			}
			catch (ToolManagerDatabaseException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw e;
			}

			return bIsNewDataBase;
		}

		#endregion
	}
}
