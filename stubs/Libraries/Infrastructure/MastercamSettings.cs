// Stand-in for the host SDK's settings of the host CAD program on this machine.
namespace MastercamExtensions.Infrastructure
{
    using System;
    using System.IO;

    /// <summary>Settings of the host program.</summary>
    public static class MastercamSettings
    {
        /// <summary>
        /// Gets the host's shared data folder: the folder the environment variable
        /// TOOLMANAGER_SHARED_FOLDER names, else "ToolManager" in the user's local application data.
        /// </summary>
        public static string SharedFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("TOOLMANAGER_SHARED_FOLDER");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ToolManager");
                }

                return folder;
            }
        }

        /// <summary>
        /// Gets the unit system the host starts in ("M" metric, "I" inch): the environment variable
        /// TOOLMANAGER_STARTUP_UNITS, else inch.
        /// </summary>
        public static string StartupUnits
        {
            get
            {
                string units = Environment.GetEnvironmentVariable("TOOLMANAGER_STARTUP_UNITS");
                return string.IsNullOrEmpty(units) ? "I" : units;
            }
        }
    }
}
