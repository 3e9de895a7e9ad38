using System;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace ToolManager.Database.Utilities
{
    /// <summary>
    /// Registers the SQLite provider under the invariant name the connection strings and the
    /// store models use ("System.Data.SQLite"), so no application configuration file is needed.
    /// </summary>
    public class SQLiteProviderConfiguration : DbConfiguration
    {
        private const string ProviderInvariantName = "System.Data.SQLite";

        private static readonly object lockThis = new object();

        private static bool isRegistered;

        public SQLiteProviderConfiguration()
        {
            this.SetProviderFactory(ProviderInvariantName, SQLiteFactory.Instance);
            this.SetProviderServices(ProviderInvariantName, (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }

        /// <summary>
        /// Installs this configuration for the process. It must run before the first Entity
        /// Framework context is created; later calls do nothing.
        /// </summary>
        public static void Register()
        {
            lock (lockThis)
            {
                if (isRegistered)
                {
                    return;
                }

                try
                {
                    DbConfiguration.SetConfiguration(new SQLiteProviderConfiguration());
                    isRegistered = true;
                }
                catch (Exception ex)
                {
                    throw new DbProviderFactoriesConfigException("The SQLite database provider could not be registered.", ex);
                }
            }
        }
    }
}
