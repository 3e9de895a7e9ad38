/*
 * Loads default tools, work materials, holders, lathe holders and cut parameters from the defaults
 * database and hands out copies on request. The constructor passes PopulateDefaults to the load
 * helper, and every getter shares its lock. Each getter takes the first stored default matching
 * the requested unit system, builds a new one when none matches, and returns a copy so callers
 * cannot alter the cached defaults.
 */
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Database.Services.DatabaseLoadHelper;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
	public class DefaultDatabaseManager : IDefaultDatabaseManager
	{
		private readonly IDatabaseConnectionManager databaseConnectionManager;
		private readonly IToolTypeFactory toolTypeFactory;

		private readonly object lockThis;
		/// <summary>
		/// These stay empty until PopulateDefaults succeeds. If the open fails, the getters below
		/// use their fallback defaults.
		/// </summary>
		private List<TlToolMill> defaultTools = new List<TlToolMill>();
		private List<TlWorkMaterial> defaultMaterials = new List<TlWorkMaterial>();
		private List<TlCutParam> defaultCutParameters = new List<TlCutParam>();
		private List<TlHolder> defaultHolders = new List<TlHolder>();
		private List<TlHolderLathe> defaultLatheHolders = new List<TlHolderLathe>();

		public DefaultDatabaseManager(IDatabaseConnectionManager databaseConnectionManager,
			IToolTypeFactory toolTypeFactory, IDatabaseLoadHelper loadHelper)
		{
			this.databaseConnectionManager = databaseConnectionManager;
			this.toolTypeFactory = toolTypeFactory;

			lockThis = new object();

			loadHelper.Load(PopulateDefaults);
		}

		/// <summary>
		/// Ignores units: takes the first stored material or a new TlWorkMaterial, then returns a
		/// copy of it.
		/// </summary>
		public TlWorkMaterial GetDefaultMaterial()
		{
			lock (lockThis)
			{
				var results = defaultMaterials.FirstOrDefault() ?? new TlWorkMaterial();
				return new TlWorkMaterial(results);
			}
		}

		/// <summary>
		/// For example, a call with metric true returns a copy of the first metric cut parameter,
		/// or of new TlCutParam(true) when none is stored.
		/// </summary>
		public TlCutParam GetDefaultCutParameter(bool metric)
		{
			lock (lockThis)
			{
				var results = defaultCutParameters.FirstOrDefault(c => c.IsMetric == metric)
				              ?? new TlCutParam(metric);
				return new TlCutParam(results);
			}
		}

		public TlAssemblyItem GetDefaultHolder(bool metric)
		{
			lock (lockThis)
			{
				var results = defaultHolders.FirstOrDefault(h => h.IsMetric == metric) ??
				              new TlHolder(metric);
				return new TlHolder(results);
			}
		}

		public TlAssemblyItem GetDefaultHolderLatheLiveCenter(bool metric)
		{
			lock (lockThis)
			{
				// Only live-center lathe holders are considered; other lathe holder types in the
				// list are skipped.
				var results =
					defaultLatheHolders.OfType<TlHolderLatheLiveCenter>()
						.FirstOrDefault(h => h.IsMetric == metric) ??
					new TlHolderLatheLiveCenter(metric);
				return new TlHolderLatheLiveCenter(results);
			}
		}

		public TlAssemblyItem GetDefaultTool(ToolTypeList type, bool metric)
		{
			lock (lockThis)
			{
				// A tool matches when its MCToolType equals the enum's integer value and its unit
				// flag agrees; otherwise the factory generates a model, and either way a deep copy
				// is returned.
				var tool = defaultTools.FirstOrDefault(t => t.MCToolType == (int)type && t.IsMetric == metric)
				           ?? toolTypeFactory.GenerateModel(type, metric);
				return tool.DeepCopy();
			}
		}

		private void PopulateDefaults()
		{
			lock (lockThis)
			{
				int returnCode = databaseConnectionManager.OpenDefaultsConnection();
				if (returnCode != 0)
				{
					return;
				}

				IReadableDatabaseConnection readConnection =
					databaseConnectionManager.GetReadableConnection(DatabaseConnectionTypes.DefaultsDatabase);

				// The lists are replaced with new references rather than cleared, under the same
				// lock the getters take.
				defaultTools = readConnection.GetTools();
				foreach (var tlTool in defaultTools)
				{
					// Manufacturer, grade, op params, coolant and tool material are loaded for
					// each tool; the coolant reference is loaded after TlOpParamsReference because
					// it is reached through TlOpParams.
					tlTool.TlManufacturerReference.Load();
					tlTool.TlToolGradeReference.Load();
					tlTool.TlOpParamsReference.Load();
					tlTool.TlOpParams.TlCoolantReference.Load();
					tlTool.TlToolMaterialReference.Load();
				}
				defaultMaterials = readConnection.GetWorkMaterials();
				defaultHolders = readConnection.GetHolders();
				defaultLatheHolders = readConnection.GetLatheHolders();
				defaultCutParameters = readConnection.GetCutParams();

				databaseConnectionManager.FinalizeConnection(DatabaseConnectionTypes.DefaultsDatabase);
			}
		}
	}
}
