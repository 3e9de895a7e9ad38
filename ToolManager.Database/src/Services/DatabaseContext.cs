/*
 * Wraps a ToolDatabaseEntities object context behind IDatabaseContext, exposing its entity sets,
 * state manager and connection state, and adding integer return codes for opening and closing the
 * connection. The context is created from the given connection string and held until Dispose,
 * which closes the connection if it is not closed and releases the context.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Entity.Core.Objects;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services
{
	public class DatabaseContext : IDatabaseContext, IDisposable
	{
		private ToolDatabaseEntities context;
		public DatabaseContext(string connectionString)
		{
			context = new ToolDatabaseEntities(connectionString);
			// With lazy loading off, related entities are not fetched when a navigation property
			// is read; they must be loaded explicitly or included in the query.
			context.ContextOptions.LazyLoadingEnabled = false;
		}

		public IObjectSet<TlAssembly> TlAssemblies
		{
			get { return context.TlAssemblies; }
		}

		public IObjectSet<TlAssemblyItem> TlAssemblyItems
		{
			get { return context.TlAssemblyItems; }
		}

		public IObjectSet<TlCutParam> TlCutParams
		{
			get { return context.TlCutParams; }
		}

		public IObjectSet<TlManufacturer> TlManufacturers
		{
			get { return context.TlManufacturers; }
		}

		public IObjectSet<TlMaterial> TlMaterials
		{
			get { return context.TlMaterials; }
		}

		public IObjectSet<TlOpGroup> TlOpGroups
		{
			get { return context.TlOpGroups; }
		}

		public IObjectSet<TlOpType> TlOpTypes
		{
			get { return context.TlOpTypes; }
		}

		public IObjectSet<TlToolGrade> TlToolGrades
		{
			get { return context.TlToolGrades; }
		}

		public IObjectSet<TlToolGroup> TlToolGroups
		{
			get { return context.TlToolGroups; }
		}

		public IObjectSet<TlProfileData> TlProfileDatas
		{
			get { return context.TlProfileDatas; }
		}

		public IObjectSet<TlAssemblyComponent> TlAssemblyComponents
		{
			get { return context.TlAssemblyComponents; }
		}

		public IObjectSet<TlMatrix4x4> TlMatrix4x4s
		{
			get { return context.TlMatrix4x4; }
		}

		public IObjectSet<TlCoolant> TlCoolants
		{
			get { return context.TlCoolants; }
		}

		public IObjectSet<TlOpParams> TlOpParams
		{
			// Maps to the context's TlOpParams1 set.
			get { return context.TlOpParams1; }
		}

		public IObjectSet<TlConnection> TlConnections
		{
			get { return context.TlConnections; }
		}

		public IObjectSet<TlConnectionMap> TlConnectionMaps
		{
			get { return context.TlConnectionMaps; }
		}

		public IObjectSet<TlLocator> TlLocators
		{
			get { return context.TlLocators; }
		}

		public IObjectSet<TlGraphicsFile> TlGraphicsFiles
		{
			get { return context.TlGraphicsFiles; }
		}

		public IObjectSet<TlGraphicsFileCollection> TlGraphicsFileCollections
		{
			get { return context.TlGraphicsFileCollections; }
		}

		public IObjectSet<TlAccessoryCollection> TlAccessoryCollections
		{
			get { return context.TlAccessoryCollections; }
		}

		public ObjectStateManager ObjectStateManager
		{
			get { return context.ObjectStateManager; }
		}

		public ConnectionState ConnectionState
		{
			get { return context.Connection.State; }
		}

		/// <summary>
		/// Returns 0 whenever Open completes; any exception from Open propagates to the caller.
		/// </summary>
		public int OpenConnection()
		{
			context.Connection.Open();
			return 0;
		}

		/// <summary>
		/// Converts only an SQLiteException raised while closing into its error code; other
		/// exceptions propagate, and 0 means the close raised nothing.
		/// </summary>
		public int CloseConnection()
		{
			int returnCode = 0;
			try
			{
				context.Connection.Close();
			}
			catch (SQLiteException ex)
			{
				return ex.ErrorCode;
			}
			return returnCode;
		}

		public int SaveChanges()
		{
			return context.SaveChanges();
		}

		public void DeleteObject(Object entity)
		{
			context.DeleteObject(entity);
		}

		public ObjectResult<TEntity> ExecuteStoreQuery<TEntity>(string sql, string entitySetName, MergeOption option)
			where TEntity : class
		{
			return context.ExecuteStoreQuery<TEntity>(sql, entitySetName, option);
		}

		/// <summary>
		/// A second call does nothing because the first closes a connection that is not closed,
		/// disposes the context and clears the field; other members used afterward would
		/// dereference the null field.
		/// </summary>
		public void Dispose()
		{
			if (context != null)
			{
				if(context.Connection.State != ConnectionState.Closed)
				{
					context.Connection.Close();
				}
				context.Dispose();
				context = null;
			}
		}
	}
}
