/*
 * Names five database connections, valued 0 to 4 in declared order.
 */
using System.Diagnostics.CodeAnalysis;

namespace ToolManager.Database.Resources
{
	public enum DatabaseConnectionTypes
	{
		ToolDatabase,
		SearchDatabase,
		CatalogDatabase,
		DefaultsDatabase,
		UserCatalogDatabase
	}
}
