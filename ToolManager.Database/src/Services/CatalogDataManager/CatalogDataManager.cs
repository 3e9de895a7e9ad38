/*
 * Merges manufacturers and tool grades from four sources into one name-sorted view, and turns add,
 * remove and update requests into edits of the user catalog list, plus the active database when
 * the item is in it. Reads take active-database entries first, then local-catalog entries with
 * unseen IDs, then catalog entries combined with user entries. A user entry replaces the catalog
 * entry with the same ID. A user entry equal to a catalog entry in both ID and Name makes that
 * catalog entry vanish from the view. Work materials, operation types, operation groups and tool
 * materials are only sorted, not merged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.ActiveDatabaseCatalogDataManager;
using ToolManager.Database.Services.LocalCatalogDataManager;
using ToolManager.Database.Services.ToolManagerWarning;
using ToolManager.Database.Services.UserCatalogDatabaseManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class CatalogDataManager : ICatalogDataManager
    {
        private readonly ICatalogDatabaseManager catalogDatabaseManager;
        private readonly IUserCatalogDatabaseManager userCatalogDatabaseManager;
        private readonly IActiveDatabaseCatalogDataManager activeDatabaseCatalogDataManager;
        private readonly ILocalCatalogDataManager localCatalogDataManager;
        private readonly IToolManagerWarning toolManagerWarning;

        public CatalogDataManager(
            ICatalogDatabaseManager catalogDatabaseManager,
            IUserCatalogDatabaseManager userCatalogDatabaseManager,
            IActiveDatabaseCatalogDataManager activeDatabaseCatalogDataManager,
            ILocalCatalogDataManager localCatalogDataManager,
            IToolManagerWarning toolManagerWarning)
        {
            this.catalogDatabaseManager = catalogDatabaseManager;
            this.userCatalogDatabaseManager = userCatalogDatabaseManager;
            this.activeDatabaseCatalogDataManager = activeDatabaseCatalogDataManager;
            this.localCatalogDataManager = localCatalogDataManager;
            this.toolManagerWarning = toolManagerWarning;
        }

        public List<TlManufacturer> GetManufacturers()
        {
            // OrderBy is stable, so entries with equal names keep merge order and an
            // active-database entry stays ahead of a same-named entry from another source.
            return GetMergedLocalAndCatalogManufacturers().OrderBy(m => m.Name).ToList();
        }

        public List<TlToolGrade> GetToolGrades()
        {
            return GetMergedLocalAndCatalogGrades().OrderBy(m => m.Name).ToList();
        }

        public List<TlMaterial> GetWorkMaterials()
        {
            // Work materials come from the active database alone; the three lists below come from
            // the catalog alone, with no user overrides.
            return activeDatabaseCatalogDataManager.WorkMaterials.OrderBy(m => m.Name).ToList();
        }

        public List<TlOpType> GetOpTypes()
        {
            return catalogDatabaseManager.OperationTypes.OrderBy(m => m.Name).ToList();
        }

        public List<TlOpGroup> GetOpGroups()
        {
            return catalogDatabaseManager.OperationGroups.OrderBy(m => m.Name).ToList();
        }

        public List<TlMaterial> GetToolMaterials()
        {
            return catalogDatabaseManager.ToolMaterials.OrderBy(m => m.Name).ToList();
        }

        /// <summary>
        /// Returns the ID the caller should use: value.ID for a new user entry, or the ID of an
        /// existing user entry that was removed.
        /// </summary>
        public Guid AddManufacturer(TlManufacturer value)
        {
            Guid retVal = value.ID;

            // Both checks match names case-insensitively. If catalog and user lists both hold
            // "Alpha", re-adding "alpha" deletes the user entry instead of adding a duplicate.
            if (ItemExistsInCatalogList(value, CompareByName) && ItemExistsInUserList(value, CompareByName))
            {
                // The user entry is found by name, not ID, so its ID (not value.ID) is returned.
                // Deleting it lets the catalog entry with that name show again in the merged view.
                var manufacturer = userCatalogDatabaseManager.Manufacturers.FirstOrDefault(m => CompareByName(m, value));
                if (manufacturer != null)
                {
                    userCatalogDatabaseManager.DeleteManufacturer(manufacturer);
                    retVal = manufacturer.ID;
                }
            }
            else
            {
                // Reached whenever the name is missing from either list, including a name that is
                // only in the catalog.
                userCatalogDatabaseManager.AddManufacturer(value);
            }

            return retVal;
        }

        /// <summary>
        /// Same rules as AddManufacturer, applied to tool grades.
        /// </summary>
        public Guid AddToolGrade(TlToolGrade value)
        {
            Guid retVal = value.ID;

            if (ItemExistsInCatalogList(value, CompareByName) && ItemExistsInUserList(value, CompareByName))
            {
                var grade = userCatalogDatabaseManager.ToolGrades.FirstOrDefault(m => CompareByName(m, value));
                if (grade != null)
                {
                    userCatalogDatabaseManager.DeleteToolGrade(grade);
                    retVal = grade.ID;
                }
            }
            else
            {
                userCatalogDatabaseManager.AddToolGrade(value);
            }

            return retVal;
        }

        public bool RemoveManufacturer(TlManufacturer value)
        {
            // An exact name-and-ID match in the active database means the manufacturer is stored
            // there. Answering No cancels before anything changes. Yes deletes it there and goes
            // on to the user-list branches below.
            if (ItemExistsInLocalList(value, CompareByNameAndId))
            {
                if (MessageBox.Show(ToolManagerWarningViewXaml.WarningType_DeletingManufacturerUsedInTools, ApplicationStrings.Caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return false;
                }
                activeDatabaseCatalogDataManager.DeleteManufacturer(value);
            }

            // Matches a renamed catalog entry: the catalog has the ID under another name, and the
            // user list holds the renamed copy. Example: catalog (id1,"Alpha"), user (id1,"Beta"),
            // removing "Beta" swaps the user entry for an exact copy of (id1,"Alpha"), which the
            // merge then drops together with the catalog entry.
            if (!ItemExistsInCatalogList(value, CompareByNameAndId) &&
                 ItemExistsInCatalogList(value, CompareById) &&
                 ItemExistsInUserList(value, CompareByNameAndId))
            {
                userCatalogDatabaseManager.DeleteManufacturer(value);
                // Taken straight from the catalog manager's list, not from the rebuilt copies used
                // by the existence checks.
                var catalogManufacturer =  catalogDatabaseManager.Manufacturers.FirstOrDefault(m => CompareById(m, value));
                if (catalogManufacturer != null)
                {
                    userCatalogDatabaseManager.AddManufacturer(catalogManufacturer);
                }
            }
            else if (ItemExistsInCatalogList(value, CompareById) && !ItemExistsInUserList(value, CompareById))
            {
                userCatalogDatabaseManager.AddManufacturer(value);
            }
            else if (ItemExistsInUserList(value, CompareById) && !ItemExistsInCatalogList(value, CompareById))
            {
                userCatalogDatabaseManager.DeleteManufacturer(value);
            }
            // True whenever the prompt was not declined, even if no branch matched.
            return true;
        }

        /// <summary>
        /// Same steps as RemoveManufacturer, but it also returns false when neither the active
        /// database nor any user-list branch changed anything.
        /// </summary>
        public bool RemoveToolGrade(TlToolGrade value)
        {
            bool retVal = true;
            bool localDeleted = false;

            if (ItemExistsInLocalList(value, CompareByNameAndId))
            {
                if (MessageBox.Show(ToolManagerWarningViewXaml.WarningType_DeletingToolGradeUsedInTools, ApplicationStrings.Caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return false;
                }
                activeDatabaseCatalogDataManager.DeleteToolGrade(value);
                localDeleted = true;
            }

            if (!ItemExistsInCatalogList(value, CompareByNameAndId) &&
                 ItemExistsInCatalogList(value, CompareById) &&
                 ItemExistsInUserList(value, CompareByNameAndId))
            {
                userCatalogDatabaseManager.DeleteToolGrade(value);
                var catalogGrade = catalogDatabaseManager.ToolGrades.FirstOrDefault(m => CompareById(m, value));
                if (catalogGrade != null)
                {
                    userCatalogDatabaseManager.AddToolGrade(catalogGrade);
                }
            }
            else if (ItemExistsInCatalogList(value, CompareById) && !ItemExistsInUserList(value, CompareById))
            {
                userCatalogDatabaseManager.AddToolGrade(value);
            }
            else if (ItemExistsInUserList(value, CompareById) && !ItemExistsInCatalogList(value, CompareById))
            {
                userCatalogDatabaseManager.DeleteToolGrade(value);
            }
            else
            {
                // Reached only when none of the three user-list branches applied, so the result
                // just reports whether the active-database deletion happened.
                retVal = localDeleted;
            }

            return retVal;
        }

        public void UpdateManufacturer(TlManufacturer value)
        {
            // Matching is by ID only, so a renamed local entry still has its pending
            // active-database changes saved. The user-list steps below run in every case.
            if(ItemExistsInLocalList(value, CompareById))
            {
                activeDatabaseCatalogDataManager.SaveChanges();
            }
            // If the edited value now equals its catalog entry in name and ID, the user override
            // is not needed and is deleted, so the catalog entry shows again. userValue cannot be
            // null here because the ID check just found it.
            if (ItemExistsInCatalogList(value, CompareByNameAndId) && ItemExistsInUserList(value, CompareById))
            {
                var userValue = userCatalogDatabaseManager.Manufacturers.FirstOrDefault(m => CompareById(m, value));
                userCatalogDatabaseManager.DeleteManufacturer(userValue);
            }
            else if (ItemExistsInUserList(value, CompareById))
            {
                userCatalogDatabaseManager.UpdateManufacturer(value);
            }
            else
            {
                userCatalogDatabaseManager.AddManufacturer(value);
            }
        }

        public void UpdateToolGrade(TlToolGrade value)
        {
            if (ItemExistsInLocalList(value, CompareById))
            {
                activeDatabaseCatalogDataManager.SaveChanges();
            }
            if (ItemExistsInCatalogList(value, CompareByNameAndId) && ItemExistsInUserList(value, CompareById))
            {
                var userValue = userCatalogDatabaseManager.ToolGrades.FirstOrDefault(m => CompareById(m, value));
                userCatalogDatabaseManager.DeleteToolGrade(userValue);
            }
            else if (ItemExistsInUserList(value, CompareById))
            {
                userCatalogDatabaseManager.UpdateToolGrade(value);
            }
            else
            {
                userCatalogDatabaseManager.AddToolGrade(value);
            }
        }

        /// <summary>
        /// Case-insensitive invariant-culture comparison: "ALPHA" and "alpha" match. Two null names
        /// also match, because string.Compare returns 0 for them.
        /// </summary>
        private static bool CompareByName(TlManufacturer value1, TlManufacturer value2)
        {
            return string.Compare(value1.Name, value2.Name, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        private static bool CompareByName(TlToolGrade value1, TlToolGrade value2)
        {
            return string.Compare(value1.Name, value2.Name, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        private static bool CompareById(TlManufacturer value1, TlManufacturer value2)
        {
            return value1.ID == value2.ID;
        }

        private static bool CompareById(TlToolGrade value1, TlToolGrade value2)
        {
            return value1.ID == value2.ID;
        }

        /// <summary>
        /// Both name and ID must match; used to tell an unchanged catalog entry from a renamed one.
        /// </summary>
        private static bool CompareByNameAndId(TlManufacturer value1, TlManufacturer value2)
        {
            return CompareByName(value1, value2) && CompareById(value1, value2);
        }

        private static bool CompareByNameAndId(TlToolGrade value1, TlToolGrade value2)
        {
            return CompareByName(value1, value2) && CompareById(value1, value2);
        }

        private List<TlManufacturer> GetLocalManufacturers()
        {
            // Returns the manager's own list, so callers that add items must copy it first, as the
            // merge methods do.
            return activeDatabaseCatalogDataManager.Manufacturers;
        }

        private List<TlToolGrade> GetLocalGrades()
        {
            return activeDatabaseCatalogDataManager.ToolGrades;
        }

        /// <summary>
        /// Precedence is by ID. Example: active database {id1}, local catalog {id1,id2}, merged
        /// catalog {id2,id3} gives id1 (active), id2 (local), id3.
        /// </summary>
        private IEnumerable<TlManufacturer> GetMergedLocalAndCatalogManufacturers()
        {
            var retVal = new List<TlManufacturer>(GetLocalManufacturers());

            // Intersect yields distinct IDs; each Contains below scans this list, so the cost
            // grows with both list sizes.
            List<Guid> idConflicts = retVal.Select(m => m.ID).Intersect(localCatalogDataManager.Manufacturers.Select(m => m.ID)).ToList();
            retVal.AddRange(localCatalogDataManager.Manufacturers.Where(m => !idConflicts.Contains(m.ID)));
            
            var mergedCatalogManufacturers = GetMergedCatalogManufacturers();
            idConflicts = retVal.Select(m => m.ID).Intersect(mergedCatalogManufacturers.Select(m => m.ID)).ToList();
            retVal.AddRange(mergedCatalogManufacturers.Where(m => !idConflicts.Contains(m.ID)));
            return retVal;
        }

        private IEnumerable<TlToolGrade> GetMergedLocalAndCatalogGrades()
        {
            var retVal = new List<TlToolGrade>(GetLocalGrades());

            List<Guid> idConflicts = retVal.Select(m => m.ID).Intersect(localCatalogDataManager.ToolGrades.Select(m => m.ID)).ToList();
            retVal.AddRange(localCatalogDataManager.ToolGrades.Where(m => !idConflicts.Contains(m.ID)));

            var mergedCatalogGrades = GetMergedCatalogGrades();
            idConflicts = retVal.Select(m => m.ID).Intersect(mergedCatalogGrades.Select(m => m.ID)).ToList();
            retVal.AddRange(mergedCatalogGrades.Where(m => !idConflicts.Contains(m.ID)));
            return retVal;
        }

        /// <summary>
        /// Drops catalog entries whose ID is in the user list, and user entries whose (ID, Name)
        /// pair equals a catalog entry. Example: catalog (id1,"A"),(id2,"B") and user
        /// (id1,"C"),(id2,"B"),(id3,"D") give (id1,"C"),(id3,"D"). Tuple equality compares names
        /// case-sensitively, unlike CompareByName.
        /// </summary>
        private List<TlManufacturer> GetMergedCatalogManufacturers()
        {
            var retVal = new List<TlManufacturer>();
            var mergedCatalogManufacturers = GetCatalogManufacturers();
            var mergedUserCatalogManufacturers = GetUserManufacturers();
            List<Tuple<Guid, string>> matchConflicts = mergedCatalogManufacturers.Select(m => new Tuple<Guid, string>(m.ID, m.Name)).Intersect(mergedUserCatalogManufacturers.Select(m => new Tuple<Guid, string>(m.ID, m.Name))).ToList();
            var idConflicts = mergedCatalogManufacturers.Select(m => m.ID).Intersect(mergedUserCatalogManufacturers.Select(m => m.ID)).ToList();

            retVal.AddRange(mergedCatalogManufacturers.Where(m => !idConflicts.Contains(m.ID)));
            retVal.AddRange(mergedUserCatalogManufacturers.Where(m => !matchConflicts.Contains(new Tuple<Guid, string>(m.ID, m.Name))));
            return retVal;
        }

        private List<TlToolGrade> GetMergedCatalogGrades()
        {
            var retVal = new List<TlToolGrade>();
            var mergedUserCatalogGrades = GetUserGrades();
            var mergedCatalogGrades = GetCatalogGrades();
            List<Tuple<Guid, string>> matchConflicts = mergedCatalogGrades.Select(m => new Tuple<Guid, string>(m.ID, m.Name)).Intersect(mergedUserCatalogGrades.Select(m => new Tuple<Guid, string>(m.ID, m.Name))).ToList();
            var idConflicts = mergedCatalogGrades.Select(m => m.ID).Intersect(mergedUserCatalogGrades.Select(m => m.ID)).ToList();

            retVal.AddRange(mergedCatalogGrades.Where(m => !idConflicts.Contains(m.ID)));
            retVal.AddRange(mergedUserCatalogGrades.Where(m => !matchConflicts.Contains(new Tuple<Guid, string>(m.ID, m.Name))));
            return retVal;
        }

        private List<TlManufacturer> GetUserManufacturers()
        {
            // Builds a new TlManufacturer from each user entry on every call, including every
            // existence check, so each check sees writes made earlier in the same method.
            return userCatalogDatabaseManager.Manufacturers.Select(m => new TlManufacturer(m)).ToList();
        }

        private List<TlToolGrade> GetUserGrades()
        {
            return userCatalogDatabaseManager.ToolGrades.Select(m => new TlToolGrade(m)).ToList();
        }

        private List<TlManufacturer> GetCatalogManufacturers()
        {
            return catalogDatabaseManager.Manufacturers.Select(m => new TlManufacturer(m)).ToList();
        }

        private List<TlToolGrade> GetCatalogGrades()
        {
            return catalogDatabaseManager.ToolGrades.Select(m => new TlToolGrade(m)).ToList();
        }

        /// <summary>
        /// A null value yields false without reading the list. The comparator gets the list element
        /// first and value second.
        /// </summary>
        private bool ItemExistsInLocalList(TlManufacturer value, Func<TlManufacturer, TlManufacturer, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetLocalManufacturers().Any(m => comparator(m, value));
            }
            return retVal;
        }

        private bool ItemExistsInLocalList(TlToolGrade value, Func<TlToolGrade, TlToolGrade, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetLocalGrades().Any(m => comparator(m, value));
            }
            return retVal;
        }

        private bool ItemExistsInUserList(TlManufacturer value, Func<TlManufacturer, TlManufacturer, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetUserManufacturers().Any(m => comparator(m, value));
            }
            return retVal;
        }

        private bool ItemExistsInUserList(TlToolGrade value, Func<TlToolGrade, TlToolGrade, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetUserGrades().Any(m => comparator(m, value));
            }
            return retVal;
        }

        private bool ItemExistsInCatalogList(TlManufacturer value, Func<TlManufacturer, TlManufacturer, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetCatalogManufacturers().Any(m => comparator(m, value));
            }
            return retVal;
        }

        private bool ItemExistsInCatalogList(TlToolGrade value, Func<TlToolGrade, TlToolGrade, bool> comparator)
        {
            bool retVal = false;
            if (value != null)
            {
                retVal = GetCatalogGrades().Any(m => comparator(m, value));
            }
            return retVal;
        }
    }
}
