/*
 * Reads tool-library records through an IDatabaseContext and returns them as lists. Each public
 * method creates an empty result list and defines a local Action that fills it from the context.
 * It then passes that Action to the inherited ExecuteDatabaseAction, along with the EDL category,
 * an entity error code and the caller's reload flag. The list is returned after that call and is
 * never reassigned, so the caller always gets a list object holding whatever Action added. The
 * tool, holder, lathe holder, assembly and cut parameter reads also enumerate related sets from
 * the same context within that single Action call.
 */
using Prism.Logging;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.ToolDatabase;
using ToolManager.Errors;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    /// <summary>
    /// Adds read methods on top of DatabaseConnectionBase. Every context access in this class goes
    /// through the base class's ExecuteDatabaseAction rather than touching a context directly.
    /// </summary>
    public class ReadableDatabaseConnection : DatabaseConnectionBase, IReadableDatabaseConnection
    {
        /// <summary>
        /// Keeps no state of its own; the logger and database file path are handed straight to the
        /// base constructor.
        /// </summary>
        public ReadableDatabaseConnection(ILoggerFacade loggerFacade, string filepath)
            : base(loggerFacade, filepath)
        {
        }

        #region Reads

        /// <summary>
        /// Returns assembly items whose runtime type is TlToolMill, including any derived types,
        /// because OfType matches subclasses. The reload flag is not read in this method; it is
        /// only passed on to ExecuteDatabaseAction.
        /// </summary>
        public List<TlToolMill> GetTools(bool reload = false)
        {
            var tooling = new List<TlToolMill>();

            // Local function closing over tooling, so rows it adds when ExecuteDatabaseAction
            // invokes it end up in the list this method returns.
            void Action(IDatabaseContext context)
            {
                // ToList runs the query at this point, so tooling is populated before the Any
                // check below decides whether related sets are read.
                tooling.AddRange(context.TlAssemblyItems.OfType<TlToolMill>().ToList());

                var profileData = new List<TlProfileData>();
                var opParams = new List<TlOpParams>();
                var coolants = new List<TlCoolant>();
                var toolGrades = new List<TlToolGrade>();
                var toolMaterials = new List<TlToolMaterial>();
                var manufacturers = new List<TlManufacturer>();
                var connections = new List<TlConnection>();
                var locators = new List<TlLocator>();
                var graphicsFiles = new List<TlGraphicsFile>();
                var graphicsFileCollections = new List<TlGraphicsFileCollection>();
                var accessoryCollection = new List<TlAccessoryCollection>();
                var connectionMaps = new List<TlConnectionMap>();

                // Related sets are enumerated only when at least one tool was found. With no
                // tools, profileData stays empty and the Load loop below iterates nothing.
                if (tooling.Any())
                {
                    profileData.AddRange(context.TlProfileDatas);
                    coolants.AddRange(context.TlCoolants);
                    // Op params are read in three passes: holemaking rows, then milling rows, then
                    // every row that is neither of those two types.
                    opParams.AddRange(context.TlOpParams.OfType<TlHolemakingOpParams>());
                    opParams.AddRange(context.TlOpParams.OfType<TlMillingOpParams>());
                    opParams.AddRange(context.TlOpParams.Where(o => !(o is TlHolemakingOpParams) && !(o is TlMillingOpParams)));

                    connections.AddRange(context.TlConnections);
                    locators.AddRange(context.TlLocators);
                    graphicsFiles.AddRange(context.TlGraphicsFiles);
                    graphicsFileCollections.AddRange(context.TlGraphicsFileCollections);
                    accessoryCollection.AddRange(context.TlAccessoryCollections);
                    connectionMaps.AddRange(context.TlConnectionMaps);
                }

                // Grades, manufacturers and tool materials are read whether or not any tools were
                // found.
                toolGrades.AddRange(context.TlToolGrades);
                manufacturers.AddRange(context.TlManufacturers);
                toolMaterials.AddRange(context.TlMaterials.OfType<TlToolMaterial>());

                // Calls Load only for tools that have at least one profile row with ItemID equal
                // to the tool's ID and whose profile collection is not yet loaded. Example: with
                // tools 5 and 7, profile rows for ItemID 5 only, and tool 5 not loaded, Load runs
                // once for tool 5. A later call sees IsLoaded true for tool 5 and skips it.
                foreach (var tool in tooling.Where(tool => profileData.Any(p => p.ItemID == tool.ID) && !tool.TlProfileDatas.IsLoaded))
                {
                    tool.TlProfileDatas.Load();
                }
            }

            // The Tool code identifies this read in error reporting under the EDL category.
            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.Tool, reload);

            return tooling;
        }

        /// <summary>
        /// Same pattern as GetTools, applied to TlHolder items. It reads no coolants, op params or
        /// tool grades and has no profile Load loop.
        /// </summary>
        public List<TlHolder> GetHolders(bool reload = false)
        {
            var holders = new List<TlHolder>();

            void Action(IDatabaseContext context)
            {
                // ToList runs the query immediately, so holders.Any below sees the actual result.
                holders.AddRange(context.TlAssemblyItems.OfType<TlHolder>().ToList());

                var toolMaterials = new List<TlToolMaterial>();
                var manufacturers = new List<TlManufacturer>();

                var connections = new List<TlConnection>();
                var locators = new List<TlLocator>();
                var graphicsFiles = new List<TlGraphicsFile>();
                var graphicsFileCollections = new List<TlGraphicsFileCollection>();
                var accessoryCollection = new List<TlAccessoryCollection>();
                var connectionMaps = new List<TlConnectionMap>();
                var profileData = new List<TlProfileData>();

                // The related sets are read only when at least one holder exists; manufacturers
                // and tool materials below are read either way.
                if (holders.Any())
                {
                    profileData.AddRange(context.TlProfileDatas);
                    connections.AddRange(context.TlConnections);
                    locators.AddRange(context.TlLocators);
                    graphicsFiles.AddRange(context.TlGraphicsFiles);
                    graphicsFileCollections.AddRange(context.TlGraphicsFileCollections);
                    accessoryCollection.AddRange(context.TlAccessoryCollections);
                    connectionMaps.AddRange(context.TlConnectionMaps);
                }

                manufacturers.AddRange(context.TlManufacturers);
                toolMaterials.AddRange(context.TlMaterials.OfType<TlToolMaterial>());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.Holder, reload);

            return holders;
        }

        /// <summary>
        /// Matches GetHolders step for step except that it filters on TlHolderLathe and reports
        /// under the HolderLathe code.
        /// </summary>
        public List<TlHolderLathe> GetLatheHolders(bool reload = false)
        {
            var holders = new List<TlHolderLathe>();

            void Action(IDatabaseContext context)
            {
                holders.AddRange(context.TlAssemblyItems.OfType<TlHolderLathe>().ToList());

                var toolMaterials = new List<TlToolMaterial>();
                var manufacturers = new List<TlManufacturer>();

                var connections = new List<TlConnection>();
                var locators = new List<TlLocator>();
                var graphicsFiles = new List<TlGraphicsFile>();
                var graphicsFileCollections = new List<TlGraphicsFileCollection>();
                var accessoryCollection = new List<TlAccessoryCollection>();
                var connectionMaps = new List<TlConnectionMap>();
                var profileData = new List<TlProfileData>();

                // Same guard as in GetHolders: the related sets are skipped when no lathe holders
                // were found.
                if (holders.Any())
                {
                    profileData.AddRange(context.TlProfileDatas);
                    connections.AddRange(context.TlConnections);
                    locators.AddRange(context.TlLocators);
                    graphicsFiles.AddRange(context.TlGraphicsFiles);
                    graphicsFileCollections.AddRange(context.TlGraphicsFileCollections);
                    accessoryCollection.AddRange(context.TlAccessoryCollections);
                    connectionMaps.AddRange(context.TlConnectionMaps);
                }

                manufacturers.AddRange(context.TlManufacturers);
                toolMaterials.AddRange(context.TlMaterials.OfType<TlToolMaterial>());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.HolderLathe, reload);

            return holders;
        }

        /// <summary>
        /// Returns every row of TlAssemblies. The related reads cover both the tool and holder data
        /// that assemblies combine.
        /// </summary>
        public List<TlAssembly> GetAssemblies(bool reload = false)
        {
            var assembly = new List<TlAssembly>();

            void Action(IDatabaseContext context)
            {
                // ToList runs the assembly query here, so the Any check below reflects the rows
                // actually read.
                assembly.AddRange(context.TlAssemblies.ToList());


                var assemblyItems = new List<TlAssemblyItem>();
                var assemblyComponents = new List<TlAssemblyComponent>();
                var profileData = new List<TlProfileData>();
                var opParams = new List<TlOpParams>();
                var coolants = new List<TlCoolant>();
                var toolGrades = new List<TlToolGrade>();
                var toolMaterials = new List<TlToolMaterial>();
                var manufacturers = new List<TlManufacturer>();
                var connections = new List<TlConnection>();
                var locators = new List<TlLocator>();
                var graphicsFiles = new List<TlGraphicsFile>();
                var graphicsFileCollections = new List<TlGraphicsFileCollection>();
                var accessoryCollection = new List<TlAccessoryCollection>();
                var connectionMaps = new List<TlConnectionMap>();

                if (assembly.Any())
                {
                    // Only mill tools and holders are read as assembly items; lathe holders are
                    // not part of this read.
                    assemblyItems.AddRange(context.TlAssemblyItems.OfType<TlToolMill>().ToList());
                    assemblyItems.AddRange(context.TlAssemblyItems.OfType<TlHolder>().ToList());
                    profileData.AddRange(context.TlProfileDatas);
                    assemblyComponents.AddRange(context.TlAssemblyComponents.ToList());
                    coolants.AddRange(context.TlCoolants);
                    opParams.AddRange(context.TlOpParams.OfType<TlHolemakingOpParams>());
                    opParams.AddRange(context.TlOpParams.OfType<TlMillingOpParams>());
                    // Same three-pass op param read as in GetTools: holemaking, milling, then the
                    // remaining types.
                    opParams.AddRange(context.TlOpParams.Where(o => !(o is TlHolemakingOpParams) && !(o is TlMillingOpParams)));

                    connections.AddRange(context.TlConnections);
                    locators.AddRange(context.TlLocators);
                    graphicsFiles.AddRange(context.TlGraphicsFiles);
                    graphicsFileCollections.AddRange(context.TlGraphicsFileCollections);
                    accessoryCollection.AddRange(context.TlAccessoryCollections);
                    connectionMaps.AddRange(context.TlConnectionMaps);
                }

                // As in GetTools, grades, manufacturers and tool materials are read even when
                // there are no assemblies.
                toolGrades.AddRange(context.TlToolGrades);
                manufacturers.AddRange(context.TlManufacturers);
                toolMaterials.AddRange(context.TlMaterials.OfType<TlToolMaterial>());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.Assembly, reload);

            return assembly;
        }

        /// <summary>
        /// Work materials live in the same TlMaterials set as tool materials. OfType keeps only the
        /// TlWorkMaterial rows.
        /// </summary>
        public List<TlWorkMaterial> GetWorkMaterials(bool reload = false)
        {
            var materials = new List<TlWorkMaterial>();

            void Action(IDatabaseContext context)
            {
                materials.AddRange(context.TlMaterials.OfType<TlWorkMaterial>().ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.WorkMaterial, reload);

            return materials;
        }

        /// <summary>
        /// Returns every cut parameter row. Grades, tool groups, op types, op groups and
        /// manufacturers are read only when at least one cut parameter exists.
        /// </summary>
        public List<TlCutParam> GetCutParams(bool reload = false)
        {
            var cutParams = new List<TlCutParam>();

            void Action(IDatabaseContext context)
            {
                cutParams.AddRange(context.TlCutParams.ToList());

                var toolGrades = new List<TlToolGrade>();
                var toolGroups = new List<TlToolGroup>();
                var opTypes = new List<TlOpType>();
                var opGroups = new List<TlOpGroup>();
                var manufacturers = new List<TlManufacturer>();

                // When TlCutParams is empty, none of the five related sets are touched.
                if (cutParams.Any())
                {
                    toolGrades.AddRange(context.TlToolGrades.ToList());
                    toolGroups.AddRange(context.TlToolGroups.ToList());
                    opTypes.AddRange(context.TlOpTypes.ToList());
                    opGroups.AddRange(context.TlOpGroups.ToList());
                    manufacturers.AddRange(context.TlManufacturers.ToList());
                }
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.CutParam, reload);

            return cutParams;
        }

        /// <summary>
        /// Plain single-set read with no related data. The getters below follow the same shape and
        /// differ only in the set they read and the error code they pass.
        /// </summary>
        public List<TlManufacturer> GetManufacturers(bool reload = false)
        {
            var manufacturers = new List<TlManufacturer>();

            void Action(IDatabaseContext context)
            {
                manufacturers.AddRange(context.TlManufacturers.ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.Manufacturer, reload);

            return manufacturers;
        }

        /// <summary>
        /// Reads all tool grades with no filtering.
        /// </summary>
        public List<TlToolGrade> GetToolGrades(bool reload = false)
        {
            var toolGrades = new List<TlToolGrade>();

            void Action(IDatabaseContext context)
            {
                toolGrades.AddRange(context.TlToolGrades.ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.ToolGrade, reload);

            return toolGrades;
        }

        /// <summary>
        /// Reads every operation type row and reports failures under the OperationType code.
        /// </summary>
        public List<TlOpType> GetOperationTypes(bool reload = false)
        {
            var opTypes = new List<TlOpType>();

            void Action(IDatabaseContext context)
            {
                opTypes.AddRange(context.TlOpTypes.ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.OperationType, reload);

            return opTypes;
        }

        /// <summary>
        /// Reads every operation group row and reports failures under the OperationGroup code.
        /// </summary>
        public List<TlOpGroup> GetOperationGroups(bool reload = false)
        {
            var opGroups = new List<TlOpGroup>();

            void Action(IDatabaseContext context)
            {
                opGroups.AddRange(context.TlOpGroups.ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.OperationGroup, reload);

            return opGroups;
        }

        /// <summary>
        /// Counterpart of GetWorkMaterials: filters TlMaterials down to TlToolMaterial rows.
        /// </summary>
        public List<TlToolMaterial> GetToolMaterials(bool reload = false)
        {
            var toolMaterials = new List<TlToolMaterial>();

            void Action(IDatabaseContext context)
            {
                toolMaterials.AddRange(context.TlMaterials.OfType<TlToolMaterial>().ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.ToolMaterial, reload);

            return toolMaterials;
        }

        /// <summary>
        /// Reports under the ToolCoolant code, not a code named Coolant.
        /// </summary>
        public List<TlCoolant> GetCoolants(bool reload = false)
        {
            var coolants = new List<TlCoolant>();

            void Action(IDatabaseContext context)
            {
                coolants.AddRange(context.TlCoolants.ToList());
            }

            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, (int)DatabaseEntityErrorCode.ToolCoolant, reload);

            return coolants;
        }

        /// <summary>
        /// Reads every profile data row without tying it to any tool.
        /// </summary>
        public List<TlProfileData> GetProfileDatas(bool reload = false)
        {
            var profileDatas = new List<TlProfileData>();

            void Action(IDatabaseContext context)
            {
                profileDatas.AddRange(context.TlProfileDatas.ToList());
            }

            // Passes 0 as the entity error code instead of a DatabaseEntityErrorCode member,
            // unlike the other reads in this class.
            ExecuteDatabaseAction(Action, DatabaseErrorCategory.EDL, 0, reload);

            return profileDatas;
        }

#endregion
    }
}
