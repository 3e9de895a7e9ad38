/*
 * Loads the catalog database's operation groups, operation types, manufacturers, tool materials,
 * profile segments, holders and tool grades into in-memory lists and exposes them through
 * properties. The constructor creates the empty lists first and then hands PopulateLists to the
 * load helper, so the lists exist before any load runs. PopulateLists and every getter take the
 * same lock object, so a getter cannot fetch a list while a refill holds the lock.
 */
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Database.Services.DatabaseLoadHelper;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
	public class CatalogDatabaseManager : ICatalogDatabaseManager
	{
		private readonly IDatabaseConnectionManager databaseConnectionManager;

		/// <summary>
		/// Shared by PopulateLists and all seven getters; it guards fetching the list references,
		/// not what callers later do with the lists.
		/// </summary>
		private readonly object lockThis;
		private readonly List<TlMaterial> toolMaterials;
		private readonly List<TlManufacturer> manufacturers;
		private readonly List<TlOpGroup> operationGroups;
		private readonly List<TlOpType> operationsTypes;
		private readonly List<TlHolder> catalogHolders;
		private readonly List<TlProfileData> profileSegments;
		private readonly List<TlToolGrade> toolGrades;

		public CatalogDatabaseManager(IDatabaseConnectionManager databaseConnectionManager,
			IDatabaseLoadHelper loadHelper)
		{
			this.databaseConnectionManager = databaseConnectionManager;

			lockThis = new object();
			toolMaterials = new List<TlMaterial>();
			manufacturers = new List<TlManufacturer>();
			operationGroups = new List<TlOpGroup>();
			operationsTypes = new List<TlOpType>();
			catalogHolders = new List<TlHolder>();
			profileSegments = new List<TlProfileData>();
			toolGrades = new List<TlToolGrade>();

			loadHelper.Load(PopulateLists);
		}

		/// <summary>
		/// Returns the shared list instance, not a copy, so a caller holding it sees a later clear
		/// and refill by PopulateLists.
		/// </summary>
		public List<TlHolder> Holders
		{
			get
			{
				lock (lockThis)
				{
					return catalogHolders;
				}
			}
		}

		public List<TlProfileData> ProfileSegments
		{
			get
			{
				lock (lockThis)
				{
					return profileSegments;
				}
			}
		}

		public List<TlMaterial> ToolMaterials
		{
			get
			{
				lock (lockThis)
				{
					return toolMaterials;
				}
			}
		}

		public List<TlManufacturer> Manufacturers
		{
			get
			{
				lock (lockThis)
				{
					return manufacturers;
				}
			}
		}

		public List<TlOpGroup> OperationGroups
		{
			get
			{
				lock (lockThis)
				{
					return operationGroups;
				}
			}
		}

		public List<TlOpType> OperationTypes
		{
			get
			{
				lock (lockThis)
				{
					return operationsTypes;
				}
			}
		}

		public List<TlToolGrade> ToolGrades
		{
			get
			{
				lock (lockThis)
				{
					return toolGrades;
				}
			}
		}

		/// <summary>
		/// Opens the catalog connection, and on a nonzero return code leaves every list as it was
		/// (empty on a first load) without finalizing the connection.
		/// </summary>
		private void PopulateLists()
		{
			lock (lockThis)
			{
				int returnCode = databaseConnectionManager.OpenCatalogConnection();
				if (returnCode != 0)
				{
					return;
				}

				IReadableDatabaseConnection readConnection =
					databaseConnectionManager.GetReadableConnection(DatabaseConnectionTypes.CatalogDatabase);

				// Each list is cleared before it is refilled, so a reload replaces its contents
				// instead of appending duplicates; most rows are wrapped in new model objects.
				operationGroups.Clear();
				operationGroups.AddRange(readConnection.GetOperationGroups()
					.Select(g => new TlOpGroup(g)));

				operationsTypes.Clear();
				operationsTypes.AddRange(readConnection.GetOperationTypes()
					.Select(g => new TlOpType(g)));

				manufacturers.Clear();
				manufacturers.AddRange(readConnection.GetManufacturers()
					.Select(m => new TlManufacturer(m)));

				toolMaterials.Clear();
				toolMaterials.AddRange(readConnection.GetToolMaterials()
					.Select(t => new TlToolMaterial(t)));

				profileSegments.Clear();
				profileSegments.AddRange(readConnection.GetProfileDatas().Select(p => new TlProfileData(p)));

				catalogHolders.Clear();
				// Holders are added as returned, without wrapping.
				catalogHolders.AddRange(readConnection.GetHolders());

				toolGrades.Clear();
				toolGrades.AddRange(readConnection.GetToolGrades().Select(g => new TlToolGrade(g)));

				// Reached only when every read above returned, so a read that throws skips
				// finalizing the connection.
				databaseConnectionManager.FinalizeConnection(DatabaseConnectionTypes.CatalogDatabase);
			}
		}
	}
}
