namespace ToolManager.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using ToolManager.Database.Models;
    using ToolManager.Database.Resources;
    using ToolManager.Database.Services;
    using ToolManager.Database.Services.DatabaseConnectionManagement;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ViewModels;
    using Xunit;

    /// <summary>Searching a library, and the user's saved searches.</summary>
    public class SearchTests
    {
        private readonly ProgramServices program = new ProgramServices();

        [Fact]
        public void FindsTheToolsOfALibraryThatMatchACriterion()
        {
            string library = TestDatabases.NewLibrary("InsertDefaultsData");
            Assert.Equal(0, this.program.Connections.OpenSearchDatabaseConnection(library));
            // The host's message box service cannot load under Mono (its Show names WPF's enums);
            // SearchDatabase does not keep it.
            var search = new SearchDatabase(library, this.program.Logger, this.program.Events, this.program.Options,
                this.program.Connections, DatabaseConnectionTypes.SearchDatabase, null, this.program.ViewModels());

            string flatEndmill = ((int)ToolTypeList.FlatEndmill).ToString();
            var found = search.Find(Criteria(Criterion("MCToolType", typeof(int), "=", flatEndmill)), DatabaseDocumentType.Tool);

            // The flat end mills of both unit systems, out of the library's 58 tools.
            var endmills = found.Cast<TlToolEndmillViewModel>().Select(t => (TlToolMill)t.Entity).ToList();
            Assert.Equal(new bool?[] { false, true }, endmills.Select(t => t.IsMetric).OrderBy(m => m));
            Assert.All(endmills, t => Assert.Equal((int)ToolTypeList.FlatEndmill, t.MCToolType));
            // A criterion on a field the library does not have stops the search: nothing is found.
            Assert.Empty(search.Find(Criteria(Criterion("NoSuchField", typeof(int), "=", flatEndmill)), DatabaseDocumentType.Tool));

            // A tool that holds no value for a numeric criterion is left out; the others are found.
            this.program.Connections.OpenToolDatabaseConnection(library);
            var writable = this.program.Connections.GetWritableConnection(DatabaseConnectionTypes.ToolDatabase);
            writable.GetTools()[0].HelixAngle = null;
            writable.SaveChanges();
            Assert.Equal(57, search.Find(Criteria(Criterion("HelixAngle", typeof(double), ">=", "0")), DatabaseDocumentType.Tool).Count);
        }

        [Fact]
        public void SavesARecentAndAFavouriteSearchAndReadsThemBack()
        {
            var user = new UserDatabase();
            // The third criterion is left blank, as a search form's empty last row is.
            var criteria = Criteria(
                Criterion("Name", typeof(string), "=", "mill"),
                Criterion("OverallDiameter", typeof(double), ">", "5"),
                new SearchCriterion(DatabaseDocumentType.Tool, 2));
            ObservableCollection<SearchCriterion>[] read = null;

            user.SaveRecentSearch(criteria);
            user.SaveFavoriteSearch(criteria, "Large mills");

            var recent = user.GetRecentlySearchedList(ref read, 5, DatabaseDocumentType.Tool, true);
            Assert.Equal("Tool: Name = mill, OverallDiameter > 5", Assert.Single(recent.Values));
            Assert.Equal(new[] { "Name", "OverallDiameter" }, read[0].Select(c => c.SearchItem.FieldName).OrderBy(f => f));
            var favourites = user.GetFavoriteSearchList(ref read, DatabaseDocumentType.Tool, true);
            Assert.Equal("Large mills", Assert.Single(favourites.Values));
            Assert.Equal(new[] { ("5", typeof(double)), ("mill", typeof(string)) }, read[0].Select(c => (c.SearchValue, c.SearchItem.DataType)).OrderBy(c => c.SearchValue));
            // Searches of another document type are not listed.
            Assert.Empty(user.GetFavoriteSearchList(ref read, DatabaseDocumentType.Holder, true));
        }

        private static SearchCriterion Criterion(string field, Type dataType, string condition, string value)
        {
            return new SearchCriterion(DatabaseDocumentType.Tool, 0, field, dataType, field, condition) { SearchValue = value };
        }

        private static ObservableCollection<SearchCriterion> Criteria(params SearchCriterion[] criteria)
        {
            return new ObservableCollection<SearchCriterion>(criteria);
        }
    }
}
