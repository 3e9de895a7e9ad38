/*
 * Searches the tool database for tools, holders, assemblies, cut parameters or work materials that
 * match a list of criteria, and reads the lookup lists the search screens offer. Find is the entry
 * point: it resets and cleans every criterion, wraps the search in a connection transaction and
 * hands off by document type. Most Find* helpers load entities from the context, then call
 * ExecuteQuery. ExecuteQuery sends the string criteria to SQL through BuildSQLQuery and filters
 * the returned rows in memory with the rest; matching IDs select the entities that become view
 * models. The criteria's Include flags are shared state that each stage clears for what it has
 * consumed, and holder searches leave their profile rows in HolderSegments.
 */
#region 

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;

using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.ViewModels;

using Prism.Events;
using Prism.Logging;

using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.Errors;

#endregion

namespace ToolManager.Database.Services
{
    #region  SearchDatabase

    /// <summary>Represents a tool database that is found using the search function.</summary>
    public class SearchDatabase : Database, ISearchDatabase
    {
        /// <summary>
        /// Used only by Find, to record a failed search.
        /// </summary>
        private readonly ILoggerFacade logger;
        private readonly IDatabaseConnectionManager connectionManager;
        private readonly IAssemblyItemViewModelFactory viewModelFactory;

        /// <summary>
        /// Profile rows of the holder most recently processed by GetAssemblyHolder or FindHolder;
        /// each match overwrites it, so after a multi-result holder search it holds the last
        /// holder's rows.
        /// </summary>
        private List<TlProfileData> holderSegments;

        /// <summary>
        /// Selects which of the manager's connections LocalConnection asks for; databaseName only
        /// appears in the search error log.
        /// </summary>
        private readonly DatabaseConnectionTypes connectionType;
        private readonly string databaseName;

        #region Properties

        public List<TlProfileData> HolderSegments
        {
            get => holderSegments;
            // Assigns only when the reference differs; nothing else happens on set.
            set
            {
                if (holderSegments != value)
                {
                    holderSegments = value;
                }
            }
        }

        /// <summary>
        /// Evaluated on every access, so each use asks the connection manager again; this class
        /// never stores the connection itself.
        /// </summary>
        private IReadableDatabaseConnection LocalConnection => connectionManager.GetReadableConnection(connectionType);

        #endregion

        #region Constructor

        public SearchDatabase(
            string database,
            ILoggerFacade logger,
            IEventAggregator events,
            IApplicationOptionsManager options,
            IDatabaseConnectionManager connectionManager,
            DatabaseConnectionTypes connectionType,
            IMessageBoxService messageBoxService,
            IAssemblyItemViewModelFactory viewModelFactory
        )
            : base(null)
        {
            // No connection is opened here; it is obtained through LocalConnection whenever a
            // query runs.
            this.connectionManager = connectionManager;
            this.connectionType = connectionType;
            this.logger = logger;

            this.databaseName = database;

            this.viewModelFactory = viewModelFactory;
        }

        #endregion

        /// <summary>Close the database</summary>
        public override void Close()
        {
            // HolderSegments is cleared in place, so any caller still holding that list sees it
            // empty; the connection of this type is then finalized through the manager.
            IsOpen = false;

            HolderSegments?.Clear();

            connectionManager.FinalizeConnection(connectionType);
        }

        #region Document Queries

        /// <summary>Gets the work material list.</summary>
        /// <returns></returns>
        public List<TlMaterial> GetWorkMaterialList()
        {
            // If the manager has no connection the caller gets an empty list; otherwise the read
            // is bracketed by Initialize/FinalizeDatabaseTransaction. The other lookup methods
            // below follow the same pattern.
            var materialItems = new List<TlMaterial>();
            if (LocalConnection != null)
            {
                LocalConnection.InitializeDatabaseTransaction();
                materialItems.AddRange(LocalConnection.GetWorkMaterials(false));
                LocalConnection.FinalizeDatabaseTransaction();
            }

            return materialItems;
        }

        /// <summary>Gets the tool grades.</summary>
        /// <returns>A list of tool grades.</returns>
        public List<TlToolGrade> GetToolGrades()
        {
            // Same guarded, transaction-wrapped read as GetWorkMaterialList, for tool grades.
            var gradeItems = new List<TlToolGrade>();
            if (LocalConnection != null)
            {
                LocalConnection.InitializeDatabaseTransaction();
                gradeItems.AddRange(LocalConnection.GetToolGrades(false));
                LocalConnection.FinalizeDatabaseTransaction();
            }
            return gradeItems;
        }

        /// <summary>Gets the manufacturers.</summary>
        /// <returns>A list of manufacturers.</returns>
        public List<TlManufacturer> GetManufacturers()
        {
            // Same pattern, for manufacturers.
            var manufacturers = new List<TlManufacturer>();
            if (LocalConnection != null)
            {
                LocalConnection.InitializeDatabaseTransaction();
                manufacturers.AddRange(LocalConnection.GetManufacturers(false));
                LocalConnection.FinalizeDatabaseTransaction();
            }
            return manufacturers;
        }

        /// <summary>Gets the database tool material.</summary>
        /// <returns>Returns a list of tool materials to be viewed and selected from.</returns>
        public List<TlMaterial> GetDatabaseToolMaterials()
        {
            // Same pattern, for tool materials.
            var databaseToolMaterials = new List<TlMaterial>();
            if (LocalConnection != null)
            {
                LocalConnection.InitializeDatabaseTransaction();
                databaseToolMaterials.AddRange(LocalConnection.GetToolMaterials(false));
                LocalConnection.FinalizeDatabaseTransaction();
            }
            return databaseToolMaterials;
        }

        /// <summary>Gets the database op types.</summary>
        /// <returns>The list of operation types.</returns>
        public List<TlOpType> GetDatabaseOpTypes()
        {
            // Same pattern, for operation types.
            var opTypes = new List<TlOpType>();
            if (LocalConnection != null)
            {
                LocalConnection.InitializeDatabaseTransaction();
                opTypes.AddRange(LocalConnection.GetOperationTypes(false));
                LocalConnection.FinalizeDatabaseTransaction();
            }
            return opTypes;
        }

        #endregion

        #region Query Methods

        #endregion

        /// <summary>Finds the database documents that match the criteria.</summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="documentType">Type of the document.</param>
        /// <returns>A list of view models of the database documents that match the criteria.</returns>
        public ObservableCollection<ViewModelBase> Find(
            ObservableCollection<SearchCriterion> searchCriteria,
            DatabaseDocumentType documentType)
        {
            // The transaction opened here wraps the whole search and is finalized after the
            // dispatch, including when an exception is caught.
            LocalConnection.InitializeDatabaseTransaction();

            // Get a list of the matching tools
            var searchItems = new ObservableCollection<ViewModelBase>();

            if (searchCriteria == null)
            {
                return searchItems;
            }

            try
            {
                // Include is set back to true for every criterion because BuildSQLQuery and
                // FindTool clear it on criteria they consume; a collection reused from an earlier
                // search would otherwise skip those criteria. Quote characters are stripped, so a
                // value O'Neil is searched as ONeil.
                foreach (var search in searchCriteria)
                {
                    // Only include the item if it has a value to search for
                    search.Include = true;
                    if (search.SearchValue != null)
                    {
                        search.SearchValue = search.SearchValue.Replace("\"", string.Empty);
                        search.SearchValue = search.SearchValue.Replace("'", string.Empty);
                    }
                }

                // A document type with no case here leaves the empty collection as the result.
                switch (documentType)
                {
                    case DatabaseDocumentType.Tool:
                        searchItems = FindTool(searchCriteria);
                        break;
                    case DatabaseDocumentType.Holder:
                        searchItems = FindHolder(searchCriteria);
                        break;
                    case DatabaseDocumentType.Assembly:
                        searchItems = FindAssembly(searchCriteria);
                        break;
                    case DatabaseDocumentType.CutParameter:
                        searchItems = this.FindCutParam(searchCriteria);
                        break;
                    case DatabaseDocumentType.Material:
                        searchItems = this.FindMaterial(searchCriteria);
                        break;
                }
            }
            catch (Exception e)
            {
                // The inner exception's message is preferred when there is one. The exception is
                // not rethrown: searchItems was never reassigned, so the caller receives an empty
                // collection and only the log records the failure.
                var error = new DatabaseError(
                    DatabaseErrorCategory.EDF,
                    (int)DatabaseEntityErrorCode.General_Error,
                    e.InnerException != null ? e.InnerException.Message : e.Message);

                logger.Log(
                    (
                        "Searching Database Error: " + "DB(" + this.databaseName + "): " + "\n" +
                        error + "\n" + e.StackTrace),
                    "DatabaseError", Priority.High);
            }

            // Reached after both success and a caught exception, so the transaction opened above
            // is always closed on those paths.
            LocalConnection.FinalizeDatabaseTransaction();
            return searchItems;
        }

        /// <summary>Gets the assembly holder.</summary>
        /// <param name="holderId">The holder id.</param>
        /// <returns>Gets an assembly holder.</returns>
        public TlHolderViewModel GetAssemblyHolder(Guid holderId)
        {
            // The context is checked with the argument true before the transaction starts, then
            // fetched with false for the actual reads.
            if (this.LocalConnection == null || this.LocalConnection.GetDatabaseContext(true) == null)
            {
                return null;
            }

            this.LocalConnection.InitializeDatabaseTransaction();

            var context = this.LocalConnection.GetDatabaseContext(false);
            // Every profile row in the database is grouped by ItemID, even though only the
            // requested holder's rows are used.
            var holders = context.TlAssemblyItems.Where(t => t is TlHolder && t.ID == holderId).ToList();
            var segments = context.TlProfileDatas.Select(s => s)
                .GroupBy(g => g.ItemID)
                .ToDictionary(g => g.Key, g => g.ToList());

            //NOTE: There should only ever be one find since the hoder should have an id
            TlHolderViewModel holder = null;
            // If several items matched, the last one wins for both the returned view model and
            // HolderSegments. If none matched, null is returned after the transaction is
            // finalized. When the holder has no profile rows, HolderSegments keeps whatever it
            // held before.
            if (holders.Any())
            {
                foreach (var assemblyItem in holders)
                {
                    var holderViewModel = this.viewModelFactory.GenerateViewModel(assemblyItem) as TlHolderViewModel;
                    if (segments.ContainsKey(assemblyItem.ID))
                    {
                        this.holderSegments = segments[assemblyItem.ID];
                    }
                    holder = holderViewModel;
                }
            }

            this.LocalConnection.FinalizeDatabaseTransaction();
            return holder;
        }

        #region Private database search methods

        private IEnumerable<Guid> ExecuteQuery(
            IList<SearchCriterion> searchCriteria,
            DatabaseDocumentType documentType)
        {
            //The query that will return the results
            var sqlQuery = this.BuildSQLQuery(ref searchCriteria, documentType);

            //Put the query into a dataset and do the search
            var dsQuery = LocalConnection.QueryDatabase(sqlQuery);

            // The rows are made queryable so that System.Linq.Dynamic.Core can apply string
            // predicates; each Where narrows the previous result, and nothing runs until the
            // ToList at the end.
            var rows = dsQuery.Tables[0].Rows.Cast<DataRow>().ToList().Select(dr => dr);
            var queryableRows = rows.AsQueryable();
            for (var i = 0; i < searchCriteria.Count; i++)
            {
                if (searchCriteria[i].Include && searchCriteria[i].SearchValue != string.Empty)
                {
                    if (searchCriteria[i].SearchItem.FieldName != string.Empty)
                    {
                        // The field name is spliced into predicate text, so it must be a column of
                        // the result set; an unknown name throws, and Find catches it.
                        if (!dsQuery.Tables[0].Columns.Contains(searchCriteria[i].SearchItem.FieldName))
                        {
                            throw new InvalidOperationException(
                                "Invalid column name sent into FindTool as search criterion");
                        }

                        var tempString = "row[\"" + searchCriteria[i].SearchItem.FieldName + "\"]";

                        //If the data is a string then the data comparison must be a NOT NULL and not equal to and empty string
                        var linqPredicate = "row => (" + tempString + " != null) && !Convert.IsDBNull(" + tempString + ") && ";

                        if (searchCriteria[i].SearchItem.DataType == typeof(short) || searchCriteria[i].SearchItem.DataType == typeof(short?))
                        {
                            // A non-numeric value throws a FormatException here; Find catches it
                            // and the search returns empty.
                            var queryParameter = Convert.ToInt16(searchCriteria[i].SearchValue);

                            linqPredicate += "(Convert.ToInt16(" + tempString + ") " + searchCriteria[i].SearchCondition + "@0)";

                            queryableRows = queryableRows.Where(linqPredicate, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(int) || searchCriteria[i].SearchItem.DataType == typeof(int?) || searchCriteria[i].SearchItem.DataType.IsEnum)
                        {
                            var queryParameter = Convert.ToInt32(searchCriteria[i].SearchValue);

                            linqPredicate += "(Convert.ToInt32(" + tempString + ") " + searchCriteria[i].SearchCondition + "@0)";

                            queryableRows = queryableRows.Where(linqPredicate, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(double) || searchCriteria[i].SearchItem.DataType == typeof(double?))
                        {
                            var queryParameter = Convert.ToDouble(searchCriteria[i].SearchValue);

                            linqPredicate += "(Convert.ToDouble(" + tempString + ") " + searchCriteria[i].SearchCondition + "@0)";

                            queryableRows = queryableRows.Where(linqPredicate, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(Guid))
                        {
                            // The loop index is copied because the lambdas below run only when the
                            // query is enumerated at the end; capturing i directly would read its
                            // final value, which is out of range. The comparison is on text and
                            // ignores case, and any condition other than "!=" is treated as
                            // equality.
                            var index = i;
                            if (searchCriteria[index].SearchCondition == "!=")
                            {
                                queryableRows = queryableRows.Where(row => !(row[searchCriteria[index].SearchItem.FieldName].ToString().Equals(searchCriteria[index].SearchValue, StringComparison.OrdinalIgnoreCase)));
                            }
                            else
                            {
                                queryableRows = queryableRows.Where(row => row[searchCriteria[index].SearchItem.FieldName].ToString().Equals(searchCriteria[index].SearchValue,StringComparison.OrdinalIgnoreCase) );
                            }
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(bool) || searchCriteria[i].SearchItem.DataType == typeof(bool?))
                        {
                            bool queryParameter;
                            // Besides "true" and "false", the values "1" and "0" are accepted; any
                            // other text makes Convert.ToBoolean throw.
                            if (searchCriteria[i].SearchValue == "1")
                            {
                                queryParameter = true;
                            }
                            else if (searchCriteria[i].SearchValue == "0")
                            {
                                queryParameter = false;
                            }
                            else
                            {
                                queryParameter = Convert.ToBoolean(searchCriteria[i].SearchValue);
                            }

                            linqPredicate += "(Convert.ToBoolean(" + tempString + ") " + searchCriteria[i].SearchCondition + "@0)";

                            queryableRows = queryableRows.Where(linqPredicate, queryParameter);
                        }
                    }
                }
            }

            // Enumeration here executes every deferred filter. Each surviving row must have an ID
            // column holding a Guid, or the cast throws.
            return queryableRows.Cast<DataRow>()
                                .Select(dr => (Guid)dr["ID"])
                                .ToList();
        }

        /// <summary>
        /// Candidate tools come from GetListOfTools, with catalog items included. The query result
        /// IDs then decide which candidates are kept.
        /// </summary>
        private ObservableCollection<ViewModelBase> FindTool(IList<SearchCriterion> searchCriteria)
        {
            var searchItems = new ObservableCollection<ViewModelBase>();
            var items = new List<TlAssemblyItem>();
            var includeCatalog = true;
            foreach(var sCriterion in searchCriteria)
            {
                // An MCToolType criterion whose value is a ToolCategories name, for example
                // "Drills", adds that category's catalog tools and is excluded from the query.
                // Several such criteria add their lists together. An MCToolType value that is not
                // a category name stays in the query as an ordinary criterion.
                if(sCriterion.SearchItem.FieldName == "MCToolType")
                {
                    // Check whether the value names a tool category
                    if (Enum.GetNames(typeof(ToolCategories)).Contains(sCriterion.SearchValue))
                    {
                        items.AddRange(this.GetListOfTools(includeCatalog,false,(ToolCategories)Enum.Parse(typeof(ToolCategories),sCriterion.SearchValue)));
                        sCriterion.Include = false;
                    }
                }
                //Remove unused sCriterion.. Empty fieldnames cause database crash
                else if(sCriterion.SearchItem.FieldName == string.Empty)
                {
                    // Criteria with an empty field name are excluded here so that they reach
                    // neither the SQL nor the row filter.
                    sCriterion.Include = false;
                }
            }
            // Without a tool category, get all tools
            if(!searchCriteria.Where(actualCriterion => Enum.GetNames(typeof(ToolCategories)).Contains(actualCriterion.SearchValue))
                              .Where(actualCriterion => actualCriterion.SearchItem.FieldName == "MCToolType").Any())
                items = GetListOfTools(true, true);

            // The query that will return the results  this is the same for any tool request.
            var resultIDs = ExecuteQuery(searchCriteria, DatabaseDocumentType.Tool);

            // It is faster to select the full list and remove items from it
            // than it is to query for the inverse of a comparison dynamically.
            // EF caches the full list of assembly components, so it will only be the initial call (when the db is opened) that is slow
            foreach (var item in items.Where(item => resultIDs.Contains(item.ID)))
            {
                searchItems.Add(viewModelFactory.GenerateViewModel(item));
            }
            return searchItems;
        }

        private ObservableCollection<ViewModelBase> FindHolder(IList<SearchCriterion> searchCriteria)
        {
            // Unlike the tool path, holder candidates are not filtered by category, so every
            // criterion goes through ExecuteQuery.
            var context = this.LocalConnection.GetDatabaseContext(false);
            var searchItems = new ObservableCollection<ViewModelBase>();

            // Cache these guys so that AddTool doesn't excessively query
            // EF caches the full list of assembly components, so it will only be the initial call (when the db is opened) that is slow
            var cachedConnections = context.TlConnections.Select(p => p).ToList();
            var cachedConnectionMaps = context.TlConnectionMaps.Select(p => p).ToList();
            var cachedLocators = context.TlLocators.Select(p => p).ToList();
            var cachedGfxFiles = context.TlGraphicsFiles.Select(p => p).ToList();
            var cachedGfxCollection = context.TlGraphicsFileCollections.Select(p => p).ToList();
            var cachedAccessories = context.TlAccessoryCollections.Select(p => p).ToList();

            // IsCatalogItem must be exactly true, so a holder whose flag is null is excluded here.
            // GetListOfTools, by contrast, counts a null flag as catalog.
            var holders = context.TlAssemblyItems.Where(t => t is TlHolder && t.IsCatalogItem == true).ToList();
            var holderSegments = context.TlProfileDatas.Select(s => s)
                .GroupBy(segment => segment.ItemID)
                .ToDictionary(group => group.Key, group => group.ToList());

            // The query that will return the results  this is the same for any tool request.
            var resultIDs = ExecuteQuery(searchCriteria, DatabaseDocumentType.Holder);

            // It is faster to select the full list and remove items from it
            // than it is to query for the inverse of a comparison dynamically.
            foreach (
                var holder in
                    holders.Where(t => resultIDs.Contains(t.ID))
                         .ToList())
            {
                // HolderSegments is overwritten for each matched holder, so after the loop it
                // holds the last match's rows. Each time it gets a copy of the grouped list, not
                // the list in the dictionary.
                var element = this.viewModelFactory.GenerateViewModel(holder);
                // A holder with no profile rows gets an empty segment list.
                this.HolderSegments = holderSegments.ContainsKey(holder.ID) ? holderSegments[holder.ID].ToList() : new List<TlProfileData>();
                searchItems.Add(element);
            }

            return searchItems;
        }

        private ObservableCollection<ViewModelBase> FindAssembly(IList<SearchCriterion> searchCriteria)
        {
            // Every assembly is loaded, and candidates are then narrowed to the IDs that
            // ExecuteQuery returns.
            var context = this.LocalConnection.GetDatabaseContext(false);
            var searchItems = new ObservableCollection<ViewModelBase>();

            // Cache these guys so that AddTool and AddHolder don't excessively query
            // EF caches the full list of assembly components, so it will only be the initial call (when the db is opened) that is slow
            var assemblies = context.TlAssemblies.Select(t => t).ToList();
            var holders = context.TlAssemblyItems.Where(t => t is TlHolder).ToList();
            var tools = context.TlAssemblyItems.Where(t => t is TlToolMill).ToList();
            var profileDatas = context.TlProfileDatas.Select(p => p).ToList();
            var assemblyComponents = context.TlAssemblyComponents.Select(t => t).ToList();
            var coolants = context.TlCoolants.Select(p => p).ToList();
            var opParams = context.TlOpParams.Where(p => p is TlMillingOpParams).ToList();
            var opParamHolder = context.TlOpParams.Where(p => p is TlHolemakingOpParams).ToList();
            var opParams2 = context.TlOpParams.Select(p => p).ToList();
            var connections = context.TlConnections.Select(p => p).ToList();
            var connectionMaps = context.TlConnectionMaps.Select(p => p).ToList();
            var locators = context.TlLocators.Select(p => p).ToList();
            var graphicsfiles = context.TlGraphicsFiles.Select(p => p).ToList();
            var graphicsCollectionFiles = context.TlGraphicsFileCollections.Select(p => p).ToList();
            var accessoryCollection = context.TlAccessoryCollections.Select(p => p).ToList();

            // The query that will return the results  this is the same for any tool request.
            var resultIDs = ExecuteQuery(searchCriteria, DatabaseDocumentType.Assembly);

            foreach (var assembly in assemblies.Where(item => resultIDs.Contains(item.ID)))
            {
                // Assembly view models are constructed directly with 0.0 rather than through the
                // view-model factory.
                searchItems.Add(new TlAssemblyViewModel(assembly, 0.0));
            }

            return searchItems;
        }

        private ObservableCollection<ViewModelBase> FindMaterial(IList<SearchCriterion> searchCriteria)
        {
            var context = this.LocalConnection.GetDatabaseContext(false);
            var searchItems = new ObservableCollection<ViewModelBase>();

            // Cache these guys so that AddTool and AddHolder don't excessively query
            var workMaterials = context.TlMaterials.Where(t => t is TlWorkMaterial);

            var workMaterialCasts = workMaterials.Select(t => t as TlWorkMaterial).ToList();

            // The query that will return the results  this is the same for any tool request.
            var resultIDs = this.ExecuteQuery(searchCriteria, DatabaseDocumentType.Material);

            foreach (var workMaterialItem in
                workMaterialCasts.Where(item => resultIDs.Contains(item.ID)).ToList())
            {
                searchItems.Add(new TlWorkMaterialViewModel(workMaterialItem));
            }

            return searchItems;
        }

        /// <summary>
        /// Unlike ExecuteQuery, the in-memory stage here filters TlCutParam entities rather than
        /// DataRows, so field names in dynamic predicates must be entity property names. The SQL
        /// stage, with a left join to the work material, narrows the IDs by string criteria first.
        /// </summary>
        private ObservableCollection<ViewModelBase> FindCutParam(IList<SearchCriterion> searchCriteria)
        {
            var searchItems = new ObservableCollection<ViewModelBase>();

            var cachedCutParams = this.LocalConnection.GetDatabaseContext(false).TlCutParams.Select(t => t).ToList();

            var tempMaterials = this.LocalConnection.GetDatabaseContext(false).TlMaterials.Where(p => p is TlWorkMaterial).ToList();

            // Clears Include on the string criteria it turns into SQL, so the loop below skips
            // them.
            var queryString = this.BuildSQLQuery(ref searchCriteria, DatabaseDocumentType.CutParameter);

            //querystring has all ID's constrained by SQL (local db)
            var dsQuery = this.LocalConnection.QueryDatabase(queryString).Tables[0];

            var idList = dsQuery.Rows.Cast<DataRow>().Select(dr => (Guid)dr["ID"]).ToList();

            // Only cached cut parameters whose IDs the SQL returned take part in the in-memory
            // filters.
            var linqString = cachedCutParams.Where(item => idList.Contains(item.ID)).ToList().AsQueryable();

            // foundCounter is reset to 0 before each criterion with a field name is processed, so
            // every dynamic predicate uses the placeholder @0, which matches the single parameter
            // passed with it.
            var foundCounter = 0;
            for (var i = 0; i < searchCriteria.Count; i++)
            {
                if (searchCriteria[i].Include && searchCriteria[i].SearchValue != string.Empty)
                {
                    if (searchCriteria[i].SearchItem.FieldName != string.Empty)
                    {
                        foundCounter = 0;
                        // A value of 0 is treated as matching cut parameters with no work
                        // material. With "= 0", rows with no material or with ISOGroup 0 are kept.
                        // With "!= 0", only rows with a material whose group is not 0 are kept.
                        // With "= 3", a material with group 3 is required. With "!= 3", rows
                        // without a material are kept too. Every condition other than "=" takes
                        // the not-equal branch.
                        if (searchCriteria[i].SearchItem.DataType == typeof(ISOGroupValueList))
                        {
                            var queryParameter = Convert.ToInt32(searchCriteria[i].SearchValue);
                            if (searchCriteria[i].SearchCondition == "=")
                            {
                                if (queryParameter == 0)
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.ISOGroup == queryParameter);
                                }
                                else
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.ISOGroup == queryParameter);
                                }
                            }
                            else
                            {
                                if (queryParameter == 0)
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.ISOGroup != queryParameter);
                                }
                                else
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.ISOGroup != queryParameter);
                                }
                            }
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(MaterialHardness))
                        {
                            var queryParameter = Convert.ToInt32(searchCriteria[i].SearchValue);
                            if (searchCriteria[i].SearchCondition == "=")
                            {
                                if (queryParameter == 0)
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.HardnessUnit == queryParameter);
                                }
                                else
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessUnit == queryParameter);
                                }
                            }
                            else
                            {
                                if (queryParameter == 0)
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessUnit != queryParameter);
                                }
                                else
                                {
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.HardnessUnit != queryParameter);
                                }
                            }
                        }
                        else if (searchCriteria[i].SearchItem.FieldName == "HardnessValue")
                        {
                            var queryParameter = Convert.ToDouble(searchCriteria[i].SearchValue);
                            switch (searchCriteria[i].SearchCondition)
                            {
                                case "=" when queryParameter == 0:
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.HardnessValue == queryParameter);
                                    break;
                                case "=":
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue == queryParameter);
                                    break;
                                case "!=" when queryParameter == 0:
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue != queryParameter);
                                    break;
                                case "!=":
                                    linqString = linqString.Where(s => s.TlWorkMaterial == null || s.TlWorkMaterial.HardnessValue != queryParameter);
                                    break;
                                case "<":
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue < queryParameter);
                                    break;
                                case "<=":
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue <= queryParameter);
                                    break;
                                case ">":
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue > queryParameter);
                                    break;
                                case ">=":
                                    linqString = linqString.Where(s => s.TlWorkMaterial != null && s.TlWorkMaterial.HardnessValue >= queryParameter);
                                    break;
                            }
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(short))
                        {
                            var queryParameter = Convert.ToInt16(searchCriteria[i].SearchValue);

                            // Produces text such as "FieldName >=@0" for dynamic LINQ; the value
                            // is bound as the parameter, not concatenated.
                            queryString = searchCriteria[i].SearchItem.FieldName + " " + searchCriteria[i].SearchCondition + "@" + foundCounter;

                            linqString = linqString.Where(queryString, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(int) || searchCriteria[i].SearchItem.DataType.IsEnum)
                        {
                            var queryParameter = Convert.ToInt32(searchCriteria[i].SearchValue);

                            queryString = searchCriteria[i].SearchItem.FieldName + " " + searchCriteria[i].SearchCondition + "@" + foundCounter;

                            linqString = linqString.Where(queryString, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(double))
                        {
                            var queryParameter = Convert.ToDouble(searchCriteria[i].SearchValue);
                            queryString = searchCriteria[i].SearchItem.FieldName + " " + searchCriteria[i].SearchCondition + "@" + foundCounter;
                            linqString = linqString.Where(queryString, queryParameter);
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(Guid))
                        {
                            // If the value is not a valid Guid, TryParse leaves Guid.Empty, which
                            // is then compared as though it had been entered. Only the four field
                            // names below are filtered; any other Guid field adds nothing.
                            Guid.TryParse(
                                searchCriteria[i].SearchValue,
                                out var queryParameter);
                            if (searchCriteria[i].SearchItem.FieldName == "TlOpTypeID")
                            {
                                linqString = searchCriteria[i].SearchCondition == "!=" ? linqString.Where(s => s.TlOpTypeID != queryParameter) : linqString.Where(s => s.TlOpTypeID == queryParameter);
                            }
                            else if (searchCriteria[i].SearchItem.FieldName == "TlToolGradeID")
                            {
                                linqString = searchCriteria[i].SearchCondition == "!=" ? linqString.Where(s => s.TlToolGradeID != queryParameter) : linqString.Where(s => s.TlToolGradeID == queryParameter);
                            }
                            else if (searchCriteria[i].SearchItem.FieldName == "TlWorkMaterialID")
                            {
                                linqString = searchCriteria[i].SearchCondition == "!=" ? linqString.Where(s => s.TlWorkMaterialID != queryParameter) : linqString.Where(s => s.TlWorkMaterialID == queryParameter);
                            }
                            else if (searchCriteria[i].SearchItem.FieldName == "TlManufacturerID")
                            {
                                linqString = searchCriteria[i].SearchCondition == "!=" ? linqString.Where(s => s.TlManufacturerID != queryParameter) : linqString.Where(s => s.TlManufacturerID == queryParameter);
                            }
                        }
                        else if (searchCriteria[i].SearchItem.DataType == typeof(bool))
                        {
                            bool queryParameter;
                            // Accepts "1" and "0" as well as "true"/"false", as in ExecuteQuery.
                            if (searchCriteria[i].SearchValue == "1")
                            {
                                queryParameter = true;
                            }
                            else if (searchCriteria[i].SearchValue == "0")
                            {
                                queryParameter = false;
                            }
                            else
                            {
                                queryParameter = Convert.ToBoolean(searchCriteria[i].SearchValue);
                            }

                            queryString = searchCriteria[i].SearchItem.FieldName + " " + searchCriteria[i].SearchCondition + "@" + foundCounter;

                            linqString = linqString.Where(queryString, queryParameter);
                        }
                    }

                    foundCounter++;
                }
            }
            // Materializing here runs every filter added above; the view models follow the order
            // of the cached list.
            var cutParams = linqString.Select(t => t).ToList();
            for (var i = 0; i < cutParams.Count; i++)
            {
                var cutParam = cutParams[i];
                searchItems.Add(this.viewModelFactory.GenerateViewModel(cutParam));
            }

            return searchItems;
        }

        /// <summary>
        /// Starts from a base SELECT for the document type and returns an empty string for an
        /// unknown type. Only string-typed, included, non-empty criteria with a field name are
        /// added, joined with AND. "=" and "!=" become substring LIKE and NOT LIKE tests, and other
        /// conditions become a literal comparison. For example, Name = "end" becomes "where [Name]
        /// like '%end%'". Each criterion written into the SQL has Include cleared so the in-memory
        /// stages skip it.
        /// </summary>
        private string BuildSQLQuery(ref IList<SearchCriterion> searchCriteria, DatabaseDocumentType documentType)
        {
            var result = true;

            var queryString = "Select * from ";

            switch (documentType)
            {
                case DatabaseDocumentType.Assembly:
                    queryString = "Select a.*, t.[Name] as MainToolName, t2.[Name] as MainHolderName from TlAssembly a "
                                 + "left join TlAssemblyItem t on a.MainTool = t.ID left join TlAssemblyItem t2 on a.MainHolder = t2.ID";
                    break;
                case DatabaseDocumentType.Holder:
                    // The holder, tool and material queries alias the base table as a, but columns
                    // in the WHERE clause are left unqualified for every type except assemblies.
                    queryString += "TlAssemblyItem a join TlHolder e on a.ID == e.ID";
                    break;
                case DatabaseDocumentType.Tool:
                    queryString += "TlAssemblyItem a join TlTool t on a.ID == t.ID join TlToolMill e on t.ID == e.ID join TlOpParams o on e.TlOpParamsID == o.ID";
                    break;
                case DatabaseDocumentType.Material:
                    queryString += "TlMaterial a join TlWorkMaterial w on a.ID == w.ID";
                    break;
                case DatabaseDocumentType.CutParameter:
                    queryString += "TlCutParam c left join TlWorkMaterial m on c.[TlWorkMaterialID] == m.ID";
                    break;
                default:
                    result = false;
                    break;
            }

            var joiner = " where ";

            var prefix = string.Empty;

            foreach (var search in searchCriteria)
            {
                if (search.SearchItem.DataType == typeof(string) && search.Include && search.SearchValue != string.Empty)
                {
                    if (search.SearchItem.FieldName != string.Empty)
                    {
                        queryString += joiner;
                        joiner = " AND ";

                        // For assemblies, columns are qualified with "a." except the two computed
                        // name columns, which exist only in the select list and cannot be
                        // prefixed.
                        if (documentType == DatabaseDocumentType.Assembly)
                        {
                            if (search.SearchItem.FieldName == "MainToolName" || search.SearchItem.FieldName == "MainHolderName")
                            {
                                prefix = string.Empty;
                            }
                            else
                            {
                                prefix = "a.";
                            }
                        }

                        // Doubling apostrophes keeps the value inside the SQL literal; a'b becomes
                        // a''b. A null value reaches this line, becomes an empty string in the
                        // concatenation, and yields like '%%'.
                        var searchValue = search.SearchValue?.Replace("'", "''");
                        var columnName = prefix + QuoteIdentifier(search.SearchItem.FieldName);

                        if (search.SearchItem.DataType == typeof(string))
                        {
                            if (search.SearchCondition == "=")
                            {
                                queryString += columnName + " like '%" + searchValue + "%'";
                            }
                            else if (search.SearchCondition == "!=")
                            {
                                queryString += columnName + " not like '%" + searchValue + "%'";
                            }
                            else
                            {
                                // The condition passes through ComparisonOperator, so only the six
                                // known operators can reach the SQL text.
                                queryString += columnName + ComparisonOperator(search.SearchCondition) + "'" + searchValue + "'";
                            }
                        }
                        search.Include = false;
                    }
                }
            }

            return !result ? string.Empty : queryString;
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, so a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static string ComparisonOperator(string condition)
        {
            // Returns the six supported operators unchanged and throws for anything else; Find
            // catches the exception.
            switch (condition)
            {
                case "=":
                case "!=":
                case "<":
                case "<=":
                case ">":
                case ">=":
                    return condition;
                default:
                    throw new InvalidOperationException("Invalid search condition sent into search criterion");
            }
        }
        /// <summary>
        /// Loads the lookup tables first, then selects tools of the requested kind. The catalog
        /// test treats a null IsCatalogItem as catalog, so with isCatalog true those tools are
        /// included. The category query's result is materialized before the catalog test, so that
        /// test runs in memory.
        /// </summary>
        private List<TlAssemblyItem>GetListOfTools(bool isCatalog, bool getAllTools = true, ToolCategories type = ToolCategories.Endmills)
        {
            var tools = new List<TlAssemblyItem>();
            var context = this.LocalConnection.GetDatabaseContext(false);
            var coolants = context.TlCoolants.Select(p => p).ToList();
            var toolGrades = context.TlToolGrades.Select(p => p).ToList();
            var manufacturers = context.TlManufacturers.Select(p => p).ToList();
            var materials = context.TlMaterials.Where(p => p is TlToolMaterial).ToList();
            var opParams1 = context.TlOpParams.Where(p => p is TlMillingOpParams).ToList();
            var opParams2 = context.TlOpParams.Where(p => p is TlHolemakingOpParams).ToList();
            var opParams3 = context.TlOpParams.Select(p => p).ToList();
            var connections = context.TlConnections.Select(p => p).ToList();
            var connectionMaps = context.TlConnectionMaps.Select(p => p).ToList();
            var locators = context.TlLocators.Select(p => p).ToList();
            var graphicsfiles = context.TlGraphicsFiles.Select(p => p).ToList();
            var graphicsCollectionFiles = context.TlGraphicsFileCollections.Select(p => p).ToList();
            var accessoryCollection = context.TlAccessoryCollections.Select(p => p).ToList();

            // With getAllTools, every TlToolMill item is taken and the type argument is ignored.
            if (getAllTools)
            {
                tools = context.TlAssemblyItems.Where(t => t is TlToolMill).ToList().Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
            }
            else
            {
                // A category with no case here leaves the list empty.
                switch (type)
                {
                    case ToolCategories.Endmills:
                        tools = context.TlAssemblyItems.Where(t => t is TlToolEndmill).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
                        break;

                    case ToolCategories.Drills:
                        tools = context.TlAssemblyItems.Where(t => t is TlToolDrill).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
                        break;

                    // Borings are the drill items that are also TlToolBoring; the catalog filter
                    // is simply applied twice.
                    case ToolCategories.Borings:
                        tools = context.TlAssemblyItems.Where(t => t is TlToolDrill).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList()
                            .Where(t => (t as TlToolBoring) != null).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
                        break;

                    case ToolCategories.Reamers:
                        tools = context.TlAssemblyItems.Where(t => t is TlToolReamer).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
                        break;

                    case ToolCategories.Threadings:
                        tools = context.TlAssemblyItems.Where(t => t is TlToolThreading).ToList()
                            .Where(item => item.IsCatalogItem.GetValueOrDefault(true) == isCatalog).ToList();
                        break;
                }
            }

            // Explicitly loads the profile collection of each tool that has at least one profile
            // row and whose collection is not yet loaded. This avoids a Load call for tools
            // without profile data.
            var profileArray = context.TlProfileDatas.Select(p => p)
                                .ToList();
            foreach (var item in tools.Cast<TlToolMill>()
                                      .Where(t => profileArray.Any(p => p.ItemID == t.ID))
                                      .Where(t => t.TlProfileDatas.IsLoaded == false))
            {
                item.TlProfileDatas.Load();
            }
            return tools;
        }
        #endregion
    }

    #endregion
}
