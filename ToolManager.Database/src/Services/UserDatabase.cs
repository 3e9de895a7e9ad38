/*
 * Stores a user's recent, favorite (saved) and default tool searches, each with its criteria rows,
 * in a SQLite file in the shared ToolData folder, accessed through an Entity Framework context.
 * The constructor calls Initialize, which creates the file if needed and sets isInitialized, and
 * every public method does nothing, or returns an empty result, when that flag is false. The three
 * Get...List methods return a dictionary keyed "0", "1", … of search names and fill a parallel
 * array of criterion collections through the ref parameter. Each also refills an ID list in the
 * same order, so a later call can turn a UI index back into a search ID. MoveRecentSearchToTop
 * therefore depends on a prior GetRecentlySearchedList call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.Errors;
using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Database.Utilities;

namespace ToolManager.Database.Services
{
    public class UserDatabase : Database
    {
        /// <summary>
        /// IDs of the recent searches in the order last returned by GetRecentlySearchedList;
        /// position i matches dictionary key i.ToString() and searchList[i], which is how
        /// MoveRecentSearchToTop maps its index to a row.
        /// </summary>
        readonly List<Guid> recentSearchIds;
        /// <summary>
        /// Refilled by GetFavoriteSearchList and also by FavoritesInDatabase, so its contents
        /// reflect whichever of the two ran last.
        /// </summary>
        readonly List<Guid> favoriteSearchIds;
        /// <summary>
        /// Filled in result order by GetDefaultSearchList; nothing else in this class reads it.
        /// </summary>
        readonly List<Guid> defaultSearchIds;
        /// <summary>
        /// Set by Initialize; false means the database file could not be found or created, and
        /// every method then skips its database work.
        /// </summary>
        bool isInitialized;
        /// <summary>
        /// Shared context for all methods; stays null when initialization fails, which is why the
        /// finally blocks test it for null.
        /// </summary>
        ToolManagerUserEntities userDatabaseContext;

        public UserDatabase()
        {
            // Initialize runs before the ID lists are assigned, which works only because
            // Initialize does not touch those lists.
            isInitialized = Initialize();
            recentSearchIds = new List<Guid>();
            favoriteSearchIds = new List<Guid>();
            defaultSearchIds = new List<Guid>();
        }


        /// <summary>
        /// Builds the entity connection string, makes sure the folder and database file exist, then
        /// opens the context. Returns whether the file exists afterwards; it can be called again,
        /// and each successful call replaces the context.
        /// </summary>
        public bool Initialize()
        {
            var commonFolderPath = Path.Combine(MastercamSettings.SharedFolder, "common\\\\ToolData");
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
            EntityConnectionStringBuilder connectionString = new EntityConnectionStringBuilder();

            var databaseFile = Path.Combine(commonFolderPath, "ToolManager.userdb");

            sqlBuilder.DataSource = databaseFile;
            connectionString.Provider = "System.Data.SQLite";
            // Points the context at the conceptual, storage and mapping models embedded as
            // resources in the ToolManager.Database assembly.
            connectionString.Metadata = "res://ToolManager.Database/UserDatabase.csdl|res://ToolManager.Database/UserDatabase.ssdl|res://ToolManager.Database/UserDatabase.msl";
            connectionString.ProviderConnectionString = sqlBuilder.ToString();

            if (!File.Exists(databaseFile))
            {
                if (!Directory.Exists(commonFolderPath))
                {
                    Directory.CreateDirectory(commonFolderPath);
                }
                // Creates a new user database at the path; the success check below is based only
                // on whether the file now exists.
                UserDatabaseCreator.RecreateUserDatabase(databaseFile);
            }

            isInitialized = File.Exists(databaseFile);

            if (isInitialized)
            {
                userDatabaseContext = new ToolManagerUserEntities(connectionString.ConnectionString);
                // With lazy loading off, navigation properties are filled only from entities
                // already loaded into the context; the list methods therefore load all criteria up
                // front and match them by SearchID themselves.
                userDatabaseContext.ContextOptions.LazyLoadingEnabled = false;
            }

            return isInitialized;
        }

        /// <summary>
        /// Deletes every recent search and its criteria in one SaveChanges, then empties
        /// recentSearchIds so stale indexes cannot reach MoveRecentSearchToTop. Favorite and
        /// default searches are untouched.
        /// </summary>
        public void ClearRecentSearches()
        {
            if (isInitialized)
            {
                var searches = (from t in userDatabaseContext.Searches where t is RecentSearch orderby t.ModifiedDate descending select t).ToArray();
                // All criteria rows are loaded and filtered in memory against each search ID
                // below, so the cost grows with searches × criteria.
                var searchCriteria = (from t in userDatabaseContext.SearchCriterias select t).ToArray();

                foreach (var search in searches)
                {
                    foreach (var criteria in searchCriteria)
                    {
                        if (criteria.SearchID == search.ID)
                        {
                            // Criteria are marked for deletion before their parent searches, so no
                            // criterion with the SearchID of a removed search remains after the
                            // save.
                            userDatabaseContext.SearchCriterias.DeleteObject(criteria);
                        }
                    }
                }

                foreach (var search in searches)
                {
                    userDatabaseContext.Searches.DeleteObject(search);
                }

                userDatabaseContext.SaveChanges();
                recentSearchIds.Clear();
            }
        }

        /// <summary>
        /// Index is a position in the unordered set of saved searches as queried now. It must be
        /// within 0..count-1, or the array access throws; it is not wrapped in a
        /// ToolManagerDatabaseException.
        /// </summary>
        public void DeleteFavoriteSearch(int index)
        {
            if (isInitialized)
            {
                var favoriteSearches = (from t in userDatabaseContext.Searches where t is SavedSearch select t).ToArray();
                var searchCriteria = (from t in userDatabaseContext.SearchCriterias select t).ToArray();

                foreach (var criteria in searchCriteria)
                {
                    if (criteria.SearchID == favoriteSearches[index].ID)
                    {
                        userDatabaseContext.SearchCriterias.DeleteObject(criteria);
                    }
                }

                // The parent search is deleted after its criteria, and both are committed together
                // in the one SaveChanges.
                userDatabaseContext.Searches.DeleteObject(favoriteSearches[index]);
                userDatabaseContext.SaveChanges();
            }
        }

        /// <summary>
        /// Returns up to maxRecent recent searches, newest ModifiedDate first, and deletes any
        /// stored beyond that limit. Example: maxRecent = 5 and 7 stored rows give dictionary keys
        /// "0".."4". searchList has length 7 with entries 5 and 6 left null, and rows 5 and 6 are
        /// deleted with their criteria.
        /// </summary>
        public Dictionary<string, string> GetRecentlySearchedList(ref ObservableCollection<Models.SearchCriterion>[] searchList, int maxRecent, DatabaseDocumentType documentType, 
            bool limitDocType)
        {
            try
            {
                var searches = new Dictionary<string, string>();
                if (isInitialized)
                {
                    Search[] result;
                    //Only return recent Searches when it matches this warehouse type
                    if (limitDocType)
                    {
                        result = (from t in
                                userDatabaseContext.Searches
                                where t is RecentSearch && t.DocumentType == (int)documentType
                                orderby t.ModifiedDate descending
                                select t).ToArray();
                    }
                    else
                    {
                        result = (from t in userDatabaseContext.Searches where t is RecentSearch orderby t.ModifiedDate descending select t).ToArray();
                    }
                    var searchCriteria = (from t in userDatabaseContext.SearchCriterias select t).ToArray();

                    userDatabaseContext.Connection.Close();

                    // Sized to every stored row, not to maxRecent, so slots at or beyond maxRecent
                    // stay null; callers should iterate by the dictionary count.
                    searchList = new ObservableCollection<Models.SearchCriterion>[result.Length];

                    var twoDArrayCount = result.Length;
                    // Caps the number of entries built; 0 or a negative maxRecent builds none.
                    if (twoDArrayCount > maxRecent) twoDArrayCount = maxRecent;

                    recentSearchIds.Clear();

                    //Set up the return list 
                    for (var i = 0; i < twoDArrayCount; i++)
                    {
                        #region Setup Dictionary and Search Arrays

                        // Keys are zero-based positions formatted with the invariant culture, so
                        // they parse back to the same index in searchList and recentSearchIds.
                        searches.Add(i.ToString(CultureInfo.InvariantCulture), result[i].Name);

                        searchList[i] = new ObservableCollection<Models.SearchCriterion>();

                        foreach (var criteria in searchCriteria)
                        {
                            if (criteria.SearchID == result[i].ID)
                            {
                                // Searches with no DocumentType get an empty criterion collection,
                                // because the criterion constructor needs a document type.
                                if (result[i].DocumentType != null)
                                {
                                    // DataType holds the Type.ToString() text written by the save
                                    // methods; Type.GetType turns it back into a Type and returns
                                    // null for a name it cannot resolve.
                                    var newCriterion = new Models.SearchCriterion((DatabaseDocumentType)result[i].DocumentType,
                                        0, criteria.Field, Type.GetType(criteria.DataType), result[i].Name, criteria.Condition)
                                    {
                                        SearchValue = criteria.Value
                                    };

                                    // Criteria with an empty field, condition or value are left
                                    // out, the same rule the save methods use when writing rows.
                                    if (newCriterion.SearchItem.FieldName != string.Empty
                                        && newCriterion.SearchCondition != string.Empty
                                        && newCriterion.SearchValue != string.Empty)
                                    {
                                        searchList[i].Add(newCriterion);
                                    }
                                }
                            }
                        }

                        #endregion

                        recentSearchIds.Add(result[i].ID);
                    }

                    //Remove any items in the database beyond the max count
                    if (result.Length >= maxRecent)
                    {
                        for (var i = maxRecent; i < (result.Length); i++)
                        {
                            var searchResult = result[i];

                            // ToList copies the collection first, because DeleteObject removes the
                            // criterion from SearchCriterias while it is being enumerated. The
                            // collection is filled from the criteria already loaded above.
                            foreach (var criterion in searchResult.SearchCriterias.ToList())
                            {
                                userDatabaseContext.DeleteObject(criterion);
                            }

                            userDatabaseContext.DeleteObject(searchResult);
                        }
                    }

                    // Commits the overflow deletions; when none were marked it writes nothing.
                    userDatabaseContext.SaveChanges();
                }

                return searches;
            }
            catch (Exception ex)
            {
                var errorMessage = ApplicationStrings.GetRecentlySearchedListException;
                // A SQLite error usually arrives as the inner exception of an Entity Framework
                // exception, so its message and stack trace are added to the text.
                if (ex.InnerException is SQLiteException)
                {
                    var connError = ex.InnerException as SQLiteException;
#pragma warning disable CA1031
                    errorMessage += Environment.NewLine + connError.Message;
                    errorMessage += Environment.NewLine + connError.StackTrace;
#pragma warning restore CA1031
                }

                // Final text is the localized header, any SQLite details, then the outer exception
                // message, each on its own line; the original exception is kept as the inner
                // exception.
                errorMessage = String.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}", errorMessage, Environment.NewLine, ex.Message);
                
               throw new ToolManagerDatabaseException(errorMessage,ex);
            }
        }

        /// <summary>
        /// Same result shape as GetRecentlySearchedList but for saved searches, with no count
        /// limit, no deletions and no ordering. It also keeps criteria with empty parts. The
        /// connection is opened here and closed in finally on every path, including failure.
        /// </summary>
        public Dictionary<string, string> GetFavoriteSearchList(ref ObservableCollection<Models.SearchCriterion>[] searchList, DatabaseDocumentType documentType, bool limitDocType)
        {
            try
            {
                var searches = new Dictionary<string, string>();
                if (isInitialized)
                {
                    // Opening explicitly keeps both queries below on one connection instead of one
                    // open and close per query.
                    userDatabaseContext.Connection.Open();

                    Search[] result;

                    //Only return favorite Searches when it matches this warehouse type
                    if (limitDocType)
                    {
                        result = (from t in
                            userDatabaseContext.Searches
                                  where t is SavedSearch && t.DocumentType == (int)documentType
                                  select t).ToArray();
                    }
                    else
                    {
                        result = (from t in userDatabaseContext.Searches where t is SavedSearch select t).ToArray();
                    }

                    var searchCriteria = (from t in userDatabaseContext.SearchCriterias select t).ToArray();

                    userDatabaseContext.Connection.Close();

                    // Every slot is filled here, so unlike the recent list no entry of searchList
                    // is null.
                    searchList = new ObservableCollection<Models.SearchCriterion>[result.Length];

                    favoriteSearchIds.Clear();

                    //Set up the return list 
                    for (var i = 0; i < result.Length; i++)
                    {
                        #region Setup Dictionary and Search Arrays

                        searches.Add(i.ToString(CultureInfo.InvariantCulture), result[i].Name);

                        searchList[i] = new ObservableCollection<Models.SearchCriterion>();
                        foreach (var criteria in searchCriteria)
                        {
                            if (criteria.SearchID == result[i].ID)
                            {
                                if (result[i].DocumentType != null)
                                {
                                    var newCriterion = new Models.SearchCriterion((DatabaseDocumentType)result[i].DocumentType,
                                        0, criteria.Field, Type.GetType(criteria.DataType), result[i].Name, criteria.Condition)
                                    {
                                        SearchValue = criteria.Value
                                    };

                                    searchList[i].Add(newCriterion);
                                }
                            }
                        }

                        #endregion

                        favoriteSearchIds.Add(result[i].ID);
                    }

                    // No entities are changed in this method, so this call has nothing to write.
                    userDatabaseContext.SaveChanges();
                }

                return searches;
            }
            catch (Exception ex)
            {
                var errorMessage = ApplicationStrings.GetFavoriteSearchListException;
                if (ex.InnerException is SQLiteException)
                {
                    var connError = ex.InnerException as SQLiteException;
#pragma warning disable CA1031
                    errorMessage += Environment.NewLine + connError.Message;
                    errorMessage += Environment.NewLine + connError.StackTrace;
#pragma warning restore CA1031
                }

                errorMessage = String.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}", errorMessage, Environment.NewLine, ex.Message);
                throw new ToolManagerDatabaseException(errorMessage, ex);
            }
            finally
            {
                if (userDatabaseContext != null && userDatabaseContext.Connection.State != System.Data.ConnectionState.Closed)
                {
                    userDatabaseContext.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns default searches in the same shape as the favorite list. It has no catch block,
        /// so query failures reach the caller as the original Entity Framework exception, while
        /// finally still closes the connection.
        /// </summary>
        public Dictionary<string, string> GetDefaultSearchList(ref ObservableCollection<Models.SearchCriterion>[] searchList, 
            DatabaseDocumentType documentType, bool limitDocType)
        {
            try
            {
                var searches = new Dictionary<string, string>();
                if (isInitialized)
                {
                    userDatabaseContext.Connection.Open();

                    Search[] result;

                    //Only return default Searches when it matches this warehouse type
                    if (limitDocType)
                    {
                        result = (from t in
                                  userDatabaseContext.Searches
                                  where t is DefaultSearch && t.DocumentType == (int)documentType
                                  select t).ToArray();
                    }
                    else
                    {
                        result = (from t in userDatabaseContext.Searches where t is DefaultSearch select t).ToArray();
                    }

                    var searchCriteria = (from t in userDatabaseContext.SearchCriterias select t).ToArray();

                    userDatabaseContext.Connection.Close();

                    searchList = new ObservableCollection<Models.SearchCriterion>[result.Length];

                    // Refilled in the same order as the returned keys, so index i matches
                    // defaultSearchIds[i].
                    defaultSearchIds.Clear();

                    //Set up the return list 
                    for (var i = 0; i < result.Length; i++)
                    {
                        #region Setup Dictionary and Search Arrays

                        searches.Add(i.ToString(CultureInfo.InvariantCulture), result[i].Name);

                        searchList[i] = new ObservableCollection<Models.SearchCriterion>();

                        foreach (var criteria in searchCriteria)
                        {
                            if (criteria.SearchID == result[i].ID)
                            {
                                if (result[i].DocumentType != null)
                                {
                                    var newCriterion = new Models.SearchCriterion((DatabaseDocumentType)result[i].DocumentType,
                                        0, criteria.Field, Type.GetType(criteria.DataType), result[i].Name, criteria.Condition)
                                    {
                                        SearchValue = criteria.Value
                                    };

                                    searchList[i].Add(newCriterion);
                                }
                            }
                        }

                        #endregion

                        defaultSearchIds.Add(result[i].ID);
                    }
                }

                return searches;
            }
            finally
            {
                if (userDatabaseContext != null && userDatabaseContext.Connection.State != System.Data.ConnectionState.Closed)
                {
                    userDatabaseContext.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Writes one RecentSearch plus one SearchCriteria row per usable criterion, in a single
        /// SaveChanges. If no criterion has a field, condition and value, no search is added and
        /// the save writes nothing.
        /// </summary>
        public void SaveRecentSearch(ObservableCollection<Models.SearchCriterion> searchList)
        {
            if (isInitialized)
            {
                var count = 0;
                var recentSearchId = Guid.Empty;
                var newRecentSearch = new RecentSearch();

                foreach (var criterion in searchList)
                {
                    if (criterion.SearchItem.FieldName != string.Empty
                        && criterion.SearchCondition != string.Empty
                        && criterion.SearchValue != string.Empty)
                    {
                        // Fills the caller's criterion object in place, so the collection passed
                        // in also shows the defaulted display value afterwards.
                        if (string.IsNullOrEmpty(criterion.DisplayedSearchValue))
                        {
                            criterion.DisplayedSearchValue = criterion.SearchValue;
                        }

                        // The first usable criterion creates the search row and starts its name,
                        // and later criteria reuse recentSearchId. Example: criteria A, B set on a
                        // tool document give the name "<type>: A-field A-cond A-shown, B-field
                        // B-cond B-shown".
                        if (count == 0)
                        {
                            newRecentSearch.ID = Guid.NewGuid();
                            newRecentSearch.Name = criterion.EntityType.ToString() + @": " + criterion.SearchItem.FieldName + @" "
                                                       + criterion.SearchCondition + @" " + criterion.DisplayedSearchValue;
                            newRecentSearch.DocumentType = (int)criterion.EntityType;

                            // This timestamp sets the position in GetRecentlySearchedList, which
                            // sorts newest first, so the new search comes back at index 0.
                            newRecentSearch.ModifiedDate = DateTime.Now;

                            userDatabaseContext.Searches.AddObject(newRecentSearch);

                            recentSearchId = newRecentSearch.ID;
                        }
                        else if (count < 4) //Only add 4 criterion to the Recent Search Name
                        {
                            newRecentSearch.Name += @", " + criterion.SearchItem.FieldName + @" " + criterion.SearchCondition + @" "
                                                    + criterion.DisplayedSearchValue;
                        }

                        var newSearchCriteria = new SearchCriteria
                        {
                            ID = Guid.NewGuid(),
                            SearchID = recentSearchId,
                            Field = criterion.SearchItem.FieldName,
                            Condition = criterion.SearchCondition,
                            Value = criterion.SearchValue,
                            DataType = criterion.SearchItem.DataType.ToString(),
                        };

                        userDatabaseContext.SearchCriterias.AddObject(newSearchCriteria);
                        count++;
                    }
                }

                userDatabaseContext.SaveChanges();
                userDatabaseContext.Connection.Close();
            }
        }

        /// <summary>
        /// Saves the criteria under the given name as a SavedSearch row. Position is the number of
        /// saved searches before this one, so with 3 favorites stored it gets Position 3.
        /// </summary>
        public void SaveFavoriteSearch(ObservableCollection<Models.SearchCriterion> searchList, string newFavoriteName)
        {
            try
            {
                if (isInitialized)
                {
                    var count = 0;
                    var favSearchId = Guid.Empty;
                    var newSavedSearch = new SavedSearch();

                    foreach (var criterion in searchList)
                    {
                        if (criterion.SearchItem.FieldName != string.Empty
                            && criterion.SearchCondition != string.Empty
                            && criterion.SearchValue != string.Empty)
                        {
                            if (count == 0)
                            {
                                newSavedSearch.ID = Guid.NewGuid();
                                newSavedSearch.Name = newFavoriteName;
                                newSavedSearch.DocumentType = (int)criterion.EntityType;
                                newSavedSearch.ModifiedDate = DateTime.Now;
                                // FavoritesInDatabase opens and closes the connection and refills
                                // favoriteSearchIds as a side effect. It runs before AddObject, so
                                // the new search is not counted in its own position.
                                newSavedSearch.Position = FavoritesInDatabase();

                                userDatabaseContext.Searches.AddObject(newSavedSearch);

                                favSearchId = newSavedSearch.ID;
                            }

                            var newSearchCriteria = new SearchCriteria
                            {
                                ID = Guid.NewGuid(),
                                SearchID = favSearchId,
                                Field = criterion.SearchItem.FieldName,
                                Condition = criterion.SearchCondition,
                                Value = criterion.SearchValue,
                                DataType = criterion.SearchItem.DataType.ToString(),
                            };

                            userDatabaseContext.SearchCriterias.AddObject(newSearchCriteria);
                            count++;
                        }
                        // Runs once per criterion in the list, including skipped ones, so the
                        // search and each criterion are committed as they are reached rather than
                        // in one batch.
                        userDatabaseContext.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                var errorMessage = ApplicationStrings.SaveFavoriteSearchException;
                if (ex.InnerException is SQLiteException)
                {
                    var connError = ex.InnerException as SQLiteException;
#pragma warning disable CA1031
                    errorMessage += Environment.NewLine + connError.Message;
                    errorMessage += Environment.NewLine + connError.StackTrace;
#pragma warning restore CA1031
                }

                errorMessage = String.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}", errorMessage, Environment.NewLine, ex.Message);
                throw new ToolManagerDatabaseException(errorMessage, ex);
            }
            finally
            {
                if (userDatabaseContext != null && userDatabaseContext.Connection.State != System.Data.ConnectionState.Closed)
                {
                    userDatabaseContext.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Counts saved searches in the database and refills favoriteSearchIds with their IDs;
        /// returns 0 when not initialized.
        /// </summary>
        public int FavoritesInDatabase()
        {
            if (isInitialized)
            {
                userDatabaseContext.Connection.Open();

                var favoriteSearches = (from t in userDatabaseContext.Searches where t is SavedSearch select t).ToArray();

                favoriteSearchIds.Clear();
                foreach (var search in favoriteSearches)
                {
                    if (search is SavedSearch) favoriteSearchIds.Add(search.ID);
                }

                userDatabaseContext.Connection.Close();
                return favoriteSearchIds.Count;
            }
            return 0;
        }

        /// <summary>
        /// Index is a position in the last list from GetRecentlySearchedList, resolved through
        /// recentSearchIds. The matching search gets the current time as ModifiedDate, so the next
        /// GetRecentlySearchedList puts it first. recentSearchIds itself is not reordered until
        /// that call.
        /// </summary>
        public void MoveRecentSearchToTop(int index)
        {
            try
            {
                if (isInitialized)
                {
                    userDatabaseContext.Connection.Open();

                    var result = (from t in userDatabaseContext.Searches where t is RecentSearch select t).ToArray();

                    // An index at or beyond the cached ID count, or an empty table, leaves
                    // everything unchanged.
                    if (recentSearchIds.Count > index && result.Length != 0)
                    {
                        #region Find and Setup Modification Date

                        for (var i = 0; i < result.Length; i++)
                        {
                            if (result[i].ID == recentSearchIds[index])
                            {
                                // SaveChanges runs inside the loop, but only for the single row
                                // whose ID matches.
                                result[i].ModifiedDate = DateTime.Now;
                                userDatabaseContext.SaveChanges();
                            }
                        }

                        #endregion
                    }
                }     
            }
            catch (Exception ex)
            {
                var errorMessage = ApplicationStrings.MoveRecentSearchToTopException;
                if (ex.InnerException is SQLiteException)
                {
                    var connError = ex.InnerException as SQLiteException;
#pragma warning disable CA1031
                    errorMessage += Environment.NewLine + connError.Message;
                    errorMessage += Environment.NewLine + connError.StackTrace;
#pragma warning restore CA1031
                }

                errorMessage = String.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}", errorMessage, Environment.NewLine, ex.Message);
                throw new ToolManagerDatabaseException(errorMessage, ex);
            }
            finally
            {
                if (userDatabaseContext != null && userDatabaseContext.Connection.State != System.Data.ConnectionState.Closed)
                {
                    userDatabaseContext.Connection.Close();
                }
            }
        }
    }
}
